/*
 * Keeps five doubles, x, y, z, isArc and radius, in a mutable object with one getter and one
 * setter for each. Nothing is checked or derived, so each value reads back exactly as it was set.
 */
namespace NCXNet
{
    public class FreeMillingElement
    {
        private double x;
        private double y;
        private double z;
        /// <summary>
        /// Stored as a double. This class never tests its value itself.
        /// </summary>
        private double isArc;
        private double radius;

        public FreeMillingElement(double x, double y, double z, double isArc, double radius)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.isArc = isArc;
            this.radius = radius;
        }

        /// <summary>
        /// Sets every field to 0, the same state as the five-argument constructor called with all
        /// zeros.
        /// </summary>
        public FreeMillingElement()
        {
            x = 0;
            y = 0;
            z = 0;
            isArc = 0;
            radius = 0;
        }

        public double getX()
        {
            return x;
        }
        public void setX(double x)
        {
            this.x = x;
        }

        public double getY()
        {
            return y;
        }
        public void setY(double y)
        {
            this.y = y;
        }
        
        public double getZ()
        {
            return z;
        }
        public void setZ(double z)
        {
            this.z = z;
        }
        
        public double getIsArc()
        {
            return isArc;
        }
        public void setIsArc(double isArc)
        {
            this.isArc = isArc;
        }
        
        public double getRadius()
        {
            return radius;
        }
        public void setRadius(double radius)
        {
            this.radius = radius;
        }
    }
}

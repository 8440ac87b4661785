/*
 * Holds the four corner coordinates of one collision box in private fields that only the
 * constructor sets. A box therefore cannot change after it is created, and each getter returns its
 * value unchanged.
 */
namespace NCXNet
{
    /// <summary>
    /// One collision box of a bar, stored exactly as NCXNetBar.addColBoxElem gives it.
    /// </summary>
    public class CColBox
    {
        private double minX;
        private double minY;
        private double maxX;
        private double maxY;

        public CColBox(double minX, double minY, double maxX, double maxY)
        {
            this.minX = minX;
            this.minY = minY;
            this.maxX = maxX;
            this.maxY = maxY;
        }

        public double getMinX()
        {
            return minX;
        }

        public double getMinY()
        {
            return minY;
        }

        public double getMaxX()
        {
            return maxX;
        }

        public double getMaxY()
        {
            return maxY;
        }
    }
}

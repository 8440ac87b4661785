using System;
using System.Collections.Generic;

namespace NCXNet
{
    /// <summary>
    /// Die Klasse NCXNetBar kapselt die C-Strukturen 'NCXNetBar' und 'CColBox' und stellt alle aus C++ exportierten Funktionen
    /// die Managed Code zur Verfügung stehen sollen; einschließlich ihrer Markshal-Methoden zur Verfügung.
    /// C#-Anwender sollten ausschließlich diese und die von dieser Klasse abgeleiteten Funktionen nutzen.
    /// </summary>
    public class NCXNetBar
    {
        // --------------------------------
        // Diese Variablen beinhalten die Eigenschaften des Stabs ohne ihn fertig zu bauen

        /// <summary>
        /// Die Gesamthöhe des Stabs
        /// </summary>
        private double height;
        /// <summary>
        /// Die Gesamtbreite des Stabs
        /// </summary>
        private double width;
        /// <summary>
        /// Die gesamte Leangfe des Stabs
        /// </summary>
        private double length;
        /// <summary>
        /// der größte Abstand eines Stabs 
        /// </summary>
        private double maxDistMid;
        private double maxDistEnd;
        /// <summary>
        /// Anzahl gleicher Stäbe
        /// </summary>
        private int count;
        /// <summary>
        /// nicht mehr zu verwendene Variable, die ursprünglich den Stab identifizieren sollte
        /// 
        /// jetzt: Koexistenz mit VB6.0 zwingend erforderlich
        /// </summary>
        private int no;
        private string userString;
        private string description;
        private string identNo;
        private string surface;
        private string color;
        private string fileDB;
        private string surfaceText1;
        private string surfaceText2;
        private string surfaceText3;
        private string surfaceText4;
        private int cutCount;
        // --------------------------------

        /// <summary>
        /// eine Liste der Kollisionsgeometrie für den Stab
        /// </summary>
        private List<CColBox> colBoxList;
        /// <summary>
        /// ein Array von Auflageelementen, durch die eine Durchstoßsicherheit erreicht werden soll
        /// </summary>
        private CSupport[] supportArr;
        /// <summary>
        /// Eine Liste aller Stablemente des zu konstruierenden Stabs
        /// </summary>
        private List<BarElement> m_elementList;

        /// <summary>
        /// C++-Signatur: __int64 NCXNetBar::getSegmentCount(void)
        /// </summary>
        /// <returns></returns>
        public int getSegmentCount()
        {
            // Only counts elements whose runtime type is exactly Cut when added through
            // addBarElem; removeBarElem and init keep it equal to the number of those in the list.
            return cutCount;
        }

        /// <summary>
        /// Gibt die aktuelle Liste der Gehäuseelemente des gebauten Stabs zurück
        /// </summary>
        /// <returns>Liste der Gehäuseelemente des Stabs</returns>
        public List<CColBox> getColBoxList()
        {
            // Returns the live list, not a copy, so callers that add or clear entries change the
            // bar's collision geometry directly.
            return colBoxList;
        }        

        /// <summary>
        /// Gibt die aktuelle Liste der Stablemente zurück
        /// </summary>
        /// <returns>alle enthaltenen Elemente des Stabs</returns>
        public List<BarElement> getElementList()
        {
            // Returns the live element list; adding to it directly bypasses addBarElem, so such
            // elements are not counted by getSegmentCount.
            return m_elementList;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setHeight(double)
        /// </summary>
        public void setHeight(double height)
        {
            this.height = height;
        }

        /// <summary>
        /// C++-Signatur: double NCXNetBar::getHeight(void)
        /// </summary>
        public double getHeight()
        {
            return height;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setWidth(double)
        /// </summary>
        public void setWidth(double width)
        {
            this.width = width;
        }

        /// <summary>
        /// C++-Signatur: double NCXNetBar::getWidth(void)
        /// </summary>
        public double getWidth()
        {
            return width;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setLength(double)
        /// </summary>
        public void setLength(double length)
        {
            this.length = length;
        }

        /// <summary>
        /// C++-Signatur: double NCXNetBar::getLength(void)
        /// </summary>
        public double getLength()
        {
            return length;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setMaxDistMid(double)
        /// </summary>
        public void setMaxDistMid(double maxDistMid)
        {
            this.maxDistMid = maxDistMid;
        }

        /// <summary>
        /// C++-Signatur: double NCXNetBar::getMaxDistMid(void)
        /// </summary>
        public double getMaxDistMid()
        {
            return maxDistMid;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setMaxDistEnd(double)
        /// </summary>
        public void setMaxDistEnd(double maxDistEnd)
        {
            this.maxDistEnd = maxDistEnd;
        }

        /// <summary>
        /// C++-Signatur: double NCXNetBar::getMaxDistEnd(void)
        /// </summary>
        public double getMaxDistEnd()
        {
            return maxDistEnd;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setCount(int)
        /// </summary>
        public void setCount(int count)
        {
            this.count = count;
        }

        /// <summary>
        /// C++-Signatur: int NCXNetBar::getCount(void)
        /// </summary>
        public int getCount()
        {
            return count;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setNo(int)
        /// </summary>
        public void setNo(int no)
        {
            this.no = no;
        }

        /// <summary>
        /// C++-Signatur: int NCXNetBar::getNo(void)
        /// </summary>
        public int getNo()
        {
            return no;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setUserString(const char *)
        /// </summary>
        public void setUserString(string userString)
        {
            this.userString = userString;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getUserString(void)
        /// </summary>
        public string getUserString()
        {
            return userString;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setDescription(const char *)
        /// </summary>
        public void setDescription(string description)
        {
            this.description = description;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getDescription(void)
        /// </summary>
        public string getDescription()
        {
            return description;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setIdentNo(const char *)
        /// </summary>
        public void setIdentNo(string identNo)
        {
            this.identNo = identNo;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getIdentNo(void)
        /// </summary>
        public string getIdentNo()
        {
            return identNo;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setSurface(const char *)
        /// </summary>
        public void setSurface(string surface)
        {
            this.surface = surface;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getSurface(void)
        /// </summary>
        public string getSurface()
        {
            return surface;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setColor(const char *)
        /// </summary>
        public void setColor(string color)
        {
            this.color = color;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getColor(void)
        /// </summary>
        public string getColor()
        {
            return color;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setFileDB(const char *)
        /// </summary>
        public void setFileDB(string fileDB)
        {
            this.fileDB = fileDB;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getFileDB(void)
        /// </summary>
        public string getFileDB()
        {
            return fileDB;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setSurfaceText1(const char *)
        /// </summary>
        public void setSurfaceText1(string surfacetext)
        {
            this.surfaceText1 = surfacetext;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getSurfaceText1(void)
        /// </summary>
        public string getSurfaceText1()
        {
            return surfaceText1;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setSurfaceText2(const char *)
        /// </summary>
        public void setSurfaceText2(string surfacetext)
        {
            this.surfaceText2 = surfacetext;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getSurfaceText2(void)
        /// </summary>
        public string getSurfaceText2()
        {
            return surfaceText2;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setSurfaceText3(const char *)
        /// </summary>
        public void setSurfaceText3(string surfacetext)
        {
            this.surfaceText3 = surfacetext;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getSurfaceText3(void)
        /// </summary>
        public string getSurfaceText3()
        {
            return surfaceText3;
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::setSurfaceText4(const char *)
        /// </summary>
        public void setSurfaceText4(string surfacetext)
        {
            this.surfaceText4 = surfacetext;
        }

        /// <summary>
        /// C++-Signatur: char *NCXNetBar::getSurfaceText4(void)
        /// </summary>
        public string getSurfaceText4()
        {
            return surfaceText4;
        }

        /// <summary>
        /// Gibt das Auflageelement an der Position pos zurück und legt es bei Bedarf an
        /// </summary>
        public CSupport getSupportEntry(int pos)
        {
            // Slots start as null and are filled lazily on first access, so repeated calls with
            // the same pos return the same instance. pos must lie in 0..7 because init allocates
            // eight slots; any other value throws IndexOutOfRangeException.
            if (supportArr[pos] == null)
            {
                supportArr[pos] = new CSupport();
            }
            return supportArr[pos];
        }

        /// <summary>
        /// Returns the backing array itself; slots never requested through getSupportEntry are
        /// still null here.
        /// </summary>
        public CSupport[] getSupportArr()
        {
            return supportArr;
        }        
       
		/// <summary>
		/// C++-Signatur: void NCXNetBar::addColBoxElem(double minX, double minY, double maxX, double maxY)
		/// </summary>
		/// <param name="minX"></param>
		/// <param name="minY"></param>
		/// <param name="maxX"></param>
		/// <param name="maxY"></param>
        public void addColBoxElem(double minX, double minY, double maxX, double maxY)
        {
            // No check that minX <= maxX or minY <= maxY; the box is stored exactly as given.
            colBoxList.Add(new CColBox(minX, minY, maxX, maxY));
        }

        /// <summary>
        /// C++-Signatur: void NCXNetBar::addBarElem(NCXNetBarElement *elem);
        /// </summary>
        /// <param name="elem"></param>
        public void addBarElem(BarElement elem)
        {
            // Exact type comparison: a subclass of Cut is not counted. elem must not be null,
            // since GetType on null throws NullReferenceException before anything is added.
            if (elem.GetType() == typeof(Cut))
            {
                ++cutCount;
            }
            m_elementList.Add(elem);
        }

        /// <summary>
        /// Entfernt ein Stablement aus der Elementliste, sofern es enthalten ist.
        /// C++-Signatur: void NCXNetBar::removeBarElem(NCXNetBarElement *elem);
        /// </summary>
        /// <param name="elem">das Element, das aus dem Stab entfernt werden soll.</param>
        public void removeBarElem(BarElement elem)
        {
            // Removes only the first matching occurrence, and returns silently when elem is
            // absent. Removing a Cut lowers the segment count.
            if (m_elementList.Remove(elem) && elem.GetType() == typeof(Cut))
            {
                --cutCount;
            }
        }
        
        /// <summary>
        /// C++-Signatur: NCXNetBar::NCXNetBar(const char *barName)
        /// </summary>
        /// <param name="barName"></param>
        public NCXNetBar(string barName)
        {
            // barName is not stored; this constructor produces the same state as the parameterless
            // one.
            init();
        }

        /// <summary>
        /// C++-Signatur: NCXNetBar::NCXNetBar(void)
        /// </summary>
        public NCXNetBar()
        {
            init();
        }

        /// <summary>
        /// C++-Signatur: NCXNetBar::NCXNetBar(const char *barName)
        /// C++-Signatur: NCXNetBar::NCXNetBar(void)
        /// </summary>
        public void init()
        {
            // init is public and resets everything, so calling it on a built bar discards all
            // boxes, elements and supports.
            height = 0.0;
            width = 0.0;
            length = 0.0;
            maxDistMid = 0.0;
            maxDistEnd = 0.0;
            // count starts at 1, meaning one bar, while the dimensions start at 0.
            count = 1;
            no = 0;

            // cutCount goes back to 0 with the element list it counts.
            cutCount = 0;
            colBoxList = new List<CColBox>();
            m_elementList = new List<BarElement>();
            // Fixed capacity of eight support slots; getSupportEntry depends on this size for its
            // index range.
            supportArr = new CSupport[8];
            for (int i = 0; i < supportArr.Length; ++i)
            {
                supportArr[i] = null;
            }

            // Strings start empty rather than null, so getters return "" until set.
            userString = "";
            description = "";
            identNo = "";
            surface = "";
            color = "";
            fileDB = "";

            surfaceText1 = "";
            surfaceText2 = "";
            surfaceText3 = "";
            surfaceText4 = "";
        }
    }
}

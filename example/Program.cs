/*
 * Runs a console demo of the library, and both command-line arguments are required, since indexing
 * args throws before anything is printed when one is missing. It first reads one machine entry
 * from the Vericut XML file and prints that machine's paths and magazine counts. It then builds a
 * bar and prints its counts and collision boxes. Last, it round-trips a main frame setting and a
 * window placement through XmlSerializer and prints what comes back.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using NCXNet;

// Usage: Example <vericut.xml> <machine type>
class Program
{
    static void Main(string[] args)
    {
        VericutXmlController vericut = new VericutXmlController(args[0]);
        // Null comes both for a file that cannot be read and for a type that is not in it, and
        // type matching is case-sensitive, as the tests show.
        if (vericut.getMachineEntry(args[0], args[1]) == null)
        {
            Console.WriteLine("{0} holds no machine {1}", args[0], args[1]);
        }
        else
        {
            Console.WriteLine("Sweep: {0}", vericut.getSweepPath(args[1]));
            Console.WriteLine("NC: {0}", vericut.getNCPath(args[1]));
            Console.WriteLine("VC project: {0}", vericut.getVCProjektPath(args[1]));
            Console.WriteLine("Tools: {0}", vericut.getToolPath(args[1]));
            Console.WriteLine("Preload magazine places: {0}, tool places: {1}, magazines: {2}",
                vericut.getPreloadMagazinCount(args[1]), vericut.getToolPlaceCount(args[1]), vericut.getToolMagazinCount(args[1]));
        }

        NCXNetBar bar = new NCXNetBar("Stab");
        bar.setLength(1200.0);
        bar.addColBoxElem(0.0, 0.0, 60.0, 80.0);
        bar.addBarElem(new Cut());
        bar.addBarElem(new Cut());
        bar.addBarElem(new BarElement());
        // Two Cut elements and one plain BarElement print 3 elements but 2 segments, because only
        // elements whose type is exactly Cut count as segments.
        Console.WriteLine("Bar: {0} elements, {1} segments", bar.getElementList().Count, bar.getSegmentCount());
        foreach (CColBox box in bar.getColBoxList())
        {
            Console.WriteLine("Collision box: ({0}, {1}) - ({2}, {3})", box.getMinX(), box.getMinY(), box.getMaxX(), box.getMaxY());
        }

        MainFrameSetting frame = new MainFrameSetting();
        frame.setActualResolution(1920, 1080);
        // The second call moves the first resolution into old, so this prints old 1920x1080 and
        // actual 3840x2160.
        frame.setActualResolution(3840, 2160);
        frame = WriteAndRead(frame);
        Console.WriteLine("Main frame: old {0}x{1}, actual {2}x{3}", frame.m_oldRes.m_nX, frame.m_oldRes.m_nY, frame.m_actualRes.m_nX, frame.m_actualRes.m_nY);

        WindowPlacement placement = new WindowPlacement(0, 1, new Point(), new Point(), new Rect { m_left = 10, m_top = 20, m_right = 810, m_bottom = 620 });
        placement = WriteAndRead(placement);
        Rect rect = placement.m_rcNormalPosition;
        Console.WriteLine("Window: ({0}, {1}) - ({2}, {3})", rect.m_left, rect.m_top, rect.m_right, rect.m_bottom);
    }

    /// <summary>
    /// Echoes the written XML to the console and returns a new object read back from that text, so
    /// the values printed afterwards come from the copy. XmlSerializer needs T to be public with a
    /// parameterless constructor.
    /// </summary>
    static T WriteAndRead<T>(T setting)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        StringWriter writer = new StringWriter();
        serializer.Serialize(writer, setting);
        Console.WriteLine(writer);
        return (T)serializer.Deserialize(new StringReader(writer.ToString()));
    }
}

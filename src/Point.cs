using System.Xml.Serialization;

/// <summary>
/// Point of a window placement, as x and y.
/// </summary>
public class Point
{
    [XmlElement("X")]
    public int m_x;

    [XmlElement("Y")]
    public int m_y;
}

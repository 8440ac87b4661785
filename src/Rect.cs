using System.Xml.Serialization;

/// <summary>
/// Rectangle of a window placement, as left, top, right and bottom.
/// </summary>
public class Rect
{
    [XmlElement("Left")]
    public int m_left;

    [XmlElement("Top")]
    public int m_top;

    [XmlElement("Right")]
    public int m_right;

    [XmlElement("Bottom")]
    public int m_bottom;
}

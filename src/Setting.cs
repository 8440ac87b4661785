using System;
using System.Xml.Serialization;

/// <summary>
/// Base class of the settings that are written and read with XmlSerializer.
/// </summary>
public class Setting
{
}

/// <summary>
/// Window resolution in pixels.
/// </summary>
public struct WindowResolution
{
    [XmlElement("X")]
    public Int32 m_nX;

    [XmlElement("Y")]
    public Int32 m_nY;
}

/// <summary>
/// Current and minimum width of one splitter column.
/// </summary>
public class ColumnInfo
{
    [XmlElement("Current")]
    public Int32 m_cxCur;

    [XmlElement("Minimum")]
    public Int32 m_cxMin;
}

/// <summary>
/// Current and minimum height of one splitter row.
/// </summary>
public class RowInfo
{
    [XmlElement("Current")]
    public Int32 m_cyCur;

    [XmlElement("Minimum")]
    public Int32 m_cyMin;
}

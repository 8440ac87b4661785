using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

/// <summary>
/// Every XmlElement name here is part of the vericut.xml file format; renaming one makes existing
/// files load with that field left at its default.
/// </summary>
public class MachineSetting
{
    [XmlElement("Sweep_Directory")]
    public string m_strSweepPath;
    [XmlElement("Tool_File")]
    public string m_strToolPath;
    [XmlElement("Project_File")]
    public string m_strProjektPath;
    [XmlElement("NC_Output")]
    public string m_strNCPath;
    [XmlElement("Preload_magazine_numbers")]
    public Int32 m_nVorladeMagazinPlaetze;
    [XmlElement("Toolplaces_magazin")]
    public Int32 m_nWerkzeugMagazinPlaetze;
    [XmlElement("Tool_magazines")]
    public Int32 m_nWerkzeugMagazine;

    public MachineSetting()
    {
        m_strSweepPath = string.Empty;
        m_strToolPath = string.Empty;
        m_strProjektPath = string.Empty;
        m_strNCPath = string.Empty;
        // Counts default to 0 when the element is missing from the file.
        m_nVorladeMagazinPlaetze = 0;
        m_nWerkzeugMagazinPlaetze = 0;
        m_nWerkzeugMagazine = 0;

    }
}
/// <summary>
/// Entries are matched by m_strMachine (the Type attribute) in getMachineEntry, so this value acts
/// as the key of an entry.
/// </summary>
public class MachineEntry
{
    [XmlAttribute("Type")]
    public string m_strMachine;
    [XmlAttribute("Enabled")]
    public bool m_bEnabled;
    [XmlElement("MachineSetting")]
    public MachineSetting m_machineSetting;

    public MachineEntry()
    {
        // A new entry is disabled until it is explicitly enabled.
        m_bEnabled = false;
        m_machineSetting = new MachineSetting();
    }
}
/// <summary>
/// The root and array names fix the layout &lt;Vericut&gt;&lt;Machines&gt;&lt;Machine Type=..
/// Enabled=..&gt;.
/// </summary>
[XmlRoot("Vericut")] 
public class VericutXmlStructure
{
    [XmlArray("Machines")]
    [XmlArrayItem("Machine")] 
    public List<MachineEntry> m_list;
    public VericutXmlStructure()
    {
        m_list = new List<MachineEntry>();
    }
}
	
/// <summary>
/// Every getter re-reads the file, so changes written by Store are visible to the next call without
/// a cache.
/// </summary>
public class VericutXmlController
{
    string m_strVericutXmlFileName;

    public VericutXmlController(string vericutXmlFileName)
    {
        this.m_strVericutXmlFileName = vericutXmlFileName;
    }
    /// <summary>
    /// Leaves the file name null, so the overloads without a file name fail in Load unless it is
    /// set another way.
    /// </summary>
    public VericutXmlController()
    { }

    /// <summary>
    /// Speichert die in der Datei vericut.xml vorgenommenen Einträge
    /// </summary>
    /// <param name="pFileName"></param>
    /// <param name="pEntry"></param>
    /// <returns></returns>
    public Boolean Store(string pFileName, MachineEntry pEntry)
    {
        FileStream writer = null;
        Boolean rückgabewert = true;
        // Reads the existing file first so entries for other machines survive; when the file is
        // missing or unreadable a new empty structure is used, and those other entries are lost on
        // write.
        VericutXmlStructure xmlTmp = this.Load(pFileName);
        if (xmlTmp == null)
        {
            xmlTmp = new VericutXmlStructure();
        }

        // An existing entry with the same Type is updated field by field; otherwise pEntry itself
        // is added, and the stored list then holds a reference to the caller's object.
        MachineEntry myEntry = this.getMachineEntry(xmlTmp, pEntry.m_strMachine);
        if (myEntry != null)
        {
            myEntry.m_bEnabled = pEntry.m_bEnabled;
            myEntry.m_machineSetting.m_strSweepPath = pEntry.m_machineSetting.m_strSweepPath;
            myEntry.m_machineSetting.m_strToolPath = pEntry.m_machineSetting.m_strToolPath;
            myEntry.m_machineSetting.m_strProjektPath = pEntry.m_machineSetting.m_strProjektPath;
            myEntry.m_machineSetting.m_strNCPath = pEntry.m_machineSetting.m_strNCPath;
            myEntry.m_machineSetting.m_nVorladeMagazinPlaetze = pEntry.m_machineSetting.m_nVorladeMagazinPlaetze;
            myEntry.m_machineSetting.m_nWerkzeugMagazinPlaetze = pEntry.m_machineSetting.m_nWerkzeugMagazinPlaetze;
            myEntry.m_machineSetting.m_nWerkzeugMagazine = pEntry.m_machineSetting.m_nWerkzeugMagazine;
        }
        else
        {
            xmlTmp.m_list.Add(pEntry);
        }

        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(VericutXmlStructure));

            // FileMode.Create truncates the file before serialising, so a failure during Serialize
            // can leave it partly written or empty.
            writer = new FileStream(pFileName, FileMode.Create, FileAccess.Write);
            serializer.Serialize(writer, xmlTmp);
        }
        catch (Exception)
        {
            // Every exception is turned into a false return without showing the user anything,
            // unlike Load.
            rückgabewert = false;
        }
        finally
        {
            if (writer != null)
                writer.Close();
        }
        return (rückgabewert);
    }

    /// <summary>
    /// Speichert die in der Datei vericut.xml vorgenommenen Einträge
    /// </summary>
    /// <param name="pEntry"></param>
    public Boolean Store(MachineEntry pEntry)
    {
        return Store(this.m_strVericutXmlFileName, pEntry);
    }

    /// <summary>
    /// Methode, um aus einer VericutXml den Entry einer bestimmten Maschine aus der gesamtTabelle rauszulesen
    /// </summary>
    /// <param name="structure"></param>
    /// <param name="machineType"></param>
    /// <returns></returns>
    public MachineEntry getMachineEntry(VericutXmlStructure structure, string machineType)
    {
        // Returns null for a missing structure or an empty list, and also when no Type matches.
        if (structure == null || structure.m_list == null || structure.m_list.Count == 0)
        {
            return null;
        }
        foreach (MachineEntry entry in structure.m_list)
        {
            // string.Compare is case-sensitive, so "abc" and "ABC" are different machines. An
            // entry without a Type attribute has a null m_strMachine and matches no machine type.
            if (string.Compare(entry.m_strMachine, machineType) == 0)
                return entry;
        }
        return null;
    }

    /// <summary>
    /// Liest aus der VericutXml einen bestimmten Eintrag einer Mschine heraus
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="machineType"></param>
    /// <returns></returns>
    public MachineEntry getMachineEntry(string fileName, string machineType)
    {
        VericutXmlStructure structure = this.Load(fileName);
        return getMachineEntry(structure, machineType);
    }

    /// <summary>
    /// liest eine VericutXml-Datei aus
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public VericutXmlStructure Load(string fileName)
    {
        FileStream reader = null;
        VericutXmlStructure tmp = null;
        try
        {
            // FileMode.Open never creates the file, so a missing file raises
            // FileNotFoundException, which is swallowed silently below.
            reader = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            if (reader == null)
                return null;
            XmlReaderSettings settings = new XmlReaderSettings();
            // Forbids DTDs and external resolution, so the file cannot pull in external entities
            // while it is parsed.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader xmlReader = XmlReader.Create(reader, settings))
            {
                // A root element other than Vericut makes Deserialize throw; that error is shown
                // through errorOutput and null is returned.
                tmp = new XmlSerializer(typeof(VericutXmlStructure)).Deserialize(xmlReader) as VericutXmlStructure;
            }
        }
        catch (FileNotFoundException)
        {
        }
        catch (Exception e)
        {
            // Shows a blocking MessageBox, so Load must run on a thread that can show UI.
            this.errorOutput(e);
        }
        finally
        {
            if (reader != null)
                reader.Close();
        }
        return tmp;
    }
    
    /// <summary>
    /// Liest eine VericutXml aus
    /// </summary>
    /// <returns></returns>
    public VericutXmlStructure Load()
    {
        return Load(this.m_strVericutXmlFileName);
    }

    /// <summary>
    /// Appends the inner exception after the outer one so that the serializer's real cause, which
    /// usually sits inside, is visible.
    /// </summary>
    public void errorOutput(Exception ex)
    {
        String strTmp = "Error:\n";
        strTmp += ex.ToString();
        if (ex.InnerException != null)
        {
            strTmp += "\n" + ex.InnerException.ToString();
        }
        MessageBox.Show(strTmp);
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zum Sweep-Verzeichnis aus.
    /// </summary>
    /// <param name="machineType"></param>
    /// <returns></returns>
    public string getSweepPath(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        // An unknown machine type or an unreadable file gives null. The same holds for all the
        // getters below.
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strSweepPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zum Sweep-Verzeichnis aus
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Der Pfad des Sweep-Verzeichnisses</returns>
    public string getSweepPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strSweepPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zum NC-Verzeichnis aus
    /// </summary>
    /// <param name="machineType"></param>
    /// <returns>Der Pfad des NC-Verzeichnisses</returns>
    public string getNCPath(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strNCPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zum NC-Verzeichnis aus
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Der Pfad des NC-Verzeichnisses</returns>
    public string getNCPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strNCPath;
    }

    public string getVCProjektPath(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strProjektPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zum VC-Projekt aus.
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Der Pfad, in dem die VC-Projectfiles liegen</returns>
    public string getVCProjektPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strProjektPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zu den Werkzeug-Files aus
    /// </summary>
    /// <param name="machineType"></param>
    /// <returns>Der Pfad des Werkzeugdatenbanken</returns>
    public string getToolPath(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strToolPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Pfad zu den Werkzeug-Files aus
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Der Pfad des Werkzeugdatenbanken</returns>
    public string getToolPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_strToolPath;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Wert aus, wie viele Stäbe im Vorlademagzain stecken.
    /// </summary>
    /// <param name="machineType"></param>
    /// <returns>Der Wert der Stäbe im Vorlademagazin</returns>
    public ValueType getPreloadMagazinCount(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_nVorladeMagazinPlaetze;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Wert aus, wie viele Stäbe im Vorlademagzain stecken.
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Der Wert der Stäbe im Vorlademagazin</returns>
    public ValueType getPreloadMagazinCount(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_nVorladeMagazinPlaetze;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Wert aus, wie viele Stäbe in das Werkzeugmagazin passen
    /// </summary>
    /// <param name="machineType"></param>
    /// <returns>Der Wert der Stäbe im Werkzeugmagazin</returns>
    public ValueType getToolPlaceCount(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_nWerkzeugMagazinPlaetze;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei den Wert aus, wie viele Stäbe in das Werkzeugmagazin passen
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Der Wert der Stäbe im Werkzeugmagazin</returns>
    public ValueType getToolPlaceCount(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_nWerkzeugMagazinPlaetze;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei die Anzahl der Magazine aus.
    /// </summary>
    /// <param name="machineType"></param>
    /// <returns>Wert der Anzahl der Magazine</returns>
    public ValueType getToolMagazinCount(string machineType)
    {
        VericutXmlStructure xmlLoad = Load(m_strVericutXmlFileName);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_nWerkzeugMagazine;
    }

    /// <summary>
    /// Liest aus der VericutXml-Datei die Anzahl der Magazine aus.
    /// </summary>
    /// <param name="vericutXmlFilePath">Dateiname der vericut.xml, aus welcher die Einstellung gelesen werden soll.</param>
    /// <param name="machineType">Zielmaschine</param>
    /// <returns>Wert der Anzahl der Magazine</returns>
    public ValueType getToolMagazinCount(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure xmlLoad = this.Load(vericutXmlFilePath);
        return getMachineEntry(xmlLoad, machineType)?.m_machineSetting.m_nWerkzeugMagazine;
    }
}

public class ComboBoxSetting : Setting
{
    [XmlElement("Index")]
    public Int32 m_index;
}
public class GLWorkingSetting : OpenGLSetting
{
    /// <summary>
    /// These flags and the inherited transparency are saved and restored through XML serialization
    /// under these element names.
    /// </summary>
    [XmlElement("ShowSpindle")]
    public bool m_bShowSpindle;

    [XmlElement("ShowSpindleAndMachine")]
    public bool m_bShowSpindleAndMachine;

    [XmlElement("ShowTool")]
    public bool m_bShowTool;

    [XmlElement("ShowMachine")]
    public bool m_bShowMachine;   

    [XmlElement("ShowCollObserve")]
    public bool m_bShowCollObserve;

    [XmlElement("ShowWorkingPlane")]
    public bool m_bShowWorkingPlane;

    [XmlElement("ShowRemovedArea")]
    public bool m_bShowRemovedArea;

    [XmlElement("ShowIntersection")]
    public bool m_bShowIntersection;
}
public class OpenGLSetting : Setting
{
    [XmlElement("Transparency")]
    public double m_transparency;
}
public class SplitterSetting : Setting
{
    /// <summary>
    /// Both lists are null unless the serializer or the caller fills them.
    /// </summary>
    [XmlArray("ColumnInfo"), XmlArrayItem("Item")]
    public List<ColumnInfo> m_columnInfoList;

    [XmlArray("RowInfo"), XmlArrayItem("Item")]
    public List<RowInfo> m_rowInfoList;

    [XmlElement("MainframeSize")]
    public WindowResolution m_wndResolution;
}
public class ValueSetting : Setting
{
    [XmlElement("Value")]
    public Int32 m_value;
}
public class WindowTableSetting : Setting
{
    /// <summary>
    /// Stores one width per table column, serialised in list order, so the column order must match
    /// when the widths are read back.
    /// </summary>
    [XmlArray("TableColumnWidthList"), XmlArrayItem("TableColumnWidthItem")]
    public List<int> m_columnWidthList;
}

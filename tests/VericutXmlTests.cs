/*
 * Tests VericutXmlController against real files in a temporary folder. It covers storing machine
 * entries and replacing an entry of the same type. It reads each path and count back, both through
 * the controller's own file and through per-call paths. It also checks the null results for a
 * missing file or type, and reading while another stream holds the file open.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using Xunit;

public class VericutXmlTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own GUID-named folder,
    /// which Dispose deletes with all its contents.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "ncxnet-" + Guid.NewGuid().ToString("N"));

    public VericutXmlTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Builds an enabled entry whose four paths are root plus a fixed suffix and whose counts are
    /// count, count + 1 and count + 2. Each getter's value therefore shows which entry it came
    /// from: count 20 gives 20, 21 and 22.
    /// </summary>
    private static MachineEntry Machine(string type, string root, int count)
    {
        MachineEntry entry = new MachineEntry();
        entry.m_strMachine = type;
        entry.m_bEnabled = true;
        entry.m_machineSetting.m_strSweepPath = root + "/sweep";
        entry.m_machineSetting.m_strNCPath = root + "/nc";
        entry.m_machineSetting.m_strProjektPath = root + "/project";
        entry.m_machineSetting.m_strToolPath = root + "/tools";
        entry.m_machineSetting.m_nVorladeMagazinPlaetze = count;
        entry.m_machineSetting.m_nWerkzeugMagazinPlaetze = count + 1;
        entry.m_machineSetting.m_nWerkzeugMagazine = count + 2;
        return entry;
    }

    [Fact]
    public void StoreUpdatesTheSameTypeKeepsTheOtherAndGettersReadItBack()
    {
        string file = Path.Combine(folder, "vericut.xml");
        VericutXmlController controller = new VericutXmlController(file);
        Assert.True(controller.Store(Machine("DMC", "/a", 1)));
        Assert.True(controller.Store(Machine("SBZ", "/b", 10)));
        // Storing DMC again replaces the first DMC entry in place rather than adding a third. The
        // file therefore holds two Machine nodes, with DMC first and its NC path now /c/nc.
        Assert.True(controller.Store(Machine("DMC", "/c", 20)));

        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        XmlNodeList machines = doc.SelectNodes("/Vericut/Machines/Machine");
        Assert.Equal(2, machines.Count);
        Assert.Equal("DMC", machines[0].Attributes["Type"].Value);
        Assert.Equal("/c/nc", machines[0].SelectSingleNode("MachineSetting/NC_Output").InnerText);
        Assert.Equal("/b/sweep", controller.getMachineEntry(file, "SBZ").m_machineSetting.m_strSweepPath);

        Assert.Equal("/c/sweep", controller.getSweepPath("DMC"));
        Assert.Equal("/c/nc", controller.getNCPath("DMC"));
        Assert.Equal("/c/project", controller.getVCProjektPath("DMC"));
        Assert.Equal("/c/tools", controller.getToolPath("DMC"));
        Assert.Equal(20, (int)controller.getPreloadMagazinCount("DMC"));
        Assert.Equal(21, (int)controller.getToolPlaceCount("DMC"));
        Assert.Equal(22, (int)controller.getToolMagazinCount("DMC"));

        // A controller built without a file reads through the overloads that take the path on each
        // call.
        VericutXmlController byName = new VericutXmlController();
        Assert.Equal("/b/sweep", byName.getSweepPath(file, "SBZ"));
        Assert.Equal("/b/nc", byName.getNCPath(file, "SBZ"));
        Assert.Equal("/b/project", byName.getVCProjektPath(file, "SBZ"));
        Assert.Equal("/b/tools", byName.getToolPath(file, "SBZ"));
        Assert.Equal(10, (int)byName.getPreloadMagazinCount(file, "SBZ"));
        Assert.Equal(11, (int)byName.getToolPlaceCount(file, "SBZ"));
        Assert.Equal(12, (int)byName.getToolMagazinCount(file, "SBZ"));
        Assert.True(byName.getMachineEntry(file, "SBZ").m_bEnabled);
    }

    [Fact]
    public void MissingFileOrMachineGivesNull()
    {
        string missing = Path.Combine(folder, "missing.xml");
        VericutXmlController controller = new VericutXmlController(missing);
        Assert.Null(controller.Load());
        Assert.Null(controller.getMachineEntry(missing, "DMC"));
        Assert.Null(controller.getSweepPath("DMC"));

        string file = Path.Combine(folder, "vericut.xml");
        controller.Store(file, new MachineEntry());
        controller.Store(file, Machine("DMC", "/a", 1));
        // Type matching is case-sensitive, so dmc finds nothing, and the count getter gives null
        // rather than 0.
        Assert.Null(controller.getMachineEntry(file, "dmc"));
        Assert.Null(controller.getToolMagazinCount(file, "dmc"));
    }

    [Fact]
    public async Task GettersReadAFileThatAnotherReaderHoldsOpen()
    {
        string file = Path.Combine(folder, "vericut.xml");
        VericutXmlController controller = new VericutXmlController(file);
        controller.Store(Machine("DMC", "/a", 1));
        // This stream allows other openers only read access, so the getter has to open the file
        // without asking to write.
        using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            // Bounded, since a failing Load shows a MessageBox that waits for a click.
            Task<string> sweep = Task.Run(() => controller.getSweepPath("DMC"));
            // WhenAny returns the sweep task only if it finishes within 30 seconds; otherwise the
            // delay finishes first and Assert.Same fails.
            Assert.Same(sweep, await Task.WhenAny(sweep, Task.Delay(TimeSpan.FromSeconds(30))));
            Assert.Equal("/a/sweep", await sweep);
        }
    }
}

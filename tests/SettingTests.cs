/*
 * Tests the XML form of the window settings. Each setting is serialized to a string with
 * XmlSerializer and read back, and the test checks both the element names in the text and the
 * values in the copy. A second test traces how MainFrameSetting keeps the previous and the current
 * resolution.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

public class SettingTests
{
    /// <summary>
    /// Hands back the written XML through xml alongside the deserialized copy, so a test can check
    /// element names as well as values.
    /// </summary>
    private static T WriteAndRead<T>(T setting, out string xml)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        StringWriter writer = new StringWriter();
        serializer.Serialize(writer, setting);
        xml = writer.ToString();
        return (T)serializer.Deserialize(new StringReader(xml));
    }

    [Fact]
    public void SettingsAreWrittenAndReadBackUnderTheirElementNames()
    {
        MainFrameSetting frame = new MainFrameSetting();
        frame.setActualResolution(1920, 1080);
        // After these two calls old is 1920x1080 and actual is 3840x2160, the pair that must
        // survive the round trip.
        frame.setActualResolution(3840, 2160);
        WindowPlacement placement = new WindowPlacement(2, 3, new Point { m_x = -1, m_y = -2 }, new Point { m_x = 5, m_y = 6 },
            new Rect { m_left = 10, m_top = 20, m_right = 810, m_bottom = 620 });
        SplitterSetting splitter = new SplitterSetting
        {
            m_columnInfoList = new List<ColumnInfo> { new ColumnInfo { m_cxCur = 300, m_cxMin = 50 }, new ColumnInfo { m_cxCur = 700, m_cxMin = 60 } },
            m_rowInfoList = new List<RowInfo> { new RowInfo { m_cyCur = 400, m_cyMin = 40 } },
        };
        splitter.m_wndResolution.m_nX = 1024;

        string frameXml, placementXml, splitterXml;
        MainFrameSetting frameRead = WriteAndRead(frame, out frameXml);
        WindowPlacement placementRead = WriteAndRead(placement, out placementXml);
        SplitterSetting splitterRead = WriteAndRead(splitter, out splitterXml);

        // Names are matched as substrings of the written text, so renaming an element in the
        // serialization attributes breaks these asserts even when the values still round-trip.
        Assert.Contains("<MainFrameOld>", frameXml);
        Assert.Equal(new[] { 1920, 1080, 3840, 2160 },
            new[] { frameRead.m_oldRes.m_nX, frameRead.m_oldRes.m_nY, frameRead.m_actualRes.m_nX, frameRead.m_actualRes.m_nY });
        Assert.Contains("<MinimizedPosition>", placementXml);
        Assert.Contains("<Coordinates>", placementXml);
        Assert.Equal(new uint[] { 2, 3 }, new[] { placementRead.m_flags, placementRead.m_showCmd });
        Assert.Equal(new[] { -1, -2, 5, 6 }, new[] { placementRead.m_ptMinPosition.m_x, placementRead.m_ptMinPosition.m_y,
            placementRead.m_ptMaxPosition.m_x, placementRead.m_ptMaxPosition.m_y });
        Assert.Equal(new[] { 10, 20, 810, 620 }, new[] { placementRead.m_rcNormalPosition.m_left, placementRead.m_rcNormalPosition.m_top,
            placementRead.m_rcNormalPosition.m_right, placementRead.m_rcNormalPosition.m_bottom });
        Assert.Contains("<ColumnInfo>", splitterXml);
        Assert.Contains("<Item>", splitterXml);
        // Both columns come back in order, with index 1 holding the 700/60 column.
        Assert.Equal(2, splitterRead.m_columnInfoList.Count);
        Assert.Equal(700, splitterRead.m_columnInfoList[1].m_cxCur);
        Assert.Equal(60, splitterRead.m_columnInfoList[1].m_cxMin);
        Assert.Equal(40, splitterRead.m_rowInfoList[0].m_cyMin);
        Assert.Equal(1024, splitterRead.m_wndResolution.m_nX);
    }

    [Fact]
    public void FirstResolutionSetsOldAndActualLaterOnesMoveActualIntoOld()
    {
        MainFrameSetting frame = new MainFrameSetting();
        frame.setActualResolution(1280, 720);
        // The first call fills both old and actual with 1280x720.
        Assert.Equal(new[] { 1280, 720, 1280, 720 },
            new[] { frame.m_oldRes.m_nX, frame.m_oldRes.m_nY, frame.m_actualRes.m_nX, frame.m_actualRes.m_nY });

        // Each later call first moves actual into old, so after 1920x1080 and then 2560x1440, old
        // is 1920x1080 and the first 1280x720 is gone.
        frame.setActualResolution(1920, 1080);
        frame.setActualResolution(2560, 1440);
        Assert.Equal(new[] { 1920, 1080, 2560, 1440 },
            new[] { frame.m_oldRes.m_nX, frame.m_oldRes.m_nY, frame.m_actualRes.m_nX, frame.m_actualRes.m_nY });
    }
}

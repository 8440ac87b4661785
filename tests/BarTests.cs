/*
 * Checks NCXNetBar through its public calls: adding boxes and elements, counting segments,
 * creating support slots on demand and clearing everything with init. The second test checks that
 * removal matches the exact instance added and that removing it twice does no harm.
 */
using System;
using NCXNet;
using Xunit;

public class BarTests
{
    [Fact]
    public void CallerBuildsBarWithBoxesElementsAndSupports()
    {
        NCXNetBar bar = new NCXNetBar("Stab 1");
        bar.setLength(1200.0);
        bar.setDescription("Fensterprofil");
        bar.addColBoxElem(0.0, 0.0, 60.0, 80.0);
        bar.addColBoxElem(-5.0, 10.0, 5.0, 20.0);
        Cut first = new Cut();
        bar.addBarElem(first);
        bar.addBarElem(new Cut());
        bar.addBarElem(new BarElement());

        Assert.Equal(1200.0, bar.getLength());
        Assert.Equal("Fensterprofil", bar.getDescription());
        CColBox box = bar.getColBoxList()[1];
        Assert.Equal(new[] { -5.0, 10.0, 5.0, 20.0 }, new[] { box.getMinX(), box.getMinY(), box.getMaxX(), box.getMaxY() });
        Assert.Equal(2, bar.getSegmentCount());
        Assert.Equal(3, bar.getElementList().Count);

        bar.removeBarElem(first);
        Assert.Equal(1, bar.getSegmentCount());
        Assert.Equal(2, bar.getElementList().Count);

        CSupport support = bar.getSupportEntry(7);
        Assert.Same(support, bar.getSupportEntry(7));
        Assert.NotNull(bar.getSupportEntry(0));
        Assert.Null(bar.getSupportArr()[1]);
        // Slots 0 to 7 exist, so index 8 falls outside the array. A slot is filled only when
        // getSupportEntry asks for it, which is why slot 1 is still null.
        Assert.Throws<IndexOutOfRangeException>(() => bar.getSupportEntry(8));

        bar.init();
        Assert.Empty(bar.getColBoxList());
        Assert.Empty(bar.getElementList());
        Assert.Null(bar.getSupportArr()[7]);
        Assert.Equal(0, bar.getSegmentCount());
    }

    [Fact]
    public void RemovingAnElementTheBarDoesNotHoldChangesNothing()
    {
        NCXNetBar bar = new NCXNetBar();
        Cut cut = new Cut();
        bar.addBarElem(cut);
        // A new Cut is a different object, so nothing is removed and the segment count stays 1.
        bar.removeBarElem(new Cut());
        Assert.Equal(1, bar.getSegmentCount());

        bar.removeBarElem(cut);
        bar.removeBarElem(cut);
        Assert.Equal(0, bar.getSegmentCount());
        Assert.Empty(bar.getElementList());
    }
}

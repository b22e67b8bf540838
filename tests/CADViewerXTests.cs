/*
 * Tests CADViewerXStandIn through the CADViewerX interface, where each += and -= goes through the
 * event provider. The tests cover the events and arguments of a successful open, a missing file,
 * removing a delegate added twice or never added, and Dispose followed by a fresh subscription.
 * Drawing makes the temp files that OpenFile must find.
 */
using System.IO;
using CADViewerXLib;
using Stubs;
using Xunit;

public class CADViewerXTests
{
    /// <summary>
    /// Creates a temp file of the given number of zero bytes and returns its path. OpenFile reports
    /// that size as the progress position, so Drawing(5) gives 5.
    /// </summary>
    internal static string Drawing(int bytes)
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, new byte[bytes]);
        return path;
    }

    [Fact]
    public void OpenFileRaisesItsEventsWithTheFile()
    {
        string path = Drawing(5);
        using (var standIn = new CADViewerXStandIn())
        {
            CADViewerX viewer = standIn;
            string ready = null;
            int percent = 0, position = 0;
            viewer.OnFileOpenReady += file => ready = file;
            viewer.OnFileProgress += (p, q) => { percent = p; position = q; };

            Assert.Equal(CADViewerXStandIn.Success, viewer.OpenFile(path));
            Assert.Equal(path, ready);
            Assert.Equal(100, percent);
            Assert.Equal(5, position);
        }
    }

    [Fact]
    public void MissingFileRaisesNothingAndLeavesAnError()
    {
        using (var standIn = new CADViewerXStandIn())
        {
            CADViewerX viewer = standIn;
            int raised = 0;
            viewer.OnFileOpen += text => raised++;
            viewer.OnFileOpenReady += file => raised++;

            Assert.Equal(CADViewerXStandIn.Failure, viewer.OpenFile(Path.Combine(Path.GetTempPath(), "missing.dwg")));
            // OpenFile returns before any Raise when the file is missing, so neither handler runs.
            Assert.Equal(0, raised);
            Assert.NotEmpty(viewer.GetErrorMsg());
        }
    }

    // Each removal below leaves another subscription in place: removing the very last one ends
    // in Marshal.ReleaseComObject, which only a real COM object passes.
    [Fact]
    public void SameDelegateAddedTwiceTakesTwoRemovalsAndOthersKeepReceiving()
    {
        string path = Drawing(1);
        using (var standIn = new CADViewerXStandIn())
        {
            CADViewerX viewer = standIn;
            int twice = 0, other = 0;
            _CADViewerXEvents_OnFileOpenReadyEventHandler handler = file => twice++;
            viewer.OnFileOpenReady += handler;
            viewer.OnFileOpenReady += handler;
            viewer.OnFileOpen += text => other++;

            viewer.OpenFile(path);
            viewer.OnFileOpenReady -= handler;
            viewer.OpenFile(path);
            viewer.OnFileOpenReady -= handler;
            viewer.OpenFile(path);

            // Trace: the first open reaches handler twice (2), the second once more after one
            // removal (3), and the third not at all. The OnFileOpen handler sees all three opens.
            Assert.Equal(3, twice);
            Assert.Equal(3, other);
            // Both removals left the OnFileOpen subscription in place, so the provider's sink is
            // still advised.
            Assert.Single(standIn.Advised);
        }
    }

    [Fact]
    public void DelegateNeverAddedRemovesNothing()
    {
        string path = Drawing(1);
        using (var standIn = new CADViewerXStandIn())
        {
            CADViewerX viewer = standIn;
            int raised = 0;
            viewer.OnFileOpenReady += file => raised++;
            // A new lambda is a different delegate from the one added, so this removal matches
            // nothing and the added handler still counts the single open.
            viewer.OnFileOpenReady -= file => raised++;
            // Removing from OnFileOpen, which has no handler at all, must not throw either.
            viewer.OnFileOpen -= text => raised++;

            viewer.OpenFile(path);

            Assert.Equal(1, raised);
            Assert.Single(standIn.Advised);
        }
    }

    [Fact]
    public void DisposeUnadvisesEverySinkAndALaterAddStartsAfresh()
    {
        var standIn = new CADViewerXStandIn();
        CADViewerX viewer = standIn;
        viewer.OnInit += () => { };
        viewer.OnSelectBox += value => { };

        // Dispose runs the provider's cleanup, which unadvises each of its sinks and leaves its
        // fields null.
        standIn.Dispose();
        Assert.Empty(standIn.Advised);

        string box = null;
        // This += starts afresh and advises one new sink. SelectBox then delivers "1,2,3,4" from
        // the rectangle set just before.
        viewer.OnSelectBox += value => box = value;
        viewer.SetViewRect(1, 2, 3, 4);
        viewer.SelectBox();
        Assert.Equal("1,2,3,4", box);
        Assert.Single(standIn.Advised);
    }
}

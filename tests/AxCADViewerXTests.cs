/*
 * Checks that events raised by CADViewerXStandIn reach AxCADViewerX handlers through a multicaster
 * advised by hand, the part that CreateSink does on Windows. One test checks that the sender is
 * the control and that the arguments arrive intact. The other checks that raising events with no
 * handler subscribed throws nothing.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using AxCADViewerXLib;
using CADViewerXLib;
using Stubs;
using Xunit;

public class AxCADViewerXTests
{
    // The host's part, which CreateSink does on Windows: the multicaster advised on the control.
    private static void Advise(CADViewerXStandIn standIn, AxCADViewerX control)
    {
        Guid events = typeof(_CADViewerXEvents).GUID;
        IConnectionPoint point;
        standIn.FindConnectionPoint(ref events, out point);
        int cookie;
        // The cookie is not kept, so the multicaster stays advised for the rest of the test.
        point.Advise(new AxCADViewerXEventMulticaster(control), out cookie);
    }

    [Fact]
    public void ControlEventsReachHandlersWithTheControlAsSender()
    {
        string path = CADViewerXTests.Drawing(1);
        using (var standIn = new CADViewerXStandIn())
        using (var control = new AxCADViewerX())
        {
            object readySender = null, clickSender = null;
            _CADViewerXEvents_OnFileOpenReadyEvent ready = null;
            _CADViewerXEvents_OnViewClickedEvent click = null;
            control.OnFileOpenReady += (sender, e) => { readySender = sender; ready = e; };
            control.OnViewClicked += (sender, e) => { clickSender = sender; click = e; };
            Advise(standIn, control);

            standIn.OpenFile(path);
            // ClickView passes its doubles straight through, so 1.5 and -2.25 must come back
            // unchanged in e.x and e.y.
            standIn.ClickView(1.5, -2.25);

            Assert.Same(control, readySender);
            Assert.Equal(path, ready.dwgFile);
            Assert.Same(control, clickSender);
            Assert.Equal(1.5, click.x);
            Assert.Equal(-2.25, click.y);
        }
    }

    [Fact]
    public void EventWithoutHandlerRaisesNothing()
    {
        string path = CADViewerXTests.Drawing(1);
        using (var standIn = new CADViewerXStandIn())
        using (var control = new AxCADViewerX())
        {
            // No handler is added to control, so every raise meets a null event. InitViewer with
            // an existing path also opens the file, which adds the three file events to the ones
            // raised here.
            Advise(standIn, control);

            Assert.Null(Record.Exception(() =>
            {
                standIn.InitViewer(path, 1);
                standIn.SelectBox();
                standIn.ClickObject(1, 7);
                standIn.ClickView(0, 0);
            }));
        }
    }
}

// The libraries' example: opens the drawings named on the command line and prints what the viewer
// reports. Two swaps from a Windows program: the stand-in in stubs/ takes the place of
// new CADViewerX(), and the AxCADViewerX multicaster is advised by hand, the part that the
// AxHost's CreateSink does on Windows.
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using AxCADViewerXLib;
using CADViewerXLib;
using Stubs;

static class Program
{
    static int Main(string[] args)
    {
        // With no drawing named, the program prints its usage and exits with 1. A normal run
        // returns 0 whatever OpenFile reports.
        if (args.Length == 0)
        {
            Console.WriteLine("usage: CADViewerXExample.exe DRAWING...");
            return 1;
        }

        // standIn is used both as the CADViewerX interface, for calls and handlers, and directly
        // for ClickObject, ClickView, FindConnectionPoint and Log. Leaving the using block
        // disposes the event provider that the += lines below create.
        using (var standIn = new CADViewerXStandIn())
        {
            CADViewerX viewer = standIn;
            viewer.OnInit += () => Console.WriteLine("OnInit");
            viewer.OnFileOpen += text => Console.WriteLine("OnFileOpen " + text);
            viewer.OnFileProgress += (percent, position) => Console.WriteLine("OnFileProgress " + percent + "% at " + position);
            viewer.OnFileOpenReady += file => Console.WriteLine("OnFileOpenReady " + file);
            viewer.OnSelectBox += box => Console.WriteLine("OnSelectBox " + box);
            viewer.OnViewClicked += (x, y) => Console.WriteLine("OnViewClicked " + x + ", " + y);
            viewer.OnObjectClicked += (type, keyId) => Console.WriteLine("OnObjectClicked type " + type + ", key " + keyId);

            // An empty DocFile makes InitViewer raise OnInit and return Success without opening
            // anything. The toolbar state 1 is only logged.
            viewer.InitViewer("", 1);
            foreach (string drawing in args)
            {
                int result = viewer.OpenFile(drawing);
                // A missing file gives Failure. The reason is read at once through GetErrorMsg
                // because the next OpenFile overwrites or clears it.
                if (result != CADViewerXStandIn.Success)
                {
                    Console.WriteLine("OpenFile " + drawing + ": " + result + ", " + viewer.GetErrorMsg());
                }
            }

            // GetViewRect returns the rectangle set here, so this prints 0, 0, 800, 600, and
            // SelectBox then raises OnSelectBox with "0,0,800,600".
            viewer.SetViewRect(0, 0, 800, 600);
            int left = 0, top = 0, right = 0, bottom = 0;
            viewer.GetViewRect(ref left, ref top, ref right, ref bottom);
            Console.WriteLine("GetViewRect " + left + ", " + top + ", " + right + ", " + bottom);
            viewer.ZoomIn();
            viewer.ZoomAll();
            viewer.SelectBox();

            viewer.MarkSetName("example");
            viewer.MarkSetColor(1);
            viewer.MarkImage("stamp.png", 10, 20, 32, 32, 42);
            standIn.ClickObject(1, 42);
            standIn.ClickView(10, 20);

            // Only the name is logged, nothing is written. The name is the first drawing's full
            // path with its extension replaced: plan.dwg becomes plan.copy.dwg.
            viewer.SaveAsDwg(Path.ChangeExtension(Path.GetFullPath(args[0]), ".copy.dwg"));
            viewer.HttpOpen("http://localhost/drawing.dwg", Path.GetTempPath());
            viewer.FtpInfo("localhost", 21, "user", "secret");
            viewer.FtpOpen("ftp://localhost/drawing.dwg", Path.GetTempPath());

            // SetRegCode is refused, so this prints 0 followed by the error text that the refusal
            // set.
            Console.WriteLine("SetRegCode: " + viewer.SetRegCode("MADE-UP-CODE") + ", " + viewer.GetErrorMsg());

            using (var control = new AxCADViewerX())
            {
                control.OnFileOpen += (sender, e) => Console.WriteLine("AxCADViewerX.OnFileOpen displayString=" + e.displayString);
                control.OnFileOpenReady += (sender, e) => Console.WriteLine("AxCADViewerX.OnFileOpenReady dwgFile=" + e.dwgFile);
                Guid events = typeof(_CADViewerXEvents).GUID;
                IConnectionPoint point;
                standIn.FindConnectionPoint(ref events, out point);
                int cookie;
                // From here the open below also reaches the AxCADViewerX handlers through the
                // multicaster. It still reaches the handlers added above, so its file events print
                // twice.
                point.Advise(new AxCADViewerXEventMulticaster(control), out cookie);
                viewer.OpenFile(args[0]);
            }

            // Log holds every call in order, including the web and FTP calls that did nothing.
            Console.WriteLine("The stand-in's log:");
            foreach (string call in standIn.Log)
            {
                Console.WriteLine("  " + call);
            }
        }
        return 0;
    }
}

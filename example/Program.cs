// Creates the control (the stand-in of stubs/ here), receives its mouse events, saves, measures
// and prints the barcode.
using System;
using PDF417ActiveXLib;
using PDF417ActiveXLib.StandIn;

class Program
{
    static void Main(string[] args)
    {
        string text = args.Length > 0 ? args[0] : "PDF417 through COM";
        string file = args.Length > 1 ? args[1] : "barcode.png";

        var standIn = new PDF417CtrlStandIn(text);
        PDF417Ctrl control = standIn;

        _IPDF417CtrlEvents_ClickEventHandler click = () => Console.WriteLine("event: Click");
        _IPDF417CtrlEvents_LButtonDownEventHandler down = (flags, x, y) => Console.WriteLine("event: LButtonDown flags={0} at ({1}, {2})", flags, x, y);
        _IPDF417CtrlEvents_DblClickEventHandler doubleClick = () => Console.WriteLine("event: DblClick");
        _IPDF417CtrlEvents_MouseMoveEventHandler move = (flags, x, y) => Console.WriteLine("event: MouseMove flags={0} at ({1}, {2})", flags, x, y);
        control.add_Click(click);
        control.add_LButtonDown(down);
        control.add_DblClick(doubleClick);
        control.add_MouseMove(move);

        // A left click raises LButtonDown with flags 1, then LButtonUp, then Click; there is no
        // LButtonUp handler, so this prints the LButtonDown line and then the Click line.
        standIn.LeftClick(10, 20);
        standIn.LeftDoubleClick(10, 20);
        standIn.MouseMove(0, 30, 40);

        control.SaveToImageFile(400, 120, file);
        Console.WriteLine("saved '{0}' as {1}, 400 x 120 pixels", text, file);

        var matrix = (int[,])control.GetRawMatrix();
        Console.WriteLine("matrix: {0} rows x {1} columns", matrix.GetLength(0), matrix.GetLength(1));
        object width, height;
        // A 10-mil module is 0.01 inch, so the width is columns x 0.254 mm and the height rows x 3
        // x 0.254 mm; the 96 dpi resolutions play no part in converting mils to millimetres.
        control.GetPDF417Size(10, 96, 96, PDFDIMENSIONS.dmMils, PDFDIMENSIONS.dmMM, out width, out height);
        Console.WriteLine("size at a 10-mil module: {0:F2} x {1:F2} mm", width, height);

        control.BeginPrint("");
        control.NewPage();
        control.DrawPDF417ToSize(10, 10, 50, 15, PDFDIMENSIONS.dmMM);
        control.DrawPDF417ToSize(10, 40, 100, 30, PDFDIMENSIONS.dmMM, control.GetPrinterHDC());
        control.EndPage();
        control.EndPrint();
        var job = standIn.LastPrintJob;
        Console.WriteLine("printed on {0}: {1} page(s)", job.Printer, job.Pages.Count);
        foreach (var drawing in job.Pages[0])
            Console.WriteLine("  drawing at {0} printer pixels", drawing);

        control.remove_Click(click);
        control.remove_LButtonDown(down);
        control.remove_DblClick(doubleClick);
        control.remove_MouseMove(move);
        standIn.LeftClick(1, 1);
        standIn.Dispose();
        Console.WriteLine("unsubscribed and disposed; sinks still advised: {0}", standIn.AdvisedSinks);
    }
}

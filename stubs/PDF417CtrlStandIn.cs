// Stand-in for the native PDF417 ActiveX control and for COM, so that the library runs off Windows.
// It is not part of the library. ZXing.Net encodes the symbol and System.Drawing draws it.
namespace PDF417ActiveXLib.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using ZXing;
    using ZXing.PDF417;
    using ZXing.PDF417.Internal;

    /// <summary>
    /// Does the control's work in managed code and is its own connection point container and
    /// connection point for _IPDF417CtrlEvents.
    /// </summary>
    [ComVisible(true)]
    public class PDF417CtrlStandIn : PDF417Ctrl, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        /// <summary>Height of a symbol row, in module widths.</summary>
        public const int RowHeight = 3;

        /// <summary>Resolution of the stand-in printer, in dots per inch.</summary>
        public const int PrinterDpi = 600;

        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        const int E_ACCESSDENIED = unchecked((int)0x80070005);
        static readonly Guid EventsIid = typeof(_IPDF417CtrlEvents).GUID;
        static int lastPrinterHDC;

        string text;
        bool frozen;
        int[,] matrix;
        _IPDF417CtrlEvents_Event provider;
        readonly Dictionary<int, _IPDF417CtrlEvents> sinks = new Dictionary<int, _IPDF417CtrlEvents>();
        int lastCookie;
        PrintJob job;
        List<RectangleF> page;
        int printerHDC;

        /// <summary>A print job: its printer, and for each page the rectangles, in printer pixels, where the symbol was drawn.</summary>
        public sealed class PrintJob
        {
            public string Printer;
            public readonly List<List<RectangleF>> Pages = new List<List<RectangleF>>();
        }

        public PDF417CtrlStandIn(string text)
        {
            Text = text;
        }

        /// <summary>The data to encode; setting it re-encodes unless encoding is frozen.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (!frozen)
                    Encode();
            }
        }

        /// <summary>What CopyToClipboard copied last; there is no clipboard here.</summary>
        public Bitmap Clipboard { get; private set; }

        /// <summary>The job that EndPrint closed last.</summary>
        public PrintJob LastPrintJob { get; private set; }

        /// <summary>How many sinks are advised on the connection point.</summary>
        public int AdvisedSinks
        {
            get { return sinks.Count; }
        }

        void Encode()
        {
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 }, { EncodeHintType.PDF417_ASPECT_RATIO, PDF417AspectRatio.A1 } };
            var bits = new PDF417Writer().encode(text, BarcodeFormat.PDF_417, 0, 0, hints);
            matrix = new int[bits.Height, bits.Width];
            for (int row = 0; row < bits.Height; row++)
                for (int column = 0; column < bits.Width; column++)
                    matrix[row, column] = bits[column, row] ? 1 : 0;
        }

        int Rows
        {
            get { return matrix.GetLength(0); }
        }

        int Columns
        {
            get { return matrix.GetLength(1); }
        }

        /// <summary>A length in dm as inches; pixels are read at dpi dots per inch.</summary>
        static double ToInches(double value, PDFDIMENSIONS dm, int dpi)
        {
            switch (dm)
            {
                case PDFDIMENSIONS.dmMils: return value / 1000;
                case PDFDIMENSIONS.dmMM: return value / 25.4;
                case PDFDIMENSIONS.dmPixels: return value / dpi;
                default: return value;
            }
        }

        static double FromInches(double inches, PDFDIMENSIONS dm, int dpi)
        {
            return inches / ToInches(1, dm, dpi);
        }

        static int ToPixels(double value, PDFDIMENSIONS dm, int dpi)
        {
            return (int)Math.Round(ToInches(value, dm, dpi) * dpi);
        }

        static ImageFormat Format(string name)
        {
            switch (name.TrimStart('.').ToLowerInvariant())
            {
                case "bmp": return ImageFormat.Bmp;
                case "png": return ImageFormat.Png;
                case "gif": return ImageFormat.Gif;
                case "jpg": case "jpeg": return ImageFormat.Jpeg;
                case "tif": return ImageFormat.Tiff;
                default: throw new ArgumentException("Unknown picture format: '" + name + "'.");
            }
        }

        static ImageFormat FileFormat(string fileName)
        {
            return Format(Path.GetExtension(fileName ?? ""));
        }

        /// <summary>The symbol drawn black on white, scaled to width x height pixels.</summary>
        Bitmap Picture(int width, int height)
        {
            var picture = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(picture))
            {
                graphics.Clear(Color.White);
                float moduleWidth = (float)width / Columns, rowHeight = (float)height / Rows;
                for (int row = 0; row < Rows; row++)
                    for (int column = 0; column < Columns; column++)
                        if (matrix[row, column] == 1)
                            graphics.FillRectangle(Brushes.Black, column * moduleWidth, row * rowHeight, moduleWidth, rowHeight);
            }
            return picture;
        }

        static void Require(bool inOrder, string call)
        {
            if (!inOrder)
                throw new InvalidOperationException(call + " is called out of order.");
        }

        public void AboutBox()
        {
            // This stub prints one line, where an ActiveX control's AboutBox opens a modal About
            // dialog.
            Console.WriteLine("PDF417 control: About box");
        }

        public void ShowProperties()
        {
            Console.WriteLine("PDF417 control: Property pages");
        }

        public void SetLicense(string pLicense)
        {
            throw new COMException("The stand-in accepts no licence key.", E_ACCESSDENIED);
        }

        public void SaveToImageFile(double cx, double cy, string FileName, int lRes = 0, PDFDIMENSIONS dm = PDFDIMENSIONS.dmPixels)
        {
            var format = FileFormat(FileName);
            int dpi = lRes > 0 ? lRes : 96;
            using (var picture = Picture(ToPixels(cx, dm, dpi), ToPixels(cy, dm, dpi)))
                picture.Save(FileName, format);
        }

        /// <summary>The symbol is black on white, so bColor changes nothing here.</summary>
        public object BinaryWritePicture(string pFmt, int cx, int cy, bool bColor)
        {
            var format = Format(pFmt);
            using (var picture = Picture(cx, cy))
            using (var stream = new MemoryStream())
            {
                picture.Save(stream, format);
                return stream.ToArray();
            }
        }

        public void PartialWritePicture(string pFileName, int x, int y, int width, int height)
        {
            var format = FileFormat(pFileName);
            var region = new Rectangle(x, y, width, height);
            if (width <= 0 || height <= 0 || !new Rectangle(0, 0, Columns, Rows * RowHeight).Contains(region))
                throw new ArgumentOutOfRangeException(nameof(width), "The region is not inside the symbol.");
            using (var whole = Picture(Columns, Rows * RowHeight))
            using (var part = whole.Clone(region, whole.PixelFormat))
                part.Save(pFileName, format);
        }

        public void CopyToClipboard(int cx, int cy)
        {
            Clipboard?.Dispose();
            Clipboard = Picture(cx, cy);
        }

        public object GetPDF417Width(double xDim, int xRes, int yRes, PDFDIMENSIONS dmIn, PDFDIMENSIONS dmOut)
        {
            return FromInches(Columns * ToInches(xDim, dmIn, xRes), dmOut, xRes);
        }

        public object GetPDF417Height(double xDim, int xRes, int yRes, PDFDIMENSIONS dmIn, PDFDIMENSIONS dmOut)
        {
            return FromInches(Rows * RowHeight * ToInches(xDim, dmIn, xRes), dmOut, yRes);
        }

        public void GetPDF417Size(double xDim, int xRes, int yRes, PDFDIMENSIONS dmIn, PDFDIMENSIONS dmOut, out object width, out object height)
        {
            width = GetPDF417Width(xDim, xRes, yRes, dmIn, dmOut);
            height = GetPDF417Height(xDim, xRes, yRes, dmIn, dmOut);
        }

        public object GetRawMatrix()
        {
            return matrix.Clone();
        }

        public void FreezeEncode(bool newVal)
        {
            frozen = newVal;
            if (!frozen)
                Encode();
        }

        public void BeginPrint(string PrinterName)
        {
            Require(job == null, "BeginPrint");
            job = new PrintJob { Printer = string.IsNullOrEmpty(PrinterName) ? "(default printer)" : PrinterName };
            printerHDC = ++lastPrinterHDC;
        }

        public void NewPage()
        {
            Require(job != null && page == null, "NewPage");
            page = new List<RectangleF>();
        }

        public void DrawPDF417ToSize(double x, double y, double cx, double cy, PDFDIMENSIONS dm, int hDC = 0)
        {
            Require(page != null, "DrawPDF417ToSize");
            if (hDC != 0 && hDC != printerHDC)
                throw new ArgumentException("Only the printer's device context can be drawn on here.", nameof(hDC));
            page.Add(new RectangleF(ToPixels(x, dm, PrinterDpi), ToPixels(y, dm, PrinterDpi), ToPixels(cx, dm, PrinterDpi), ToPixels(cy, dm, PrinterDpi)));
        }

        public void EndPage()
        {
            Require(page != null, "EndPage");
            job.Pages.Add(page);
            page = null;
        }

        public void EndPrint()
        {
            Require(job != null && page == null, "EndPrint");
            LastPrintJob = job;
            job = null;
        }

        public int GetPrinterHDC()
        {
            return job != null ? printerHDC : 0;
        }

        public void SetPrinterHDC(int hDC)
        {
            printerHDC = hDC;
        }

        /// <summary>The event provider, found as the runtime finds it: through [ComEventInterface].</summary>
        _IPDF417CtrlEvents_Event Events
        {
            get
            {
                if (provider == null)
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IPDF417CtrlEvents_Event), typeof(ComEventInterfaceAttribute));
                    provider = (_IPDF417CtrlEvents_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                }
                return provider;
            }
        }

        public void add_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler NewDelegate) { Events.add_LButtonDown(NewDelegate); }
        public void remove_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler oldDelegate) { Events.remove_LButtonDown(oldDelegate); }
        public void add_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler NewDelegate) { Events.add_LButtonUp(NewDelegate); }
        public void remove_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler oldDelegate) { Events.remove_LButtonUp(oldDelegate); }
        public void add_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler NewDelegate) { Events.add_MouseMove(NewDelegate); }
        public void remove_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler oldDelegate) { Events.remove_MouseMove(oldDelegate); }
        public void add_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler NewDelegate) { Events.add_LButtonDblClk(NewDelegate); }
        public void remove_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler oldDelegate) { Events.remove_LButtonDblClk(oldDelegate); }
        public void add_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler NewDelegate) { Events.add_RButtonDblClk(NewDelegate); }
        public void remove_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler oldDelegate) { Events.remove_RButtonDblClk(oldDelegate); }
        public void add_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler NewDelegate) { Events.add_RButtonDown(NewDelegate); }
        public void remove_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler oldDelegate) { Events.remove_RButtonDown(oldDelegate); }
        public void add_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler NewDelegate) { Events.add_RButtonUp(NewDelegate); }
        public void remove_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler oldDelegate) { Events.remove_RButtonUp(oldDelegate); }
        public void add_Click(_IPDF417CtrlEvents_ClickEventHandler NewDelegate) { Events.add_Click(NewDelegate); }
        public void remove_Click(_IPDF417CtrlEvents_ClickEventHandler oldDelegate) { Events.remove_Click(oldDelegate); }
        public void add_DblClick(_IPDF417CtrlEvents_DblClickEventHandler NewDelegate) { Events.add_DblClick(NewDelegate); }
        public void remove_DblClick(_IPDF417CtrlEvents_DblClickEventHandler oldDelegate) { Events.remove_DblClick(oldDelegate); }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != EventsIid)
                throw new COMException("No such connection point.", CONNECT_E_NOCONNECTION);
            // Handed out as a COM object, as the native control does, so that the provider can release it.
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(PDF417CtrlClass));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = EventsIid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_IPDF417CtrlEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
                throw new COMException("No sink is advised under that cookie.", CONNECT_E_NOCONNECTION);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        void Raise(Action<_IPDF417CtrlEvents> raise)
        {
            foreach (var sink in sinks.Values.ToList())
                raise(sink);
        }

        /// <summary>A left click at (x, y), as the control's window would report it.</summary>
        public void LeftClick(int x, int y)
        {
            Raise(sink => sink.LButtonDown(1, x, y));
            Raise(sink => sink.LButtonUp(0, x, y));
            Raise(sink => sink.Click());
        }

        public void LeftDoubleClick(int x, int y)
        {
            Raise(sink => sink.LButtonDblClk(1, x, y));
            Raise(sink => sink.DblClick());
        }

        public void RightClick(int x, int y)
        {
            Raise(sink => sink.RButtonDown(2, x, y));
            Raise(sink => sink.RButtonUp(0, x, y));
        }

        public void RightDoubleClick(int x, int y)
        {
            Raise(sink => sink.RButtonDblClk(2, x, y));
        }

        public void MouseMove(int flags, int x, int y)
        {
            Raise(sink => sink.MouseMove(flags, x, y));
        }

        /// <summary>The final release of the control, done once: its event provider unadvises every sink.</summary>
        public void Dispose()
        {
            if (provider != null)
                ((IDisposable)provider).Dispose();
            provider = null;
            Clipboard?.Dispose();
        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using PDF417ActiveXLib;
using PDF417ActiveXLib.StandIn;
using Xunit;

public class MethodTests : IDisposable
{
    /// <summary>
    /// The first modules of every row, with 1 for black, read here from the matrix and from a
    /// one-row picture.
    /// </summary>
    const string StartPattern = "11111111010101000";
    readonly PDF417CtrlStandIn standIn = new PDF417CtrlStandIn("PDF417 test data");
    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    PDF417Ctrl Control => standIn;

    public MethodTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        standIn.Dispose();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PicturesHaveTheAskedSizeAndFormat()
    {
        string png = Path.Combine(folder, "barcode.png");
        Control.SaveToImageFile(300, 90, png);
        using (var image = Image.FromFile(png))
        {
            Assert.Equal(new Size(300, 90), image.Size);
            Assert.Equal(ImageFormat.Png, image.RawFormat);
        }
        using (var image = Image.FromStream(new MemoryStream((byte[])Control.BinaryWritePicture("gif", 200, 60, true))))
        {
            Assert.Equal(new Size(200, 60), image.Size);
            Assert.Equal(ImageFormat.Gif, image.RawFormat);
        }
        Assert.Throws<ArgumentException>(() => Control.SaveToImageFile(300, 90, Path.Combine(folder, "barcode.xyz")));

        string part = Path.Combine(folder, "part.bmp");
        // The whole picture is one pixel per module across and three per row down, so this 17 x 1
        // region is the first 17 modules of the top row.
        Control.PartialWritePicture(part, 0, 0, StartPattern.Length, 1);
        using (var image = new Bitmap(part))
            Assert.Equal(StartPattern, string.Concat(Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, 0).R == 0 ? 1 : 0)));
        // A region this wide reaches past the symbol, so the region check throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => Control.PartialWritePicture(part, 0, 0, 10000, 1));

        Control.CopyToClipboard(50, 20);
        Assert.Equal(new Size(50, 20), standIn.Clipboard.Size);
    }

    [Fact]
    public void SizeConvertsATenMilModuleToMillimetresAndPixels()
    {
        var matrix = (int[,])Control.GetRawMatrix();
        object width, height;
        Control.GetPDF417Size(10, 300, 200, PDFDIMENSIONS.dmMils, PDFDIMENSIONS.dmMM, out width, out height);

        Assert.Equal(Control.GetPDF417Width(10, 300, 200, PDFDIMENSIONS.dmMils, PDFDIMENSIONS.dmMM), width);
        Assert.Equal(Control.GetPDF417Height(10, 300, 200, PDFDIMENSIONS.dmMils, PDFDIMENSIONS.dmMM), height);
        Assert.Equal(matrix.GetLength(1) * 0.254, (double)width, 6);
        Assert.Equal(matrix.GetLength(0) * PDF417CtrlStandIn.RowHeight * 0.254, (double)height, 6);
        // Pixel results use each axis's resolution: 0.01 inch x 300 dpi is 3 pixels per module
        // across, and 0.01 inch x 200 dpi is 2 pixels per module height, with 3 module heights per
        // row.
        Assert.Equal(matrix.GetLength(1) * 3.0, (double)Control.GetPDF417Width(10, 300, 200, PDFDIMENSIONS.dmMils, PDFDIMENSIONS.dmPixels), 6);
        Assert.Equal(matrix.GetLength(0) * PDF417CtrlStandIn.RowHeight * 2.0, (double)Control.GetPDF417Height(10, 300, 200, PDFDIMENSIONS.dmMils, PDFDIMENSIONS.dmPixels), 6);
    }

    [Fact]
    public void RawMatrixIsTheSymbolAndFreezeEncodeHoldsIt()
    {
        var matrix = (int[,])Control.GetRawMatrix();
        Assert.All(matrix.Cast<int>(), bit => Assert.InRange(bit, 0, 1));
        for (int row = 0; row < matrix.GetLength(0); row++)
            Assert.Equal(StartPattern, string.Concat(Enumerable.Range(0, StartPattern.Length).Select(column => matrix[row, column])));

        Control.FreezeEncode(true);
        standIn.Text = "some other and much longer text to encode";
        Assert.Equal(matrix, (int[,])Control.GetRawMatrix());
        Control.FreezeEncode(false);
        // FreezeEncode(false) re-encodes at once, so the longer text set while encoding was frozen
        // now gives a matrix of another size.
        Assert.NotEqual(matrix.Length, ((int[,])Control.GetRawMatrix()).Length);
    }

    [Fact]
    public void PrintingKeepsOnePageWithTwoDrawings()
    {
        // No job is open yet, so NewPage is out of order.
        Assert.Throws<InvalidOperationException>(() => Control.NewPage());

        Control.BeginPrint("");
        Control.NewPage();
        Control.DrawPDF417ToSize(0, 0, 1, 0.5, PDFDIMENSIONS.dmInches);
        Control.DrawPDF417ToSize(100, 200, 300, 100, PDFDIMENSIONS.dmPixels, Control.GetPrinterHDC());
        Control.EndPage();
        Control.EndPrint();

        Assert.Equal(0, Control.GetPrinterHDC());
        var page = Assert.Single(standIn.LastPrintJob.Pages);
        Assert.Equal(new[] { new RectangleF(0, 0, 600, 300), new RectangleF(100, 200, 300, 100) }, page);
    }

    [Fact]
    public void DialogsAreShownAndNoLicenceIsAccepted()
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Control.AboutBox();
            Control.ShowProperties();
        }
        finally
        {
            Console.SetOut(console);
        }
        // Each dialog writes one line, so two non-empty lines are expected.
        Assert.Equal(2, output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);

        var refused = Assert.Throws<COMException>(() => Control.SetLicense("any key"));
        Assert.Equal(unchecked((int)0x80070005), refused.ErrorCode);
    }
}

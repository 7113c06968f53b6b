// Stand-in for the Zen.Barcode library (not served): only the QR drawing that
// TempstickManager.ucItem calls, handed on to QRCoder.
using System.Drawing;
using System.IO;
using QRCoder;

namespace Zen.Barcode
{
    public abstract class BarcodeDraw
    {
        /// <summary>Draws text as a barcode about maxBarHeight pixels high.</summary>
        public abstract Image Draw(string text, int maxBarHeight);
    }

    public class CodeQrBarcodeDraw : BarcodeDraw
    {
        public override Image Draw(string text, int maxBarHeight)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
            {
                int pixelsPerModule = System.Math.Max(1, maxBarHeight / data.ModuleMatrix.Count);
                byte[] png = new PngByteQRCode(data).GetGraphic(pixelsPerModule);
                return Image.FromStream(new MemoryStream(png));
            }
        }
    }

    public static class BarcodeDrawFactory
    {
        public static BarcodeDraw CodeQr { get; } = new CodeQrBarcodeDraw();
    }
}

// Stands in for BarcodeLib's Barcode class (only the members CreateBarcodes calls).
// ZXing.Net encodes and draws the bars; with IncludeLabel the encoded text is printed under them.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE { CODE128 }

    public enum AlignmentPositions { CENTER, LEFT, RIGHT }

    public class Barcode
    {
        public bool IncludeLabel { get; set; }
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 150;
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.CENTER;

        // Draws data as a barcode of the given type on a width x height image.
        public Image Encode(TYPE type, string data, int width, int height)
        {
            Width = width;
            Height = height;
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                // Centred bars fill the width; left or right bars keep their narrowest size.
                Options = new EncodingOptions { Width = Alignment == AlignmentPositions.CENTER ? width : 0, Height = height, PureBarcode = !IncludeLabel }
            };
            Bitmap bars = writer.Write(data);
            if (Alignment == AlignmentPositions.CENTER || bars.Width >= width)
                return bars;
            var image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.DrawImageUnscaled(bars, Alignment == AlignmentPositions.LEFT ? 0 : width - bars.Width, 0);
            }
            bars.Dispose();
            return image;
        }
    }
}

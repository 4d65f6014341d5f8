// Stand-in for Brad Barnhill's BarcodeLib 2.x (System.Drawing API), which no package registry
// serves here. It keeps only what ValteZo.Print.VelraRen.Cell.getBarcodeImage calls and hands the
// drawing on to ZXing.Net.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE39
    }

    public class Barcode
    {
        /// <summary>
        /// Prints the encoded text under the bars.
        /// </summary>
        public bool IncludeLabel { get; set; }

        public Image Encode(TYPE iType, string StringToEncode, Color ForeColor, Color BackColor, int Width, int Height)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = getFormat(iType);
            writer.Options = new EncodingOptions
            {
                Width = Width,
                Height = Height,
                Margin = 0,
                PureBarcode = !IncludeLabel
            };
            writer.Renderer = new BitmapRenderer
            {
                Foreground = ForeColor,
                Background = BackColor
            };
            return writer.Write(StringToEncode);
        }

        private static BarcodeFormat getFormat(TYPE iType)
        {
            switch (iType)
            {
                case TYPE.CODE39:
                    return BarcodeFormat.CODE_39;
                default:
                    throw new NotSupportedException(iType.ToString());
            }
        }
    }
}

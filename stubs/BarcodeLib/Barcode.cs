// Stand-in for the outside BarcodeLib library: Barcode.Encode draws a 1-D barcode of the chosen TYPE through ZXing.Net.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED,
        UPCA,
        UPCE,
        EAN13,
        EAN8,
        ITF14,
        CODE39,
        CODE93,
        CODE128,
        Codabar
    }

    public class Barcode
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;

        private static BarcodeFormat ToFormat(TYPE type)
        {
            switch (type)
            {
                case TYPE.UPCA: return BarcodeFormat.UPC_A;
                case TYPE.UPCE: return BarcodeFormat.UPC_E;
                case TYPE.EAN13: return BarcodeFormat.EAN_13;
                case TYPE.EAN8: return BarcodeFormat.EAN_8;
                case TYPE.ITF14: return BarcodeFormat.ITF;
                case TYPE.CODE93: return BarcodeFormat.CODE_93;
                case TYPE.CODE128: return BarcodeFormat.CODE_128;
                case TYPE.Codabar: return BarcodeFormat.CODABAR;
                case TYPE.UNSPECIFIED: throw new ArgumentException("barcode type unspecified");
                default: return BarcodeFormat.CODE_39;
            }
        }

        /// <summary>Draws data as a barcode of the given type, stretched to width x height pixels. Data the type cannot hold is refused.</summary>
        public Image Encode(TYPE type, string data, int width, int height)
        {
            if (string.IsNullOrEmpty(data)) throw new ArgumentException("empty data", "data");
            BitMatrix m = new MultiFormatWriter().encode(data, ToFormat(type), Math.Max(width, 1), Math.Max(height, 1),
                new EncodingOptions { Margin = 0, PureBarcode = true }.Hints);
            Bitmap bmp = new Bitmap(m.Width, m.Height);
            for (int y = 0; y < m.Height; y++)
                for (int x = 0; x < m.Width; x++)
                    bmp.SetPixel(x, y, m[x, y] ? ForeColor : BackColor);
            return bmp;
        }

        public Image Encode(TYPE type, string data)
        {
            return Encode(type, data, 300, 150);
        }
    }
}

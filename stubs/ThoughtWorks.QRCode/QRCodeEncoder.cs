// Stand-in for the outside ThoughtWorks QR-code encoder: QRCodeEncoder with its ENCODING_TYPE, drawing through ZXing.Net.
using System;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        /// <summary>
        /// Data mode of the QR symbol. BYTE takes any text; ALPHA_NUMERIC takes 0-9, A-Z and " $%*+-./:"; NUMERIC takes digits.
        /// </summary>
        public enum ENCODING_TYPE
        {
            BYTE,
            ALPHA_NUMERIC,
            NUMERIC
        }

        private const string AlphaNumericChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

        public ENCODING_TYPE QRCodeEncodeMode { get; set; } = ENCODING_TYPE.BYTE;

        /// <summary>
        /// Pixels per module.
        /// </summary>
        public int QRCodeScale { get; set; } = 4;

        public Bitmap Encode(string content)
        {
            return Encode(content, Encoding.UTF8);
        }

        /// <summary>
        /// Draws content as a QR code. Text that the chosen mode cannot hold is refused.
        /// </summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            if (string.IsNullOrEmpty(content)) throw new QRCodeEncoderException("empty content");
            foreach (char c in content)
            {
                if (QRCodeEncodeMode == ENCODING_TYPE.NUMERIC && (c < '0' || c > '9'))
                    throw new QRCodeEncoderException("not numeric: " + content);
                if (QRCodeEncodeMode == ENCODING_TYPE.ALPHA_NUMERIC && AlphaNumericChars.IndexOf(c) < 0)
                    throw new QRCodeEncoderException("not alphanumeric: " + content);
            }
            QrCodeEncodingOptions options = new QrCodeEncodingOptions { Margin = 0, CharacterSet = encoding.WebName };
            BitMatrix matrix = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, options.Hints);
            Bitmap bitmap = new Bitmap(matrix.Width * QRCodeScale, matrix.Height * QRCodeScale);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y]) g.FillRectangle(Brushes.Black, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
            }
            return bitmap;
        }
    }
}

using System;
using System.Drawing;
using ThoughtWorks.QRCode.Codec;
using ZXing;

namespace Examples
{
    // 068: the QR encoder that report labels use. Examples.exe 068 [text] [BYTE|ALPHA_NUMERIC|NUMERIC] [out.png]
    // Encodes the text in the chosen mode, saves the image, and reads it back with a QR decoder.
    public static class Example068
    {
        public static int Run(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "https://example.invalid/인보이스?no=0042";
            QRCodeEncoder encoder = new QRCodeEncoder();
            if (args.Length > 1) encoder.QRCodeEncodeMode = (QRCodeEncoder.ENCODING_TYPE)Enum.Parse(typeof(QRCodeEncoder.ENCODING_TYPE), args[1]);
            string path = args.Length > 2 ? args[2] : "qrcode.png";
            try
            {
                using (Bitmap image = encoder.Encode(text))
                {
                    image.Save(path);
                    Result read = new BarcodeReader().Decode(image);
                    Console.WriteLine("{0} mode, {1}x{2} px saved to {3}; decoded: {4}", encoder.QRCodeEncodeMode, image.Width, image.Height, path, read == null ? "(nothing)" : read.Text);
                    return read != null && read.Text == text ? 0 : 1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("refused ({0}): {1}", e.GetType().Name, e.Message);
                return 2;
            }
        }
    }
}

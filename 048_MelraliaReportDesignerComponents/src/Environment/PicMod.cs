namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// Picture modes of a label: NOTPICTURE is the plain text label; every other drawing type
    /// (image, barcode, QR code) is exported as a picture.
    /// </summary>
    public static class PicMod
    {
        public const EdrawType NOTPICTURE = EdrawType.Label;
    }
}

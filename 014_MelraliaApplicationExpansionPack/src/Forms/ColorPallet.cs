using System.Drawing;

namespace Melralia.Application.ExpansionPack.Forms
{
    /// <summary>
    /// Colors for BaseForm's drawn frame.
    /// </summary>
    public class ColorPallet
    {
        /// <summary>
        /// Same green as BaseForm's title band, so by default the border and title match.
        /// </summary>
        private Color borderLineColor = System.Drawing.Color.FromArgb(49, 117, 47);

        public Color BorderLineColor
        {
            get
            {
                return borderLineColor;
            }
            set
            {
                borderLineColor = value;
            }
        }
    }
}

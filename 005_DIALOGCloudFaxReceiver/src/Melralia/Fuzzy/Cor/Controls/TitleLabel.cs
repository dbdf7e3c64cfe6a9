using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Cor.Controls
{
    /// <summary>The step a TitleLabel's number badge shows.</summary>
    public enum TitleNumber
    {
        NONE = 0,
        ONE,
        TWO,
        THREE,
        FOUR,
        FIVE,
    }

    /// <summary>
    /// A help text line led by a round step badge holding NumberText (RemarkDialog's numbered
    /// instructions).
    /// </summary>
    public class TitleLabel : Label
    {
        private TitleNumber m_Number = TitleNumber.NONE;
        private string m_NumberText = string.Empty;

        [DefaultValue(TitleNumber.NONE)]
        public TitleNumber NUMBER
        {
            get { return m_Number; }
            set { m_Number = value; Invalidate(); }
        }

        [DefaultValue("")]
        public string NumberText
        {
            get { return m_NumberText; }
            set { m_NumberText = value ?? string.Empty; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int badge = m_Number == TitleNumber.NONE ? 0 : Height - 2;
            if (badge > 0)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.FillEllipse(Brushes.SteelBlue, 0, 1, badge, badge);
                TextRenderer.DrawText(e.Graphics, m_NumberText, Font, new Rectangle(0, 1, badge, badge), Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(badge + 4, 0, Width - badge - 4, Height), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}

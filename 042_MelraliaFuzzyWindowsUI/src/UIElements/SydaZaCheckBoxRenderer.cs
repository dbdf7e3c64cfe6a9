using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SydaZaCheckBox를 그린다: 보통 모양은 상자 그림과 글자, 단추(IPLUS) 모양은 왼쪽·가운데·오른쪽 그림 위에 글자.
    /// </summary>
    internal class SydaZaCheckBoxRenderer
    {
        private readonly SydaZaCheckBox _owner;

        public SydaZaCheckBoxRenderer(SydaZaCheckBox owner)
        {
            _owner = owner;
        }

        internal void DrawCheckBox(Graphics g, Rectangle r)
        {
            SydaZaCheckBoxUtil util = _owner.CheckBoxUtil;
            g.Clear(util.CheckParent() ? util.GetParentBackColor() : _owner.BackColor);
            Rectangle text = r;
            if (util.IsNormalAppearance())
            {
                Rectangle box = util.CalculateRectangle();
                Image image = util.UpdateImage();
                if (image != null) g.DrawImage(image, box);
                if (_owner.CheckAlign == ContentAlignment.MiddleLeft) text = Rectangle.FromLTRB(box.Right + 3, r.Top, r.Right, r.Bottom);
                else if (_owner.CheckAlign == ContentAlignment.MiddleRight) text = Rectangle.FromLTRB(r.Left, r.Top, box.Left - 3, r.Bottom);
            }
            else
            {
                Image left, center, right;
                util.UpdateImageIPlus(out left, out center, out right);
                g.DrawImage(left, new Rectangle(r.Left, r.Top, left.Width, r.Height));
                g.DrawImage(center, new Rectangle(r.Left + left.Width, r.Top, Math.Max(0, r.Width - left.Width - right.Width), r.Height));
                g.DrawImage(right, new Rectangle(r.Right - right.Width, r.Top, right.Width, r.Height));
            }
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(_owner.Enabled ? _owner.ForeColor : Color.FromArgb(144, 144, 144)))
            {
                format.Alignment = util.GetTextAlign(SydaZaRadioButton.TextPoint.Horizontal);
                format.LineAlignment = util.GetTextAlign(SydaZaRadioButton.TextPoint.Vertical);
                g.DrawString(_owner.Text, _owner.Font, brush, text, format);
            }
        }
    }
}

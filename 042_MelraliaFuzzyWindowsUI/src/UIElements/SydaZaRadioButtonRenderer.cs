/*
 * Paints a SydaZaRadioButton for its owner, picking one of four looks. In normal appearance it
 * draws a single state image. Otherwise it uses the owner's ButtonStyle to draw a three-part
 * button of left cap, tiled middle and right cap. For all three button styles the background is
 * first cleared to the parent's or the owner's back colour. The owner's RadioButtonUtil supplies
 * every image, rectangle, alignment and colour, so this class holds only the layout arithmetic and
 * the text drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    internal class SydaZaRadioButtonRenderer
    {
        /// <summary>
        /// Owning control; every draw call dereferences it, so drawing after Dispose throws.
        /// </summary>
        SydaZaRadioButton _owner = null;

        #region 생성자
        public SydaZaRadioButtonRenderer(SydaZaRadioButton owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Only drops the owner reference; the images come from RadioButtonUtil and are not
        /// released here.
        /// </summary>
        public void Dispose()
        {
            if(_owner != null)
            {
                _owner = null;
            }
        }
        #endregion

        internal void DrawRadioButton(Graphics g, Rectangle r)
        {
            // A ButtonStyle other than the three listed leaves the button appearance undrawn.
            if (_owner.RadioButtonUtil.IsNormalAppearance())
            {
                DrawRadio(g, r);
            }
            else
            {
                if (_owner.ButtonStyle == SydaZaRadioButton.ButtonStyles.Normal)
                    DrawButton(g, r);
                else if (_owner.ButtonStyle == SydaZaRadioButton.ButtonStyles.Small)
                    DrawButtonSmall(g, r);
                else if (_owner.ButtonStyle == SydaZaRadioButton.ButtonStyles.Iplus)
                    DrawRadioButtonIPlus(g, r);
            }
        }

        /// <summary>
        /// radio button을 그립니다.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawRadio(Graphics g, Rectangle r)
        {
            // A null image means there is nothing to show for the current state, so nothing is
            // drawn.
            Image image = _owner.RadioButtonUtil.UpdateImage();
            if (image == null)
                return;

            Rectangle rec = _owner.RadioButtonUtil.CalculateRectangle();
            g.DrawImage(image, rec);
        }

        /// <summary>
        /// button형식의 그림
        /// </summary>
        private void DrawButton(Graphics g, Rectangle r)
        {
            Image image_l = null;
            Image image_m = null;
            Image image_r = null;

            // The three images fill the out parameters: left cap, middle tile and right cap.
            _owner.RadioButtonUtil.UpdateImage(out image_l, out image_m, out image_r);

            // Clearing to the parent's colour when CheckParent says so lets transparent parts of
            // the cap images blend with the container.
            if (_owner.RadioButtonUtil.CheckParent())
                g.Clear(_owner.RadioButtonUtil.GetParentBackColor());
            else
                g.Clear(_owner.BackColor);

            Rectangle tmp = r;
            Rectangle left, right, middle;

            Rectangle a = tmp;
            middle = tmp;
            right = tmp;
            left = tmp;

            // A missing left or right image counts as zero width; it is not drawn below.
            left.Width = image_l != null ? image_l.Width : 0;

            right.Width = image_r != null ? image_r.Width : 0;

            // Worked example: r.Width 100 with 5-pixel caps gives middle width 90, middle.X 5 and
            // right.X 95.
            middle.Width = r.Width - (left.Width + right.Width);
            middle.X = left.Width;
            right.X = middle.Width + left.Width;

            // The caps and middle are drawn only when both cap images exist; the text below is
            // drawn either way.
            if (image_l != null && image_r != null)
            {
                g.DrawImage(image_l, left);
                g.DrawImage(image_r, right);

                // Middle tiles are drawn at native size from y 0, one every image_m.Width pixels
                // between the caps.
                for (Int32 i = left.Right; i < right.Left; i += image_m.Width)
                {
                    g.DrawImage(image_m, i, 0);
                }
                // A last tile placed flush against the right cap covers any gap the loop left.
                // With a 10-pixel tile between x 5 and 95, the loop draws at 5 through 85, and
                // this draws at 85 again.
                g.DrawImage(image_m, (right.Left - image_m.Width), 0);
            }

            DrawText(g, r);
        }

        /// <summary>
        /// button small 형식의 그림
        /// </summary>
        /// <param name="g"></param>
        private void DrawButtonSmall(Graphics g, Rectangle r)
        {
            Image image_l = null;
            Image image_m = null;
            Image image_r = null;

            // Same layout as DrawButton, but using the small image set.
            _owner.RadioButtonUtil.UpdateImageSmall(out image_l, out image_m, out image_r);

            if (_owner.RadioButtonUtil.CheckParent())
                g.Clear(_owner.RadioButtonUtil.GetParentBackColor());
            else
                g.Clear(_owner.BackColor);

            Rectangle tmp = r;
            Rectangle left, right, middle;

            Rectangle a = tmp;
            middle = tmp;
            right = tmp;
            left = tmp;

            left.Width = image_l != null ? image_l.Width : 0;

            right.Width = image_r != null ? image_r.Width : 0;

            middle.Width = r.Width - (left.Width + right.Width);
            middle.X = left.Width;
            right.X = middle.Width + left.Width;

            // Example with 4-pixel caps on a 60-pixel button: middle is 52 wide, and the right cap
            // starts at 56.
            if (image_l != null && image_r != null)
            {
                g.DrawImage(image_l, left);
                g.DrawImage(image_r, right);

                for (Int32 i = left.Right; i < right.Left; i += image_m.Width)
                {
                    g.DrawImage(image_m, i, 0);
                }
                g.DrawImage(image_m, (right.Left - image_m.Width), 0);
            }

            DrawText(g, r);
        }

        /// <summary>
        /// iPlus용 radiobutton 그림
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawRadioButtonIPlus(Graphics g, Rectangle r)
        {
            Image image_l = null;
            Image image_m = null;
            Image image_r = null;

            // The iPlus style draws its own text and does not call DrawText.
            _owner.RadioButtonUtil.UpdateImageIPlus(out image_l, out image_m, out image_r);

            if (_owner.RadioButtonUtil.CheckParent())
                g.Clear(_owner.RadioButtonUtil.GetParentBackColor());
            else
                g.Clear(_owner.BackColor);

            Rectangle tmp = r;
            Rectangle left, right, middle;

            Rectangle a = tmp;
            middle = tmp;
            right = tmp;
            left = tmp;

            left.Width = image_l != null ? image_l.Width : 0;

            right.Width = image_r != null ? image_r.Width : 0;

            middle.Width = r.Width - (left.Width + right.Width);
            middle.X = left.Width;
            right.X = middle.Width + left.Width;

            if (image_l != null && image_r != null)
            {
                g.DrawImage(image_l, left);
                g.DrawImage(image_r, right);

                // Source rectangle covering the whole middle image, so the brush repeats the full
                // tile.
                Rectangle fillSize = new Rectangle();
                fillSize.Width = image_m.Width;
                fillSize.Height = image_m.Height;
                fillSize.X = 0;
                fillSize.Y = 0;
                using (TextureBrush txBrush = new TextureBrush(image_m, fillSize))
                {
                    // A texture brush tiles the middle area in one call instead of the loop used
                    // by the other styles.
                    g.FillRectangle(txBrush, middle);
                }

                // Fixed left offset used for the text in every alignment except MiddleCenter.
                int x = 15;
                if (_owner.TextAlign == ContentAlignment.MiddleCenter)// 오른쪽 왼쪽 정렬과 통일 시키기 위해 예외처리
                {
                    int textLen = TextRenderer.MeasureText(_owner.Text, _owner.Font).Width;
                    int normalPos = 10;
                    // Centred within the width left after a 10-pixel margin. Example: r.Width 120
                    // and text 40 wide give (120-40-10)/2+10 = 45.
                    x = (r.Width - textLen - normalPos) / 2 + normalPos;
                }

                // Checked text uses the owner's ForeColor and unchecked text is gray, both at y 4;
                // text appears only when both caps exist.
                if (_owner.Checked)
                {
                    using (Brush brush = new SolidBrush(_owner.ForeColor))
                    {
                        g.DrawString(_owner.Text, _owner.Font, brush, x, 4);
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(Color.Gray))
                    {
                        g.DrawString(_owner.Text, _owner.Font, brush, x, 4);
                    }
                }
            }
        }

        /// <summary>
        /// button형식(normal, small)의 텍스트 그림
        /// </summary>
        private void DrawText(Graphics g, Rectangle r)
        {
            // string을 표현한다.
            StringFormat sFormat = new StringFormat();
            // Horizontal and vertical placement both come from the owner's alignment setting
            // through RadioButtonUtil.
            sFormat.Alignment = _owner.RadioButtonUtil.GetTextAlign(SydaZaRadioButton.TextPoint.Horizontal);
            sFormat.LineAlignment = _owner.RadioButtonUtil.GetTextAlign(SydaZaRadioButton.TextPoint.Vertical);

            int start = 0;

            Rectangle rec = new Rectangle();

            using (Brush brush = new SolidBrush(_owner.RadioButtonUtil.GetFontColor()))
            {
                // Pressed or checked buttons get a text box one pixel taller (r.Height + 4) than
                // the resting state (r.Height + 3), which shifts text placed by the vertical
                // alignment.
                if (_owner.RadioState == SydaZaRadioButton.State.MouseDown || _owner.Checked)
                {
                    rec.Width = r.Width - start;
                    rec.Height = r.Height + 4;
                    rec.X = start;

                    // Text is drawn in a fixed colour, RGB(105, 94, 83), in every state.
                    g.DrawString(_owner.Text, _owner.Font,
                                    new SolidBrush(Color.FromArgb(105, 94, 83)), rec, sFormat);

                }
                else
                {
                    rec.Width = r.Width - start;
                    rec.Height = r.Height + 3;
                    rec.X = start;

                    g.DrawString(_owner.Text, _owner.Font,
                                    new SolidBrush(Color.FromArgb(105, 94, 83)), rec, sFormat);
                }

                // A disabled button gets a second pass in gray over the same box, covering the
                // first colour.
                if (!_owner.Enabled)
                    g.DrawString(_owner.Text, _owner.Font,
                        new SolidBrush(Color.FromArgb(145, 145, 145)), rec, sFormat);
            }
        }
    }
}

/*
 * Custom-paints a menu item on top of the standard painting, tracking a private hover state. Mouse
 * move and mouse leave set that state and invalidate the item, so the next paint reflects it.
 * Items whose bounds start at x 0 always get a filled background band, a state-dependent text
 * color, the text with any shortcut string, and an arrow when they have sub-items. Other items are
 * painted only while hovered, with a textured background, an optional icon and text. Fore color is
 * changed during painting, so it follows hover and enabled state rather than what a caller set.
 */
using System.Drawing;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public sealed class SydaZaToolStripMenuItem : ToolStripMenuItem
    {
        #region private Variable
        /// <summary>
        /// Starts as Normal; only mouse move sets Hover and only mouse leave returns it to Normal.
        /// </summary>
        private State _State = State.Normal;
        #endregion

        #region Constructor
        public SydaZaToolStripMenuItem()
        {
            this.Font = MelraliaDesigns.GetControlDefaultFont();
            this.ForeColor = Color.FromArgb(80, 80, 80);
        }
        #endregion

        #region OverrideMethod
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so the custom drawing lands over it.
            base.OnPaint(e);
            DrawMenuStip(e);
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            _State = State.Hover;
            this.Invalidate();
            base.OnMouseMove(mea);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            _State = State.Normal;
            this.Invalidate();
            base.OnMouseLeave(e);
        }
        #endregion

        #region ETC Methods
        /// <summary>
        /// 메뉴스트립 그리기.
        /// </summary>
        private void DrawMenuStip(PaintEventArgs e)
        {
            if (this.Bounds.X == 0)
            {
                Graphics g = e.Graphics;
                Rectangle clientRect = this.Owner.ClientRectangle;
                Rectangle imgRect = clientRect;
                Rectangle textRect = clientRect;
                Rectangle shortCutRect = clientRect;
                // The band starts at x 26 and stops 3 pixels short of the owner's right edge. With
                // an owner client width of 150, it covers x 26 to 147 over the full height.
                imgRect.X = 26;
                imgRect.Y = 0;
                imgRect.Width = clientRect.Width - 26 - 3;
                imgRect.Height = clientRect.Height;

                if (this._State == State.Hover)
                {
                    using (Brush b = new SolidBrush(Color.FromArgb(216, 232, 252)))
                    {
                        g.FillRectangle(b, imgRect);
                    }
                }
                else
                {
                    Image img = MelraliaGraphics.GetImage(ImageEnum.SydaZaMenuStrip_Base);
                    // The texture brush tiles the base image across the band.
                    using (TextureBrush b = new TextureBrush(img))
                    {
                        if (b != null)
                            g.FillRectangle(b, imgRect);
                    }
                }

                //메뉴 Text 정렬
                textRect.X = 30;  //LeftTextMargin
                textRect.Y = 5;
                textRect.Width = clientRect.Width - 26 - 3;
                textRect.Height = clientRect.Height;

                //메뉴 상태에 따른 ForeColor
                if (this._State == State.Hover)
                {
                    // Each color is assigned only when it differs from the current one. In this
                    // branch, hover takes priority over the disabled grey.
                    if (this.ForeColor != Color.FromArgb(11, 56, 107))
                        this.ForeColor = Color.FromArgb(11, 56, 107);
                }
                else
                {
                    if (!this.Enabled)
                    {
                        if (this.ForeColor != Color.FromArgb(170, 170, 170))
                            this.ForeColor = Color.FromArgb(170, 170, 170);
                    }
                    else
                    {
                        if (this.ForeColor != Color.FromArgb(0, 0, 0))
                            this.ForeColor = Color.FromArgb(0, 0, 0);
                    }
                }

                //메뉴스트립 글자그리기.
                if (this.ShortcutKeyDisplayString != null)
                {
                    using (Brush b = new SolidBrush(this.ForeColor))
                    {
                        g.DrawString(this.Text + "   " + this.ShortcutKeyDisplayString, this.Font, b, textRect);
                    }
                }
                else
                {
                    using (Brush b = new SolidBrush(this.ForeColor))
                    {
                        g.DrawString(this.Text, this.Font, b, textRect);
                    }
                }

                //선택된 메뉴스트립의 하위 자식이 있으면 그 화살표를 그린다.
                if (this.DropDownItems.Count > 0)
                {
                    shortCutRect.Y = 5;
                    // The arrow sits 10 pixels past the text width, which is the client width
                    // minus 29. For a width of 150 that gives x 131, drawn 7 by 10 pixels at y 6.
                    shortCutRect.X = textRect.Width + 10;  //메뉴의 Text만큼 떨어진 곳
                    g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.SmallPlus2_C_), shortCutRect.X, shortCutRect.Y + 1, 7, 10);
                }
            }
            else
            {
                // Non-hovered items here get nothing beyond the base paint.
                if (this._State == State.Hover)
                {
                    Graphics g = e.Graphics;
                    Rectangle clientRect = this.Owner.ClientRectangle;

                    Rectangle imgRect = clientRect;
                    Rectangle textRect = clientRect;

                    imgRect.Width = clientRect.Width;
                    imgRect.Height = clientRect.Height;

                    Image img = MelraliaGraphics.GetImage(ImageEnum.SydaZaMenuStrip_Sec_Base);
                    using (TextureBrush b = new TextureBrush(img))
                    {
                        if (b != null)
                            g.FillRectangle(b, imgRect);
                    }

                    //메뉴 상태에 따른 ForeColor
                    if (this._State == State.Hover && this.Enabled)
                    {
                        if (this.ForeColor != Color.FromArgb(11, 56, 107))
                            this.ForeColor = Color.FromArgb(11, 56, 107);
                    }
                    // A disabled item is greyed even while hovered, because the blue above applies
                    // only when Enabled.
                    if (!this.Enabled)
                    {
                        if (this.ForeColor != Color.FromArgb(170, 170, 170))
                            this.ForeColor = Color.FromArgb(170, 170, 170);
                    }

                    // An icon is drawn 16 by 16 at (4, 2) and moves the text 20 pixels right.
                    // Without an icon the text moves 6 pixels right. Both cases shift the text
                    // down 5.
                    Image icon = (Bitmap)this.Image;
                    if (icon != null)
                    {
                        Rectangle iconImgRect = clientRect;
                        iconImgRect.Width = 16;
                        iconImgRect.Height = 16;
                        iconImgRect.X = 4;
                        iconImgRect.Y = 2;
                        g.DrawImage(icon, iconImgRect);
                        textRect.X += 20;
                        textRect.Y += 5;
                    }
                    else
                    {
                        textRect.X += 6;
                        textRect.Y += 5;
                    }

                    using (Brush b = new SolidBrush(this.ForeColor))
                    {
                        g.DrawString(this.Text, this.Font, b, textRect);
                    }
                }
            }
        }
        #endregion

        #region Enum
        private enum State
        {
            Normal = 1, Hover, Disable
        }
        #endregion
    }
}

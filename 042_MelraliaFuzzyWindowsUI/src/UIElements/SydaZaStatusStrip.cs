/*
 * Draws a fixed-height status bar with a left footer-bar image and a message text. It can also
 * show a second admin text in a right-hand area 218 pixels wide. OnPaint lets the base paint, then
 * DrawStatusStip lays out the message and admin areas from SS_MsgOrMsgAdmin, and then two
 * separator lines are drawn on top. Setting Text also refreshes the tooltip and repaints. The
 * display-mode, admin-text and colour properties only store values and take effect at the next
 * paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Melralia.Fuzzy.Windows.UI;
using Melralia.Framework.Windows.UI;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SydaZaStatusStrip에 대해 설명합니다.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.StatusStrip))]
    [System.ComponentModel.ToolboxItem(true)]
    public sealed class SydaZaStatusStrip : SpStatusStripBase
    {
        #region Val
        /// <summary>
        /// Shows the current message as a tooltip; owned and disposed by this control.
        /// </summary>
        private System.Windows.Forms.ToolTip _statusStripTooltip;
        /// <summary>
        /// Chooses between message-only and message-plus-admin layouts in DrawStatusStip.
        /// </summary>
        private SpMsgOrMsgAdmin m_MsgOrMsgAdmin;
        private string m_sAthority;
        /// <summary>
        /// Colour for both the message and admin text.
        /// </summary>
        private Color m_TextColor;
        #endregion

        #region 생성자
        public SydaZaStatusStrip()
        {
            _statusStripTooltip = new System.Windows.Forms.ToolTip();

            // The color defaults are set here, so colors a caller sets before the handle exists are kept.
            // Text Foreground Color 기본값 설정.
            m_TextColor = Color.FromArgb(84, 77, 70);

            // BackColor 기본값 설정.
            this.BackColor = Color.FromArgb(241, 241, 240);
        }
        
        /// <summary>
        /// Runs once the control is created, so a height set in the designer or by a caller before
        /// then is replaced by 31.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // 값 저장,.
            this.AutoSize = false;

            // Size is a struct: it is copied, changed and assigned back so the new height takes
            // effect.
            Size _NewSize = this.Size;
            _NewSize.Height = 31;
            this.Size = _NewSize;
        }
        #endregion
        
        #region 이벤트
        /// <summary>
        /// OnPaint Event
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints first, and the custom bar and lines are drawn on top of it.
            base.OnPaint(e);

            // draw statusStrip..
            DrawStatusStip(e);

            // draw pen
            using (Pen wPen = new Pen(Color.FromArgb(255, 255, 255)))
            {
                // A gray line runs along the top edge; a white line from x 74 to the right edge
                // sits one pixel below it.
                using(Pen gPen = new Pen(Color.FromArgb(198, 198, 205)))
                {
                    // 상단
                    e.Graphics.DrawLine(gPen, this.ClientRectangle.X, this.ClientRectangle.Y, this.Width, 0);

                    // 화살표 옆에 라인.
                    e.Graphics.DrawLine(wPen, this.ClientRectangle.X + 74, this.ClientRectangle.Y + 1, this.Right, 1);
                }
            }
        }

        /// <summary>
        /// 컨트롤 dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets Dispose run more than once without failing.
                if (_statusStripTooltip != null)
                {
                    _statusStripTooltip.RemoveAll();
                    _statusStripTooltip.Dispose();
                    _statusStripTooltip = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public 속성
        /// <summary>
        /// StatusStrip에 표시되는 텍스트
        /// </summary>
        public string Text
        {
            get { return base.Text; }
            // Every assignment updates the tooltip and repaints, so the bar and tooltip always
            // show the same message.
            set
            {
                base.Text = value;
                _statusStripTooltip.SetToolTip(this, value);
                Invalidate();
            }
        }

        /// <summary>
        /// status strip의 message 표시 방법
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(SpMsgOrMsgAdmin.Message)]
        [Description("Message는 Message Text만.. MessageAdmin는 Message Text와 Admin Text를 모두 보여줍니다.")]
        public SpMsgOrMsgAdmin SS_MsgOrMsgAdmin
        {
            // Changing the mode does not repaint; the new layout appears at the next paint.
            get { return this.m_MsgOrMsgAdmin; }
            set { this.m_MsgOrMsgAdmin = value; }
        }

        /// <summary>
        /// StatusStrip에 표시되는 Admin Text
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue("Text")]
        [Description("Text를 입력합니다.")]
        public string SS_Athority
        {
            // Drawn only in MessageAdmin mode.
            get { return this.m_sAthority; }
            set { this.m_sAthority = value; }
        }

        /// <summary>
        /// StatusStrip에 표시되는 폰트
        /// </summary>
        public new Font Font
        {
            get { return base.Font; }
            // The assigned value is ignored: the font is always reset to the control default from
            // MelraliaDesigns.
            set { base.Font = MelraliaDesigns.GetControlDefaultFont(); }
        }

        /// <summary>
        /// StatusStrip에 표시되는 폰트의 색상(Text Forground Color)
        /// </summary>
        [Category("_Melralia")]
        [Description("Text Color를 선택합니다.")]
        public Color SS_TextColor
        {
            get { return m_TextColor; }
            // Does not repaint; the new colour is used at the next paint.
            set { m_TextColor = value; }
        }
        #endregion

        #region 기능
        /// <summary>
        /// status strip을 그린다.
        /// </summary>
        /// <param name="e">paint event args</param>
        private void DrawStatusStip(PaintEventArgs e)
        {
            System.Drawing.Rectangle r = this.ClientRectangle;

            Rectangle tmp = r;
            Rectangle m_rtLeft, m_rtRight, m_rtMid, m_rtText;

            Rectangle m_rtA = tmp;
            m_rtMid = tmp;
            m_rtRight = tmp;
            m_rtLeft = tmp;

            // Left margin of 10 and a right admin area of 218 pixels, each 20 high.
            m_rtLeft.Width = 10;
            m_rtRight.Width = 218;

            m_rtLeft.Height = 20;
            m_rtRight.Height = 20;
            m_rtMid.Height = 20;

            // Worked example at width 800: MessageAdmin gives a middle 572 wide with the admin
            // area at x 582, while Message mode gives a middle 790 wide.
            if (m_MsgOrMsgAdmin == SpMsgOrMsgAdmin.MessageAdmin)
            {
                m_rtMid.Width = r.Width - (m_rtLeft.Width + m_rtRight.Width);
            }
            else
            {
                m_rtMid.Width = r.Width - m_rtLeft.Width;
            }

            m_rtMid.X = m_rtLeft.Width;
            m_rtRight.X = m_rtMid.Width + m_rtLeft.Width;

            m_rtText = m_rtMid;
            // The message text sits 10 pixels below the top of the middle area.
            m_rtText.Y += 10;

            if (m_MsgOrMsgAdmin == SpMsgOrMsgAdmin.MessageAdmin)
            {
                using (Font font = new Font("Gulim", (float)12, FontStyle.Regular))
                {
                    // The admin text starts 10 pixels past the start of the right area, at y 6. At
                    // width 800 that is x 592.
                    m_rtA.X = m_rtMid.Width + m_rtLeft.Width + 10;
                    m_rtA.Y += 6;
                    m_rtA.Width = 218;
                    m_rtA.Height = 20;

                    using (SolidBrush adminBrush = new SolidBrush(m_TextColor))
                    {
                        e.Graphics.DrawString(m_sAthority, font, adminBrush, (RectangleF)m_rtA);
                    }
                }
            }

            System.Drawing.Rectangle BarRectangle = new System.Drawing.Rectangle();

            BarRectangle.X = this.ClientRectangle.X;
            BarRectangle.Y = this.ClientRectangle.Y;
            // The bar rectangle takes the native size of the footer image, and the image is drawn
            // one pixel down at x 0.
            BarRectangle.Width = MelraliaGraphics.GetImage(ImageEnum.DzStatusStrip_FooterBarMiddle).Width;
            BarRectangle.Height = MelraliaGraphics.GetImage(ImageEnum.DzStatusStrip_FooterBarMiddle).Height;

            // The message text starts 8 pixels before the end of the footer image, measured from
            // the middle area's x. With a 50-pixel image, 10 + 50 - 8 = 52.
            m_rtText.X = m_rtText.X + BarRectangle.Width - 8;

            e.Graphics.DrawImage(MelraliaGraphics.GetImage(ImageEnum.DzStatusStrip_FooterBarMiddle), BarRectangle.X, BarRectangle.Y + 1,
                MelraliaGraphics.GetImage(ImageEnum.DzStatusStrip_FooterBarMiddle).Width,
                MelraliaGraphics.GetImage(ImageEnum.DzStatusStrip_FooterBarMiddle).Height);

            // Drawn after the footer image, so the message appears on top of it.
            using (SolidBrush brush = new SolidBrush(this.m_TextColor))
            {
                e.Graphics.DrawString(Text, Font, brush, (RectangleF)m_rtText);
            }
        }

        /// <summary>
        /// Image를 업데이트한다.
        /// </summary>
        private void UpdateImages()
        {
        }
        #endregion
    }
}

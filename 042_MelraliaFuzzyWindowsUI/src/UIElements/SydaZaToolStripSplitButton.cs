/*
 * A custom-painted split button for a tool strip. The left 24 pixels are the button with an icon,
 * pixels 24 to 34 are the drop-down arrow, and a bar image sits at x 36. Mouse events set State
 * and record which part was pressed. The State setter refreshes images and repaints only when the
 * value changes. Tag holds the drop-down item whose image the button shows: a click on an item
 * sets it, a bounds change resets it to the first item, and DrawIcon moves it to the first enabled
 * item or disables the button when none is enabled.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Melralia.Fuzzy.Windows.Drawing;
using System.Drawing;
using Melralia.Framework.Windows.UI;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SydaZaToolStripSplitButton에 대해 설명합니다.
    /// </summary>
    public sealed class SydaZaToolStripSplitButton : ToolStripSplitButton
    {
        #region Val
        /// <summary>
        /// 마우스 다운이 되었는지의 여부
        /// </summary>
        bool m_Clicked = false;

        /// <summary>
        /// Toolstrip Button 상태를 표시합니다.(Default = 정상상태)
        /// </summary>
        public TSBCMN_State _State = TSBCMN_State.Normal;

        /// <summary>
        /// 버튼에 이용되는 이미지
        /// </summary>
        private Image _BtnImg = null;
        /// <summary>
        /// Source images loaded once by InitImages; UpdateImages copies them into the fields used
        /// for drawing.
        /// </summary>
        private Image m_BtnImg = null;

        /// <summary>
        /// 버튼 아래에 표시되는 화살표 이미지
        /// </summary>
        private Image _ArrowImg = null;
        private Image m_ArrowImg = null;

        /// <summary>
        /// Bottom에 표시되는 BarImg
        /// </summary>
        private Image _BarImg = null;

        /// <summary>
        /// Iconbutton 여부
        /// </summary>
        bool _IsIconButton = true;

        /// <summary>
        /// Icon Image
        /// </summary>
        Icon _BtnIcon = null;

        /// <summary>
        /// Default Icon Size
        /// </summary>
        int _DefaultIconSize = 24;

        /// <summary>
        /// Icon Button Size
        /// </summary>
        int iconSize = 0;

        /// <summary>
        /// 마우스 다운시 좌우를 체크합니다.
        /// </summary>
        private int m_nLeftOrRight = 0;
        #endregion

        #region 생성자
        public SydaZaToolStripSplitButton()
            : base()
        {
            // InitImages must run before UpdateImages, which copies the images it loads.
            InitSplitButton();
        }
        #endregion

        #region public 속성
        /// <summary>
        /// 버튼에서 사용할 아이콘을 선언합니다.[row=2][col=1]
        /// [row=2][col=1]이미지크기 : 16X16[/col][/row]
        /// </summary>
        [Category("_Melralia")]
        [Description("버튼에서 사용할 아이콘(16X16만 이용 바람)")]
        public System.Drawing.Icon BtnIcon
        {
            get { return _BtnIcon; }
            set 
            {
                _BtnIcon = value;
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// 버튼이미지에서 Icon을 표시하는지의 여부
        /// </summary>
        [Category("_Melralia")]
        [Description("아이콘을 표시하는 버튼인지의 여부")]
        public bool IsIconButton
        {
            get { return _IsIconButton; }
            set 
            {
                _IsIconButton = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Toolstrip Button의 상태를 변경합니다.
        /// </summary>
        TSBCMN_State State
        { 
            get { return _State; } 
            set
            {
                // Setting the same state again skips the image refresh and repaint.
                if(_State != value)
                {
                    _State = value;
                    UpdateImages();
                    Invalidate();
                }
            }
        }
        #endregion

        #region 이니셜
        /// <summary>
        /// SplitButton을 초기화 합니다.
        /// </summary>
        public void InitSplitButton()
        {
            InitImages();
            UpdateImages();

            this.AutoSize = false;
            // 43 pixels wide fits the 24-pixel button, the arrow from x 24 and the bar at x 36.
            this.Size = new System.Drawing.Size(43, 24);
            this.Margin = new Padding(0, 0, 0, 0);
            this.Font = new Font("굴림", (float)(9), FontStyle.Regular);
            AutoToolTip = true;
        }

        /// <summary>
        /// Image를 생성합니다.
        /// </summary>
        private void InitImages()
        {
            // BtnImage 일반
            m_BtnImg = MelraliaGraphics.GetImage(ImageEnum.DzToolStripSplitButton_Button_Normal);
            
            // BtnImage 화살표
            m_ArrowImg = MelraliaGraphics.GetImage(ImageEnum.DzToolStripSplitButton_Arrow);

            // Bottom의 하단 BarImage
            _BarImg = MelraliaGraphics.GetImage(ImageEnum.DzToolStripSplitButton_Bar);
        }

        /// <summary>
        /// 변경된 버튼 상태에 맞춰 이미지 버튼을 갱신합니다.
        /// </summary>
        public void UpdateImages()
        {
            // Both states use the same sprite sheets; the state only selects a slice of them in
            // DrawSplitButton.
            _BtnImg = m_BtnImg;
            _ArrowImg = m_ArrowImg;
        }
        #endregion

        #region 그리기
        /// <summary>
        /// 버튼 구분선 안에 아이콘 표시
        /// </summary>
        /// <param name="g"></param>
        private int DrawIcon(Graphics g)
        {
            ToolStripItem stripTag = null;

            // Tag must be null or a ToolStripItem; any other type makes this cast throw.
            if(this.Tag != null)
                stripTag = (ToolStripItem)this.Tag;

            // Returns 24, the right edge of the 24×24 icon box, when an icon is drawn, and 0
            // otherwise.
            if (_BtnIcon != null && IsIconButton)
            {
                Rectangle r = new Rectangle();
                r.Width = _DefaultIconSize;
                r.Height = _DefaultIconSize;

                // 왼쪽
                if (State == TSBCMN_State.MouseDown && m_nLeftOrRight == 0)
                {
                    r.X = 0;
                    r.Y = 0;
                }
                else
                {
                    r.X = 0;
                    r.Y = 0;
                }

                if (stripTag is ToolStripItem)
                {
                    // A disabled current item is replaced by the first enabled drop-down item.
                    if (!stripTag.Enabled)
                    {
                        int i = 0;
                        for (i = 0; i < this.DropDownItems.Count; i++)
                        {
                            if (this.DropDownItems[i].Enabled)
                            {
                                stripTag = this.DropDownItems[i];
                                break;
                            }
                            
                        }
                        // No enabled item was found: Tag is cleared and the button disables
                        // itself, which through OnEnabledChanged sets State to Disable and
                        // repaints.
                        if (i >= this.DropDownItems.Count)
                        {
                            this.Tag = null;
                            this.Enabled = false;

                            return (r.X + _DefaultIconSize);
                        }
                    }

                    // An enabled button shows the current item's image; a disabled one shows
                    // BtnIcon.
                    if (stripTag.Image != null)
                    {
                        if (this.Enabled)
                            g.DrawImage(stripTag.Image, r);
                        else
                            g.DrawIcon(BtnIcon, r); 
                    }
                    // Stores the item that was actually used, so later paints skip the search.
                    this.Tag = stripTag;
                }
                else
                {
                    // With no current item, the configured icon is shown.
                    g.DrawIcon(_BtnIcon, r);
                }
                
                return (r.X + _DefaultIconSize);
            }
            else
                return (0);
        }

        /// <summary>
        /// SplitButton을 그립니다.
        /// </summary>
        /// <param name="e"></param>
        private void DrawSplitButton(PaintEventArgs e)
        {
            // e.Graphics belongs to the strip, which goes on painting with it: it is not disposed here.
            Graphics g = e.Graphics;
            {
                // 상태에 맞는 이미지를 표시합니다.
                int state = (int)State;

                int BtnWidth;
                int BtnHeight = 24;

                int ArrowWidth;
                int ArrowHeight = 24;

                //Icon을 그립니다.
                BtnWidth = 24;
                // Each state occupies a 24-pixel slice of the button sprite sheet: with state
                // value n, the slice starts at x (n-1)*24, so n 3 reads x 48 to 72.
                int nBtnPos_X = (state - 1) * BtnWidth;
                int nBtnPos_Y = 0;

                int drawX = 0;
                int drawY = 0;
                int drawWidth = 0;
                int drawHeight = 0;
                Rectangle BtnFrom = new Rectangle();
                Rectangle BtnTo = new Rectangle();

                BtnFrom = new Rectangle(nBtnPos_X, nBtnPos_Y, BtnWidth, BtnHeight);
                // The slice is stretched to Width - 19, which is 24 at the default width of 43.
                BtnTo = new Rectangle(drawX, drawY, this.Width - 19, this.Height);

                if (_BtnImg != null)
                    g.DrawImage (_BtnImg, BtnTo, BtnFrom, GraphicsUnit.Pixel);
                // The icon is painted over the button slice.
                DrawIcon(g);

                //Arrow를 그립니다.
                ArrowHeight = 24;
                ArrowWidth = 11;

                if (m_Clicked)
                {
                    if (m_nLeftOrRight == 1)//Right
                        nBtnPos_X = (state - 1) * ArrowWidth;
                    else//Left
                        nBtnPos_X = 1;
                }
                else
                {
                    // Arrow slices are 11 pixels wide: state value n reads from x (n-1)*11.
                    nBtnPos_X = (state - 1) * ArrowWidth;
                }

                nBtnPos_Y = 0;

                drawX = 24;
                drawY = 0;
                drawWidth = 0;
                drawHeight = 0;

                BtnFrom = new Rectangle(nBtnPos_X, nBtnPos_Y, ArrowWidth, ArrowHeight);
                // The arrow lands at x 24 with width Width - 32, which is 11 at the default width.
                BtnTo = new Rectangle(drawX, drawY, this.Width - 32, this.Height);

                if (_ArrowImg != null)
                    g.DrawImage(_ArrowImg, BtnTo, BtnFrom, GraphicsUnit.Pixel);

                //Bottom에 BarImage 표시
                Rectangle BarImageRectangle = new Rectangle();

                BarImageRectangle.Height = _BarImg.Height;
                BarImageRectangle.Width = _BarImg.Width;
                // The bar image is drawn at native size from x 36, just past the arrow area.
                BarImageRectangle.X = 24 + 12;
                BarImageRectangle.Y = 0;
                if (_BarImg != null)
                    g.DrawImage(_BarImg, BarImageRectangle);
            }
        }
        #endregion

        #region 이벤트
        /// <summary>
        /// 페인트이벤트
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // SplitButton 그리기.
            DrawSplitButton(e);
        }

        /// <summary>
        /// 마우스엔터이벤트
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // A press in progress keeps MouseDown when the pointer re-enters.
            if (State != TSBCMN_State.MouseDown)
            {
                State = TSBCMN_State.MouseOver;
            }
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 마우스 리브 이벤트
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving always returns to Normal, including in the middle of a press.
            State = TSBCMN_State.Normal;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 마우스다운 이벤트
        /// </summary>
        /// <param name="e">MouseEventAtrgs</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            // x 24 to 34 is the arrow area; the base handler is not called for it.
            if (e.X >= 24 && e.X <= 34)
            {
                m_nLeftOrRight = 1;
                State = TSBCMN_State.MouseDown;
                this.Invalidate();
            }
            else if (e.X < 24)
            {
                // A press on the button part is also passed to the base handler.
                m_nLeftOrRight = 0;
                State = TSBCMN_State.MouseDown;
                this.Invalidate();
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// 마우스 업이벤트
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.X >= 24 && e.X <= 34)
            {
                // Releasing over the arrow area opens the drop-down.
                this.ShowDropDown();
                m_nLeftOrRight = 1;
            }
            else if (e.X < 24)
            {
                base.OnMouseUp(e);
                m_nLeftOrRight = 0;
            }
        }

        /// <summary>
        /// Enable프로퍼티 체인지 이벤트
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Keeps State in step with Enabled, so the disabled slice is painted.
            if (this.Enabled)
                State = TSBCMN_State.Normal;
            else
                State = TSBCMN_State.Disable;

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 컨트롤 디스포즈
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only clears references; the images come from MelraliaGraphics and are not disposed
            // here.
            _BtnImg = null;
            m_BtnImg = null;

            _ArrowImg = null;
            m_ArrowImg = null;

            _BarImg = null;

            _BtnIcon = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// 드랍다운아이템 클릭 이벤트
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            // Makes the clicked item the one whose image the button shows.
            this.Tag = e.ClickedItem;
        }

        /// <summary>
        /// 컨트롤 사이즈 변경
        /// </summary>
        protected override void OnBoundsChanged()
        {
            if (this.DropDownItems.Count > 0)
            {
                // Any change of bounds resets the shown item to the first drop-down item.
                this.Tag = this.DropDownItems[0];
            }
            base.OnBoundsChanged();
        }
        #endregion
    }
}

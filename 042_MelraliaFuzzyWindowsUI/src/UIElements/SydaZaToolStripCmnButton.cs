using System;
using Melralia.Framework.Windows.UI.BaseUIElements;
using System.ComponentModel;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// Toolbar button that draws one state's slice of a background strip, an optional icon, and a
    /// bar to the right of it.
    /// </summary>
    public sealed class SydaZaToolStripCmnButton : SpToolStripButtonBase
    {
        #region 1. MemberVariable Of SpToolSripCmnButton (멤버 변수)

        /// <summary>
        /// 버튼 상태값
        /// </summary>
        public TSBCMN_State _State = TSBCMN_State.Normal;
        
        /// <summary>
        /// button에서 사용할 이미지 원본
        /// </summary>
        private Image m_BtnImg = null;

        /// <summary>
        /// 버튼(image)
        /// </summary>
        private Image _BtnImg = null;

        /// <summary>
        /// 이미지 표시바(중앙에서 벌어지는 파란 바)
        /// </summary>
        private Image _BarImg = null;

        /// <summary>
        /// IconButton 여부
        /// </summary>
        private bool _IsIconButton = true;

        /// <summary>
        /// Icon Button인 경우 버튼에서 사용할 Icon
        /// </summary>
        private Icon _BtnIcon = null;

        /// <summary>
        /// Icons are drawn stretched to 24x24, whatever their own size.
        /// </summary>
        private int _DefaultIconSize = 24;	// 버튼에서 사용할 Icon의 크기
        #endregion 1. MemberVariable Of SpToolSripCmnButton

        public SydaZaToolStripCmnButton() { InitButton(); }

        #region 2. Property (속성)

        /// <summary>
        /// 버튼에서 사용할 아이콘(16X16만 이용 바람)
        /// </summary>
        [Description("버튼에서 사용할 아이콘(16X16만 이용 바람)"), Category("_Melralia")]
        public Icon BtnIcon
        {
            get { return _BtnIcon; }
            set
            {
                _BtnIcon = value;
                // The button repaints so the new icon appears at once.
                Invalidate();
            }
        }

        /// <summary>
        /// 아이콘을 표시하는 버튼인지의 여부
        /// </summary>
        [Category("_Melralia"), Description("아이콘을 표시하는 버튼인지의 여부")]
        public bool IsIconButton
        {
            get { return _IsIconButton; }
            set
            {
                _IsIconButton = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 버튼의 상태값 설정
        /// </summary>
        private TSBCMN_State State
        {
            get { return _State; }
            set
            {
                // Images are refreshed and the button repainted only when the state actually
                // changes.
                if (_State != value)
                {
                    _State = value;
                    UpdateImages();
                    Invalidate();
                }
            }
        }

        #endregion 2. Property 

        #region 3. Methods of SpToolStripCmnButton (컨트롤 생성자 및 관련 메소드)

        #region InitControl()
        /// <summary>
        /// Control의 기본 초기값을 설정하는 Method
        /// </summary>
        public void InitButton()
        {
            // InitImages must run before UpdateImages, which copies m_BtnImg into _BtnImg.
            InitImages();
            UpdateImages();
            this.AutoSize = false;
            // The width is 32 because DrawButton draws the background into Width - 8 = 24 px, one
            // slice of the strip.
            this.Size = new Size(32, 24);
            this.Margin = new Padding(0,0,0,0);
            this.Font = new Font("굴림",9,FontStyle.Regular);
            this.AutoToolTip = true;
        }

        #endregion InitControl()
        #endregion 3. Methods of SpToolStripCmnButton

        #region ImageMethod

        /// <summary>
        /// 사용할 이미지를 로딩합니다.
        /// </summary>
        private void InitImages()
        {
            m_BtnImg = MelraliaGraphics.GetImage(ImageEnum.S_SP_TSBCMN_BUTTON_BACKGROUND);
            _BarImg = MelraliaGraphics.GetImage(ImageEnum.S_SP_TSBCMN_BACKGROUND_LINE);
        }
        
        public void UpdateImages()
        {
            _BtnImg = m_BtnImg;
        }

        #endregion

        #region 2. Drawing Control
        #region DrawIcon() : 아이콘을 그림(IconButton인 경우)

        /// <summary>
        /// 버튼의 Icon을 그린다.
        /// </summary>
        /// <param name="g">Graphics</param>
        private int DrawIcon(Graphics g)
        {
            // An icon is drawn only when one is set and IsIconButton is true. Otherwise the method
            // returns 0 and nothing is drawn.
            if (_BtnIcon != null && _IsIconButton)
            {
                //원래 Normal일 때 그림이 보이지 않도록 처리되어 있었으나
                //DisplayImage, DropdownButton에서 Normal일 때 버튼모양을 그대로 가지고 있어야 하여
                //Normal일 때도 IconImage Visible처리함
                Rectangle rIconRect = new Rectangle();
                rIconRect.Width = _DefaultIconSize;
                rIconRect.Height = _DefaultIconSize;

                if (State == TSBCMN_State.MouseDown) // mouseDown
                {
                    rIconRect.X = 0;
                    rIconRect.Y = 0;
                }
                else
                {
                    rIconRect.X = 0;
                    rIconRect.Y = 0;
                }

                g.DrawIcon(_BtnIcon, rIconRect);
                // X is always 0, so this returns 24, the icon's right edge.
                return rIconRect.X + _DefaultIconSize;
            }
            else
                return 0;
        }
        #endregion DrawIcon()

        #region DrawButton()
        /// <summary>
        /// 버튼 및 이미지 그려주기.
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private void DrawButton(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The enum value picks the slice of the background strip. dx = (state - 1) * 24, so
            // state 1 uses x = 0 and state 3 uses x = 48.
            int state = (int)State;

            int ImageHeight = 24;
            int BackGroundWidth = 24;

            Rectangle source, dest;
            
            // 에어리어 버튼 그리기
            int dx = (state - 1) * BackGroundWidth;
            int dy = 0;

            
            /// 원본 이미지 크기 
            source = new Rectangle(dx, dy, BackGroundWidth, ImageHeight);

            /// 자를 이미지 크기 (그려질 위치 및 크기)
            dest = new Rectangle(0, 0, Width-8, Height);


            // With no background image, only the icon and bar are drawn.
            if (_BtnImg != null)
                g.DrawImage(_BtnImg, dest, source, GraphicsUnit.Pixel);

            ///// 버튼 이미지 그리기
            DrawIcon(g);

            /// 버튼 옆에 바 그리기
            Rectangle rect = new Rectangle();
            rect.Height = _BarImg.Height; 
            rect.Width = _BarImg.Width;
            // The bar is placed at x = 25, just right of the 24 px background and icon.
            rect.X = 25;

            if (_BarImg != null)
                g.DrawImage(_BarImg, rect);
            // e.Graphics belongs to the strip, which goes on painting with it: it is not disposed here.
            g = null;
        }
        #endregion DrawButton()

        protected override void OnPaint(PaintEventArgs e)
        {
            // Reset on every paint so the base class draws the image only. The text then serves
            // only as the automatic tooltip.
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            base.OnPaint(e);
            DrawButton(e);
        }
        #endregion 2. Drawing Control

        #region Button Event Work

        #region OnMouseEnter() : 마우스가 위로 올라감
        /// <summary>
        /// 마우스가 버튼 위를 지나가는 이벤트 메서드
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // While the button is pressed, entering neither changes the state nor raises
            // MouseEnter.
            if (_State != TSBCMN_State.MouseDown)
            {
                State = TSBCMN_State.MouseOver;
                base.OnMouseEnter(e);
            }
        }

        #endregion

        #region OnMouseLeave() : 마우스가 버튼을 벗어남.
        /// <summary>
        /// 마우스가 버튼 위를 지나갔을 때 발생하는 이벤트 메서드
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving always returns the button to Normal, even while it is pressed.
            State = TSBCMN_State.Normal;
            base.OnMouseLeave(e);
        }
        #endregion

        #region MouseDown() : 마우스로 누를 때 호출되는 메서드
        /// <summary>
        /// 마우스로 누를 때 호출되는 이벤트 메서드
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button changes the state. Other buttons return here without raising
            // MouseDown.
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) != MouseButtons.Left)
                return;

            State = TSBCMN_State.MouseDown;
            base.OnMouseDown(e);
        }
        #endregion

        #region MouseUP() : 마우스로 눌렀다가 뗄 때 호출되는 이벤트 메서드
        /// <summary>
        /// 마우스로 눌렀다가 뗄 때 호출되는 이벤트 메서드
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Other buttons leave the state as it is but still raise MouseUp.
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == MouseButtons.Left)
                State = TSBCMN_State.Normal;
            base.OnMouseUp(e);
        }
        #region OnEnabledChanged() : 사용여부 변경 : Enabled: Normal로, Disable : Disalbe로

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Enabling always resets to Normal, and disabling always sets Disable, whatever the
            // previous state was.
            if (this.Enabled) //사용하는 것
                State = TSBCMN_State.Normal;
            else
                State = TSBCMN_State.Disable;

            base.OnEnabledChanged(e);
        }
        #endregion 2. Methods ProTectedOverride of SpToolStripCmn(OnEnabledChanged)	
        #endregion
        #endregion

        #region Dispose()
        protected override void Dispose(bool disposing)
        {
            m_BtnImg = null;
            _BtnImg = null;
            _BarImg = null;
            _BtnIcon = null;

            base.Dispose(disposing);
        }
        #endregion Dispose()
    }
}

using System.Collections.Generic;
using System.Linq;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Fuzzy.Windows.Drawing;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SIU 시스템 기능 상단 버튼바 컨트롤
    /// </summary>
    public sealed class SydaZaToolStripCmn : SpToolStripBase
    {

        #region 1. MemberVariable Of SpToolSripCmn (멤버 변수)

        /// <summary>
        /// 전체 사이즈
        /// </summary>
        private Size _ClientSize;

        /// <summary>
        /// 버튼 상태값
        /// </summary>
        public TSBCMN_State _State = TSBCMN_State.Normal;

        /// <summary>
        /// ButtonArea 배경 이미지(왼쪽)
        /// </summary>
        private Image _BackImgLeft = null;

        /// <summary>
        /// 버튼 배경 이미지(중앙)
        /// </summary>
        private Image _BackImgCenter = null;

        /// <summary>
        /// 버튼 배경 이미지(오른쪽)
        /// </summary>
        private Image _CoverImg = null;


        /// <summary>
        /// 버튼 배경 이미지(왼쪽)
        /// </summary>
        private Image m_BackImgLeft = null;

        /// <summary>
        /// 버튼 배경 이미지(중앙)
        /// </summary>
        private Image m_BackImgCenter = null;

        /// <summary>
        /// 버튼 배경 이미지(오른쪽)
        /// </summary>
        private Image m_CoverImg = null;
        
        private int _IcoCount = 4;
        // SpToolSripCmn 컨트롤을 그리기 위해 추가 된 버튼
        public ArrayList btnArr = new ArrayList();

        /// <summary>
        /// OnLayout forces the strip to this height, and the background is painted with it.
        /// </summary>
        private int _DefaultHeight = 30;	// SpToolStripCmn의 기본 높이 값


        /// <summary>
        /// 처음으로 그리는 것인지 구분하기 위함
        /// </summary>
        private bool _bFirstTime = false;
        #endregion 1. MemberVariable Of SpToolStripCmn

        public SydaZaToolStripCmn() { InitControl(); }

        #region 2. Property (속성)

        /// <summary>
        /// 버튼의 사이즈 계산
        /// </summary>
        [Description("버튼의 사이즈 계산"), Category("_Melralia")]
        public Size ClientSize
        {
            // This property hides the inherited ClientSize. It only stores a value and never
            // resizes the control.
            get { return _ClientSize; }
            set { _ClientSize = value; }
        }

        /// <summary>
        /// 버튼의 상태값 설정
        /// </summary>
        private TSBCMN_State State
        {
            get { return _State; }
            set
            {
                // Images are refreshed and the strip repainted only when the state actually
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

        #region 3. Methods of SpToolStripCmn (컨트롤 생성자 및 관련 메소드)

        #region InitControl()
        /// <summary>
        /// Control의 기본 초기값을 설정하는 Method
        /// </summary>
        public void InitControl()
        {
            // InitImages must run first, because UpdateImages copies the loaded images into the
            // fields used for drawing.
            InitImages();
            UpdateImages();
            Dock = DockStyle.None;
            RenderMode = ToolStripRenderMode.ManagerRenderMode;
            GripStyle = ToolStripGripStyle.Hidden;
            AutoSize = false;
            Location = new Point(0, 25);
            // The height 30 matches _DefaultHeight. OnLayout would force it to that value anyway.
            Size = new Size(205, 30);
            this.Anchor = AnchorStyles.Left | AnchorStyles.Top;
        }
        #endregion InitControl()


        #region DrawBtnBar()
        /// <summary>
        /// 버튼 에어리어를 그려준다.
        /// </summary>
        /// <param name="e"></param>
        private void DrawToolStrip(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            /// 툴바 배경 사이즈
            Rectangle rect = new Rectangle();
            rect.Width = this.Size.Width;
            rect.Height = _DefaultHeight;

            /// 백그라운드 이미지 사이즈
            Rectangle frRect = rect;
            Rectangle trRect = rect;
            Rectangle mnRect = rect;

            frRect.Width = _BackImgLeft.Width;
            frRect.Height = _DefaultHeight;

            trRect.Width = rect.Width;
            trRect.Height = _DefaultHeight;

            // The brush tiles the centre image across the full strip width and is disposed after
            // each paint. Without a centre image, no background is filled.
            using (TextureBrush texBrush = GetTextureBrush())
            {
                if (texBrush != null)
                    g.FillRectangle(texBrush, trRect);
            }
        }

        private System.Drawing.TextureBrush GetTextureBrush()
        {
            if (_BackImgCenter != null)
                return new TextureBrush(_BackImgCenter);
            else
                return null;
        }

        /// <summary>
        /// cover 표시해주기
        /// </summary>
        /// <param name="e"></param>
        public void DrawCoverImg(PaintEventArgs e)
        {
            using (Graphics g = e.Graphics)
            {
                Rectangle CoverImgRect = new Rectangle();

                // The cover sits 2 px from the right edge. For example, a strip 205 px wide with a
                // 20 px cover gives X = 205 - 20 - 2 = 183.
                CoverImgRect.X = this.Size.Width - _CoverImg.Width - 2;
                CoverImgRect.Y = 0;
                CoverImgRect.Width = _CoverImg.Width;
                CoverImgRect.Height = _CoverImg.Height;

                if (_CoverImg != null)
                    g.DrawImage(_CoverImg, CoverImgRect);
            }
        }

        /// <summary>
        /// 사용할 이미지를 로딩합니다.
        /// </summary>
        private void InitImages()
        {
            m_BackImgLeft = MelraliaGraphics.GetImage(ImageEnum.S_SP_TSBCMN_BACKGROUND_LEFT);
            m_BackImgCenter = MelraliaGraphics.GetImage(ImageEnum.S_SP_TSBCMN_BACKGROUND_CENTER);
            m_CoverImg = MelraliaGraphics.GetImage(ImageEnum.S_SP_TSBCMN_BACKGROUND_COVER);
        }

        public void UpdateImages()
        {
            _BackImgLeft = m_BackImgLeft;
            _BackImgCenter = m_BackImgCenter;
            _CoverImg = m_CoverImg;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            // btnArr mirrors the item list in the order items were added, so clicks can reset
            // every button.
            btnArr.Add(e.Item);
        }

        /// <summary>
        /// button이 제거될 때 btnArr에서도 제거되도록 합니다. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemRemoved(ToolStripItemEventArgs e)
        {
            base.OnItemRemoved(e);
            // ArrayList.Remove does nothing if the item is not in the list.
            btnArr.Remove(e.Item);
        }
        #endregion 1. Drawing Control


        #region 2. Button Event Work

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            // The loop works on a snapshot copy, so changes to btnArr during the loop do not
            // affect it.
            object[] btns = btnArr.ToArray();
            for (int i = 0; i < btns.Length; i++)
            {
                // _State is written directly, which skips the State setter, so UpdateImages and
                // Invalidate are called explicitly. Disabled buttons keep their state but are
                // still refreshed and repainted.
                if (btns[i] is SydaZaToolStripCmnButton)
                {
                    if (((SydaZaToolStripCmnButton)btns[i]).Enabled)
                        ((SydaZaToolStripCmnButton)btns[i])._State = TSBCMN_State.Normal;

                    ((SydaZaToolStripCmnButton)btns[i]).UpdateImages();
                    ((SydaZaToolStripCmnButton)btns[i]).Invalidate();
                }
                else if (btns[i] is SydaZaToolStripSplitButton)
                {
                    if (((SydaZaToolStripSplitButton)btns[i]).Enabled)
                        ((SydaZaToolStripSplitButton)btns[i])._State = TSBCMN_State.Normal;

                    ((SydaZaToolStripSplitButton)btns[i]).UpdateImages();
                    ((SydaZaToolStripSplitButton)btns[i]).Invalidate();
                }
            }
        }
        #endregion 2. Button Event Work

        #region 3. Override Event Work
        /// <summary>
        /// The height is forced before base layout runs, so docking or the designer cannot change
        /// the strip's height.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // 세로 사이즈 조정 위해 사용됨
            this.Size = new Size(this.Size.Width, _DefaultHeight);
            base.OnLayout(levent);
        }

        #endregion 3. Override Event Work



        #endregion 3. Methods of SpToolStripCmn

        #region 4. Implementing Event (컨트롤 그리는 메서드)
        protected override void OnPaint(PaintEventArgs e)
        {

            // 툴스트립 그림
            DrawToolStrip(e);
            // The background is drawn first so the items painted by the base class appear on top
            // of it.
            base.OnPaint(e);

            // TextureBrush에서 배경이미지를 설정시 Dispose()메소드를 호출하면 메모리가 침범된다. 이로인해 배경이미지가 짤리게 되므로
            // 한번 그리고 다시 새로운 Renderer를 설정해 주어 다시 그리지 않도록 한다.
            if (!_bFirstTime)
            {
                this.Renderer = new SpGridStripRenderer();
                // The flag makes the renderer swap happen only on the first paint in the control's
                // lifetime.
                _bFirstTime = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The items are disposed first: each one leaves btnArr through OnItemRemoved while the list still stands.
            base.Dispose(disposing);

            // 모든 이미지 초기화
            m_BackImgLeft = null;
            m_BackImgCenter = null;
            m_CoverImg = null;

            this._BackImgLeft = null;
            this._BackImgCenter = null;
            this._CoverImg = null;

            // After the first call btnArr is null, so this check lets Dispose run again without
            // failing.
            if (btnArr != null)
            {
                this.btnArr.Clear();
                this.btnArr = null;
            }
        }

        #endregion 4. Implementing Event

    }

}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// 자체 가로/세로 스크롤바를 가진 컨테이너 컨트롤. 스크롤바는 오른쪽과 아래에 붙고, HScroll/VScroll로 보이거나 숨깁니다.
    /// 스크롤하면 OnHScroll/OnVScroll(와 OnVerticalScroll/OnHorizontalScroll)이 불립니다.
    /// </summary>
    [ToolboxItem(false)]
    public class SpScrollControl : Control
    {
        readonly HScrollBar _hBar = new HScrollBar();
        readonly VScrollBar _vBar = new VScrollBar();

        public SpScrollControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _hBar.Visible = false; _vBar.Visible = false;
            _hBar.Scroll += delegate (object s, ScrollEventArgs e) { OnHScroll(s, e); };
            _vBar.Scroll += delegate (object s, ScrollEventArgs e) { OnVScroll(s, e); };
            // Layout waits until the derived control has built its own children.
            SuspendLayout();
            Controls.Add(_hBar); Controls.Add(_vBar);
            ResumeLayout(false);
        }

        [Browsable(false)] public HScrollBar HScrollBar { get { return _hBar; } }
        [Browsable(false)] public VScrollBar VScrollBar { get { return _vBar; } }
        /// <summary>세로 스크롤 중에 위치 말풍선을 보일지 여부</summary>
        [DefaultValue(false)] public bool VerticalScrollTips { get; set; }
        /// <summary>세로 스크롤 말풍선의 형식 ({0}: 현재 행, {1}: 전체 행)</summary>
        [DefaultValue("")] public string ScrollTipFormat { get; set; } = string.Empty;
        /// <summary>컨트롤 테두리 종류</summary>
        [DefaultValue(BorderStyle.None)] public BorderStyle BorderStyle { get; set; } = BorderStyle.None;

        [DefaultValue(false)]
        public bool HScroll { get { return _hBar.Visible; } set { if (_hBar.Visible != value) { _hBar.Visible = value; LayoutScrollBars(); } } }
        [DefaultValue(false)]
        public bool VScroll { get { return _vBar.Visible; } set { if (_vBar.Visible != value) { _vBar.Visible = value; LayoutScrollBars(); } } }

        Color _frameColor = Color.Empty;
        /// <summary>바깥 테두리 색 (Empty나 Transparent이면 그리지 않음)</summary>
        public Color FrameColor { get { return _frameColor; } set { _frameColor = value; Invalidate(); } }
        public void SetBorderColor(Color c) { FrameColor = c; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_frameColor.IsEmpty || _frameColor.A == 0) return;
            using (Pen p = new Pen(_frameColor)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>스크롤바 값과 보임 상태를 갱신합니다. 파생 클래스가 범위를 정합니다.</summary>
        public virtual void UpdateScrollBars() { LayoutScrollBars(); }

        void LayoutScrollBars()
        {
            Rectangle r = ClientRectangle;
            int h = SystemInformation.HorizontalScrollBarHeight, w = SystemInformation.VerticalScrollBarWidth;
            if (_vBar.Visible) _vBar.SetBounds(r.Right - w, r.Top, w, r.Height - (_hBar.Visible ? h : 0));
            if (_hBar.Visible) _hBar.SetBounds(r.Left, r.Bottom - h, r.Width - (_vBar.Visible ? w : 0), h);
            _hBar.BringToFront(); _vBar.BringToFront();
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutScrollBars(); }

        protected virtual void OnHScroll(object sender, ScrollEventArgs se) { OnHorizontalScroll(se); }
        protected virtual void OnVScroll(object sender, ScrollEventArgs se) { OnVerticalScroll(se); }
        protected virtual void OnHorizontalScroll(ScrollEventArgs e) { }
        protected virtual void OnVerticalScroll(ScrollEventArgs e) { }
    }
}

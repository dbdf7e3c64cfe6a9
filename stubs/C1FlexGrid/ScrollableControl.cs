// Stands in for the vendor's C1FlexGrid grid control: the scrolling base control under the grid.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>A control with a scroll offset over a content larger than its client area, and optional own scroll bars.</summary>
    public class ScrollableControl : Control
    {
        readonly HScrollBar _h = new HScrollBar();
        readonly VScrollBar _v = new VScrollBar();
        Point _pos;
        ScrollBars _bars = ScrollBars.Both;
        BorderStyleEnum _border = BorderStyleEnum.Fixed3D;
        bool _syncing;

        public ScrollableControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            _h.Visible = _v.Visible = false;
            _h.Scroll += delegate (object s, ScrollEventArgs e) { if (!_syncing) ChangeScroll(e, false); };
            _v.Scroll += delegate (object s, ScrollEventArgs e) { if (!_syncing) ChangeScroll(e, true); };
            Controls.Add(_h); Controls.Add(_v);
        }

        void ChangeScroll(ScrollEventArgs e, bool vertical)
        {
            int pos = OnChangeScrollBarPosition((int)e.Type, vertical, e.OldValue, e.NewValue);
            ScrollPosition = vertical ? new Point(_pos.X, -pos) : new Point(-pos, _pos.Y);
        }

        public BorderStyleEnum BorderStyle { get { return _border; } set { _border = value; Invalidate(); } }
        public ScrollBars ScrollBars { get { return _bars; } set { _bars = value; UpdateScrollBars(); } }

        /// <summary>The size of everything that can scroll, as the derived control lays it out.</summary>
        protected virtual Size ScrollableSize { get { return Size.Empty; } }
        /// <summary>The part of the client area that is fixed in place (headers).</summary>
        protected virtual Size FixedSize { get { return Size.Empty; } }

        /// <summary>The client area less the scroll bars and the fixed part: the window the content scrolls in.</summary>
        public Rectangle ScrollableRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (_v.Visible) r.Width -= _v.Width;
                if (_h.Visible) r.Height -= _h.Height;
                Size f = FixedSize;
                r.X += f.Width; r.Y += f.Height; r.Width -= f.Width; r.Height -= f.Height;
                if (r.Width < 0) r.Width = 0;
                if (r.Height < 0) r.Height = 0;
                return r;
            }
        }

        /// <summary>The scroll offset, zero or negative, like a panel's AutoScrollPosition.</summary>
        public Point ScrollPosition
        {
            get { return _pos; }
            set
            {
                Size content = ScrollableSize;
                Rectangle view = ScrollableRectangle;
                int x = Math.Max(Math.Min(value.X, 0), -Math.Max(0, content.Width - view.Width));
                int y = Math.Max(Math.Min(value.Y, 0), -Math.Max(0, content.Height - view.Height));
                Point p = new Point(x, y);
                if (p == _pos) return;
                if (!BeforeScrollTo(p)) return;
                bool vert = p.Y != _pos.Y, horz = p.X != _pos.X;
                _pos = p;
                SyncBars();
                OnScroll(vert && horz ? ScrollBars.Both : vert ? ScrollBars.Vertical : ScrollBars.Horizontal);
                Invalidate();
            }
        }

        internal virtual bool BeforeScrollTo(Point p) { return true; }

        protected void UpdateScrollBars()
        {
            Size content = ScrollableSize;
            Rectangle client = ClientRectangle;
            Size f = FixedSize;
            bool wantV = (_bars == ScrollBars.Vertical || _bars == ScrollBars.Both) && content.Height > client.Height - f.Height;
            bool wantH = (_bars == ScrollBars.Horizontal || _bars == ScrollBars.Both) && content.Width > client.Width - f.Width - (wantV ? _v.Width : 0);
            if (wantH && !wantV && (_bars == ScrollBars.Vertical || _bars == ScrollBars.Both)) wantV = content.Height > client.Height - f.Height - _h.Height;
            _v.Visible = wantV; _h.Visible = wantH;
            if (wantV) _v.SetBounds(client.Width - _v.Width, 0, _v.Width, client.Height - (wantH ? _h.Height : 0));
            if (wantH) _h.SetBounds(0, client.Height - _h.Height, client.Width - (wantV ? _v.Width : 0), _h.Height);
            SyncBars();
            ScrollPosition = _pos;
        }

        void SyncBars()
        {
            _syncing = true;
            try
            {
                Rectangle view = ScrollableRectangle;
                Size content = ScrollableSize;
                if (_v.Visible) { _v.Minimum = 0; _v.Maximum = Math.Max(0, content.Height); _v.LargeChange = Math.Max(1, view.Height); _v.SmallChange = 20; _v.Value = Math.Min(-_pos.Y, Math.Max(0, _v.Maximum)); }
                if (_h.Visible) { _h.Minimum = 0; _h.Maximum = Math.Max(0, content.Width); _h.LargeChange = Math.Max(1, view.Width); _h.SmallChange = 20; _h.Value = Math.Min(-_pos.X, Math.Max(0, _h.Maximum)); }
            }
            finally { _syncing = false; }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScrollBars(); }

        /// <summary>Lets a derived control adjust the position a scroll bar asks for; returns the position to use.</summary>
        protected virtual int OnChangeScrollBarPosition(int cmd, bool vertical, int curPos, int trackPos) { return trackPos; }
        protected virtual void OnImeStartComposition() { }
        protected virtual void OnScroll(ScrollBars sb) { }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x010D) OnImeStartComposition(); // WM_IME_STARTCOMPOSITION
            base.WndProc(ref m);
        }
    }
}

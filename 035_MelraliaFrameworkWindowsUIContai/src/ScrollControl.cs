using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public enum BeginUpdateOptions { None, Invalidate, InvalidateAndScroll, Scroll }
    public enum ScrollbarMode { Automatic, Shared, DetectIfShared, Disabled }

    public class ScrollPositionChangingEventArgs : CancelEventArgs
    {
        public ScrollPositionChangingEventArgs(int position) { Position = position; }
        public int Position { get; private set; }
    }

    public class ScrollPositionChangedEventArgs : EventArgs
    {
        public ScrollPositionChangedEventArgs(bool success) { Success = success; }
        public bool Success { get; private set; }
    }

    public delegate void ScrollPositionChangingEventHandler(object sender, ScrollPositionChangingEventArgs e);
    public delegate void ScrollPositionChangedEventHandler(object sender, ScrollPositionChangedEventArgs e);

    /// <summary>
    /// An off-screen bitmap the grid paints into and then copies to the window.
    /// </summary>
    public class DoubleBufferSurface : IDisposable
    {
        private readonly Control _owner;
        private Bitmap _bitmap;
        private Graphics _graphics;

        public DoubleBufferSurface(Control owner) { _owner = owner; }

        public bool Dirty { get; set; }

        public Graphics Graphics
        {
            get
            {
                Size size = new Size(Math.Max(1, _owner.ClientSize.Width), Math.Max(1, _owner.ClientSize.Height));
                if (_bitmap == null || _bitmap.Size != size)
                {
                    Dispose();
                    _bitmap = new Bitmap(size.Width, size.Height);
                    _graphics = Graphics.FromImage(_bitmap);
                    Dirty = true;
                }
                return _graphics;
            }
        }

        /// <summary>
        /// Moves the buffered picture inside rect by the amounts, as the window would scroll.
        /// </summary>
        public Rectangle ScrollWindow(int xAmount, int yAmount, Rectangle rect, Rectangle clipRect)
        {
            Graphics g = Graphics;
            using (Bitmap copy = (Bitmap)_bitmap.Clone())
            {
                Region old = g.Clip;
                g.SetClip(clipRect.IsEmpty ? rect : Rectangle.Intersect(rect, clipRect));
                g.DrawImage(copy, rect.X + xAmount, rect.Y + yAmount, rect, GraphicsUnit.Pixel);
                g.Clip = old;
            }
            // What was scrolled in needs painting: the strip the content moved away from.
            Rectangle exposed = rect;
            if (yAmount > 0) exposed.Height = yAmount; else if (yAmount < 0) { exposed.Y = rect.Bottom + yAmount; exposed.Height = -yAmount; }
            if (xAmount > 0) exposed.Width = xAmount; else if (xAmount < 0) { exposed.X = rect.Right + xAmount; exposed.Width = -xAmount; }
            return exposed;
        }

        public void Render()
        {
            if (_bitmap == null || !_owner.IsHandleCreated) return;
            using (Graphics g = _owner.CreateGraphics()) g.DrawImageUnscaled(_bitmap, 0, 0);
            Dirty = false;
        }

        public void Dispose()
        {
            if (_graphics != null) { _graphics.Dispose(); _graphics = null; }
            if (_bitmap != null) { _bitmap.Dispose(); _bitmap = null; }
        }
    }

    /// <summary>
    /// A control that draws its own content under a horizontal and a vertical scroll bar: update
    /// batching (Begin/EndUpdate), an optional double-buffer surface, a render origin that follows
    /// the scrolling, and window scrolling that its subclass refines.
    /// </summary>
    public class ScrollControl : Control
    {
        private readonly HScrollBar _hScrollBar = new HScrollBar();
        private readonly VScrollBar _vScrollBar = new VScrollBar();
        private DoubleBufferSurface _surface;
        private int _updateLevel;
        private Point _renderOrigin = Point.Empty;

        public ScrollControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            _hScrollBar.Visible = _vScrollBar.Visible = false;
            _hScrollBar.Scroll += (s, e) => OnHorizontalScroll(e);
            _vScrollBar.Scroll += (s, e) => OnVerticalScroll(e);
            Controls.Add(_hScrollBar);
            Controls.Add(_vScrollBar);
        }

        #region scroll bars
        [Browsable(false)] public HScrollBar HScrollBar { get { return _hScrollBar; } }
        [Browsable(false)] public VScrollBar VScrollBar { get { return _vScrollBar; } }

        public bool HScroll
        {
            get { return _hScrollBar.Visible; }
            set { if (_hScrollBar.Visible != value) { _hScrollBar.Visible = value; LayoutScrollBars(); } }
        }

        public bool VScroll
        {
            get { return _vScrollBar.Visible; }
            set { if (_vScrollBar.Visible != value) { _vScrollBar.Visible = value; LayoutScrollBars(); } }
        }

        public bool AllowIncreaseSmallChange { get; set; }

        /// <summary>
        /// The client area less the visible scroll bars.
        /// </summary>
        public Rectangle ClientRectangleEx
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (VScroll) r.Width -= _vScrollBar.Width;
                if (HScroll) r.Height -= _hScrollBar.Height;
                return r;
            }
        }

        private void LayoutScrollBars()
        {
            Rectangle r = ClientRectangle;
            int vw = VScroll ? _vScrollBar.Width : 0, hh = HScroll ? _hScrollBar.Height : 0;
            _vScrollBar.SetBounds(r.Right - _vScrollBar.Width, r.Top, _vScrollBar.Width, r.Height - hh);
            _hScrollBar.SetBounds(r.Left, r.Bottom - _hScrollBar.Height, r.Width - vw, _hScrollBar.Height);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutScrollBars();
        }

        public virtual void UpdateScrollBars()
        {
            LayoutScrollBars();
        }

        protected virtual void OnVerticalScroll(ScrollEventArgs e) { }
        protected virtual void OnHorizontalScroll(ScrollEventArgs e) { }
        #endregion

        #region update batching
        public bool Updating { get { return _updateLevel > 0; } }
        public bool PaintPending { get; protected set; }
        public bool DisableScrollWindow { get; set; }

        public virtual void BeginUpdate(BeginUpdateOptions options)
        {
            _updateLevel++;
        }

        public virtual void EndUpdate(bool update)
        {
            if (_updateLevel > 0) _updateLevel--;
            if (_updateLevel == 0 && (update || PaintPending))
            {
                PaintPending = false;
                Invalidate();
                if (update) Update();
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            if (Updating) PaintPending = true;
            base.OnInvalidated(e);
        }
        #endregion

        #region painting
        public bool IgnoreUICues { get; set; }

        public bool HasDoubleBufferSurface { get { return _surface != null; } }

        [Browsable(false)]
        public DoubleBufferSurface DoubleBufferSurface
        {
            get { return _surface ?? (_surface = new DoubleBufferSurface(this)); }
        }

        /// <summary>
        /// Moves the graphics' origin to the current render origin, so scrolled content lands
        /// where the window was scrolled to.
        /// </summary>
        public void FixRenderOrigin(Graphics g)
        {
            g.TranslateTransform(_renderOrigin.X, _renderOrigin.Y);
            _renderOrigin = Point.Empty;
        }

        public void OffsetRenderOriginPoint(int x, int y)
        {
            _renderOrigin.Offset(x, y);
        }

        /// <summary>
        /// Scrolls the part of the window in rect; returns the area that needs painting.
        /// </summary>
        public virtual Rectangle ScrollWindow(int xAmount, int yAmount, Rectangle rect, Rectangle clipRect, bool allowUpdate)
        {
            Rectangle r = rect;
            if (!clipRect.IsEmpty) r.Intersect(clipRect);
            Invalidate(r);
            if (allowUpdate && !Updating) Update();
            return r;
        }

        public event EventHandler<ScrollWindowEventArgs> WindowScrolling;
        public event EventHandler<ScrollWindowEventArgs> WindowScrolled;

        protected virtual void OnWindowScrolling(ScrollWindowEventArgs e) { if (WindowScrolling != null) WindowScrolling(this, e); }
        protected virtual void OnWindowScrolled(ScrollWindowEventArgs e) { if (WindowScrolled != null) WindowScrolled(this, e); }

        protected virtual void OnEnsurePaintCodeJitted() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnEnsurePaintCodeJitted();
        }
        #endregion

        #region focus and mouse
        public bool IsMousePressed { get { return MouseButtons != MouseButtons.None; } }
        public bool HasControlFocus { get { return ContainsFocus; } }

        protected virtual void OnControlGotFocus() { }
        protected virtual void OnControlLostFocus() { }
        protected virtual void OnDeactivated(EventArgs e) { }

        /// <summary>
        /// The control counts as focused while it or one of its children (an editor) has the
        /// focus, so these follow Enter and Leave.
        /// </summary>
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); OnControlGotFocus(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); OnControlLostFocus(); }

        private Form _form;
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (_form != null) _form.Deactivate -= Form_Deactivate;
            _form = FindForm();
            if (_form != null) _form.Deactivate += Form_Deactivate;
        }

        private void Form_Deactivate(object sender, EventArgs e) { OnDeactivated(e); }

        /// <summary>
        /// Ends any mouse tracking (capture) the control holds.
        /// </summary>
        public void NotifyCancelMode()
        {
            Capture = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _surface != null) { _surface.Dispose(); _surface = null; }
            if (disposing && _form != null) { _form.Deactivate -= Form_Deactivate; _form = null; }
            base.Dispose(disposing);
        }
    }
}

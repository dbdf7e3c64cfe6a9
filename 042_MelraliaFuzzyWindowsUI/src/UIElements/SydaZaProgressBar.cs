using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 그림으로 그리는 진행 막대: 바탕(왼쪽·가운데·오른쪽 그림) 위에 진행 그림(BarGrowth)을 값만큼 채운다.
    /// Marquee 모양이면 MarqueeReflashUnit 밀리초마다 너비의 MarQueeMoveUnit 퍼센트씩 회전 그림(BarRotate)이 흐른다.
    /// </summary>
    [ToolboxItem(true)]
    public class SydaZaProgressBar : Control
    {
        private long _minimum, _maximum = 100, _value;
        private ProgressBarStyle _style = ProgressBarStyle.Blocks;
        private readonly Timer _marquee = new Timer();
        private int _offset;

        public SydaZaProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            MarQueeMoveUnit = 5;
            _marquee.Interval = 50;
            _marquee.Tick += delegate { _offset = (_offset + Math.Max(1, (int)(Width * MarQueeMoveUnit / 100))) % Math.Max(1, Width); Invalidate(); };
        }

        public Image BackImageLeft { get; set; }
        public Image BackImageCenter { get; set; }
        public Image BackImageRight { get; set; }
        public Image BarGrowth { get; set; }
        public Image BarRotate { get; set; }
        public Form ParentForm { get; set; }
        /// <summary>Marquee가 한 번에 움직이는 거리(너비의 퍼센트).</summary>
        public float MarQueeMoveUnit { get; set; }

        public int MarqueeReflashUnit
        {
            get { return _marquee.Interval; }
            set { _marquee.Interval = Math.Max(1, value); }
        }

        public long Minimum { get { return _minimum; } set { _minimum = value; Invalidate(); } }
        public long Maximum { get { return _maximum; } set { _maximum = value; Invalidate(); } }

        public long Value
        {
            get { return _value; }
            set { _value = Math.Max(_minimum, Math.Min(_maximum, value)); Invalidate(); }
        }

        public ProgressBarStyle Style
        {
            get { return _style; }
            set { _style = value; _marquee.Enabled = value == ProgressBarStyle.Marquee; Invalidate(); }
        }

        public void Increment(long value)
        {
            Value = _value + value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            Draw(e.Graphics, BackImageCenter, r, SystemColors.Control);
            if (BackImageLeft != null) e.Graphics.DrawImage(BackImageLeft, r.Left, r.Top, BackImageLeft.Width, r.Height);
            if (BackImageRight != null) e.Graphics.DrawImage(BackImageRight, r.Right - BackImageRight.Width, r.Top, BackImageRight.Width, r.Height);
            Rectangle inner = Rectangle.Inflate(r, -2, -2);
            if (_style == ProgressBarStyle.Marquee)
            {
                Rectangle bar = new Rectangle(inner.Left + _offset, inner.Top, inner.Width / 4, inner.Height);
                bar.Intersect(inner);
                Draw(e.Graphics, BarRotate, bar, Color.SteelBlue);
            }
            else if (_maximum > _minimum)
            {
                int width = (int)(inner.Width * (_value - _minimum) / (_maximum - _minimum));
                Draw(e.Graphics, BarGrowth, new Rectangle(inner.Left, inner.Top, width, inner.Height), Color.SteelBlue);
            }
        }

        private static void Draw(Graphics g, Image image, Rectangle r, Color color)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (image != null) g.DrawImage(image, r);
            else using (Brush b = new SolidBrush(color)) g.FillRectangle(b, r);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _marquee.Dispose();
            base.Dispose(disposing);
        }
    }
}

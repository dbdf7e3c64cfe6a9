/*
 * Draws a custom progress bar for Windows Forms as a flat dark box with an optional inner shadow
 * and a border. Inside it sits a filled bar whose width follows Value within the Minimum to
 * Maximum range. The range and value setters keep Minimum <= Value <= Maximum by moving the other
 * bounds, then invalidate. OnPaint recomputes every rectangle from ClientRectangle on each paint,
 * so no geometry is cached between calls. Colors, inset, shadow and range can change at any time;
 * each change just schedules a repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DSMUpdate.Component
{
    public class ProgressBar : UserControl
    {
        #region 공용변수

        private System.ComponentModel.IContainer components;

        String valueText = String.Empty;

        /// <summary>
        /// The property setters keep these three fields ordered as _minimum &lt;= _value &lt;=
        /// _maximum. OnPaint relies on that order when it divides by the range.
        /// </summary>
        int _minimum = 0;
        int _maximum = 100;
        int _value = 0;

        Color _progressBarColor = Color.FromArgb(80, 120, 180);
        Color _backColor = Color.FromArgb(55, 55, 55);
        Color _borderColor = Color.FromArgb(40, 40, 40);
        /// <summary>
        /// Inset in pixels between the control edge and the filled bar, applied on every side.
        /// </summary>
        int _backSpace = 3;
        bool _DropShadow = true;

        #endregion

        #region 생성자

        public ProgressBar()
        {
            // InitializeComponent assigns BackColor = Transparent through the BackColor property
            // declared below with new, so _backColor starts transparent rather than at its field
            // initializer.
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and DoubleBuffer lets OnPaint draw everything
            // off-screen, which avoids flicker when Value changes often.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.DoubleBuffer,
                true
           );
                        

            UpdateStyles();

        }

        #endregion

        #region 자전 함수

        public int Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                // Negative minimums are raised to 0. A minimum above the current maximum drags the
                // maximum up with it, so the range never inverts.
                if (value < 0)
                {
                    value = 0;
                }

                if (value > _maximum)
                {
                    _maximum = value;
                }
                _minimum = value;

                // Value is pulled up to the new minimum; for example, a range of 0–100 at value 5
                // set to Minimum 10 gives value 10.
                if (_value < _minimum)
                {
                    _value = _minimum;
                }

                Invalidate();
            }
        }

        public int Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                // Unlike Minimum, a negative maximum is accepted and simply drags the minimum down
                // to match.
                if (value < _minimum)
                {
                    _minimum = value;
                }

                _maximum = value;

                // Value is pulled down to the new maximum; for example, value 50 with Maximum set
                // to 30 becomes 30.
                if (_value > _maximum)
                {
                    _value = _maximum;
                }

                Invalidate();
            }
        }

        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                //이동전 로우 값
                int oldValue = _value;

                //최대값 최소값을 지켜주세요. 위반시 교정합니다.
                if (value < _minimum)
                {
                    _value = _minimum;
                }
                else if (value > _maximum)
                {
                    _value = _maximum;
                }
                else
                {
                    _value = value;
                }

                float percent;

                //지각범위
                Rectangle newValueRect = ClientRectangle;
                //이전범위
                Rectangle oldValueRect = ClientRectangle;

                // Fraction of the range filled; with a range of 0–100 and value 50 this is 0.5,
                // the new rectangle gets half the client width, and valueText becomes "50%".
                percent = ((float)_value - (float)_minimum) / ((float)_maximum - (float)_minimum);
                newValueRect.Width = (int)(newValueRect.Width * percent);
                valueText = ((float)(percent * 100)).ToString() + "%";

                //x축은 전 Value 값에 의존합니다.
                percent = ((float)oldValue - (float)_minimum) / ((float)_maximum - (float)_minimum);
                oldValueRect.Width = (int)(oldValueRect.Width * percent);

                // The whole client area is invalidated, so OnPaint redraws both the old and new
                // extents.
                Rectangle rc = ClientRectangle;

                Invalidate(rc);
            }
        }



        /// <summary>
        /// The designer default strings below match the field initializers, so the designer can
        /// tell when a property has been changed.
        /// </summary>
        [DefaultValue(typeof(Color), "80, 120, 180")]
        public Color ProgressBarColor
        {
            get
            {
                return _progressBarColor;
            }
            set
            {
                _progressBarColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Declared with new, so code that calls BackColor through this class reads and writes
        /// _backColor, not the base control's color.
        /// </summary>
        [DefaultValue(typeof(Color), "55, 55, 55")]
            new public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
                Invalidate();
            }
        }

        [DefaultValue(typeof(Color), "40, 40, 40")]
            public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        [DefaultValue(3)]
        public int BackSpace
        {
            get
            {
                return _backSpace;
            }
            set
            {
                _backSpace = value;
                Invalidate();
            }
        }

        [DefaultValue(true)]
        public bool DropShadow
        {
            get
            {
                return _DropShadow;
            }
            set
            {
                _DropShadow = value;
                Invalidate();
            }
        }

        #endregion

        private void EVENT_ProgressBar_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The bar width depends on the client width, so every resize forces a full repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            Invalidate();
        }

        #region 오버라이드 그리기 함수

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            //안티얼라이아싱
            g.SmoothingMode = SmoothingMode.HighQuality;

            //백컨그라운드
            Rectangle rc = ClientRectangle;
            // The rectangle shrinks by one pixel so the one-pixel border drawn on the right and
            // bottom edges stays inside the client area.
            rc.Width -= 1;
            rc.Height -= 1;

            // Fill the Background
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(rc);
            // Using the same start and end color makes this gradient a solid fill.
            Brush _brush = new LinearGradientBrush(
                new Rectangle(rc.X, rc.Y, rc.Width, rc.Height),
                _backColor,
                _backColor,
                90.0f
                );
            g.FillPath(_brush, path);

            // Drop Shadow
            if (_DropShadow)
            {
                // Two dark lines along the inner top and left edges give a recessed look.
                Pen pen = new Pen(Color.FromArgb(255, 35, 35, 35), 1);
                g.DrawLine(pen, 1, 1, rc.Width - 1, 1);
                g.DrawLine(pen, 1, 1, 1, rc.Height - 1);
                pen.Dispose();
            }

            Pen _borderPen = new Pen(_borderColor, 1);
            g.DrawPath(_borderPen, path);

            //릴리즈
            path.Dispose();
            _brush.Dispose();
            _borderPen.Dispose();

            // When this holds, _value <= _maximum forces _maximum > _minimum, so the division
            // below cannot be by zero.
            if (_value > _minimum)
            {
                int space = _backSpace;

                float percent = ((float)_value - (float)_minimum) / ((float)_maximum - (float)_minimum);
                Rectangle rectProgressBar = ClientRectangle;
                rectProgressBar.X += space;
                rectProgressBar.Y += space;
                // Width is the inset area scaled by progress; at 300x16 with inset 3 and 50%, it
                // is (300 − 6 − 1) × 0.5 = 146.5, truncated to 146, and the height is 16 − 6 − 1 =
                // 9.
                rectProgressBar.Width = (int)((rectProgressBar.Width - (rectProgressBar.X * 2) - 1) * percent);
                rectProgressBar.Height = (rectProgressBar.Height - (rectProgressBar.Y * 2) - 1);
    
                // LinearGradientBrush throws for a zero-width or zero-height rectangle, so such fills are
                // skipped.
                if (rectProgressBar.Width > 0 && rectProgressBar.Height > 0)
                {
                    // Fill the Background
                    GraphicsPath pathProgressBar = new GraphicsPath();
                    pathProgressBar.AddRectangle(rectProgressBar);
                    Brush _brushProgressBar = new LinearGradientBrush(
                        new Rectangle(rectProgressBar.X, rectProgressBar.Y, rectProgressBar.Width, rectProgressBar.Height),
                        _progressBarColor,
                        _progressBarColor,
                        90.0f
                        );
                    g.FillPath(_brushProgressBar, pathProgressBar);

                    //그라딩
                    Brush _shadow = new LinearGradientBrush(
                        new Rectangle(rectProgressBar.X, rectProgressBar.Y, rectProgressBar.Width, rectProgressBar.Height),
                        Color.FromArgb(50, 0, 0, 0),
                        Color.FromArgb(0, 0, 0, 0),
                        0.0f
                        );
                    g.FillPath(_shadow, pathProgressBar);

                    // Faint diagonal hatching is laid over the filled bar.
                    HatchBrush _brushHatch = new HatchBrush(
                        HatchStyle.WideDownwardDiagonal,
                        Color.FromArgb(10, 255, 255, 255),
                        Color.FromArgb(0, 255, 255, 255)
                        );
                    g.FillPath(_brushHatch, pathProgressBar);

                    // The highlight covers the upper half of the bar; its width matches the bar's,
                    // so only its height, 9 / 2 = 4 in the example, can reach zero and needs the
                    // check below.
                    Rectangle rectProgressBarHigh = ClientRectangle;
                    rectProgressBarHigh.X += space;
                    rectProgressBarHigh.Y += space;
                    rectProgressBarHigh.Width = (int)((rectProgressBarHigh.Width - (rectProgressBarHigh.X * 2) - 1) * percent);
                    rectProgressBarHigh.Height = (rectProgressBarHigh.Height - (rectProgressBarHigh.Y * 2) - 1) / 2;

                    GraphicsPath pathProgressBarHigh = new GraphicsPath();
                    pathProgressBarHigh.AddRectangle(rectProgressBarHigh);
                    if (rectProgressBarHigh.Height > 0)
                    {
                        Brush _highBrush = new LinearGradientBrush(
                            new Rectangle(rectProgressBarHigh.X, rectProgressBarHigh.Y, rectProgressBarHigh.Width, rectProgressBarHigh.Height),
                            Color.FromArgb(60, 255, 255, 255),
                            Color.FromArgb(30, 255, 255, 255),
                            90.0f
                            );
                        g.FillPath(_highBrush, pathProgressBarHigh);
                        _highBrush.Dispose();
                    }

                    //프레임
                    Pen _progressPen = new Pen(Color.FromArgb(100, 0, 0, 0));
                    g.DrawPath(_progressPen, pathProgressBar);

                    pathProgressBar.Dispose();
                    _brushProgressBar.Dispose();
                    pathProgressBarHigh.Dispose();
                    _progressPen.Dispose();
                }
            }


        }

        /// <summary>
        /// Builds a path with quarter-circle corners of the given radius, clockwise from the
        /// top-left. A zero radius yields a plain rectangle, and a negative radius yields an empty
        /// path.
        /// </summary>
        static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = 2 * radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));

            GraphicsPath path = new GraphicsPath();
            if (diameter == 0)
            {
                path.AddRectangle(rect);
            }
            else if (diameter > 0)
            {
                path.AddArc(arcRect, 180, 90);

                // The corner box moves right, then down, then back left, so each arc joins the end
                // of the previous one.
                arcRect.X = rect.Right - diameter;
                path.AddArc(arcRect, 270, 90);

                arcRect.Y = rect.Bottom - diameter;
                path.AddArc(arcRect, 0, 90);

                arcRect.X = rect.Left;
                path.AddArc(arcRect, 90, 90);

                path.CloseFigure();
            }

            return path;
        }

        /// <summary>
        /// Draws dark lines on the top and left edges and white lines on the bottom and right,
        /// which gives a sunken 3D edge. Pen width is read from Pens.White so the bottom and right
        /// lines sit one pixel inside the client area.
        /// </summary>
        private void Draw3DBorder(Graphics g)
        {
            int PenWidth = (int)Pens.White.Width;
            g.DrawLine(Pens.DarkGray, new Point(this.ClientRectangle.Left, this.ClientRectangle.Top),
                                          new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Top));
            g.DrawLine(Pens.DarkGray, new Point(this.ClientRectangle.Left, this.ClientRectangle.Top),
                                          new Point(this.ClientRectangle.Left, this.ClientRectangle.Height - PenWidth));
            g.DrawLine(Pens.White, new Point(this.ClientRectangle.Left, this.ClientRectangle.Height - PenWidth),
                                         new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Height - PenWidth));
            g.DrawLine(Pens.White, new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Top),
                                         new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Height - PenWidth));
        }

        #endregion

        /// <summary>
        /// The usual designer disposal pattern: components held in the container are released only
        /// when disposing explicitly, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(300, 16);
            this.Load += new System.EventHandler(this.EVENT_ProgressBar_Load);
            this.ResumeLayout(false);

        }

    }
}

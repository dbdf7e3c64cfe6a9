/*
 * A borderless pop-up form for picking a single date: it wraps a month calendar control with year
 * and month stepping buttons, a month drop-down, Select and Close buttons, and a picture-box close
 * button. Every way of dismissing the form ends in Close, and FormClosed then decides whether to
 * raise DateSelected with the calendar's first selected date, based on the m_bClose flag. Escape,
 * the Close button and the picture-box button clear that flag. Enter, double-click, the Select
 * button and a click inside m_closeRect leave it set. The form draws its own border, header strip
 * and footer band, and can be dragged by its top 26 pixels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Melralia.Fuzzy.Windows.Drawing;

using Melralia.Framework.Windows.UI.BaseUIElements;


namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    internal partial class MonthCalOne : Form
    {
        /// <summary>
        /// Raised only from MonthCalOne_FormClosed, and only while m_bClose is true; the argument
        /// is SelectedDates[0] of the calendar at closing time.
        /// </summary>
        public event SydaZaCalendarEventHandler DateSelected;

        /// <summary>
        /// Starts true, so any close raises DateSelected unless a cancel path has set this to false
        /// first; callers can also clear it through Bclose.
        /// </summary>
        private bool m_bClose = true;

        public bool Bclose
        {
            get
            {
                return m_bClose;
            }
            set
            {
                m_bClose = value;
            }
        }

        /// <summary>
        /// Paints the frame around the child controls: a 2-pixel border, the tiled header image, a
        /// footer separator and band, and the form's Text in bold white at (9, 9).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(78, 92, 119)), 2), new Rectangle(1, 1, this.Width - 2, this.Height - 2));
            // Tiles the header image from x = 2 while the start stays below Width - 4, so the last
            // tile may overrun the right edge.
            for (int i = 2; i < (this.Width - 4); i += _headerImage.Width)
                e.Graphics.DrawImage(_headerImage, i, 2);

            // Draws one more copy flush against Width - 4, so the header ends on a whole image
            // whatever the width.
            e.Graphics.DrawImage(_headerImage, (this.Width - 4) - _headerImage.Width, 2);

            // With a client height of 268, the 1-pixel line sits at y = 224 and the 40-pixel band
            // covers y = 226 to 265. The Select and Close buttons at y = 234 lie inside it.
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(198, 198, 205)), this.ClientRectangle.X + 2, this.ClientRectangle.Height - 44, this.ClientRectangle.Width - 4, 1);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(241, 241, 240)), this.ClientRectangle.X + 2, this.ClientRectangle.Height - 42, this.ClientRectangle.Width - 4, 40);

            Font boldFont = new Font(this.Font, FontStyle.Bold);
            e.Graphics.DrawString(this.Text, boldFont, new SolidBrush(Color.White), this.ClientRectangle.X + 9, this.ClientRectangle.Y + 9);
        }

        /// <summary>
        /// A click inside m_closeRect closes without clearing m_bClose, so DateSelected still
        /// fires.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (m_closeRect.Contains(e.X, e.Y))
            {
                this.Close();
            }
        }

        private System.Drawing.Rectangle m_closeRect;

        private System.Drawing.Rectangle _monthTextArea;
        private Point _currentPosition;
        private Image _headerImage;
        private MonthCalMonthDropdown _monthDropdown;
        // setting
        Point m_StartPoint = new System.Drawing.Point();
        Control m_SelectCtrl;

        // 클로즈 버튼 UI
        Image popup_rbtn_close_normal;
        Image popup_rbtn_close_over;
        Image popup_rbtn_close_click;

        enum State
        {
            Normal = 0,
            Over,
            Click,
        }

        State m_state = State.Normal;

        /// <summary>
        /// The setter calls Invalidate so the form repaints after each state change.
        /// </summary>
        private State CloseBtnState
        {
            get { return m_state; }
            set
            {
                m_state = value;
                this.Invalidate();
            }
        }

        Pen m_Pen = new Pen(System.Drawing.Color.FromArgb(255, 120, 120, 120), 1);

        #region 외부 구현 메서드
        // 시작 점 지정
        public System.Drawing.Point StartPoint
        {
            get
            {
                return m_StartPoint;
            }
            set
            {
                m_StartPoint = value;
                SetAutoLocation();
            }
        }

        public Control SelectCtrl
        {
            get
            {
                return m_SelectCtrl;
            }
            set
            {
                m_SelectCtrl = value;
            }
        }

        /// <summary>
        /// Defaults to today. The getter returns only the value last assigned here; the navigation
        /// buttons change the calendar's selection, not this field.
        /// </summary>
        private DateTime m_SelectDate = System.DateTime.Today;

        public DateTime SelectDate
        {
            get { return m_SelectDate; }
            set 
            {
                m_SelectDate = value;
                monthCalendarBase1.SelectDate(m_SelectDate);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Places the form at StartPoint. It runs both when StartPoint is set and on Load, because
        /// Load may come after the caller has positioned the form.
        /// </summary>
        public void SetAutoLocation()
        {
            this.Location = m_StartPoint;
        }

        /// <summary>
        /// Maps each of the three State values to its close-button image; the final null is reached
        /// only for a value outside the enum.
        /// </summary>
        private Image UpdateImage()
        {
            Image ret = null;
            if (this.CloseBtnState == State.Normal)
            {
                ret = MelraliaGraphics.GetImage(ImageEnum.popup_btn_close);
            }
            else if (this.CloseBtnState == State.Over)
            {
                ret = MelraliaGraphics.GetImage(ImageEnum.popup_btn_close_over);
            }
            else if (this.CloseBtnState == State.Click)
            {
                ret = MelraliaGraphics.GetImage(ImageEnum.popup_btn_close_click);
            }
            return ret;
        }
        #endregion

        #region 외부 컴포넌트 이벤트 처리 영역

        /// <summary>
        /// The images are fetched before InitializeComponent. The picture box image and both
        /// rectangles are set after it, because they read controls that it creates.
        /// </summary>
        public MonthCalOne()
        {
            // 이미지 초기화
            _headerImage = MelraliaGraphics.GetImage(ImageEnum.popup_pic_blueline);
            _currentPosition = new Point();
            popup_rbtn_close_normal = MelraliaGraphics.GetImage(ImageEnum.popup_rbtn_close);
            popup_rbtn_close_over = MelraliaGraphics.GetImage(ImageEnum.popup_rbtn_close_over);
            popup_rbtn_close_click = MelraliaGraphics.GetImage(ImageEnum.popup_rbtn_close_click);
            InitializeComponent();
            this.pictureBox1.Image = this.popup_rbtn_close_normal;
            // 폼이 닫힐때 발생되는 이벤트 처리기
            this.FormClosed += new FormClosedEventHandler(MonthCalOne_FormClosed);

            this.ShowInTaskbar = false;

            this.DoubleBuffered = true;

            this.Text = "일자선택";

            _monthDropdown = new MonthCalMonthDropdown(0, 1);

            // Client coordinates (172, 9) to (182, 19), tested in OnMouseClick.
            m_closeRect = new Rectangle(new Point(this.ClientRectangle.X + 172, this.ClientRectangle.Y + 9), new Size(10, 10));
            // Uses calendar-relative coordinates because it is tested against calendar mouse
            // events. From the designer layout: X = 136 - 2 = 134, Y = 33 - 28 = 5, width = 158 -
            // 136 = 22, height 21, which is the gap between the two month arrows.
            _monthTextArea = new Rectangle(this.btLeftMonth.Right - this.monthCalendarBase1.Location.X, this.btLeftMonth.Top - this.monthCalendarBase1.Location.Y, this.btRightMonth.Left - this.btLeftMonth.Right, this.btLeftMonth.Height);

            // 마우스 Click 이벤트 처리기
            this.monthCalendarBase1.MouseClick += new MouseEventHandler(monthCalendarBase1_MouseClick);
            _monthDropdown.Closed += new ToolStripDropDownClosedEventHandler(_monthDropdown_Closed);
            this.MouseMove += new MouseEventHandler(MonthCalOne_MouseMove);
            this.MouseDown += new MouseEventHandler(MonthCalOne_MouseDown);
        }

        /// <summary>
        /// Forces the designed 192 x 268 size and reapplies StartPoint once the form is loaded.
        /// </summary>
        void MonthCalOne_Load(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(192, 268);
            SetAutoLocation();
        }

        /// <summary>
        /// A SelectedValue of 0 is treated as no choice. Otherwise it shifts by the difference in
        /// months: a selection of 15 March with value 7 gives AddMonths(4), which is 15 July in the
        /// same year.
        /// </summary>
        private void _monthDropdown_Closed ( object sender , ToolStripDropDownClosedEventArgs e )
        {
            if ( _monthDropdown.SelectedValue == 0 )
            {
                return;
            }

            DateTime selectedDate = this.monthCalendarBase1.SelectedDates[0];
            this.monthCalendarBase1.SelectDate(selectedDate.AddMonths(_monthDropdown.SelectedValue - selectedDate.Month));
            monthCalendarBase1.Focus();
        }

        #endregion

        /// <summary>
        /// A click on the month text between the arrows opens the month drop-down below the header.
        /// </summary>
        private void monthCalendarBase1_MouseClick(object sender, MouseEventArgs e)
        {
            if (_monthTextArea.Contains(e.X, e.Y))
            {
                this._monthDropdown.Show(monthCalendarBase1, new Point(124, 26));
            }
        }

        /// <summary>
        /// Only the flag decides whether the event is raised; DialogResult is not checked here.
        /// </summary>
        private void MonthCalOne_FormClosed(object sender, FormClosedEventArgs e)
        {
            
            if ( this.m_bClose )
            {
                if ( DateSelected != null )
                {
                    DateSelected ( this, new SydaZaCalendarEventArgs ( this.monthCalendarBase1.SelectedDates [ 0 ] ) );
                }
            }
        }

        #region 버튼 Click 이벤트 처리기

        private void btSelect_Click ( object sender , Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
        {
            this.DialogResult = DialogResult.OK;
            this.Close ();
        }

        private void btClose_Click ( object sender , Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
        {
            m_bClose = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close ();
        }

        /// <summary>
        /// AddMonths clamps the day to the target month's length, so 31 January plus one month
        /// becomes the last day of February.
        /// </summary>
        private void btRightMonth_Click ( object sender , Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
        {
            DateTime selectedDate = this.monthCalendarBase1.SelectedDates[0];
            this.monthCalendarBase1.SelectDate(selectedDate.AddMonths(1));
            this.monthCalendarBase1.Focus();
        }

        private void btLeftMonth_Click ( object sender , Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
        {
            DateTime selectedDate = this.monthCalendarBase1.SelectedDates[0];
            this.monthCalendarBase1.SelectDate(selectedDate.AddMonths(-1));
            this.monthCalendarBase1.Focus();
        }

        /// <summary>
        /// AddYears clamps in the same way, so 29 February moves to 28 February in a non-leap year.
        /// </summary>
        private void btRightYear_Click ( object sender , Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
        {
            DateTime selectedDate = this.monthCalendarBase1.SelectedDates[0];
            this.monthCalendarBase1.SelectDate(selectedDate.AddYears(1));
            this.monthCalendarBase1.Focus();
        }

        private void btLeftYear_Click ( object sender , Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
        {
            DateTime selectedDate = this.monthCalendarBase1.SelectedDates[0];
            this.monthCalendarBase1.SelectDate(selectedDate.AddYears(-1));
            this.monthCalendarBase1.Focus();
        }

        #endregion
        #region 키보드 이벤트 핸들러

        private void monthCalendarBase1_DayDoubleClick(object sender, Melralia.Framework.Windows.UI.BaseUIElements.DayClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Return closes with m_bClose left set, so the date is reported. Escape clears the flag
        /// first, so closing is silent.
        /// </summary>
        private void monthCalendarBase1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    this.Close();
                    break;

                case Keys.Escape:
                    m_bClose = false;
                    this.Close();
                    break;
            }
        }

        #endregion

        #region 윈도우 닫기 버튼 - 이벤트 처리기

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox1.Image = this.popup_rbtn_close_over;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox1.Image = this.popup_rbtn_close_normal;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            this.pictureBox1.Image = this.popup_rbtn_close_click;
        }

        /// <summary>
        /// Releasing the button closes as a cancel; the Enter, Leave and Down handlers only swap
        /// the button image.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            m_bClose = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 윈도우 Drag

        /// <summary>
        /// Stores the negated press offset, but only for a left-button press in the top 26-pixel
        /// header strip.
        /// </summary>
        private void MonthCalOne_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Y < 26)
            {
                _currentPosition = new Point(-e.X, -e.Y);
            }
        }
        /// <summary>
        /// Moves the form by the pointer's travel since the press. For a press at (50, 10),
        /// _currentPosition is (-50, -10); a move to (55, 12) shifts Location by (5, 2), which
        /// brings the pointer back to (50, 10) relative to the form.
        /// </summary>
        private void MonthCalOne_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Y < 26)
            {
                this.Location = new Point(this.Location.X + (_currentPosition.X + e.X), this.Location.Y + (_currentPosition.Y + e.Y));
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {

        }
        #endregion
    }
}

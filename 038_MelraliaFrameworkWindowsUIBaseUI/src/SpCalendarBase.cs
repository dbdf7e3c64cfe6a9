/*
 * Hosts a styled month-calendar child as a fixed-size control and reports a chosen date through
 * DateSelected, raised when a day is double-clicked or Enter is pressed inside the calendar. The
 * wanted date lives in m_SelectDate. The SetDate overloads funnel into SetDate(DateTime), which
 * stores it and forwards it to the calendar once a handle exists, and OnCreateControl forwards it
 * at creation. For IFocusableBase it reports focusability from Enabled and Visible and raises
 * EnterCell on entry. For IKeyboardBase it wraps each key event in Dz argument objects whose
 * Cancel flag becomes the original event's Handled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    /// <summary>
    /// SpCalendarForm의 Base 클래스인 Base.SpCalendarBase
    /// </summary>
    public class SpCalendarBase : Control, IControlBase, IFocusableBase, IKeyboardBase
    {
        public event CalendarBaseEventHandler DateSelected;

        /// <summary>
        /// Public and created with the instance, so callers can reach and restyle the child
        /// calendar directly; the constructor wires its events.
        /// </summary>
        public SpMonthCalendarBase calendar = new SpMonthCalendarBase();

        private DateTime m_SelectDate = DateTime.Today;

        /// <summary>
        /// Setting this only stores the value. Unlike SetDate it never forwards to the calendar, so
        /// a change made after creation shows only through a later SetDate call.
        /// </summary>
        public DateTime SelectDate
        {
            get { return m_SelectDate; }
            set { m_SelectDate = value; }
        }

        public SpCalendarBase()
        {
            // Layout is suspended while the child is configured and added, and ResumeLayout(false)
            // at the end resumes without forcing an immediate layout pass.
            SuspendLayout();

            this.calendar.ActiveMonth.Month = 4;
            this.calendar.ActiveMonth.Year = 2007;
            this.calendar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))),
                ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.calendar.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.calendar.Culture = new System.Globalization.CultureInfo("ko-KR");
            this.calendar.Footer.Font = new System.Drawing.Font("굴림", 9F,
                System.Drawing.FontStyle.Bold);
            this.calendar.Header.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))),
                ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.calendar.Header.Font = new System.Drawing.Font("돋움", 10.8F,
                System.Drawing.FontStyle.Bold);
            this.calendar.Header.MonthContextMenu = false;
            this.calendar.Header.MonthSelectors = false;
            this.calendar.Header.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))),
                ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.calendar.ImageList = null;
            this.calendar.MaxDate = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.calendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.calendar.Month.BackgroundImage = null;
            this.calendar.Month.Colors.Days.Date = System.Drawing.Color.FromArgb(((int)(((byte)(110)))),
                ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.calendar.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))),
                ((int)(((byte)(213)))), ((int)(((byte)(224)))));
            this.calendar.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(((int)(((byte)(197)))),
                ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.calendar.Month.Colors.Focus.Date = System.Drawing.Color.White;
            this.calendar.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))),
                ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.calendar.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(((int)(((byte)(95)))),
                ((int)(((byte)(97)))), ((int)(((byte)(135)))));
            this.calendar.Month.Colors.Selected.Date = System.Drawing.Color.Green;
            this.calendar.Month.Colors.Trailing.Date = System.Drawing.Color.FromArgb(((int)(((byte)(225)))),
                ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.calendar.Month.Colors.Weekend.Date = System.Drawing.Color.Red;
            this.calendar.Month.DateFont = new System.Drawing.Font("굴림", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.calendar.Month.Padding.Horizontal = 0;
            this.calendar.Month.Padding.Vertical = 0;
            this.calendar.Month.TextFont = new System.Drawing.Font("굴림", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // calendar_KeyDown reads SelectedDates[0] as the chosen date, relying on this
            // single-selection mode.
            this.calendar.SelectionMode = mcSelectionMode.One;
            this.calendar.SelectTrailingDates = false;
            this.calendar.ShowFooter = false;
            this.calendar.ShowToday = false;
            // The child's size matches the ClientSize set below, so the calendar fills this
            // control exactly.
            this.calendar.Size = new System.Drawing.Size(188, 196);
            this.calendar.TabIndex = 1;
            this.calendar.Weekdays.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))),
                ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.calendar.Weekdays.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))),
                ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.calendar.Weekdays.Font = new System.Drawing.Font("굴림", 9F);
            this.calendar.Weekdays.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))),
                ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.calendar.Weeknumbers.Font = new System.Drawing.Font("굴림", 9F);
            this.calendar.Weeknumbers.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))),
                ((int)(((byte)(179)))), ((int)(((byte)(200)))));

            // These two handlers are the only places in this class that raise DateSelected.
            this.calendar.DayDoubleClick += new DayClickEventHandler(this.calendar_DayDoubleClick); 
            this.calendar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.calendar_KeyDown);
            
            this.Controls.Add(calendar);

            base.ClientSize = new Size(188, 196);

            this.ResumeLayout(false);
        }

        private void calendar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter raises DateSelected; every other key is left to the calendar, since
            // e.Handled is not touched here.
            switch(e.KeyCode)
            {
                case Keys.Enter:
                    if (DateSelected != null)
                        DateSelected(this, new CalendarBaseEventArgs(this.calendar.SelectedDates[0]));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A double-click reports the clicked day from the event args, not the calendar's current
        /// selection.
        /// </summary>
        private void calendar_DayDoubleClick(object sender, DayClickEventArgs e)
        {
            if (DateSelected != null)
                DateSelected(this, new CalendarBaseEventArgs(e.Date));
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The stored date is pushed into the calendar when the control is created. Later SetDate
            // calls also pass it on once the handle exists.
            this.calendar.SelectDate(m_SelectDate);
        }

        public void SetDate(int year, int month, int day)
        {
            // Any zero part makes the call a silent no-op. Other invalid values, such as month 13,
            // make the DateTime constructor throw ArgumentOutOfRangeException.
            if (year != 0 && month != 0 && day != 0)
            {
                DateTime dt = new DateTime(year, month, day);
                SetDate(dt);
            }
        }

        public void SetDate(DateTime date)
        {
            // The field is written first so that OnCreateControl, if the handle is created later,
            // forwards the newest date.
            this.m_SelectDate = date;
            if (IsHandleCreated)
                this.calendar.SelectDate(m_SelectDate);
        }

        public void SetDate(string strDate)
        {
            // Expects yyyyMMdd: "19991231" splits into 1999, 12 and 31. Any other length is
            // ignored, and non-digit characters make int.Parse throw FormatException.
            if (strDate.Length == 8)
            {
                SetDate(new DateTime(int.Parse(strDate.Substring(0, 4)), int.Parse(strDate.Substring(4, 2)), int.Parse(strDate.Substring(6, 2))));
            }
        }

        #region IFocusableBase Implement
        public bool CanFocusing()
        {
            return Enabled && Visible;
        }

        #region DzMask 오류 처리용(?)

        public event DzErrorEventHandler DzError;

        /// <summary>
        /// DzError를 발생시킨다. 
        /// </summary>
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            // Subclasses raise DzError through this method; an override that skips the base call
            // suppresses the event.
            if (DzError != null)
                DzError(this, e);
        }
        #endregion

        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // Ignores pos and returns this control only while CanFocusing holds, otherwise null,
            // so callers can skip a hidden or disabled calendar.
            if (CanFocusing()) return this;
            return null;
        }

        /// <summary>
        /// MoveNext  대체 TextBox가 최대길이와 같을 때 Next컨트롤로 커서 이동시 false 값 리턴
        /// </summary>
        public bool CanMoveNext()
        {
            // 탭이동
            return true;
        }

        public event DzEventHandler EnterCell;

        protected override void OnEnter(EventArgs e)
        {
            // EnterCell runs before the base Enter handling, so its handlers see focus arriving
            // before Enter subscribers do.
            if (EnterCell != null) EnterCell(this, new DzEventArgs());
            base.OnEnter(e);
        }

        public event DzEventHandler LeaveCell;

        public event DzMoveFocusEventHandler MoveCell;

        /// <summary>
        /// pos is ignored; Focus is called directly.
        /// </summary>
        public void SetFocus(FocusPositionEnum pos)
        {
            // 무조건 포커싱 된다..
            Focus();
        }

        #endregion

        #region IKeyboardBase Implement
        /// <summary>
        /// Declared with the same name as Control.KeyDown, so code holding a SpCalendarBase
        /// reference subscribes to this event, which carries a DzKeyEventArgs.
        /// </summary>
        public event DzKeyEventHandler KeyDown;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            DzKeyEventArgs ex = new DzKeyEventArgs(e);
            if (KeyDown != null)
                KeyDown(this, ex);
            // Handled is overwritten from Cancel before base.OnKeyDown runs, so handlers of the
            // base event see the result; base handling still runs when Cancel is set.
            e.Handled = ex.Cancel;

            base.OnKeyDown(e);
        }

        public event DzKeyPressEventHandler KeyPress;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only KeyChar is passed on, so KeyPress handlers see the character but cannot read
            // the original args.
            DzKeyPressEventArgs ex = new DzKeyPressEventArgs(e.KeyChar);
            if (KeyPress != null)
                KeyPress(this, ex);
            e.Handled = ex.Cancel;

            base.OnKeyPress(e);
        }

        public event DzKeyEventHandler KeyUp;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            DzKeyEventArgs ex = new DzKeyEventArgs(e);
            if (KeyUp != null)
                KeyUp(this, ex);
            // Same Cancel-to-Handled step as in OnKeyDown, applied when the key is released.
            e.Handled = ex.Cancel;

            base.OnKeyUp(e);
        }
        #endregion
    }
}

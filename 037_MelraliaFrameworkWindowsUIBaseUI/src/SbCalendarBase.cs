/*
 * Hosts an SbMonthCalendarBase as a date picker: SetDate stores a date that reaches the inner
 * calendar once the handle exists, and a day double-click or Return raises DateSelected. Enter and
 * key events are relayed as Dz events whose Cancel flag becomes Handled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	public class CalendarBaseEventArgs : DzEventArgs
	{
		public string	strSelectDate;
		public DateTime SelectDate;

		/// <summary>
		/// Reads year, month and day at offsets 0, 5 and 8, so it expects a ten-character form with
		/// separators; shorter input makes Substring throw.
		/// </summary>
		public CalendarBaseEventArgs(string selectDate)
		{
			strSelectDate = selectDate.Substring(0, 4) + selectDate.Substring(5, 2) + selectDate.Substring(8, 2);
			SelectDate = Convert.ToDateTime(selectDate);
		}
		public CalendarBaseEventArgs(DateTime selectDate)
		{
			strSelectDate = selectDate.Year.ToString() + selectDate.Month.ToString("00") + selectDate.Day.ToString("00");
			SelectDate = selectDate;
		}
	}

	[ToolboxItem(false)]
	public class SbCalendarBase : Control, IControlBase, IFocusableBase, IKeyboardBase
	{
		#region 필드
		public event CalendarBaseEventHandler DateSelected;

		public SbMonthCalendarBase calendar = new SbMonthCalendarBase();
		DateTime m_SelectDate = DateTime.Today;
		public DateTime SelectDate
		{
			get { return m_SelectDate; }
			set { m_SelectDate = value; }
		}
		#endregion

		#region 생성자
		public SbCalendarBase()
		{
			// A selection reaches callers only through these two handlers.
			calendar.DayDoubleClick += new DayClickEventHandler(calendar_DayDoubleClick);
			calendar.KeyDown += new KeyEventHandler(calendar_KeyDown);

			calendar.BorderStyle = ButtonBorderStyle.None;
			calendar.Header.YearSelectors = false;
			calendar.Header.MonthSelectors = false;
			calendar.IsButtonExist = false;
			// The client area is sized to the calendar before the calendar is added.
			ClientSize = new Size(calendar.Size.Width, calendar.Size.Height);

			this.Controls.Add(calendar);
		}
		#endregion

		#region 이벤트 핸들러
		private void calendar_KeyDown(object sender, KeyEventArgs e)
		{
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Uses the first entry of the calendar's selection as the chosen date.
                    if (DateSelected != null)
                        DateSelected(this, new CalendarBaseEventArgs(calendar.SelectedDates[0]));
                    break;
            }
		}
		private void calendar_DayDoubleClick(object sender, DayClickEventArgs e)
		{
			if (DateSelected != null)
				DateSelected(this, new CalendarBaseEventArgs(e.Date));
		}
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// The stored date reaches the calendar here, at creation. Later SetDate calls
			// also pass it on once the handle exists.
			calendar.SelectDate(m_SelectDate);
		}
		#endregion

		#region Method
		public void SetDate(int year, int month, int day)
		{
			// A zero in any part makes the call do nothing; other invalid values make the DateTime
			// constructor throw ArgumentOutOfRangeException.
			if (year != 0 && month != 0 && day != 0)
			{
				DateTime selectDate = new DateTime(year, month, day);
				SetDate(selectDate);
			}
		}

		public void SetDate(DateTime date)
		{
			m_SelectDate = date;
			// Before the handle exists only the field changes, leaving OnCreateControl to push it.
			if (IsHandleCreated)
				calendar.SelectDate(m_SelectDate);
		}

		public void SetDate(string strDate)
		{
			// Accepts only an eight-character yyyyMMdd string and ignores any other length;
			// non-digit characters make int.Parse throw FormatException.
			if (strDate.Length == 8)
			{
				SetDate(new DateTime(int.Parse(strDate.Substring(0, 4)), int.Parse(strDate.Substring(4, 2)), int.Parse(strDate.Substring(6, 2))));
			}
		} 
		#endregion

		#region private controlbase interface
		public bool CanFocusing()
		{
			return this.Enabled && this.Visible;
		}

		public event DzErrorEventHandler DzError;

		protected virtual void OnDzError(DzErrorEventArgs e)
		{
			if (DzError != null)
				DzError(this, e);
		}
		#endregion

		#region private focusable interface
		public Control GetFocusControl(FocusPositionEnum pos)
		{
			// The requested position is ignored; the control itself is the only focus target.
			if(this.CanFocusing())
				return this;
			else
				return null;
		}

		public bool CanMoveNext()
		{
			return true;
		}

		public event DzEventHandler EnterCell;

		protected override void OnEnter(EventArgs e)
		{
			// EnterCell fires before base.OnEnter, so it runs ahead of the ordinary Enter event.
			if (EnterCell != null)
				EnterCell(this, new DzEventArgs());

			base.OnEnter(e);
		}

		public event DzEventHandler LeaveCell;

		public event DzMoveFocusEventHandler MoveCell;

		public void SetFocus(FocusPositionEnum pos)
		{
			this.Focus();
		}
		#endregion

		#region private keyboard interface
		/// <summary>
		/// Declaring KeyDown, KeyPress and KeyUp here hides Control's events of the same names for
		/// callers using this type.
		/// </summary>
		public event DzKeyEventHandler KeyDown;

		protected override void OnKeyDown(KeyEventArgs e)
		{
			DzKeyEventArgs ex = new DzKeyEventArgs(e);
			if (KeyDown != null)
				KeyDown(this, ex);

			// A subscriber that sets Cancel marks the key handled before base.OnKeyDown runs, and
			// that call still raises Control's own KeyDown.
			e.Handled = ex.Cancel;

			base.OnKeyDown(e);
		}

		public event DzKeyPressEventHandler KeyPress;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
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

			e.Handled = ex.Cancel;

			base.OnKeyUp(e);
		}
		#endregion
	}
}

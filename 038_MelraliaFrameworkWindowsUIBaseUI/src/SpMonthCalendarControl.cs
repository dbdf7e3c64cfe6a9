using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// Colours of the month area, named as MonthColors holds them.
	/// </summary>
	public enum mcMonthColor
	{
		DaysDate,
		DaysBackColor,
		FocusDate,
		FocusBackColor,
		FocusBorder,
		SelectedDate,
		SelectedBackColor,
		SelectedBorder,
		TrailingDate,
		WeekendDate
	}

	/// <summary>
	/// Self-drawn month calendar that SpCalendarBase and SbCalendarBase wrap: a header with
	/// month navigation, the weekday names of its culture, a six-week day grid and an optional
	/// footer with today's date.
	/// </summary>
	[ToolboxItem(false)]
	public class SpMonthCalendarBase : Control
	{
		public event DayClickEventHandler DayClick;
		public event DayClickEventHandler DayDoubleClick;
		public event DaySelectedEventHandler DaySelected;
		public event MonthChangedEventHandler MonthChanged;

		private readonly SelectedDatesCollection m_selectedDates;
		private DateTime m_focusDate = DateTime.Today;
		private CultureInfo m_culture = CultureInfo.CurrentCulture;

		public SpMonthCalendarBase()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			m_selectedDates = new SelectedDatesCollection(this);
			ActiveMonth = new ActiveMonth(this);
			Header = new CalendarHeader();
			Footer = new CalendarFooter();
			Month = new CalendarMonth();
			Weekdays = new CalendarWeekdays();
			Weeknumbers = new CalendarWeeknumbers();
			BorderColor = Color.Black;
			BorderStyle = ButtonBorderStyle.Solid;
			MinDate = new DateTime(1900, 1, 1);
			MaxDate = new DateTime(9999, 12, 31);
			SelectionMode = mcSelectionMode.One;
			SelectTrailingDates = true;
			ShowFooter = true;
			ShowToday = true;
			BackColor = Color.White;
			Size = new Size(188, 196);
		}

		#region Properties
		public ActiveMonth ActiveMonth { get; private set; }
		public CalendarHeader Header { get; private set; }
		public CalendarFooter Footer { get; private set; }
		public CalendarMonth Month { get; private set; }
		public CalendarWeekdays Weekdays { get; private set; }
		public CalendarWeeknumbers Weeknumbers { get; private set; }
		public Color BorderColor { get; set; }
		public ButtonBorderStyle BorderStyle { get; set; }
		public ImageList ImageList { get; set; }
		public DateTime MinDate { get; set; }
		public DateTime MaxDate { get; set; }
		public mcSelectionMode SelectionMode { get; set; }
		public bool SelectTrailingDates { get; set; }
		public bool ShowFooter { get; set; }
		public bool ShowToday { get; set; }

		public CultureInfo Culture
		{
			get { return m_culture; }
			set { m_culture = value ?? CultureInfo.CurrentCulture; Invalidate(); }
		}

		public SelectedDatesCollection SelectedDates
		{
			get { return m_selectedDates; }
		}
		#endregion

		#region Selection
		/// <summary>
		/// Selects one date, shows its month and moves the focus onto it.
		/// </summary>
		public void SelectDate(DateTime date)
		{
			date = date.Date;
			if (date < MinDate || date > MaxDate || SelectionMode == mcSelectionMode.None) return;
			if (SelectionMode == mcSelectionMode.One) m_selectedDates.Clear();
			m_selectedDates.Add(date);
			m_focusDate = date;
			ActiveMonth.Set(date.Year, date.Month);
			Invalidate();
			if (DaySelected != null) DaySelected(this, new DaySelectedEventArgs(new DateTime[] { date }));
		}

		private DateTime FirstShownDate
		{
			get
			{
				DateTime first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1);
				int offset = ((int)first.DayOfWeek - (int)m_culture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
				return first.AddDays(-offset);
			}
		}

		internal void OnActiveMonthChanged(int oldMonth, int oldYear)
		{
			Invalidate();
			if (MonthChanged != null) MonthChanged(this, new MonthChangedEventArgs(ActiveMonth.Month, ActiveMonth.Year));
		}

		private void MoveFocus(DateTime date)
		{
			if (date < MinDate || date > MaxDate) return;
			m_focusDate = date;
			ActiveMonth.Set(date.Year, date.Month);
			Invalidate();
		}
		#endregion

		#region Layout
		private int HeaderHeight { get { return Header.Font.Height + 8; } }
		private int WeekdaysHeight { get { return Weekdays.Font.Height + 4; } }
		private int FooterHeight { get { return ShowFooter ? Footer.Font.Height + 6 : 0; } }

		private Rectangle DaysArea
		{
			get
			{
				int top = HeaderHeight + WeekdaysHeight;
				return new Rectangle(Month.Padding.Horizontal, top + Month.Padding.Vertical,
					ClientSize.Width - 2 * Month.Padding.Horizontal,
					ClientSize.Height - top - FooterHeight - 2 * Month.Padding.Vertical);
			}
		}

		private Rectangle DayRect(int index)
		{
			Rectangle area = DaysArea;
			int w = area.Width / 7, h = area.Height / 6;
			return new Rectangle(area.X + (index % 7) * w, area.Y + (index / 7) * h, w, h);
		}

		private Rectangle PrevButton { get { return new Rectangle(2, 2, HeaderHeight - 4, HeaderHeight - 4); } }
		private Rectangle NextButton { get { return new Rectangle(ClientSize.Width - HeaderHeight + 2, 2, HeaderHeight - 4, HeaderHeight - 4); } }

		/// <summary>
		/// The date under a point of the day grid, or null.
		/// </summary>
		public DateTime? DateAt(Point pt)
		{
			if (!DaysArea.Contains(pt)) return null;
			for (int i = 0; i < 42; i++)
				if (DayRect(i).Contains(pt)) return FirstShownDate.AddDays(i);
			return null;
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			if (Month.BackgroundImage != null) g.DrawImage(Month.BackgroundImage, DaysArea);

			// header
			Rectangle header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
			using (Brush b = new SolidBrush(Header.BackColor1)) g.FillRectangle(b, header);
			DateTime first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1);
			TextRenderer.DrawText(g, first.ToString(m_culture.DateTimeFormat.YearMonthPattern, m_culture),
				Header.Font, header, Header.TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			if (Header.MonthSelectors || Header.YearSelectors)
			{
				DrawArrow(g, PrevButton, true);
				DrawArrow(g, NextButton, false);
			}

			// weekday names
			Rectangle days = DaysArea;
			int cw = days.Width / 7;
			Rectangle wd = new Rectangle(0, HeaderHeight, ClientSize.Width, WeekdaysHeight);
			using (Brush b = new SolidBrush(Weekdays.BackColor1)) g.FillRectangle(b, wd);
			using (Pen p = new Pen(Weekdays.BorderColor)) g.DrawLine(p, 0, wd.Bottom - 1, wd.Right, wd.Bottom - 1);
			for (int i = 0; i < 7; i++)
			{
				DayOfWeek dow = (DayOfWeek)(((int)m_culture.DateTimeFormat.FirstDayOfWeek + i) % 7);
				TextRenderer.DrawText(g, m_culture.DateTimeFormat.GetAbbreviatedDayName(dow), Weekdays.Font,
					new Rectangle(days.X + i * cw, wd.Y, cw, wd.Height), Weekdays.TextColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}

			// days
			DateTime start = FirstShownDate;
			for (int i = 0; i < 42; i++)
			{
				DateTime d = start.AddDays(i);
				Rectangle r = DayRect(i);
				bool trailing = d.Month != ActiveMonth.Month;
				Color fore = Month.Colors.Days.Date;
				if (d.DayOfWeek == DayOfWeek.Sunday || d.DayOfWeek == DayOfWeek.Saturday) fore = Month.Colors.Weekend.Date;
				MonthStateColors state = null;
				if (m_selectedDates.Contains(d)) state = Month.Colors.Selected;
				else if (Focused && d == m_focusDate) state = Month.Colors.Focus;
				if (state != null)
				{
					using (Brush b = new SolidBrush(state.BackColor)) g.FillRectangle(b, r);
					using (Pen p = new Pen(state.Border)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
					fore = state.Date;
				}
				if (trailing) fore = Month.Colors.Trailing.Date;
				if (ShowToday && d == DateTime.Today)
					using (Pen p = new Pen(Color.Red)) g.DrawRectangle(p, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
				TextRenderer.DrawText(g, d.Day.ToString(), Month.DateFont, r, fore,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}

			// footer
			if (ShowFooter)
			{
				Rectangle footer = new Rectangle(0, ClientSize.Height - FooterHeight, ClientSize.Width, FooterHeight);
				TextRenderer.DrawText(g, DateTime.Today.ToString(m_culture.DateTimeFormat.LongDatePattern, m_culture),
					Footer.Font, footer, Footer.TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}

			if (BorderStyle != ButtonBorderStyle.None)
				ControlPaint.DrawBorder(g, ClientRectangle, BorderColor, BorderStyle);
			base.OnPaint(e);
		}

		private void DrawArrow(Graphics g, Rectangle r, bool left)
		{
			int mx = r.X + r.Width / 2, my = r.Y + r.Height / 2, s = r.Height / 4;
			Point[] pts = left
				? new Point[] { new Point(mx - s, my), new Point(mx + s, my - s), new Point(mx + s, my + s) }
				: new Point[] { new Point(mx + s, my), new Point(mx - s, my - s), new Point(mx - s, my + s) };
			using (Brush b = new SolidBrush(Header.TextColor)) g.FillPolygon(b, pts);
		}
		#endregion

		#region Mouse and keyboard
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (Header.MonthSelectors || Header.YearSelectors)
			{
				// The arrows step a month, or a year when only the year selectors are on.
				int step = Header.MonthSelectors ? 1 : 12;
				if (PrevButton.Contains(e.Location)) { ActiveMonth.Add(-step); return; }
				if (NextButton.Contains(e.Location)) { ActiveMonth.Add(step); return; }
			}
			DateTime? d = DateAt(e.Location);
			if (d == null) return;
			if (d.Value.Month == ActiveMonth.Month || SelectTrailingDates) SelectDate(d.Value);
			if (DayClick != null) DayClick(this, new DayClickEventArgs(d.Value, e.Button));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			DateTime? d = DateAt(e.Location);
			if (d != null && DayDoubleClick != null) DayDoubleClick(this, new DayClickEventArgs(d.Value, e.Button));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left: MoveFocus(m_focusDate.AddDays(-1)); break;
				case Keys.Right: MoveFocus(m_focusDate.AddDays(1)); break;
				case Keys.Up: MoveFocus(m_focusDate.AddDays(-7)); break;
				case Keys.Down: MoveFocus(m_focusDate.AddDays(7)); break;
				case Keys.PageUp: MoveFocus(m_focusDate.AddMonths(-1)); break;
				case Keys.PageDown: MoveFocus(m_focusDate.AddMonths(1)); break;
				case Keys.Space: SelectDate(m_focusDate); break;
			}
			if (e.KeyCode >= Keys.PageUp && e.KeyCode <= Keys.Down && SelectionMode == mcSelectionMode.One)
				SelectDate(m_focusDate);
			base.OnKeyDown(e);
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		#endregion
	}

	#region Property holders
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ActiveMonth
	{
		private readonly SpMonthCalendarBase m_owner;
		private int m_month = DateTime.Today.Month, m_year = DateTime.Today.Year;

		internal ActiveMonth(SpMonthCalendarBase owner) { m_owner = owner; }

		public int Month { get { return m_month; } set { Set(m_year, value); } }
		public int Year { get { return m_year; } set { Set(value, m_month); } }

		internal void Set(int year, int month)
		{
			if (month < 1 || month > 12 || year < 1 || year > 9999 || (year == m_year && month == m_month)) return;
			int oldMonth = m_month, oldYear = m_year;
			m_year = year; m_month = month;
			m_owner.OnActiveMonthChanged(oldMonth, oldYear);
		}

		internal void Add(int months)
		{
			DateTime d = new DateTime(m_year, m_month, 1).AddMonths(months);
			Set(d.Year, d.Month);
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarHeader
	{
		public Color BackColor1 { get; set; } = SystemColors.ActiveCaption;
		public Font Font { get; set; } = Control.DefaultFont;
		public Color TextColor { get; set; } = SystemColors.ActiveCaptionText;
		public bool MonthContextMenu { get; set; } = true;
		public bool MonthSelectors { get; set; } = true;
		public bool YearSelectors { get; set; } = true;
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarFooter
	{
		public Font Font { get; set; } = Control.DefaultFont;
		public Color TextColor { get; set; } = Color.Black;
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarWeekdays
	{
		public Color BackColor1 { get; set; } = Color.White;
		public Color BorderColor { get; set; } = Color.Black;
		public Font Font { get; set; } = Control.DefaultFont;
		public Color TextColor { get; set; } = Color.Black;
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarWeeknumbers
	{
		public Font Font { get; set; } = Control.DefaultFont;
		public Color TextColor { get; set; } = Color.Black;
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarMonth
	{
		public Image BackgroundImage { get; set; }
		public MonthColors Colors { get; } = new MonthColors();
		public Font DateFont { get; set; } = Control.DefaultFont;
		public Font TextFont { get; set; } = Control.DefaultFont;
		public MonthPadding Padding { get; } = new MonthPadding();
	}

	public class MonthPadding
	{
		public int Horizontal { get; set; } = 2;
		public int Vertical { get; set; } = 2;
	}

	public class MonthColors
	{
		public MonthStateColors Days { get; } = new MonthStateColors { Date = Color.Black, BackColor = Color.White, Border = Color.White };
		public MonthStateColors Focus { get; } = new MonthStateColors { Date = Color.Black, BackColor = Color.LightBlue, Border = Color.Blue };
		public MonthStateColors Selected { get; } = new MonthStateColors { Date = Color.White, BackColor = Color.SteelBlue, Border = Color.Navy };
		public MonthStateColors Trailing { get; } = new MonthStateColors { Date = Color.Gray };
		public MonthStateColors Weekend { get; } = new MonthStateColors { Date = Color.Red };
	}

	public class MonthStateColors
	{
		public Color Date { get; set; }
		public Color BackColor { get; set; }
		public Color Border { get; set; }
	}

	[TypeConverter(typeof(DateItemTypeConverter))]
	public class DateItem
	{
		public DateTime Date { get; set; }
	}
	#endregion

	#region Event args
	public class DayEventArgs : EventArgs
	{
		public DayEventArgs(DateTime date) { Date = date; }
		public DateTime Date { get; private set; }
	}

	public class DayClickEventArgs : DayEventArgs
	{
		public DayClickEventArgs(DateTime date, MouseButtons button) : base(date) { Button = button; }
		public MouseButtons Button { get; private set; }
	}

	public class DayMouseMoveEventArgs : DayClickEventArgs
	{
		public DayMouseMoveEventArgs(DateTime date, MouseButtons button) : base(date, button) { }
	}

	public class DayRenderEventArgs : DayEventArgs
	{
		public DayRenderEventArgs(Graphics graphics, Rectangle rect, DateTime date) : base(date) { Graphics = graphics; ClipRectangle = rect; }
		public Graphics Graphics { get; private set; }
		public Rectangle ClipRectangle { get; private set; }
	}

	public class DayQueryInfoEventArgs : DayEventArgs
	{
		public DayQueryInfoEventArgs(DateItem info, DateTime date) : base(date) { Info = info; }
		public DateItem Info { get; private set; }
	}

	public class DayStateChangedEventArgs : DayEventArgs
	{
		public DayStateChangedEventArgs(DateTime date, mcDayState oldState, mcDayState newState) : base(date) { OldState = oldState; NewState = newState; }
		public mcDayState OldState { get; private set; }
		public mcDayState NewState { get; private set; }
	}

	public class DayDragDropEventArgs : DayEventArgs
	{
		public DayDragDropEventArgs(IDataObject data, int keyState, DateTime date) : base(date) { Data = data; KeyState = keyState; }
		public IDataObject Data { get; private set; }
		public int KeyState { get; private set; }
	}

	public class DaySelectedEventArgs : EventArgs
	{
		public DaySelectedEventArgs(DateTime[] days) { Days = days; }
		public DateTime[] Days { get; private set; }
	}

	public class MonthChangedEventArgs : EventArgs
	{
		public MonthChangedEventArgs(int month, int year) { Month = month; Year = year; }
		public int Month { get; private set; }
		public int Year { get; private set; }
	}

	public class BeforeMonthChangedEventArgs : MonthChangedEventArgs
	{
		public BeforeMonthChangedEventArgs(int month, int year) : base(month, year) { }
		public bool Cancel { get; set; }
	}

	public class ClickEventArgs : EventArgs
	{
		public ClickEventArgs(MouseButtons button) { Button = button; }
		public MouseButtons Button { get; private set; }
	}

	public class CalendarColorEventArgs : EventArgs
	{
		public CalendarColorEventArgs(mcCalendarColor color) { Color = color; }
		public mcCalendarColor Color { get; private set; }
	}

	public class KeyboardChangedEventArgs : EventArgs
	{
		public KeyboardChangedEventArgs(mcKeyboard key) { Key = key; }
		public mcKeyboard Key { get; private set; }
	}

	public class WeekdayClickEventArgs : ClickEventArgs
	{
		public WeekdayClickEventArgs(DayOfWeek day, MouseButtons button) : base(button) { Day = day; }
		public DayOfWeek Day { get; private set; }
	}

	public class WeekdayPropertyEventArgs : EventArgs
	{
		public WeekdayPropertyEventArgs(mcWeekdayProperty property) { Property = property; }
		public mcWeekdayProperty Property { get; private set; }
	}
	#endregion
}

/*
 * Shows a borderless two-calendar form for picking a date range: the left calendar holds the start
 * date and the right calendar holds the end date. Preset buttons write both calendars at once, and
 * the twelve month buttons can also be pressed and dragged across to pick a span of months in the
 * year of _maintDt. OnLoad sets _maintDt from the left calendar's selection, or from
 * AccountingStartDay when that is set, so the presets that read it depend on the form having
 * loaded. When the form closes and m_bClose is still true, DateSelected carries the first selected
 * date of each calendar. Escape, the close picture and the close button clear m_bClose, so no
 * event is raised. Pressing and moving in the top 26 pixels drags the window.
 */
#pragma warning disable 108 // new keyword hiding

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Melralia.Fuzzy.Windows.Drawing;
	using Melralia.Fuzzy.Windows.UI.UIElements;
	using Melralia.Framework.Windows.UI.BaseUIElements;

	internal class MonthCalTwo : System.Windows.Forms.Form
	{

		#region EventHandler
		/// <summary>
		/// Backing delegate for DateSelected. It is invoked by _formClosed and by
		/// CallEventDateSelecte, and both pass the first selected date of the left and right
		/// calendars.
		/// </summary>
		private SydaZaCalendarEventHandler sydaZaCalendarEventHandler;
		/// <summary>
		/// Raised with the start and end dates when the form closes with m_bClose still true.
		/// </summary>
		public event SydaZaCalendarEventHandler DateSelected
		{
			add
			{
				sydaZaCalendarEventHandler += value;
			}
			remove
			{
				sydaZaCalendarEventHandler -= value;
			}
		}
		#endregion

		#region Field

		/// <summary>
		/// Form-relative x where the press on a month button started: the button's Location.X plus
		/// the mouse X inside it. button_MouseMove tests it against each button's Left and Right.
		/// </summary>
		private int _monthDragPointX;
		/// <summary>
		/// While true, closing the form raises DateSelected. The Escape key, the close picture and
		/// btClose set it to false, and only the Bclose setter sets it back.
		/// </summary>
		private bool m_bClose = true;
		/// <summary>
		/// Holds the negated mouse position from a header press. MonthCalTwo_OnMouseMove adds it to
		/// later mouse positions to get the distance the window must move.
		/// </summary>
		private Point _currentPosition;
		private Point m_StartPoint;
		private Control m_SelectCtrl;

		/// <summary>
		/// Start and end dates last assigned through the properties. The getters return these
		/// fields, not later changes made in the calendars, while DateSelected reads the calendars
		/// directly.
		/// </summary>
		private DateTime m_StartDate = System.DateTime.Today;
		private DateTime m_EndDate = System.DateTime.Today;

		private Rectangle m_closeRect;
		/// <summary>
		/// Area between each calendar's two month-arrow buttons, given in that calendar's own
		/// coordinates so it can be tested against the calendar's MouseClick position.
		/// </summary>
		private Rectangle _monthTextAreaLeft;
		private Rectangle _monthTextAreaRight;

		private Image _headerImage;
		private Image top_rbtn_close_normal;
		private Image top_rbtn_close_over;
		private Image top_rbtn_close_click;

		private Font _headerFont;

		private Pen m_Pen = new Pen(Color.FromArgb(255, 120, 120, 120), 1.0f);
		/// <summary>
		/// Raw accounting day strings in yyyyMMdd form. An empty string means unset, and the parsed
		/// DateTime fields below are then left alone.
		/// </summary>
		private string m_accountingStartDay = string.Empty;
		private string m_accountingEndDay = string.Empty;
		private DateTime m_accountingStartDate;
		private DateTime m_accountingEndDate;

		/// <summary>
		/// True from a left press on a month button until the next mouse up on one. It gates all
		/// drag handling in button_MouseMove.
		/// </summary>
		private bool _isMonthButtonIn = false;
		private bool _isMonthButtonDrag = false;
		/// <summary>
		/// Month numbers (1 to 12) of the buttons where a drag started and where it currently ends.
		/// Zero means none, and _month_MouseUp sets both back to zero.
		/// </summary>
		private int _month_down;
		private int _month_up;
		/// <summary>
		/// Base date whose Year is used by the quarter, half-year, single-month and drag
		/// selections. Its full date starts the range chosen by _fromToday.
		/// </summary>
		private DateTime _maintDt;

		private System.ComponentModel.IContainer components = null;

		#region Button
		/// <summary>
		/// Right calendar, which holds the end date of the range.
		/// </summary>
		private Melralia.Framework.Windows.UI.BaseUIElements.SpMonthCalendarBase monthCalendarBase2;
		/// <summary>
		/// Left calendar, which holds the start date of the range.
		/// </summary>
		private Melralia.Framework.Windows.UI.BaseUIElements.SpMonthCalendarBase monthCalendarBase1;
		private SydaZaButton btSelect;
		private SydaZaButton btClose;
		private SydaZaButton btLeftYear;
		private SydaZaButton btRightYear;
		private SydaZaButton btRightMonth;
		private SydaZaButton btLeftMonth;
		private SydaZaButton btLeftMonth2;
		private SydaZaButton btRightMonth2;
		private SydaZaButton btRightYear2;
		private SydaZaButton btLeftYear2;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// The twelve month buttons in order, so index i is month i + 1. SelectMonthButton relies
		/// on this order. The drag loops also rely on the buttons lying left to right at x = 8, 41,
		/// …, 371, each 31 wide with 2-pixel gaps.
		/// </summary>
		private List<SydaZaCalendarTypeButton> _monthButtonList;

		/// <summary>
		/// Preset range buttons. Each Click handler selects a start date in the left calendar and
		/// an end date in the right calendar.
		/// </summary>
		private SydaZaCalendarTypeButton _beforeBtn;
		private SydaZaCalendarTypeButton _weekBtn;
		private SydaZaCalendarTypeButton _beforeWeekBtn;
		private SydaZaCalendarTypeButton _curMonth;
		private SydaZaCalendarTypeButton _beforeMonth;
		private SydaZaCalendarTypeButton _fromToday;
		private SydaZaCalendarTypeButton _quarter1;
		private SydaZaCalendarTypeButton _quarter2;
		private SydaZaCalendarTypeButton _quarter3;
		private SydaZaCalendarTypeButton _quarter4;
		private SydaZaCalendarTypeButton _half1;
		private SydaZaCalendarTypeButton _half2;
		private SydaZaCalendarTypeButton _month1;
		private SydaZaCalendarTypeButton _month2;
		private SydaZaCalendarTypeButton _month3;
		private SydaZaCalendarTypeButton _month4;
		private SydaZaCalendarTypeButton _month5;
		private SydaZaCalendarTypeButton _month6;
		private SydaZaCalendarTypeButton _month7;
		private SydaZaCalendarTypeButton _month8;
		private SydaZaCalendarTypeButton _month9;
		private SydaZaCalendarTypeButton _month10;
		private SydaZaCalendarTypeButton _month11;
		private SydaZaCalendarTypeButton _month12;
		private SydaZaCalendarTypeButton _toDayBtn;
		#endregion
		#region Year,Month Combo

		/// <summary>
		/// One month dropdown per calendar. Each opens over its calendar's month text, and its
		/// Closed handler moves that calendar to the chosen month.
		/// </summary>
		private MonthCalMonthDropdown _monthDropdownLeft;
		private MonthCalMonthDropdown _monthDropdownRight;
		#endregion
		#endregion

		#region Property
		/// <summary>
		/// Lets the caller turn off or restore the DateSelected call made on close.
		/// </summary>
		public bool Bclose
		{
			get { return m_bClose; }
			set { m_bClose = value; }
		}

		/// <summary>
		/// Setting the start point also resizes the form to 409x356 and moves it there, through
		/// SetAutoLocation.
		/// </summary>
		public Point StartPoint
		{
			get { return m_StartPoint; }
			set
			{
				m_StartPoint = value;
				SetAutoLocation();

			}
		}

		public System.Windows.Forms.Control SelectCtrl
		{
			get { return m_SelectCtrl; }
			set { m_SelectCtrl = value; }
		}

		/// <summary>
		/// Besides storing the value, the setter selects it in the left calendar, so the form opens
		/// on the caller's start date.
		/// </summary>
		public System.DateTime StartDate
		{
			get { return m_StartDate; }
			set
			{
				m_StartDate = value;
				this.monthCalendarBase1.SelectDate(m_StartDate);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Same as StartDate, but for the right calendar.
		/// </summary>
		public System.DateTime EndDate
		{
			get { return m_EndDate; }
			set
			{
				m_EndDate = value;
				this.monthCalendarBase2.SelectDate(m_EndDate);
				this.Invalidate();

			}
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Images and the header font are loaded before InitializeComponent. Everything after
		/// InitializeComponent reads controls or positions that the designer code creates.
		/// </summary>
		public MonthCalTwo()
		{
			this._headerImage = MelraliaGraphics.GetImage(ImageEnum.btn_title_bg);
			#region Calendar Image
			this._headerFont = new System.Drawing.Font("굴림체", 9, System.Drawing.FontStyle.Regular);

			// Goes through the property, so the form is also invalidated.
			this.CloseBtnState = State.Normal;
			this.top_rbtn_close_normal = MelraliaGraphics.GetImage(ImageEnum.MonthCal_close_n);
			this.top_rbtn_close_over = MelraliaGraphics.GetImage(ImageEnum.MonthCal_clsoe_o);
			this.top_rbtn_close_click = MelraliaGraphics.GetImage(ImageEnum.MonthCal_close_cm);
			#endregion
			this._monthButtonList = new List<SydaZaCalendarTypeButton>();

			InitializeComponent();

			// The close picture starts with its normal image. The four pictureBox1 handlers swap
			// it on hover, press and leave.
			this.pictureBox1.Image = this.top_rbtn_close_normal;
			this.FormClosed += new FormClosedEventHandler(_formClosed);

			this.ShowInTaskbar = false;
			this.DoubleBuffered = true;
			// Set after InitializeComponent so it replaces the designer's Text. OnPaint draws this
			// value as the header title.
			this.Text = "기간선택";
			this.m_closeRect = new Rectangle(new System.Drawing.Point(this.ClientRectangle.X + 364, this.ClientRectangle.Y + 2), new Size(41, 22));

			#region MonthButton

			// The list must be filled after InitializeComponent. Before that call the month fields
			// are still null.
			this._monthButtonList.Add(this._month1);
			this._monthButtonList.Add(this._month2);
			this._monthButtonList.Add(this._month3);
			this._monthButtonList.Add(this._month4);
			this._monthButtonList.Add(this._month5);
			this._monthButtonList.Add(this._month6);
			this._monthButtonList.Add(this._month7);
			this._monthButtonList.Add(this._month8);
			this._monthButtonList.Add(this._month9);
			this._monthButtonList.Add(this._month10);
			this._monthButtonList.Add(this._month11);
			this._monthButtonList.Add(this._month12);

			// These handlers come on top of each button's designer Click handler, so a plain click
			// runs both _month_MouseDown/_month_MouseUp and the matching _monthN_Click.
			foreach (SydaZaCalendarTypeButton button in this._monthButtonList)
			{
				button.MouseDown += new MouseEventHandler(this._month_MouseDown);
				button.MouseUp += new MouseEventHandler(this._month_MouseUp);
				button.MouseMove += new MouseEventHandler(this.button_MouseMove);
			}

			//TextAreaRect
			this._monthTextAreaLeft = new Rectangle(this.btLeftMonth.Right - this.monthCalendarBase1.Location.X, this.btLeftMonth.Top - this.monthCalendarBase1.Location.Y, this.btRightMonth.Left - this.btLeftMonth.Right, this.btLeftMonth.Height);
			// With the designer layout, the left area is (136 - 2, 121 - 116, 158 - 136, 21) =
			// (134, 5, 22, 21). The right area is (352 - 219, 5, 374 - 352, 21) = (133, 5, 22,
			// 21). Moving the arrow buttons or calendars moves these click zones too.
			this._monthTextAreaRight = new Rectangle(this.btLeftMonth2.Right - this.monthCalendarBase2.Location.X, this.btLeftMonth2.Top - this.monthCalendarBase2.Location.Y, this.btRightMonth2.Left - this.btLeftMonth2.Right, this.btLeftMonth2.Height);
			
			// MonthDropdown

			this._monthDropdownLeft = new MonthCalMonthDropdown(0, 1);
			// Both dropdowns are shown relative to their calendar at (124, 26), just below the
			// header row.
			this._monthDropdownRight = new MonthCalMonthDropdown(0, 1);

			this._monthDropdownLeft.Closed += new ToolStripDropDownClosedEventHandler(_monthDropdownLeft_Closed);
			this._monthDropdownRight.Closed += new ToolStripDropDownClosedEventHandler(_monthDropdownRight_Closed);

			// MouseClick on a calendar opens its month dropdown only when the click falls in the
			// text area computed above.
			this.monthCalendarBase1.MouseClick += new MouseEventHandler(monthCalendarBase1_Click);
			this.monthCalendarBase2.MouseClick += new MouseEventHandler(monthCalendarBase2_Click);
			#endregion

			// Window dragging is handled on the form itself, so it only works where no child
			// control covers the header band.
			this.MouseDown += new MouseEventHandler(MonthCalTwo_OnMouseDown);
			this.MouseMove += new MouseEventHandler(MonthCalTwo_OnMouseMove);
		}
		#endregion

			#region Private Event(MonthMoving, MonthButtonMouse,YearMonthDropdown)

		/// <summary>
		/// Only a left press in the top 26 pixels, the band where the title bar image is drawn,
		/// starts a window drag.
		/// </summary>
		private void MonthCalTwo_OnMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (e.Y < 26)
				{
					// Stored negated so the move handler can add it. For example, a press at (100,
					// 10) stores (-100, -10).
					_currentPosition = new Point(-e.X, -e.Y);
				}
			}
		}

		/// <summary>
		/// Moves the window while the left button is held and the pointer stays in the header band.
		/// Leaving the band stops the drag.
		/// </summary>
		private void MonthCalTwo_OnMouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (e.Y < 26)
				{
					// Offset is current minus pressed position. Continuing the example, a move to
					// (105, 12) shifts Location by (5, 2).
					this.Location = new Point((Location.X + (_currentPosition.X + e.X)), (Location.Y + (_currentPosition.Y + e.Y)));
				}
			}
		}

		/// <summary>
		/// 좌측 MonthCalendar 년, 월을 클릭했을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendarBase1_Click(object sender, MouseEventArgs e)
		{
			// e is in calendar coordinates, matching how _monthTextAreaLeft was built.
			if (this._monthTextAreaLeft.Contains(e.X,e .Y))
			{
				this._monthDropdownLeft.Show(this.monthCalendarBase1, new Point(124, 26));
			}
		}

		/// <summary>
		/// 우측 MonthCalendar 년, 월을 클릭했을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendarBase2_Click(object sender, MouseEventArgs e)
		{
			if (this._monthTextAreaRight.Contains(e.X, e.Y))
			{
				this._monthDropdownRight.Show(this.monthCalendarBase2, new Point(124, 26));
			}
		}

		/// <summary>
		/// 왼쪽 월 선택 했을때
		///	
		/// 기존 캘린더 선택된 날짜의 월, 연도 차이를 구한 후 그 값을 선택된 월, 연도 차이만큼 더함
		/// 월 기준이므로 같은 날을 기준으로 월 dropdown 값을 찾음(ex. 7월 12일 + (6월 - 7월) = 6월 12일
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _monthDropdownLeft_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// A SelectedValue of 0 is treated as no choice, so the calendar is left as it was.
			if (this._monthDropdownLeft.SelectedValue == 0)
			{
				return;
			}
			// Reads the first selected date, so the calendar must have at least one selected date.
			DateTime selectedMonth = this.monthCalendarBase1.SelectedDates[0];

			// AddMonths clamps the day when the target month is shorter. For example, January 31
			// with month 2 chosen gives AddMonths(1), which is February 28 or 29.
			this.monthCalendarBase1.SelectDate(selectedMonth.AddMonths(this._monthDropdownLeft.SelectedValue - selectedMonth.Month));
			this.monthCalendarBase1.Focus();
		}

		/// <summary>
		/// 오른쪽 월 선택시
		///	
		/// 기존 캘린더 선택된 날짜의 월, 연도 차이를 구한 후 그 값을 선택된 월, 연도 차이만큼 더함
		/// 월 기준이므로 같은 날을 기준으로 월 dropdown 값을 찾음(ex. 7월 12일 + (6월 - 7월) = 6월 12일
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _monthDropdownRight_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Mirror of the left handler for the right calendar.
			if (this._monthDropdownRight.SelectedValue == 0)
			{
				return;
			}
			DateTime selectedMonth = this.monthCalendarBase2.SelectedDates[0];

			// Same month-difference step as the left side, with the same clamping of the day.
			this.monthCalendarBase2.SelectDate(selectedMonth.AddMonths(this._monthDropdownRight.SelectedValue - selectedMonth.Month));
			this.monthCalendarBase2.Focus();
		}


		/// <summary>
		/// Runs only during a month-button press. The mouse stays captured by the pressed button,
		/// so sender is the button where the drag began and e.X is relative to it. This handler
		/// only repaints the highlight and sets _month_up; the dates are applied by _month_MouseUp.
		/// </summary>
		private void button_MouseMove(object sender, MouseEventArgs e)
		{
			if (this._isMonthButtonIn)
			{
				SydaZaCalendarTypeButton _btn = (SydaZaCalendarTypeButton)sender;

				bool leftDrag = false;

				Point tempPoint = _btn.Location;

				// pt is built from the drag positions but not read further here.
				Point pt = new Point(tempPoint.X + e.X, this._monthDragPointX);

				// Converts the pointer to form x so it can be compared with every button's Left
				// and Right.
				int currentDragPosition = tempPoint.X + e.X;

				//왼쪽으로 드래그
				if (this._monthDragPointX > currentDragPosition)
				{
					leftDrag = true;
				}

				int i;
				// Rightward drag (or no movement). Buttons before the start button are reset, the
				// start button through the end button are highlighted, and buttons after the end
				// are reset.
				if (!leftDrag)
				{
					// Example: a press at x 80 (3월, 74–105) dragged to x 150 (5월, 140–171).
					// Indexes 0–1 are reset, 2–4 are highlighted with _month_up = 5, and 5–11 are
					// reset.
					for (i = 0; i < this._monthButtonList.Count; i++)
					{
						//드래그 시작한 버튼 체크
						if (this._monthButtonList[i].Left <= this._monthDragPointX && this._monthButtonList[i].Right >= this._monthDragPointX)
						{
							this._isMonthButtonDrag = true;

							//마우스 드래그 종료 버튼 까지 버튼 상태 변경
							for (; i < this._monthButtonList.Count; i++)
							{
								this._monthButtonList[i].ButtonState = SydaZaCalendarEnums.ButtonState.MouseDown;
								this._monthButtonList[i].ButtonSelected = true;

								//버튼이 끝날때
								if ((this._monthButtonList[i].Left <= currentDragPosition && this._monthButtonList[i].Right >= currentDragPosition) || (this._monthButtonList[i].Left > currentDragPosition && this._monthButtonList[i].Right > currentDragPosition))
								{
									this._month_up = this._monthButtonList[i].Month;

									// Steps past the end button before breaking, so the reset
									// below starts at the next button.
									i++;
									break;
								}
							}
						}

						//마지막 버튼이면 break;
						if (i == 12)
						{
							// i is 12 once the inner loop has reached the end of the list. The
							// index would then be out of range for the reset below.
							break;
						}

						this._monthButtonList[i].ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
						this._monthButtonList[i].ButtonSelected = false;
					}
				}
				else    //왼쪽으로 드래그
				{
					// Leftward drag: the pointer is the low end. The loop finds the button under
					// the pointer, takes its month as _month_up, and highlights up to the start
					// button. Buttons outside that span are reset.
					for (i = 0; i < this._monthButtonList.Count; i++)
					{
						//드래그 종료 버튼 체크
						if (this._monthButtonList[i].Left <= currentDragPosition && this._monthButtonList[i].Right >= currentDragPosition)
						{
							this._isMonthButtonDrag = true;

							this._month_up = this._monthButtonList[i].Month;

							//마우스 드래그 시작 버튼 까지 버튼 상태 변경
							for (; i < this._monthButtonList.Count; i++)
							{
								this._monthButtonList[i].ButtonState = SydaZaCalendarEnums.ButtonState.MouseDown;
								this._monthButtonList[i].ButtonSelected = true;

								//버튼이 끝날때
								if ((this._monthButtonList[i].Left <= this._monthDragPointX && this._monthButtonList[i].Right >= this._monthDragPointX) || (this._monthButtonList[i].Left > this._monthDragPointX && this._monthButtonList[i].Right > this._monthDragPointX))
								{
									i++;
									break;
								}
							}
						}

						//마지막 버튼이면 break;
						if (i == 12)
						{
							break;
						}
						this._monthButtonList[i].ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
						this._monthButtonList[i].ButtonSelected = false;
					}
				}
			}
		}


		/// <summary>
		/// 각 월 버튼을 눌렀을때
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _month_MouseDown(object sender, MouseEventArgs e)
		{
			// Highlights the pressed button and clears any other highlighted button. Matching is
			// done on the button Text.
			foreach (SydaZaCalendarTypeButton _button in this._monthButtonList)
			{
				//해당 버튼만 ButtonState를 MouseDown
				if (((SydaZaCalendarTypeButton)sender).Text == _button.Text)
				{
					((SydaZaCalendarTypeButton)sender).ButtonState = SydaZaCalendarEnums.ButtonState.MouseDown;
					((SydaZaCalendarTypeButton)sender).ButtonSelected = true;
				}
				// 나머지 버튼은 Normal로 아직 버튼 Drag하지 않았을경우 용
				else if (_button.ButtonSelected)
				{
					_button.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
					_button.ButtonSelected = false;
				}
			}

			// Only a left press records the start month and position and arms the drag. Other
			// buttons still change the highlight above.
			if (e.Button == MouseButtons.Left)
			{
				this._month_down = ((SydaZaCalendarTypeButton)sender).Month;
				this._monthDragPointX = ((SydaZaCalendarTypeButton)sender).Location.X + e.X;
				this._isMonthButtonIn = true;
			}
		}

		/// <summary>
		/// 각 월 버튼을 눌렀다 땠을때
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _month_MouseUp(object sender, MouseEventArgs e)
		{
			//드래그를 했으면
			if (this._isMonthButtonIn && this._month_down != this._month_up && this._month_up > 0 && this._month_down > 0)
			{

				// The condition above runs only when a real drag ended on a different month, with
				// both months set. A plain click leaves _month_up at 0 and is handled by the
				// button's Click handler instead.
				int tempVar;
				//왼쪽으로 드래그 했으면
				if (this._month_down > this._month_up)
				{
					tempVar = this._month_down;
					this._month_down = this._month_up;
					this._month_up = tempVar;
				}

				// Last day of the end month in the base year, so February gives 28 or 29.
				int maxday = DateTime.DaysInMonth(this._maintDt.Year, this._month_up);

				DateTime dt1 = new DateTime(this._maintDt.Year, this._month_down, 1);
				this.monthCalendarBase1.SelectDate(dt1);
				this.monthCalendarBase1.Focus();

				DateTime dt2 = new DateTime(this._maintDt.Year, this._month_up, maxday);

				this.monthCalendarBase2.SelectDate(dt2);
				this.monthCalendarBase2.Focus();
			}
			// Clears the drag state on every mouse up, whether or not a range was applied.
			this._month_down = 0;
			this._month_up = 0;
			this._isMonthButtonIn = false;
		}
		#endregion

		#region override(Start , Paint)
		/// <summary>
		/// Fires after any close path. The event is skipped when m_bClose was cleared by Escape,
		/// the close picture or btClose.
		/// </summary>
		void _formClosed(object sender, FormClosedEventArgs e)
		{
			if (m_bClose)
			{
				if (null != sydaZaCalendarEventHandler)
					sydaZaCalendarEventHandler(this, new SydaZaCalendarEventArgs(this.monthCalendarBase1.SelectedDates[0], this.monthCalendarBase2.SelectedDates[0]));
			}
		}

		/// <summary>
		/// base.OnLoad runs first and raises Load, so MonthCalTwo_Load positions the form before
		/// _maintDt is set here.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Defaults the base date to the left calendar's current selection, which is the
			// StartDate value if the caller set it before showing.
			this._maintDt = this.monthCalendarBase1.SelectedDates[0];
			if (!string.IsNullOrEmpty(this.AccountingStartDay))
			{
				// A set AccountingStartDay overrides the default. ParseExact throws a
				// FormatException if the text is not exactly yyyyMMdd.
				this._maintDt = DateTime.ParseExact(this.AccountingStartDay, "yyyyMMdd", null);
			}

			return;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			#region Draw Lines
			// 2-pixel border around the whole form.
			e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(78, 92, 119)), 2.0f), new Rectangle(1, 1, this.Width - 2, this.Height - 2));
			// Tiles the header image across the top from x = 2, one image width at a time.
			for (int i = 2; i < this.Width - 4; i += this._headerImage.Width)
			{
				e.Graphics.DrawImage(this._headerImage, i, 2);
			}
			// Draws one more copy right-aligned at Width - 4 - image width, so the right end is
			// filled up to the border.
			e.Graphics.DrawImage(this._headerImage, this.Width - 4 - this._headerImage.Width, 2);

			// Background bands behind the button rows. Preset rows are at y 33 and 58 (band
			// 28–83), the month row is at y 87 (band 84–114), and the lines at 83, 84 and 114
			// separate them.
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(214, 219, 229)), ClientRectangle.X + 2, ClientRectangle.Top + 2 + 26, ClientRectangle.Width - 4, 55);
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(198, 198, 205)), ClientRectangle.X + 2, ClientRectangle.Top + 57 + 26, ClientRectangle.Width - 4, 1);

			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(214, 219, 229)), ClientRectangle.X + 2, ClientRectangle.Top + 58 + 26, ClientRectangle.Width - 4, 30);
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(230, 233, 239)), ClientRectangle.X + 2, ClientRectangle.Top + 58 + 26, ClientRectangle.Width - 4, 1);

			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(163, 179, 206)), ClientRectangle.X + 2, ClientRectangle.Top + 88 + 26, ClientRectangle.Width - 4, 1);

			// Footer line and band behind the select and close buttons at y 322. With the
			// 356-pixel height this band starts at y 314.
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(198, 198, 205)), ClientRectangle.X + 2, ClientRectangle.Height - 44, ClientRectangle.Width - 4, 1);
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(241, 241, 240)), ClientRectangle.X + 2, ClientRectangle.Height - 42, ClientRectangle.Width - 4, 40);

			// Vertical strip between the calendars. The left calendar ends at x 190 and the right
			// one starts at x 219, so x 191–218 is covered.
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(214, 219, 229)), ClientRectangle.X + 191, ClientRectangle.Top + 89 + 26, 1, 197);
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(240, 242, 247)), ClientRectangle.X + 192, ClientRectangle.Top + 89 + 26, 25, 196);
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(214, 219, 229)), ClientRectangle.X + 217, ClientRectangle.Top + 89 + 26, 1, 197);
			#endregion

			#region Draw Text
			// Title text, drawn in white over the header image.
			e.Graphics.DrawString(this.Text, this._headerFont, new SolidBrush(Color.White), ClientRectangle.X + 9, ClientRectangle.Y + 9);
			#endregion
		}
		#endregion

	
		#region SetLocation
		/// <summary>
		/// The fixed size equals the designer ClientSize, which is the whole form because the
		/// border style is None.
		/// </summary>
		public void SetAutoLocation()
		{
			Size = new System.Drawing.Size(409, 356);
			Location = m_StartPoint;
		}
		#endregion

		#region Calendar EventHandler
		/// <summary>
		/// Raises DateSelected from the current calendars the same way _formClosed does, and always
		/// returns true.
		/// </summary>
		private bool CallEventDateSelecte()
		{
			if (null != sydaZaCalendarEventHandler)
				sydaZaCalendarEventHandler(this, new SydaZaCalendarEventArgs(this.monthCalendarBase1.SelectedDates[0], this.monthCalendarBase2.SelectedDates[0]));
			return true;
		}
		#endregion
		#region AccountingDate
		/// <summary>
		/// Parses a yyyyMMdd string into m_accountingStartDate. Null or empty leaves the previous
		/// value, and a bad format throws a FormatException.
		/// </summary>
		private void SetAccountStartDate(string date)
		{
			if (!string.IsNullOrEmpty(date))
			{
				m_accountingStartDate = DateTime.ParseExact(date, "yyyyMMdd", null);
			}
		}
		/// <summary>
		/// Same as SetAccountStartDate, but for the end date.
		/// </summary>
		private void SetAccountEndDate(string date)
		{
			if (!string.IsNullOrEmpty(date))
			{
				m_accountingEndDate = DateTime.ParseExact(date, "yyyyMMdd", null);
			}
		}
		#endregion
		#region Property
		/// <summary>
		/// Visual state of the close button, used by UpdateImage.
		/// </summary>
		private State m_state = State.Normal;

		/// <summary>
		/// Every change invalidates the whole form.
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

		/// <summary>
		/// Maps each of the three State values to a title close-button image loaded from
		/// MelraliaGraphics.
		/// </summary>
		private Image UpdateImage()
		{
			Image newImg = null;
			if (this.CloseBtnState == State.Normal)
			{
				newImg = MelraliaGraphics.GetImage(ImageEnum.btn_titCls_regNormal);
			}
			else if (this.CloseBtnState == State.Over)
			{
				newImg = MelraliaGraphics.GetImage(ImageEnum.btn_titCls_regOn);
			}
			else if (this.CloseBtnState == State.Click)
			{
				newImg = MelraliaGraphics.GetImage(ImageEnum.btn_titCls_regDown);
			}
			return newImg;
		}
		#region AccountingDate

		/// <summary>
		/// Stores the raw text and parses it at once, so a badly formatted value throws from this
		/// setter. OnLoad parses the stored text again for _maintDt.
		/// </summary>
		public string AccountingStartDay
		{
			get { return m_accountingStartDay; }
			set
			{
				m_accountingStartDay = value;
				SetAccountStartDate(value);
			}
		}

		/// <summary>
		/// Stores the raw end text and parses it into m_accountingEndDate.
		/// </summary>
		public string AccountingEndDay
		{
			get { return m_accountingEndDay; }
			set
			{
				m_accountingEndDay = value;
				SetAccountEndDate(value);
			}
		}
		#endregion
		#endregion

		#region Event Handler

		/// <summary>
		/// MonthCalendar Loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MonthCalTwo_Load(object sender, System.EventArgs e)
		{
			// Applies the fixed size and StartPoint again on Load. If StartPoint was never
			// assigned, m_StartPoint is (0, 0).
			this.SetAutoLocation();

		}
		/// <summary>
		/// MonthCalendar DayDoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendarBase1_DayDoubleClick(object sender, DayClickEventArgs e)
		{
			// Closes with m_bClose unchanged, so a double-click on a day raises DateSelected.
			this.Close();
		}
		/// <summary>
		/// MonthCalendar DayDoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendarBase2_DayDoubleClick(object sender, DayClickEventArgs e)
		{
			this.Close();
		}
		#region  Picture Close Button Event
		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
            // Hover image of the close picture.
            this.pictureBox1.Image = this.top_rbtn_close_over;
		}

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressed image of the close picture.
			this.pictureBox1.Image = this.top_rbtn_close_click;
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			// Clears m_bClose first so no DateSelected is raised. Setting DialogResult closes the
			// form when it was shown with ShowDialog.
			m_bClose = false;
			this.DialogResult = DialogResult.Cancel;
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			// Restores the normal image when the pointer leaves.
			this.pictureBox1.Image = this.top_rbtn_close_normal;
		}
		#endregion
		#region KeyDown
		/// <summary>
		/// 달력에서 Enter 키를 누르면 닫히게...***
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendarBase1_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter closes and keeps m_bClose, so DateSelected is raised. Escape clears it first,
			// so the close is silent.
			switch (e.KeyCode)
			{
				case (Keys.Enter):
					this.Close();
					break;

				case (Keys.Escape):
					m_bClose = false;
					this.Close();
					break;
			}
		}//ComCalendar monthCalendarBase1 KeyDown event

		/// <summary>
		/// 검색기간 MonthCalendar Enter Key event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendarBase2_KeyDown(object sender, KeyEventArgs e)
		{
			// Same key handling as the left calendar.
			switch (e.KeyCode)
			{
				case (Keys.Enter):
					this.Close();
					break;

				case (Keys.Escape):
					m_bClose = false;
					this.Close();
					break;
			}
		}//ComCalendar monthCalendarBase2 KeyDown event
		#endregion
		#region Button Select , Close
		/// <summary>
		///  [적용] 버튼을 클릭했을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btSelect_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// Closes with DialogResult OK. DateSelected is raised if m_bClose is still true.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btClose_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// Clears m_bClose so the close is silent.
			m_bClose = false;
			Close();
		}
		#endregion
		#region Year,Month

		#region ButtonEvent
		/// <summary>
		/// LeftYear 버튼이 눌려졌을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btLeftYear2_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// AddYears keeps the month and day but clamps February 29 to 28 in a non-leap year.
			// Focus is returned to the calendar after each change.
			DateTime selectedDateTime = monthCalendarBase2.SelectedDates[0];
			monthCalendarBase2.SelectDate(selectedDateTime.AddYears(-1));
			monthCalendarBase2.Focus();
		}//btLeftYear2_Click function

		/// <summary>
		/// RightYear 버튼이 눌려졌을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btRightYear2_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// Moves the right calendar forward one year, with the same February 29 clamping.
			DateTime selectedDateTime = monthCalendarBase2.SelectedDates[0];
			monthCalendarBase2.SelectDate(selectedDateTime.AddYears(1));
			monthCalendarBase2.Focus();
		}//btRightYear2_Click function

		/// <summary>
		/// LeftMonth 버튼이 눌렸을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btLeftMonth2_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// AddMonths clamps the day. For example, March 31 minus one month is February 28 or
			// 29.
			DateTime selectedDateTime = monthCalendarBase2.SelectedDates[0];
			monthCalendarBase2.SelectDate(selectedDateTime.AddMonths(-1));
			monthCalendarBase2.Focus();
		}//btLeftMonth2_Click function

		/// <summary>
		/// RightMonth 버튼이 눌렸을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btRightMonth2_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// Moves the right calendar forward one month, with the same day clamping.
			DateTime selectedDateTime = monthCalendarBase2.SelectedDates[0];
			monthCalendarBase2.SelectDate(selectedDateTime.AddMonths(1));
			monthCalendarBase2.Focus();
		}//btRightMonth2_Click function

		/// <summary>
		/// LeftYear 버튼이 눌려졌을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btLeftYear_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			// Left-calendar versions of the same year and month steps.
			DateTime selectedDateTime = monthCalendarBase1.SelectedDates[0];
			monthCalendarBase1.SelectDate(selectedDateTime.AddYears(-1));
			monthCalendarBase1.Focus();
		}//btLeftYear_Click function

		/// <summary>
		/// RightYear 버튼이 눌려졌을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btRightYear_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			DateTime selectedDateTime = monthCalendarBase1.SelectedDates[0];
			monthCalendarBase1.SelectDate(selectedDateTime.AddYears(1));
			monthCalendarBase1.Focus();
		}//btRightYear_Click function

		/// <summary>
		/// LeftMonth 버튼이 눌렸을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btLeftMonth_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			DateTime selectedDateTime = monthCalendarBase1.SelectedDates[0];
			monthCalendarBase1.SelectDate(selectedDateTime.AddMonths(-1));
			monthCalendarBase1.Focus();
		}//btLeftMonth_Click function

		/// <summary>
		/// RightMonth 버튼이 눌렸을 때
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		private void btRightMonth_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			DateTime selectedDateTime = monthCalendarBase1.SelectedDates[0];
			monthCalendarBase1.SelectDate(selectedDateTime.AddMonths(1));
			monthCalendarBase1.Focus();
		}//btRightMonth_Click function

		#endregion
		#endregion
		
		#region Cal Button Event
		/// <summary>
		/// 오늘
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _toDayBtn_Click(object sender, EventArgs e)
		{
			// DateTime.Now includes the time of day. The month highlights are cleared because this
			// range is not a whole month.
			this.monthCalendarBase1.SelectDate(DateTime.Now);
			monthCalendarBase1.Focus();
			this.monthCalendarBase2.SelectDate(DateTime.Now);
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 전일
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _beforeBtn_Click(object sender, EventArgs e)
		{
			// Previous day in both calendars.
			this.monthCalendarBase1.SelectDate(DateTime.Now.AddDays(-1));
			monthCalendarBase1.Focus();
			this.monthCalendarBase2.SelectDate(DateTime.Now.AddDays(-1));
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 주간
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _weekBtn_Click(object sender, EventArgs e)
		{
			// DayOfWeek counts Sunday as 0, so this goes back to the most recent Sunday. For
			// example, on a Wednesday (3) it goes back 3 days; on a Sunday the range is just
			// today.
			DateTime from = DateTime.Now.AddDays(-(int)DateTime.Now.DayOfWeek);

			this.monthCalendarBase1.SelectDate(from);
			monthCalendarBase1.Focus();

			this.monthCalendarBase2.SelectDate(DateTime.Now);
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 전주
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _beforeWeekBtn_Click(object sender, EventArgs e)
		{
			// Sunday to Saturday of the previous week. For example, on Wednesday the 12th
			// (DayOfWeek 3), from = 12 - 10 = the 2nd (Sunday) and to = 12 - 4 = the 8th
			// (Saturday).
			DateTime from = DateTime.Now.AddDays(-7 - (int)DateTime.Now.DayOfWeek);
			DateTime to = DateTime.Now.AddDays(-1 - (int)DateTime.Now.DayOfWeek);

			this.monthCalendarBase1.SelectDate(from);
			monthCalendarBase1.Focus();
			this.monthCalendarBase2.SelectDate(to);
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 당월
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _curMonth_Click(object sender, EventArgs e)
		{
			// The range runs from the first of the current month to now.
			int maxday = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);

			DateTime dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();
			this.monthCalendarBase2.SelectDate(DateTime.Now);
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 전월
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _beforeMonth_Click(object sender, EventArgs e)
		{
			// The end day comes from the previous month's length. The year is taken one back only
			// when the previous month is December, which happens when today is in January.
			int maxday = DateTime.DaysInMonth(DateTime.Now.Year, (DateTime.Now.AddMonths(-1)).Month);

			int year = 0;

			// For example, in January this gives December 1 to December 31 of last year. In any
			// other month the current year is used.
			if ((DateTime.Now.AddMonths(-1)).Month == 12)
			{
				year = DateTime.Now.Year - 1;
			}
			else
			{
				year = DateTime.Now.Year;
			}

			DateTime from = new DateTime(year, (DateTime.Now.AddMonths(-1)).Month, 1);
			this.monthCalendarBase1.SelectDate(from);
			monthCalendarBase1.Focus();

			year = 0;

			if ((DateTime.Now.AddMonths(-1)).Month == 12)
			{
				year = DateTime.Now.Year - 1;
			}
			else
			{
				year = DateTime.Now.Year;
			}

			DateTime to = new DateTime(year, (DateTime.Now.AddMonths(-1)).Month, maxday);
			this.monthCalendarBase2.SelectDate(to);
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 회기초~금일
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _fromToday_Click(object sender, EventArgs e)
		{
			// Starts at _maintDt, which is the accounting start date if one was set, or the left
			// calendar's date at load.
			this.monthCalendarBase1.SelectDate(this._maintDt);
			monthCalendarBase1.Focus();
			this.monthCalendarBase2.SelectDate(DateTime.Now);
			monthCalendarBase2.Focus();
			this.ResetMonthButton();
		}

		/// <summary>
		/// 1분기 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _quarter1_Click(object sender, EventArgs e)
		{
			// Quarter 1 of _maintDt.Year: January 1 to March 31.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 3);

			DateTime dt1 = new DateTime(this._maintDt.Year, 1, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 3, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();

			// The reset must come before SelectMonthButton, or highlights from an earlier choice
			// would remain next to the new ones.
			this.ResetMonthButton();

			this.SelectMonthButton(1);
			this.SelectMonthButton(2);
			this.SelectMonthButton(3);
		}

		/// <summary>
		/// 2분기
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _quarter2_Click(object sender, EventArgs e)
		{
			// Quarter 2: April 1 to June 30 of the base year, with months 4–6 highlighted.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 6);

			DateTime dt1 = new DateTime(this._maintDt.Year, 4, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 6, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();

			this.ResetMonthButton();

			this.SelectMonthButton(4);
			this.SelectMonthButton(5);
			this.SelectMonthButton(6);
		}

		/// <summary>
		/// 3분기
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _quarter3_Click(object sender, EventArgs e)
		{
			// Quarter 3: July 1 to September 30 of the base year, with months 7–9 highlighted.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 9);

			DateTime dt1 = new DateTime(this._maintDt.Year, 7, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 9, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();

			this.ResetMonthButton();

			this.SelectMonthButton(7);
			this.SelectMonthButton(8);
			this.SelectMonthButton(9);
		}

		/// <summary>
		/// 4분기
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _quarter4_Click(object sender, EventArgs e)
		{
			// Quarter 4: October 1 to December 31 of the base year, with months 10–12 highlighted.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 12);

			DateTime dt1 = new DateTime(this._maintDt.Year, 10, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 12, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();

			this.ResetMonthButton();

			this.SelectMonthButton(10);
			this.SelectMonthButton(11);
			this.SelectMonthButton(12);
		}

		/// <summary>
		/// 상반기
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _half1_Click(object sender, EventArgs e)
		{
			// First half of the base year, January 1 to June 30, with six month buttons
			// highlighted.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 6);

			DateTime dt1 = new DateTime(this._maintDt.Year, 1, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 6, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();

			this.ResetMonthButton();

			this.SelectMonthButton(1);
			this.SelectMonthButton(2);
			this.SelectMonthButton(3);
			this.SelectMonthButton(4);
			this.SelectMonthButton(5);
			this.SelectMonthButton(6);
		}

		/// <summary>
		/// 하반기
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _half2_Click(object sender, EventArgs e)
		{
			// Second half of the base year, July 1 to December 31.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 12);

			DateTime dt1 = new DateTime(this._maintDt.Year, 7, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 12, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();

			this.ResetMonthButton();

			this.SelectMonthButton(7);
			this.SelectMonthButton(8);
			this.SelectMonthButton(9);
			this.SelectMonthButton(10);
			this.SelectMonthButton(11);
			this.SelectMonthButton(12);

		}

		/// <summary>
		/// The single-month handlers select the 1st to the last day of that month in _maintDt.Year.
		/// They leave the highlight to _month_MouseDown, which has already marked the clicked
		/// button.
		/// </summary>
		private void _month1_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 1);

			DateTime dt1 = new DateTime(this._maintDt.Year, 1, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 1, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month2_Click(object sender, EventArgs e)
		{
			// February's last day is 28 or 29, depending on whether the base year is a leap year.
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 2);

			DateTime dt1 = new DateTime(this._maintDt.Year, 2, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 2, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month3_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 3);

			DateTime dt1 = new DateTime(this._maintDt.Year, 3, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 3, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month4_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 4);

			DateTime dt1 = new DateTime(this._maintDt.Year, 4, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 4, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month5_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 5);

			DateTime dt1 = new DateTime(this._maintDt.Year, 5, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 5, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month6_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 6);

			DateTime dt1 = new DateTime(this._maintDt.Year, 6, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 6, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month7_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 7);

			DateTime dt1 = new DateTime(this._maintDt.Year, 7, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 7, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month8_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 8);

			DateTime dt1 = new DateTime(this._maintDt.Year, 8, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 8, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month9_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 9);

			DateTime dt1 = new DateTime(this._maintDt.Year, 9, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 9, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month10_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 10);

			DateTime dt1 = new DateTime(this._maintDt.Year, 10, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 10, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month11_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 11);

			DateTime dt1 = new DateTime(this._maintDt.Year, 11, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 11, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		private void _month12_Click(object sender, EventArgs e)
		{
			int maxday = DateTime.DaysInMonth(this._maintDt.Year, 12);

			DateTime dt1 = new DateTime(this._maintDt.Year, 12, 1);

			this.monthCalendarBase1.SelectDate(dt1);
			monthCalendarBase1.Focus();

			DateTime dt2 = new DateTime(this._maintDt.Year, 12, maxday);

			this.monthCalendarBase2.SelectDate(dt2);
			monthCalendarBase2.Focus();
		}

		#endregion
		#region Cal Button Event assistance function

		/// <summary>
		/// Clears only the highlighted buttons, which also works after a drag has marked several.
		/// </summary>
		private void ResetMonthButton()
		{
			foreach (SydaZaCalendarTypeButton _button in this._monthButtonList)
			{
				//선택된 버튼만 ButtonState를 Normal로
				if (_button.ButtonSelected)
				{
					_button.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
					_button.ButtonSelected = false;
				}
			}
		}

		/// <summary>
		/// month runs from 1 to 12 and maps to index month - 1. Any other value throws
		/// ArgumentOutOfRangeException from the list.
		/// </summary>
		private void SelectMonthButton(int month)
		{
			this._monthButtonList[month - 1].ButtonState = SydaZaCalendarEnums.ButtonState.MouseDown;
			this._monthButtonList[month - 1].ButtonSelected = true;
		}

		#endregion
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes designer components when present, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Other code reads the positions set here: calendars at (2, 116) and (219, 116), arrow
		/// buttons at y 121, and month buttons at x = 8 + 33·(month - 1). The text-area rectangles
		/// and the drag math depend on these positions.
		/// </summary>
		private void InitializeComponent()
		{
			this.monthCalendarBase1 = new Melralia.Framework.Windows.UI.BaseUIElements.SpMonthCalendarBase();
			this.monthCalendarBase2 = new Melralia.Framework.Windows.UI.BaseUIElements.SpMonthCalendarBase();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this._toDayBtn = new SydaZaCalendarTypeButton();
			this._month12 = new SydaZaCalendarTypeButton();
			this._month11 = new SydaZaCalendarTypeButton();
			this._month10 = new SydaZaCalendarTypeButton();
			this._month9 = new SydaZaCalendarTypeButton();
			this._month8 = new SydaZaCalendarTypeButton();
			this._month7 = new SydaZaCalendarTypeButton();
			this._month6 = new SydaZaCalendarTypeButton();
			this._month5 = new SydaZaCalendarTypeButton();
			this._month4 = new SydaZaCalendarTypeButton();
			this._month3 = new SydaZaCalendarTypeButton();
			this._month2 = new SydaZaCalendarTypeButton();
			this._month1 = new SydaZaCalendarTypeButton();
			this._half2 = new SydaZaCalendarTypeButton();
			this._half1 = new SydaZaCalendarTypeButton();
			this._quarter4 = new SydaZaCalendarTypeButton();
			this._quarter3 = new SydaZaCalendarTypeButton();
			this._quarter2 = new SydaZaCalendarTypeButton();
			this._quarter1 = new SydaZaCalendarTypeButton();
			this._fromToday = new SydaZaCalendarTypeButton();
			this._beforeMonth = new SydaZaCalendarTypeButton();
			this._curMonth = new SydaZaCalendarTypeButton();
			this._beforeWeekBtn = new SydaZaCalendarTypeButton();
			this._weekBtn = new SydaZaCalendarTypeButton();
			this._beforeBtn = new SydaZaCalendarTypeButton();
			this.btLeftMonth2 = new SydaZaButton();
			this.btRightMonth2 = new SydaZaButton();
			this.btRightYear2 = new SydaZaButton();
			this.btLeftYear2 = new SydaZaButton();
			this.btLeftMonth = new SydaZaButton();
			this.btRightMonth = new SydaZaButton();
			this.btRightYear = new SydaZaButton();
			this.btLeftYear = new SydaZaButton();
			this.btClose = new SydaZaButton();
			this.btSelect = new SydaZaButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// monthCalendarBase1
			// 
			this.monthCalendarBase1.ActiveMonth.Month = 4;
			this.monthCalendarBase1.ActiveMonth.Year = 2007;
			this.monthCalendarBase1.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.monthCalendarBase1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.monthCalendarBase1.Culture = new System.Globalization.CultureInfo("ko-KR");
			this.monthCalendarBase1.Footer.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.monthCalendarBase1.Header.BackColor1 = System.Drawing.Color.FromArgb(232, 238, 248);
			this.monthCalendarBase1.Header.Font = new System.Drawing.Font("돋움", 10.8F, System.Drawing.FontStyle.Bold);
			this.monthCalendarBase1.Header.MonthContextMenu = false;
			this.monthCalendarBase1.Header.MonthSelectors = false;
			this.monthCalendarBase1.Header.TextColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.monthCalendarBase1.ImageList = null;
			this.monthCalendarBase1.Location = new System.Drawing.Point(2, 116);
			this.monthCalendarBase1.MaxDate = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
			this.monthCalendarBase1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.monthCalendarBase1.Month.BackgroundImage = null;
			this.monthCalendarBase1.Month.Colors.Days.Date = System.Drawing.Color.FromArgb(110, 110, 110);
			this.monthCalendarBase1.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase1.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase1.Month.Colors.Focus.Date = System.Drawing.Color.White;
			this.monthCalendarBase1.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase1.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase1.Month.Colors.Selected.Date = System.Drawing.Color.Green;
			this.monthCalendarBase1.Month.Colors.Trailing.Date = System.Drawing.Color.FromArgb(225, 225, 225);
			this.monthCalendarBase1.Month.Colors.Weekend.Date = System.Drawing.Color.FromArgb(235, 61, 60);
			this.monthCalendarBase1.Month.DateFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.monthCalendarBase1.Month.Padding.Horizontal = 0;
			this.monthCalendarBase1.Month.Padding.Vertical = 0;
			this.monthCalendarBase1.Month.TextFont = new System.Drawing.Font("굴림", 8.3F);
			this.monthCalendarBase1.Name = "monthCalendarBase1";
			this.monthCalendarBase1.SelectionMode = Melralia.Framework.Windows.UI.BaseUIElements.mcSelectionMode.One;
			this.monthCalendarBase1.ShowFooter = false;
			this.monthCalendarBase1.ShowToday = false;
			this.monthCalendarBase1.Size = new System.Drawing.Size(188, 196);
			this.monthCalendarBase1.TabIndex = 2;
			this.monthCalendarBase1.Weekdays.BackColor1 = System.Drawing.Color.FromArgb(228, 232, 240);
			this.monthCalendarBase1.Weekdays.BorderColor = System.Drawing.Color.FromArgb(206, 206, 206);
			this.monthCalendarBase1.Weekdays.Font = new System.Drawing.Font("굴림", 9F);
			this.monthCalendarBase1.Weekdays.TextColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.monthCalendarBase1.Weeknumbers.Font = new System.Drawing.Font("굴림", 9F);
			this.monthCalendarBase1.DayDoubleClick += new Melralia.Framework.Windows.UI.BaseUIElements.DayClickEventHandler(this.monthCalendarBase1_DayDoubleClick);
			this.monthCalendarBase1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthCalendarBase1_KeyDown);
			// 
			// monthCalendarBase2
			// 
			this.monthCalendarBase2.ActiveMonth.Month = 4;
			this.monthCalendarBase2.ActiveMonth.Year = 2007;
			this.monthCalendarBase2.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.monthCalendarBase2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.monthCalendarBase2.Culture = new System.Globalization.CultureInfo("ko-KR");
			this.monthCalendarBase2.Footer.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.monthCalendarBase2.Header.BackColor1 = System.Drawing.Color.FromArgb(232, 238, 248);
			this.monthCalendarBase2.Header.Font = new System.Drawing.Font("돋움", 10.8F, System.Drawing.FontStyle.Bold);
			this.monthCalendarBase2.Header.MonthContextMenu = false;
			this.monthCalendarBase2.Header.MonthSelectors = false;
			this.monthCalendarBase2.Header.TextColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.monthCalendarBase2.ImageList = null;
			this.monthCalendarBase2.Location = new System.Drawing.Point(219, 116);
			this.monthCalendarBase2.MaxDate = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
			this.monthCalendarBase2.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.monthCalendarBase2.Month.BackgroundImage = null;
			this.monthCalendarBase2.Month.Colors.Days.Date = System.Drawing.Color.FromArgb(110, 110, 110);
			this.monthCalendarBase2.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase2.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase2.Month.Colors.Focus.Date = System.Drawing.Color.White;
			this.monthCalendarBase2.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase2.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(15, 52, 103);
			this.monthCalendarBase2.Month.Colors.Selected.Date = System.Drawing.Color.Green;
			this.monthCalendarBase2.Month.Colors.Trailing.Date = System.Drawing.Color.FromArgb(225, 225, 225);
			this.monthCalendarBase2.Month.Colors.Weekend.Date = System.Drawing.Color.FromArgb(235, 61, 60);
			this.monthCalendarBase2.Month.DateFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.monthCalendarBase2.Month.Padding.Horizontal = 0;
			this.monthCalendarBase2.Month.Padding.Vertical = 0;
			this.monthCalendarBase2.Month.TextFont = new System.Drawing.Font("굴림", 8.3F);
			this.monthCalendarBase2.Name = "monthCalendarBase2";
			this.monthCalendarBase2.SelectionMode = Melralia.Framework.Windows.UI.BaseUIElements.mcSelectionMode.One;
			this.monthCalendarBase2.ShowFooter = false;
			this.monthCalendarBase2.ShowToday = false;
			this.monthCalendarBase2.Size = new System.Drawing.Size(188, 196);
			this.monthCalendarBase2.TabIndex = 1;
			this.monthCalendarBase2.Weekdays.BackColor1 = System.Drawing.Color.FromArgb(228, 232, 240);
			this.monthCalendarBase2.Weekdays.BorderColor = System.Drawing.Color.FromArgb(206, 206, 206);
			this.monthCalendarBase2.Weekdays.Font = new System.Drawing.Font("굴림", 9F);
			this.monthCalendarBase2.Weekdays.TextColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.monthCalendarBase2.Weeknumbers.Font = new System.Drawing.Font("굴림", 9F);
			this.monthCalendarBase2.DayDoubleClick += new Melralia.Framework.Windows.UI.BaseUIElements.DayClickEventHandler(this.monthCalendarBase2_DayDoubleClick);
			this.monthCalendarBase2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthCalendarBase2_KeyDown);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(79, 89, 114);
			this.pictureBox1.Location = new System.Drawing.Point(366, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(41, 22);
			this.pictureBox1.TabIndex = 59;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
			// 
			// _toDayBtn
			// 
			this._toDayBtn.BackColor = System.Drawing.Color.Transparent;
			this._toDayBtn.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._toDayBtn.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a;
			this._toDayBtn.Location = new System.Drawing.Point(8, 33);
			this._toDayBtn.Name = "_toDayBtn";
			this._toDayBtn.Size = new System.Drawing.Size(54, 23);
			this._toDayBtn.TabIndex = 58;
			this._toDayBtn.Text = "오늘";
			this._toDayBtn.UseVisualStyleBackColor = true;
			this._toDayBtn.Click += new System.EventHandler(this._toDayBtn_Click);
			// 
			// _month12
			// 
			this._month12.BackColor = System.Drawing.Color.Transparent;
			this._month12.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month12.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month12.Location = new System.Drawing.Point(371, 87);
			this._month12.Name = "_month12";
			this._month12.Size = new System.Drawing.Size(31, 23);
			this._month12.TabIndex = 53;
			this._month12.Text = "12월";
			this._month12.UseVisualStyleBackColor = true;
			this._month12.Click += new System.EventHandler(this._month12_Click);
			// 
			// _month11
			// 
			this._month11.BackColor = System.Drawing.Color.Transparent;
			this._month11.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month11.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month11.Location = new System.Drawing.Point(338, 87);
			this._month11.Name = "_month11";
			this._month11.Size = new System.Drawing.Size(31, 23);
			this._month11.TabIndex = 52;
			this._month11.Text = "11월";
			this._month11.UseVisualStyleBackColor = true;
			this._month11.Click += new System.EventHandler(this._month11_Click);
			// 
			// _month10
			// 
			this._month10.BackColor = System.Drawing.Color.Transparent;
			this._month10.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month10.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month10.Location = new System.Drawing.Point(305, 87);
			this._month10.Name = "_month10";
			this._month10.Size = new System.Drawing.Size(31, 23);
			this._month10.TabIndex = 51;
			this._month10.Text = "10월";
			this._month10.UseVisualStyleBackColor = true;
			this._month10.Click += new System.EventHandler(this._month10_Click);
			// 
			// _month9
			// 
			this._month9.BackColor = System.Drawing.Color.Transparent;
			this._month9.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month9.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month9.Location = new System.Drawing.Point(272, 87);
			this._month9.Name = "_month9";
			this._month9.Size = new System.Drawing.Size(31, 23);
			this._month9.TabIndex = 50;
			this._month9.Text = "9월";
			this._month9.UseVisualStyleBackColor = true;
			this._month9.Click += new System.EventHandler(this._month9_Click);
			// 
			// _month8
			// 
			this._month8.BackColor = System.Drawing.Color.Transparent;
			this._month8.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month8.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month8.Location = new System.Drawing.Point(239, 87);
			this._month8.Name = "_month8";
			this._month8.Size = new System.Drawing.Size(31, 23);
			this._month8.TabIndex = 49;
			this._month8.Text = "8월";
			this._month8.UseVisualStyleBackColor = true;
			this._month8.Click += new System.EventHandler(this._month8_Click);
			// 
			// _month7
			// 
			this._month7.BackColor = System.Drawing.Color.Transparent;
			this._month7.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month7.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month7.Location = new System.Drawing.Point(206, 87);
			this._month7.Name = "_month7";
			this._month7.Size = new System.Drawing.Size(31, 23);
			this._month7.TabIndex = 48;
			this._month7.Text = "7월";
			this._month7.UseVisualStyleBackColor = true;
			this._month7.Click += new System.EventHandler(this._month7_Click);
			// 
			// _month6
			// 
			this._month6.BackColor = System.Drawing.Color.Transparent;
			this._month6.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month6.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month6.Location = new System.Drawing.Point(173, 87);
			this._month6.Name = "_month6";
			this._month6.Size = new System.Drawing.Size(31, 23);
			this._month6.TabIndex = 47;
			this._month6.Text = "6월";
			this._month6.UseVisualStyleBackColor = true;
			this._month6.Click += new System.EventHandler(this._month6_Click);
			// 
			// _month5
			// 
			this._month5.BackColor = System.Drawing.Color.Transparent;
			this._month5.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month5.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month5.Location = new System.Drawing.Point(140, 87);
			this._month5.Name = "_month5";
			this._month5.Size = new System.Drawing.Size(31, 23);
			this._month5.TabIndex = 46;
			this._month5.Text = "5월";
			this._month5.UseVisualStyleBackColor = true;
			this._month5.Click += new System.EventHandler(this._month5_Click);
			// 
			// _month4
			// 
			this._month4.BackColor = System.Drawing.Color.Transparent;
			this._month4.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month4.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month4.Location = new System.Drawing.Point(107, 87);
			this._month4.Name = "_month4";
			this._month4.Size = new System.Drawing.Size(31, 23);
			this._month4.TabIndex = 45;
			this._month4.Text = "4월";
			this._month4.UseVisualStyleBackColor = true;
			this._month4.Click += new System.EventHandler(this._month4_Click);
			// 
			// _month3
			// 
			this._month3.BackColor = System.Drawing.Color.Transparent;
			this._month3.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month3.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month3.Location = new System.Drawing.Point(74, 87);
			this._month3.Name = "_month3";
			this._month3.Size = new System.Drawing.Size(31, 23);
			this._month3.TabIndex = 44;
			this._month3.Text = "3월";
			this._month3.UseVisualStyleBackColor = true;
			this._month3.Click += new System.EventHandler(this._month3_Click);
			// 
			// _month2
			// 
			this._month2.BackColor = System.Drawing.Color.Transparent;
			this._month2.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month2.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month2.Location = new System.Drawing.Point(41, 87);
			this._month2.Name = "_month2";
			this._month2.Size = new System.Drawing.Size(31, 23);
			this._month2.TabIndex = 43;
			this._month2.Text = "2월";
			this._month2.UseVisualStyleBackColor = true;
			this._month2.Click += new System.EventHandler(this._month2_Click);
			// 
			// _month1
			// 
			this._month1.BackColor = System.Drawing.Color.Transparent;
			this._month1.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._month1.ButtonType = SydaZaCalendarEnums.ButtonType.Type_c;
			this._month1.Location = new System.Drawing.Point(8, 87);
			this._month1.Name = "_month1";
			this._month1.Size = new System.Drawing.Size(31, 23);
			this._month1.TabIndex = 42;
			this._month1.Text = "1월";
			this._month1.UseVisualStyleBackColor = true;
			this._month1.Click += new System.EventHandler(this._month1_Click);
			// 
			// _half2
			// 
			this._half2.BackColor = System.Drawing.Color.Transparent;
			this._half2.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._half2.ButtonType = SydaZaCalendarEnums.ButtonType.Type_b;
			this._half2.Location = new System.Drawing.Point(338, 58);
			this._half2.Name = "_half2";
			this._half2.Size = new System.Drawing.Size(64, 23);
			this._half2.TabIndex = 41;
			this._half2.Text = "하반기";
			this._half2.UseVisualStyleBackColor = true;
			this._half2.Click += new System.EventHandler(this._half2_Click);
			// 
			// _half1
			// 
			this._half1.BackColor = System.Drawing.Color.Transparent;
			this._half1.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._half1.ButtonType = SydaZaCalendarEnums.ButtonType.Type_b;
			this._half1.Location = new System.Drawing.Point(272, 58);
			this._half1.Name = "_half1";
			this._half1.Size = new System.Drawing.Size(64, 23);
			this._half1.TabIndex = 40;
			this._half1.Text = "상반기";
			this._half1.UseVisualStyleBackColor = true;
			this._half1.Click += new System.EventHandler(this._half1_Click);
			// 
			// _quarter4
			// 
			this._quarter4.BackColor = System.Drawing.Color.Transparent;
			this._quarter4.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._quarter4.ButtonType = SydaZaCalendarEnums.ButtonType.Type_b;
			this._quarter4.Location = new System.Drawing.Point(206, 58);
			this._quarter4.Name = "_quarter4";
			this._quarter4.Size = new System.Drawing.Size(64, 23);
			this._quarter4.TabIndex = 39;
			this._quarter4.Text = "4/4분기";
			this._quarter4.UseVisualStyleBackColor = true;
			this._quarter4.Click += new System.EventHandler(this._quarter4_Click);
			// 
			// _quarter3
			// 
			this._quarter3.BackColor = System.Drawing.Color.Transparent;
			this._quarter3.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._quarter3.ButtonType = SydaZaCalendarEnums.ButtonType.Type_b;
			this._quarter3.Location = new System.Drawing.Point(140, 58);
			this._quarter3.Name = "_quarter3";
			this._quarter3.Size = new System.Drawing.Size(64, 23);
			this._quarter3.TabIndex = 38;
			this._quarter3.Text = "3/4분기";
			this._quarter3.UseVisualStyleBackColor = true;
			this._quarter3.Click += new System.EventHandler(this._quarter3_Click);
			// 
			// _quarter2
			// 
			this._quarter2.BackColor = System.Drawing.Color.Transparent;
			this._quarter2.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._quarter2.ButtonType = SydaZaCalendarEnums.ButtonType.Type_b;
			this._quarter2.Location = new System.Drawing.Point(74, 58);
			this._quarter2.Name = "_quarter2";
			this._quarter2.Size = new System.Drawing.Size(64, 23);
			this._quarter2.TabIndex = 37;
			this._quarter2.Text = "2/4분기";
			this._quarter2.UseVisualStyleBackColor = true;
			this._quarter2.Click += new System.EventHandler(this._quarter2_Click);
			// 
			// _quarter1
			// 
			this._quarter1.BackColor = System.Drawing.Color.Transparent;
			this._quarter1.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._quarter1.ButtonType = SydaZaCalendarEnums.ButtonType.Type_b;
			this._quarter1.Location = new System.Drawing.Point(8, 58);
			this._quarter1.Name = "_quarter1";
			this._quarter1.Size = new System.Drawing.Size(64, 23);
			this._quarter1.TabIndex = 36;
			this._quarter1.Text = "1/4분기";
			this._quarter1.UseVisualStyleBackColor = true;
			this._quarter1.Click += new System.EventHandler(this._quarter1_Click);
			// 
			// _fromToday
			// 
			this._fromToday.BackColor = System.Drawing.Color.Transparent;
			this._fromToday.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._fromToday.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a0;
			this._fromToday.Location = new System.Drawing.Point(344, 33);
			this._fromToday.Name = "_fromToday";
			this._fromToday.Size = new System.Drawing.Size(58, 23);
			this._fromToday.TabIndex = 35;
			this._fromToday.Text = "오늘까지";
			this._fromToday.UseVisualStyleBackColor = true;
			this._fromToday.Click += new System.EventHandler(this._fromToday_Click);
			// 
			// _beforeMonth
			// 
			this._beforeMonth.BackColor = System.Drawing.Color.Transparent;
			this._beforeMonth.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._beforeMonth.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a;
			this._beforeMonth.Location = new System.Drawing.Point(288, 33);
			this._beforeMonth.Name = "_beforeMonth";
			this._beforeMonth.Size = new System.Drawing.Size(54, 23);
			this._beforeMonth.TabIndex = 34;
			this._beforeMonth.Text = "전월";
			this._beforeMonth.UseVisualStyleBackColor = true;
			this._beforeMonth.Click += new System.EventHandler(this._beforeMonth_Click);
			// 
			// _curMonth
			// 
			this._curMonth.BackColor = System.Drawing.Color.Transparent;
			this._curMonth.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._curMonth.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a;
			this._curMonth.Location = new System.Drawing.Point(232, 33);
			this._curMonth.Name = "_curMonth";
			this._curMonth.Size = new System.Drawing.Size(54, 23);
			this._curMonth.TabIndex = 33;
			this._curMonth.Text = "당월";
			this._curMonth.UseVisualStyleBackColor = true;
			this._curMonth.Click += new System.EventHandler(this._curMonth_Click);
			// 
			// _beforeWeekBtn
			// 
			this._beforeWeekBtn.BackColor = System.Drawing.Color.Transparent;
			this._beforeWeekBtn.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._beforeWeekBtn.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a;
			this._beforeWeekBtn.Location = new System.Drawing.Point(176, 33);
			this._beforeWeekBtn.Name = "_beforeWeekBtn";
			this._beforeWeekBtn.Size = new System.Drawing.Size(54, 23);
			this._beforeWeekBtn.TabIndex = 32;
			this._beforeWeekBtn.Text = "전주";
			this._beforeWeekBtn.UseVisualStyleBackColor = true;
			this._beforeWeekBtn.Click += new System.EventHandler(this._beforeWeekBtn_Click);
			// 
			// _weekBtn
			// 
			this._weekBtn.BackColor = System.Drawing.Color.Transparent;
			this._weekBtn.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._weekBtn.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a;
			this._weekBtn.Location = new System.Drawing.Point(120, 33);
			this._weekBtn.Name = "_weekBtn";
			this._weekBtn.Size = new System.Drawing.Size(54, 23);
			this._weekBtn.TabIndex = 31;
			this._weekBtn.Text = "주간";
			this._weekBtn.UseVisualStyleBackColor = true;
			this._weekBtn.Click += new System.EventHandler(this._weekBtn_Click);
			// 
			// _beforeBtn
			// 
			this._beforeBtn.BackColor = System.Drawing.Color.Transparent;
			this._beforeBtn.ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
			this._beforeBtn.ButtonType = SydaZaCalendarEnums.ButtonType.Type_a;
			this._beforeBtn.Location = new System.Drawing.Point(64, 33);
			this._beforeBtn.Name = "_beforeBtn";
			this._beforeBtn.Size = new System.Drawing.Size(54, 23);
			this._beforeBtn.TabIndex = 30;
			this._beforeBtn.Text = "전일";
			this._beforeBtn.UseVisualStyleBackColor = true;
			this._beforeBtn.Click += new System.EventHandler(this._beforeBtn_Click);
			// 
			// btLeftMonth2
			// 
			this.btLeftMonth2.ArrowBtnDirection = SydaZaButton.ArrowDirection.Left;
			this.btLeftMonth2.BackColor = System.Drawing.Color.Transparent;
			this.btLeftMonth2.Focusable = false;
			this.btLeftMonth2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btLeftMonth2.GuideKey = null;
			this.btLeftMonth2.Location = new System.Drawing.Point(331, 121);
			this.btLeftMonth2.Name = "btLeftMonth2";
			this.btLeftMonth2.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_1;
			this.btLeftMonth2.Size = new System.Drawing.Size(21, 21);
			this.btLeftMonth2.TabIndex = 28;
			this.btLeftMonth2.Text = "sydaZaButton5";
			this.btLeftMonth2.TextKey = "";
			this.btLeftMonth2.UseVisualStyleBackColor = true;
			this.btLeftMonth2.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btLeftMonth2_Click);
			// 
			// btRightMonth2
			// 
			this.btRightMonth2.BackColor = System.Drawing.Color.Transparent;
			this.btRightMonth2.Focusable = false;
			this.btRightMonth2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btRightMonth2.GuideKey = null;
			this.btRightMonth2.Location = new System.Drawing.Point(374, 121);
			this.btRightMonth2.Name = "btRightMonth2";
			this.btRightMonth2.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_1;
			this.btRightMonth2.Size = new System.Drawing.Size(21, 21);
			this.btRightMonth2.TabIndex = 27;
			this.btRightMonth2.Text = "sydaZaButton6";
			this.btRightMonth2.TextKey = "";
			this.btRightMonth2.UseVisualStyleBackColor = true;
			this.btRightMonth2.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btRightMonth2_Click);
			// 
			// btRightYear2
			// 
			this.btRightYear2.BackColor = System.Drawing.Color.Transparent;
			this.btRightYear2.Focusable = false;
			this.btRightYear2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btRightYear2.GuideKey = null;
			this.btRightYear2.Location = new System.Drawing.Point(297, 121);
			this.btRightYear2.Name = "btRightYear2";
			this.btRightYear2.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_2;
			this.btRightYear2.Size = new System.Drawing.Size(21, 21);
			this.btRightYear2.TabIndex = 26;
			this.btRightYear2.Text = "sydaZaButton7";
			this.btRightYear2.TextKey = "";
			this.btRightYear2.UseVisualStyleBackColor = true;
			this.btRightYear2.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btRightYear2_Click);
			// 
			// btLeftYear2
			// 
			this.btLeftYear2.ArrowBtnDirection = SydaZaButton.ArrowDirection.Left;
			this.btLeftYear2.BackColor = System.Drawing.Color.Transparent;
			this.btLeftYear2.Focusable = false;
			this.btLeftYear2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btLeftYear2.GuideKey = null;
			this.btLeftYear2.Location = new System.Drawing.Point(229, 121);
			this.btLeftYear2.Name = "btLeftYear2";
			this.btLeftYear2.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_2;
			this.btLeftYear2.Size = new System.Drawing.Size(21, 21);
			this.btLeftYear2.TabIndex = 25;
			this.btLeftYear2.Text = "sydaZaButton8";
			this.btLeftYear2.TextKey = "";
			this.btLeftYear2.UseVisualStyleBackColor = true;
			this.btLeftYear2.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btLeftYear2_Click);
			// 
			// btLeftMonth
			// 
			this.btLeftMonth.ArrowBtnDirection = SydaZaButton.ArrowDirection.Left;
			this.btLeftMonth.BackColor = System.Drawing.Color.Transparent;
			this.btLeftMonth.Focusable = false;
			this.btLeftMonth.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btLeftMonth.GuideKey = null;
			this.btLeftMonth.Location = new System.Drawing.Point(115, 121);
			this.btLeftMonth.Name = "btLeftMonth";
			this.btLeftMonth.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_1;
			this.btLeftMonth.Size = new System.Drawing.Size(21, 21);
			this.btLeftMonth.TabIndex = 24;
			this.btLeftMonth.Text = "sydaZaButton4";
			this.btLeftMonth.TextKey = "";
			this.btLeftMonth.UseVisualStyleBackColor = true;
			this.btLeftMonth.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btLeftMonth_Click);
			// 
			// btRightMonth
			// 
			this.btRightMonth.BackColor = System.Drawing.Color.Transparent;
			this.btRightMonth.Focusable = false;
			this.btRightMonth.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btRightMonth.GuideKey = null;
			this.btRightMonth.Location = new System.Drawing.Point(158, 121);
			this.btRightMonth.Name = "btRightMonth";
			this.btRightMonth.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_1;
			this.btRightMonth.Size = new System.Drawing.Size(21, 21);
			this.btRightMonth.TabIndex = 23;
			this.btRightMonth.Text = "sydaZaButton3";
			this.btRightMonth.TextKey = "";
			this.btRightMonth.UseVisualStyleBackColor = true;
			this.btRightMonth.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btRightMonth_Click);
			// 
			// btRightYear
			// 
			this.btRightYear.BackColor = System.Drawing.Color.Transparent;
			this.btRightYear.Focusable = false;
			this.btRightYear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btRightYear.GuideKey = null;
			this.btRightYear.Location = new System.Drawing.Point(81, 121);
			this.btRightYear.Name = "btRightYear";
			this.btRightYear.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_2;
			this.btRightYear.Size = new System.Drawing.Size(21, 21);
			this.btRightYear.TabIndex = 22;
			this.btRightYear.Text = "sydaZaButton2";
			this.btRightYear.TextKey = "";
			this.btRightYear.UseVisualStyleBackColor = true;
			this.btRightYear.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btRightYear_Click);
			// 
			// btLeftYear
			// 
			this.btLeftYear.ArrowBtnDirection = SydaZaButton.ArrowDirection.Left;
			this.btLeftYear.BackColor = System.Drawing.Color.Transparent;
			this.btLeftYear.Focusable = false;
			this.btLeftYear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btLeftYear.GuideKey = null;
			this.btLeftYear.Location = new System.Drawing.Point(13, 121);
			this.btLeftYear.Name = "btLeftYear";
			this.btLeftYear.NowButtonStyle = SydaZaButton.ButtonStyle.Arrow_2;
			this.btLeftYear.Size = new System.Drawing.Size(21, 21);
			this.btLeftYear.TabIndex = 21;
			this.btLeftYear.Text = "sydaZaButton1";
			this.btLeftYear.TextKey = "";
			this.btLeftYear.UseVisualStyleBackColor = true;
			this.btLeftYear.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btLeftYear_Click);
			// 
			// btClose
			// 
			this.btClose.BackColor = System.Drawing.Color.Transparent;
			this.btClose.BindText = null;
			this.btClose.CodeHelpID = null;
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Focusable = false;
			this.btClose.ForeColor = System.Drawing.Color.Black;
			this.btClose.GuideKey = null;
			this.btClose.IsSmallHeight = true;
			this.btClose.Location = new System.Drawing.Point(205, 322);
			this.btClose.MenuItems = new string[0];
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(64, 22);
			this.btClose.TabIndex = 4;
			this.btClose.TabStop = false;
			this.btClose.Text = "닫기";
			this.btClose.TextKey = "";
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btClose_Click);
			// 
			// btSelect
			// 
			this.btSelect.BackColor = System.Drawing.Color.Transparent;
			this.btSelect.BindText = null;
			this.btSelect.CodeHelpID = null;
			this.btSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSelect.Focusable = false;
			this.btSelect.ForeColor = System.Drawing.Color.Black;
			this.btSelect.GuideKey = null;
			this.btSelect.IsSmallHeight = true;
			this.btSelect.Location = new System.Drawing.Point(139, 322);
			this.btSelect.MenuItems = new string[0];
			this.btSelect.Name = "btSelect";
			this.btSelect.Size = new System.Drawing.Size(64, 22);
			this.btSelect.TabIndex = 3;
			this.btSelect.TabStop = false;
			this.btSelect.Text = "적용";
			this.btSelect.TextKey = "";
			this.btSelect.UseVisualStyleBackColor = true;
			this.btSelect.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btSelect_Click);
			// 
			// MonthCalTwo
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(409, 356);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this._toDayBtn);
			this.Controls.Add(this._month12);
			this.Controls.Add(this._month11);
			this.Controls.Add(this._month10);
			this.Controls.Add(this._month9);
			this.Controls.Add(this._month8);
			this.Controls.Add(this._month7);
			this.Controls.Add(this._month6);
			this.Controls.Add(this._month5);
			this.Controls.Add(this._month4);
			this.Controls.Add(this._month3);
			this.Controls.Add(this._month2);
			this.Controls.Add(this._month1);
			this.Controls.Add(this._half2);
			this.Controls.Add(this._half1);
			this.Controls.Add(this._quarter4);
			this.Controls.Add(this._quarter3);
			this.Controls.Add(this._quarter2);
			this.Controls.Add(this._quarter1);
			this.Controls.Add(this._fromToday);
			this.Controls.Add(this._beforeMonth);
			this.Controls.Add(this._curMonth);
			this.Controls.Add(this._beforeWeekBtn);
			this.Controls.Add(this._weekBtn);
			this.Controls.Add(this._beforeBtn);
			this.Controls.Add(this.btLeftMonth2);
			this.Controls.Add(this.btRightMonth2);
			this.Controls.Add(this.btRightYear2);
			this.Controls.Add(this.btLeftYear2);
			this.Controls.Add(this.btLeftMonth);
			this.Controls.Add(this.btRightMonth);
			this.Controls.Add(this.btRightYear);
			this.Controls.Add(this.btLeftYear);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.monthCalendarBase1);
			this.Controls.Add(this.monthCalendarBase2);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MonthCalTwo";
			this.Text = "MonthCalTwo";
			this.Load += new System.EventHandler(this.MonthCalTwo_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Visual states of the title close button: normal, hovered and pressed.
		/// </summary>
		private enum State
		{
			Normal,
			Over,
			Click
		}
	}
}

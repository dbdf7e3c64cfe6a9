/*
 * Shows a one-calendar or two-calendar date picker beside a chosen control or grid cell, and
 * passes the picked dates back to subscribers. Callers set SelectCtrl, and any of CalNum,
 * Direction, CalRect, the SetDate overloads or the date properties, before calling Show or
 * ShowDialog. Each of those calls builds new MonthCalOne and MonthCalTwo instances and works out a
 * screen point from the control or the current grid cell. It keeps that point inside a working
 * area, passes on the stored dates and opens the form that CalNum selects. When that form raises
 * DateSelected, the handlers copy its dates into this component and raise DateSelected again with
 * new arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;

using System.Windows.Forms;
using System.ComponentModel.Design;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Windows.UI.Containers.OneGrid;

using Melralia.Framework.Business.Impl.View;
using System.Drawing.Design;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// A non-visual Component, so it can be dropped on a form in the designer while the picker
    /// windows themselves are created only inside Show and ShowDialog.
    /// </summary>
    [ToolboxBitmap(typeof(MonthCalendar))]
    public sealed class SydaZaCalendar  : System.ComponentModel.Component
    {
        #region DZCalendarEventHandler 이벤트.
        /// <summary>
        /// Backing delegate for DateSelected. It starts null until a handler is added, which is why
        /// both relay handlers check it before invoking.
        /// </summary>
        private SydaZaCalendarEventHandler m_DateSelected;

        /// <summary>
        /// DateSelect 이벤트가 발생 할 때 발생하는 이벤트.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        public event SydaZaCalendarEventHandler DateSelected 
        {
            add 
            { 
                // Lock-free add: read the current delegate, build the combined list, and publish
                // it only if the field still holds what was read. Otherwise retry with the newer
                // value, so concurrent adds on other threads are not lost.
                SydaZaCalendarEventHandler original;
                SydaZaCalendarEventHandler current = this.m_DateSelected;
            
                do
                {
                    original = current;
                    SydaZaCalendarEventHandler updated = (SydaZaCalendarEventHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<SydaZaCalendarEventHandler>(ref this.m_DateSelected, updated, original);

                }
                while ((current != original));
            
            }
            // Same compare-and-swap loop as add, but with Delegate.Remove. When the last handler
            // is removed the field goes back to null.
            remove 
            { 
                SydaZaCalendarEventHandler original;
                SydaZaCalendarEventHandler current = this.m_DateSelected;
            
                do
                {
                    original = current;
                    SydaZaCalendarEventHandler updated = (SydaZaCalendarEventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<SydaZaCalendarEventHandler>(ref this.m_DateSelected, updated, original);
                }
                while (current != original);
            
            }
        }
        #endregion

        #region 멤버 변수.

        /// <summary>
        /// Single-date picker, used when CalNum is One. It is replaced with a new instance on every
        /// Show or ShowDialog call.
        /// </summary>
        private MonthCalOne m_Form;
        /// <summary>
        /// From/to picker, used when CalNum is Two. It is also created anew on each call, even when
        /// only the single picker will be shown.
        /// </summary>
        private MonthCalTwo m_Form2;
        /// <summary>
        /// Anchor for positioning. Show and ShowDialog do nothing (ShowDialog returns
        /// DialogResult.None) while this is null.
        /// </summary>
        private System.Windows.Forms.Control m_SelectCtrl;

        /// <summary>
        /// Optional area in SelectCtrl client coordinates. While its width or height is zero,
        /// positioning falls back to the control's client origin.
        /// </summary>
        private Rectangle m_CalRect = new Rectangle();
        
        /// <summary>
        /// Placement preference. Only UP and DOWN are handled, so any other value leaves the
        /// vertical position at 0.
        /// </summary>
        private DERECTION m_Direction = DERECTION.DOWN;
        /// <summary>
        /// Chooses which picker opens. A value other than One or Two (e.g. 0 cast in) opens
        /// nothing, and ShowDialog then returns None.
        /// </summary>
        private CALENDAR_NUM m_CalNum = CALENDAR_NUM.One;
        /// <summary>
        /// Date handed to MonthCalOne before it opens, and the date read back from it after a
        /// single-date selection.
        /// </summary>
        private DateTime m_SelectDate = DateTime.Today;
        private DateTime m_StartDate = DateTime.Today;
        #endregion
        /// <summary>
        /// 회계일자(20070101)로 형태로 선언해야함
        /// </summary>
        private string m_accountingStartDay = string.Empty;
        /// <summary>
        /// Accounting end string that is passed to MonthCalTwo only when it is non-empty. The
        /// EndDate setter overwrites it as well.
        /// </summary>
        private string m_accountingEndDay = string.Empty;
        /// <summary>
        /// End of the range handed to MonthCalTwo. Like the other dates it starts as today at
        /// midnight.
        /// </summary>
        private DateTime m_EndDate = DateTime.Today;

        /// <summary>
        /// 달력 컴포넌트 생성자.
        /// </summary>
        public SydaZaCalendar()
        {
            
        }

        /// <summary>
        /// 달력 컴포넌트 소멸자.
        /// </summary>
        ~SydaZaCalendar()
        {

        }

        #region Public 프로퍼티
        /// <summary>
        /// 컨트롤의 Rectangle를 나타냄.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        public Rectangle CalRect
        {
            // Returns the stored area as is; no conversion to screen coordinates happens until
            // Show or ShowDialog.
            get
            {
                return this.m_CalRect;
            }
            set
            {
                // Stored without checks. Only its width and height being non-zero decides whether
                // it is used at all.
                this.m_CalRect = value;
            }
        }

        /// <summary>
        /// 선택된 컨트롤값을 가져옴.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        public System.Windows.Forms.Control SelectCtrl
        {
            get
            {
                // Returns the control last assigned, which may be null.
                return this.m_SelectCtrl;
            }
            set
            {
                // Stored first, so the grid check below only adds diagnostics and never blocks the
                // assignment.
                this.m_SelectCtrl = value;

                // Uses 'as', so SpFlexGrid subclasses are logged here too. Positioning, however,
                // compares the exact type name and treats subclasses as plain controls.
                SpFlexGrid Ctrl = value as SpFlexGrid;
                if (Ctrl != null)
                {
                    // Writes the grid's current row and column to the debug output, e.g. "(3, 2",
                    // for the cell that the popup will be placed against.
                    Debug.WriteLine(string.Format("({0}, {1}", Ctrl.Row, Ctrl.Col));
                }
            }


        }

        /// <summary>
        /// 날짜리스트의 방향을 설정.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        public DERECTION Direction
        {
            get
            {
                // Returns the stored value; it is read only during positioning.
                return this.m_Direction;
            }
            set
            {
                this.m_Direction = value;
            }
        }

        /// <summary>
        /// 달력의 개수를 설정.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        public CALENDAR_NUM CalNum
        {
            get
            {
                return this.m_CalNum;
            }
            set
            {
                // Stored without checks. See m_CalNum for values that open nothing.
                this.m_CalNum = value;
            }
        }

        /// <summary>
        /// 날짜 값을 지정.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Browsable(false)]
        public DateTime SelectDate
        {
            get
            {
                return this.m_SelectDate;
            }
            set
            {
                // Plain assignment. Unlike StartDate and EndDate it does not touch any accounting
                // string.
                this.m_SelectDate = value;
            }
        }

        /// <summary>
        /// 날짜 값을 문자형으로 반환.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("_Melralia")]
        public string SelectDateToString
        {
            get
            {
                string date = null;

                // DateTime.Year is never below 1, so this always passes and the result is always
                // eight digits, e.g. 5 March 2007 gives "20070305".
                if (this.m_SelectDate.Year > 0)
                {
                    date += this.m_SelectDate.Year.ToString("0000");
                    date += this.m_SelectDate.Month.ToString("00");
                    date += this.m_SelectDate.Day.ToString("00");
                }

                return date;
            }
        }

        /// <summary>
        /// 선택한 년.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public int SelectYear
        {
            get
            {
                // Derived from SelectDate and not settable on its own.
                return this.m_SelectDate.Year;
            }
        }

        /// <summary>
        /// 선택한 월.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int SelectMonth
        {
            get
            {
                return this.m_SelectDate.Month;
            }
        }

        /// <summary>
        /// 선택한 일.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int SelectDay
        {
            get
            {
                return this.m_SelectDate.Day;
            }
        }

        /// <summary>
        /// 시작 날짜 값을 지정.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Browsable(false)]
        public DateTime StartDate
        {
            get
            {
                return this.m_StartDate;
            }
            set
            {
                // Setting the start also rewrites AccountingStartDay in yyyyMMdd form, e.g. 1
                // January 2007 gives "20070101". So an accounting start set earlier is replaced
                // whenever a start date is assigned through this property.
                this.m_StartDate = value;

                this.m_accountingStartDay = value.ToString("yyyyMMdd");
                
            }
        }

        /// <summary>
        /// 시작일
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("_Melralia")]
        public string StartDateToString
        {
            get
            {
                string date = null;

                // Same as SelectDateToString: the year check always passes, so the result is
                // always an eight-digit yyyyMMdd string.
                if (this.m_StartDate.Year > 0)
                {
                    date += this.m_StartDate.Year.ToString("0000");
                    date += this.m_StartDate.Month.ToString("00");
                    date += this.m_StartDate.Day.ToString("00");
                }

                return date;
            }
        }

        /// <summary>
        /// 회계 시작일자 지정
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Description("회계 시작일을 설정 합니다.")]
        public string AccountingStartDay
        {
            get
            {
                // Either a value set here or the yyyyMMdd text of the last StartDate assignment,
                // whichever came last.
                return m_accountingStartDay;
            }
            set
            {
                // Taken as is with no format check. Show and ShowDialog forward it to MonthCalTwo
                // only when it is non-empty.
                this.m_accountingStartDay = value;
            }
        }

        /// <summary>
        /// 회계 종료일자 지정
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Description("회계 종료일을 설정 합니다. 설정 하지 않을 경우 오늘 날짜 입니다.")]
        public string AccountingEndDay
        {
            get
            {
                // Empty until set here or through the EndDate setter.
                return m_accountingEndDay;
            }
            set
            {
                // Taken as is. Assigning EndDate afterwards overwrites it.
                m_accountingEndDay = value;
            }
        }

        /// <summary>
        /// 선택한 년.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public int StartYear
        {
            get
            {
                // Year part of StartDate, not settable on its own.
                return this.m_StartDate.Year;
            }
        }

        /// <summary>
        /// 선택한 월.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public int StartMonth
        {
            get
            {
                return this.m_StartDate.Month;
            }
        }

        /// <summary>
        /// 선택한 일.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int StartDay
        {
            get
            {
                return this.m_StartDate.Day;
            }
        }

        /// <summary>
        /// 종료 날짜 값을 지정.
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Browsable(false)]
        public DateTime EndDate
        {
            get
            {
                return this.m_EndDate;
            }
            set
            {
                // As with StartDate, the end date and its accounting string are kept in step, so a
                // later AccountingEndDay assignment is needed to make them differ.
                this.m_EndDate = value;
                this.m_accountingEndDay = value.ToString("yyyyMMdd");
                
            }
        }

        /// <summary>
        /// 종료일
        /// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Browsable(false)]
        public string EndDateToString
        {
            get
            {
                string date = null;

                // Always true for a DateTime, so the result is always eight digits.
                if (this.m_EndDate.Year > 0)
                {
                    date += this.m_EndDate.Year.ToString("0000");
                    date += this.m_EndDate.Month.ToString("00");
                    date += this.m_EndDate.Day.ToString("00");
                }

                return date;
            }
        }

        /// <summary>
        /// 선택한 년.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int EndYear
        {
            get
            {
                return this.m_EndDate.Year;
            }
        }

        /// <summary>
        /// 선택한 월.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int EndMonth
        {
            get
            {
                return this.m_EndDate.Month;
            }
        }

        /// <summary>
        /// 선택한 일.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public int EndDay
        {
            get
            {
                return this.m_EndDate.Day;
            }
        } 
        #endregion

        /// <summary>
        /// Raised by MonthCalOne. It goes through the StartDate property, so AccountingStartDay is
        /// rewritten here too. It then relays a fresh argument built from the yyyyMMdd text, which
        /// that constructor parses back into a DateTime.
        /// </summary>
        private void m_Form_DateSelected(object sender, SydaZaCalendarEventArgs e)
        {
            // StartDate SelectDate 값이 설정하지 않은 채 DateSelected 이벤트를 호출하므로 각각 설정해준다.
            StartDate = e.StartDate;
            // Stored so that the next Show or ShowDialog opens MonthCalOne on the date just
            // picked.
            SelectDate = e.SelectDate;

            // Nothing is relayed when no handler is attached, but the dates above are still kept.
            if (m_DateSelected != null)
            {
                // The sender becomes this component rather than the inner form, so subscribers
                // never see MonthCalOne.
                m_DateSelected(this, new SydaZaCalendarEventArgs(e.strSelectDate));
            }
        }

        /// <summary>
        /// Raised by MonthCalTwo. Both the start and end setters also rewrite the accounting
        /// strings, so a later two-calendar popup receives the picked range as its accounting
        /// range.
        /// </summary>
        private void m_Form2_DateSelected(object sender, SydaZaCalendarEventArgs e)
        {
            // StartDate EndDate 값이 설정하지 않은 채 DateSelected 이벤트를 호출하므로 각각 설정해준다.
            StartDate = e.StartDate;
            EndDate = e.EndDate;

            if (m_DateSelected != null)
            {
                // Relays the range through the string constructor, which requires both strings to
                // hold at least eight characters in yyyyMMdd order.
                m_DateSelected(this, new SydaZaCalendarEventArgs(e.strStartDate, e.strEndDate));
            }
        }

        #region Public 메서드
        /// <summary>
        /// 달력을 표시.
        /// </summary>
        public void Show()
        {
            // With no anchor control there is nothing to place the popup against, so the call
            // quietly does nothing.
            if (this.m_SelectCtrl != null)
            {
                // Both pickers are created and subscribed on every call, whichever one CalNum
                // selects.
                this.m_Form = new MonthCalOne();
                this.m_Form.DateSelected += new SydaZaCalendarEventHandler(m_Form_DateSelected);
                this.m_Form2 = new MonthCalTwo();
                this.m_Form2.DateSelected += new SydaZaCalendarEventHandler(m_Form2_DateSelected);

                Rect screenPoint;
                Rectangle ctrlRat = new Rectangle();

                // Exact runtime type name check. Only a control whose type is named SpFlexGrid
                // uses the current-cell placement.
                if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                {
                    SpFlexGrid grid = this.m_SelectCtrl as SpFlexGrid;
                    // The current cell's rectangle relative to the grid. Its Top and Left are
                    // added to the grid's screen origin below.
                    ctrlRat = grid.GetCellRect(grid.Row, grid.Col);
                    // Gives the grid's client origin in screen coordinates. Only left and top are
                    // filled, so right and bottom stay 0 here.
                    ClientToScreen(this.m_SelectCtrl.Handle, out screenPoint);
                    screenPoint.top += ctrlRat.Top;
                    screenPoint.left += ctrlRat.Left;
                }
                else
                {
                    // Converts CalRect from the control's client coordinates to screen
                    // coordinates. With the default empty CalRect the result is discarded below.
                    Rectangle rect = this.m_SelectCtrl.RectangleToScreen(this.m_CalRect);

                    if (this.m_CalRect.Width != 0 && this.m_CalRect.Height != 0)
                    {
                        // Example: CalRect (0,0,100,20) on a 20-pixel-high control whose client
                        // origin is at screen (300,400) gives rect (300,400,100,20). For DOWN the
                        // top is 400 - 20 + 20 = 400, and the popup later sits at Y 420.
                        screenPoint.left = rect.Left;

                        if (this.m_Direction == DERECTION.UP)
                            screenPoint.top = rect.Top;
                        else
                            screenPoint.top = rect.Top - this.m_SelectCtrl.Height + this.m_CalRect.Height;

                        // Right and bottom are stored but not read by the placement steps below.
                        screenPoint.right = rect.Right;
                        screenPoint.bottom = rect.Bottom;
                    }
                    else
                        ClientToScreen(this.m_SelectCtrl.Handle, out screenPoint);
                }

                Rectangle workingArea;

                // 멀티 모니터 처리
                Screen[] screens = Screen.AllScreens;

                // With several screens the working area depends on the cursor. The X offsets and
                // widths of every screen's working area are each summed into x and w.
                if (screens.Length > 1)
                {
                    int x = 0;
                    int w = 0;

                    for (int i = 0; i < screens.Length; i++)
                    {
                        x += screens[i].WorkingArea.X;
                        w += screens[i].WorkingArea.Width;
                    }

                    // When the cursor lies to the right of the summed X, the area starts at that
                    // sum, spans the summed width, and takes its top and height from screens[0].
                    // Otherwise screens[0]'s working area is used unchanged.
                    if (Cursor.Position.X > x)
                    {
                        workingArea = new Rectangle(x,
                            screens[0].WorkingArea.Y,
                            w,
                            screens[0].WorkingArea.Height);
                    }
                    else
                    {
                        workingArea = screens[0].WorkingArea;
                    }
                }
                else
                {
                    // Single screen: its working area is the bound for all clamping and flipping
                    // below.
                    workingArea = screens[0].WorkingArea;
                }


                // Starts at (0,0). Each coordinate stays 0 if no branch below matches CalNum or
                // Direction.
                System.Drawing.Point point = new Point();

                if (this.m_CalNum == CALENDAR_NUM.One)
                {
                    // Single calendar: aligned with the anchor's left edge.
                    point.X = screenPoint.left;

                    // 달력이 왼쪽으로 나갔을시
                    if (point.X < workingArea.Left)
                    {
                        // Clamped 10 pixels inside the left edge of the working area.
                        point.X = workingArea.Left + 10;
                    }
                    // 달력이 오른쪽으로 나갔을시
                    else if (point.X + this.m_Form.Width > workingArea.Right)
                    {
                        // Example: right edge 1920, form width 200, anchor left 1800. Since 1800 +
                        // 200 > 1920, X becomes 1920 - 200 - 10 = 1710.
                        point.X = workingArea.Right - this.m_Form.Width - 10;
                    }

                }
                else if (this.m_CalNum == CALENDAR_NUM.Two)
                {
                    // Two calendars: centred on the anchor's left edge, e.g. left 500 and form
                    // width 400 give X 300, then clamped with the same 10-pixel margin.
                    point.X = (screenPoint.left) - this.m_Form2.Size.Width / 2;

                    // 달력이 왼쪽으로 나갔을시
                    if (point.X < workingArea.Left)
                    {
                        point.X = workingArea.Left + 10;
                    }
                    // 달력이 오른쪽으로 나갔을시
                    else if (point.X + this.m_Form2.Width > workingArea.Right)
                    {
                        point.X = workingArea.Right - this.m_Form2.Width - 10;
                    }
                }



                if (this.m_CalNum == CALENDAR_NUM.One)
                {
                    // DOWN opens below the anchor and flips to just above it if the popup would
                    // pass the bottom of the working area.
                    if (this.m_Direction == DERECTION.DOWN)
                    {
                        // For a grid the offset is the current cell's height; for other controls
                        // it is the whole control height.
                        if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                            point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                        else
                            point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;

                        if (point.Y + this.m_Form.Height > workingArea.Bottom)
                            point.Y = screenPoint.top - this.m_Form.Height;
                            
                    }
                    else if (this.m_Direction == DERECTION.UP)
                    {
                        // UP opens above the anchor and flips to below it if that would pass the
                        // top of the working area.
                        point.Y = screenPoint.top - this.m_Form.Height;

                        if (point.Y < workingArea.Top)
                        {
                            if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                                point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                            else
                                point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;
                        }

                    }

                    // The computed point, the anchor and the current date are all set before the
                    // form is opened.
                    this.m_Form.StartPoint = point;
                    this.m_Form.SelectCtrl = this.m_SelectCtrl;
                    this.m_Form.SelectDate = this.m_SelectDate;

                    // Its result is discarded. Selected dates come back only through the
                    // DateSelected relay.
                    this.m_Form.ShowDialog();
                    
                }
                else if (this.m_CalNum == CALENDAR_NUM.Two)
                {
                    if (this.m_Direction == DERECTION.DOWN)
                    {
                        if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                            point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                        else
                            point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;

                        if (point.Y + this.m_Form.Height > workingArea.Bottom)
                            point.Y = screenPoint.top - this.m_Form.Height;
                      
                    }
                    else if (this.m_Direction == DERECTION.UP)
                    {
                        point.Y = screenPoint.top - this.m_Form2.Height;

                        if (point.Y < workingArea.Top)
                        {
                            if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                                point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                            else
                                point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;
                        }


                    }

                    this.m_Form2.StartPoint = point;
                    this.m_Form2.SelectCtrl = this.m_SelectCtrl;
                    // The range and the accounting strings are handed over before opening, in the
                    // same way as for the single picker.
                    this.m_Form2.StartDate = this.m_StartDate;
                    this.m_Form2.EndDate = this.m_EndDate;

                    // 회계 일자가 지정되어 있을 경우 설정
                    if (!string.IsNullOrEmpty(this.AccountingStartDay))
                    {
                        this.m_Form2.AccountingStartDay = this.AccountingStartDay;
                    }

                    if (!string.IsNullOrEmpty(this.AccountingEndDay))
                    {
                        this.m_Form2.AccountingEndDay = this.AccountingEndDay;
                    }

                    this.m_Form2.ShowDialog();
                }


               

            }
        }

        /// <summary>
        /// Adds no cleanup of its own; the inner picker instances are not touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <summary>
        /// 달력을 모달 타입으로 표시.
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowDialog()
        {
            // Performs the same layout steps as Show. The only difference is that the inner form's
            // dialog result is returned.
            if (this.m_SelectCtrl != null)
            {
                this.m_Form = new MonthCalOne();
                this.m_Form.DateSelected += new SydaZaCalendarEventHandler(m_Form_DateSelected);
                this.m_Form2 = new MonthCalTwo();
                this.m_Form2.DateSelected += new SydaZaCalendarEventHandler(m_Form2_DateSelected);
                Rect screenPoint;
                Rectangle ctrlRat = new Rectangle();

                if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                {
                    SpFlexGrid grid = this.m_SelectCtrl as SpFlexGrid;
                    ctrlRat = grid.GetCellRect(grid.Row, grid.Col);
                    ClientToScreen(this.m_SelectCtrl.Handle, out screenPoint);
                    screenPoint.top += ctrlRat.Top;
                    screenPoint.left += ctrlRat.Left;
                }
                else
                {
                    Rectangle rect = this.m_SelectCtrl.RectangleToScreen(this.m_CalRect);

                    if (this.m_CalRect.Width != 0 && this.m_CalRect.Height != 0)
                    {
                        screenPoint.left = rect.Left;

                        if (this.m_Direction == DERECTION.UP)
                            screenPoint.top = rect.Top;
                        else
                            screenPoint.top = rect.Top - this.m_SelectCtrl.Height + this.m_CalRect.Height;

                        screenPoint.right = rect.Right;
                        screenPoint.bottom = rect.Bottom;
                    }
                    else
                        ClientToScreen(this.m_SelectCtrl.Handle, out screenPoint);
                }

                Rectangle workingArea;

                // 멀티 모니터 처리
                Screen[] screens = Screen.AllScreens;

                if (screens.Length > 1)
                {
                    int x = 0;
                    int w = 0;

                    for (int i = 0; i < screens.Length; i++)
                    {
                        x += screens[i].WorkingArea.X;
                        w += screens[i].WorkingArea.Width;
                    }

                    if (Cursor.Position.X > x)
                    {
                        workingArea = new Rectangle(x,
                            screens[0].WorkingArea.Y,
                            w,
                            screens[0].WorkingArea.Height);
                    }
                    else
                    {
                        workingArea = screens[0].WorkingArea;
                    }
                }
                else
                {
                    workingArea = screens[0].WorkingArea;
                }


                System.Drawing.Point point = new Point();

                if (this.m_CalNum == CALENDAR_NUM.One)
                {
                    point.X = screenPoint.left;

                    // 달력이 왼쪽으로 나갔을시
                    if (point.X < workingArea.Left)
                    {
                        point.X = workingArea.Left + 10;
                    }
                    // 달력이 오른쪽으로 나갔을시
                    else if (point.X + this.m_Form.Width > workingArea.Right)
                    {
                        point.X = workingArea.Right - this.m_Form.Width - 10;
                    }

                }
                else if (this.m_CalNum == CALENDAR_NUM.Two)
                {
                    point.X = (screenPoint.left) - this.m_Form2.Size.Width / 2;

                    // 달력이 왼쪽으로 나갔을시
                    if (point.X < workingArea.Left)
                    {
                        point.X = workingArea.Left + 10;
                    }
                    // 달력이 오른쪽으로 나갔을시
                    else if (point.X + this.m_Form2.Width > workingArea.Right)
                    {
                        point.X = workingArea.Right - this.m_Form2.Width - 10;
                    }
                }



                if (this.m_CalNum == CALENDAR_NUM.One)
                {
                    if (this.m_Direction == DERECTION.DOWN)
                    {
                        if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                            point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                        else
                            point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;

                        if (point.Y + this.m_Form.Height > workingArea.Bottom)
                            point.Y = screenPoint.top - this.m_Form.Height;

                    }
                    else if (this.m_Direction == DERECTION.UP)
                    {
                        point.Y = screenPoint.top - this.m_Form.Height;

                        if (point.Y < workingArea.Top)
                        {
                            if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                                point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                            else
                                point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;
                        }

                    }

                    this.m_Form.StartPoint = point;
                    this.m_Form.SelectCtrl = this.m_SelectCtrl;
                    this.m_Form.SelectDate = this.m_SelectDate;

                   // Returns whatever MonthCalOne's ShowDialog reports.
                   return this.m_Form.ShowDialog();

                }
                else if (this.m_CalNum == CALENDAR_NUM.Two)
                {
                    if (this.m_Direction == DERECTION.DOWN)
                    {
                        if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                            point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                        else
                            point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;

                        if (point.Y + this.m_Form.Height > workingArea.Bottom)
                            point.Y = screenPoint.top - this.m_Form.Height;

                    }
                    else if (this.m_Direction == DERECTION.UP)
                    {
                        point.Y = screenPoint.top - this.m_Form2.Height;

                        if (point.Y < workingArea.Top)
                        {
                            if (this.m_SelectCtrl.GetType().Name == "SpFlexGrid")
                                point.Y = screenPoint.top + (ctrlRat.Bottom - ctrlRat.Top);
                            else
                                point.Y = screenPoint.top + this.m_SelectCtrl.Size.Height;
                        }


                    }

                    this.m_Form2.StartPoint = point;
                    this.m_Form2.SelectCtrl = this.m_SelectCtrl;
                    this.m_Form2.StartDate = this.m_StartDate;
                    this.m_Form2.EndDate = this.m_EndDate;

                    // 회계 일자가 지정되어 있을 경우 설정
                    if (!string.IsNullOrEmpty(this.AccountingStartDay))
                    {
                        this.m_Form2.AccountingStartDay = this.AccountingStartDay;
                    }

                    if (!string.IsNullOrEmpty(this.AccountingEndDay))
                    {
                        this.m_Form2.AccountingEndDay = this.AccountingEndDay;
                    }

                    // Returns whatever MonthCalTwo's ShowDialog reports.
                    return this.m_Form2.ShowDialog();
                }




            }

            // Reached when SelectCtrl is null or CalNum is neither One nor Two.
            return DialogResult.None;

        }//public DialogResult ShowDialog()

        /// <summary>
        /// 초기 달력 날짜 값을 지정.
        /// </summary>
        /// <param name="year">년.</param>
        /// <param name="month">월.</param>
        /// <param name="day">일.</param>
        public void SetDate(int year, int month, int day)
        {
            // A zero in any part leaves the current date unchanged. Non-zero but invalid values
            // such as month 13 make the DateTime constructor throw ArgumentOutOfRangeException.
            if (year != 0 && month != 0 && day != 0)
            {
                DateTime date = new DateTime(year, month, day);
                this.m_SelectDate = date;
            }
        }

        /// <summary>
        /// 초기 달력 날짜 값을 지정.
        /// </summary>
        /// <param name="date">날짜 형식의 날짜 데이터.</param>
        public void SetDate(DateTime date)
        {
            // Accepted as is, including a time of day, which the yyyyMMdd strings then drop.
            this.m_SelectDate = date;
        }

        /// <summary>
        /// 초기 달력 날짜 값을 지정.
        /// </summary>
        /// <param name="strDate">yyyyMMdd 형식의 날짜 문자열.</param>
        public void SetDate(string strDate)
        {
            // Any string not exactly eight characters long is ignored. Eight characters that are
            // not digits make int.Parse throw, e.g. "20070305" gives 5 March 2007.
            if (strDate.Length == 8)
            {
                this.m_SelectDate = new DateTime(int.Parse(strDate.Substring(0, 4)), int.Parse(strDate.Substring(4, 2)), int.Parse(strDate.Substring(6, 2)));
            }
        }

        /// <summary>
        /// 초기 달력 시작일, 종료일 값을 지정.
        /// </summary>
        /// <param name="startDate">시작일 값 배열.{0:년, 1:월, 2:일}</param>
        /// <param name="endDate">종료일 값 배열.{0:년, 1:월, 2:일}</param>
        public void SetDate(int[] startDate, int[] endDate)
        {
            // Each array needs at least three elements, in year, month, day order. These assign
            // the fields directly, so unlike SetDate(string, string) the accounting strings are
            // left unchanged.
            if (startDate[0] != 0 && startDate[1] != 0 && startDate[2] != 0)
                this.m_StartDate = new DateTime(startDate[0], startDate[1], startDate[2]);
            if (endDate[0] != 0 && endDate[1] != 0 && endDate[2] != 0)
                this.m_EndDate = new DateTime(endDate[0], endDate[1], endDate[2]);
        }

        /// <summary>
        /// 초기 달력 시작일, 종료일 값을 지정.
        /// </summary>
        /// <param name="startDate">날짜 형식의 시작일</param>
        /// <param name="endDate">날짜 형식의 종료일</param>
        public void SetDate(DateTime startDate, DateTime endDate)
        {
            // Also bypasses the property setters, so AccountingStartDay and AccountingEndDay keep
            // their earlier values.
            this.m_StartDate = startDate;
            this.m_EndDate = endDate;
        }

        /// <summary>
        /// 초기 달력 날짜 값을 지정.
        /// </summary>
        /// <param name="strStartDate">yyyyMMdd 형식의 시작일 문자열.</param>
        /// <param name="strEndDate">yyyyMMdd 형식의 종료일 문자열.</param>
        public void SetDate(string strStartDate, string strEndDate)
        {
            // Goes through the StartDate and EndDate properties, so each valid eight-character
            // string also rewrites the matching accounting string. A string of any other length
            // leaves that side unchanged.
            if (strStartDate.Length == 8)
            {
                this.StartDate = new DateTime(int.Parse(strStartDate.Substring(0, 4)), int.Parse(strStartDate.Substring(4, 2)), int.Parse(strStartDate.Substring(6, 2)));
            }

            if (strEndDate.Length == 8)
            {
                this.EndDate = new DateTime(int.Parse(strEndDate.Substring(0, 4)), int.Parse(strEndDate.Substring(4, 2)), int.Parse(strEndDate.Substring(6, 2)));
            }
        }
        #endregion

        public static bool ClientToScreen(IntPtr hWnd, out Rect lpRect)
        {
            System.Drawing.Point origin = Control.FromHandle(hWnd).PointToScreen(System.Drawing.Point.Empty);
            lpRect = new Rect { left = origin.X, top = origin.Y };
            return true;
        }

        /// <summary>
        /// Has no zero member, so the default value 0 matches neither placement branch.
        /// </summary>
        public enum DERECTION
        {
            UP = 1,
            DOWN = 2,
        }

        /// <summary>
        /// The alias names share the values 1 and 2, so comparisons against One and Two also cover
        /// them.
        /// </summary>
        public enum CALENDAR_NUM
        {
            One = 1,

            Two = 2,

            // The names the condition controls use: one calendar, or a from/to pair.
            SINGLE_CAL = One, SINGAL = One, MONTH_FORMAT = One,
            TWO = Two, ALL = Two, PERIOD_FORMAT = Two,
        }

        /// <summary>
        /// Screen rectangle built by ClientToScreen and the CalRect branch. Only left and top
        /// decide where the popup opens.
        /// </summary>
        public struct Rect
        {
            internal int left;

            internal int top;

            internal int right;

            internal int bottom;
        }
    }
}

/*
 * A composite date-entry control built from a year text editor, a month combo box, a day text
 * editor and an optional help button, all created in the constructor through BpControlUtil.
 * Focus-move, code-help, code-search and finish-edit events from the inner parts go through
 * handlers that first raise the control's own OnBpCompositeMoveCell or OnBpHelpRequest events, so
 * a subscriber can handle or cancel them. The handlers then apply defaults: they fill empty parts
 * from YMD_AutoComplete, clamp month and day, and pull the date into YMD_From..YMD_To while
 * IsUnderControledDate is true. Code help opens a single calendar whose pick is written back into
 * the three parts. Setting either range bound re-limits the month list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>
    /// Relies on L_Base for InnerControl, EnabledLastControl, RequireInput and CodeHelpID, and for
    /// the MoveCell, CodeHelp, CodeSearch and FinishEdit events subscribed in AddEvents.
    /// </summary>
    public class L_Date : L_Base, ISupportInitialize
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The three part controls are assigned only in the constructor through out parameters of
        /// BpControlUtil.AddControls, and every member below uses them without null checks.
        /// </summary>
        private SydaZaTextEditor _year;
        private SydaZaComboBox _month;
        private SydaZaTextEditor _day;
        private SydaZaButton _helpButton;

        /// <summary>
        /// Range bounds as yyyyMMdd strings, empty after construction; the code takes
        /// Substring(0,4), (4,2) and (6,2) of them, so they need at least eight characters once
        /// range control is on.
        /// </summary>
        private string _yyyyMMdd_from;
        private string _yyyyMMdd_to;
        /// <summary>
        /// Read only in BpControl_MoveCell, and only when it is exactly eight characters and a
        /// valid date.
        /// </summary>
        private string _yyyyMMdd_autoComplete;

        #region - Controls Events... Declare.

        /// <summary>
        /// 컴포짓의 MoveCell
        /// </summary>
        [Category("_BpControls"), Description("컴포짓의 MoveCell")]
        public new event BpCompositeMoveCell OnBpCompositeMoveCell;
        /// <summary>
        /// 컴포짓의 코드도움/코드서치
        /// </summary>
        [Category("_BpControls"), Description("컴포짓의 코드도움/코드서치")]
        public new event BpHelpRequest OnBpHelpRequest;

        #endregion

        /// <summary>
        /// Set true when a code search passes its checks or a calendar date is picked, and false
        /// just before the calendar opens; read only at the end of BpControl_CodeSearchCodeHelp to
        /// decide whether focus moves on.
        /// </summary>
        private bool _isDateSelected = false;
        /// <summary>
        /// While true, ShowCalendar, Calendar_DateSelected, CodeSearchFinishEditChecker and
        /// MatchAndFixYearByMonth enforce the YMD_From..YMD_To range.
        /// </summary>
        private bool _isDateUnderControled = true;
		
        #region - IsUnderControledDate 일자제어여부

        /// <summary>
        /// 일자제어여부
        /// </summary>
        [Category("_BpControls"), Description("일자 통제 여부")]
        public bool IsUnderControledDate
        {
            get
            {
                return _isDateUnderControled;
            }
            set
            {
                _isDateUnderControled = value;
            }
        }

        #endregion

        #region - Functions of SydaZaTextEditor or Combo. => Property

        /// <summary>
        /// 년도 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("년도 컨트롤")]
        public SydaZaTextEditor ControlYear
        {
            get
            {
                return _year;
            }
        }

        /// <summary>
        /// 월 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("월 컨트롤")]
        public SydaZaComboBox ControlMon
        {
            get
            {
                return _month;
            }
        }

        /// <summary>
        /// 일 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("일 컨트롤")]
        public SydaZaTextEditor ControlDay
        {
            get
            {
                return _day;
            }
        }

        /// <summary>
        /// 헬프버튼 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("헬프버튼 컨트롤")]
        public SydaZaButton ControlButton
        {
            get
            {
                return _helpButton;
            }
        }

        /// <summary>
        /// 일자 '도움' 버튼이 보이는지 여부
        /// </summary>
        [Category("_BpControls"), Description("헬프버튼 숨김여부")]
        public bool HelpButtonVisible
        {
            get
            {
                // Visibility is judged by membership in Controls, not by the button's Visible
                // flag.
                return this.Controls.Contains(_helpButton);
            }
            set
            {
                // Adds or removes the button only when its membership differs from the requested
                // state, so it is never added twice.
                if (value && !this.Controls.Contains(_helpButton))
                    this.Controls.Add(_helpButton);
                else if (!value && this.Controls.Contains(_helpButton))
                    this.Controls.Remove(_helpButton);

                // Keeps CodeHelpID in step with the button: "CUSTOM" while it is shown and empty
                // otherwise, the same pair the constructor sets.
                this.CodeHelpID = value ? "CUSTOM" : string.Empty;
            }
        }

        /// <summary>
        /// 년도 수정 여부
        /// </summary>
        [Category("_BpControls"), Description("년도 수정여부"), DefaultValue(false)]
        public bool EnableEditYear
        {
            get
            {
                return _year.Enabled;
            }
            set
            {
                _year.Enabled = value;
            }
        }

        #endregion

        #region - YMD... Properties

        /// <summary>
        /// 통제할 시작일자
        /// </summary>
        [Category("_BpControls"), Description("통제할 시작일자"), DefaultValue("1000101")]
        public string YMD_From
        {
            get
            {
                return this._yyyyMMdd_from;
            }
            set
            {
                this._yyyyMMdd_from = value;
                // ComboReset acts only once both bounds are valid dates, so setting From before To
                // leaves the month list unchanged until To is set.
                ComboReset();
            }
        }

        /// <summary>
        /// 통제할 종료일자
        /// </summary>
        [Category("_BpControls"), Description("통제할 종료일자"), DefaultValue("29991231")]
        public string YMD_To
        {
            get
            {
                return this._yyyyMMdd_to;
            }
            set
            {
                this._yyyyMMdd_to = value;
                ComboReset();
            }
        }

        /// <summary>
        /// I회사로 통제일을 세팅한다.
        /// </summary>
        [Category("_BpControls"), Description("I회사 값으로 통제일 세팅")]
        public Melralia.Interface.Business.Object.I회사 YMD_FromToBy회사
        {
            set
            {
                // Assigns From and then To, and each runs ComboReset, so the month list changes on
                // the second assignment.
                this.YMD_From = value.회계기간시작년월일;
                this.YMD_To = value.회계기간종료년월일;
            }
        }

        /// <summary>
        /// 년월일 자동 채움에 사용될 값
        /// </summary>
        [Category("_BpControls"), Description("자동 채움 일자")]
        public string YMD_AutoComplete
        {
            get
            {
                return this._yyyyMMdd_autoComplete;
            }
            set
            {
                _yyyyMMdd_autoComplete = value;
            }
        }

        /// <summary>
        /// 입력된 년월일
        /// </summary>
        [Category("_BpControls"), Description("입력된 년월일")]
        public string YMD_Input
        {
            get
            {
                // Composed fresh from the three part controls on every read, so it always reflects
                // what is currently typed.
                return BpControlUtil.GetDate(_year, _month, _day);
            }
            set
            {
                BpControlUtil.SetDate(_year, _month, _day, value);
            }
        }

        /// <summary>
        /// 입력된 년월일이 유효한지 여부
        /// </summary>
        [Category("_BpControls"), Description("입력된 년월일이 유효한지 여부")]
        public bool InputDateAllowed
        {
            get
            {
                // Valid only if the composed string passes CheckUtil.HfxIsDate; partly filled
                // parts make this false.
                return CheckUtil.HfxIsDate(this.YMD_Input);
            }
        }

        #endregion

        #region - Constructor

        public L_Date()
        {
            // Runs first so the components container exists before anything else.
            InitializeComponent();

            // Fields are set directly rather than through YMD_From and YMD_To, so ComboReset does
            // not run here.
            this._yyyyMMdd_from = string.Empty;
            this._yyyyMMdd_to = string.Empty;

            // Must come before AddEvents, which subscribes to _month.KeyPress.
            BpControlUtil.AddControls(this, out _year, out _month, out _day);

            // The help button starts visible, matching HelpButtonVisible being true together with
            // CodeHelpID "CUSTOM".
            _helpButton = BpControlUtil.CreateHelpButton();
            this.Controls.Add(_helpButton);
            this.CodeHelpID = "CUSTOM";

            // Runs last because it touches _month.
            AddEvents();
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region - AddEvents()

        private void AddEvents()
        {
            // No handlers are attached while the control is hosted in the designer.
            if (this.DesignMode)
                return;

            // Removing each handler before adding it keeps a single subscription even if AddEvents
            // runs again.
            this.MoveCell -= new Framework.Windows.Interfaces.DzMoveFocusEventHandler(BpControl_MoveCell);
            this.MoveCell += new Framework.Windows.Interfaces.DzMoveFocusEventHandler(BpControl_MoveCell);
            this.CodeHelp -= new DzCodeHelpEventHandler(BpControl_CodeHelp);
            this.CodeHelp += new DzCodeHelpEventHandler(BpControl_CodeHelp);
            this.CodeSearch -= new DzCodeHelpEventHandler(BpControl_CodeSearch);
            this.CodeSearch += new DzCodeHelpEventHandler(BpControl_CodeSearch);
            this.FinishEdit -= new Framework.Windows.Interfaces.DzEditEventHandler(BpControl_FinishEdit);
            this.FinishEdit += new Framework.Windows.Interfaces.DzEditEventHandler(BpControl_FinishEdit);

            this._month.KeyPress -= new Framework.Windows.Interfaces.DzKeyPressEventHandler(MonthCombo_KeyPress);
            this._month.KeyPress += new Framework.Windows.Interfaces.DzKeyPressEventHandler(MonthCombo_KeyPress);
        }

        private void Month_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }


        private void MonthCombo_KeyPress(object sender, Framework.Windows.Interfaces.DzKeyPressEventArgs e)
        {
            try
            {
                // A digit from 3 to 9 can begin only one month, so it is padded and selected
                // directly: "5" becomes "05". Digits 1 and 2 are left to the combo's own handling.
                if (e.KeyChar >= '3' && e.KeyChar <= '9')
                {
                    string val = e.KeyChar.ToString().PadLeft(2, '0');

                    // A month outside the list built by ComboReset is not selected.
                    if (_month.DzItemContains(val))
                    {
                        _month.SelectedItem = val;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.ShowError(ex);
            }
        }

        private void BpControl_FinishEdit(object sender, Framework.Windows.Interfaces.DzEditEventArgs e)
        {
            // Ignores finish-edit events that do not come from this control's own parts.
            if (!this.InnerControl.Contains(sender as Control))
                return;

            // The checker returns true to keep the edit open, for example when the month or day is
            // empty.
            e.Cancel = CodeSearchFinishEditChecker(sender as Control);

            // An accepted day edit sends focus to the next composite control.
            if (!e.Cancel && sender == this._day)
                BpControlUtil.SetFocusToNextComposite(this);
        }

        void BpControl_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            // Code search and code help share one handler that differs only by helpType.
            BpControl_CodeSearchCodeHelp(sender, e, BpHelpType.CodeSearch);
        }

        void BpControl_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            BpControl_CodeSearchCodeHelp(sender, e, BpHelpType.CodeHelp);
        }

        void BpControl_MoveCell(object sender, Framework.Windows.Interfaces.DzMoveFocusEventArgs e)
        {
            try
            {
                // Only focus leaving one of this control's own parts is processed.
                if (!this.InnerControl.Contains(e.KillControl))
                    return;

                // The same wrapper is raised twice: first in its default state and later marked
                // After.
                BpMoveFocusEvents bpEvent = new BpMoveFocusEvents(e);

                if (OnBpCompositeMoveCell != null)
                {
                    OnBpCompositeMoveCell(sender, bpEvent);
                    // In the first raise, a subscriber that sets Handled or cancels the move stops
                    // all default processing.
                    if (bpEvent.Handled || e.Cancel)
                        return;
                }

                // Autocomplete fills parts only on Enter moving forward by keyboard. If
                // YMD_AutoComplete has month 03 and day 15, Enter on an empty month writes 03;
                // Enter on an empty day writes 15 when the month shows 03 and 01 otherwise.
                if (!string.IsNullOrEmpty(this._yyyyMMdd_autoComplete) && this._yyyyMMdd_autoComplete.Length == 8 &&
                    CheckUtil.HfxIsDate(this._yyyyMMdd_autoComplete) &&
                    e.IsNextByKeyboard &&
                    e.Keyboard == Keys.Return &&
                    e.Direction == Framework.Windows.Interfaces.DirectionEnum.Next &&
                    e.KillControl != null &&
                    this.InnerControl.Contains(e.KillControl)
                )
                {
                    if (this.InnerControl.Contains(e.KillControl))
                    {
                        // The year is filled whenever it is empty, whichever part is losing focus.
                        if (Util.IsEmpty(this._year))
                            Util.SetText(this._year, this._yyyyMMdd_autoComplete.Substring(0, 4));

                        if (e.KillControl == this._month && Util.IsEmpty(this._month))
                            Util.SetText(this._month, this._yyyyMMdd_autoComplete.Substring(4, 2));
                        else if (e.KillControl == this._day && Util.IsEmpty(this._day))
                        {
                            if (Util.GetText(this._month) == this._yyyyMMdd_autoComplete.Substring(4, 2))
                                Util.SetText(this._day, this._yyyyMMdd_autoComplete.Substring(6, 2));
                            else
                                Util.SetText(this._day, "01");
                        }
                    }
                }

                // When input is required, leaving an empty editable part cancels the move; the
                // help button is exempt.
                if (this.RequireInput &&
                    e.KillControl is IDzConfigurable && !(e.KillControl is SydaZaButton) &&
                    string.IsNullOrEmpty(BpControlUtil.GetText(e.KillControl as IDzControl)))
                {
                    //Virtual Mode에서는 Control 영역 내에서 발생한 이벤트의 Control을 찾지 못하므로 e.KillControl is IDzConfigurable 조건을 둠

                    e.Cancel = true;
                }

                // The second raise tells subscribers that defaults have run, and they can still
                // cancel the move.
                if (OnBpCompositeMoveCell != null)
                {
                    bpEvent.BeforeAfter = BpBeforeAfter.After;
                    OnBpCompositeMoveCell(sender, bpEvent);

                    if (e.Cancel)
                        return;
                }

                // Right or Enter on the last enabled part jumps to the next composite control.
                if (e.IsNextByKeyboard && e.KillControl == this.EnabledLastControl && (e.Keyboard == Keys.Right || e.Keyboard == Keys.Return))
                    BpControlUtil.SetFocusToNextComposite(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 코드도움/코드서치 처리
        /// </summary>
        private void BpControl_CodeSearchCodeHelp(object sender, DzCodeHelpEventArgs e, BpHelpType helpType)
        {
            try
            {
                if (!this.InnerControl.Contains(sender as Control))
                    return;

                // Wraps the framework args so that a subscriber can mark the request handled or
                // ask for a focus move.
                BpCodeHelpEventArgs bpEvent = new BpCodeHelpEventArgs(e, helpType);
                if (OnBpHelpRequest != null)
                {
                    OnBpHelpRequest(sender, bpEvent);

                    if (bpEvent.Handled || e.Cancel)
                        return;
                }

                // A code search runs the same validation as finish-edit and then raises the After
                // event before accepting.
                if (helpType == BpHelpType.CodeSearch)
                {
                    //코드서치는 FinishEdit()와 동작이 동일하다
                    e.Cancel = CodeSearchFinishEditChecker(sender as Control);

                    if (e.Cancel)
                        return;

                    if (OnBpHelpRequest != null)
                    {
                        bpEvent.BeforeAfter = BpBeforeAfter.After;
                        OnBpHelpRequest(sender, bpEvent);

                        if (e.Cancel)
                            return;
                    }

                    // Marks the date as chosen so that the focus move below can run.
                    _isDateSelected = true;
                }
                else
                {
                    // Code help clears the flag and opens the calendar, so focus moves here only
                    // if Calendar_DateSelected has already set the flag again.
                    _isDateSelected = false;
                    ShowCalendar(sender as Control);
                }

                // Moves to the next enabled part, or to the next composite control when no part
                // follows.
                if (_isDateSelected && bpEvent.IsFocusMove && !e.Cancel)
                {
                    Control next = GetNextEnabledControl(sender as Control);

                    if (next == null)
                        BpControlUtil.SetFocusToNextComposite(this);
                    else
                        BpControlUtil.SetFocusControl(next);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region - Functions

        /// <summary>
        /// 입력한 년월일을 원하는 형태로 받기
        /// </summary>
        public bool GetFomattedDate(DateFormat dateFormat, out string sFormattedDate)
        {
            try
            {
                // The formatted string is produced even when the date is invalid, and the return
                // value tells the caller whether it can be used.
                sFormattedDate = BpControlUtil.GetFomattedDate(dateFormat, this.YMD_Input);

                return InputDateAllowed;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 입력한 년월일을 원하는 형태로 받기
        /// </summary>
        public string GetFormattedDate(DateFormat dateFormat)
        {
            try
            {
                // Unlike the overload above, this returns the formatted text with no validity
                // result.
                return BpControlUtil.GetFomattedDate(dateFormat, this.YMD_Input);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region - ClearConditions()

        public override void ClearConditions()
        {
            base.ClearConditions();
        }
        #endregion

        #endregion

        #region - ShowCalendar()
        /// <summary>
        /// A new calendar is built on each call and bounded either by the control range or by the
        /// current calendar year.
        /// </summary>
        private void ShowCalendar(Control ctrl)
        {
            try
            {
                SydaZaCalendar cal = new SydaZaCalendar();
                string selectedDate = null;

                if (this.IsUnderControledDate)
                {
                    // In range mode the calendar bounds are exactly YMD_From and YMD_To.
                    cal.AccountingStartDay = this.YMD_From;
                    cal.AccountingEndDay = this.YMD_To;
                }
                else
                {
                    // Outside range mode the bounds are January 1 of the current year Y (Y0101)
                    // and the day before January 1 of Y+1 (Y1231).
                    cal.AccountingStartDay = DateTime.Now.Year.ToString().PadLeft(4, '0') + "0101";

                    DateTime d = new DateTime(DateTime.Now.Year + 1, 1, 1);

                    cal.AccountingEndDay = d.AddDays(-1).ToString("yyyyMMdd");
                }

                // Only a valid typed date is preselected; otherwise selectedDate stays null.
                if (this.InputDateAllowed)
                    selectedDate = this.YMD_Input;

                // A preselection outside the calendar bounds is replaced by
                // BpControlUtil.GetSafeDate, using those bounds.
                if (Util.IntParseEx(cal.AccountingStartDay) > Util.IntParseEx(selectedDate) || Util.IntParseEx(cal.AccountingEndDay) < Util.IntParseEx(selectedDate))
                    selectedDate = BpControlUtil.GetSafeDate(selectedDate, cal.AccountingStartDay, cal.AccountingEndDay);

                // Remembers the part that opened the calendar, so a rejected pick can reopen it
                // for the same part.
                cal.SelectCtrl = ctrl;
                cal.CalNum = SydaZaCalendar.CALENDAR_NUM.SINGLE_CAL;
                cal.SetDate(selectedDate);

                // Removing the handler before adding it keeps a single subscription on this
                // calendar.
                cal.DateSelected -= new Fuzzy.Windows.UI.UIElements.SydaZaCalendarEventHandler(Calendar_DateSelected);
                cal.DateSelected += new Fuzzy.Windows.UI.UIElements.SydaZaCalendarEventHandler(Calendar_DateSelected);

                cal.Show();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region - Calendar_DateSelected()
        private void Calendar_DateSelected(object sender, SydaZaCalendarEventArgs e)
        {
            try
            {
                // The flag is set before the range check, so a rejected pick also counts as
                // selected.
                _isDateSelected = true;

                SydaZaCalendar cal = sender as SydaZaCalendar;

                string msg = null;

                // Compares the picked date and both bounds as yyyyMMdd numbers, and only in range
                // mode.
                if (IsUnderControledDate &&
                    (Util.IntParseEx(e.strSelectDate) < Util.IntParseEx(this.YMD_From) || Util.IntParseEx(e.strSelectDate) > Util.IntParseEx(this.YMD_To))
                )
                {
                    msg = "다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}";

                    // Each bound is split into year, month and day parts so it shows as yyyy/MM/dd
                    // in the warning.
                    msg = string.Format(msg,
                        this.YMD_From.Substring(0, 4), this.YMD_From.Substring(4, 2), this.YMD_From.Substring(6, 2),
                        this.YMD_To.Substring(0, 4), this.YMD_To.Substring(4, 2), this.YMD_To.Substring(6, 2)
                    );
                }

                if (msg != null)
                {
                    Util.ShowWarnning(msg);

                    // Rejects the pick and immediately opens a new calendar for the same part.
                    e.Cancel = true;
                    this.ShowCalendar(cal.SelectCtrl);
                }
                else
                {
                    // An accepted pick is split into yyyy, MM and dd and written into the three
                    // parts.
                    Util.SetText(this._year, e.strSelectDate.Substring(0, 4));
                    Util.SetText(this._month, e.strSelectDate.Substring(4, 2));
                    Util.SetText(this._day, e.strSelectDate.Substring(6, 2));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region - ComboReset()
        private void ComboReset()
        {
            try
            {
                // Only when both bounds are non-null valid dates is the month list rebuilt;
                // otherwise it stays as it was.
                if (YMD_From != null && CheckUtil.HfxIsDate(YMD_From) && YMD_To != null && CheckUtil.HfxIsDate(YMD_To))
                {
                    // Only the month parts are used: From month 04 and To month 03 give _StartMon
                    // 4 and _EndMon 3, and SetAddRange builds the list from them.
                    _month._StartMon = Util.IntParseEx(YMD_From.Substring(4, 2));
                    _month._EndMon = Util.IntParseEx(YMD_To.Substring(4, 2));

                    _month.SetAddRange();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region - CodeSearchFinishEditChecker()

        /// <summary>
        /// Returns true to keep the edit open and false to accept it, correcting part values along
        /// the way.
        /// </summary>
        private bool CodeSearchFinishEditChecker(Control ctrl)
        {
            try
            {
                //월을 입력했으면?
                if (ctrl == this._month)
                {
                    // An empty month shows a warning and blocks leaving the part.
                    if (Util.IsEmpty(ctrl))
                    {
                        Util.ShowWarnning("조회 일자의 월을 입력해 주십시오.");
                        return true;
                    }

                    // Clamps the month to 1..12: "00" becomes "01" and "15" becomes "12".
                    if (Util.IntParseEx(ctrl) < 1)
                        Util.SetText(ctrl, "01");
                    else if (Util.IntParseEx(ctrl) > 12)
                        Util.SetText(ctrl, "12");

                    // After the month is fixed, the year follows the range and the day is trimmed
                    // to the month's length.
                    MatchAndFixYearByMonth(this._year, this._month, this._day);
                }
                //일자를 입력했으면?
                else if (ctrl == this._day)
                {
                    // An empty day shows a warning and blocks leaving the part.
                    if (Util.IsEmpty(ctrl))
                    {
                        Util.ShowWarnning("조회 일자의 일을 입력해 주십시오.");
                        return true;
                    }

                    //입력된 날짜 범위로 다시 체크..
                    if (this.IsUnderControledDate && Util.IntParseEx(this.YMD_Input) < Util.IntParseEx(this.YMD_From))
                    {
                        // A date before YMD_From is replaced entirely by YMD_From.
                        Util.SetText(this._year, this.YMD_From.Substring(0, 4));
                        Util.SetText(this._month, this.YMD_From.Substring(4, 2));
                        Util.SetText(this._day, this.YMD_From.Substring(6, 2));
                    }
                    else if (this.IsUnderControledDate && Util.IntParseEx(this.YMD_Input) > Util.IntParseEx(this.YMD_To))
                    {
                        // A date after YMD_To is replaced entirely by YMD_To.
                        Util.SetText(this._year, this.YMD_To.Substring(0, 4));
                        Util.SetText(this._month, this.YMD_To.Substring(4, 2));
                        Util.SetText(this._day, this.YMD_To.Substring(6, 2));
                    }
                    else
                    {
                        // Inside the range, or with range control off, the day is clamped to
                        // 1..last day: day 31 in a month whose last day is 30 becomes 30.
                        int year = Util.IntParseEx(this._year);
                        int mon = Util.IntParseEx(this._month);

                        int lastDay = CheckUtil.HfxGetLastDay(year, mon);

                        if (Util.IntParseEx(ctrl) < 1)
                            Util.SetText(ctrl, "01");
                        else if (Util.IntParseEx(ctrl) > lastDay)
                            Util.SetText(ctrl, lastDay.ToString().PadLeft(2, '0'));
                    }
                }

                // Every path that reaches here accepts the edit.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region - MatchAndFixYearByMonth() 
        private void MatchAndFixYearByMonth(Control Year, Control Month, Control Day)
        {
            try
            {
                // Both values are read before the year changes, since the day limit below depends
                // on the new year.
                int month = Util.IntParseEx(Month);
                int day = Util.IntParseEx(Day);

                if (this.IsUnderControledDate)
                {
                    // With From month 04 in year A and To month 03 in year A+1, month 02 takes
                    // year A+1 and month 07 takes year A.
                    if (month <= Util.IntParseEx(this.YMD_To.Substring(4, 2)))
                        Util.SetText(Year, this.YMD_To.Substring(0, 4));
                    else
                        Util.SetText(Year, this.YMD_From.Substring(0, 4));
                }

                // Day 28 exists in every month, so only days from 29 up past the month's end are
                // reset, and they are set to the last day of the month in the year just chosen.
                if (day > 28 && day > CheckUtil.HfxGetLastDay(Util.IntParseEx(Year), month))
                    Util.SetText(Day, CheckUtil.HfxGetLastDay(Util.IntParseEx(Year), month).ToString().PadLeft(2, '0'));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Only creates the components container.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Hides the base BeginInit with new and forwards to it, satisfying ISupportInitialize.
        /// </summary>
        new public void BeginInit()
        {
            base.BeginInit();
        }

        /// <summary>
        /// Hides the base EndInit with new and forwards to it.
        /// </summary>
        new public void EndInit()
        {
            base.EndInit();
        }
    }
}

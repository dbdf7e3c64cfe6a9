/*
 * Binds six year/month/day text controls and a help button into one from–to date range that is
 * kept inside fixed bounds given as yyyyMMdd strings. The constructor splits the bounds, then
 * walks up from the start-year control to the enclosing SydaZaCompositeControl and hooks its
 * CodeSearch, CodeHelp and MoveCell events. CodeSearch checks and clamps a month or day as its
 * edit finishes, MoveCell fills empty fields when Enter is pressed, and CodeHelp opens a two-month
 * calendar whose pick is written back into the six controls. GetFromToDate is the check a caller
 * runs before querying: it reports the first problem and focuses a field to fix.
 */
using System;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Fuzzy.Windows.UI;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.SPlus.Dev3.Business.Utils;

namespace Melralia.SPlus.Dev3.Business.HelpHelper
{
    /// <summary>
    /// Derives from Util, so Util's static helpers such as IntParseEx can also be called
    /// unqualified, as the constructor does.
    /// </summary>
    public class FromToDate : Util
    {
        #region Method : global
        /// <summary>
        /// Raised by the MoveCell handler when focus leaves the end-day control, passing on the
        /// composite's sender and arguments unchanged so a form can react after the last field of
        /// the range.
        /// </summary>
        public delegate void CompositeMoveCell(object sender, DzMoveFocusEventArgs e);
        public event CompositeMoveCell OnCompositeMoveCell;
        #endregion

        #region Method : Control images,Composite Controls

        /// <summary>
        /// Start-date inputs; DateFrom reads their texts with zero padding.
        /// </summary>
        private Control _frYear;
        private Control _frMonth;
        private Control _frDay;

        /// <summary>
        /// End-date inputs; DateTo reads their texts with zero padding.
        /// </summary>
        private Control _toYear;
        private Control _toMonth;
        private Control _toDay;

        /// <summary>
        /// The calendar pops up next to this control; IsUnderControl counts it as one of the
        /// range's own controls, and MatchFromTo ignores it.
        /// </summary>
        private Control _helpButton;
        /// <summary>
        /// Nearest SydaZaCompositeControl ancestor of the start-year control, or null; when it is
        /// null no handlers are attached, and only the properties and GetFromToDate do any work.
        /// </summary>
        private SydaZaCompositeControl _compositControl;
        /// <summary>
        /// Bounds as integers, e.g. 20240301, so yyyyMMdd dates compare in the right order with
        /// plain integer comparison.
        /// </summary>
        private int _frYYYYMMDD;
        private int _toYYYYMMDD;
        /// <summary>
        /// Bounds as 8-character strings; the calendar calls and the message in
        /// Calendar_DateSelected cut them by position.
        /// </summary>
        private string _sDate;
        private string _eDate;
        /// <summary>
        /// Bounds split into {year, month, day}: "20250228" gives {"2025","02","28"}. These pieces
        /// fill empty fields and decide which year a month belongs to.
        /// </summary>
        private string[] _sFrDate;
        private string[] _sToDate;
        private string _sErrorMessage;
        #endregion

        #region Method : Constructor

        public FromToDate(Control frYear, Control frMonth, Control frDay, Control toYear, Control toMonth, Control toDay, Control helpButton) : this(frYear, frMonth, frDay, toYear, toMonth, toDay, helpButton, null, null, null) { }

        public FromToDate(Control frYear, Control frMonth, Control frDay, Control toYear, Control toMonth, Control toDay, Control helpButton, string sFrYYYYMMDD, string sToYYYYMMDD) : this(frYear, frMonth, frDay, toYear, toMonth, toDay, helpButton, sFrYYYYMMDD, sToYYYYMMDD, null) { }
        /// <summary>
        /// True only when a start bound string was passed. It enables the Enter auto-fill, and it
        /// makes CodeHelp use the given bounds instead of the current year.
        /// </summary>
        bool _isUserDate = false;
        public FromToDate(Control frYear, Control frMonth, Control frDay, Control toYear, Control toMonth, Control toDay, Control helpButton, string sFrYYYYMMDD, string sToYYYYMMDD, string sErrorMessage)
        {
            // 변수 초기화
            this._frYear = frYear;
            this._frMonth = frMonth;
            this._frDay = frDay;
            this._toYear = toYear;
            this._toMonth = toMonth;
            this._toDay = toDay;
            this._helpButton = helpButton;
            this._isUserDate = sFrYYYYMMDD != null;  //날짜를 세팅하지 않아야 한다면  null


            if (_isUserDate)
            {
                // Both strings must be in yyyyMMdd form, because the Substring calls below read
                // positions 0 to 7 of each.
                this._frYYYYMMDD = IntParseEx(sFrYYYYMMDD);
                this._toYYYYMMDD = IntParseEx(sToYYYYMMDD);
            }

            else
            {
                // Without bounds, the range becomes "00010101" to "99991231", which is the full
                // DateTime span.
                sFrYYYYMMDD = DateTime.MinValue.ToString("yyyyMMdd");
                sToYYYYMMDD = DateTime.MaxValue.ToString("yyyyMMdd");
                _frYYYYMMDD = Util.IntParseEx(sFrYYYYMMDD);
                _toYYYYMMDD = Util.IntParseEx(sToYYYYMMDD);
            }

            this._sDate = sFrYYYYMMDD;
            this._eDate = sToYYYYMMDD;
            // Splits each bound by position: year in 0–3, month in 4–5, day in 6–7.
            this._sFrDate = new string[] { sFrYYYYMMDD.Substring(0, 4), sFrYYYYMMDD.Substring(4, 2), sFrYYYYMMDD.Substring(6, 2) };
            this._sToDate = new string[] { sToYYYYMMDD.Substring(0, 4), sToYYYYMMDD.Substring(4, 2), sToYYYYMMDD.Substring(6, 2) };
            // The default message lists the bounds as YYYY/MM/DD ~ YYYY/MM/DD.
            if (sErrorMessage == null)
                this._sErrorMessage = string.Format("다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}", this._sFrDate[0], this._sFrDate[1], this._sFrDate[2], this._sToDate[0], this._sToDate[1], this._sToDate[2]);
            else
                this._sErrorMessage = sErrorMessage;
            // 디자이너 컨트롤 이벤트 연결
            _compositControl = FindCompositeControl(_frYear);
            // The handlers attach to the composite rather than to each control, so every handler
            // receives one of the composite's controls as sender and must check which one it is.
            if (this._compositControl != null)
            {
                if (Util.IsEmpty(this._compositControl.CodeHelpID))
                    this._compositControl.CodeHelpID = "CUSTOM";

                this._compositControl.CodeSearch += new DzCodeHelpEventHandler(_compositControl_CodeSearch);
                this._compositControl.CodeHelp += new DzCodeHelpEventHandler(_compositControl_CodeHelp);
                this._compositControl.MoveCell += new DzMoveFocusEventHandler(_compositControl_MoveCell);
            }
        }

        #endregion

        #region Method : Properties

        /// <summary>
        /// 조회 시작일을 구합니다
        /// </summary>
        public string DateFrom
        {
            // Pads the year to 4 digits and the month and day to 2, so "2024","3","5" reads as
            // "20240305". Check DateFromAllowed before relying on the result.
            get 
            { return Util.GetPadText(this._frYear, 4, '0') + Util.GetPadTextZero2(this._frMonth) + Util.GetPadTextZero2(this._frDay); }
        }

        /// <summary>
        /// 조회 종료일을 구합니다
        /// </summary>
        public string DateTo
        {
            get
            { return Util.GetPadText(this._toYear, 4, '0') + Util.GetPadTextZero2(this._toMonth) + Util.GetPadTextZero2(this._toDay); }
        }

        /// <summary>
        /// 조회 시작일이 날짜로 변환이 가능한가
        /// </summary>
        public bool DateFromAllowed
        {
            get
            {
                // Any empty part fails at once. Otherwise the padded string must pass
                // CheckUtil.HfxIsDate.
                if (Util.IsEmpty(this._frYear) || Util.IsEmpty(this._frMonth) || Util.IsEmpty(this._frDay))
                    return false;
                else
                    return CheckUtil.HfxIsDate(this.DateFrom);
            }
        }

        /// <summary>
        /// 조회 종료일이 날짜로 변환이 가능한가
        /// </summary>
        public bool DateToAllowed
        {
            get
            {
                if (Util.IsEmpty(this._toYear) || Util.IsEmpty(this._toMonth) || Util.IsEmpty(this._toDay))
                    return false;
                else
                    return CheckUtil.HfxIsDate(this.DateTo);
            }
        }

        #endregion

        #region Properties: Validation

        /// <summary>
        /// Returns true only when both dates pass their Allowed checks. On failure it can show a
        /// message, and it always focuses a month or day field to correct, never a year field.
        /// </summary>
        public bool GetFromToDate(out string sFrDate, out string sToDate, bool isErrorMessage)
        {
            try
            {
                sFrDate = string.Empty;
                sToDate = string.Empty;
                Control fooBar = null;
                // Both dates are invalid, so a single message asks for the whole period.
                if (!this.DateFromAllowed && !this.DateToAllowed)
                {
                    if (isErrorMessage)
                        Util.ShowError("조회 기간을 입력해 주십시오.");

                    // Focus goes to the first empty field among start month, start day and end
                    // month. If none of these is empty, it goes to end day, even when that field
                    // is filled.
                    fooBar = Util.IsEmpty(this._frMonth) ? this._frMonth : Util.IsEmpty(this._frDay) ? this._frDay : Util.IsEmpty(this._toMonth) ? this._toMonth : this._toDay;
                }
                else
                {
                    if (!this.DateFromAllowed)
                    {
                        if (isErrorMessage)
                            Util.ShowError("조회 기간 시작일을 입력해 주십시오.");

                        // Only the start date is invalid; focus goes to start month if it is
                        // empty, otherwise to start day.
                        fooBar = Util.IsEmpty(this._frMonth) ? this._frMonth : this._frDay;
                    }
                    else
                    {
                        if (!this.DateToAllowed)
                        {
                            if (isErrorMessage)
                                Util.ShowError("조회 기간 종료일을 입력해 주십시오.");

                            // Only the end date is invalid; the same rule applies to the end month
                            // and end day.
                            fooBar = Util.IsEmpty(this._toMonth) ? this._toMonth : this._toDay;
                        }
                    }
                }
                if (fooBar != null)
                    fooBar.Focus();
                // A field was chosen only when something failed, so a null field means success.
                return fooBar == null;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region Method : Event

        private void _compositControl_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            try
            {
                // Without configured bounds, this handler does nothing: no auto-fill, and
                // OnCompositeMoveCell is not raised.
                if (!_isUserDate) return;
                // KillControl is the control losing focus. Gaps are filled only when Enter moves
                // focus forward.
                if (e.IsNextByKeyboard && e.Keyboard == Keys.Return && e.KillControl != null)
                {
                    #region
                    if (e.KillControl == this._frYear || e.KillControl == this._frMonth || e.KillControl == this._frDay)
                    {
                        // An empty start year gets the lower bound's year, whether focus is
                        // leaving the year, the month or the day.
                        if (Util.IsEmpty(this._frYear))
                            Util.SetText(this._frYear, this._sFrDate[0]);

                        if (e.KillControl == this._frMonth && Util.IsEmpty(this._frMonth))
                            Util.SetText(this._frMonth, this._sFrDate[1]);
                        else
                            if (e.KillControl == this._frDay && Util.IsEmpty(this._frDay))
                                if (Util.GetText(this._frMonth) == this._sFrDate[1])
                                    Util.SetText(this._frDay, this._sFrDate[2]);
                                else
                                    Util.SetText(this._frDay, "01");
                    }
                    else
                        if (e.KillControl == this._toYear || e.KillControl == this._toMonth || e.KillControl == this._toDay)
                        {
                            if (Util.IsEmpty(this._toYear))
                                Util.SetText(this._toYear, this._sToDate[0]);

                            if (e.KillControl == this._toMonth && Util.IsEmpty(this._toMonth))
                                Util.SetText(this._toMonth, this._sToDate[1]);
                            else
                                if (e.KillControl == this._toDay && Util.IsEmpty(this._toDay))
                                    if (Util.GetText(this._toMonth) == this._sToDate[1])
                                        Util.SetText(this._toDay, this._sToDate[2]);
                                    else
                                        Util.SetText(this._toDay, CheckUtil.HfxGetLastDay(Util.IntParseEx(this._toYear), Util.IntParseEx(this._toMonth)).ToString());
                        }
                    #endregion
                }

                // This relay runs on every focus move out of the end day, not only on Enter, as
                // long as bounds were configured.
                if (e.KillControl == this._toDay && this.OnCompositeMoveCell != null)
                    this.OnCompositeMoveCell(sender, e);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of rethrown.
                Util.ShowError(ex);
            }
        }

        private void _compositControl_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            try
            {
                // Senders other than the six fields and the help button open no calendar.
                Control ctrl = IsUnderControl(sender);
                if (ctrl == null)
                    return;
                SydaZaCalendar cal = new SydaZaCalendar();
                string sValue;
                string eValue;

                if (_isUserDate)
                {
                    // With configured bounds, the calendar's accounting span and its default
                    // selection are the bounds themselves.
                    cal.AccountingStartDay = sValue = _frYYYYMMDD.ToString();
                    cal.AccountingEndDay = eValue = _toYYYYMMDD.ToString();
                }

                else
                {
                    // Without bounds, the span is the current calendar year. In 2024 the start is
                    // "20240101", and the end is new DateTime(2025,1,1).AddDays(-1), which is
                    // "20241231".
                    cal.AccountingStartDay = sValue = DateTime.Now.Year.ToString().PadLeft(4, '0') + "0101";
                    cal.AccountingEndDay = eValue = new DateTime(DateTime.Now.Year + 1, 1, 1).AddDays(-1).ToString("yyyyMMdd");

                }
                #region Misc
                // A valid typed date replaces the default selection, so the calendar opens on what
                // the user has already entered.
                if (this.DateFromAllowed)
                    sValue = this.DateFrom;

                if (this.DateToAllowed)
                    eValue = this.DateTo;
                #endregion

                #region Calendar Properties Initialize
                cal.SelectCtrl = this._helpButton;
                // Shows two months, anchored at the help button, with sValue to eValue
                // preselected.
                cal.CalNum = SydaZaCalendar.CALENDAR_NUM.TWO;
                cal.SetDate(sValue, eValue);
                // Removing the handler before adding it keeps Calendar_DateSelected attached once
                // to this calendar.
                cal.DateSelected -= new SydaZaCalendarEventHandler(Calendar_DateSelected);
                cal.DateSelected += new SydaZaCalendarEventHandler(Calendar_DateSelected);
                cal.Show();
                #endregion
            }
            catch (Exception ex)
            {
                Util.ShowError(ex);
            }

        }

        /// <summary>
        /// Reopens the calendar on the configured string bounds. Calendar_DateSelected calls it
        /// after it rejects a pick. Unlike CodeHelp, it sets no AccountingEndDay.
        /// </summary>
        private void ShowCalendar(Control ctrl)
        {
            try
            {
                SydaZaCalendar cal = new SydaZaCalendar();

                #region Misc
                cal.AccountingStartDay = this._sDate;
                cal.SelectCtrl = ctrl;
                cal.CalNum = SydaZaCalendar.CALENDAR_NUM.TWO;
                cal.SetDate(this._sDate, this._eDate);
                #endregion

                #region Calendar Properties Initialize
                cal.DateSelected -= new SydaZaCalendarEventHandler(Calendar_DateSelected);
                cal.DateSelected += new SydaZaCalendarEventHandler(Calendar_DateSelected);
                cal.Show();
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Calendar_DateSelected(object sender, SydaZaCalendarEventArgs e)
        {
            try
            {
                // Cancel is set when BusinessUtils.CheckAcctDate rejects the picked start and end
                // against the string bounds.
                e.Cancel = !BusinessUtils.CheckAcctDate(e.strStartDate, e.strEndDate, this._sDate, this._eDate);
                if (e.Cancel)
                {
                    // Builds the same YYYY/MM/DD ~ YYYY/MM/DD text as the constructor's default
                    // message, but directly from _sDate and _eDate.
                    string sMsg = string.Format("다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}", this._sDate.Substring(0, 4), this._sDate.Substring(4, 2), this._sDate.Substring(6, 2), this._eDate.Substring(0, 4), this._eDate.Substring(4, 2), this._eDate.Substring(6, 2));
                    SydaZaMessageBox.Show(sMsg, SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Error);
                    // Opens a fresh calendar so the user can pick again.
                    ShowCalendar(this._helpButton);
                }
                else
                {
                    // The picked dates are cut by position as yyyyMMdd and copied into all six
                    // fields.
                    Util.SetText(this._frYear, e.strStartDate.Substring(0, 4));
                    Util.SetText(this._frMonth, e.strStartDate.Substring(4, 2));
                    Util.SetText(this._frDay, e.strStartDate.Substring(6, 2));

                    Util.SetText(this._toYear, e.strEndDate.Substring(0, 4));
                    Util.SetText(this._toMonth, e.strEndDate.Substring(4, 2));
                    Util.SetText(this._toDay, e.strEndDate.Substring(6, 2));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void _compositControl_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            try
            {
                // A true result from the checker cancels the code search, which keeps the edit
                // from completing.
                e.Cancel = this.CodeSearchFinishEditChecker(sender as Control);
            }
            catch (Exception ex)
            {
                Util.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns true to cancel. A month edit is clamped, given a year, and checked as yyyyMM
        /// against the bounds. A day edit is padded, checked against the account year, pulled back
        /// inside the bounds, and clamped to the month's length. Any other control passes
        /// unchecked.
        /// </summary>
        private bool CodeSearchFinishEditChecker(Control ctrl)
        {
            try
            {
                if (ctrl == this._frMonth || ctrl == this._toMonth)
                {
                    #region
                    if (Util.IsEmpty(ctrl))
                    {
                        Util.ShowWarnning(ctrl == this._frMonth ? "조회 기간의 시작 월을 입력해 주십시오." : "조회 기간의 종료 월을 입력해 주십시오.");
                        return true;
                    }

                    // Clamps the month to the range 1–12: "0" becomes "01" and "15" becomes "12".
                    if (Util.IntParseEx(ctrl) < 1)
                        Util.SetText(ctrl, "01");
                    else
                        if (Util.IntParseEx(ctrl) > 12)
                            Util.SetText(ctrl, "12");

                    Control ctrlYear = ctrl.Equals(this._frMonth) ? this._frYear : this._toYear;
                    int month = Util.IntParseEx(Util.GetText(ctrl));
                    // The year is chosen from the month. With bounds 20240301–20250228, month 05
                    // is after 02, so it gets 2024; month 01 gets 2025.
                    if (month > Util.IntParseEx(this._sToDate[1]))
                        Util.SetText(ctrlYear, this._sFrDate[0]);
                    else
                        Util.SetText(ctrlYear, this._sToDate[0]);

                    // Padding "3" to "03" keeps the year plus month at six digits for the parse
                    // below.
                    Util.SetText(ctrl, ctrl.Text.PadLeft(2, '0'));
                    // 연/월이 유효한가
                    int sValue = int.Parse(ctrlYear.Text + ctrl.Text);
                    // Bounds cut to yyyyMM; a year-month outside them cancels the edit.
                    int sDate = int.Parse(_sDate.Substring(0, 6));
                    int eDate = int.Parse(_eDate.Substring(0, 6));
                    if (sValue < sDate || sValue > eDate)
                        return true;

                    // Sets the year again and adjusts that side's day to fit the month and the
                    // bounds.
                    if (ctrl == this._frMonth)
                        MatchAndFixYearByMonth(this._frYear, this._frMonth, this._frDay);
                    else
                        MatchAndFixYearByMonth(this._toYear, this._toMonth, this._toDay);
                    #endregion
                }
                else
                    if (ctrl == this._frDay || ctrl == this._toDay)
                    {
                        #region
                        if (Util.IsEmpty(ctrl))
                        {
                            Util.ShowWarnning(ctrl == this._frDay ? "조회 기간의 시작 일을 입력해 주십시오." : "조회 기간의 종료 일을 입력해 주십시오.");
                            return true;
                        }

                        Control ctrlYear = ctrl.Equals(this._frDay) ? this._frYear : this._toYear;
                        Control ctrlMonth = ctrl.Equals(this._frDay) ? this._frMonth : this._toMonth;

                        // Padding keeps year + month + day at eight characters.
                        Util.SetText(ctrl, ctrl.Text.PadLeft(2, '0'));

                        String date = ctrlYear.Text + ctrlMonth.Text + ctrl.Text;
                        // A date outside the account year cancels the edit before any clamping
                        // happens.
                        if (!CheckUtil.IsInAccountYear(this._sDate, this._eDate, date))
                            return true;

                        bool isDate = false;
                        if (ctrl == this._frDay)
                        {
                            // A start date below the lower bound snaps to that bound; one above
                            // the upper bound snaps to the upper bound.
                            if (Util.IntParseEx(this.DateFrom) < this._frYYYYMMDD)
                            {
                                Util.SetText(this._frYear, this._sFrDate[0]);
                                Util.SetText(this._frMonth, this._sFrDate[1]);
                                Util.SetText(this._frDay, this._sFrDate[2]);
                            }
                            else if (Util.IntParseEx(this.DateFrom) > this._toYYYYMMDD)
                            {
                                Util.SetText(this._frYear, this._sToDate[0]);
                                Util.SetText(this._frMonth, this._sToDate[1]);
                                Util.SetText(this._frDay, this._sToDate[2]);
                            }
                            else isDate = true;
                        }
                        else
                        {
                            // The end date snaps the same way, to whichever bound it crosses.
                            if (Util.IntParseEx(this.DateTo) < this._frYYYYMMDD)
                            {
                                Util.SetText(this._toYear, this._sFrDate[0]);
                                Util.SetText(this._toMonth, this._sFrDate[1]);
                                Util.SetText(this._toDay, this._sFrDate[2]);
                            }
                            else
                                if (Util.IntParseEx(this.DateTo) > this._toYYYYMMDD)
                                {
                                    Util.SetText(this._toYear, this._sToDate[0]);
                                    Util.SetText(this._toMonth, this._sToDate[1]);
                                    Util.SetText(this._toDay, this._sToDate[2]);
                                }
                                else isDate = true;
                        }
                        // Only a date inside the bounds gets its day clamped to the month: day 31
                        // in 2024-02 becomes "29", and day 0 becomes "01".
                        if (isDate)
                        {
                            int year = ctrl == this._frDay ? Util.IntParseEx(this._frYear) : Util.IntParseEx(this._toYear);
                            int month = ctrl == this._frDay ? Util.IntParseEx(this._frMonth) : Util.IntParseEx(this._toMonth);
                            int iLastDay = CheckUtil.HfxGetLastDay(year, month);
                            
                            if (Util.IntParseEx(ctrl) < 1)
                                Util.SetText(ctrl, "01");
                            else
                                if (Util.IntParseEx(ctrl) > iLastDay)
                                    Util.SetText(ctrl, iLastDay.ToString().PadLeft(2, '0'));
                        }

                        #endregion
                    }
                // Returning false lets the code search go ahead.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the year from the month, using the same rule as the checker, then fixes a day that
        /// no longer fits the bounds or the month.
        /// </summary>
        private void MatchAndFixYearByMonth(Control Year, Control Month, Control Day)
        {
            try
            {
                int month = Util.IntParseEx(Util.GetText(Month));
                int day = Util.IntParseEx(Util.GetText(Day));

                if (month > Util.IntParseEx(this._sToDate[1]))
                    Util.SetText(Year, this._sFrDate[0]);
                else
                    Util.SetText(Year, this._sToDate[0]);

                // A day that puts the date outside the account year is replaced by the upper
                // bound's day, e.g. "28" for 20250228. The month-length fix below is then skipped.
                if (Util.GetText(Day) != string.Empty)
                {
                    string date = Util.GetText(Year) + Util.GetText(Month) + Util.GetText(Day);
                    if (!CheckUtil.IsInAccountYear(this._sDate, this._eDate, date))
                    {
                        Util.SetText(Day, this._eDate.Substring(6, 2));
                        return;
                    }
                }

                // A day past the month's end is reset to the month's last day; a valid day is
                // kept. Day 30 in March stays 30, and day 31 in February 2024 becomes 29.
                if (day > 28 && day > CheckUtil.HfxGetLastDay(Util.IntParseEx(Year), month))
                    Util.SetText(Day, CheckUtil.HfxGetLastDay(Util.IntParseEx(Year), month).ToString().PadLeft(2, '0'));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When both dates are valid and the start is after the end, the side that was not being
        /// edited is overwritten with the edited side.
        /// </summary>
        private void MatchFromTo(Control ctrl)
        {
            try
            {
                if (!this.DateFromAllowed || !this.DateToAllowed || ctrl == this._helpButton)
                    return;

                // With start 20240510 and end 20240501, editing a start field copies 2024/05/10
                // into the end fields. Editing an end field copies 2024/05/01 into the start
                // fields.
                if (Util.IntParseEx(this.DateFrom) > Util.IntParseEx(this.DateTo))
                {
                    if (ctrl == this._frYear || ctrl == this._frMonth || ctrl == this._frDay)
                    {
                        Util.SetText(this._toYear, Util.GetText(this._frYear));
                        Util.SetText(this._toMonth, Util.GetText(this._frMonth));
                        Util.SetText(this._toDay, Util.GetText(this._frDay));
                    }
                    else
                    {
                        Util.SetText(this._frYear, Util.GetText(this._toYear));
                        Util.SetText(this._frMonth, Util.GetText(this._toMonth));
                        Util.SetText(this._frDay, Util.GetText(this._toDay));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the sender only when it is one of the seven controls; a sender that is not a
        /// Control gives null.
        /// </summary>
        private Control IsUnderControl(object sender)
        {
            try
            {
                Control ctrl = sender as Control;
                if (ctrl != this._frYear && ctrl != this._frMonth && ctrl != this._frDay && ctrl != this._toYear && ctrl != this._toMonth && ctrl != this._toDay && ctrl != this._helpButton)
                    return null;
                return ctrl;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks up the parent chain one level per call and returns the nearest
        /// SydaZaCompositeControl ancestor, or null when the top is reached.
        /// </summary>
        private SydaZaCompositeControl FindCompositeControl(Control ctrl)
        {
            if (ctrl.Parent is SydaZaCompositeControl)
                return ctrl.Parent as SydaZaCompositeControl;
            else
                if (ctrl.Parent == null)
                    return null;
                else
                    return FindCompositeControl(ctrl.Parent);
        }

        #endregion
    }
}

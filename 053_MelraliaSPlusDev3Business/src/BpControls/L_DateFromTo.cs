/*
 * Builds a date-range entry composite: a from year/month/day triple, a "~" label, a to triple and
 * a help button, all created in the constructor and handled through events raised by the base
 * control. YMD_From and YMD_To hold the period bounds as yyyyMMdd strings. MoveCell, FinishEdit
 * and CodeSearch handlers use these bounds to fill blanks, clamp months and days, and move focus
 * between the editors and on to the next composite. The help button opens a calendar whose
 * selection is checked against the bounds and written back into the editors. Callers can step in
 * through OnBpCompositeMoveCell and OnBpHelpRequest, which are raised before the built-in handling
 * and, on some paths, again with BeforeAfter set to After. Entered dates are read back through
 * YMD_InputFrom/YMD_InputTo and the GetFomattedDate* methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
	/// <summary>
	/// 기간 (일자) 입력형 컨트롤
	/// </summary>
	public partial class L_DateFromTo : L_Base, System.ComponentModel.ISupportInitialize
    {
        #region [ - 멤버변수 - ]

        /// <summary>
        /// The six editors are filled by BpControlUtil.AddControls in the constructor: the from
        /// triple is added first, then the "~" label, then the to triple, which fixes their order
        /// in Controls.
        /// </summary>
        private SydaZaTextEditor _frYear;       //  Y 시작년도
        private SydaZaTextEditor _toYear;         //  Y 종료년도
        private SydaZaTextEditor _frMonth;        //  M 시작월
        private SydaZaTextEditor _toMonth;        //  M 종료월
        private SydaZaTextEditor _frDay;          //  D 시작일
        private SydaZaTextEditor _toDay;          //  D 종료일
        /// <summary>
        /// Kept in a field so HelpButtonVisible can remove it from Controls and add it back later.
        /// </summary>
        private SydaZaButton _helpButton;        //  C 도움창

        /// <summary>
        /// The bounds are sliced with Substring(0,4), (4,2) and (6,2), so once they are used they
        /// must be at least eight characters in yyyyMMdd form.
        /// </summary>
        private string _yyyyMMdd_from = string.Empty;   // 통제할 시작일자
        private string _yyyyMMdd_to = string.Empty;     // 통제할 종료일자
        /// <summary>
        /// Remembers the last value given to EnableEditYearFrom, so StuckFrDateChanged can restore
        /// the start-year editor's Enabled state when the start date is released, rather than
        /// forcing it on.
        /// </summary>
        private bool _isEnabledFrYear = false;
        private bool _isStuckFromDate = false;
        /// <summary>
        /// Becomes true on a code search or a calendar selection. BpControl_CodeSearchCodeHelp
        /// reads it to decide whether to move focus, and always clears it in its finally block.
        /// </summary>
        private bool _isDateSelected = false;
        /// <summary>
        /// True by default, so the calendar and the range checks are limited to YMD_From..YMD_To
        /// unless a caller turns this off.
        /// </summary>
        private bool _isDateUnderControled = true;
        /// <summary>
        /// When true, committing a month rewrites the matching year from the bounds, in both
        /// CodeSearchFinishEditChecker and MatchAndFixYearByMonth.
        /// </summary>
        private bool _autoDateValidtion = true;

        #endregion

        #region [  - 컨스트럭터 - ]

        public L_DateFromTo()
        {
            // Creates the components container that Dispose releases.
            InitializeComponent();

            // The bounds start empty. Until YMD_From and YMD_To are set, any path that slices them
            // throws ArgumentOutOfRangeException.
            _yyyyMMdd_from = string.Empty;
            _yyyyMMdd_to = string.Empty;

            // Controls
            BpControlUtil.AddControls(this, out _frYear, out _frMonth, out _frDay);

            // The separator label sits between the two triples in Controls.
            Controls.Add(BpControlUtil.CreateLabel("~"));

            BpControlUtil.AddControls(this, out _toYear, out _toMonth, out _toDay);

            // The button is added last, after both triples.
            _helpButton = BpControlUtil.CreateHelpButton();
            Controls.Add(_helpButton);

            // HelpButtonVisible later switches this between "CUSTOM" and empty, together with the
            // button itself.
            this.CodeHelpID = "CUSTOM"; // 코드도움 버튼은 직접 처리함

            // Events
            AddEvents();
        }

        #endregion

        #region [ - 사용된 이벤트 등록 - ]

        /// <summary>
        /// 사용할 이벤트들을 등록한다
        /// </summary>
        private void AddEvents()
        {
            // In the designer no handlers are attached, so editing the form does not run the date
            // logic.
            if (DesignMode) return;

            // Cell 이동이 있을 경우 처리 (Focus 이동)
            base.MoveCell -= new DzMoveFocusEventHandler(BpControl_MoveCell);
            // Removing the handler before adding it leaves exactly one subscription, even if
            // AddEvents runs more than once. The same pattern is used for each event below.
            base.MoveCell += new DzMoveFocusEventHandler(BpControl_MoveCell);

            // 도움창 버튼 클릭시 처리
            base.CodeHelp -= new DzCodeHelpEventHandler(BpControl_CodeHelp);
            base.CodeHelp += new DzCodeHelpEventHandler(BpControl_CodeHelp);

            base.CodeSearch -= new DzCodeHelpEventHandler(BpControl_CodeSearch);
            base.CodeSearch += new DzCodeHelpEventHandler(BpControl_CodeSearch);

            base.FinishEdit -= new DzEditEventHandler(BpControl_FinishEdit);
            base.FinishEdit += new DzEditEventHandler(BpControl_FinishEdit);
        }

        #endregion

        #region [ - 이벤트 처리 - ]

        /// <summary>
        /// 코드서치시 마지막칸 이동 하지 않게(about 도움창)
        /// </summary>
        private void BpControl_FinishEdit(object sender, DzEditEventArgs e)
        {
            // Edits from controls outside this composite's InnerControl are ignored.
            bool isControlContain = this.InnerControl.Contains(sender as Control);
            if (!isControlContain) return;
            // A true result from the checker cancels the edit, so the invalid value is not
            // committed.
            e.Cancel = CodeSearchFinishEditChecker(sender as Control);

            // Only a successful edit of the last editor, the to-day, moves focus out of the
            // composite.
            if (!e.Cancel && sender == _toDay) BpControlUtil.SetFocusToNextComposite(this);
        }

        /// <summary>코드서치  버튼 클릭시 도움창</summary>
        private void BpControl_CodeSearch(object sender, Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventArgs e)
        {
            // Code search and the help button share one handler and differ only in the BpHelpType
            // passed.
            BpControl_CodeSearchCodeHelp(sender, e, BpHelpType.CodeSearch);
        }

        /// <summary>도움창 클릭시 처리</summary>
        private void BpControl_CodeHelp(object sender, Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventArgs e)
        {
            BpControl_CodeSearchCodeHelp(sender, e, BpHelpType.CodeHelp);
        }

        /// <summary>셀 이동 처리(포커스 이벤트)</summary>
        private void BpControl_MoveCell(object sender, Melralia.Framework.Windows.Interfaces.DzMoveFocusEventArgs e)
        {
            try
            {
                // Only focus moves that leave one of this composite's own controls are handled
                // here.
                bool isControlContain = this.InnerControl.Contains(e.KillControl);
                if (!isControlContain) return;

                // User 이벤트 핸들러 사용
                BpMoveFocusEvents pBPArgs = new BpMoveFocusEvents(e);

                // First raise, before the built-in handling. A subscriber can stop that handling
                // by setting Handled or cancelling the move.
                if (OnBpCompositeMoveCell != null)
                {
                    OnBpCompositeMoveCell(sender, pBPArgs);
                    if (pBPArgs.Handled || e.Cancel) return;
                }

                // 엔터키로 이동할 때 비어 있는 년/월/일을 통제기간 값으로 채움
                if (e.IsNextByKeyboard == true && (e.Keyboard == Keys.Return) && e.KillControl != null)
                {
                    // Pressing Enter on an empty part fills it from the start bound. With YMD_From
                    // = A0415 (year A), leaving an empty _frMonth fills year A and month "04".
                    // Leaving an empty _frDay gives "15" when the month is "04" and "01" for any
                    // other month.
                    if (e.KillControl == _frYear || e.KillControl == _frMonth || e.KillControl == _frDay)
                    {
                        // The year is filled whenever it is empty, whichever of the three from
                        // editors is being left.
                        if (Util.IsEmpty(_frYear)) Util.SetText(_frYear, YMD_From.Substring(0, 4));

                        if (e.KillControl == _frMonth && (Util.IsEmpty(_frMonth)))
                            Util.SetText(_frMonth, YMD_From.Substring(4, 2));
                        else if (e.KillControl == _frDay && (Util.IsEmpty(_frDay)))
                        {
                            // The bound's day is used only when the entered month equals the
                            // bound's month. Otherwise the month starts at day one.
                            if (Util.GetText(_frMonth) == YMD_From.Substring(4, 2))
                                Util.SetText(_frDay, YMD_From.Substring(6, 2));
                            else
                                Util.SetText(_frDay, "01");
                        }
                    }
                    else if (e.KillControl == _toYear || e.KillControl == _toMonth || e.KillControl == _toDay)
                    {
                        // Same pattern on the end side, using YMD_To.
                        if (Util.IsEmpty(_toYear)) Util.SetText(_toYear, YMD_To.Substring(0, 4));

                        if (e.KillControl == _toMonth && (Util.IsEmpty(_toMonth)))
                            Util.SetText(_toMonth, YMD_To.Substring(4, 2));
                        else if (e.KillControl == _toDay && (Util.IsEmpty(_toDay)))
                        {
                            // With YMD_To = B0331 (year B), an empty to-day under month "03" gets
                            // "31". Under any other month it gets CheckUtil.HfxGetLastDay of the
                            // entered year and month, taken as that month's last day.
                            if (Util.GetText(_toMonth) == YMD_To.Substring(4, 2))
                                Util.SetText(_toDay, YMD_To.Substring(6, 2));
                            else
                                Util.SetText(_toDay, CheckUtil.HfxGetLastDay(Util.IntParseEx(_toYear), Util.IntParseEx(_toMonth)).ToString());
                        }
                    }
                }

                // When input is required, focus may not leave an empty editor. The help button is
                // excluded from this check.
                if (RequireInput && e.KillControl is Melralia.Fuzzy.Windows.Interface.IDzConfigurable &&
                    !(e.KillControl is Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton) &&
                    string.IsNullOrEmpty(BpControlUtil.GetText(e.KillControl as Melralia.Fuzzy.Windows.Interface.IDzControl)))
                {
                    e.Cancel = true;
                }

                // Second raise, with BeforeAfter set to After, so subscribers can see the filled
                // values and still cancel the move.
                if (OnBpCompositeMoveCell != null)
                {
                    pBPArgs.BeforeAfter = BpBeforeAfter.After;
                    OnBpCompositeMoveCell(sender, pBPArgs);
                    if (e.Cancel) return;
                }

                // Right or Enter on the last enabled editor moves focus to the next composite
                // instead of wrapping within this one.
                if ((e.IsNextByKeyboard == true && e.KillControl == EnabledLastControl) && (e.Keyboard == Keys.Right || e.Keyboard == Keys.Return))
                    BpControlUtil.SetFocusToNextComposite(this);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A bound shorter than eight characters makes Substring throw this exception. It
                // is turned into a cancelled move, so it does not propagate.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>코드서치/도움창 버튼 클릭시 처리</summary>
        private void BpControl_CodeSearchCodeHelp(object sender, Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventArgs e, BpHelpType helpType)
        {
            try
            {
                // Shared handler for code search and the help button. It ignores senders that are
                // not inside this composite.
                bool isControlContain = this.InnerControl.Contains(sender as Control);
                if (!isControlContain) return;

                // User 이벤트 핸들러 사용
                BpCodeHelpEventArgs pBPArgs = new BpCodeHelpEventArgs(e, helpType);
                // First raise, before the built-in handling. Handled or a cancel stops it.
                if (OnBpHelpRequest != null)
                {
                    OnBpHelpRequest(sender, pBPArgs);
                    if (pBPArgs.Handled || e.Cancel) return;
                }

                if (helpType == BpHelpType.CodeSearch)
                {
                    // A code search runs the same validation as FinishEdit, so Enter and editing
                    // finish with the same rules.
                    e.Cancel = CodeSearchFinishEditChecker(sender as Control);

                    // The After raise happens only on the code-search path, and only after
                    // validation has run.
                    if (OnBpHelpRequest != null)
                    {
                        pBPArgs.BeforeAfter = BpBeforeAfter.After;
                        OnBpHelpRequest(sender, pBPArgs);
                        if (e.Cancel) return;
                    }

                    // A code search that got this far counts as a selection, so focus can move on
                    // below.
                    _isDateSelected = true;
                }
                else
                {
                    // Cleared before the calendar opens. On this path only Calendar_DateSelected
                    // can set the flag, and only if it runs before ShowCalendar returns.
                    _isDateSelected = false;
                    ShowCalendar(sender as Control);
                }

                // Focus moves only when a date was taken, the subscriber left IsFocusMove on, and
                // nothing cancelled.
                if (_isDateSelected && pBPArgs.IsFocusMove && !e.Cancel)
                {
                    // A null next control means no enabled editor remains, so focus leaves the
                    // composite.
                    Control nextControl = GetNextEnabledControl(sender as Control);

                    if (nextControl == null) BpControlUtil.SetFocusToNextComposite(this);
                    else BpControlUtil.SetFocusControl(nextControl);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Reset even on exceptions, so the next event starts with the flag cleared.
                _isDateSelected = false;
            }
        }

        #endregion

        #region [ - 기간(일자) 사용을 위한 인터페이스 - ]

        /// <summary> 조회 기간의 일자 통제 여부  </summary>
        /// <remarks>'참':통제기간 내에서 통제, '거짓':일반 달력과 동일하게 작동</remarks>
        [Category("_BpControls"), Description("일자 통제 여부")]
        public bool IsUnderControledDate
        {
            // Read by ShowCalendar to choose the calendar's range, and by Calendar_DateSelected to
            // decide whether to check the bounds.
            get { return this._isDateUnderControled; }
            set { this._isDateUnderControled = value; }
        }

        /// <summary> 조회 기간의 시작일자 고정 여부 </summary>
        [Category("_BpControls"), Description("시작년도 고정인지 여부")]
        public bool StuckFromDate
        {
            get { return _isStuckFromDate; }
            set
            {
                // The lock is applied again at once, so the editors' Enabled state follows the new
                // value.
                _isStuckFromDate = value;
                StuckFrDateChanged();
            }
        }

        /// <summary> 조회 기간의 시작 년도(윈도우 폼) </summary>
        [Category("_BpControls"), Description("시작년도 컨트롤")]
        public SydaZaTextEditor ControlFrYear
        { get { return this._frYear; } }

        /// <summary> 조회 기간의 시작 월(윈도우 폼) </summary>
        [Category("_BpControls"), Description("시작월 컨트롤")]
        public SydaZaTextEditor ControlFrMon
        { get { return this._frMonth; } }

        /// <summary> 조회 기간의 시작 일(윈도우 폼) </summary>
        [Category("_BpControls"), Description("시작일 컨트롤")]
        public SydaZaTextEditor ControlFrDay
        { get { return this._frDay; } }

        /// <summary> 조회 기간의 종료 년도(윈도우 폼) </summary>
        [Category("_BpControls"), Description("종료년도 컨트롤")]
        public SydaZaTextEditor ControlToYear
        { get { return this._toYear; } }

        /// <summary> 조회 기간의 종료 월(윈도우 폼) </summary>
        [Category("_BpControls"), Description("종료월 컨트롤")]
        public SydaZaTextEditor ControlToMon
        { get { return this._toMonth; } }

        /// <summary> 조회 기간의 종료 일(윈도우 폼) </summary>
        [Category("_BpControls"), Description("종료일 컨트롤")]
        public SydaZaTextEditor ControlToDay
        { get { return this._toDay; } }

        /// <summary> 헬프버튼(도움창 - 윈도우 폼) </summary>
        [Category("_BpControls"), Description("헬프버튼 컨트롤")]
        public SydaZaButton ControlButton
        { get { return this._helpButton; } }

        /// <summary> 조회 기간의 헬프버튼(도움창) 보일지 여부 </summary>
        [Category("_BpControls"), Description("헬프버튼 숨김여부")]
        public bool HelpButtonVisible
        {
            // Visibility here means being in Controls, not the button's Visible property.
            get { return this.Controls.Contains(_helpButton); }
            set
            {
                // Adding and removing only when needed avoids a duplicate entry or a removal of a
                // control that is not there.
                if (value && !this.Controls.Contains(_helpButton)) Controls.Add(_helpButton);
                else if (!value && this.Controls.Contains(_helpButton)) Controls.Remove(_helpButton);

                // Kept in step with the button, so the code-help ID is set only while the button
                // is shown.
                this.CodeHelpID = value ? "CUSTOM" : string.Empty;
            }
        }

        /// <summary> 조회 기간의 시작 '년도'의 입력 허용여부 </summary>
        [Category("_BpControls"), Description("시작 년도 수정여부"), DefaultValue(false)]
        public bool EnableEditYearFrom
        {
            // This reads the editor's current state. While StuckFromDate is on it returns false,
            // even if true was set.
            get { return _frYear.Enabled; }
            set
            {
                // Stored as well as applied, so unlocking the start date can restore this choice.
                _isEnabledFrYear = value;
                _frYear.Enabled = value;
            }
        }

        /// <summary> 조회 기간의 종료 '년도'의 입력 허용여부 </summary>
        [Category("_BpControls"), Description("종료 년도 수정여부"), DefaultValue(false)]
        public bool EnableEditYearTo
        {
            // Unlike the start year, there is no backing field. StuckFrDateChanged never touches
            // the end editors.
            get { return _toYear.Enabled; }
            set { _toYear.Enabled = value; }
        }

        /// <summary>
        /// 통제할 시작일자(yyyyMMdd 형태의 문자열)
        /// </summary>
        [Category("_BpControls"), Description("통제할 시작일자"), DefaultValue("1000101")]
        public string YMD_From
        {
            get { return _yyyyMMdd_from; }
            set
            {
                _yyyyMMdd_from = value;
                // A change to the start bound is applied again. A stuck control then copies the
                // new bound into an empty or invalid start date.
                StuckFrDateChanged();
            }
        }

        /// <summary>통제할 종료일자(yyyyMMdd 형태의 문자열)</summary>
        [Category("_BpControls"), Description("통제할 종료일자"), DefaultValue("29991231")]
        public string YMD_To
        {
            get { return _yyyyMMdd_to; }
            // Setting the end bound does not touch the editors.
            set { _yyyyMMdd_to = value; }
        }

        /// <summary>I회사 값으로 통제일 세팅</summary>
        [Category("_BpControls"), Description("I회사 값으로 통제일 세팅")]
        public Melralia.Interface.Business.Object.I회사 YMD_FromToBy회사
        {
            set
            {
                // YMD_From is assigned before YMD_To, so the stuck-date refresh it triggers runs
                // while YMD_To still holds its previous value.
                YMD_From = value.회계기간시작년월일;
                YMD_To = value.회계기간종료년월일;
            }
        }

        /// <summary> 프로그램에 입력되어 있는 조회 기간의 시작 일자 </summary>
        [Category("_BpControls"), Description("입력된 시작 년월일")]
        public string YMD_InputFrom
        {
            // The three start editors are joined by BpControlUtil.GetDate. Setting the property
            // splits the value back into them.
            get { return BpControlUtil.GetDate(_frYear, _frMonth, _frDay); }
            set { BpControlUtil.SetDate(_frYear, _frMonth, _frDay, value); }
        }

        /// <summary> 프로그램에 입력되어 있는 조회 기간의 종료 일자 </summary>
        [Category("_BpControls"), Description("입력된 종료 년월일")]
        public string YMD_InputTo
        {
            get { return BpControlUtil.GetDate(_toYear, _toMonth, _toDay); }
            set { BpControlUtil.SetDate(_toYear, _toMonth, _toDay, value); }
        }

        /// <summary> 입력된 시작 년월일이 유효한지 여부 </summary>
        [Category("_BpControls"), Description("입력된 시작 년월일이 유효한지 여부")]
        public bool InputFromDateAllowed
        {
            // Validity is whatever CheckUtil.HfxIsDate reports for the combined start editors.
            get { return CheckUtil.HfxIsDate(YMD_InputFrom); }
        }

        /// <summary> 입력된 종료 년월일이 유효한지 여부 </summary>
        [Category("_BpControls"), Description("입력된 종료 년월일이 유효한지 여부")]
        public bool InputToDateAllowed
        {
            // Same check for the end editors.
            get { return CheckUtil.HfxIsDate(YMD_InputTo); }
        }

        /// <summary> 조회 기간을 회계기간으로 유효성 사용 여부 </summary>
        [Category("_BpControls"), Description("조회기간을 회계기간으로 유효성 검사 여부")]
        public bool AutoDateValidtion
        {
            // Only stored here. CodeSearchFinishEditChecker and MatchAndFixYearByMonth read it.
            get { return this._autoDateValidtion; }
            set { this._autoDateValidtion = value; }
        }

        /// <summary> 프로그램에 입력된 조회 시작일자를 지정한 형식으로 반환 </summary>
        /// <param name="sFormattedDate">컨트롤 형태로 입력된 조회 시작 일자를 지정한 형식으로 설정해서 반환한다.</param>
        /// <returns> '참':조회 시작 일자가 날짜 형태로 바르게 입력됨 - '거짓':조회 시작 일자가 날짜 형태로 바르게 입력되지 않음 </returns>
        public bool GetFomattedDateFr(DateFormat dateFormat, out string sFormattedDate)
        {
            try
            {
                // The formatted text is set before validity is returned, so callers get it even
                // when the result is false.
                sFormattedDate = BpControlUtil.GetFomattedDate(dateFormat, YMD_InputFrom);
                return InputFromDateAllowed;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 프로그램에 입력된 조회 시작일자를 지정한 형식으로 반환 </summary>
        /// <returns> 컨트롤 형태로 입력된 조회 시작 일자를 지정한 형식으로 설정해서 반환한다. </returns>
        public string GetFomattedDateFr(DateFormat dateFormat)
        {
            try
            {
                // Formats without checking validity. Use the out overload when validity matters.
                return BpControlUtil.GetFomattedDate(dateFormat, YMD_InputFrom);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 프로그램에 입력된 조회 종료일자를 지정한 형식으로 반환 </summary>
        /// <param name="sFormattedDate">컨트롤 형태로 입력된 조회 종료 일자를 지정한 형식으로 설정해서 반환한다.</param>
        /// <returns>'참':검사할 일자가 날짜 형태로 바르게 입력됨 - '거짓':검사할 일자가 날짜 형태로 바르게 입력되지 않음</returns>
        public bool GetFomattedDateTo(DateFormat dateFormat, out string sFormattedDate)
        {
            try
            {
                // End-side counterpart of the start overload: the text is set first, then validity
                // is returned.
                sFormattedDate = BpControlUtil.GetFomattedDate(dateFormat, YMD_InputTo);
                return InputToDateAllowed;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 프로그램에 입력된 조회 종료일자를 지정한 형식으로 반환 </summary>
        /// <returns>컨트롤 형태로 입력된 조회 종료 일자를 지정한 형식으로 설정해서 반환한다.</returns>
        public string GetFomattedDateTo(DateFormat dateFormat)
        {
            try
            {
                // Formats without checking validity.
                return BpControlUtil.GetFomattedDate(dateFormat, YMD_InputTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 프로그램에 입력된 조회시작, 종료일자를 지정한 형식으로 반환 </summary>
        /// <param name="sFormattedDate">조회할 시작/종료 일자를 '시작일 ~ 종료일' 형태로 설정해서 반환한다.</param>
        /// <returns>'참':검사할 일자가 날짜 형태로 바르게 입력됨 - '거짓':검사할 일자가 날짜 형태로 바르게 입력되지 않음</returns>
        public bool GetFomattedDateFrTo(DateFormat dateFormat, out string sFormattedDate)
        {
            try
            {
                // Reuses the string overload. The result is true only when both dates are valid.
                sFormattedDate = GetFomattedDateFrTo(dateFormat);
                return InputFromDateAllowed && InputToDateAllowed;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 프로그램에 입력된 조회 시작, 종료일자를 지정한 형식으로 반환 </summary>
        /// <returns>조회할 시작, 종료 일자를 '시작일 ~ 종료일' 형태로 설정해서 반환한다.</returns>
        public string GetFomattedDateFrTo(DateFormat dateFormat)
        {
            try
            {
                // Each side is formatted on its own and the two are joined with " ~ ". The format
                // comes entirely from BpControlUtil.GetFomattedDate.
                string fromDate = BpControlUtil.GetFomattedDate(dateFormat, YMD_InputFrom);
                string toDate = BpControlUtil.GetFomattedDate(dateFormat, YMD_InputTo);

                return string.Format("{0} ~ {1}", fromDate, toDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region [ - 초기화 -  ]

        /// <summary>컨트롤들 초기화</summary>
        public override void ClearConditions()
        {
            // No extra state is cleared here. The period bounds and the stuck flag keep their
            // values.
            base.ClearConditions();
        }

        #endregion

        #region [ - Private Function -  ]
        #region 1) 시작일자 고정

        /// <summary>
        /// 기간(일자) 사용시 '년도' 의 '입력 가능여부' 변경 이벤트
        /// </summary>
        private void StuckFrDateChanged()
        {
            if (_isStuckFromDate)
            {
                // A valid start date the user has already entered is kept. Only an empty or
                // invalid one is replaced by the bound.
                if (string.IsNullOrEmpty(YMD_InputFrom) || !CheckUtil.HfxIsDate(YMD_InputFrom))
                {
                    // The bound is copied only when it is itself a valid date, so an unset bound
                    // leaves the editors as they are.
                    if (YMD_From != null && CheckUtil.HfxIsDate(YMD_From))
                        YMD_InputFrom = YMD_From;
                }

                // All three start editors are disabled. The start date then changes only through
                // code, and the single-date calendar writes only the end editors.
                _frYear.Enabled = false;
                _frMonth.Enabled = false;
                _frDay.Enabled = false;
            }
            else
            {
                // Month and day are turned on again, while the year goes back to the
                // EnableEditYearFrom choice.
                _frYear.Enabled = _isEnabledFrYear;
                _frMonth.Enabled = true;
                _frDay.Enabled = true;
            }
        }

        #endregion

        // ----------------------------------

        #region 2) 달력 띄우기 (입력가능 검사처리 포함)

        /// <summary>달력 띄우기</summary>
        /// <param name="ctrl">달력 호출한 컨트롤</param>
        private void ShowCalendar(Control ctrl)
        {
            try
            {
                SydaZaCalendar calendar = new SydaZaCalendar();
                string strCalStartDate = null;
                string strCalEndDate = null;

                // The controlled calendar uses the period bounds as its accounting range.
                if (IsUnderControledDate)
                {
                    calendar.AccountingStartDay = strCalStartDate = YMD_From;
                    calendar.AccountingEndDay = strCalEndDate = YMD_To;
                }
                else
                {
                    // Uncontrolled, the range is the current calendar year: for year Y, Y0101 to
                    // Y1231. The end is January 1 of the next year minus one day.
                    calendar.AccountingStartDay = strCalStartDate = DateTime.Now.Year.ToString().PadLeft(4, '0') + "0101";

                    DateTime dt = new DateTime(DateTime.Now.Year + 1, 1, 1);
                    calendar.AccountingEndDay = strCalEndDate = dt.AddDays(-1).ToString("yyyyMMdd");
                }

                // The calendar opens on the entered dates when they are valid. Otherwise it opens
                // on the range ends.
                if (InputFromDateAllowed) strCalStartDate = YMD_InputFrom;
                if (InputToDateAllowed) strCalEndDate = YMD_InputTo;

                calendar.SelectCtrl = ctrl;
                // A stuck start date gives a single-date calendar. Otherwise the calendar picks a
                // from/to range.
                calendar.CalNum = StuckFromDate ? SydaZaCalendar.CALENDAR_NUM.SINGAL : SydaZaCalendar.CALENDAR_NUM.ALL;
                calendar.SetDate(strCalStartDate, strCalEndDate);

                // Each call builds a new calendar, so removing the handler first only guards
                // against attaching it twice to this instance.
                calendar.DateSelected -= new SydaZaCalendarEventHandler(Calendar_DateSelected);
                calendar.DateSelected += new SydaZaCalendarEventHandler(Calendar_DateSelected);

                // The selection comes back through Calendar_DateSelected.
                calendar.Show();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validates a calendar pick and writes it into the editors. On a failed check it warns,
        /// cancels and reopens the calendar.
        /// </summary>
        private void Calendar_DateSelected(object sender, SydaZaCalendarEventArgs e)
        {
            try
            {
                // Set first, so a selection counts for the focus move even if a check below fails.
                _isDateSelected = true;
                SydaZaCalendar calendar = sender as SydaZaCalendar;

                string msg = null;
                if (calendar.CalNum == SydaZaCalendar.CALENDAR_NUM.SINGAL)
                {
                    if (IsUnderControledDate)
                    {
                        // yyyyMMdd values of equal length compare in date order as integers. For
                        // example, A0415 is below A0501.
                        if (Util.IntParseEx(e.strSelectDate) < Util.IntParseEx(YMD_From) || Util.IntParseEx(e.strSelectDate) > Util.IntParseEx(YMD_To))
                            msg = string.Format("다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}",
                                YMD_From.Substring(0, 4), YMD_From.Substring(4, 2), YMD_From.Substring(6, 2),
                                YMD_To.Substring(0, 4), YMD_To.Substring(4, 2), YMD_To.Substring(6, 2));
                    }
                }
                else
                {
                    // In range mode, a start after the end is rejected before the bounds are
                    // checked.
                    if (Util.IntParseEx(e.strStartDate) > Util.IntParseEx(e.strEndDate))
                        msg = string.Format("시작일이 종료일보다 큽니다.\n{0}/{1}/{2} ~ {3}/{4}/{5}",
                            e.strStartDate.Substring(0, 4), e.strStartDate.Substring(4, 2), e.strStartDate.Substring(6, 2),
                            e.strEndDate.Substring(0, 4), e.strEndDate.Substring(4, 2), e.strEndDate.Substring(6, 2));
                    else if (IsUnderControledDate)
                    {
                        // Both ends must lie inside the bounds: the start no earlier than
                        // YMD_From, the end no later than YMD_To.
                        if (Util.IntParseEx(e.strStartDate) < Util.IntParseEx(YMD_From) || Util.IntParseEx(e.strEndDate) > Util.IntParseEx(YMD_To))
                            msg = string.Format("다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}",
                                YMD_From.Substring(0, 4), YMD_From.Substring(4, 2), YMD_From.Substring(6, 2),
                                YMD_To.Substring(0, 4), YMD_To.Substring(4, 2), YMD_To.Substring(6, 2));
                    }
                }

                // A warning cancels the pick and opens a fresh calendar on the same control, so
                // the user picks again.
                if (msg != null)
                {
                    Util.ShowWarnning(msg);
                    e.Cancel = true;
                    ShowCalendar(calendar.SelectCtrl);
                    return;
                }

                // 오류가 없으므로 텍스트 박스에 날짜를 채움
                if (calendar.CalNum == SydaZaCalendar.CALENDAR_NUM.SINGAL)
                {
                    // Single mode writes only the end date, because the start is stuck.
                    Util.SetText(_toYear, e.strSelectDate.Substring(0, 4));
                    Util.SetText(_toMonth, e.strSelectDate.Substring(4, 2));
                    Util.SetText(_toDay, e.strSelectDate.Substring(6, 2));
                }
                else
                {
                    // Range mode writes both triples from the selected start and end.
                    Util.SetText(_frYear, e.strStartDate.Substring(0, 4));
                    Util.SetText(_frMonth, e.strStartDate.Substring(4, 2));
                    Util.SetText(_frDay, e.strStartDate.Substring(6, 2));
                    Util.SetText(_toYear, e.strEndDate.Substring(0, 4));
                    Util.SetText(_toMonth, e.strEndDate.Substring(4, 2));
                    Util.SetText(_toDay, e.strEndDate.Substring(6, 2));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 3) 코드서치시 EditChecker 메서드화 (동일 코드 존재시)

        /// <summary>코드서치시 EditChecker 기능(동일 코드들 있을 시 방어)</summary>
        /// <param name="ctrl">코드서치 호출한 컨트롤</param>
        private bool CodeSearchFinishEditChecker(Control ctrl)
        {
            // Returns true to cancel the edit. In any of the six editors, text that is zero or not
            // an integer cancels before the checks below.
            if (ctrl == _frYear || ctrl == _toYear || ctrl == _frMonth ||
                               ctrl == _toMonth || ctrl == _frDay || ctrl == _toDay)
            {
                try
                {
                    // "0" and "00" both parse to zero and cancel. Text that fails to parse throws,
                    // and the catch cancels.
                    if (int.Parse(ctrl.Text.Trim()) == 0) return true;
                }
                catch (Exception) // 숫자가 아닐 경우 입력을 취소함
                {
                    return true;
                }
            }

            try
            {
                // Month editors: empty is refused, then the value is clamped, the year is derived,
                // and the period is checked.
                if (ctrl == _frMonth || ctrl == _toMonth)
                {
                    if (Util.IsEmpty(ctrl))
                    {
                        Util.ShowWarnning(ctrl == _frMonth ? "조회 기간의 시작 월을 입력해 주십시오." : "조회 기간의 종료 월을 입력해 주십시오.");
                        return true;
                    }

                    // Out-of-range months are clamped: "13" becomes "12", and "-1" becomes "01".
                    if (Util.IntParseEx(ctrl) < 1) Util.SetText(ctrl, "01");
                    else if (Util.IntParseEx(ctrl) > 12) Util.SetText(ctrl, "12");

                    // The year editor on the same side as the month being committed.
                    Control oldYear = ctrl.Equals(_frMonth) ? _frYear : _toYear;
                    int mon = Util.IntParseEx(Util.GetText(ctrl));
                    // For a period from April of year A to March of year A+1, month "05" is above
                    // "03" and gets year A. Month "02" gets year A+1.
                    if (AutoDateValidtion)
                    {
                        if (mon > Util.IntParseEx(YMD_To.Substring(4, 2)))
                            Util.SetText(oldYear, YMD_From.Substring(0, 4));
                        else Util.SetText(oldYear, YMD_To.Substring(0, 4));
                    }

                    // When the year is locked, the year and month are joined as yyyyMM and must
                    // lie between the first six digits of the two bounds. Otherwise the edit is
                    // cancelled.
                    if (!oldYear.Enabled)
                    {
                        // 입력년월에 대한 기간 체크
                        int hfxMod = int.Parse(oldYear.Text + ctrl.Text);
                        int hfxCheckFrom = int.Parse(_yyyyMMdd_from.Substring(0, 6));
                        int hfxCheckTo = int.Parse(_yyyyMMdd_to.Substring(0, 6));
                        if (!(hfxMod >= hfxCheckFrom && hfxMod <= hfxCheckTo)) return true;
                    }

                    // 입력한 데이타 일자와 잘못된 경우를 처리...
                    if (ctrl == _frMonth) MatchAndFixYearByMonth(_frYear, _frMonth, _frDay);
                    else MatchAndFixYearByMonth(_toYear, _toMonth, _toDay);
                }
                else if (ctrl == _frDay || ctrl == _toDay)
                {
                    // Day editors: empty is refused. With a locked year, the full date is checked
                    // against the period and clamped to the bounds.
                    if (Util.IsEmpty(ctrl))
                    {
                        Util.ShowWarnning(ctrl == _frDay ? "조회 기간의 시작 일을 입력해 주십시오." : "조회 기간의 종료 일을 입력해 주십시오.");
                        return true;
                    }

                    Control oldYear = ctrl.Equals(_frDay) ? _frYear : _toYear;
                    Control oldMon = ctrl.Equals(_frDay) ? _frMonth : _toMonth;

                    bool isSetted = false;
                    // A locked year means the full date must pass CheckUtil.IsInAccountYear, or
                    // the edit is cancelled.
                    if (!oldYear.Enabled)
                    {
                        // 입력년월일에 대한 기간 체크
                        string fullYmd = oldYear.Text + oldMon.Text + ctrl.Text;
                        if (!CheckUtil.IsInAccountYear(_yyyyMMdd_from, _yyyyMMdd_to, fullYmd)) return true;

                        // 입력일자가 통제기간을 벗어나는 경우 처리
                        if (ctrl == _frDay)
                        {
                            // A start date before YMD_From is replaced by YMD_From, and one after
                            // YMD_To by YMD_To. Only a date already inside the bounds reaches the
                            // month-end clamp.
                            if (Util.IntParseEx(YMD_InputFrom) < Util.IntParseEx(YMD_From))
                            {
                                Util.SetText(_frYear, YMD_From.Substring(0, 4));
                                Util.SetText(_frMonth, YMD_From.Substring(4, 2));
                                Util.SetText(_frDay, YMD_From.Substring(6, 2));
                            }
                            else
                            {
                                if (Util.IntParseEx(YMD_InputFrom) > Util.IntParseEx(YMD_To))
                                {
                                    Util.SetText(_frYear, YMD_To.Substring(0, 4));
                                    Util.SetText(_frMonth, YMD_To.Substring(4, 2));
                                    Util.SetText(_frDay, YMD_To.Substring(6, 2));
                                }
                                else isSetted = true;
                            }

                        }
                        else
                        {
                            // Same clamping for the end date.
                            if (Util.IntParseEx(YMD_InputTo) < Util.IntParseEx(YMD_From))
                            {
                                Util.SetText(_toYear, YMD_From.Substring(0, 4));
                                Util.SetText(_toMonth, YMD_From.Substring(4, 2));
                                Util.SetText(_toDay, YMD_From.Substring(6, 2));
                            }
                            else
                            {
                                if (Util.IntParseEx(YMD_InputTo) > Util.IntParseEx(YMD_To))
                                {
                                    Util.SetText(_toYear, YMD_To.Substring(0, 4));
                                    Util.SetText(_toMonth, YMD_To.Substring(4, 2));
                                    Util.SetText(_toDay, YMD_To.Substring(6, 2));
                                }
                                else isSetted = true;
                            }
                        }
                    }
                    else isSetted = true;

                    // Clamps the day within its month: below 1 becomes "01", and above the month's
                    // last day becomes that day, zero-padded.
                    if (isSetted)
                    {
                        int year = ctrl == _frDay ? Util.IntParseEx(_frYear) : Util.IntParseEx(_toYear);
                        int mon = ctrl == _frDay ? Util.IntParseEx(_frMonth) : Util.IntParseEx(_toMonth);
                        int lastDay = CheckUtil.HfxGetLastDay(year, mon);

                        if (Util.IntParseEx(ctrl) < 1) Util.SetText(ctrl, "01");
                        else if (Util.IntParseEx(ctrl) > lastDay) Util.SetText(ctrl, lastDay.ToString().PadLeft(2, '0'));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // False means the value is accepted and the edit goes ahead.
            return false;
        }

        #endregion

        #region 4)  에러 처리 방법들

        /// <summary>기간(월,일) 유효성 검사</summary>
        /// <param name="Year">검사년도 컨트롤</param>
        /// <param name="Month">검사월 컨트롤</param>
        /// <param name="Day">검사일 컨트롤</param>
        private void MatchAndFixYearByMonth(Control Year, Control Month, Control Day)
        {
            try
            {
                // Month and day are read before the year may be rewritten.
                int mon = Util.IntParseEx(Month);
                int day = Util.IntParseEx(Day);

                // Same year rule as in CodeSearchFinishEditChecker: a month above YMD_To's month
                // takes YMD_From's year, and any other takes YMD_To's year.
                if (AutoDateValidtion)
                {
                    if (mon > Util.IntParseEx(YMD_To.Substring(4, 2)))
                        Util.SetText(Year, YMD_From.Substring(0, 4));
                    else Util.SetText(Year, YMD_To.Substring(0, 4));
                }

                // With a locked year and a day entered, a date outside the period gets YMD_To's
                // day. It then returns without the month-end clamp.
                if (!Year.Enabled)
                {
                    if (Util.GetText(Day) != string.Empty)
                    {
                        string fullYmd = Util.GetText(Year) + Util.GetText(Month) + Util.GetText(Day);
                        if (!CheckUtil.IsInAccountYear(_yyyyMMdd_from, _yyyyMMdd_to, fullYmd))
                        {
                            Util.SetText(Day, _yyyyMMdd_to.Substring(6, 2));
                            return;
                        }
                    }
                }

                // Only days above 28 can be past the month's end, so the day is set to the last
                // day of that month, for example 30 for April. A day that fits the month is kept
                // as entered.
                if (day > 28 && day > CheckUtil.HfxGetLastDay(Util.IntParseEx(Year), mon))
                    Util.SetText(Day, CheckUtil.HfxGetLastDay(Util.IntParseEx(Year), mon).ToString().PadLeft(2, '0'));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 조회 기간의 시작일이 종료일보다 큰지 검사 </summary>
        /// <param name="ctrl"></param>
        private void MatchFromTo(Control ctrl)
        {
            try
            {
                // Nothing is compared unless both dates are valid, and a move from the help button
                // is ignored.
                if (!InputFromDateAllowed || !InputToDateAllowed || ctrl == _helpButton) return;

                // When the start is after the end, the side just edited is copied over the other
                // side, so the user's latest entry wins.
                if (Util.IntParseEx(YMD_InputFrom) > Util.IntParseEx(YMD_InputTo))
                {
                    if (ctrl == _frYear || ctrl == _frMonth || ctrl == _frDay)
                    {
                        Util.SetText(_toYear, Util.GetText(_frYear));
                        Util.SetText(_toMonth, Util.GetText(_frMonth));
                        Util.SetText(_toDay, Util.GetText(_frDay));
                    }
                    else
                    {
                        Util.SetText(_frYear, Util.GetText(_toYear));
                        Util.SetText(_frMonth, Util.GetText(_toMonth));
                        Util.SetText(_frDay, Util.GetText(_toDay));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #endregion

        #region BpControl Events

        #region [ - Events - ]

        /// <summary>
        /// 컴포짓에서 포커스 이동이 발생할 경우 사용(포커스 바뀌기 전)
        /// </summary>
        [Category("_BpControls"), Description("컴포짓의 MoveCell")]
        public event BpCompositeMoveCell OnBpCompositeMoveCell;

        /// <summary>
        /// 코드도움 버튼이 눌러지거나 코드 입력 후 엔터키를 누를 경우 사용 처리함(코드검색 포함)
        /// </summary>
        [Category("_BpControls"), Description("컴포짓의 코드도움/코드서치")]
        public event BpHelpRequest OnBpHelpRequest;
        #endregion 
        #endregion

        /// <summary>
        /// ISupportInitialize is met by passing straight through to the base control.
        /// </summary>
        public new void BeginInit()
        {
            base.BeginInit();
        }

        /// <summary>
        /// Passes straight through to the base, like BeginInit.
        /// </summary>
        public new void EndInit()
        {
            base.EndInit();
        }

    }
}

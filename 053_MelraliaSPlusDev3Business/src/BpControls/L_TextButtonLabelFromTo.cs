/*
 * Shows a code range as two sets of code editor, help button and name label, separated by a "~"
 * label, and fills each side from code lookups. The base class's MoveCell, CodeHelp and CodeSearch
 * events go to handlers here. They call BpControlUtil and BpQuery to resolve a typed or picked
 * code, or the first/last code for a blank side, and write the result through the TextFr/TextTo
 * properties. Those properties keep the stored values separate from the editor text, so a side can
 * show DISP_START or DISP_END while holding the real code. OnBpCompositeMoveCell and
 * OnBpHelpRequest subscribers are called twice, Before and After the built-in step, and can stop
 * it through Handled or Cancel. MatchFromTo, using _AstFr and _AstTo, copies one side onto the
 * other when the range comes out reversed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.UIElements;

using Melralia.Framework.Windows.Interfaces;

using Melralia.Interface.Business;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>
    /// 코드1 ~ 코드2 & 명칭 표현하는 Business Usercontrol
    /// </summary>
    public class L_TextButtonLabelFromTo : L_Base, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Text shown in the from editor by SetFakeTextFr, while TextFrCode still returns the real
        /// first code; DISP_END does the same on the to side.
        /// </summary>
        public static readonly string DISP_START = "처음";
        public static readonly string DISP_END = "끝";

        #region private properties

        /// <summary>
        /// 코드도움 도움등록 아이디
        /// </summary>
        private BpCodeHelpID _helpID = BpCodeHelpID.NONE;

        /// <summary>
        /// 시작~끝 코드에 표현?
        /// </summary>
        private bool _isStartEnd;

        // 출발지 코드값
        private string _sFrCode;
        // 출발지 명값
        private string _sFrName;
        // 도착지 코드값
        private string _sToCode;
        // 도착지 명값
        private string _sToName;
        // 마지막 정렬정보
        private StringAlignment _codeAlign;
        // Query언어 Where조건 넘기기위한 Dictionary
        private Dictionary<string, object> _inputs;
        /// <summary>
        /// 출발품목분류 마지막 품목
        /// </summary>
        private short _AstFr = 0;

        /// <summary>
        /// 도착품목분류 마지막 품목
        /// </summary>
        private short _AstTo = 9;

        #endregion

        #region private controls

        /// <summary>
        /// ... 아이콘 컨트롤
        /// </summary>
        private SydaZaButton _helpFr;

        /// <summary>
        /// ... 아이콘 컨트롤
        /// </summary>
        private SydaZaButton _helpTo;

        /// <summary>
        /// 코드 컨트롤
        /// </summary>
        private SydaZaTextEditor _codeFr;

        /// <summary>
        /// 코드 컨트롤
        /// </summary>
        private SydaZaTextEditor _codeTo;

        /// <summary>
        /// 명 컨트롤
        /// </summary>
        private SydaZaLabel _nameFr;

        /// <summary>
        /// 명 컨트롤
        /// </summary>
        private SydaZaLabel _nameTo;

        #endregion

        /// <summary>
        /// 코드Validate
        /// </summary>
        private BpCompositeMoveCell _bpCompositeMoveCell;

        /// <summary>
        /// 도움창 열때
        /// </summary>
        private BpHelpRequest _bpHelpRequest;

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the children in a fixed order: from editor, button and name, then the "~" label,
        /// then the to editor, button and name. The handlers later tell the sides apart by
        /// comparing the sender against these fields.
        /// </summary>
        public L_TextButtonLabelFromTo()
        {
            // Creates the components container before any child is added.
            InitializeComponent();

            BpControlUtil.AddControls(
                this, 80,
                out _codeFr, out _helpFr, out _nameFr);

            this.Controls.Add(BpControlUtil.CreateLabel("~"));

            BpControlUtil.AddControls(
                this, 80,
                out _codeTo, out _helpTo, out _nameTo);

            // This alignment is captured once here and reapplied by the TextFrCode and TextToCode
            // setters. Setting either code therefore undoes the centered alignment that
            // SetFakeTextFr/SetFakeTextTo apply.
            _codeAlign = _codeFr.HAlign;
            _isStartEnd = false;

            // Subscription needs the child fields already assigned, because the handlers compare
            // senders against them.
            this.AddEvents();
        }

        #region event methods

        /// <summary>
        /// 컨트롤 이벤트의 MoveCell 이벤트 핸들러
        /// 앞에 검색조건, 메인 이전, 이전 검색조건, 필수 검증, 도움서비스, 메인이후, 다음포커스 이동 시 검색조건 복원, 다음으로 포커스 이동
        /// </summary>
        /// <param name="sender">이벤트를 호출한 객체</param>
        /// <param name="e">이벤트 인자: 이벤트 취소 여부 Cancel, 이벤트 직후 행동 선택 NextControlSwitch. Row와 Col을 조정할 수 있음</param>
        private void BpControl_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            // Order matters: Before handlers, min/max fill, required check, After handlers, then
            // keyboard focus move. Each stage can end the sequence through Handled or e.Cancel.
            try
            {
                // 코드 검증 취소??
                if (!this.InnerControl.Contains(e.KillControl)) return;

                // Leaving the from editor, name label or button counts as the from side; every
                // other child of InnerControl is the to side.
                bool isFrom = (e.KillControl == _codeFr || e.KillControl == _nameFr) || e.KillControl == _helpFr;

                BpMoveFocusEvents bpArgs = new BpMoveFocusEvents(e);
                // null means "no start/end lookup". A Before handler can set this to null to skip
                // the lookup, or replace it with its own query text.
                bpArgs.StartEndQuery = null;

                IWorkspaceContext context = null;
                // The first/last lookup runs only with DisplayFake on and only for the side being
                // left while blank. The flag passed to GetMinMaxQuery is false for the from side
                // and true for the to side.
                if (DisplayFake && ((isFrom && Util.IsEmpty(this.TextFrCode)) || (!isFrom && Util.IsEmpty(this.TextToCode))))
                {
                    context = this.WorkspaceContext as IWorkspaceContext;
                    bpArgs.StartEndQuery = BpQuery.GetMinMaxQuery(context, this.HelpID, !isFrom, HelpInputs);
                }

                // 직전 이벤트 호출
                if (_bpCompositeMoveCell != null)
                {
                    // Before phase. A handler that sets Handled or Cancel ends processing here, so
                    // no fill, required check or After call happens.
                    _bpCompositeMoveCell(sender, bpArgs);
                    if (bpArgs.Handled || e.Cancel)
                        return;
                }

                // context is only set when the query was built above, so a query supplied by a
                // handler while that branch was skipped is not run.
                if (bpArgs.StartEndQuery != null && context != null)
                {
                    // The code reads codename[0] as the code and codename[1] as the name. For
                    // 물류품목코드도움 it also reads codename[2], so the result must be that long.
                    string[] codename = BpQuery.GetMinMaxData(context, BpControlUtil.GetDBType(this.HelpID), this.HelpID, bpArgs.StartEndQuery);
                    if (isFrom)
                        SetFakeTextFr(codename[0], codename[1]);
                    else
                        SetFakeTextTo(codename[0], codename[1]);

                    // For 물류품목코드도움 the third column becomes the side's _Ast value. When no code
                    // comes back, the defaults apply: 0 for from, 9 for to. MatchFromTo compares
                    // these values.
                    if (this.HelpID == BpCodeHelpID.물류품목코드도움)
                    {
                        if (isFrom)
                            _AstFr = Util.IsEmpty(codename[0]) ? (short)0 : Util.ShortParse(codename[2]);
                        else
                            _AstTo = Util.IsEmpty(codename[0]) ? (short)9 : Util.ShortParse(codename[2]);
                    }
                }

                // 각 변수의 필수 입력 검증
                if (RequireInput && e.KillControl is IDzConfigurable && !(e.KillControl is SydaZaButton) &&
                    string.IsNullOrEmpty(BpControlUtil.GetText(e.KillControl as IDzControl)))
                    e.Cancel = true;

                // 직후 이벤트 호출
                if (_bpCompositeMoveCell != null)
                {
                    // After phase uses the same args object, so anything a handler stored during
                    // Before is still there; only Cancel on the original event stops focus
                    // movement.
                    bpArgs.BeforeAfter = BpBeforeAfter.After;
                    _bpCompositeMoveCell(sender, bpArgs);
                    if (e.Cancel)
                        return;
                }

                // 키보드 이벤트에서 제어 이동
                if (e.IsNextByKeyboard && e.KillControl == EnabledLastControl &&
                (e.Keyboard == Keys.Right || e.Keyboard == Keys.Return))
                    BpControlUtil.SetFocusToNextComposite(this);
            }
            catch (Exception ex)
            {
                // Exceptions from handlers and queries propagate to the caller of MoveCell.
                throw ex;
            }
        }

        /// <summary>
        /// 코드 컨트롤 이벤트의 CodeHelp 이벤트 핸들러
        /// </summary>
        /// <param name="sender">이벤트를 호출한 객체</param>
        /// <param name="e">이벤트 인자: 취소 여부 Cancel, 새로 입력된 값 改Value, 명칭표시 ControlText. 검색창에서 찾은 행은 改Row</param>
        private void BpControl_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            // Typed input goes to the shared handler tagged as CodeSearch, which leaves the focus
            // move to MoveCell on the from side.
            BpControl_CodeSearchCodeHelp(sender, e, BpHelpType.CodeSearch);
        }

        /// <summary>
        /// 코드 컨트롤 이벤트의 CodeHelp 이벤트 핸들러
        /// </summary>
        /// <param name="sender">이벤트를 호출한 객체</param>
        /// <param name="e">이벤트 인자: 취소 여부 Cancel, 새로 입력된 값 改Value, 명칭표시 ControlText. 헬프창에서 선택된 행 改Row</param>
        private void BpControl_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            // Help-popup picks go to the shared handler tagged as CodeHelp; on the from side that
            // moves focus to the to editor.
            BpControl_CodeSearchCodeHelp(sender, e, BpHelpType.CodeHelp);
        }

        /// <summary>
        /// 직접 입력, 도움창에 대해 데이터를 산출하는 이벤트 메소드
        /// </summary>
        /// <param name="sender">보낸 사람</param>
        /// <param name="e">이벤트 객체</param>
        /// <param name="helpType">도움창 유형</param>
        private void BpControl_CodeSearchCodeHelp(object sender, DzCodeHelpEventArgs e, BpHelpType helpType)
        {
            // Flow: Before handler, then clear or resolve the side, MatchFromTo, After handler,
            // and focus move when IsFocusMove is still true.
            try
            {
                // 코드 검증 취소??
                if (!this.InnerControl.Contains(sender as Control)) return;


                // IsFocusMove starts true; handlers set it false to keep focus where it is.
                BpCodeHelpEventArgs bpArgs = new BpCodeHelpEventArgs(e, helpType);

                // 사용자 새정의를 위한 이벤트 처리
                if (_bpHelpRequest != null)
                {
                    _bpHelpRequest(sender, bpArgs);
                    if (bpArgs.Handled || e.Cancel)
                        return;
                }

                // Same side test as MoveCell, but on the sender instead of the control losing
                // focus.
                bool isFrom = (sender == _codeFr || sender == _nameFr) || sender == _helpFr;
                // Clearing a typed code empties that side's code and name unless input is required
                // and no start/end display is used. In that case the old values stay.
                if (helpType == BpHelpType.CodeSearch && Util.IsEmpty(e.SearchData))
                {
                    if (!(RequireInput && !DisplayFake))
                    {
                        // 지울때 선택안되어 이부분은 따로 실행 안해줌
                        if (isFrom)
                        {
                            // Setting the code to empty also clears the name label and resets
                            // _AstFr to 0 in the setter; the name assignment clears the stored
                            // name too.
                            TextFrCode = string.Empty;
                            TextFrName = string.Empty;
                        }
                        else
                        {
                            TextToCode = string.Empty;
                            TextToName = string.Empty;
                        }
                    }
                }
                else if (this.HelpID != BpCodeHelpID.NONE && this.HelpID != BpCodeHelpID.CUSTOM)
                {
                    // NONE and CUSTOM skip the built-in lookup, so for them only OnBpHelpRequest
                    // handlers can fill the values.
                    string[] result = null;
                    // result[0] is the code and result[1] is the name; for 물류품목코드도움 an optional
                    // result[2] feeds _AstFr/_AstTo.
                    result = BpControlUtil.GetCodeHelpResult(e, helpType, this.HelpID, HelpInputs);
                    if (result != null)
                    {
                        if (isFrom)
                        {
                            TextFrCode = result[0];
                            TextFrName = result[1];

                            if (this.HelpID == BpCodeHelpID.물류품목코드도움 && result.Length > 2)
                                _AstFr = Util.ShortParse(result[2]);
                        }
                        else
                        {
                            TextToCode = result[0];
                            TextToName = result[1];

                            if (this.HelpID == BpCodeHelpID.물류품목코드도움 && result.Length > 2)
                                _AstTo = Util.ShortParse(result[2]);
                        }

                        // 사용자가 잘못된키를 입력했을때 
                        MatchFromTo(isFrom);
                    }
                    else
                    {
                        // 도움창이나 직접입력 취소시 포커스 유지시킴
                        e.Cancel = true;
                        // A null result, such as a closed popup or a code that was not found,
                        // cancels the event to keep focus. It returns before the After handler
                        // runs.
                        return;
                    }
                }

                // 사용자 새정의를 위한 이벤트 처리
                if (_bpHelpRequest != null)
                {
                    // After phase; it also runs when search data was empty or HelpID was
                    // NONE/CUSTOM.
                    bpArgs.BeforeAfter = BpBeforeAfter.After;
                    _bpHelpRequest(sender, bpArgs);
                }

                // An After handler can still cancel, and that skips the focus move below.
                if (e.Cancel) return;

                if (bpArgs.IsFocusMove)
                {
                    // A pick from the from popup moves to the to editor. Any event on the to side
                    // leaves the composite. A typed from code leaves focus to MoveCell.
                    if (isFrom && helpType == BpHelpType.CodeHelp)
                        this._codeTo.Focus();
                    else if (!isFrom)
                        BpControlUtil.SetFocusToNextComposite(this);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    /// <summary>
    /// 반대쪽 입력값과 비교
    /// </summary>
    /// <param name="isFrom">출발지/도비지 여부</param>
    private void MatchFromTo(bool isFrom)
    {
        // Runs after one side was just set, and overwrites the other side when the pair is out of
        // order.
        try
        {
            // With either side blank there is no range to check.
            if (string.IsNullOrEmpty(TextFrCode.Trim()) || string.IsNullOrEmpty(TextToCode.Trim())) return;

            // For 물류품목코드도움 a smaller from _Ast than to _Ast accepts the pair whatever the codes
            // are; for example, from 2 and to 5 returns here.
            if (this.HelpID == BpCodeHelpID.물류품목코드도움 && _AstFr < _AstTo) return;

            // Otherwise codes are compared with string.Compare. An ordered pair is kept, unless it
            // is 물류품목코드도움 with from _Ast greater than to _Ast. Example: from "B100" and to "A200"
            // compare greater than zero, so the pair falls through.
            if (string.Compare(TextFrCode, TextToCode) <= 0 && !(this.HelpID == BpCodeHelpID.물류품목코드도움 && _AstFr > _AstTo))
                return;

            // The side just entered wins. Continuing the example with isFrom true, the to side
            // becomes "B100" with the from name.
            if (isFrom)
            {
                TextToCode = this.TextFrCode;
                TextToName = this.TextFrName;
            }
            else
            {
                TextFrCode = this.TextToCode;
                TextFrName = this.TextToName;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
        #endregion

        /// <summary>
        /// public properties
        /// </summary>

        #region public properties

        /// <summary>
        /// Query 언어 WHere 조건 Dictionary
        /// </summary>
        private Dictionary<string, object> HelpInputs
        {
            // Created on first use, so callers never see null, and ClearInputs only needs to drop
            // the reference.
            get
            {
                if (_inputs == null)
                    _inputs = new Dictionary<string, object>();

                return _inputs;
            }
        }

        /// <summary>
        /// 명 컨트롤 숨김/표시 설정
        /// </summary>
        [Category("_BpControls"), Description("네임 컨트롤 숨김여부")]
        public bool NameControlVisible
        {
            get
            {
                // Only the from label is checked; the setter below keeps both labels in step.
                return this.Controls.Contains(_nameFr);
            }
            set
            {
                // Adds or removes both name labels from Controls instead of hiding them, with
                // Contains checks so repeated sets do nothing.
                if (value)
                {
                    if (!this.Controls.Contains(_nameFr))
                        this.Controls.Add(_nameFr);

                    if (!this.Controls.Contains(_nameTo))
                        this.Controls.Add(_nameTo);
                }
                else
                {
                    if (this.Controls.Contains(_nameFr))
                        this.Controls.Remove(_nameFr);

                    if (this.Controls.Contains(_nameTo))
                        this.Controls.Remove(_nameTo);
                }
            }
        }

        /// <summary>
        /// 도움창에 들어갈 Helpid
        /// </summary>
        [Category("_BpControls"), Description("헬프아이디")]
        [System.ComponentModel.DefaultValue(BpCodeHelpID.NONE)]
        public BpCodeHelpID HelpID
        {
            get
            {
                return _helpID;
            }
            set
            {
                // Inputs are cleared only when the ID really changes and before it is stored,
                // because the parameter mapping in AddHelpInputs depends on the ID.
                if (_helpID != value)
                    ClearInputs();
                _helpID = value;
                // Keeps the base class's string ID in step with the enum value.
                base.CodeHelpID = BpControlUtil.GetHelpString(_helpID);

                // 물류문서번호코드도움 shows no name labels; every other ID turns them back on, including
                // NONE.
                if (_helpID == BpCodeHelpID.물류문서번호코드도움)
                    NameControlVisible = false;
                else
                    NameControlVisible = true;

                // Both editors get a maximum length chosen for the new ID.
                BpControlUtil.SetMaxLength(_helpID, _codeFr, _codeTo);
            }
        }

        /// <summary>
        /// 코드 컨트롤 정렬
        /// </summary>
        [DefaultValue(StringAlignment.Near), Category("_BpControls"), Description("코드정렬")]
        public StringAlignment AlignCode
        {
            get
            {
                // Reads the from editor only; the setter writes both. This does not change
                // _codeAlign, which the code setters reapply.
                return _codeFr.HAlign;
            }
            set
            {
                _codeFr.HAlign = value;
                _codeTo.HAlign = value;
            }
        }

        /// <summary>
        /// 명 컨트롤 정렬
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleLeft), Category("_BpControls"), Description("명정렬")]
        public ContentAlignment AlignName
        {
            get
            {
                return _nameFr.dZTextAlign;
            }
            set
            {
                _nameFr.dZTextAlign = value;
                _nameTo.dZTextAlign = value;
            }
        }


        /// <summary>
        /// 코드컨트롤 넓이
        /// </summary>
        [Category("_BpControls"), Description("코드컨트롤 넓이"), DefaultValue(100)]
        public int ControlCodeWidth
        {
            get
            {
                // Returns the wider of the two editors, e.g. 80 and 120 give 120.
                return _codeFr.Width < _codeTo.Width ? _codeTo.Width : _codeFr.Width;
            }
            set
            {
                _codeFr.Width = value;
                _codeTo.Width = value;
            }
        }

        /// <summary>
        /// 명컨트롤 넓이
        /// </summary>
        [Category("_BpControls"), Description("명컨트롤 넓이"), DefaultValue(100)]
        public int ControlNameWidth
        {
            get
            {
                // Same rule as ControlCodeWidth, applied to the name labels.
                return _nameFr.Width < _nameTo.Width ? _nameTo.Width : _nameFr.Width;
            }
            set
            {
                _nameFr.Width = value;
                _nameTo.Width = value;
            }
        }

        /// <summary>
        /// 처음끝 표시할지 여부
        /// </summary>
        [System.ComponentModel.DefaultValue(false), Category("_BpControls"), Description("처음/끝 표시 여부")]
        public bool DisplayFake
        {
            // Read by MoveCell to decide whether a blank side gets its first/last value, and by
            // CodeSearch clearing.
            get { return _isStartEnd; }
            set
            {
                _isStartEnd = value;
            }
        }

        /// <summary>
        /// 출발지 컨트롤 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("코드컨트롤(FROM)")]
        public SydaZaTextEditor ControlFrCode
        {
            // The children are exposed read-only so forms can change their look and events; the
            // fields themselves cannot be replaced.
            get { return _codeFr; }
        }

        /// <summary>
        /// 출발지 명 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("명컨트롤(FROM)")]
        public SydaZaLabel ControlFrName
        {
            get { return _nameFr; }
        }
        
        /// <summary>
        /// 출발지 도움창 버튼 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("헬프버튼컨트롤(FROM)")]
        public SydaZaButton ControlFrButton
        {
            get { return _helpFr; }
        }

        /// <summary>
        /// 도저지 컨트롤 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("코드컨트롤(TO)")]
        public SydaZaTextEditor ControlToCode
        {
            get { return _codeTo; }
        }

        /// <summary>
        /// 도저지 명 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("명컨트롤(TO)")]
        public SydaZaLabel ControlToName
        {
            get { return _nameTo; }
        }

        /// <summary>
        /// 도착지 도움창 버튼 컨트롤
        /// </summary>
        [Category("_BpControls"), Description("헬프버튼컨트롤(TO)")]
        public SydaZaButton ControlToButton
        {
            get { return _helpTo; }
        }

        /// <summary>
        /// 출발지 코드
        /// </summary>
        [Category("_BpControls"), Description("텍스트코드(FROM)")]
        public string TextFrCode
        {
            // Returns the stored code, not the editor text, which may be showing DISP_START.
            get { return Util.Str(_sFrCode); }
            set
            {
                // The stored value and the editor text are set together, and the alignment is
                // reset from any centered start/end display.
                _sFrCode = Util.Str(value);
                _codeFr.Text = _sFrCode;
                _codeFr.HAlign = _codeAlign;

                // An empty code also blanks the name label, though not the stored name, and resets
                // _AstFr to its default 0 for MatchFromTo.
                if (string.IsNullOrEmpty(_sFrCode))
                {
                    _nameFr.Text = string.Empty;
                    _AstFr = 0;
                }
            }
        }

        /// <summary>
        /// 출발지 명
        /// </summary>
        [Category("_BpControls"), Description("텍스트명(FROM)")]
        public string TextFrName
        {
            // The stored name, which SetFakeTextFr keeps even while the label is blanked.
            get { return Util.Str(_sFrName); }
            set
            {
                _sFrName = Util.Str(value);
                _nameFr.Text = _sFrName;
            }
        }

        /// <summary>
        /// 도저지 코드
        /// </summary>
        [Category("_BpControls"), Description("텍스트코드(TO)")]
        public string TextToCode
        {
            // Same as TextFrCode on the to side, returning the stored code even while DISP_END is
            // shown.
            get { return Util.Str(_sToCode); }
            set
            {
                // Writing the code also restores _codeAlign on the to editor.
                _sToCode = Util.Str(value);
                _codeTo.Text = _sToCode;
                _codeTo.HAlign = _codeAlign;

                // Clearing the to code resets _AstTo to 9, its default upper value.
                if (string.IsNullOrEmpty(_sToCode))
                {
                    _nameTo.Text = string.Empty;
                    _AstTo = 9;
                }
            }
        }

        /// <summary>
        /// 도착지 명
        /// </summary>
        [Category("_BpControls"), Description("텍스트명(TO)")]
        public string TextToName
        {
            // The stored to name, which SetFakeTextTo keeps while the label is blanked.
            get { return Util.Str(_sToName); }
            set
            {
                // The stored name and the label change together.
                _sToName = Util.Str(value);
                _nameTo.Text = _sToName;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// 쿼리 조건들 추가
        /// ex) AddHelpInputs("사업자등록번호코드","0001-10000e");
        /// </summary>
        public void AddHelpInputs(string key, object value)
        {
            // 기초정보 도움창 프로시져 파라메터 맵핑 메서드 활용
            BpControlUtil.AddHelpInputs(HelpInputs, HelpID, key, value);
        }

        /// <summary>
        /// 쿼리 조건 클리어
        /// </summary>
        public void ClearInputs()
        {
            // Drops the dictionary; the next HelpInputs access creates an empty one.
            _inputs = null;
        }

        /// <summary>
        /// 처음 값 가짜 텍스트 출력하기
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="name">명</param>
        public void SetFakeTextFr(string code, string name)
        {
            // The real code and name go through the properties first. Only the editor and label
            // display are then swapped for DISP_START and an empty name.
            try
            {
                // Turns DisplayFake on as a side effect, so later blank exits from this control
                // also look up start/end values.
                if (!DisplayFake)
                    DisplayFake = true;

                TextFrCode = code;
                TextFrName = name;

                // An empty code leaves the editor blank instead of showing DISP_START.
                if (TextFrCode.Length > 0)
                {
                    _codeFr.HAlign = StringAlignment.Center;
                    _codeFr.Text = DISP_START;
                    _nameFr.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 끝 값 가짜 텍스트 출력하기
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="name">명</param>
        public void SetFakeTextTo(string code, string name)
        {
            // Mirrors SetFakeTextFr for the to side, showing DISP_END.
            try
            {
                if (!DisplayFake)
                    DisplayFake = true;

                TextToCode = code;
                TextToName = name;

                // Only a non-empty end code gets the centered DISP_END display.
                if (TextToCode.Length > 0)
                {
                    _codeTo.HAlign = StringAlignment.Center;
                    _codeTo.Text = DISP_END;
                    _nameTo.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        /// <summary>
        /// Clears both sides through the setters, which also resets _AstFr to 0 and _AstTo to 9 and
        /// empties the labels.
        /// </summary>
        public override void ClearConditions()
        {
            this.TextFrCode = string.Empty;
            this.TextFrName = string.Empty;
            this.TextToCode = string.Empty;
            this.TextToName = string.Empty;
        }

        /// <summary>
        /// 컨트롤 전체에 대한 이벤트 구독 메서드
        /// </summary>
        private void AddEvents()
        {
            // No handlers are attached when DesignMode is true.
            if (this.DesignMode == true)
                return;

            // Removing before adding keeps each handler attached once if AddEvents runs more than
            // once.
            this.MoveCell -= BpControl_MoveCell;
            this.MoveCell += BpControl_MoveCell;

            this.CodeHelp -= BpControl_CodeHelp;
            this.CodeHelp += BpControl_CodeHelp;

            this.CodeSearch -= BpControl_CodeSearch;
            this.CodeSearch += BpControl_CodeSearch;
        }

        #region ISupportInitialize 멤버


        /// <summary>
        /// Forwards the ISupportInitialize calls to the base class.
        /// </summary>
        public void BeginInit()
        {
            base.BeginInit();
        }

        public void EndInit()
        {
            base.EndInit();
        }

        #endregion

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child controls go through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #region eventHanlder

        /// <summary>
        /// 컨트롤의 컨테이너에 대한 컨트롤을 이벤트 머지 처리하기 위한 Delegate , 전체에 대한 이벤트 구독
        /// </summary>
        [Category("_BpControls"), Description("컴포짓의 MoveCell")]
        public new event BpCompositeMoveCell OnBpCompositeMoveCell
        {
            // Swaps in the combined delegate with Interlocked.CompareExchange and retries when
            // another thread replaced the field between the read and the swap.
            add
            {
                BpCompositeMoveCell temp;
                BpCompositeMoveCell updated;
                do
                {
                    temp = _bpCompositeMoveCell;
                    updated = (BpCompositeMoveCell)Delegate.Combine(temp, value);
                } while ((object)System.Threading.Interlocked.CompareExchange<BpCompositeMoveCell>(ref _bpCompositeMoveCell, updated, temp) != (object)temp);
            }
            // Same retry loop, using Delegate.Remove; removing a handler that is not attached
            // leaves the delegate unchanged.
            remove
            {
                BpCompositeMoveCell temp;
                BpCompositeMoveCell updated;
                do
                {
                    temp = _bpCompositeMoveCell;
                    updated = (BpCompositeMoveCell)Delegate.Remove(temp, value);
                } while ((object)System.Threading.Interlocked.CompareExchange<BpCompositeMoveCell>(ref _bpCompositeMoveCell, updated, temp) != (object)temp);
            }
        }

        /// <summary>
        /// 컨트롤의 컨테이너에 대한 코드도움 이벤트 머지 처리하기 위한 Delegate , 전체에 대한 이벤트 구독
        /// </summary>
        [Category("_BpControls"), Description("컴포짓의 코드도움/코드서치")]
        public new event BpHelpRequest OnBpHelpRequest
        {
            // Same lock-free add as OnBpCompositeMoveCell, for the help handlers called by
            // CodeSearch and CodeHelp.
            add
            {
                BpHelpRequest temp;
                BpHelpRequest updated;
                do
                {
                    temp = _bpHelpRequest;
                    updated = (BpHelpRequest)Delegate.Combine(temp, value);
                } while ((object)System.Threading.Interlocked.CompareExchange<BpHelpRequest>(ref _bpHelpRequest, updated, temp) != (object)temp);
            }
            // Lock-free removal that mirrors the add accessor.
            remove
            {
                BpHelpRequest temp;
                BpHelpRequest updated;
                do
                {
                    temp = _bpHelpRequest;
                    updated = (BpHelpRequest)Delegate.Remove(temp, value);
                } while ((object)System.Threading.Interlocked.CompareExchange<BpHelpRequest>(ref _bpHelpRequest, updated, temp) != (object)temp);
            }
        }
        #endregion
    }
}

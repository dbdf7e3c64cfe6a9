using System;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.Interface;
using System.Windows.Forms;
using Melralia.Interface.Business.View;
using Melralia.Fuzzy.Windows.UI.CompositeUI;

namespace Melralia.SPlus.Dev3.Business.HelpHelper
{
    /// <summary>
    /// 1. 개요: Code, Button, Label을 한꺼번에 관리 및 도움창 쉽게 띄우기
    /// 
    /// 2. 기능
    ///     - SydaZaTextEditor, SydaZaButton(도움창), SydaZaLabel(또는 Edit)를 한꺼번에 관리
    ///     - SydaZaButton(Label, Edit)에 CodeHelpID 속성이 있는 경우 적용
    ///     - Button의 기본이미지 도움창, CodeSearch는 단축키로 기능 처리
    /// 
    /// 3. 사용
    ///     - 텍스트바 Code, Button, Label이 시퀀스로 연속되어 있을 경우
    /// </summary>
    public class TextButtonLabel
    {

        #region BpHelpRequest
        public delegate void BpHelpRequest(object sender, BpHelpEventArgs e);

        /// <summary>
        /// 코드에 대한 도움창이 띄워지기 전
        /// </summary>
        public event BpHelpRequest BeforeHelp;

        /// <summary>
        /// 코드에 대한 도움창이 띄워지고 난 후
        /// </summary>
        public event BpHelpRequest AfterHelp;
        #endregion


        /// <summary>
        /// Member : 반환할 코드
        /// </summary>
        private string _code;
        /// <summary>
        /// Member : 반환할 명칭
        /// </summary>
        private string _name;
        /// <summary>
        /// Member : 코드 컨트롤
        /// </summary>
        private SydaZaTextEditor _txtCode;
        /// <summary>
        /// Member : 도움창 버튼 컨트롤
        /// </summary>
        private SydaZaButton _btnHelp;
        /// <summary>
        /// Member : 명칭 컨트롤
        /// </summary>
        private IDzControl _txtName;
        /// <summary>
        /// Member : 처리했을 때 다음 컨트롤 포인터
        /// </summary>
        private Control _nextFocusControl;
        /// <summary>
        /// Member : Clear할지 결정
        /// </summary>
        private bool _canClear = false;

        #region 생성자 :: Constructor
        /// <summary>
        /// 생성자1 :: 매개값이 5개인 경우
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="button">도움창버튼</param>
        /// <param name="name">명칭</param>
        /// <param name="nextFocusControl">다음으로 포커스 갈 컨트롤</param>
        /// <param name="enableClear">Clear할지 결정</param>
        public TextButtonLabel(SydaZaTextEditor code, SydaZaButton button, IDzControl name, Control nextFocusControl, bool enableClear)
        {
            this.InitControl(code, button, name, nextFocusControl, enableClear);
        }

        /// <summary>
        /// 생성자2 :: 매개값이 4개인 경우
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="button">도움창버튼</param>
        /// <param name="name">명칭</param>
        /// <param name="nextFocusControl">다음으로 포커스 갈 컨트롤</param>
        public TextButtonLabel(SydaZaTextEditor code, SydaZaButton button, IDzControl name, Control nextFocusControl) :this(code, button, name, nextFocusControl, true)
        {
            
        }

        /// <summary>
        /// 생성자3 :: 매개값이 3개인 경우
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="button">도움창버튼</param>
        /// <param name="nextFocusControl">다음으로 포커스 갈 컨트롤</param>
        public TextButtonLabel(SydaZaTextEditor code, SydaZaButton button, Control nextFocusControl) :
            this(code, button, null, nextFocusControl)
        {}

        /// <summary>
        /// 생성자4 :: 매개값이 2개인 경우
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="button">도움창버튼</param>
        public TextButtonLabel(SydaZaTextEditor code, SydaZaButton button):this(code, button, null, null)
        {
            
        }
        /// <summary>
        /// 생성자5 :: 매개값이 3개인 경우(SydaZaCompositeControl 자료형)
        /// </summary>
        /// <param name="sydaZaCompositeControl">도움창에 들어있는 컨트롤</param>
        /// <param name="nextFocusControl">다음으로 포커스가 갈 컨트롤</param>
        /// <param name="enableClear">Clear할지 결정</param>
        public TextButtonLabel(SydaZaCompositeControl sydaZaCompositeControl, Control nextFocusControl, bool enableClear)
        {
            // Only three or four inner controls are accepted; any other count throws before any
            // control is read, so a bad composite fails at construction rather than on first
            // lookup.
            bool initCheck = (sydaZaCompositeControl.InnerControl.Count == 3 || sydaZaCompositeControl.InnerControl.Count == 4);
            if (!initCheck) throw new Exception("TextButtonLabel : sydaZaCompositeControl의 컨트롤 갯수가 3 또는 4 이어야 함");

          
            // Index 0 is skipped; the code box is expected at index 1 and the button at index 2. A
            // control of the wrong type yields null through "as" and is caught by the check below.
            SydaZaTextEditor code = sydaZaCompositeControl.InnerControl[1] as SydaZaTextEditor;
            SydaZaButton button = sydaZaCompositeControl.InnerControl[2] as SydaZaButton;
            // The name control is taken only from index 3 and only as a SydaZaLabel; with three
            // inner controls, or a different type there, there is no name control and only the
            // code is filled in.
            IDzControl name = sydaZaCompositeControl.InnerControl.Count > 3 ? sydaZaCompositeControl.InnerControl[3] as SydaZaLabel : null;

            initCheck = (code != null && button != null);
            if (!initCheck) throw new Exception("TextButtonLabel : sydaZaCompositeControl의 SydaZaTextEditor, SydaZaButton 분석 실패");

            this.InitControl(code, button, name, nextFocusControl, enableClear);
        }

        /// <summary>
        /// 생성자6 :: 매개값이 2개인 경우(SydaZaCompositeControl 자료형)
        /// </summary>
        /// <param name="sydaZaCompositeControl">도움창에 들어있는 컨트롤</param>
        /// <param name="nextFocusControl">다음으로 포커스가 갈 컨트롤</param>
        public TextButtonLabel(SydaZaCompositeControl sydaZaCompositeControl, Control nextFocusControl)
            : this(sydaZaCompositeControl, nextFocusControl, true)
        {
        }
        /// <summary>
        /// 생성자7 :: 매개값이 1개인 경우(SydaZaCompositeControl 자료형)
        /// </summary>
        /// <param name="sydaZaCompositeControl">도움창에 들어있는 컨트롤</param>
        public TextButtonLabel(SydaZaCompositeControl sydaZaCompositeControl)
            : this(sydaZaCompositeControl, null, true )
        {
        }
        #endregion



        #region 초기화(내부적으로만 사용) :: InitControl
        /// <summary>
        /// 입력받은 코드, 명칭 등을 등록하고, 도움창을 결정
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="button">도움창버튼</param>
        /// <param name="name">명칭</param>
        /// <param name="nextFocusControl">다음으로 포커스 갈 컨트롤</param>
        /// <param name="enableClear">Clear할지 결정</param>
        private void InitControl(SydaZaTextEditor code, SydaZaButton button, IDzControl name, Control nextFocusControl, bool enableClear)
        {
            this._txtCode = code;
            this._btnHelp = button;
            this._canClear = enableClear;
            this._txtName = name;
            this._nextFocusControl = nextFocusControl;


            // The button is made to use the code box's CodeHelpID unless it already has a non-null
            // ID equal to it, so the button's dialog and the typed-code search use the same
            // lookup.
            if (!(this._btnHelp.CodeHelpID != null && this._txtCode.CodeHelpID == this._btnHelp.CodeHelpID))
                this._btnHelp.CodeHelpID = this._txtCode.CodeHelpID;

            // Removing each handler before adding it keeps it from being attached twice when the
            // same controls are wrapped again, which would run the lookup twice per request.
            this._txtCode.CodeHelp -= new DzCodeHelpEventHandler(CodeHelp);
            this._txtCode.CodeHelp += new DzCodeHelpEventHandler(CodeHelp);
            this._txtCode.CodeSearch -= new DzCodeHelpEventHandler(CodeSearch);
            this._txtCode.CodeSearch += new DzCodeHelpEventHandler(CodeSearch);

            this._btnHelp.CodeHelp -= new DzCodeHelpEventHandler(CodeHelp);
            this._btnHelp.CodeHelp += new DzCodeHelpEventHandler(CodeHelp);
            this._btnHelp.CodeSearch -= new DzCodeHelpEventHandler(CodeSearch);
            this._btnHelp.CodeSearch += new DzCodeHelpEventHandler(CodeSearch);
        }
        #endregion




        #region 프로퍼티 :: Property
        /// <summary>
        /// When true, an empty or whitespace-only code search clears the code and name; when false,
        /// the search is cancelled and the controls keep their text.
        /// </summary>
        public bool EnabledClear
        {
            get
            {
                return _canClear;
            }
            set
            {
                _canClear = value;
            }
        }

        /// <summary>
        /// 코드 컨트롤을 반환
        /// </summary>
        public SydaZaTextEditor CodeControl
        {
            get
            {
                return this._txtCode;
            }
        }

        /// <summary>
        /// 도움창 버튼 컨트롤을 반환
        /// </summary>
        public SydaZaButton HelpButton
        {
            get
            {
                return this._btnHelp;
            }
        }

        /// <summary>
        /// 명칭 컨트롤을 반환
        /// </summary>
        public IDzControl NameControl
        {
            get
            {
                return this._txtName;
            }
        }

        /// <summary>
        /// 다음으로 포커스가 갈 컨트롤을 설정할 수 있게 한다.
        /// </summary>
        public Control NextFocusControl
        {
            get
            {
                return _nextFocusControl;
            }
     
            set
            {
                _nextFocusControl = value;
            }
        }


        /// <summary>
        /// 도움창에서 조회된 코드값을 가져오고 반환
        /// </summary>
        public string ValueCode
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }


        /// <summary>
        /// 도움창에서 조회된 명칭값을 가져오고 반환
        /// </summary>
        public string ValueName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }


        #endregion
        #region 파일 내부 함수 :: 차후 설계자가 필요시 등록해줘야 하는 함수
        /// <summary>
        /// 도움창 컨트롤 중 명칭을 나타내는 컨트롤을 add할 수 있다.<p/>
        /// 명칭을 나타내는 컨트롤이 없는 경우에 필요하다. 
        /// <p/>※ 따라서, 어셈블리 내부에서만 사용할 수 있다.
        /// </summary>
        /// <param name="txtName">컨트롤코드에 표시할 컨트롤</param>
        internal void AddNameControl(IDzControl txtName)
        {
            // Replaces any name control set by a constructor; SetTextToControl writes the name to
            // whichever control is set last.
            this._txtName = txtName;
        }
        #endregion


        #region 파일 내부 함수 :: 도움창 데이터를 텍스트창에 지정

        /// <summary>코드영역의 Text속성에 매개변수 값을 지정
        /// </summary>
        /// <param name="code">코드</param>
        /// <param name="name">명칭</param>
        internal void SetTextToControl(string code, string name)
        {
            // The code is always written, while the name is written only when it is non-null and a
            // name control exists.
            this._txtCode.Text = code;

            if(name != null)
            {
                if (this._txtName == null) return;
                // Only SydaZaEditedText and SydaZaLabel get the name; any other IDzControl is left
                // untouched.
                if (this._txtName is SydaZaEditedText) (this._txtName as SydaZaEditedText).Text = name;
                else if (this._txtName is SydaZaLabel) (this._txtName as SydaZaLabel).Text = name;
            }
        }
        #endregion




        #region Code Search, Code Help 핸들러 함수
        /// <summary>
        /// 단축키(CodeSearch) 사용시 하는 처리
        /// </summary>
        /// <param name="sender">이벤트 발생 객체</param>
        /// <param name="e">도움창 이벤트 인자</param>
        void CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            CodeHelpRequest(sender, e, true);
        }

        /// <summary>
        /// 도움창(Button) 사용시 하는 처리
        /// </summary>
        /// <param name="sender">이벤트 발생 객체</param>
        /// <param name="e">도움창 이벤트 인자</param>
        void CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            CodeHelpRequest(sender, e, false);
        }

        /// <summary>
        /// 도움창 요청을 받고 응답해주는 처리 (CodeHelp, CodeSearch용 처리)
        /// </summary>
        /// <param name="sender">이벤트 발생 객체</param>
        /// <param name="e">도움창 이벤트 인자</param>
        void CodeHelpRequest(object sender, DzCodeHelpEventArgs e, bool isCodeSearch)
        {
            try
            {
                // FieldCode and FieldName come from defaults for the CodeHelpID, so BeforeHelp
                // handlers can replace them to read other result columns.
                BpHelpEventArgs myE =
                        new BpHelpEventArgs(sender,
                                (isCodeSearch) ? BpHelpEventArgs.HelpType.CodeSearch : BpHelpEventArgs.HelpType.CodeHelp, e);
                myE.FieldCode = HelperDefine.GetDefaultCode(e.CodeHelpID);
                myE.FieldName = HelperDefine.GetDefaultName(e.CodeHelpID);


                // 도움창 조회 전
                if (this.BeforeHelp != null)
                {
                    BeforeHelp(this, myE);
                    // A cancel from BeforeHelp is copied to the original event and returns at
                    // once, so no lookup runs, AfterHelp is not raised and focus does not move.
                    if (myE.Cancel) { e.Cancel = true; return; }
                }

                if (isCodeSearch)   // 단축키 누른 경우
                {
                    // SearchData is trimmed before the empty test, so a code made only of spaces
                    // counts as empty.
                    if (string.IsNullOrEmpty(e.SearchData.Trim()))
                    {
                        if (this._canClear)
                        {
                            this.ValueCode = string.Empty;
                            this.ValueName = string.Empty;
                            this.SetTextToControl(this.ValueCode, this.ValueName);
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        
                    }
                    else
                    {
                        // The search is called with "S" followed by the typed text as its
                        // parameters.
                        e.CodeHelp.Parameters = new object[] { "S", e.SearchData };

                        // A failed search cancels the event, so focus stays on the code box and
                        // the previous value is kept.
                        if (e.CodeHelp.Search())
                        {
                            // Only the first result row is used; with several matches the rest are
                            // ignored.
                            this.ValueCode = e.CodeHelp.Result[0][myE.FieldCode].ToString();
                            this.ValueName = e.CodeHelp.Result[0][myE.FieldName].ToString();
                            this.SetTextToControl(this.ValueCode, this.ValueName);
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else                // 도움창 버튼 누른 경우
                {
                    // The dialog is shown with false; anything other than OK cancels, so closing
                    // the dialog leaves the code and name as they were.
                    if (e.CodeHelp.Show(false) == DialogResult.OK)
                    {
                        this.ValueCode = e.CodeHelp.Result[0][myE.FieldCode].ToString();
                        this.ValueName = e.CodeHelp.Result[0][myE.FieldName].ToString();
                        this.SetTextToControl(this.ValueCode, this.ValueName);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                

                // 도움창 조회 후에
                if (this.AfterHelp != null) AfterHelp(this, myE);

                // 포커스를 대상 컨트롤로 이동
                if(!e.Cancel && this._nextFocusControl != null && (this._nextFocusControl.Enabled))
                    this._nextFocusControl.Focus();


            }
            catch (Exception exception)
            {
                // Any exception from a handler, the lookup or result indexing is shown as a
                // message box and not passed on, so the event's Cancel value may be left half-set.
                MessageBox.Show(exception.Message);
            }
        }
        #endregion
    }
}

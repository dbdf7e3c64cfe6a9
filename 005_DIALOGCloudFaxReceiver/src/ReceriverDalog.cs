/*
 * Drives a dialog that sends the current print preview as a fax through the OneShotAPI object,
 * optionally with a cover page and an SMS notice, or hands it to a local batch sender. OnLoad
 * wires the shared static API object, loads sender, recipient and point data and sets up the two
 * child grids. The send buttons validate input, export the preview to a TIF file and run the
 * upload on a BackgroundWorker; its completion handler deletes the temporary files and reports the
 * result. Recipient lookup merges two API tables into one code-help table, and key handlers pass
 * focus between the text fields and the grids. OnLoad reads public fields such as _CNO, the
 * tax-agent flags and the token strings, so the caller must assign them before the dialog is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Interface.Business.View;

using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.Net;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Windows.Print.Common;
using Melralia.Windows.Print.IPrintModule;
using Newtonsoft.Json.Linq;
using DIALOG.CloudFaxReceiver.Cls;

namespace DIALOG.CloudFaxReceiver
{
    /// <summary>
    /// 대화상자
    /// </summary>
    public partial class ReceriverDalog : Melralia.BravoVex.SmartA.ExpansionPack.Forms.SmartADialog
    {

        /// <summary>
        /// OnLoad (outside test mode), the worker, ShowInitFaxCoverDialog and the recipient grid
        /// all read this dictionary with ContainsKey or indexers. It must therefore be assigned
        /// before the dialog loads; a null value would throw at the first lookup.
        /// </summary>
        public IDictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// 실행모드를 설정 or 반환
        /// </summary>
        public string ExecuteMode
        {
            // Also reassigned in OnLoad from the tax-agent flag, so a value given to the
            // constructor only lasts until the dialog loads.
            get { return _ExecuteMode; }
            set { _ExecuteMode = value; }
        }


        /// <summary>
        /// 세무사, 회사, 무역 중 어떤 경로로 접근하는지 판단
        /// </summary>
        public CompanyType CorpType
        {
            // Like ExecuteMode, OnLoad overwrites this with TaxOffice or General according to
            // _세무대리여부.
            get { return _CorpType; }
            set { _CorpType = value; }
        }

        /// <summary>
        /// 원샷 API 
        /// </summary>
        public static Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI OneShotAPI
        {
            // Static, so every instance of the dialog in the process sees the same API object;
            // ShowCodeHelp and ShowCallBackCelListDialog pass it on through this property.
            get { return _OneShotAPI; }
            set { _OneShotAPI = value; }
        }

        private string _ExecuteMode;
        private CompanyType _CorpType;
        /// <summary>
        /// Created lazily in OnLoad on first use and never cleared in the shown code, so later
        /// dialogs reuse the instance and only replace its _CNO and session info.
        /// </summary>
        private static Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI _OneShotAPI;

        /// <summary>
        /// When true, the sender number, points, SMS authentication and the fax upload use 세무대리CNO
        /// instead of _CNO, and recipient edits are saved through 수신자정보 on FinishEdit.
        /// </summary>
        public bool _세무대리여부 = false;
        /// <summary>
        /// Only matters together with _세무대리여부: a tax agent without this flag gets the code field
        /// and code help hidden in OnLoad, and code help and code search are ignored.
        /// </summary>
        public bool _장부회사여부 = false;
        public bool IsLoginFailure = false;
        /// <summary>
        /// Company number of the company the fax is sent for; copied into the shared API object,
        /// ApiCaller and both child grids in OnLoad.
        /// </summary>
        public string _CNO = "";

        /// <summary>
        /// The four session strings are passed to InitializeSessionInfo and ApiCaller in OnLoad,
        /// and again to the batch sender in btnBatchSendFax_Click.
        /// </summary>
        public string Quamevel_위하고토큰 = string.Empty;
        public string Quamevel_디바이스토큰 = string.Empty;
        public string Quamevel_해시키 = string.Empty;
        public string Quamevel_UserID = string.Empty;

        /// <summary>
        /// Parameterless path: builds the controls first, then installs a TmpCollections instance
        /// as the framework's global object store, so global lookups of unknown names return an
        /// empty string rather than failing.
        /// </summary>
        public ReceriverDalog()
        {
            InitializeComponent();

            Melralia.Fuzzy.Framework.FuzzyFramework.GlobalObjects = new TmpCollections();

            // FinishEdit is attached in code instead of in the designer file; both constructors
            // attach it after InitializeComponent because sydaZaContainer does not exist before
            // then.
            sydaZaContainer.FinishEdit += new DzEditEventHandler(sydaZaContainer_FinishEdit);
        }


        /// <summary>
        /// Resets every instance field to its default, picks the mode from the product code and
        /// only then builds the controls. Unlike the parameterless constructor it does not install
        /// TmpCollections as the global object store.
        /// </summary>
        public ReceriverDalog(CompanyType corp, string mode) //화면 INIT 2023-05-16
        {
            components = null;

            _세무대리여부 = false;
            _장부회사여부 = false;
            IsLoginFailure = false;
            _CNO = "";

            Quamevel_위하고토큰 = string.Empty;
            Quamevel_디바이스토큰 = string.Empty;
            Quamevel_해시키 = string.Empty;
            Quamevel_UserID = string.Empty;

            DT_company = null;
            Semusa_data = null;

            세무대리CNO = "";

            //영업, 세무사, 회계법인 등 메뉴 구분
            if (_세무대리여부)
            {
                corp = CompanyType.TaxOffice;
                mode = "Company";
            }
            else
            {
                // The product code is read from WorkspaceContext before InitializeComponent runs;
                // code "8" switches the dialog to General/"Trade".
                if ((this.WorkspaceContext.제품코드).ToString() == "8")
                {
                    corp = CompanyType.General;
                    mode = "Trade";
                }
            }

            // These two values stand only until OnLoad, which sets ExecuteMode and CorpType again
            // from the tax-agent flag.
            this.ExecuteMode = mode;
            this.CorpType = corp;
            InitializeComponent();
            

            sydaZaContainer.FinishEdit += new DzEditEventHandler(sydaZaContainer_FinishEdit);

        }

        /// <summary>
        /// For a tax agent, finishing an edit in the recipient name or any of the three fax-number
        /// parts persists the recipient through 수신자정보.Save수신자정보. The check is by control name, so
        /// renaming those editors in the designer silently stops the save.
        /// </summary>
        private void sydaZaContainer_FinishEdit(object sender, DzEditEventArgs e)
        {
            if (_세무대리여부)
            {
                if (
                    ((Control)sender).Name == "txtName"
                    || ((Control)sender).Name == "txtFax1"
                    || ((Control)sender).Name == "txtFax2"
                    || ((Control)sender).Name == "txtFax3"
                    )
                {
                    수신자정보.Save수신자정보();
                }
            }            
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
        }
       
        /// <summary>
        /// Load sequence: shared API object and session, point and fax-number labels, ApiCaller
        /// settings, company and menu data, then the two child grids, preview handle and page
        /// count, default SMS text and saved options. Later steps depend on earlier ones; for
        /// example the grids receive the API object assigned just before their Initialize call.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The "OP" membership value hides the batch-send button; any other value, including
            // null, leaves it visible.
            if (Membership == "OP")
            {
                btnBatchSendFax.Visible = false;
            }

            // _OneShotAPI is static and shared by every instance of this dialog. _CNO is copied
            // into it on every load, so it always acts for this dialog's company.
            if (_OneShotAPI == null)
            {
                _OneShotAPI = new Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI();
            }
            _OneShotAPI._CNO = _CNO;

            // The session must be initialised before RefreshPoint, which queries the fax number
            // and point balance through the same object.
            _OneShotAPI.InitializeSessionInfo(Quamevel_UserID, Quamevel_위하고토큰, Quamevel_해시키);

            RefreshPoint(); // 잔여 포인트 및 팩스번호 갱신

            ApiCaller.CNO = _CNO;
            ApiCaller.TokenID = Quamevel_위하고토큰;
            ApiCaller.HashVal = Quamevel_해시키;
            // Any _domain that begins with "dev." in any letter case, for example "DEV.sample",
            // marks ApiCaller as development; an empty _domain gives false.
            ApiCaller.IsDev = _domain.StartsWith("dev.", StringComparison.CurrentCultureIgnoreCase);

            CompanyType corpType;
            string execMode = "";
                        
            // The tax-agent branch asks for the print info of the target company and keeps the
            // same DataTable instance in both DT_company and Semusa_data, so later reads of either
            // field see one table.
            if (_세무대리여부)
            {
                corpType = CompanyType.TaxOffice;
                execMode = "Company";

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic["menuid"] = _menuid;
                dic["target_company_no"] = _CNO;
                dic["cno"] = 세무대리CNO;
                DT_company = Semusa_data = _OneShotAPI.GetFaxPrintInfoSemusa(dic);

                // The same dictionary is reused, but "cno" now carries the company's own number so
                // that GetFax_Basic returns that company's menu name.
                dic["cno"] = _CNO;
                DataTable dt = _OneShotAPI.GetFax_Basic(dic);
                _menuName = dt.Columns.Contains("nm_menu") ? dt.Rows[0]["nm_menu"].ToString() : "";

            }
            else
            {
                corpType = CompanyType.General;
                execMode = "Trade";

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic["menuid"] = _menuid;

                // Only "menuid" is sent here; the company comes from the session set up above.
                DT_company = _OneShotAPI.GetFax_Basic(dic);

                // When the basic query gives nothing, a one-row table is built from GetCompanyInfo
                // with the same column names, so the _menuName lookup below and the "no_biz" read
                // in the worker still find row 0.
                if (DT_company == null || DT_company.Rows.Count == 0)
                {
                    JObject j_obj = _OneShotAPI.GetCompanyInfo(null);
                                                           
                    if (DT_company != null)
                        DT_company.Dispose();

                    DT_company = new DataTable();

                    DT_company.Columns.Add("nm_krcom", typeof(string));
                    DT_company.Columns.Add("no_biz", typeof(string));
                    DT_company.Columns.Add("nm_menu", typeof(string));

                    DataRow dr = DT_company.NewRow();
                    dr["nm_krcom"] = j_obj["company_name_kr"];
                    dr["nm_menu"] = "전자세금계산서";
                    dr["no_biz"] = j_obj["company_reg_no"];
                    DT_company.Rows.Add(dr);
                }

                _menuName = DT_company.Columns.Contains("nm_menu") ? DT_company.Rows[0]["nm_menu"].ToString() : "";

            }

            // Final mode values, chosen from _세무대리여부 alone; whatever the constructor set is
            // replaced here.
            this.ExecuteMode = execMode;
            this.CorpType = corpType;

            // Each child grid gets the API object, company numbers and flags before its Initialize
            // call, so Initialize can already query with them.
            발신자정보._OneShotAPI = _OneShotAPI;
            발신자정보._cno = _CNO;
            발신자정보._cno_세무대리 = 세무대리CNO;
            발신자정보._세무대리여부 = _세무대리여부;
            발신자정보.Initialize();

            수신자정보._OneShotAPI = _OneShotAPI;
            수신자정보._cno = _CNO;
            수신자정보.ExecuteMode = this.ExecuteMode.ToString();
            수신자정보._세무대리여부 = _세무대리여부;
            수신자정보._cno_세무대리 = 세무대리CNO;
            수신자정보.Parameters = this.Parameters;
            // Gives the recipient grid a reference back to this dialog.
            수신자정보.ParentContainer = this;
            수신자정보.Initialize();

             
            // A tax agent without bookkeeping gets no code lookup: the code editor and help button
            // are hidden and the name editor moves into their place. It is widened by 70 pixels,
            // from 211 to 281. Clearing CodeHelpID on the name and fax editors stops them from
            // raising code help.
            if (_세무대리여부 && !_장부회사여부)
            {
                txtCode.Visible = false;
                btnHelp.Visible = false;
                txtName.Location = txtCode.Location;
                txtName.Size = new Size(txtName.Size.Width + 70, txtName.Height);

                txtName.CodeHelpID = string.Empty;
                txtFax1.CodeHelpID = string.Empty;
                txtFax2.CodeHelpID = string.Empty;
                txtFax3.CodeHelpID = string.Empty;
            }

            base.Title = "스마트팩스보내기";

            DataSet data = null;
            String err = string.Empty;


            // Outside test mode the print preview controller is taken from
            // Parameters["PreviewHandle"] and the page label is filled from it; in test mode
            // PrintHandle stays unset.
            if (!CommonMethods.IsTestMode)
            {
                if (Parameters.ContainsKey("PreviewHandle"))
                    PrintHandle = (PrintController)Parameters["PreviewHandle"];

                RefreshPage();
            }

            // 로그인 (조회)
            String error = string.Empty;
            data = null;
            
            if (Validator.IsSafeDataSet(data, ValidateType.HasData))
            {
                DataRow row = data.Tables[0].Rows[0];

                if (!_세무대리여부)
                {
                    _Login_data = _OneShotAPI.GetFax_Basic( null);

                    if (_Login_data != null && _Login_data. Rows.Count > 0)
                    {
                        this.txtCode.Text = _Login_data.Rows[0]["code"].ToString();
                        this.txtName.Text = _Login_data.Rows[0]["nm_krcom"].ToString();
                        this.txtFax1.Text = _Login_data.Rows[0]["fax_com1"].ToString();
                        this.txtFax2.Text = _Login_data.Rows[0]["fax_com2"].ToString();
                        this.txtFax3.Text = _Login_data.Rows[0]["fax_com3"].ToString();
                    }            
                }
            }

            // Default SMS body; setting it raises txtSMS_TextChanged, which fills the byte counter
            // label.
            this.txtSMS.Text = "팩스를 송신하였습니다.\r\n확인 요청 드립니다.";

            // Runs last so the stored header option overrides the designer default of showing the
            // header.
            LoadConfig();
        }

        /// <summary>
        /// Fax1Focus, Fax2Focus and Fax3Focus let other code, such as the child grids, move the
        /// caret into one part of the fax number.
        /// </summary>
        public void Fax1Focus()
        {
            txtFax1.Focus();
        }

        public void Fax2Focus()
        {
            txtFax2.Focus();
        }

        public void Fax3Focus()
        {
            txtFax3.Focus();
        }

        /// <summary>
        /// Fax1, Fax2, Fax3, CorpCode and CorpName store nothing themselves; each reads or writes
        /// the text of its editor directly.
        /// </summary>
        public string Fax1
        {
            get
            {
                return this.txtFax1.Text;
            }
            set
            {
                this.txtFax1.Text = value;
            }
        }
        
        public string Fax2
        {
            get
            {
                return this.txtFax2.Text;
            }
            set
            {
                this.txtFax2.Text = value;
            }
        }

        public string Fax3
        {
            get
            {
                return this.txtFax3.Text;
            }
            set
            {
                this.txtFax3.Text = value;
            }
        }

        public string CorpCode
        {
            get
            {
                return this.txtCode.Text;
            }
            set
            {
                this.txtCode.Text = value;
            }
        }

        public string CorpName
        {
            get
            {
                return this.txtName.Text;
            }
            set
            {
                this.txtName.Text = value;
            }
        }

        private void btnCancel_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Appends one line made of a bracketed timestamp and the message to a log file in the
        /// application's base directory; File.AppendAllText creates the file if needed.
        /// </summary>
        private void WriteLog(String message)
        {
            String path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DIALOG.CloudFaxReceiver.log");
            String text = String.Format("[{0}] {1}\r\n", DateTime.Now.ToString("yyyy/MM/dd HH:mm:sss"), message);
            File.AppendAllText(path, text);
        }

        /// <summary>
        /// Maps a numeric result code to a Korean description; codes without a case, such as 405,
        /// fall through to a generic "undefined result" text.
        /// </summary>
        private String GetResultMessage(int result)
        {
            switch (result)
            {
                case 0: return "성공(Success)";

                case 1: return "널 포인터 참조 오류";
                case 2: return "널 포인터 오류";
                case 3: return "예외 오류";
                case 4: return "매개변수 널 포인터 오류";
                case 5: return "사용자 정의 예외 오류";

                case 200: return "제품 코드가 범위를 벗어났음(01 ~ 99).";
                case 201: return "회사 이름이 없음";
                case 202: return "회사명이 최대 길이를 초과";
                case 203: return "담당자 이름이 없음";
                case 204: return "담당자 이름이 최대 길이를 초과";
                case 205: return "핸드폰 번호가 없음";
                case 206: return "핸드폰 번호가 최대 길이를 초과";
                case 207: return "팩스 번호가 없음";
                case 208: return "팩스 번호가 최대 길이를 초과";
                case 209: return "임시 폴더를 얻는 데 필요한 권한이 없음";
                case 210: return "경로에 잘못된 문자가 포함되어 있음";
                case 211: return "ini 파일 경로를 얻을 수 없음";
                case 212: return "ini 파일 쓰기 실패";

                case 400: return "인포미 설치 경로를 알 수 없음";
                case 401: return "키가 닫혀 있어 접근할 수 없음";
                case 402: return "레지스트리를 읽는 데 필요한 권한이 없음";
                case 403: return "성능 카운터 엑세스에 문제가 있음";
                case 404: return "프로세스 이름이 없음";
                case 406: return "경로가 최대 길이를 초과하였음";
                case 407: return "인포미 설치 경로가 없음";
                case 408: return "인포미 실행 파일이 없음";
                case 409: return "프로세스 객체가 이미 삭제되었음";
                case 410: return "인포미 실행 경로가 없음";

                case 1000: return "기타 실패(Failed)";
            }

            return "결과값 정의되지 않음";
        }

        /// <summary>
        /// Set by the two send buttons right before SendFaxValid; read again by SendFaxValid and by
        /// the worker to choose between a fax-only and a fax-plus-SMS request.
        /// </summary>
        private Boolean IncludeSMS
        {
            get { return this._includeSMS; }
            set { this._includeSMS = value; }
        }
        private Boolean _includeSMS = false;

        /// <summary>
        /// Checks fields in screen order and stops at the first empty one: it focuses that field
        /// (or selects the grid cell), shows a warning and returns false. The three fax-number
        /// parts are always required; the SMS checks run only when IncludeSMS is set.
        /// </summary>
        private Boolean SendFaxValid()
        {
            if (String.IsNullOrEmpty(this.txtFax1.Text))
            {
                this.txtFax1.Focus();
                SydaZaMessageBox.Show("팩스번호(1) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                return false;
            }
            
            if (String.IsNullOrEmpty(this.txtFax2.Text))
            {
                this.txtFax2.Focus();
                SydaZaMessageBox.Show("팩스번호(2) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                return false;
            }
            
            if (String.IsNullOrEmpty(this.txtFax3.Text))
            {
                this.txtFax3.Focus();
                SydaZaMessageBox.Show("팩스번호(3) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                return false;
            }

            if (this.IncludeSMS)
            {
                // These editors are read-only in the designer; the shown code fills them only from
                // ShowCallBackCelListDialog, so the user must pick a sender number from that list
                // first.
                if (String.IsNullOrEmpty(this.txtReceiverTel1.Text))
                {
                    this.txtReceiverTel1.Focus();
                    SydaZaMessageBox.Show("문자보내기 > 보내는 사람 전화번호(1) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return false;
                }

                if (String.IsNullOrEmpty(this.txtReceiverTel2.Text))
                {
                    this.txtReceiverTel2.Focus();
                    SydaZaMessageBox.Show("문자보내기 > 보내는 사람 전화번호(2) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return false;
                }

                if (String.IsNullOrEmpty(this.txtReceiverTel3.Text))
                {
                    this.txtReceiverTel3.Focus();
                    SydaZaMessageBox.Show("문자보내기 > 보내는 사람 전화번호(3) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return false;
                }

                // The recipient mobile number lives in the 수신자정보 grid as cells "1:CEL1" to
                // "1:CEL3", not in text editors on the dialog.
                if (String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:CEL1").ToString()))
                {
                    this.수신자정보.Focus();
                    this.수신자정보.Select("1:CEL1");
                    SydaZaMessageBox.Show("담당자 핸드폰 번호(1) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return false;
                }

                if (String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:CEL2").ToString()))
                {
                    this.수신자정보.Focus();
                    this.수신자정보.Select("1:CEL2");
                    SydaZaMessageBox.Show("담당자 핸드폰 번호(2) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return false;
                }

                if (String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:CEL3").ToString()))
                {
                    this.수신자정보.Focus();
                    this.수신자정보.Select("1:CEL3");
                    SydaZaMessageBox.Show("담당자 핸드폰 번호(3) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Exports the preview to a uniquely named TIF file under SmartFaxTemp in the base
        /// directory, with an optional cover page, then starts the upload on a BackgroundWorker.
        /// The button state is the signal of an active send: SetButtonEnable(false) here, and true
        /// again on every path in the completion handler or the export-failure branch.
        /// </summary>
        private void SendFax()
        {
            // 수신자명 수신자핸드폰 번호 추가
            String rcptName = this.수신자정보.GetCellValue("1:NAME").ToString();
            String rcptCel  = this.수신자정보.GetCellValue("1:CEL1").ToString() + this.수신자정보.GetCellValue("1:CEL2").ToString() + this.수신자정보.GetCellValue("1:CEL3").ToString();

            if (rcptCel.IndexOf("-") == -1)
            {
                if (rcptCel.Length == 12)
                {
                    rcptCel = rcptCel.Substring(0, 3) + "-" +
                          rcptCel.Substring(4, 3) + "-" +
                          rcptCel.Substring(7, 4);
                }
                else if (rcptCel.Length == 13)
                {
                    rcptCel = rcptCel.Substring(0, 3) + "-" +
                          rcptCel.Substring(4, 4) + "-" +
                          rcptCel.Substring(8, 4);
                }
            }

            // Without a preview controller there is nothing to export, so the dialog closes with
            // Cancel; this happens before any button is disabled or file created.
            if (this.PrintHandle == null)
            {
                SydaZaMessageBox.Show("미리보기(Preview) 핸들이 존재하지 않습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);

                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // A GUID in upper case without hyphens gives a 32-character file name that does not
            // clash with other sends in the same folder.
            String guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");

            String tempTifFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartFaxTemp");
            if (!Directory.Exists(tempTifFolder))
                Directory.CreateDirectory(tempTifFolder);

            String tifFileName = Path.Combine(tempTifFolder, guid) + ".tif";

            if (File.Exists(tifFileName))
                File.Delete(tifFileName);

            PrinterSettings printSettings = this.PrintHandle.PrinterSettings;

            var fPage = printSettings.FromPage;
            var tPage = printSettings.ToPage;

            // Page count of the preview as printed; the worker sends it as FSInfo.Pages.
            TotalPageCount = this.PrintHandle.GetPrintPageCount();

            SetButtonEnable(false);

            try
            {
                String drfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor", "SFDC0001.drf");
                // A cover is added only when the cover radio is checked, the cover template file
                // exists and cover data was accepted in the cover dialog; if any of the three is
                // missing the plain export runs, even with the radio checked.
                if (this.rdFaxCoverUse.Checked && File.Exists(drfPath) && this.CoverData != null)
                {
                    // 표지까지 포함
                    String coverGuid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    String coverTifFileName = Path.Combine(tempTifFolder, coverGuid) + ".tif";
                    this.PrintHandle.ExportTIFFWithCover(tifFileName, drfPath, coverTifFileName, this.CoverData);
                    // The cover adds one page, so a 3-page preview is reported as 4.
                    TotalPageCount++;

                    // Remembered so the completion handler can delete the cover TIF too.
                    this.CoverTifFileName = coverTifFileName;
                }
                else
                {
                    this.PrintHandle.ExportTIFF(tifFileName);
                }

                // The worker and the completion handler read the file name from this property, not
                // from the local variable.
                this.TifFileName = tifFileName;
            }
            catch (Exception ex)
            {
                SydaZaMessageBox.Show("TIF 변환에 실패하였습니다.\r\n\r\n예외 : " + ex.ToString(), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);

                // The export failed before any worker started, so the buttons must be re-enabled
                // here.
                SetButtonEnable(true);

                return;
            }

            // The completion handler disposes the worker and clears this property, so each send
            // normally gets a fresh BackgroundWorker and the two handlers are attached to it once.
            if (this.SendFaxBw == null)
                this.SendFaxBw = new BackgroundWorker();
            this.SendFaxBw.DoWork += new DoWorkEventHandler(sndFaxBw_DoWork);
            this.SendFaxBw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(sndFaxBw_RunWorkerCompleted);
            this.SendFaxBw.RunWorkerAsync();
        }

        /// <summary>
        /// Fax-only send: clears IncludeSMS first so validation and the worker skip all SMS fields.
        /// </summary>
        private void btnSendFax_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {

            this.IncludeSMS = false;

            if (this.SendFaxValid() == false)
                return;

            this.SendFax();
        }

        /// <summary>
        /// 표지 포함 TIF 파일명을 설정 혹은 반환
        /// </summary>
        public string CoverTifFileName
        {
            get { return this._coverTifFileName; }
            set { this._coverTifFileName = value; }
        }
        private String _coverTifFileName = String.Empty;

        private BackgroundWorker SendFaxBw
        {
            get
            {
                return this._sendFaxBw;
            }
            set
            {
                this._sendFaxBw = value;
            }
        }
        private BackgroundWorker _sendFaxBw;

        /// <summary>
        /// Locks or unlocks the action buttons and both child grids while a send is running, so a
        /// second send or an edit cannot start mid-upload.
        /// </summary>
        private void SetButtonEnable(bool v)
        {
            this.btnFaxCover.Enabled = v;
            this.btnSendFax.Enabled = v;
            this.btnCancel.Enabled = v;
            this.btnSenFaxAndSMS.Enabled = v;
            this.btnBatchSendFax.Enabled = v;

            this.btnReSearch.Enabled = v;
            this.btnSMSAuth.Enabled = v;
            this.btnClear.Enabled = v;
            this.btnReSearch.Enabled = v;

            발신자정보.Enabled = v;
            수신자정보.Enabled = v;
        }

        /// <summary>
        /// 저장된 설정을 불러온다.
        /// </summary>
        private void LoadConfig()
        {
            // The stored value is compared without case, so "True" and "true" both check the
            // header option; any other non-empty value unchecks it, and an empty value keeps the
            // current state. Changing Checked raises chkHeader, which enables or disables the
            // sender grid to match.
            DzFormItem item = this.DialogConfig.GetFormItem("용지상단발신자표시여부");
            if (!String.IsNullOrEmpty(item.Data1))
            {
                if (item.Data1.ToString().ToLower() == "true")
                    this.chkHeaderUse.Checked = true;
                else
                    this.chkHeaderUse.Checked = false;
            }
        }



        /// <summary>
        /// 입력된 설정을 저장한다.
        /// </summary>
        private void SaveConfig()
        {
            // Stores the header option as "True" or "False", the form that LoadConfig reads back.
            DzFormItem item = this.DialogConfig.GetFormItem("용지상단발신자표시여부");
            item.Data1 = this.chkHeaderUse.Checked ? "True" : "False";

            // These two items are only fetched, not changed, before Write persists the
            // configuration.
            item = this.DialogConfig.GetFormItem("발(송)신자정보1");

            item = this.DialogConfig.GetFormItem("발(송)신자정보2");

            this.DialogConfig.Write();
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. It deletes the temporary TIFs, turns the
        /// result into a message and always disposes the worker in the finally block.
        /// </summary>
        private void sndFaxBw_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Temporary TIFs are deleted whatever the result, and deletion errors are ignored
                // so a locked file cannot hide the outcome message. A DoWork that threw before its
                // own try hid no overlay and set no Result: it is hidden here and shown as "-999".
                if (e.Error != null)
                    this.InvokeHideMyProgress(this, new MyProgressEventArgs(String.Empty));
                // The worker's result is compared as a string: "1" is success, "-999" an
                // exception, "30" opens the payment dialog, and anything else shows the API
                // object's LastError.
                String result = e.Error != null ? "-999" : e.Result.ToString();

                try
                {
                    // 원본 TIF 파일 삭제
                    if (File.Exists(this.TifFileName))
                        File.Delete(this.TifFileName);

                    // 표지 포함 TIF 파일 삭제
                    if (!String.IsNullOrEmpty(this.CoverTifFileName))
                    {
                        if (File.Exists(this.CoverTifFileName))
                            File.Delete(this.CoverTifFileName);
                    }
                }
                catch { }

                if (result == "1")
                {
                    // Options are saved only after a successful send, so a failed attempt does not
                    // change the stored header setting.
                    this.SaveConfig(); // 선택했던 옵션들 항상 저장
                    SydaZaMessageBox.Show("팩스 보내기를 완료하였습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                    
                    SetButtonEnable(true);
                }
                else if (result == "-999")
                {
                    SydaZaMessageBox.Show("팩스를 보내지 못하였습니다.\r\n\r\n예외 : " + Convert.ToString(e.Error), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);

                    SetButtonEnable(true);
                }
                else
                {
                    if (result == "30")
                    {
                        // Result "30" opens PaymentMessageBox with the shared API object instead
                        // of a plain error text.
                        PaymentMessageBox dlg = new PaymentMessageBox(_OneShotAPI);
                        dlg.ShowDialog();
                    }
                    else
                    {
                        SydaZaMessageBox.Show(String.Format("팩스를 보내지 못하였습니다. ({0})", _OneShotAPI.LastError), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    }

                    SetButtonEnable(true);
                }
            }
            finally
            {
                if (this.SendFaxBw != null)
                {
                    this.SendFaxBw.Dispose();
                    this.SendFaxBw = null;
                }
            }
        }

        /// <summary>
        /// Key/value data from the cover dialog. It is set when that dialog returns OK and cleared
        /// when it is cancelled; SendFax adds a cover only while it is non-null.
        /// </summary>
        private Dictionary<String, String> CoverData
        {
            get { return this._coverData; }
            set { this._coverData = value; }
        }
        private Dictionary<String, String> _coverData = null;

        /// <summary>
        /// Runs on a pool thread. It shows the progress overlay through Invoke, fills the FSInfo
        /// header of an FDOCPrintPreview from the dialog's fields, and stores SendFaxForPreview's
        /// return value in e.Result. User-entered text goes into CDATA sections, for example fax
        /// parts "02", "1234", "5678" become FAX_TO "&lt;![CDATA[0212345678]]&gt;".
        /// </summary>
        private void sndFaxBw_DoWork(Object sender, DoWorkEventArgs e)
        {
            // Invoke runs ShowMyProgress on the UI thread and blocks until it returns, so the
            // overlay is visible before the upload starts.
            this.Invoke(new System.EventHandler<MyProgressEventArgs>(this.InvokeShowMyProgress), this, new MyProgressEventArgs("팩스를 보내고 있습니다. 잠시만 기다려 주시기 바랍니다."));

            var fax = new Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.FDOCPrintPreview();

            fax.FSInfo.FAX_FROM = this.lblFaxNumber.Text;
            fax.FSInfo.FAX_TO = String.Format("<![CDATA[{0}]]>", this.txtFax1.Text + this.txtFax2.Text + this.txtFax3.Text);
            fax.FSInfo.FAX_FILE_NM = Path.GetFileName(this.TifFileName);

            // Title priority: the caller's DocumentName parameter, then the menu name from OnLoad,
            // then the fixed "no title" text; a checked cover radio replaces all of these with the
            // cover dialog's title.
            if (this.Parameters.ContainsKey("DocumentName"))
                fax.FSInfo.FAX_TITLE = fax.FSInfo.DocuName = String.Format("<![CDATA[{0}]]>", this.Parameters["DocumentName"].ToString());
            else
                fax.FSInfo.FAX_TITLE = fax.FSInfo.DocuName = String.Format("<![CDATA[{0}]]>", String.IsNullOrEmpty(_menuName) ? "제목 없음" : _menuName);
            

            if (this.rdFaxCoverUse.Checked)
            {
                fax.FSInfo.FAX_TITLE = fax.FSInfo.DocuName = String.Format("<![CDATA[{0}]]>", FaxCoverDialog.제목);
            }

            fax.FSInfo.ComName = String.Empty;
            if (Validator.IsSafeValue(this.txtName.Text))
                fax.FSInfo.ComName = String.Format("<![CDATA[{0}]]>", this.txtName.Text);

            // The business number comes from the tax agent's table in tax-agent mode and otherwise
            // from DT_company, whose row 0 OnLoad guarantees when it builds the fallback table.
            if (_세무대리여부)
            {
                if (!String.IsNullOrEmpty(Semusa_data.Rows[0]["no_biz"].ToStringS()))
                    fax.FSInfo.ComNo = Semusa_data.Rows[0]["no_biz"].ToStringS();
            }
            else
            {
                if (!String.IsNullOrEmpty(DT_company.Rows[0]["no_biz"].ToStringS()))
                    fax.FSInfo.ComNo = DT_company.Rows[0]["no_biz"].ToStringS();
            }

            if (!String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:NAME").ToString()))
                fax.FSInfo.RcptName = String.Format("<![CDATA[{0}]]>", this.수신자정보.GetCellValue("1:NAME").ToString());
            else
                fax.FSInfo.RcptName = String.Empty;

            // Cover flags are sent as "N" and "N/A" here; the cover page itself is already inside
            // the TIF when it is used.
            fax.FSInfo.FaxCoverUse = "N";
            fax.FSInfo.FaxCoverMemo = "N/A";
            fax.FSInfo.Pages = this.TotalPageCount.ToString();

            // With the header option on, a one-line sender summary is composed. For company "A",
            // name "B" and phone 02/123/4567 it reads "송신(담당자) : A (B)     연락처 : 02-123-4567". A
            // checked cover radio replaces the company and name part with the cover dialog's
            // sender before the phone is appended.
            if (this.chkHeaderUse.Checked)
            {

                #region ☆ 표지에 체크박스 미포함시 정보 ☆ 
                String send_info_chk = string.Empty;

                if (!String.IsNullOrEmpty(발신자정보.GetCellValue("0:COMP")))
                    send_info_chk += String.Format("송신(담당자) : {0}", 발신자정보.GetCellValue("0:COMP"));
                if (!String.IsNullOrEmpty(발신자정보.GetCellValue("0:NAME")))
                {
                    if (!String.IsNullOrEmpty(send_info_chk))
                        send_info_chk += String.Format(" ({0})", 발신자정보.GetCellValue("0:NAME"));
                    else
                        send_info_chk += String.Format("송신(담당자) : {0}", 발신자정보.GetCellValue("0:NAME"));
                }
                    

                if (rdFaxCoverUse.Checked)
                    send_info_chk = String.Format("송신(담당자) : {0}", FaxCoverDialog.발신자);

                // The phone part is added when at least one of the three phone cells has text;
                // empty cells still leave their hyphens.
                if (!(String.IsNullOrEmpty(발신자정보.GetCellValue("0:TEL1")) && String.IsNullOrEmpty(발신자정보.GetCellValue("0:TEL2")) && String.IsNullOrEmpty(발신자정보.GetCellValue("0:TEL3"))))
                {
                    if (!String.IsNullOrEmpty(send_info_chk))
                        send_info_chk += "     ";

                    send_info_chk += String.Format("연락처 : {0}", 발신자정보.GetCellValue("0:TEL1") + "-" + 발신자정보.GetCellValue("0:TEL2") + "-" + 발신자정보.GetCellValue("0:TEL3"));
                }

                if (!String.IsNullOrEmpty(send_info_chk))
                {
                    fax.FSInfo.SendInfo = String.Format("<![CDATA[{0}]]>", send_info_chk);
                }
                #endregion
            }
            else
            {
                fax.FSInfo.SendInfo = "";
            }




            // FAX_TYPE "1" is fax only and "2" fax plus SMS. For SMS the callback number is sent
            // with hyphens and the recipient mobile without them.
            if (!this.IncludeSMS)
            {
                fax.FSInfo.FAX_TYPE = "1";
                fax.FSInfo.CallbackNo = "";
                fax.FSInfo.MobileNo = "";
                fax.FSInfo.SendMsg = "";
            }
            else
            {
                fax.FSInfo.FAX_TYPE = "2";
                fax.FSInfo.CallbackNo = this.txtReceiverTel1.Text + "-" + this.txtReceiverTel2.Text + "-" + this.txtReceiverTel3.Text;
                fax.FSInfo.MobileNo = this.수신자정보.GetCellValue("1:CEL1").ToString() + this.수신자정보.GetCellValue("1:CEL2").ToString() + this.수신자정보.GetCellValue("1:CEL3").ToString();
                fax.FSInfo.SendMsg = String.Format("<![CDATA[{0}]]>", this.txtSMS.Text);
            }

            fax.FSInfo.REGIST_IP = String.Format("<![CDATA[{0}]]>", NetworkManager.GetLocalIPv4());

            // SendName is taken from the sender grid only while the header option is on; a
            // non-empty sender in the cover dialog overrides it either way.
            if (this.chkHeaderUse.Checked)
            {
                if (!String.IsNullOrEmpty(발신자정보.GetCellValue("0:NAME")))
                    fax.FSInfo.SendName= 발신자정보.GetCellValue("0:NAME");
            }

            if (FaxCoverDialog != null)
            {
                if (!String.IsNullOrEmpty(FaxCoverDialog.발신자))
                    fax.FSInfo.SendName = FaxCoverDialog.발신자;
            }

            try
            {
                try
                {
                    // The upload is charged to the tax agent's company number in tax-agent mode
                    // and to _CNO otherwise.
                    var cno = _CNO;
                    if (_세무대리여부)
                        cno = 세무대리CNO;
                    
                    e.Result = _OneShotAPI.SendFaxForPreview(cno, this.TifFileName, fax);
                }
                catch
                {
                    // Exceptions from the upload become the result "-999", which the completion
                    // handler shows as a failure message.
                    e.Result = "-999";
                }
            }
            finally
            {
                // The finally block hides the overlay on the UI thread whether the upload returned
                // or threw.
                this.Invoke(new System.EventHandler<MyProgressEventArgs>(this.InvokeHideMyProgress), this, new MyProgressEventArgs(String.Empty));
            }
        }

        /// <summary>
        /// Path of the main TIF from the last SendFax; the worker sends its file name and the
        /// completion handler deletes it.
        /// </summary>
        private String TifFileName
        {
            get
            {
                return this.tifFileName;
            }
            set
            {
                this.tifFileName = value;
            }
        }
        private String tifFileName;

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// The first focus follows the header option: the sender grid's company cell when the
        /// header is shown, the recipient code field otherwise.
        /// </summary>
        protected override void OnSetInitFocus()
        {
            if (this.chkHeaderUse.Checked)
            {
                발신자정보.Focus();
                발신자정보.Select("0:COMP");
            }
            else
                txtCode.Focus();

            base.OnSetInitFocus();
        }
                
        /// <summary>
        /// 코드로 조회
        /// </summary>
        /// <param name="_search_DATA">조회하는 코드값</param>
        private void SearchCodeHelp(string _search_DATA)
        {
            DataTable dt1 = _OneShotAPI.GetFaxPrintTrade();
            DataTable dt2 = _OneShotAPI.Receiver_Select();

            DataTable dtSFIP003 = new DataTable();
            dtSFIP003.Columns.Add("CD_TRADE");
            dtSFIP003.Columns.Add("NM_TRADE");
            dtSFIP003.Columns.Add("NM_DAMNAME");
            dtSFIP003.Columns.Add("FAX_DAM");
            dtSFIP003.Columns.Add("TEL_DAM");
            dtSFIP003.Columns.Add("CEL_DAM");
            dtSFIP003.Columns.Add("FAX_DAM1");
            dtSFIP003.Columns.Add("FAX_DAM2");
            dtSFIP003.Columns.Add("FAX_DAM3");
            dtSFIP003.Columns.Add("TEL_DAM1");
            dtSFIP003.Columns.Add("TEL_DAM2");
            dtSFIP003.Columns.Add("TEL_DAM3");
            dtSFIP003.Columns.Add("CEL_DAM1");
            dtSFIP003.Columns.Add("CEL_DAM2");
            dtSFIP003.Columns.Add("CEL_DAM3");

            // Trade rows use fax_sa*, tel_dam* and cel_dam* columns. Each three-part number is
            // kept both joined with hyphens and as separate parts, because MappingCodeHelp reads
            // only the separate parts.
            if (dt1 != null)
            {
                foreach (DataRow row in dt1.Rows)
                {
                    DataRow dr = dtSFIP003.NewRow();
                    dr["CD_TRADE"] = row["cd_trade"].ToString();
                    dr["NM_TRADE"] = row["nm_trade"].ToString();
                    dr["NM_DAMNAME"] = row["nm_damname"].ToString();
                    dr["FAX_DAM"] = row["fax_sa1"].ToString() + "-" + row["fax_sa2"].ToString() + "-" + row["fax_sa3"].ToString();
                    dr["TEL_DAM"] = row["tel_dam1"].ToString() + "-" + row["tel_dam2"].ToString() + "-" + row["tel_dam3"].ToString();
                    dr["CEL_DAM"] = row["cel_dam1"].ToString() + "-" + row["cel_dam2"].ToString() + "-" + row["cel_dam3"].ToString();
                    dr["FAX_DAM1"] = row["fax_sa1"].ToString();
                    dr["FAX_DAM2"] = row["fax_sa2"].ToString();
                    dr["FAX_DAM3"] = row["fax_sa3"].ToString();
                    dr["TEL_DAM1"] = row["tel_dam1"].ToString();
                    dr["TEL_DAM2"] = row["tel_dam2"].ToString();
                    dr["TEL_DAM3"] = row["tel_dam3"].ToString();
                    dr["CEL_DAM1"] = row["cel_dam1"].ToString();
                    dr["CEL_DAM2"] = row["cel_dam2"].ToString();
                    dr["CEL_DAM3"] = row["cel_dam3"].ToString();
                    dtSFIP003.Rows.Add(dr);
                }
            }

            if (dt2 != null)
            {
                foreach (DataRow row in dt2.Rows)
                {
                    // Saved receivers without a code are skipped. The code "0000000000" gets a
                    // placeholder name, and the str_N columns are mapped as name 2, fax 3-5,
                    // mobile 6-8 and phone 9-11.
                    if (row["cd_trade"].ToString() != "")
                    {
                        DataRow dr = dtSFIP003.NewRow();
                        dr["CD_TRADE"] = row["cd_trade"].ToString();
                        dr["NM_TRADE"] = row["cd_trade"].ToString() == "0000000000" ? "[수신처명 미등록]" : row["nm_trade"].ToString();
                        dr["NM_DAMNAME"] = row["str_2"].ToString();
                        dr["FAX_DAM"] = row["str_3"].ToString() + "-" + row["str_4"].ToString() + "-" + row["str_5"].ToString();
                        dr["TEL_DAM"] = row["str_9"].ToString() + "-" + row["str_10"].ToString() + "-" + row["str_11"].ToString();
                        dr["CEL_DAM"] = row["str_6"].ToString() + "-" + row["str_7"].ToString() + "-" + row["str_8"].ToString();
                        dr["FAX_DAM1"] = row["str_3"].ToString();
                        dr["FAX_DAM2"] = row["str_4"].ToString();
                        dr["FAX_DAM3"] = row["str_5"].ToString();
                        dr["TEL_DAM1"] = row["str_9"].ToString();
                        dr["TEL_DAM2"] = row["str_10"].ToString();
                        dr["TEL_DAM3"] = row["str_11"].ToString();
                        dr["CEL_DAM1"] = row["str_6"].ToString();
                        dr["CEL_DAM2"] = row["str_7"].ToString();
                        dr["CEL_DAM3"] = row["str_8"].ToString();
                        dtSFIP003.Rows.Add(dr);
                    }

                }
            }

            var copiedDtoDto = dtSFIP003.Copy();
            // Single quotes are doubled for the DataTable filter syntax: a code A'B becomes the
            // filter CD_TRADE = 'A''B'. When the code occurs in both sources, the trade-list row
            // comes first and wins.
            var searchData = _search_DATA.Replace("'", "''");

            if (copiedDtoDto.Select(string.Format("CD_TRADE = '{0}'", searchData)).Length > 0)
            {
                DataRow[] d = copiedDtoDto.Select(string.Format("CD_TRADE = '{0}'", searchData));
                MappingCodeHelp(d[0]);
            }
            else
            {
                ShowCodeHelp();
                  
            }

        }

        /// <summary>
        /// Opens the receiver code-help dialog with the shared API object and company number; on OK
        /// the first selected row is copied into the form, and on any other result nothing changes.
        /// </summary>
        private void ShowCodeHelp()
        {
            DIALOG.CloudFaxReceiver.Ch.DamCodeHelpV2 popKey = new DIALOG.CloudFaxReceiver.Ch.DamCodeHelpV2();
            popKey._OneShotAPI = OneShotAPI;
            popKey._cno = _CNO;

            if (popKey.ShowDialog() == DialogResult.OK)
            {
                if (popKey._dr_result[0] != null)
                {

                    MappingCodeHelp(popKey._dr_result[0]);
                }
                else
                    return;
            }

        }

        /// <summary>
        /// Expects a row with the merged table's column names (CD_TRADE, NM_TRADE, NM_DAMNAME and
        /// the split FAX, TEL and CEL parts). It fills the code, name and fax editors and the
        /// recipient grid's name, phone and mobile cells.
        /// </summary>
        public void MappingCodeHelp(DataRow resultRows)
        {
            String KeyField = "CD_TRADE";
            String DataField = "NM_TRADE";

            this.txtCode.Text = resultRows[KeyField].ToString();
            this.txtName.Text = resultRows[DataField].ToString();
            this.txtFax1.Text = resultRows["FAX_DAM1"].ToString();
            this.txtFax2.Text = resultRows["FAX_DAM2"].ToString();
            this.txtFax3.Text = resultRows["FAX_DAM3"].ToString();
            this.수신자정보.SetCellValue("1:NAME", resultRows["NM_DAMNAME"].ToString());
            this.수신자정보.SetCellValue("1:TEL1", resultRows["TEL_DAM1"].ToString());
            this.수신자정보.SetCellValue("1:TEL2", resultRows["TEL_DAM2"].ToString());
            this.수신자정보.SetCellValue("1:TEL3", resultRows["TEL_DAM3"].ToString());
            this.수신자정보.SetCellValue("1:CEL1", resultRows["CEL_DAM1"].ToString());
            this.수신자정보.SetCellValue("1:CEL2", resultRows["CEL_DAM2"].ToString());
            this.수신자정보.SetCellValue("1:CEL3", resultRows["CEL_DAM3"].ToString());
        }


        /// <summary>
        /// Esc closes the dialog with Cancel. Ctrl+Shift+V shows a fixed version string.
        /// Ctrl+Shift+L opens today's SmartFax log file, named by the date as yyyy-MM-dd.txt, with
        /// the program associated with .txt files.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyData == (Keys.V | Keys.Control | Keys.Shift))
            {
                SydaZaMessageBox.Show("V20170201");
            }
            else if (e.KeyData == (Keys.L | Keys.Control | Keys.Shift))
            {
                // 로그파일 보기
                String logFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "SmartFax_Log", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                if (!File.Exists(logFileName))
                {
                    SydaZaMessageBox.Show("현재일자 로그 파일이 존재하지 않습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    // When the log file is missing the method returns early, so base.OnKeyDown is
                    // not called for this key combination.
                    return;
                }

                Process.Start(logFileName);
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Loads the same receiver code-help view through the framework loader, by type name and
        /// assembly file, and starts its search at index 0.
        /// </summary>
        private IBusinessCodeHelp CreateCodeHelp()
        {
            IBusinessCodeHelp viewer = Melralia.Fuzzy.Framework.FuzzyFramework.Loader.BusinessCodeHelpLoader.LoadDirectly(
                this, "DIALOG.CloudFaxReceiver.Ch.DamCodeHelpV2", this.WorkspaceContext, "DIALOG.CloudFaxReceiver.dll");
            viewer.Inputs.Add("SearchIndex", 0);

            return viewer;

        }

        /// <summary>
        /// Closes the dialog with OK without sending anything from here.
        /// </summary>
        private void btnDirect_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            RemarkDialog dlg = new RemarkDialog();
            dlg.ShowDialog();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keyboard routing for the code and fax fields. Specific moves are tested first and each
        /// ends with e.Cancel so the container does not move focus itself. Enter or Right past the
        /// last fax part goes to the recipient name cell, Up or Left from the code goes into the
        /// sender grid, Up and Down jump between code and first fax part, and any other Down goes
        /// to the recipient grid.
        /// </summary>
        private void sydaZaContainer_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            if (e.KillControl != null && e.FocusControl != null)
            {
                if ((e.Keyboard == System.Windows.Forms.Keys.Return || e.Keyboard == System.Windows.Forms.Keys.Right)
                    && e.KillControl.Name == "txtFax3"
                    && e.FocusControl.Name == "txtCode"
                    )
                {
                    this.수신자정보.Focus();
                    this.수신자정보.Select("1:NAME");
                    e.Cancel = true;
                    return;
                }
            }


            if (e.KillControl!=null)
            {
                if (e.Keyboard == Keys.Up && e.KillControl.Name == "txtCode")
                {
                    this.발신자정보.Focus();
                    this.발신자정보.Select("0:COMP");
                    e.Cancel = true;
                    return;
                }
            }
            
            if (e.KillControl != null)
            {
                if (e.Keyboard == Keys.Up && e.KillControl.Name == "txtFax1")
                {
                    this.txtCode.Focus();
                    e.Cancel = true;
                    return;
                }
            }

            if (e.KillControl != null)
            {
                if (e.Keyboard == Keys.Down && e.KillControl.Name == "txtCode")
                {
                    this.txtFax1.Focus();
                    
                    e.Cancel = true;
                    return;
                }
            }
            

            // Catch-all: a Down key that none of the checks above handled always jumps into the
            // recipient grid's name cell.
            if (e.Keyboard == System.Windows.Forms.Keys.Down)
            {
                this.수신자정보.Focus();
                this.수신자정보.Select("1:NAME");
                e.Cancel = true;
            }
            else if (e.Keyboard == System.Windows.Forms.Keys.Left && e.KillControl.Name == "txtCode")
            {
                this.발신자정보.Focus();
                this.발신자정보.Select("0:TEL3");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Arrow routing out of the recipient grid: Enter or Right wrapping from the last mobile
        /// cell back to the name, and any Up, go to the sender phone field. Down goes to the first
        /// fax part, and Left wrapping from the name to the last mobile cell goes to the third fax
        /// part. Moves with a null cell id are ignored.
        /// </summary>
        private void myOne_CellMove(object sender, Melralia.Framework.Windows.UI.Containers.OneGrid.SpMelraliaCellMoveEventArgs e)
        {
            //수신처 정보에서 커서이동
            if (e.OldCellID == null) return;
            if (e.NewCellID == null) return;

            if (
                (e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Return || e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Right)
                && e.OldCellID == "1:CEL3"
                && e.NewCellID == "1:NAME"
                )
            {
                this.sydaZaContainer1.Select();
                this.txtReceiverTel1.Focus();
                e.Cancel = true;
            }
            else if (
                e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Up
                )
            {
                this.sydaZaContainer1.Select();
                this.txtReceiverTel1.Focus();
                e.Cancel = true;
            }
            else if (
                e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Down
                )
            {
                this.sydaZaContainer.Focus();
                this.txtFax1.Focus();
                e.Cancel = true;
            }
            else if (
                (e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Left)
                && e.OldCellID == "1:NAME"
                && e.NewCellID == "1:CEL3"
                )
            {
                this.sydaZaContainer.Focus();
                this.txtFax3.Focus();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Routing for the sender phone row: Enter or Right wrapping from the third part to the
        /// first, and Down, go to the SMS text with all of it selected. Up goes to the recipient
        /// name and Left from the first part to the recipient's last mobile cell.
        /// </summary>
        private void sydaZaContainer1_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            if (e.KillControl != null && e.FocusControl != null)
            {
                if ((e.Keyboard == System.Windows.Forms.Keys.Return || e.Keyboard == System.Windows.Forms.Keys.Right) 
                    && e.KillControl.Name == "txtReceiverTel3"
                    && e.FocusControl.Name == "txtReceiverTel1"
                    )
                {                    
                    this.txtSMS.Focus();
                    this.txtSMS.SelectAll();
                    e.Cancel = true;
                    return;
                }
            }

            if (e.Keyboard == System.Windows.Forms.Keys.Up)
            {
                this.수신자정보.Focus();
                this.수신자정보.Select("1:NAME");
                e.Cancel = true;
            }
            else if (e.Keyboard == System.Windows.Forms.Keys.Down)
            {
                this.txtSMS.Focus();
                this.txtSMS.SelectAll();
                e.Cancel = true;
            }
            else if (e.Keyboard == System.Windows.Forms.Keys.Left && e.KillControl.Name == "txtReceiverTel1")
            {
                this.수신자정보.Focus();
                this.수신자정보.Select("1:CEL3");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// TextBox 내용을 전부 지운다.
        /// </summary>
        private void btnClear_Click(object sender, DzMouseEventArgs e)
        {
            // Clearing the text raises txtSMS_TextChanged, which resets the counter to "0/90
            // Bytes" and hides the LMS notice.
            this.txtSMS.Text = "";
            this.txtSMS.Focus();
        }
        /// <summary>
        ///텍스트가 바뀔 때 byte 체크
        /// </summary>
        private void txtSMS_TextChanged(object sender, EventArgs e)
        {
            int len = this.GetSize();

            //입력된 문자가 2000Byte(2000/3=666.6)를 초과할 경우.
            if (len > 2000)
            {
                Byte[] bytes = System.Text.Encoding.Default.GetBytes(this.txtSMS.Text);
                this.txtSMS.Text = System.Text.Encoding.Default.GetString(bytes, 0, 2000);
                // After the cut the caret is moved to the end and scrolled into view, so the user
                // sees where the text was trimmed.
                this.txtSMS.Select(this.txtSMS.Text.Length, this.txtSMS.Text.Length);
                this.txtSMS.ScrollToCaret();
                len = 2000;
            }



            if (len > 90)
            {
                lblBytes.Text = string.Format("{0}/2,000 Bytes", len.ToString("#,##0"));

                this.lblLMS.Visible = true;
                this.lblLMS1.Visible = true;
            }
            else
            {
                lblBytes.Text = string.Format("{0}/90 Bytes", len.ToString("#,##0"));

                this.lblLMS.Visible = false;
                this.lblLMS1.Visible = false;
            }
        }

        /// <summary>
        /// 문자 갯수
        /// </summary>
        /// <returns></returns>
        private int GetSize()
        {
            return System.Text.Encoding.Default.GetByteCount(this.txtSMS.Text);
        }

        /// <summary>
        /// txtSMS 제한길이 체크
        /// </summary>
        private void txtSMS_KeyPressEdit(object sender, Melralia.Framework.Windows.Interfaces.DzKeyPressEventArgs e)
        {
            // At 2000 bytes or more, every key except backspace (code 8) is refused. Text that
            // arrives without a key press is still caught by the cut in txtSMS_TextChanged.
            if (GetSize() >= 2000)
            {
                if ((int)e.KeyChar != 8) //백스페이스 인경우엔 입력가능하게 (문자가 지워짐으로 입력되는 바이트 수가 줄어들기 때문)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// InvokeShowMyProgress and InvokeHideMyProgress have the
        /// EventHandler&lt;MyProgressEventArgs&gt; shape so the worker can pass them to Invoke and
        /// run them on the UI thread.
        /// </summary>
        private void InvokeShowMyProgress(Object sender, MyProgressEventArgs e)
        {
            ShowMyProgress(e.Text);
        }

        private void InvokeHideMyProgress(Object sender, MyProgressEventArgs e)
        {
            HideMyProgress();
        }

        /// <summary>
        /// Centres the overlay in the form with integer division, for example a 474 by 678 form and
        /// a 353 by 66 overlay give (61, 306). It then moves the overlay to the front of the
        /// z-order; any exception is swallowed so the overlay cannot break a send.
        /// </summary>
        private void ShowMyProgress(String message)
        {
            try
            {
                this.myProgressControl1.Text = message;

                var width = this.Width / 2 - this.myProgressControl1.Width / 2;
                var height = this.Height / 2 - this.myProgressControl1.Height / 2;

                this.myProgressControl1.Location = new Point(width, height);

                this.myProgressControl1.Visible = true;

                this.Controls.SetChildIndex(this.myProgressControl1, 0);
            }
            catch { }
        }

        private void HideMyProgress()
        {
            try
            {
                this.myProgressControl1.Visible = false;
            }
            catch { }
        }

        private void myOne_OwnerDrawCell(object sender, Melralia.Framework.Windows.UI.Containers.OneGrid.SpMelraliaOwnerDrawCellEventArgs e)
        {
        }

        /// <summary>
        /// The authorisation page is opened for the tax agent's number in tax-agent mode and for
        /// _CNO otherwise.
        /// </summary>
        private void btnSMSAuth_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            String cno = _CNO;
            if (_세무대리여부)
                cno = 세무대리CNO;
                        
            _OneShotAPI.ShowSMSAuthorityWebPage(cno);
        }

        /// <summary>
        /// Double-clicking the point balance opens the point charge page through the API object.
        /// </summary>
        private void lblFaxPoint_DoubleClick(object sender, EventArgs e)
        {
            _OneShotAPI.ShowFaxPointChargeWebPage();
        }
        private void btnReSearch_Click(object sender, DzMouseEventArgs e)
        {
            RefreshPoint();
        }
        /// <summary>
        /// Reloads the sender fax number and point balance, for the tax agent's company in
        /// tax-agent mode. The balance is shown with thousands separators, e.g. 12345 as "12,345".
        /// </summary>
        private void RefreshPoint()
        {
            if (_세무대리여부)
            {
                this.lblFaxNumber.Text = _OneShotAPI.GetMyFaxNumber(세무대리CNO);
                this.lblFaxPoint.Text = _OneShotAPI.GetFaxPoint(세무대리CNO).ToString("#,##0");
            }
            else
            {
                this.lblFaxNumber.Text = _OneShotAPI.GetMyFaxNumber();
                this.lblFaxPoint.Text = _OneShotAPI.GetFaxPoint().ToString("#,##0");
            }
        }
        /// <summary>
        /// Shows the saved callback numbers for the active company number. On OK with a selected
        /// row, its three mobile parts go into the read-only sender phone fields and focus moves to
        /// the SMS text.
        /// </summary>
        private void ShowCallBackCelListDialog()
        {
            CallBackCelListDialog dlg = new CallBackCelListDialog();
            if (_세무대리여부)
                dlg.mCNO = 세무대리CNO;
            else
                dlg.mCNO = _CNO;
            dlg.OneShotAPI = OneShotAPI;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                var result = dlg.Result;
                if (result != null)
                {
                    txtReceiverTel1.Text = result["CEL_DAM1"].ToString();
                    txtReceiverTel2.Text = result["CEL_DAM2"].ToString();
                    txtReceiverTel3.Text = result["CEL_DAM3"].ToString();
                    
                    this.txtSMS.Focus();
                    this.txtSMS.SelectAll();
                }
            }
        }
        private void btnSenderList_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            ShowCallBackCelListDialog();
        }
        /// <summary>
        /// F2 inside the sender phone row opens the same list as the button next to it.
        /// </summary>
        private void sydaZaContainer1_KeyDown(object sender, DzKeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                ShowCallBackCelListDialog();
            }
        }

        /// <summary>
        /// Code help is allowed unless the user is a tax agent without bookkeeping, the same case
        /// in which OnLoad hides the code field.
        /// </summary>
        private void sydaZaContainer_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            if (!_세무대리여부 || _장부회사여부)
                ShowCodeHelp();
        }

        /// <summary>
        /// Handles a code typed into txtCode. Spaces are removed first, so " 00 12 " searches for
        /// "0012". A blank entry clears the recipient fields and grid cells and moves to the name
        /// field instead of searching.
        /// </summary>
        private void sydaZaContainer_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            if (_세무대리여부 && !_장부회사여부)
                return;

            if (((Control)sender).Name == "txtCode")
            {
                if (string.IsNullOrEmpty(e.SearchData.Replace(" ", "")))
                {
                    this.txtCode.Text = ""; 
                    this.txtName.Text = ""; 
                    this.txtFax1.Text = ""; 
                    this.txtFax2.Text = ""; 
                    this.txtFax3.Text = ""; 
                    this.수신자정보.SetCellValue("1:NAME", ""); 
                    this.수신자정보.SetCellValue("1:TEL1", ""); 
                    this.수신자정보.SetCellValue("1:TEL2", ""); 
                    this.수신자정보.SetCellValue("1:TEL3", ""); 
                    this.수신자정보.SetCellValue("1:CEL1", ""); 
                    this.수신자정보.SetCellValue("1:CEL2", ""); 
                    this.수신자정보.SetCellValue("1:CEL3", ""); 
                    this.txtName.Focus();
                }
                else
                    SearchCodeHelp(e.SearchData.Replace(" ", ""));
            }
        }

        /// <summary>
        /// myOne_CodeHelp and myOne_KeyDown (F2) open the same receiver code-help popup from the
        /// recipient grid.
        /// </summary>
        private void myOne_CodeHelp(object sender, Melralia.Framework.Windows.UI.Containers.OneGrid.SpMelraliaCodeHelpEventArgs e)
        {
            ShowCodeHelp();
        }

        private void myOne_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                ShowCodeHelp();
            }
        }

        /// <summary>
        /// The sender grid is editable only while the header option is chosen, because its values
        /// are sent only then.
        /// </summary>
        private void chkHeader(object sender, EventArgs e)
        {
            if(this.chkHeaderUse.Checked)
                발신자정보.Enabled = true;
            else
                발신자정보.Enabled = false;

        }

        /// <summary>
        /// Routing out of the sender grid: Enter or Right wrapping from the last phone cell, and
        /// Up, go to the recipient code field. Left wrapping from the company cell, and Down, go to
        /// the SMS text.
        /// </summary>
        private void myOneHeader_CellMove(object sender, Melralia.Framework.Windows.UI.Containers.OneGrid.SpMelraliaCellMoveEventArgs e)
        {
            if (e.OldCellID == null) return;
            if (e.NewCellID == null) return;

            if (
                (e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Return || e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Right)
                && e.OldCellID == "0:TEL3"
                && e.NewCellID == "0:COMP"
                )
            {
                this.sydaZaContainer.Select();
                this.txtCode.Focus();
                e.Cancel = true;
            }
            else if(
                (e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Left)
                && e.OldCellID == "0:COMP"
                && e.NewCellID == "0:TEL3"
                ) {
                this.txtSMS.Focus();
                this.txtSMS.SelectAll();
                e.Cancel = true;
            }
            else if (
                e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Up
                )
            {
                this.sydaZaContainer.Select();
                this.txtCode.Focus();
                e.Cancel = true;
            }
            else if (
                e.Direction == Melralia.Framework.Windows.UI.Containers.OneGrid.SpDirectionType.Down
                )
            {

                this.txtSMS.Focus();
                this.txtSMS.SelectAll();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Created on first use and kept afterwards, so a reopened cover dialog still holds what
        /// the user typed; rdFaxCoverUse_CheckedChanged drops it when the first cover entry is
        /// cancelled.
        /// </summary>
        private FaxCoverInputDialog FaxCoverDialog
        {
            get { return this._faxCoverDialog; }
            set { this._faxCoverDialog = value; }
        }
        private FaxCoverInputDialog _faxCoverDialog = null;

        /// <summary>
        /// Prefills the cover dialog before it is shown. Title, sender and body are set only while
        /// empty, so the user's edits survive a reopen; page count, recipient, fax numbers and
        /// phones are set each time from the current form.
        /// </summary>
        private void ShowInitFaxCoverDialog()
        {
            if (Parameters.ContainsKey("DocumentName"))
            {
                // With a DocumentName parameter the default title is that name followed by " 송부의
                // 건".
                var title = Parameters["DocumentName"].ToString() + " 송부의 건";
                if (String.IsNullOrEmpty(this.FaxCoverDialog.제목))
                    this.FaxCoverDialog.제목 = title;
            }

            // Sender text is the company and name as "company (name)", or whichever of the two is
            // present.
            var c = 발신자정보.GetCellValue("0:COMP");
            var n = 발신자정보.GetCellValue("0:NAME");
            var tmp = String.Empty;
            if (!String.IsNullOrEmpty(c))
                tmp = c;
            if (!String.IsNullOrEmpty(n))
            {
                if (!String.IsNullOrEmpty(tmp))
                    tmp = tmp + " (" + n + ")";
                else
                    tmp = n;
            }
            if (String.IsNullOrEmpty(this.FaxCoverDialog.발신자))
                this.FaxCoverDialog.발신자 = tmp;

            var contents = String.Format("1. 귀사(기관) 의 무궁한 발전을 기원합니다.\r\n2. 문서를 송부하오니 확인 바랍니다.",
                ""
                );

            if(String.IsNullOrEmpty(this.FaxCoverDialog.내용))
                this.FaxCoverDialog.내용 = contents;

            PrinterSettings printSettings = this.PrintHandle.PrinterSettings;
            
            // Counts every copy plus the cover page: 3 pages printed twice gives 3 × 2 + 1 = 7.
            this.FaxCoverDialog.총페이지수 = this.PrintHandle.GetTotalPage() * printSettings.Copies + 1;

            if (!String.IsNullOrEmpty(this.txtName.Text))
                this.FaxCoverDialog.수신자 = this.txtName.Text;

            // With recipient company "A" and contact "B" the recipient reads "A (B)"; the contact
            // is appended only when a recipient value is already present.
            if (!String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:NAME").ToString()))
            {
                if (!String.IsNullOrEmpty(this.FaxCoverDialog.수신자))
                    this.FaxCoverDialog.수신자 = this.FaxCoverDialog.수신자 + " (" + this.수신자정보.GetCellValue("1:NAME").ToString() + ")";
            }

            this.FaxCoverDialog.수신자팩스 = this.txtFax1.Text + "-" + this.txtFax2.Text + "-" + this.txtFax3.Text;
            this.FaxCoverDialog.수신자연락처 = this.수신자정보.GetCellValue("1:TEL1").ToString() + "-" + this.수신자정보.GetCellValue("1:TEL2").ToString() + "-" + this.수신자정보.GetCellValue("1:TEL3").ToString();
            this.FaxCoverDialog.발신자팩스 = this.lblFaxNumber.Text;
            this.FaxCoverDialog.발신자연락처 = 발신자정보.GetCellValue("0:TEL1") + "-" + 발신자정보.GetCellValue("0:TEL2") + "-" + 발신자정보.GetCellValue("0:TEL3");
        }
                
        /// <summary>
        /// Creates the cover dialog on first use and prefills it. OK stores its data and checks the
        /// cover radio, which refreshes the page count through rdFaxCoverUse_CheckedChanged. Cancel
        /// clears CoverData, so SendFax sends no cover even if the radio stays checked.
        /// </summary>
        private void btnFaxCover_Click(object sender, DzMouseEventArgs e)
        {
            if (this.FaxCoverDialog == null)
                this.FaxCoverDialog = new FaxCoverInputDialog();
            this.ShowInitFaxCoverDialog();

            if (DialogResult.OK == this.FaxCoverDialog.ShowDialog())
            {
                this.CoverData = this.FaxCoverDialog.StringData;

                this.rdFaxCoverUse.Checked = true;
                this.rdFaxCoverNotUse.Checked = false;
            }
            else
                this.CoverData = null;
        }

        /// <summary>
        /// Fax-plus-SMS send: sets IncludeSMS so validation also requires the sender and recipient
        /// mobile numbers and the worker sends FAX_TYPE "2".
        /// </summary>
        private void btnSenFaxAndSMS_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.IncludeSMS = true;

            if (this.SendFaxValid() == false)
                return;

            this.SendFax();
        }

        /// <summary>
        /// The handler detaches itself first so its own Checked assignments below do not call it
        /// again, and reattaches at the end. Checking the cover radio without an existing cover
        /// dialog asks whether to write one now. Yes with OK keeps the cover; No, or Cancel in the
        /// dialog, switches back to "not included".
        /// </summary>
        private void rdFaxCoverUse_CheckedChanged(object sender, EventArgs e)
        {
            this.rdFaxCoverUse.CheckedChanged -= new EventHandler(rdFaxCoverUse_CheckedChanged);

            if (this.rdFaxCoverUse.Checked)
            {
                if (this.FaxCoverDialog == null)
                {
                    if (System.Windows.Forms.DialogResult.Yes == SydaZaMessageBox.Show("작성된 팩스 표지가 없습니다.\r\n\r\n지금 작성하시겠습니까?", "질의", SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Information))
                    {
                        this.FaxCoverDialog = new FaxCoverInputDialog();
                        this.ShowInitFaxCoverDialog();

                        if (DialogResult.OK == this.FaxCoverDialog.ShowDialog())
                            this.CoverData = this.FaxCoverDialog.StringData;
                        else
                        {
                            this.rdFaxCoverUse.Checked = false;
                            this.rdFaxCoverNotUse.Checked = true;

                            // Dropping the dialog after a cancelled first entry means the next
                            // check of the radio asks again.
                            this.FaxCoverDialog = null;
                            this.CoverData = null;
                        }
                    }
                    else
                    {
                        this.rdFaxCoverUse.Checked = false;
                        this.rdFaxCoverNotUse.Checked = true;
                    }
                }
            }
            else
                this.rdFaxCoverNotUse.Checked = true;

            // The page label is refreshed whatever was chosen, because the cover adds one page.
            this.RefreshPage();

            this.rdFaxCoverUse.CheckedChanged += new EventHandler(rdFaxCoverUse_CheckedChanged);
        }

        /// <summary>
        /// Error text for the batch sender's result codes; codes without a case give an empty
        /// string, so the error box can show no text, for example for 405.
        /// </summary>
        private String GetErrorString(int result)
        {
            switch(result)
            {
                case 1: return "널 포인터 참조 오류입니다.";
                case 2: return "널 포인터 오류입니다.";
                case 3: return "예외 오류입니다.";
                case 4: return "매개변수 널 포인터 오류입니다.";
                case 5: return "사용자 정의 예외 오류입니다.";

                case 200: return "제품 코드가 범위를 벗어났습니다.";
                case 201: return "회사 이름이 없습니다.";
                case 202: return "회사명이 최대 길이를 초과하였습니다.";
                case 203: return "담당자 이름이 없습니다.";
                case 204: return "담당자 이름이 최대 길이를 초과하였습니다.";
                case 205: return "핸드폰 번호가 없습니다.";
                case 206: return "핸드폰 번호가 최대 길이를 초과하였습니다.";
                case 207: return "팩스 번호가 없습니다.";
                case 208: return "팩스 번호가 최대 길이를 초과하였습니다.";
                case 209: return "임시 폴더를 얻는 데 필요한 권한이 없습니다.";
                case 210: return "경로에 잘못된 문자가 포함되어 있습니다.";
                case 211: return "ini 파일 경로를 얻을 수 없습니다.";
                case 212: return "ini 파일 쓰기 실패하였습니다.";
                case 400: return "인포미 설치 경로를 알 수 없습니다.";
                case 401: return "키가 닫혀 있어 접근할 수 없습니다.";
                case 402: return "레지스트리를 읽는 데 필요한 권한이 없습니다.";
                case 403: return "성능 카운터 엑세스에 문제가 있습니다.";
                case 404: return "프로세스 이름이 없습니다.";
                case 406: return "경로가 최대 길이를 초과하였습니다.";
                case 407: return "인포미 설치 경로가 없습니다.";
                case 408: return "인포미 실행 파일이 없습니다.";
                case 409: return "프로세스 객체가 이미 삭제되었습니다.";
                case 410: return "인포미 실행 경로가 없습니다.";

                case 1000: return "기타 실패 오류 입니다.";
            }

            return "";
        }

        /// <summary>
        /// 발신 페이지수 
        /// </summary>
        private void RefreshPage()
        {
            PrinterSettings printSettings = this.PrintHandle.PrinterSettings;
            var page = this.PrintHandle.GetPrintPageCount() + (rdFaxCoverUse.Checked ? 1 : 0);
            lblPage.Text = String.Format("발신 페이지수 : {0}장", page.ToString());
        }

        /// <summary>
        /// 일괄팩스 보내기(H:\windows\printerinfo.ini) 
        /// </summary>        
        private void btnBatchSendFax_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            SetButtonEnable(false);

            // Short names like "F_1A2B": "F_" plus the first four hex digits of a new GUID.
            String guid = "F_" + Guid.NewGuid().ToString().ToUpper().Replace("-", "").Substring(0, 4);

            // With a system directory of C:\Windows this gives C:\Temp\BeldaRo. The export itself
            // goes first to the user's temp folder and is then moved here.
            String tempTifFolder = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory), "Temp\\BeldaRo");
            String tempTifFolder2 = Path.GetTempPath();

            // The comparison ignores backslashes and case, so "C:\Temp\BeldaRo\" and
            // "c:\temp\beldaro" count as the same folder. In that case the export goes to
            // Documents instead.
            if (tempTifFolder.Replace(@"\", "").ToLower() == tempTifFolder2.Replace(@"\", "").ToLower())
            {
                // 인포미 HMAT 에서 조회되지 않는 폴더일 경우 다른 폴더 사용
                tempTifFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!Directory.Exists(tempTifFolder))
            {
                _OneShotAPI.WriteTrace(String.Format("[기록] 원본 TIF 파일 경로 #1  → {0}", tempTifFolder));
                Directory.CreateDirectory(tempTifFolder);
            }

            String tifFileName = Path.Combine(tempTifFolder, guid) + ".TIF";

            String sendFileName = Path.Combine(tempTifFolder2, guid) + ".TIF";

            
            if (File.Exists(sendFileName))
                File.Delete(sendFileName);

            if (File.Exists(tifFileName))
                File.Delete(tifFileName);

            String sendFolder = @"H:\windows\printerinfo.ini";
            
            try
            {

                String drfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor", "SFDC0001.drf");
                if (this.rdFaxCoverUse.Checked && File.Exists(drfPath) && this.CoverData != null)
                {
                    // 표지까지 포함
                    String coverGuid = "C_" + Guid.NewGuid().ToString().ToUpper().Replace("-", "").Substring(0, 4);
                    String coverTifFileName = Path.Combine(tempTifFolder, coverGuid) + ".TIF";
                    // The cover TIF is only an intermediate file for ExportTIFFWithCover and is
                    // deleted right away; the cover is already merged into sendFileName.
                    this.PrintHandle.ExportTIFFWithCover(sendFileName, drfPath, coverTifFileName, this.CoverData);
                    if (File.Exists(coverTifFileName))
                        File.Delete(coverTifFileName);
                }
                else
                {
                    this.PrintHandle.ExportTIFF(sendFileName);
                }

                if (File.Exists(tifFileName))
                    File.Delete(tifFileName);

                // Moving rather than exporting in place means the file appears in the batch folder
                // only once it is complete; an older file of the same name is removed just before.
                if (File.Exists(sendFileName))
                    File.Move(sendFileName, tifFileName);
            }
            catch (Exception ex)
            {
                SydaZaMessageBox.Show("TIF 변환에 실패하였습니다.\r\n\r\n예외 : " + ex.ToString(), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);

                SetButtonEnable(true);

                return;
            }


            String rvc_comp = ""; // 수신자업체 - 45
            if (!String.IsNullOrEmpty(this.txtName.Text))
                rvc_comp = this.txtName.Text;

            String rvc_person = "";  // 수신자명 - 20
            if (!String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:NAME").ToString()))
                rvc_person = this.수신자정보.GetCellValue("1:NAME").ToString();

            // The mobile number is sent with hyphens, e.g. "010-1234-5678", but only when at least
            // one part is filled; the fax number is sent as the parts joined without separators.
            String rvc_tel = "";
            if (!(String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:CEL1").ToString()) &&
                String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:CEL2").ToString()) &&
                String.IsNullOrEmpty(this.수신자정보.GetCellValue("1:CEL3").ToString())))
                rvc_tel = String.Format("{0}-{1}-{2}", 
                    this.수신자정보.GetCellValue("1:CEL1").ToString(), 
                    this.수신자정보.GetCellValue("1:CEL2").ToString(), 
                    this.수신자정보.GetCellValue("1:CEL3").ToString());

            String rvc_num  = "";
            if (!(String.IsNullOrEmpty(this.txtFax1.Text) &&
                String.IsNullOrEmpty(this.txtFax2.Text) &&
                String.IsNullOrEmpty(this.txtFax3.Text)))
                rvc_num = String.Format("{0}{1}{2}",
                this.txtFax1.Text,
                this.txtFax2.Text,
                this.txtFax3.Text);

            // readyMode true selects READY mode (1) instead of DISPLAY (0) in the batch sender
            // call.
            bool readyMode = true; //READY=1, DISPLAY=0
            Zalvinor.Quamevel.Helper.QuamevelClientHelper.Initialize();
            Zalvinor.Quamevel.Client.IQuamevelClient quamevelClient = Zalvinor.Quamevel.Helper.QuamevelClientHelper.QuamevelClient;

            Dictionary<string, object> dic = new Dictionary<string, object>();

            // As in the other send paths, the tax agent's company number replaces _CNO in
            // tax-agent mode.
            var cno = _CNO;
            if (_세무대리여부)
                cno = 세무대리CNO;

            BeldaRo.ZenveRex.InfoMeFaxSendHeader fax = new BeldaRo.ZenveRex.InfoMeFaxSendHeader();
            int resultValue = fax.SendZenveRex(readyMode, 1, rvc_comp, rvc_person, rvc_tel, rvc_num, Quamevel_위하고토큰, Quamevel_디바이스토큰, cno, Quamevel_UserID, Quamevel_해시키);

            // 인포미 사용유무 0:사용, 7:미설치 인포미 전송 가능 미리보기 오픈
            // 1,2,3,4,5,6 ,11,12 등은 설정 문제 고객한테 문의 ERP에서 팩스전송은 가능함

            if (resultValue == 0 || resultValue == 7)
            {
                // resultValue == 0 이면 infome 사용

                // resultValue == 7 이면 infome 미설치

                SetButtonEnable(true);

                ((Form)this).DialogResult = DialogResult.OK;
                ((Form)this).Close();
            }
            else
            {
                // Buttons come back on before the error box so the user can retry straight after
                // closing it.
                SetButtonEnable(true);
                SydaZaMessageBox.Show(GetErrorString(resultValue), "오류", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Encodes a string as Base64, with UTF-8 when no encoding is given; "ab" becomes "YWI=".
        /// </summary>
        private static string Base64Encoding(string EncodingText, Encoding oEncoding = null)
        {
            if (oEncoding == null)
            {
                oEncoding = Encoding.UTF8;
            }
            var bytes = oEncoding.GetBytes(EncodingText);
            return Convert.ToBase64String(bytes);
        }
        
        /// <summary>
        /// Makes sure the sender fax number label is filled, then opens the point page. Any
        /// exception from either step is swallowed and the click simply does nothing.
        /// </summary>
        private void dzBtn_Point_Click(object sender, DzMouseEventArgs e)
        {
            try
            {
                
                if (lblFaxNumber.Text == "")
                {
                    if (_세무대리여부)
                    {
                        lblFaxNumber.Text = _OneShotAPI.GetMyFaxNumber(세무대리CNO);
                    }
                    else
                    {
                        lblFaxNumber.Text = _OneShotAPI.GetMyFaxNumber();
                    }
                }

                QUAMEVEL_POINT_URL();

            }
            catch 
            {
                return;
            }
        }

        public static void QUAMEVEL_POINT_URL()
        {
            string win_url = "https://www.quamevel.com/#/point";

            if (!String.IsNullOrEmpty(_domain))
            {
                string[] arr_url = _domain.Split('.');
                string chkDev = string.Empty;
                foreach (string domain_str in arr_url)
                {
                    if (domain_str.IndexOf("com", 0, 3, StringComparison.CurrentCultureIgnoreCase) == 0)
                        win_url = String.Format("https://www.{0}.com/#/point", chkDev);
                    chkDev = domain_str;
                }
            }

            Process proc = new Process();
            proc.StartInfo.FileName = win_url;
            proc.Start();
        }

        #region ■ Inner Class ■

        /// <summary>
        /// Minimal named-object store backed by a dictionary. The indexer returns "" for unknown
        /// names instead of throwing, the setter adds or replaces, and Exists and TryGet report
        /// presence without that fallback.
        /// </summary>
        private class TmpCollections : Melralia.Interface.Collections.INamedObjectCollection
        {
            public object this[string name]
            {
                get
                {
                    if (_tmp.ContainsKey(name))
                        return _tmp[name];
                    else
                        return "";
                }
                set
                {
                    _tmp[name] = value;
                }
            }

            public bool Exists(string name)
            {
                return _tmp.ContainsKey(name);
            }

            public bool TryGet(string name, out object obj)
            {
                return _tmp.TryGetValue(name, out obj);
            }

            private Dictionary<string, object> _tmp = new Dictionary<string, object>();

         
        }
        #endregion

    }
}

/*
 * Wraps the Bill36524 SDK object for one company (I회사): it holds the SDK object inside a hidden
 * helper form, logs in with stored or typed credentials, and keeps those credentials in a
 * per-company entry of EBANK.config. Callers normally use LoginIfLoggedOff or Login, which reads
 * the config entry first, then either tries an automatic login or opens Bill36524Dialog until a
 * login succeeds or the user cancels. LoginInner sends the ID and password through the
 * Bill36524api property, which creates the hidden form and the SDK object on first use, and then
 * checks the returned registration number against the company. The SDK object lives until Dispose,
 * which runs automatically when the parent form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Interface.Business.Object;
using DZEBANKSDKLib;
using CONTROL.SecurityIPLUS;
using Melralia.Common.Windows.Forms;

namespace Melralia.SPlus.Dev3.Business.Dialog
{
    public class Bill36524 : IDisposable
    {
        #region inner fields
        /// <summary>
        /// Created lazily by the Bill36524api getter and released only in Dispose.
        /// </summary>
        Bill36524Inner _apiWrapper = null;
        bool _isLoggedin = false;
        string _eBankID = null;
        string _eBankPW = null;
        /// <summary>
        /// Registration number that the last successful LoginInner matched; IsLoggedOn compares it
        /// with the current company's 사업자등록번호.
        /// </summary>
        string _sLastRegNumber = string.Empty;
        /// <summary>
        /// Loaded by ReadConfigBill, and kept true only when both a stored ID and a stored password
        /// exist.
        /// </summary>
        bool _eBankAuto = false;

        Form _parent = null;
        I회사 _CompInfo = null;
        #endregion

        /// <summary>
        /// 부모 폼과 회사정보로 Bill36524 인스턴스를 생성합니다. 부모 폼이 닫히면 함께 해제됩니다.
        /// </summary>
        /// <param name="parent"></param>
        public Bill36524(Form parent, I회사 compInfo)
        {
            _parent = parent;

            this._CompInfo = compInfo;

            // Removing the handler before adding it keeps at most one subscription, so closing the
            // parent runs Dispose once.
            _parent.FormClosed -= new FormClosedEventHandler(_parent_FormClosed);
            _parent.FormClosed += new FormClosedEventHandler(_parent_FormClosed);
        }

        void _parent_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// 로그인 상태이면 true 를 반환, 로그아웃 상태이면 로그인 시도후 결과 반환
        /// </summary>
        /// <returns></returns>
        public bool LoginIfLoggedOff()
        {
            try
            {
                // Login(false) is used here, so a saved automatic login is tried before any dialog
                // appears.
                if (!IsLoggedOn) Login(); // 로그인 되어 있지 않다면 로그인 시도
                return IsLoggedOn;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Bill365 Sdk 인스턴스를 반환
        /// </summary>
        /// <returns></returns>
        public DzBill365Api Bill36524api
        {
            get
            {
                // First access creates the hidden form; Show raises OnLoad, which runs InitApi,
                // and DoEvents lets the pending window messages be processed before Api is read.
                if (_apiWrapper == null)
                {
                    _apiWrapper = new Bill36524Inner();
                    _apiWrapper.Show();
                    System.Windows.Forms.Application.DoEvents();
                }

                // Second attempt for the case where the SDK object was not created during OnLoad.
                if (_apiWrapper.Api == null)
                {
                    _apiWrapper.InitApi();
                }

                // Throws when no SDK object exists after both attempts, so callers never receive
                // null.
                if (_apiWrapper == null ||
                    _apiWrapper.Api == null)
                    throw new Exception("Bill36524 API 초기화에 실패했습니다.");

                return _apiWrapper.Api;
            }
        }

        /// <summary>
        /// Bill365 에 로그인 상태인지 체크
        /// </summary>
        public bool IsLoggedOn
        {
            // A login counts only for the registration number it was made with: if _sLastRegNumber
            // is "1234567890" and the company now reports "2222222222", the flag is reset and
            // LoginIfLoggedOff will log in again.
            get
            {
                // 로그인과 회사 사업자등록번호가 변경되지 않았는지 확인해 변경되었다면 다시 로그인 하도록 처리
                if (_isLoggedin && _CompInfo.사업자등록번호 != _sLastRegNumber) 
                    _isLoggedin = false;
                return _isLoggedin;
            }
        }

        bool _bShowAutoLogin = true;
        /// <summary>
        /// 자동로그인을 설정할 수 있는 체크박스 표시/숨김설정
        /// </summary>
        public bool ShowAutoLogoinCheckBox
        {
            get
            {
                return _bShowAutoLogin;
            }
            set
            {
                _bShowAutoLogin = value;
            }
        }

        bool _bAddedInfoVisible = false;
        /// <summary>
        /// 추가정보수신여부 체크박스 표시/숨김설정
        /// </summary>
        public bool ShowGetAddedInfoCheckbox
        {
            get
            {
                return _bAddedInfoVisible;
            }
            set
            {
                _bAddedInfoVisible = value;
            }
        }

        bool _bSemuDelegateVisible = false;
        public bool ShowSemuDelegate
        {
            get
            {
                return _bSemuDelegateVisible;
            }
            set
            {
                _bSemuDelegateVisible = value;
            }
        }

        public bool IsSuim
        {
            get
            {
                try
                {
                    // The flag is stored per company under the key 회사코드 + "ACCEPT_DOWN", e.g.
                    // "1000ACCEPT_DOWN" for company code "1000".
                    SydaZaFormConfiguration fConfig = Util.GetConfig("CONTROL.eTaxDown.config");
                    DzFormItem item1 = fConfig.GetFormItem(string.Format("{0}{1}", _CompInfo.회사코드, "ACCEPT_DOWN"));
                    if (item1 != null && item1.Data1 != null)
                    {
                        // Only the exact string "1" counts as true; a missing item, a null value,
                        // any other text or any exception while reading the config returns false.
                        if (item1.Data1 == "1") return true;
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }
            set
            {
                try
                {
                    SydaZaFormConfiguration fConfig = Util.GetConfig("CONTROL.eTaxDown.config");
                    DzFormItem item1 = fConfig.GetFormItem(string.Format("{0}{1}", _CompInfo.회사코드, "ACCEPT_DOWN"));

                    // Writes "1" or "0" and saves the file; any failure, including a missing item,
                    // is swallowed, so the setter never throws.
                    item1.Data1 = value ? "1" : "0";

                    fConfig.Write();
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Bill365에 로그인 합니다.
        /// </summary>
        public bool Login()
        {
            return Login(false);
        }

        /// <summary>
        /// Bill365에 로그인 합니다.
        /// </summary>
        /// <param name="forcePopupLogin">강제로 로그인 사용자정보(ID/PW)를 보여 줄지 여부</param>
        /// <returns>로그인 성공은 : true, 실패 또는 취소는 : false</returns>
        public bool Login(bool forcePopupLogin)
        {
            try
            {
                // Refreshes ID, password and the auto flag from the config before each attempt, so
                // changes saved by another instance are picked up.
                ReadConfigBill();

                bool bResult = false;
                // forcePopupLogin skips the silent attempt and goes straight to the dialog, where
                // the stored ID and password are still pre-filled.
                if (_eBankAuto && !forcePopupLogin)
                    bResult = LoginInner(_eBankID, _eBankPW, true);

                // A failed automatic login falls through to the dialog instead of returning false.
                if (!bResult)
                    bResult = ShowLoginDialog(_eBankID, _eBankPW, _eBankAuto);

                // The flag is set only here; IsLoggedOn may later clear it when the company's
                // registration number changes.
                _isLoggedin = bResult;
                return bResult;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        Dictionary<string, string> _manualButtons = null;
        /// <summary>
        /// 로그인 창에 버튼 추가
        /// </summary>
        /// <param name="buttonText">버튼에 표시될 문자열</param>
        /// <param name="url">매뉴얼(Help)에서 보여질 url</param>
        public void AddManualButtons(string buttonText, string url)
        {
            if(_manualButtons == null) _manualButtons = new Dictionary<string,string>();

            // A repeated button text replaces the earlier URL instead of adding a second entry.
            if(_manualButtons.ContainsKey(buttonText)) _manualButtons[buttonText] = url;
            else _manualButtons.Add(buttonText, url);
        }

        public void RemoveManualButtons(string buttonText)
        {
            if(_manualButtons == null) return;

            if(_manualButtons.ContainsKey(buttonText)) _manualButtons.Remove(buttonText);
        }

        public void RemoveManualButtons()
        {
            if (_manualButtons == null) return;
            _manualButtons.Clear();
            // Setting the field to null returns the dialog to its no-extra-buttons state, the same
            // as before any button was added.
            _manualButtons = null;
        }

        private bool ShowLoginDialog(string id, string pw, bool autoLogin)
        {
            // _manualButtons is passed as it is, which may be null when no button was added.
            Bill36524Dialog dlg = new Bill36524Dialog(_manualButtons);
            dlg.EBANKID = id;
            dlg.EBANKPW = pw;
            dlg.AutoLogin = autoLogin;
            dlg.ShowAutoLogoinCheckBox = ShowAutoLogoinCheckBox;
            // The two optional checkboxes are set only when enabled; otherwise the dialog keeps
            // its own defaults.
            if (ShowGetAddedInfoCheckbox)
            {
                dlg.ShowGetAddedInfoCheckbox = ShowGetAddedInfoCheckbox;                
            }
            if (ShowSemuDelegate)
            {
                dlg.ShowSemuDelegate = ShowSemuDelegate;
                // The delegate checkbox starts from the stored IsSuim value and is written back
                // only after a successful login.
                dlg.CheckSemuDelegate = IsSuim;
            }
            if (DialogResult.OK == dlg.ShowDialog(_parent))
            {
                // A failed login reopens the dialog with the values just entered; this repeats
                // until a login succeeds or the dialog is closed without OK.
                if (LoginInner(dlg.EBANKID, dlg.EBANKPW, false))
                {
                    // Credentials and the auto flag are remembered and saved only after the server
                    // accepted them.
                    _eBankID = dlg.EBANKID;
                    _eBankPW = dlg.EBANKPW;
                    _eBankAuto = dlg.AutoLogin;

                    SaveConfigBill(_eBankID, _eBankPW, _eBankAuto);
                    if (ShowSemuDelegate) IsSuim = dlg.CheckSemuDelegate;
                    return true;
                }
                else return ShowLoginDialog(dlg.EBANKID, dlg.EBANKPW, dlg.AutoLogin);
            }
            return false;
        }

        private bool LoginInner(string sID, string sPW, bool isAuto)
        {
            bool result = false;
            bool resultLogin = false;
            // Default message shown when no later step replaces it, such as when the server
            // response is null.
            string strResultMsg = "Bill36524에 등록되지 않은 아이디이거나 비밀번호가 일치하지 않습니다.";

            // The splash text names the ID and says whether the attempt is automatic; the finally
            // block closes it on every path.
            SpSplashBar bar = new SpSplashBar();
            bar.Parent = _parent;
            bar.Show(string.Format(isAuto ? "Bill36524 자동 로그인 중 입니다.\nID : {0}" : "Bill36524 로그인 중 입니다.\nID : {0}", sID));
            try
            {
                DzDataRow subData     = new DzDataRow(); // the SDK's row coclass 844211A4-CDFA-4A91-A79C-90BB41456F4D
                
                subData.AddNew("ID"    , sID);
                subData.AddNew("PASSWD", sPW);
                // The SDK object's own InitApi is called before every login request, not only when
                // the object is created.
                Bill36524api.InitApi();
                //로그인 버튼을 클릭하고 서버의 인증 결과를 반환
                DzDataSet SetInfo = Bill36524api.Login(subData);
                if (SetInfo != null)
                {
                    string strSourceRegNo = _CompInfo.사업자등록번호;
                    // Formats a 10-character number for the mismatch message, e.g. "1234567890"
                    // becomes "123-45-67890"; other lengths are shown unchanged.
                    if(_CompInfo.사업자등록번호.Length == 10)       strSourceRegNo = string.Format("{0}-{1}-{2}", _CompInfo.사업자등록번호.Substring(0, 3), _CompInfo.사업자등록번호.Substring(3, 2), _CompInfo.사업자등록번호.Substring(5, 5));
                    // Only a header RESULT of "00000" leads to the registration-number check; any
                    // other value keeps the default error message.
                    if (SetInfo.GetDzItem("Result").GetDzItem("Header").GetDzItem("RESULT").Value == "00000")
                    {
                        string strMyRegID = SetInfo.GetDzItem("Result").GetDzItem("Body").GetDzItem("NO_ID").Value;

                        // In delegate mode the company is looked up in the customer list from
                        // GetCustomerList instead of being compared with the logged-in account's
                        // own NO_ID.
                        if (IsSuim)
                        {
                            // 수임업체 리스트를 가져와서 회사 사업자등록번호 존재 확인
                            DzDataSet suimset = Bill36524api.GetCustomerList();
                            if (suimset != null)
                            {
                                if (suimset.GetDzItem("Result").GetDzItem("Header").GetDzItem("RESULT").Value == "00000")
                                {
                                    // _sLastRegNumber is updated only when a row's REG_NO_ID
                                    // equals the company's number exactly.
                                    foreach (DzDataRow reg in suimset)
                                    {
                                        if (_CompInfo.사업자등록번호 == reg.GetDzItem("REG_NO_ID").Value)
                                        {
                                            _sLastRegNumber = reg.GetDzItem("REG_NO_ID").Value;
                                        }
                                    }
                                    result = true;
                                    resultLogin = true;
                                    strResultMsg = string.Format("{0}({1}-{2}-{3}) (으)로 로그인이 성공하였습니다."
                                                                                    , SetInfo.GetDzItem("Result").GetDzItem("Body").GetDzItem("NM_CUST").Value
                                                                                    , strMyRegID.Substring(0, 3)
                                                                                    , strMyRegID.Substring(3, 2)
                                                                                    , strMyRegID.Substring(5, 5)
                                                                                    );
                                }
                                else strResultMsg = "현재 회사는 Bill36524에서 수임업체로 등록되지 않았습니다.\r\n\r\nBill36524에서 수임업체 등록 후 불러오기 하시기 바랍니다.";
                            }
                            else strResultMsg = "수입업체 리스트를 불러오지 못했습니다.";
                        }
                        else
                        {
                            // Outside delegate mode the account's own NO_ID must equal the
                            // company's unformatted 사업자등록번호.
                            if (_CompInfo.사업자등록번호 == strMyRegID)
                            {
                                _sLastRegNumber = strMyRegID;
                                resultLogin = true;
                            }
                            else strResultMsg = string.Format("{0}({1})회사와 아이디({2})가 불일치합니다.\n아이디와 비밀번호를 확인해 주십시오."
                                , _CompInfo.회사명
                                , strSourceRegNo
                                , sID
                                );
                        }
                    }
                    // Clears the response set once the values needed from it have been read.
                    SetInfo.Clear();
                }
                // On success the method returns from inside the try, so the finally closes the
                // splash bar and no message box follows.
                if (resultLogin) return resultLogin;
            }
            catch (Exception e)
            {
                // Any SDK or parsing exception becomes an error message, and the method returns
                // false instead of throwing.
                strResultMsg = string.Format("Bill36524로그인 실패\r\n=>{0}", e.Message);
            }
            finally
            {
                bar.Close();
            }

            // Reached on failure or after a caught exception; the collected message is shown to
            // the user.
            if (!resultLogin) Util.ShowError(strResultMsg);
            else if (resultLogin && result) Util.ShowInform(strResultMsg);
            return resultLogin;
        }

        #region Bill36524 UI 환경설정 처리
        /// <summary>
        /// Both entries are keyed by company code plus registration number, e.g. "1000" and
        /// "1234567890" give "10001234567890" for ID and password, and "10001234567890_1" for the
        /// auto-login flag.
        /// </summary>
        void GetConfig(out SydaZaFormConfiguration fConfig, out DzFormItem item1, out DzFormItem item2)
        {
            try
            {
                fConfig = Util.GetConfig("EBANK.config");
                item1 = fConfig.GetFormItem(string.Format("{0}{1}", _CompInfo.회사코드, _CompInfo.사업자등록번호));
                item2 = fConfig.GetFormItem(string.Format("{0}{1}_1", _CompInfo.회사코드, _CompInfo.사업자등록번호));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void ReadConfigBill()
        {
            try
            {
                SydaZaFormConfiguration fConfig;
                DzFormItem item1;
                DzFormItem item2;
                GetConfig(out fConfig, out item1, out item2);

                _eBankID = Util.Str(item1.Data1);

                // A password containing any of the three marker substrings is passed through
                // _DecoderString; otherwise it is used as stored.
                if (item1.Data2 != null && (item1.Data2.Contains("!@") || item1.Data2.Contains("#@") || item1.Data2.Contains("$@")))
                    _eBankPW = Util.Str(CONTROL.SecurityIPLUS.Security._DecoderString(item1.Data2));
                else
                    _eBankPW = Util.Str(item1.Data2);

                // SaveConfigBill writes the flag with bool.ToString(), so "True" and "False"
                // parse; any other text sets the flag to false.
                if (!string.IsNullOrEmpty(item2.Data1))
                {
                    try
                    {
                        _eBankAuto = Convert.ToBoolean(item2.Data1);
                    }
                    catch
                    {
                        _eBankAuto = false;
                    }
                }
                else
                    _eBankAuto = false;

                if (_eBankAuto)
                {
                    // Automatic login needs both a stored ID and a stored password, so an entry
                    // with either one empty never tries it.
                    _eBankAuto = (_eBankID.Length > 0 && _eBankPW.Length > 0);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void SaveConfigBill(string _ID, string _PW, bool _AUTO)
        {
            try
            {
                SydaZaFormConfiguration fConfig;
                DzFormItem item1;
                DzFormItem item2;
                GetConfig(out fConfig, out item1, out item2);

                item1.Data1 = _ID;
                // The password is always saved through _EncoderString, which is why ReadConfigBill
                // passes values with the markers through the decoder.
                item1.Data2 = CONTROL.SecurityIPLUS.Security._EncoderString(_PW);
                item2.Data1 = _AUTO.ToString();

                fConfig.Write();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Releases the hidden form and its SDK object; errors during shutdown are ignored, and a
        /// later Bill36524api access creates a new form.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_apiWrapper != null)
                {
                    // Close raises OnClosed on the hidden form, which calls ClearApi on the SDK
                    // object before the form is disposed.
                    _apiWrapper.Close();
                    _apiWrapper.Dispose();
                    _apiWrapper = null;
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// 보여지지 않는 Form을 이용한 SDK 참조
    /// </summary>
    class Bill36524Inner : Form
    {
        internal DzBill365Api Api
        {
            get { return _axDzBill365Api; }
        }

        DzBill365Api _axDzBill365Api = null;
        /// <summary>
        /// The form is minimized, borderless and kept out of the taskbar, so showing it gives the
        /// SDK object a window without any visible UI.
        /// </summary>
        internal Bill36524Inner()
        {
            WindowState = FormWindowState.Minimized;
            this.Visible = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            this.Text = "Bill36524api";
            FormBorderStyle = FormBorderStyle.None;
        }

        internal bool InitApi()
        {
            // The SDK object is created and configured only once; later calls return true without
            // initializing it again.
            if (_axDzBill365Api == null)
            {
                // Created through the SDK's own type (the coclass 2BA1026D-45FF-42E6-8471-925D01137DBB), not by
                // activating the CLSID, which Mono cannot do.
                _axDzBill365Api = new DZEBANKSDKLib.DzBill365Api();
                /* S - 초기 설정 */
                _axDzBill365Api.EnableTrayIcon = 0;                     /* API 가 사용하는 TrayIcon 표시 여부 */
                _axDzBill365Api.EnableUnique_NO_SENDER_PK = 1;

                _axDzBill365Api.ConnectionURL = @"https://api.bill36524.com".Trim();
                /* E - 초기 설정 */

                /* Bill36524 UI 처리를 위한 ActiveX Object INIT */
                int nRtnValue = _axDzBill365Api.InitApi();

                // Any return value other than 1 is treated as failure; the object stays assigned,
                // so Api is not null afterwards.
                if (nRtnValue != 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Initializes the SDK when the form is first shown; on failure the form closes instead of
        /// finishing its load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!InitApi())
                Close();
            else
                base.OnLoad(e);
        }

        /// <summary>
        /// Clears the SDK object and drops the reference; exceptions from ClearApi are swallowed so
        /// closing always completes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                if (_axDzBill365Api != null) _axDzBill365Api.ClearApi();
                _axDzBill365Api = null;
            }
            catch (Exception)
            {
            }
        }
    }
}

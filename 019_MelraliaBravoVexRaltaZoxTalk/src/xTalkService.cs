/*
 * Opens the registration and intro web pages and shows one-off notice popups. A repository
 * setting, read again each time IsAppVirtual is used, picks the mode. ShowRegisterPage opens Url2
 * through API.ExecuteUrl in either mode. ShowIntroPage opens Url that way when IsAppVirtual is
 * true and otherwise shows a WebBrowserForm, and both fill the query from the company's fields.
 * The overloads that take a company fall back to the plain ones when it is null, and ShowPopup
 * skips a notice whose marker file already exists in the isolation folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Melralia.BravoVex.AppVirtualzation;
using Melralia.BravoVex.AppVirtualzation.IO;
using System.Web;
using RepositoryManager = Melralia.BravoVex.SmartA.ExpansionPack.IO.RepositoryManager;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
    public class xTalkService
    {
        /// <summary>
        /// This re-evaluates IsAppVirtual, and so rereads the repository, on every access; true
        /// selects the first address and false the second.
        /// </summary>
        internal static string Url
        {
            get
            {
                if (IsAppVirtual)
                {
                    // 하이퍼에이스 url
                    return "http://uc.portal.example/UserLogin/SmartACE";
                }
                else
                {
                    // 핵심플러스 url
                    return "http://www.portal.example/UserLogin/SmartUC";
                }
            }
        }

        private static string Url2
        {
            get
            {
                // 핵심플러스, 하이퍼에이스 에서 재직하기 url
                return "http://uc.portal.example/UserLogin/SmartACERequest";
            }
        }

        /// <summary>
        /// Returns false when the path is missing, when its Platform item is missing, or when the
        /// item's value is exactly "1"; any other value gives true.
        /// </summary>
        private static bool IsAppVirtual
        {
            get
            {
                string managePath = @"Melralia/Digital/Install/iPlus";
                string typeValue = "Platform";

                bool exist = RepositoryManager.IsExistPath(managePath);
                if (!exist) return false;

                exist = RepositoryManager.IsExistItem(managePath, typeValue);
                if (!exist) return false;

                string value = RepositoryManager.GetItemValue(managePath, typeValue);

                if (value == "1") return false;
                else return true;
            }
        }

        #region Public
        /// <summary>
        /// The overload used when no company is given opens Url2 with no query string.
        /// </summary>
        static void ShowRegisterPage()
        {
            API.ExecuteUrl(Url2);
        }

        /// <summary>
        /// 재직하기 웹페이지를 보여준다.
        /// </summary>
        /// <param name="회사"></param>
        public static void ShowRegisterPage(Interface.Business.Object.I회사 회사)
        {
            if (회사 == null)
            {
                ShowRegisterPage();
                return;
            }

            // Every key starts empty, so it is still sent as "key=" when the company lacks that
            // field.
            IDictionary<string, string> source = new Dictionary<string, string>();
            
            source.Add("nm_krcom", "");
            source.Add("no_biz1", "");
            source.Add("no_biz2", "");
            source.Add("no_biz3", "");
            source.Add("nm_mail", "");
            
            if (!string.IsNullOrEmpty(회사.회사명)) source["nm_krcom"] = 회사.회사명;
            if (!string.IsNullOrEmpty(회사.사업자등록번호))
            {
                // The number is split by position only as far as it is long. "1234567890" gives
                // no_biz1 "123", no_biz2 "45" and no_biz3 "67890", while a 4-character value fills
                // only no_biz1, and characters past the tenth are dropped.
                if (회사.사업자등록번호.Length >= 3) source["no_biz1"] = 회사.사업자등록번호.Substring(0, 3);
                if (회사.사업자등록번호.Length >= 5) source["no_biz2"] = 회사.사업자등록번호.Substring(3, 2);
                if (회사.사업자등록번호.Length >= 10) source["no_biz3"] = 회사.사업자등록번호.Substring(5, 5);
            }
            if (!string.IsNullOrEmpty(회사.신고사원이메일)) source["nm_mail"] = 회사.신고사원이메일;

            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> item in source)
            {
                // Keys outside this list are left out of the query string.
                if (item.Key == "nm_krcom" ||
                    item.Key == "no_biz1" ||
                    item.Key == "no_biz2" ||
                    item.Key == "no_biz3" ||
                    item.Key == "nm_mail"
                    )
                {
                    // The separator goes only between pairs, so the query never starts with an
                    // ampersand.
                    if (sb.Length > 0) sb.Append("&");

                    object value = item.Value;

                    // 회사명 URL Encode 처리
                    if (item.Key == "nm_krcom") {
                        // Only the company name is URL-encoded, and the other values are appended
                        // as they are.
                        if (!string.IsNullOrEmpty((string)value))
                            value = HttpUtility.UrlEncode((string)value);
                    }

                    sb.Append(item.Key + "=" + value);
                }
            }

            string url = string.Format("{0}?{1}", Url2, sb.ToString());
            API.ExecuteUrl(url);
        }

        /// <summary>
        /// 스마트유씨 웹페이지를 보여준다.
        /// </summary>
        public static void ShowIntroPage()
        {
            // This overload has no company, so the browser form opens without a query string.
            if (IsAppVirtual) API.ExecuteUrl(Url);
            else
            {
                WebBrowserForm dlg = new WebBrowserForm();
                dlg.Show();
                dlg.BringToFront();
            }
        }

        private static bool IsExistsDNNDFile(string publishID)
        {
            string configPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            // The Config folder under the application base is mapped to its isolation path, which
            // is created if missing, so the check always has a folder to look in.
            string isolationFolderPath = FileSystem.GetIsolationPath(configPath); // 가상화에 등록된 파일 경로
            if (!System.IO.Directory.Exists(isolationFolderPath)) System.IO.Directory.CreateDirectory(isolationFolderPath);

            // A notice counts as already handled when a file named SMARTUC_ plus the publish ID
            // plus .TMP exists there.
            string tmpFilePath = System.IO.Path.Combine(isolationFolderPath, "SMARTUC_" + publishID + ".TMP");
            return System.IO.File.Exists(tmpFilePath);
        }

        /// <summary>
        /// 공지팝업을 보여준다.
        /// </summary>
        /// <param name="publishID"></param>
        public static void ShowPopup(string publishID)
        {
            if (IsExistsDNNDFile(publishID)) return;

            Form dlg = null;
            // Only the one ID listed here has a form; any other ID leaves dlg null and nothing is
            // shown.
            switch (publishID)
            {
                case "20150519":
                    dlg = new PopupForm_20150519();
                    break;
            }

            if (dlg == null) return;

            // Show is non-modal, so the call returns while the popup stays open.
            dlg.Show();
            dlg.Focus();
            dlg.BringToFront();
        }

        /// <summary>
        /// 스마트유씨 웹페이지를 보여준다.
        /// </summary>
        /// <param name="회사"></param>
        public static void ShowIntroPage(Interface.Business.Object.I회사 회사)
        {
            if (회사 == null)
            {
                ShowIntroPage();
                return;
            }

            // All thirteen keys are present from the start, so the browser form always receives
            // the full set, with empty values included.
            IDictionary<string, string> source = new Dictionary<string, string>();

            source.Add("nm_krcom", "");
            source.Add("no_biz1", "");
            source.Add("no_biz2", "");
            source.Add("no_biz3", "");
            source.Add("no_post1", "");
            source.Add("no_post2", "");
            source.Add("nm_addr1", "");
            source.Add("nm_addr2", "");
            source.Add("nm_ceo", "");
            source.Add("nm_mail", "");
            source.Add("nm_hp1", "");
            source.Add("nm_hp2", "");
            source.Add("nm_hp3", "");

            if (!string.IsNullOrEmpty(회사.회사명)) source["nm_krcom"] = 회사.회사명;
            if (!string.IsNullOrEmpty(회사.사업자등록번호))
            {
                if (회사.사업자등록번호.Length >= 3) source["no_biz1"] = 회사.사업자등록번호.Substring(0, 3);
                if (회사.사업자등록번호.Length >= 5) source["no_biz2"] = 회사.사업자등록번호.Substring(3, 2);
                if (회사.사업자등록번호.Length >= 10) source["no_biz3"] = 회사.사업자등록번호.Substring(5, 5);
            }
            if (!string.IsNullOrEmpty(회사.사업장_우편번호코드))
            {
                // The code is split as 3+3 characters, so "123456" gives no_post1 "123" and
                // no_post2 "456". A value of three to five characters fills only no_post1.
                if (회사.사업장_우편번호코드.Length >= 3) source["no_post1"] = 회사.사업장_우편번호코드.Substring(0, 3);
                if (회사.사업장_우편번호코드.Length >= 6) source["no_post2"] = 회사.사업장_우편번호코드.Substring(3, 3);
            }
            if (!string.IsNullOrEmpty(회사.사업장주소)) source["nm_addr1"] = 회사.사업장주소;
            if (!string.IsNullOrEmpty(회사.사업장주소_상세)) source["nm_addr2"] = 회사.사업장주소_상세;
            if (!string.IsNullOrEmpty(회사.대표자명)) source["nm_ceo"] = 회사.대표자명;
            if (!string.IsNullOrEmpty(회사.신고사원이메일)) source["nm_mail"] = 회사.신고사원이메일;
            if (!string.IsNullOrEmpty(회사.사업장전화번호1)) source["nm_hp1"] = 회사.사업장전화번호1;
            if (!string.IsNullOrEmpty(회사.사업장전화번호2)) source["nm_hp2"] = 회사.사업장전화번호2;
            if (!string.IsNullOrEmpty(회사.사업장전화번호3)) source["nm_hp3"] = 회사.사업장전화번호3;

            StringBuilder sb = new StringBuilder();

            // IsAppVirtual is read here and again through Url below, so this path queries the
            // repository twice.
            if (!IsAppVirtual)
            {
                foreach (KeyValuePair<string, string> item in source)
                {
                    if (sb.Length > 0) sb.Append("&");
                    // In this branch every pair, the company name included, is joined without URL
                    // encoding and handed to the WebBrowserForm constructor.
                    sb.Append(item.Key + "=" + item.Value);
                }

                WebBrowserForm dlg = new WebBrowserForm(sb.ToString());
                dlg.Show();
                dlg.BringToFront();
            }
            else
            {
                foreach (KeyValuePair<string, string> item in source)
                {
                    // This branch sends only these five keys; the other eight collected above are
                    // left out.
                    if (item.Key == "nm_krcom" ||
                    item.Key == "no_biz1" ||
                    item.Key == "no_biz2" ||
                    item.Key == "no_biz3" ||
                    item.Key == "nm_mail"
                    )
                    {
                        if (sb.Length > 0) sb.Append("&");

                        string value = item.Value;

                        // 회사명 URL Encode 처리
                        if (item.Key == "nm_krcom") {
                            if (!string.IsNullOrEmpty(value))
                                value = HttpUtility.UrlEncode(value);
                        }
                        
                        sb.Append(item.Key + "=" + value);
                    }
                }

                string url = string.Format("{0}?{1}", Url, sb.ToString());
                API.ExecuteUrl(url);
            }
        }
        #endregion
    }
}

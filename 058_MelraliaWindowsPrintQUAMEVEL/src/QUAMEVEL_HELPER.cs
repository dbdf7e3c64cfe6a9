/*
 * Supplies a Korean-language print helper. It keeps a default table of numeric display formats,
 * rebuilds one entry's format string from a decimal-place count and two zero-display flags, and
 * reports a fixed product, platform, language and print folder. It also opens fax, fax-login and
 * messaging dialogs. The constructor runs SetNumberFormat, which fills the private array and a
 * list holding the same item objects, while GetNumberFormat later refills the list with clones of
 * the array. ModifySysForamt works on whatever the list holds at the time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DIALOG.CloudFaxReceiver;
using Zalvinor.Quamevel.Wizard.FaxLogin;
using Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk;
using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.QUAMEVEL
{
    /// <summary>
    /// <para>[Module] PrintHelper</para>
    /// <para>Description : NEOMATRIX Print Quamevel Helper </para>
    /// </summary>
    public class QUAMEVEL_HELPER : Printable
    {
        #region ==================== SystemFormat ==========================

        /// <summary>
        /// (한글) 시스템 숫자 포맷 설정
        /// </summary>
        private NumberFormatItem[] _ArrayNumberFormat = null;

        #endregion

        public QUAMEVEL_HELPER()
        {
            // SetNumberFormat is virtual and is called from this constructor, so an override in a
            // derived class runs before that class's own constructor body.
            SetNumberFormat();
        }

        public override List<NumberFormatItem> NumberFormat { get; set; }

        /// <summary>
        /// 기본 출력숫자(양식)을 설정한다.
        /// </summary>
        protected virtual void SetNumberFormat()
        {
            // Each string has three sections (positive;negative;zero). A third section of a single
            // space prints zero as blank. ModifySysForamt finds an entry by the position that
            // formatType.GetHashCode() gives, so the array order has to line up with those values.
            this._ArrayNumberFormat = new NumberFormatItem[]
            {
                new NumberFormatItem(SysFormatEnum.수량, "##,###;-##,###; "),
                new NumberFormatItem(SysFormatEnum.단가, "##,###.##;-##,###.##; "),
                new NumberFormatItem(SysFormatEnum.금액, "##,##0.##0;-##,##0.##0;0"),
                new NumberFormatItem(SysFormatEnum.소수4째
                    , "##,##0.##0;-##,##0.##0;0"),
                new NumberFormatItem(SysFormatEnum.일반, "##,###;-##,###; "),
                new NumberFormatItem(SysFormatEnum.특B, "##,##0.#0;-##,##0.#0;0"),
                new NumberFormatItem(SysFormatEnum.특C, "##,##0.#0;-##,##0.#0;0")
            };

            this.NumberFormat =
                new List<NumberFormatItem>(this._ArrayNumberFormat);
        }

        /// <summary>
        /// 기본 출력숫자(양식)을 가져온다.
        /// </summary>
        protected override void GetNumberFormat()
        {
            // Clearing before adding keeps the list at exactly one item per default. Filling it
            // with clones means later edits to list items leave the array's defaults as they were.
            if (this.NumberFormat != null)
            {
                this.NumberFormat.Clear();
            }

            var copyItems = new NumberFormatItem[this._ArrayNumberFormat.Length];

            for (int i = 0; i < this._ArrayNumberFormat.Length; i++)
            {
                var item = this._ArrayNumberFormat[i];
                copyItems[i] = (NumberFormatItem)item.Clone();
            }

            this.NumberFormat.AddRange(copyItems);
        }

        public override void ModifySysForamt(SysFormatEnum formatType, int numberPointLength, bool bShowZero, bool bShowDotZero)
        {
            // The hash code is used as a list index, and only an index below Count is edited; any
            // other value leaves every format untouched.
            if (this.NumberFormat != null && this.NumberFormat.Count > formatType.GetHashCode())
            {
                var formatIndex = formatType.GetHashCode();
                var foramtInfo = this.NumberFormat[formatIndex];

                StringBuilder newFormatString = new StringBuilder();
                // Builds the three sections in order. For example, with numberPointLength 2,
                // bShowZero false and bShowDotZero true, the result is "##,##0.00;-##,##0.00; ".
                for (int i = 0; i < 3; i++)
                {
                    string formatString = string.Empty;
                    formatString = this.ModifyFormat(i, numberPointLength, bShowZero, bShowDotZero);

                    if (!string.IsNullOrEmpty(formatString))
                    {
                        newFormatString.Append(formatString);

                        // A separator follows only the first two sections, and only when that
                        // section is non-empty, so the zero section ends the string without a
                        // trailing semicolon.
                        if (i < 2)
                        {
                            newFormatString.Append(";");
                        }
                    }
                }

                // The flag and the new string go onto the list item itself. Before GetNumberFormat
                // has run, that item is the same object held in the default array.
                this.NumberFormat[formatIndex].IsModify = true;
                this.NumberFormat[formatIndex].FormatString = newFormatString.ToString();
            }
        }

        /// <summary>
        /// 변경된 포맷으로 변경한다.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="numberPointLength"></param>
        /// <param name="bShowZero"></param>
        /// <param name="bShowDotZero"></param>
        private string ModifyFormat(int type, int numberPointLength, bool bShowZero, bool bShowDotZero)
        {
            string formatText = string.Empty;

            switch (type)
            {
                case 0: // 양수
                case 1: // 음수
                    try
                    {
                        StringBuilder modifyFormat = new StringBuilder();
                        string numberText = "##,##0";

                        // When a format has an explicit negative section, no sign is added
                        // automatically, so the minus has to be written into that section.
                        if (type == 1)
                        {
                            modifyFormat.Append("-");
                        }

                        modifyFormat.Append(numberText);

                        // The decimal point is added once, on the first pass, followed by one
                        // digit per place. "0" keeps trailing zeros and "#" drops them, so 3
                        // places with bShowDotZero false give ".###". A count of zero or less adds
                        // no decimal part.
                        for (int i = 0; i < numberPointLength; i++)
                        {
                            if (i == 0)
                            {
                                modifyFormat.Append(".");
                            }

                            if (bShowDotZero)
                            {
                                modifyFormat.Append("0");
                            }
                            else
                            {
                                modifyFormat.Append("#");
                            }
                        }

                        formatText = modifyFormat.ToString();
                    }
                    catch (Exception)
                    {
                    }

                    break;

                case 2: // 0
                    // A single space is used instead of an empty string so the caller's
                    // IsNullOrEmpty check still keeps the zero section and zero prints as blank.
                    formatText = bShowZero ? "0" : " ";
                    break;
            }

            return formatText;
        }

        public override ProductType Product
        {
            get
            {
                return ProductType.DZServerFx;
            }
        }

        public override PlatformType PlatformType
        {
            get
            {
                return PlatformType.Desktop;
            }
        }

        public override string GetLanguage()
        {
            return "KOR";
        }

        /// <summary>
        /// Returns the "print\kor" folder under ExecuteDir, for example
        /// "&lt;ExecuteDir&gt;\print\kor".
        /// </summary>
        public override string GetPrintPath()
        {
            StringBuilder filePath = new StringBuilder();

            filePath.Append("print\\");
            filePath.Append("kor");

            return Path.Combine(this.ExecuteDir, filePath.ToString());
        }

        #region ================= FAX Quamevel =================
        /// <summary>
        /// 클라우드 팩스
        /// </summary>
        /// <param name="customFaxString">팩스 전송 정보</param>
        /// <returns></returns>
        public bool FAX(Dictionary<string, object> customFaxString, PrintDialogCommandMsg.FaxModeType faxMode)
        {
            /* ReceiverDialog에서 설정할 정보 뿐만 아니라 FAX 정보 및 InfoMe에 등록될 파일경로 등 정보를 가지고 있음.
            Dictionary<string, object> customFaxString 설정 항목 (다음 문자열을 변경하지 마세요)
            - ID로 해당 값에 대한 역할을 식별하기 때문에 문서유형, 법인번호, 문서번호, 쪽, 팩스번호, 보내는이, FAX DS Key 등
            - id, type=문서유형, cno=법인번호, no=문서번호, nono=쪽, toTellNo=팩스번호, sendName=보내는이, fid=FAX DS Key,
            - fName = 파일이름(확장자 제외), filesize=첨부파일의 총 크기(byte), NonCheckfiles=변환대상제외파일명(,로 다수 구분) 
            - fomType = 보내는양식(npm, wsf), PID, ordTitle 
            */

            if (ReceiverFactory.IsOpenReceiverDialog(customFaxString))
            {
                // Basic mode opens the receiver dialog. Every other mode goes through
                // ExecuteInfoMe. In both cases only DialogResult.OK gives true.
                if (faxMode == PrintDialogCommandMsg.FaxModeType.Basic)
                {
                    if (ReceiverFactory.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (ReceiverFactory.ExecuteInfoMe() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            else
            {
                // When the receiver dialog cannot be opened for the given fax data, the user sees
                // a message and the call reports failure.
                MessageBox.Show("팩스를 보낼 수 없습니다.");
                return false;
            }
        }
        #endregion

        #region ================= OPLogin Quamevel =================
        /// <summary>
        /// 위하고 Fax 로그인 화면 호출
        /// </summary>
        /// <returns></returns>
        public bool OPLogin(ref List<string> quamevel)
        {
            // Reads entries 3 and 10, so the list needs at least eleven entries or the indexer
            // throws.
            String UNIQUE_KEY = quamevel[3];
            String fomType = quamevel[10];
            Form_Main f = new Form_Main(UNIQUE_KEY , fomType);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // On OK, entries 0–3 are overwritten in place with the login results. Entry 3,
                // which supplied the key, is replaced by the login's "login_cno" value.
                quamevel[0] = f.SendFaxData["portal_id"];
                quamevel[1] = f.SendFaxData["AUTH_A_TOKEN"];
                quamevel[2] = f.SendFaxData["HASH_KEY"];
                quamevel[3] = f.SendFaxData["login_cno"];
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region ================= WeTalk Quamevel =================
        /// <summary>
        /// Quamevel WeTalk 호출
        /// </summary>
        public void SendWeTalk(string pdfPathAndName , List<string> quamevel)
        {
            // Passes the list and the PDF path to the dialog and shows it modally. The method
            // returns nothing, however the dialog closes.
            WeTalk f = new WeTalk();
            f.SetInit( quamevel ,pdfPathAndName );
            f.ShowDialog();
        }
        #endregion
    }
}

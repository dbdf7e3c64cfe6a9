/*
 * Keeps one process-wide parameter dictionary and uses it to open a fax receiver dialog, or to
 * hand the current print preview to an external program as a TIFF file. IsOpenReceiverDialog
 * clears the stored parameters and then stores the caller's dictionary, so it has to run before
 * either dialog method. ShowBatchDialog and ShowDialog loop over that dictionary with no null
 * check, so calling them first throws. Both read the "Quamevel" entry as a List<string> by
 * position. ExecuteInfoMe reads "PreviewHandle" from the same dictionary and exports, moves,
 * launches and then pushes the fax.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DIALOG.CloudFaxReceiver.BatchFax;
using DIALOG.CloudFaxReceiver.Cls;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Windows.Print.Common;

namespace DIALOG.CloudFaxReceiver
{
    public class ReceiverFactory
    {
        private static string _documentName;
        private static string _executeMode;
        private static CompanyType _corpType;
        /// <summary>
        /// Set only through Parameters. Because the field is static, the last dictionary given
        /// stays in use for every later call.
        /// </summary>
        private static IDictionary<string, object> _parameters;

        #region 엔처리 분류팩스 다이얼로그 호출

        /// <summary>
        /// Fills a batch dialog from the stored parameters, brings it to the front and shows it
        /// modally, then returns its FaxResults. A "Quamevel" value that is not a
        /// List&lt;string&gt; becomes null through the as cast and throws. A list with fewer than
        /// five entries throws on indexing.
        /// </summary>
        public static DataTable ShowBatchDialog()
        {
            ReceriverDalogBatch receiverDalog = new ReceriverDalogBatch();

            // Parameter 셋팅 하기..
            foreach (var param in _parameters)
            {
                // Only these two keys go into RequestInputs as they are. Every key other than
                // "Quamevel" is ignored here.
                if (param.Key == "FaxParams" || param.Key == "SendType")
                {
                    receiverDalog.RequestInputs.Add(param.Key, param.Value);
                    continue;
                }

                if (param.Key == "Quamevel")
                {
                    var inputData = param.Value as List<string>;
                    receiverDalog.Quamevel_UserID = inputData[0].ToString();
                    receiverDalog.Quamevel_위하고토큰 = inputData[1].ToString();
                    receiverDalog.Quamevel_디바이스토큰 = inputData[1].ToString();
                    receiverDalog.Quamevel_해시키 = inputData[2].ToString();
                    receiverDalog._CNO = inputData[3].ToString();
                    receiverDalog.세무대리CNO = inputData[4].ToString();
                    // The flag follows entry 4 only. For example, ["u","t","h","c",""] gives false
                    // and ["u","t","h","c","77"] gives true.
                    receiverDalog._세무대리여부 = string.IsNullOrEmpty(receiverDalog.세무대리CNO) ? false : true;
                }
            }

            // 대화상자 최상단으로.
            Win32ApiHelper.SetForegroundWindow(receiverDalog.Handle);

            // This call blocks until the dialog closes, so FaxResults is read only after the user
            // has finished.
            receiverDalog.ShowDialog();

            return receiverDalog.FaxResults;
        }

        #endregion

        #region 조회분류팩스 다이얼로그 호출

        /// <summary>
        /// Passes the whole dictionary, ExecuteMode and CorpType to the dialog. It then reads the
        /// "Quamevel" list by position, where entry 4 is a membership code and not a CNO as in the
        /// batch path.
        /// </summary>
        public static DialogResult ShowDialog()
        {
            ReceriverDalog receiverDalog = new ReceriverDalog();

            // Parameter 셋팅 하기..
            receiverDalog.Parameters = Parameters;
            receiverDalog.ExecuteMode = ExecuteMode;
            receiverDalog.CorpType = CorpType;


            foreach (var param in _parameters)
            {
                if (param.Key == "Quamevel")
                {
                    var inputData = param.Value as List<string>;
                    receiverDalog.Quamevel_UserID = inputData[0].ToString();
                    receiverDalog.Quamevel_위하고토큰 = inputData[1].ToString();
                    receiverDalog.Quamevel_디바이스토큰 = inputData[1].ToString();
                    receiverDalog.Quamevel_해시키 = inputData[2].ToString();
                    receiverDalog._CNO = inputData[3].ToString();

                    receiverDalog.Membership = inputData[4].ToString();

                    // Example: entry 4 "WT1" makes the flag true and the CNO the value of entry 5,
                    // so that entry has to exist. Entry 4 "XX" gives false and "".
                    receiverDalog._세무대리여부 = inputData[4].ToString() == "WT" || inputData[4].ToString() == "WT1" || inputData[4].ToString() == "WE" ? true : false;
                    receiverDalog.세무대리CNO = inputData[4].ToString() == "WT" || inputData[4].ToString() == "WT1" || inputData[4].ToString() == "WE" ? inputData[5].ToString() : "";


                    // An empty CNO or the literal text "NULL" counts as absent, so the flag is
                    // switched back off.
                    if (receiverDalog._세무대리여부 && (receiverDalog.세무대리CNO == "NULL" || receiverDalog.세무대리CNO == "")) {
                        receiverDalog._세무대리여부 = false;
                        receiverDalog.세무대리CNO = "";
                    }

                    // _domain and _menuid are static on ReceriverDalog, so a shorter list leaves
                    // the values from an earlier call in place. Entry 7 is never read.
                    if (inputData.Count >= 7) ReceriverDalog._domain = inputData[6].ToString();
                    if (inputData.Count >= 9) ReceriverDalog._menuid = inputData[8].ToString();
                    // Entry 9 is used only when the steps above left the flag false. For example,
                    // membership "XX" with entry 9 "123" sets both flags to true and the CNO to
                    // "123".
                    if (inputData.Count >= 10) {
                        if (receiverDalog._세무대리여부 == false && string.IsNullOrEmpty(inputData[9].ToString()) == false) {
                            receiverDalog._세무대리여부 = true;
                            receiverDalog._장부회사여부 = true;
                            receiverDalog.세무대리CNO = inputData[9].ToString();
                        }
                    }
                }
            }

            return receiverDalog.ShowDialog();
        }

        /// <summary>
        /// Exports the preview to a TIFF file in the user's temp folder and moves it into a Temp
        /// folder at the system drive root. It then starts the external program and calls PushFax
        /// with the page count. It returns OK, or Cancel if any step before the push throws.
        /// </summary>
        public static DialogResult ExecuteInfoMe()
        {
            OneShotAPI shotFax = new OneShotAPI();

            // 임의의 문자열
            var tempString = $"F_{Guid.NewGuid().ToString().ToUpper().Replace("-", "").Substring(0, 4)}";
            // Tmp 경로(인포미가 만든 경로)
            var infomeTmpPath = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory), "Temp");
            // 사용자 Tmp 경로
            var userTmpPath = Path.GetTempPath();

            // 사용자 폴더가 인포미 기본 경로와 같은 경우만 변경
            if (infomeTmpPath.Replace("\\", "").ToLower() == userTmpPath.Replace("\\", "").ToLower())
                userTmpPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // 인포미가 만든 Tmp 폴더 생성
            if (!Directory.Exists(infomeTmpPath)) Directory.CreateDirectory(infomeTmpPath);

            var SavePath = Path.Combine(infomeTmpPath, tempString) + ".TIF";
            var ExportPath = Path.Combine(userTmpPath, tempString) + ".TIF";

            // 기존 TIF 파일 삭제
            if (File.Exists(ExportPath)) File.Delete(ExportPath);


            try
            {
                // A missing key or a value that is not a PrintController throws here, which the
                // outer catch turns into Cancel.
                var previewControl = (PrintController)Parameters["PreviewHandle"];
                previewControl.ExportTIFF(ExportPath);

                if (File.Exists(SavePath))
                    File.Delete(SavePath);

                // The move runs only if the export produced a file. Otherwise the program is still
                // launched with no TIFF in place.
                if (File.Exists(ExportPath))
                    File.Move(ExportPath, SavePath);

                var exepath = string.Format(@"C:\Zalvinor\Quamevel\BeldaRo\CloudFax.Quamevel.Infome.exe", Environment.GetFolderPath(Environment.SpecialFolder.System).Substring(0, 1));
                if (File.Exists(exepath))
                {
                    Process.Start(exepath, "NoPrnDrv");
                }
                else
                {
                    // The TIFF has already been moved by this point, so it stays in the Temp
                    // folder when Cancel is returned.
                    throw new Exception("인포미 설치 폴더를 찾을 수 없습니다.");
                }

                // A PushFax failure is only written to the console, and the method still returns
                // OK.
                try
                {
                    // 인포미 API 호출 부분
                    shotFax.PushFax("MenuID", previewControl.GetPrintPageCount(), false, true);
                }
                catch (Exception e)
                {
                    Console.WriteLine("오류 : " + e.ToString());
                }

                return DialogResult.OK;
            }
            catch (Exception e)
            {

                // Errors are written to the console only, and callers see nothing but Cancel.
                Console.WriteLine("오류 : " + e.ToString());
                return DialogResult.Cancel;
            }
            finally
            {
            }
        }

        #region 파라미터 처리
        public static string DocumentName
        {
            get { return _documentName; }
            set { _documentName = value; }
        }

        /// <summary>
        /// The focused form's context is used first, then the first visible SydaZaForm's. Either one
        /// is returned as a clone, and null means no such form is open.
        /// </summary>
        private static Melralia.Interface.Business.IWorkspaceContext WorkspaceContext
        {
            get
            {
                // 대상이 Null일경우 Active 폼에서 가져옴..
                if (Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm.FocusForm != null)
                    if (Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm.FocusForm.WorkspaceContext != null)
                        return Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm.FocusForm.WorkspaceContext.Clone();

                foreach (Form form in Application.OpenForms)
                {
                    if (form is Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm)
                    {
                        // Hidden forms are skipped, and the first visible one in OpenForms order
                        // is used.
                        if (form.Visible)
                            return ((Melralia.Interface.Business.IWorkspaceContextContainer)(Melralia.Interface.Business.IBusinessItem)form).WorkspaceContext.Clone();
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 초기화
        /// </summary>
        private static void Initialize()
        {
            _parameters = null;
        }

        private static string ExecuteMode
        {
            get { return _executeMode; }
            set { _executeMode = value; }
        }

        private static CompanyType CorpType
        {
            get { return _corpType; }
            set { _corpType = value; }
        }

        private static IDictionary<string, object> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        #endregion

        /// <summary>
        /// Always returns true. It replaces the stored dictionary with cfs, which the later dialog
        /// and export calls depend on.
        /// </summary>
        public static bool IsOpenReceiverDialog(IDictionary<string, object> cfs)
        {
            Initialize();
            Parameters = cfs;
            return true;
        }

        #endregion
    }
}

/*
 * Merges year-end withholding report files from several companies into one report file. OpenFile
 * lets the user pick an AES-encrypted file from the fixed merge folder, splits it into its A
 * header records and its B-led record groups, and posts summary columns of each B record to the
 * server. MergeFiles asks for an output folder. MY_MAKESINGO then fetches the registered rows,
 * rereads each file and keeps only the groups whose B record matches a row, passes them to a
 * FWER0103_UNITY_EACH class, and hands the result to a per-form builder. The builder writes the
 * file through On암호화, and the text it returns is posted back. Every form-dependent choice follows
 * from _gubun, which is fixed in the constructor. The record lists, dt_check, dt_forReporter and
 * list_Final are filled in that order and read by later steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Melralia.SOLNONEX.SmartA.FWER0103;
using Newtonsoft.Json;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// A borderless, zero-size, topmost form. It serves as the owner of the file and folder dialogs
    /// and message boxes, and its Handle is passed to the native encryption call.
    /// </summary>
    public class humanResourceSOLNONEX_DataMerge : Form
    {
        private smartaSOLNONEX smartaSOLNONEX;
        /// <summary>
        /// Built from the constructor string. It supplies every request parameter (ym_insa, CNO,
        /// ty_gubun, ty_date, reporter data) and performs all API calls and DataTable conversions.
        /// </summary>
        private EosContext EosContext;
        private smartaSOLNONEXLogger smartaSOLNONEXLogger;
        private string filehead;
        /// <summary>
        /// Zero-based form index in the range 0 to 8. Every switch in the class keys off it, and
        /// requests turn it back into ty_gubun as _gubun + 1.
        /// </summary>
        private int _gubun;
        /// <summary>
        /// Parsed from ty_tonghab, with 1 when that is not numeric. The merge step reads
        /// EosContext.ty_tonghab directly instead of this field.
        /// </summary>
        private int _merge_type;
        /// <summary>
        /// 1 : 상반기, 2: 하반기
        /// </summary>
        private int _dy_date;
        /// <summary>
        /// One row per registered entry that was matched during MY_MAKESINGO, each carrying a
        /// NUM_ROW index. MY_ISCHECK_BY_DT_CNT consults it to decide which B records survive.
        /// </summary>
        private DataTable dt_check;
        /// <summary>
        /// Reporter data from the info endpoint. Each builder reads its first row for the tax
        /// office, business number, trade name and contact fields, so it must be loaded by
        /// MY_GET_REPORTERINFO before a builder runs.
        /// </summary>
        private DataTable dt_forReporter;
        private System.ComponentModel.IContainer components = null;

        public humanResourceSOLNONEX_DataMerge(string param)
        {
            smartaSOLNONEX = new smartaSOLNONEX();
            EosContext = new EosContext(param, smartaSOLNONEX);

            _no_biz = EosContext.no_biz;

            // A non-numeric TY_GUBUN aborts construction, because every later step depends on the
            // form index.
            if (Int32.TryParse(EosContext.ty_gubun, out _gubun) == false) { throw new Exception("구분값이 잘못되었습니다. TY_GUBUN = " + EosContext.ty_gubun); }
            // Shifted to zero-based. For example TY_GUBUN "1" becomes 0 (prefix C, form 20), and
            // "9" becomes 8 (prefix CA, form 26).
            _gubun -= 1;

            if (Int32.TryParse(EosContext.ty_tonghab, out _merge_type) == false) { _merge_type = 1; }

            // A failure to create the log is swallowed, so the form still opens without logging.
            try
            {
                // 가장 먼저 로그객체 생성해야 함
                Logger.MakeLogFile(System.Windows.Forms.Application.StartupPath, EosContext.CNO);
                Logger.Debug("Construct");
            }
            catch { }

            InitializeComponent();

            this.Icon = Properties.Resources.ms_icon_310x3101;
        }

        #region 파일 열기

        /// <summary>
        /// On Windows the Replace changes nothing. OpenFile checks picked files against this
        /// folder's parent, and On암호화 writes its AES copy into this folder.
        /// </summary>
        string eosDataFolder = @"C:\Zalvinor\Quamevel\EosData\통합".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Saved as file_path by MY_SetF1. MY_MAKESINGO later reopens the file from that stored
        /// path.
        /// </summary>
        private string _selectedFilePath = String.Empty;
        string _no_biz = String.Empty;
        string _reporter_no_biz = String.Empty;
        string _dt_supply = String.Empty;

        /// <summary>
        /// Header slots filled by MY_MAKESINGO. Slot 4 is read back there for the company count,
        /// and slot 7 is read in MY_MAKESINGO_26. The builders declare a local list that hides this
        /// field.
        /// </summary>
        private object[] list = new object[9];

        /// <summary>
        /// 첫파일 열기
        /// </summary>
        public void OpenFile()
        {
            Logger.Debug("OpenFile");

            // Showing the form minimized and zero-sized gives the dialogs a live owner without
            // putting a visible window on screen.
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(0, 0);
            this.WindowState = FormWindowState.Minimized;
            this.Show();
            DirectoryInfo di = new DirectoryInfo(eosDataFolder);

            // Both the parent and the folder are ensured, so the dialog's InitialDirectory exists
            // on first use.
            if (di.Parent.Exists == false)
            {
                di.Parent.Create();
            }

            if (di.Exists == false)
            {
                di.Create();
            }

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // The pattern is the form prefix followed by seven single-character wildcards. With
            // _gubun 0 that gives C???????.* in the description.
            openFileDialog1.Filter = "All files (" + MY_FileFilter_4_Tab3() + ")|" + MY_FileFilter_4_Tab3() + "*.*";

            openFileDialog1.InitialDirectory = eosDataFolder;

            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The test uses the parent of eosDataFolder and a plain substring match on the
                // upper-cased path, both with '/' for '\'. Any file whose path contains that parent
                // therefore passes, not only files inside the merge folder itself.
                if (openFileDialog1.FileName.Replace('\\', '/').ToUpper().Contains(Path.GetDirectoryName(eosDataFolder).Replace('\\', '/').ToUpper()) == false)
                {
                    MessageBox.Show(String.Format("{0} 폴더에 제작된 파일을 선택 하시기 바랍니다.", eosDataFolder));
                    return;
                }
            }
            else
            {
                return;
            }


            // The path is stored only after the folder test has passed. A cancelled dialog or a
            // rejected path returns without touching any state.
            _selectedFilePath = openFileDialog1.FileName;

            Logger.Debug("_selectedFilePath : " + _selectedFilePath);

            try
            {
                // Asks the server whether this path is already registered for the same year,
                // company, form and user. A server or parse error lands in the catch and stops the
                // open.
                if (이미_선택한_파일인지_검사(_selectedFilePath))
                {
                    AgentMessageBox.Show(this, String.Format("이미 선택한 파일 입니다."));
                    return;
                }
            }
            catch (Exception err)
            {
                AgentMessageBox.Show(this, "파일 존재 유무 확인중 예외 발생", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, err);
                return;
            }

            // Passing no row sends every B group in the file to list_File_4_fusion_BCDE. This is
            // the list MY_UNITY_File_1 summarises.
            ExtractFromFile(openFileDialog1.FileName);
            Logger.Debug("ExtractFromFile");

            // Posts the summary rows built from all groups held so far. Nothing here clears the
            // lists, so a second OpenFile on the same form posts the earlier groups again.
            MY_UNITY_File_1();
            Logger.Debug("Done");
        }

        #endregion

        #region helper

        /// <summary>
        /// Returns the dialog filter pattern for the chosen form. The prefix table is the same one
        /// used by MY_WHAT_FILE_TAB3_Str, MY_WHAT_FILE_TAB3 and Get_Initial_CD_FORM, so the four
        /// must change together. A _gubun outside 0 to 8 leaves only ???????.*.
        /// </summary>
        private string MY_FileFilter_4_Tab3()
        {
            string folder = "";

            switch (_gubun)
            {
                case 0:
                    folder = "C";
                    break;
                case 1:
                    folder = "EA";
                    break;
                case 2:
                    folder = "F";
                    break;
                case 3:
                    folder = "3";
                    break;
                case 4:
                    folder = "G";
                    break;
                case 5:
                    folder = "B";
                    break;
                case 6:
                    folder = "BI";
                    break;
                case 7:
                    folder = "J";
                    break;
                case 8:
                    folder = "CA";
                    break;
            }

            folder += "???????.*";
            return folder;
        }

        /// <summary>
        /// The same prefix table without wildcards. Outside 0 to 8 it returns an empty string.
        /// </summary>
        private string MY_WHAT_FILE_TAB3_Str()
        {
            string filter = "";

            switch (_gubun)
            {
                case 0:
                    filter = "C";
                    break;
                case 1:
                    filter = "EA";
                    break;
                case 2:
                    filter = "F";
                    break;
                case 3:
                    filter = "3";
                    break;
                case 4:
                    filter = "G";
                    break;
                case 5:
                    filter = "B";
                    break;
                case 6:
                    filter = "BI";
                    break;
                case 7:
                    filter = "J";
                    break;
                case 8:
                    filter = "CA";
                    break;
            }

            return filter;
        }

        /// <summary>
        /// Decides whether a file name belongs to the chosen form by its prefix. For example, with
        /// _gubun 0 the name CA1234567.890 passes the C test but is then rejected as a CA file.
        /// </summary>
        private bool MY_WHAT_FILE_TAB3(string str_file)
        {
            string[] ss_file;
            char[] delimiterChars = { '\\', '/' };
            // Splitting on both separators and taking the last piece isolates the file name,
            // whichever separator the path uses.
            ss_file = str_file.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            string filter = "";

            switch (_gubun)
            {
                case 0:
                    filter = "C";
                    break;
                case 1:
                    filter = "EA";
                    break;
                case 2:
                    filter = "F";
                    break;
                case 3:
                    filter = "3";
                    break;
                case 4:
                    filter = "G";
                    break;
                case 5:
                    filter = "B";
                    break;
                case 6:
                    filter = "BI";
                    break;
                case 7:
                    filter = "J";
                    break;
                case 8:
                    filter = "CA";
                    break;
            }

            // Compares only the first filter.Length characters, upper-cased. A file name shorter
            // than the prefix makes Substring throw. An empty prefix from an unknown _gubun
            // matches any name.
            if (ss_file[ss_file.Length - 1].Substring(0, filter.Length).ToUpper() == filter)
            {
                //기타(CA)를 기타소득으로 타입여부가 통과되버림
                if (filter == "C" && ss_file[ss_file.Length - 1].Substring(0, 2).ToUpper() == "CA")
                {
                    return false;
                }
                else if (filter == "B" && ss_file[ss_file.Length - 1].Substring(0, 2).ToUpper() == "BI")
                {
                    return false;
                }
                else if (filter == "E" && ss_file[ss_file.Length - 1].Substring(0, 2).ToUpper() == "EA")
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the form index to the form code that selects columns, builders, file names and
        /// server lookups. For example _gubun 5 gives 40 and _gubun 8 gives 26. Anything else gives
        /// 00, which no builder handles.
        /// </summary>
        private string MY_GET_CD_FORM_T3()
        {
            string cd_form = "00";

            switch (_gubun)
            {
                case 0:
                    cd_form = "20";
                    break;
                case 1:
                    cd_form = "25";
                    break;
                case 2:
                    cd_form = "24";
                    break;
                case 3:
                    cd_form = "80";
                    break;
                case 4:
                    cd_form = "23";
                    break;
                case 5:
                    cd_form = "40";
                    break;
                case 6:
                    cd_form = "50";
                    break;
                case 7:
                    cd_form = "60";
                    break;
                case 8:
                    cd_form = "26";
                    break;
            }

            return cd_form;
        }

        /// <summary>
        /// Cuts by byte position in SmartAGlobal.ANSI (code page 949), not by character.
        /// n_Start is a zero-based byte offset and n_Length is a byte count. The text is first
        /// padded to n_Length characters, so a short field comes back as spaces. Text shorter than
        /// n_Start bytes gives an empty string. For single-byte text, SubString_BYTE("ABCDE", 1, 2)
        /// returns "BC". A double-byte character that straddles either end is taken whole, so the
        /// result can be one byte longer than n_Length. Any exception returns n_Length spaces.
        /// </summary>
        private string SubString_BYTE(string sInString, int n_Start, int n_Length)
        {
            string scanned = string.Empty;
            string result = string.Empty;
            int byteCount = 0;

            try
            {
                // Padding first means a field past the end of short text reads as spaces. For
                // example "AB" with n_Length 5 becomes "AB   ".
                sInString = sInString.PadRight(n_Length, ' ');

                for (int i = 0; i < sInString.Length; i++)
                {
                    // The cumulative byte count of everything scanned so far marks where character
                    // i ends in the encoded text.
                    scanned += sInString.Substring(i, 1);
                    byteCount = SmartAGlobal.ANSI.GetByteCount(scanned);

                    // Character i is taken once its last byte lies past n_Start. This is why a
                    // double-byte character that begins before n_Start is still taken whole.
                    if (byteCount > n_Start)
                    {
                        result += sInString.Substring(i, 1);
                        // Counting the bytes of result, not of the scanned text, measures the
                        // field length. The loop stops as soon as that count reaches n_Length.
                        byteCount = SmartAGlobal.ANSI.GetByteCount(result);

                        if (byteCount >= n_Length)
                        {
                            break;
                        }
                    }
                }

                return result;
            }
            catch
            {
                return string.Empty.PadRight(n_Length, ' ');
            }
        }

        #endregion

        /// <summary>
        /// Checks with the server that the file's form version is current. The form code is
        /// characters 2 and 3 of the A record, counted in characters rather than bytes, and the
        /// check passes only when fg_oldnew is "1".
        /// </summary>
        bool MY_IS_CAN_READ_TAB3(string str)
        {
            var dic = new Dictionary<string, string>();
            dic.Add("ym_insa", EosContext.ym_insa);
            dic.Add("cno", EosContext.CNO);
            dic.Add("cd_form", str.Substring(1, 2));
            dic.Add("dt_begin", EosContext.ym_insa);
            dic.Add("fg_data", "3");

            // fg_data 3 selects the version-info query. The same endpoint returns reporter data
            // with 0, field positions with 1 and record lengths with 2.
            string result = EosContext.API_Request("GET", "/swer0103/integration/info/", dic);

            // An empty array or a row without fg_oldnew throws. The exception propagates through
            // ExtractFromFile to its caller.
            var dic_swer0103_info = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result);
            if (dic_swer0103_info.Length > 0)
            {
                if (dic_swer0103_info[0].ContainsKey("fg_oldnew"))
                {
                    result = dic_swer0103_info[0]["fg_oldnew"];
                }
                else { throw new Exception("/swer0103/integration/info/ 결과값에 fg_oldnew 항목이 없습니다."); }
            }
            else { throw new Exception("/swer0103/integration/info/ fg_oldnew 결과값이 없습니다."); }

            if (result == "1")
                return true;

            return false;
        }

        #region 1. 첫 파일 등록하기

        /// <summary>
        /// Holds one single-line list per A record read. For form 26 these lists are what get
        /// summarised and merged.
        /// </summary>
        private List<List<string>> list_File_4_fusion_A = new List<List<string>>();
        /// <summary>
        /// Holds one list per B group: the B record followed by the non-B lines up to the next B.
        /// Groups from every file read are appended here.
        /// </summary>
        private List<List<string>> list_File_4_fusion_BCDE = new List<List<string>>();
        /// <summary>
        /// Pool of groups that were read while matching one server row but were not taken for it.
        /// MY_MAKESINGO matches them later against other rows that name the same file.
        /// </summary>
        private List<List<string>> _파일에는_읽었지만_첫째로는_미배정 = new List<List<string>>();

        /// <summary>
        /// 파일에서 레코드를 읽어 리스트에 추가한다
        /// </summary>
        /// <param name="stlist"></param>
        private void MY_Add_2List_FileRecord(string[] stlist, Dictionary<string, string> row = null)
        {
            List<string> list = new List<string>();
            List<string> list_b = new List<string>();
            bool RecordB_added = false;
            for (int i = 0; i < stlist.Length; i++)
            {
                string str = stlist[i];
                // The record type is the first byte, read through SubString_BYTE.
                if (SubString_BYTE(str, 0, 1) == "A")
                {
                    // Each A record becomes its own single-line list. The list is replaced at
                    // once, so no two A records share one.
                    list.Add(str);
                    list_File_4_fusion_A.Add(list);
                    list = new List<string>();
                }
                else
                {
                    list_b.Add(str);
                }

                // A group is closed at the last record, or when the next record is a B and the
                // group has lines. The i + 1 test runs first, so stlist[i + 1] is never read past
                // the end. Tracing [A, B1, C1, B2, C2] gives the A lists [[A]] and the groups [B1,
                // C1] and [B2, C2].
                if ((i + 1 == stlist.Length) ||
                    (SubString_BYTE(stlist[i + 1], 0, 1) == "B" && list_b.Count != 0))
                {
                    if (row != null)
                    {
                        // 파일읽기
                        if (RecordB_added == false
                            && B레코드_비교(list_b[0], row) == true)
                        {
                            list_File_4_fusion_BCDE.Add(list_b);
                            RecordB_added = true;
                        }
                        else
                        {
                            _파일에는_읽었지만_첫째로는_미배정.Add(list_b);
                        }
                    }
                    else
                    {
                        // Without a row, as in OpenFile, every closed group is taken.
                        list_File_4_fusion_BCDE.Add(list_b);
                    }
                    list_b = new List<string>();
                }
            }

            Logger.Debug("MY_Add_2List_FileRecord : A=" + list.Count + " B=" + list_File_4_fusion_BCDE.Count);
        }


        /// <summary>
        /// 연말정산 파일에서 읽어와 리스트 1, 리스트2 에 추가합니다.
        /// </summary>
        /// <param name="filename"></param>
        private void ExtractFromFile(string filename, Dictionary<string, string> row = null)
        {
            //2013-12-26 선택한 소득구분과 선택한 파일의 소득구분 일치여부 확인
            if (MY_WHAT_FILE_TAB3(filename) == true) // 파일의 경로에 파일 문자열 확인
            {
                // Reads the whole file as text, decrypts it with the key fetched from the server,
                // and splits it on CRLF. Blank lines are dropped.
                string[] records = AES.AES_decrypt(File.ReadAllText(filename), GetKeyFromAPI()).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                // A decrypted file must start with an A record. A file made elsewhere fails here
                // or fails to decrypt.
                if (records[0].Substring(0, 1) == "A")                    // 전문구분 = A
                {
                    if (MY_IS_CAN_READ_TAB3(records[0]) == true)
                    {
                        MY_Add_2List_FileRecord(stlist: records, row: row);
                    }
                    else
                    {
                        // Every rejection only shows a message and returns. Callers get no result,
                        // so they continue whether or not any records were added.
                        MessageBox.Show("현재 신고할 수 있는 서식으로 만들어진 최신서식 파일이 아닙니다.", "연말정산 전자(전산매체)신고", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("{0} 폴더에 제작된 파일이 아닙니다." +
                        "\r\n\r\n경로를 지정하여 제작한 파일이 아닌 {0} 폴더에 제작된 파일을 선택하여 통합하시기 바랍니다."
                        , eosDataFolder), "연말정산 전자(전산매체)신고", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                MessageBox.Show("선택하신 소득구분과 파일의 소득구분이 상이합니다.", "연말 전자/매체 신고", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void MY_UNITY_File_1()
        {
            FWER0103_CUSTOM_TABLE fwer0103_custom_table = new FWER0103_CUSTOM_TABLE();

            // For the medical-expense form the A record of each file is summarised. For every
            // other form the B record, which is the first line of each group, is summarised.
            if (MY_GET_CD_FORM_T3() == "26") // 의료비
            {
                foreach (List<string> records in list_File_4_fusion_A)
                {
                    fwer0103_custom_table.Add_Data(true, MY_StringCutting_T3(records[0]));
                }
            }
            else
            {
                foreach (List<string> records in list_File_4_fusion_BCDE)
                {
                    // An empty group can be closed when a file ends on an A record, so it is
                    // skipped here.
                    if (records.Count != 0)
                    {
                        fwer0103_custom_table.Add_Data(false, MY_StringCutting_T3(records[0]));
                    }
                }
            }

            // The table's rows carry NM_KRCOM, NO_BIZ and the COL_n values that MY_SetF1 reads.
            MY_SetF1(fwer0103_custom_table.dTable);
        }

        #endregion

        #region 2. 통합 만들기

        /// <summary>
        ///  통합하기
        /// </summary>
        public void MergeFiles()
        {
            Form dummyForm = null;
            // A hidden topmost owner keeps the folder dialog and later message boxes in front of
            // other windows.
            dummyForm = new Form { ShowInTaskbar = false, WindowState = FormWindowState.Minimized };
            {
                dummyForm.Name = "smartaOnlineNTSdummyForm";
                dummyForm.Show();

                dummyForm.TopMost = true;                                 // message box 를 최상위로 올림
                dummyForm.StartPosition = FormStartPosition.CenterScreen;  // message box 를 중간 정렬
            }

            string mergeStr = string.Empty;

            var fbd = new FolderBrowserDialog();
            fbd.Description = "* 개인정보의 안정성 확보 조치기준 등 \n정보보호를 위해 파일의 저장결로(폴더위치)는 \n수시로 변경하시기 바랍니다.";
            if (fbd.ShowDialog(dummyForm) == DialogResult.OK)
            {
                // Every builder and the upload read the chosen folder from this field, so it must
                // be set before MY_MAKESINGO.
                _mergeFolderPath = fbd.SelectedPath;

                // The merged text is sent only after it has been built. An empty result means
                // nothing is sent.
                mergeStr = MY_MAKESINGO();
                통합한_내용_API로_전송하기(mergeStr);
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private string _mergeFolderPath = String.Empty;

        /// <summary>
        /// 2013-11-27 통합 전산매체 작성 폼에서 호출
        /// </summary>
        private string MY_MAKESINGO()
        {
            _dt_supply = EosContext.dt_supply;

            _reporter_no_biz = EosContext.no_rporter_biz;

            // A numeric ty_date outside 1 to 3 throws. A non-numeric one leaves _dy_date at 0
            // here, but the decimal parse further down then throws, so an empty ty_date stops
            // there.
            if (Int32.TryParse(EosContext.ty_date, out _dy_date) == true)
            {
                if (_dy_date <= 0 || _dy_date >= 4)
                {
                    throw new Exception("제출대상기간이 올바르지 않습니다. DY_DATE = " + EosContext.ty_date);
                }
            }

            // File names are cut from this number as Substring(0, 7) and Substring(7, 3), so at
            // least 10 characters are required.
            if (_reporter_no_biz.Length < 10)
            {
                MessageBox.Show("제출자 사업자등록번호 오류", "연말정산 전자(전산매체)신고", MessageBoxButtons.OK);
                return String.Empty;
            }

            list[0] = EosContext.ym_insa; 	    // Eos연도
            list[1] = EosContext.CNO;             // 신고의무자코드
            list[2] = _dy_date;                   // 제출대상기간(1:상반기1월1일~6월30일, 2:하반기7월1일~12월31일, 3:연말)
            list[3] = _dt_supply;                 // 제출일자
            list[4] = EosContext.EosCodeList.Count; // 선택 회사수
            string xmlout_filename_rep = null;    // NTS에 올릴 형식인 데이터
            string xmlout_filename_ser = null;    // SDS에 올릴 형식인 데이터

            // 전체 데이터 불러와서 리스트에 넣고
            Dictionary<string, string> input = new Dictionary<string, string>();
            input.Add("ym_insa", EosContext.ym_insa);
            input.Add("cno", EosContext.CNO);
            input.Add("ty_gubun", (_gubun + 1).ToString());
            input.Add("user_id", EosContext.userID);

            // Returns the entries that MY_SetF1 registered for this year, company, form and user.
            // Each entry has code, file_path and the summary columns.
            string result = EosContext.API_Request("GET", "/swer0103/make/integration/", input);
            var dic_SWER0103_MAKE_INTEGRATION = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result);

            // Sized for the worst case, where every entry is used. The array is trimmed once the
            // number used is known.
            Dictionary<string, string>[] dic_file_row = new Dictionary<string, string>[dic_SWER0103_MAKE_INTEGRATION.Length];
            int num_row = 0;

            List<string> list_file_paths = new List<string>();

            foreach (Dictionary<string, string> dic_SWER0103_MAKE_INTEGRATION_row in dic_SWER0103_MAKE_INTEGRATION)
            {
                // An entry is used only if its code is one of the selected companies. The break
                // after a match counts it once, even if EosCodeList holds that code twice.
                foreach (var code in EosContext.EosCodeList)
                {
                    int temp = 0;
                    // A non-numeric code never matches, so its entry is dropped.
                    if (Int32.TryParse(dic_SWER0103_MAKE_INTEGRATION_row["code"], out temp) == true
                        && temp == code)
                    {
                        // One file can hold groups for several entries. A file already read is not
                        // read again. Instead, its leftover groups in the pool are searched.
                        if (list_file_paths.Contains(dic_SWER0103_MAKE_INTEGRATION_row["file_path"]))
                        {
                            // 파일에는 읽었지만 레코드대조 불합격한 추가되지 않은 RecordB 중 이 회사의 RecordB와 레코드 대조합격 리스트가 있으면 추가한다
                            foreach (var RecordB_not_added in _파일에는_읽었지만_첫째로는_미배정)
                            {
                                if (B레코드_비교(RecordB_not_added[0], dic_SWER0103_MAKE_INTEGRATION_row) == true)
                                {
                                    list_File_4_fusion_BCDE.Add(RecordB_not_added);
                                    // Removing from the pool inside its own foreach is followed at
                                    // once by break. Without the break, the enumeration would
                                    // throw for a modified collection.
                                    this._파일에는_읽었지만_첫째로는_미배정.Remove(RecordB_not_added);
                                    // NUM_ROW counts up from 0 in the order entries are matched.
                                    // For example, three matched entries carry 0, 1 and 2, and the
                                    // B-record index is checked against these values.
                                    dic_SWER0103_MAKE_INTEGRATION_row["NUM_ROW"] = num_row.ToString();
                                    dic_file_row[num_row++] = dic_SWER0103_MAKE_INTEGRATION_row;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Reading the file with this entry takes its first matching group
                            // straight into BCDE. The entry is numbered even when no group
                            // matched.
                            ExtractFromFile(dic_SWER0103_MAKE_INTEGRATION_row["file_path"], dic_SWER0103_MAKE_INTEGRATION_row);
                            list_file_paths.Add(dic_SWER0103_MAKE_INTEGRATION_row["file_path"]);
                            dic_SWER0103_MAKE_INTEGRATION_row["NUM_ROW"] = num_row.ToString();
                            dic_file_row[num_row++] = dic_SWER0103_MAKE_INTEGRATION_row;
                        }
                        break;
                    }
                }
            }

            // Drops the unused slots left by entries that matched no company or no pooled group,
            // so no null reaches GetDataTableFromDic.
            Array.Resize(ref dic_file_row, num_row);
            dt_check = EosContext.GetDataTableFromDic(dic_file_row, "", result);

            list[5] = 1;   // 개인정보 입력 체크

            // Slot 4 holds EosCodeList.Count. With no companies selected, the method stops before
            // any length or reporter data is fetched.
            if (Convert.ToInt16(list[4]) == 0)
            {
                MessageBox.Show("현재 선택된 회사가 없습니다.", "연말정산 전자(전산매체)신고", MessageBoxButtons.OK);
                return String.Empty;
            }
            else
            {
                list[6] = xmlout_filename_rep; // 파일 경로는 아마도 없을 것
                list[7] = xmlout_filename_ser;
                list[8] = EosContext.CNO;
            }

            // 길이 정보 REQUEST
            DataTable dt_getlen = MY_GetLength_Info();

            decimal _ty_date = 0;

            // The decimal form of ty_date is what the UNITY_EACH classes receive. Non-numeric text
            // stops the merge here, before any file is written.
            if (Decimal.TryParse(EosContext.ty_date, out _ty_date) == false)
            {
                throw new Exception("제출대상기간 인덱스가 decimal 이 아닙니다. TY_DATE = " + EosContext.ty_date);
            }

            // ty_tonghab "1" merges per submitter and "2" per withholding agent. Any other value
            // skips both, and list_Final stays empty.
            if (EosContext.ty_tonghab == "1") // 제출자별
            {
                FWER0103_UNITY_EACH_제출자 fwer0103_UnityEach;

                if (MY_GET_CD_FORM_T3() == "26") // 의료비                
                {
                    // Form 26 merges the A-record lists. All other forms merge the B groups that
                    // were matched above.
                    fwer0103_UnityEach = new FWER0103_UNITY_EACH_제출자(MY_GET_CD_FORM_T3(), dt_getlen, this.list_File_4_fusion_A, _ty_date);
                }
                else
                {
                    fwer0103_UnityEach = new FWER0103_UNITY_EACH_제출자(MY_GET_CD_FORM_T3(), dt_getlen, this.list_File_4_fusion_BCDE, _ty_date);
                }
                list_Final = fwer0103_UnityEach.GET_FINAL_DATA;
            }
            else if (EosContext.ty_tonghab == "2")// 징수의무자별
            {
                FWER0103_UNITY_EACH_징수의무자 fwer0103_UnityEach;

                if (MY_GET_CD_FORM_T3() == "26") // 의료비                
                {
                    fwer0103_UnityEach = new FWER0103_UNITY_EACH_징수의무자(MY_GET_CD_FORM_T3(), dt_getlen, this.list_File_4_fusion_A, EosContext.ym_insa.ToString(), _ty_date);
                }
                else
                {
                    fwer0103_UnityEach = new FWER0103_UNITY_EACH_징수의무자(MY_GET_CD_FORM_T3(), dt_getlen, this.list_File_4_fusion_BCDE, EosContext.ym_insa.ToString(), _ty_date);
                }
                list_Final = fwer0103_UnityEach.GET_FINAL_DATA;
            }

            string mergeStr = string.Empty;

            try
            {
                // 제출자 정보에 서비스 사용자 아이디 추가함
                MY_GET_REPORTERINFO(EosContext.nm_rporter_common_id, EosContext.nm_rporter_userid);

                // Codes 22 and 27 share the base builder. Code 00 matches no case, leaving
                // mergeStr empty, and an empty string is what the upload treats as nothing to
                // send.
                switch (MY_GET_CD_FORM_T3())
                {
                    case "20":
                    case "22":
                    case "25":
                    case "24":
                    case "80":
                    case "23":
                    case "27":
                    case "50":
                    case "60":
                        mergeStr = MY_MAKESINGO_base();
                        break;

                    case "40":
                        mergeStr = MY_MAKESINGO_40();
                        break;

                    case "26":
                        mergeStr = MY_MAKESINGO_26();
                        break;
                }

                MessageBox.Show("전자신고/매체(통합) 파일제작이 완료 되었습니다", "연말정산 전자(전산매체)신고", MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                // Any builder error, including a missing reporter row or column, is shown and an
                // empty string is returned. Errors raised before this try leave MergeFiles.
                MessageBox.Show(e.Message + "\n 로 인한 마감 실패.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return mergeStr;

        }

        /// <summary>
        /// 제출자 정보에 서비스 사용자 아이디 추가함
        /// </summary>
        /// <param name="공통아이디"></param>
        /// <param name="NM_USERID"></param>
        private void MY_GET_REPORTERINFO(string 공통아이디, string NM_USERID)
        {
            Dictionary<string, string> input = new Dictionary<string, string>();
            input.Add("ym_insa", EosContext.ym_insa);
            input.Add("cno", EosContext.CNO);            
            input.Add("cno_taxnum", EosContext.cno_taxnum);
            input.Add("ty_report", EosContext.ty_report);
            input.Add("fg_data", "0");

            string result = EosContext.API_Request("GET", "/swer0103/integration/info/", input);
            var dic_SWER0103_INTEGRATION_INFO = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result);

            dt_forReporter = EosContext.GetDataTableFromDic(dic_SWER0103_INTEGRATION_INFO, "", "");

            if (dt_forReporter.Rows.Count != 0 && 공통아이디 != null && 공통아이디 != "1")
            {
                // DataTable column names resolve without regard to case when no exact match
                // exists. NM_USERID here and nm_userid in the builders therefore name the same
                // column.
                if (dt_forReporter.Columns.Contains("NM_USERID"))
                {
                    dt_forReporter.Rows[0]["NM_USERID"] = NM_USERID;
                }
                else
                {
                    throw new Exception("제출자 정보에 NM_USERID 컬럼이 존재하지 않습니다.");
                }
            }
        }

        /// <summary>
        /// 서식별 레코드 길이 정보
        /// </summary>
        private DataTable MY_GetLength_Info()
        {
            Dictionary<string, string> input = new Dictionary<string, string>();
            input.Add("ym_insa", EosContext.ym_insa);
            input.Add("cno", EosContext.CNO);
            input.Add("cd_form", MY_GET_CD_FORM_T3());
            input.Add("dt_begin", EosContext.ym_insa);
            input.Add("fg_data", "2");

            string result = EosContext.API_Request("GET", "/swer0103/integration/info/", input);
            var dic_length_info = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result);

            return EosContext.GetDataTableFromDic(dic_length_info, "", "");
        }

        private void 통합한_내용_API로_전송하기(string mergeStr)
        {
            try
            {
                // An empty merge string, from a failed or cancelled build, sends nothing.
                if (mergeStr != string.Empty)
                {
                    String filename = _mergeFolderPath;

                    try
                    {
                        filename = Path.Combine(_mergeFolderPath, this.EosContext.no_rporter_biz);
                        // 실제 파일명 받아오기 (누적에 자동 통합기능)
                        filename = _mergeFolderPath + @"\" + Get_Initial_CD_FORM() + this.EosContext.no_rporter_biz.Substring(0, 7) + "." + this.EosContext.no_rporter_biz.Substring(7, 3);
                    }
                    catch
                    {
                        if (filename.Trim() == String.Empty)
                        {
                            filename = "unknown";
                        }
                    }

                    Dictionary<string, string> input = new Dictionary<string, string>();
                    input.Add("ym_insa", EosContext.ym_insa);
                    input.Add("cno", EosContext.CNO);
                    input.Add("user_id", EosContext.userID);
                    input.Add("fg_intg", "1");
                    // The build date is sent as yyyyMMdd, taken from the local clock.
                    input.Add("da_make", DateTime.Now.ToString("yyyyMMdd"));
                    input.Add("ty_form", EosContext.singoType);
                    input.Add("nm_file", filename);
                    // str_close carries the marked-up log text returned by the builder, not the
                    // file contents.
                    input.Add("str_close", mergeStr);
                    input.Add("ty_module", "2");
                    input.Add("fg_declare", "10");
                    
                    string result = EosContext.API_Request("POST", "/swer0103/integration/", input);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("통합 파일제작은 완료하였으나 데이터 저장에서 오류가 발생하였습니다.\n"
                    + "통합 데이터가 조회되지 않을 수 있습니다.\n" + ex.ToString().Substring(0, 200)
                    , "통합 문자열 API 호출 오류", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Cuts a record into the 13 COL values that FWER0103_CUSTOM_TABLE expects. Row 0 of the
        /// position table holds byte offsets and row 1 holds byte lengths.
        /// </summary>
        string[] MY_StringCutting_T3(string str)
        {
            string[] str_result = new string[13];
            // Assumes the position lookup succeeded. A null result makes the first c_in[1] access
            // throw.
            int[][] c_in = MY_GET_POSITION_INFO();

            string _cd_form = MY_GET_CD_FORM_T3();
            switch (_cd_form)
            {
                case "20":case "22":case "25": case "24":case "80": case "23": case "50":case "27": case "60":// 근로/퇴직/사업소득,기타소득,비거주/ 사업소득간편정산/기부금/종교인                   
                    // A zero length means the form has no such field, and the column reads "0".
                    // For example, offset 10 and length 3 take bytes 10 to 12 of the record.
                    str_result[0] = c_in[1][0] == 0 ? "0" : SubString_BYTE(str, c_in[0][0], c_in[1][0]);      //COL_1
                    str_result[1] = c_in[1][1] == 0 ? "0" : SubString_BYTE(str, c_in[0][1], c_in[1][1]);      //COL_2
                    str_result[2] = c_in[1][2] == 0 ? "0" : SubString_BYTE(str, c_in[0][2], c_in[1][2]);      //COL_3
                    str_result[3] = c_in[1][3] == 0 ? "0" : SubString_BYTE(str, c_in[0][3], c_in[1][3]);      //COL_4
                    str_result[4] = c_in[1][4] == 0 ? "0" : SubString_BYTE(str, c_in[0][4], c_in[1][4]);      //COL_5
                    str_result[5] = c_in[1][5] == 0 ? "0" : SubString_BYTE(str, c_in[0][5], c_in[1][5]);      //COL_6
                    str_result[6] = c_in[1][6] == 0 ? "0" : SubString_BYTE(str, c_in[0][6], c_in[1][6]);      //COL_7
                    // These forms use only the first seven columns. The rest are fixed at "0" so
                    // the table never gets nulls.
                    str_result[7] = str_result[8] = str_result[9] = str_result[10] = str_result[11] = str_result[12] = "0";                 // 8 , 9 ,10, 11,12 안씀

                    break;

                case "40":
                    str_result[0] = c_in[1][0] == 0 ? "0" : SubString_BYTE(str, c_in[0][0], c_in[1][0]);      //COL_1
                    str_result[1] = c_in[1][1] == 0 ? "0" : SubString_BYTE(str, c_in[0][1], c_in[1][1]);      //COL_2
                    str_result[2] = c_in[1][2] == 0 ? "0" : SubString_BYTE(str, c_in[0][2], c_in[1][2]);      //COL_3
                    str_result[3] = c_in[1][3] == 0 ? "0" : SubString_BYTE(str, c_in[0][3], c_in[1][3]);      //COL_4
                    str_result[4] = c_in[1][4] == 0 ? "0" : SubString_BYTE(str, c_in[0][4], c_in[1][4]);      //COL_5
                    str_result[5] = c_in[1][5] == 0 ? "0" : SubString_BYTE(str, c_in[0][5], c_in[1][5]);      //COL_6
                    str_result[6] = c_in[1][6] == 0 ? "0" : SubString_BYTE(str, c_in[0][6], c_in[1][6]);      //COL_7
                    str_result[7] = c_in[1][7] == 0 ? "0" : SubString_BYTE(str, c_in[0][7], c_in[1][7]);      //COL_8
                    str_result[8] = c_in[1][8] == 0 ? "0" : SubString_BYTE(str, c_in[0][8], c_in[1][8]);      //COL_9
                    str_result[9] = c_in[1][9] == 0 ? "0" : SubString_BYTE(str, c_in[0][9], c_in[1][9]);      //COL_10
                    str_result[10] = c_in[1][10] == 0 ? "0" : SubString_BYTE(str, c_in[0][10], c_in[1][10]);      //COL_11
                    str_result[11] = c_in[1][11] == 0 ? "0" : SubString_BYTE(str, c_in[0][11], c_in[1][11]);      //COL_12
                    str_result[12] = c_in[1][12] == 0 ? "0" : SubString_BYTE(str, c_in[0][12], c_in[1][12]);      //COL_13

                    break;

                case "26":      //의료비                       

                    str_result[0] = c_in[1][0] == 0 ? "0" : SubString_BYTE(str, c_in[0][0], c_in[1][0]);      //COL_1
                    str_result[1] = c_in[1][1] == 0 ? "0" : SubString_BYTE(str, c_in[0][1], c_in[1][1]);      //COL_2
                    // Column 3 is not read from the record but fixed at "1".
                    str_result[2] = "1";                                                                      // 의료비는 밑에서 B레코드의 데이터를 3번째 열에 제출자별 = 정기제출(1)로 통합 
                    str_result[3] = c_in[1][3] == 0 ? "0" : SubString_BYTE(str, c_in[0][3], c_in[1][3]);      //COL_4
                    str_result[4] = c_in[1][4] == 0 ? "0" : SubString_BYTE(str, c_in[0][4], c_in[1][4]);      //COL_5
                    str_result[5] = c_in[1][5] == 0 ? "0" : SubString_BYTE(str, c_in[0][5], c_in[1][5]);      //COL_6
                    str_result[6] = c_in[1][6] == 0 ? "0" : SubString_BYTE(str, c_in[0][6], c_in[1][6]);      //COL_7
                    str_result[7] = str_result[8] = str_result[9] = str_result[10] = str_result[11] = str_result[12] = "0";                 // 8 , 9 ,10, 11,12 안씀
                    break;
            }

            return str_result;
        }

        int[][] _position_inco = null;

        /// <summary>
        /// Fetches field offsets and lengths for the current form once, with fg_data 1, and caches
        /// them. The form cannot change after the constructor, so the cache stays valid.
        /// </summary>
        int[][] MY_GET_POSITION_INFO()
        {
            if (_position_inco != null)
            {
                return _position_inco;
            }

            int[][] cc_in = new int[2][];
            cc_in[0] = new int[13];
            cc_in[1] = new int[13];//  1차원 배열 선언: 저장할 행의 개수를 설정한다. 크기는 13개

            var dic_info = new Dictionary<string, string>();
            dic_info.Add("ym_insa", EosContext.ym_insa);
            dic_info.Add("cno", EosContext.CNO);
            dic_info.Add("cd_form", MY_GET_CD_FORM_T3());
            dic_info.Add("fg_data", "1");

            string result = EosContext.API_Request("GET", "/swer0103/integration/info/", dic_info);
            var dic_SWER0103_INFO = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result);

            if (dic_SWER0103_INFO != null && dic_SWER0103_INFO.Length >= 1)
            {
                // Slots 0 and 1 come from fields 11 and 12, slots 2 to 6 from fields 1 to 5, and
                // slots 7 to 12 from fields 15 to 20. A missing key or non-numeric value throws.
                cc_in[0][0] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen11"].ToString());
                cc_in[0][1] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen12"].ToString());
                cc_in[0][2] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen1"].ToString());
                cc_in[0][3] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen2"].ToString());
                cc_in[0][4] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen3"].ToString());
                cc_in[0][5] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen4"].ToString());
                cc_in[0][6] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen5"].ToString());
                cc_in[0][7] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen15"].ToString());
                cc_in[0][8] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen16"].ToString());
                cc_in[0][9] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen17"].ToString());
                cc_in[0][10] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen18"].ToString());
                cc_in[0][11] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen19"].ToString());
                cc_in[0][12] = Convert.ToInt32(dic_SWER0103_INFO[0]["cumlen20"].ToString());

                cc_in[1][0] = Convert.ToInt32(dic_SWER0103_INFO[0]["len11"].ToString());
                cc_in[1][1] = Convert.ToInt32(dic_SWER0103_INFO[0]["len12"].ToString());
                cc_in[1][2] = Convert.ToInt32(dic_SWER0103_INFO[0]["len1"].ToString());
                cc_in[1][3] = Convert.ToInt32(dic_SWER0103_INFO[0]["len2"].ToString());
                cc_in[1][4] = Convert.ToInt32(dic_SWER0103_INFO[0]["len3"].ToString());
                cc_in[1][5] = Convert.ToInt32(dic_SWER0103_INFO[0]["len4"].ToString());
                cc_in[1][6] = Convert.ToInt32(dic_SWER0103_INFO[0]["len5"].ToString());
                cc_in[1][7] = Convert.ToInt32(dic_SWER0103_INFO[0]["len15"].ToString());
                cc_in[1][8] = Convert.ToInt32(dic_SWER0103_INFO[0]["len16"].ToString());
                cc_in[1][9] = Convert.ToInt32(dic_SWER0103_INFO[0]["len17"].ToString());
                cc_in[1][10] = Convert.ToInt32(dic_SWER0103_INFO[0]["len18"].ToString());
                cc_in[1][11] = Convert.ToInt32(dic_SWER0103_INFO[0]["len19"].ToString());
                cc_in[1][12] = Convert.ToInt32(dic_SWER0103_INFO[0]["len20"].ToString());

                _position_inco = cc_in;
                return _position_inco;
            }

            // Nothing is cached on an empty answer, so the next call asks again.
            return null;
        }

        /// <summary>
        /// Registers one summary per table row with the server, so the file can be matched later in
        /// MY_MAKESINGO. An empty table posts nothing.
        /// </summary>
        void MY_SetF1(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count >= 1)
            {
                Dictionary<string, string> input = new Dictionary<string, string>();
                input.Add("user_id", EosContext.userID);
                input.Add("ym_insa", EosContext.ym_insa);
                input.Add("cno", EosContext.CNO);

                List<Dictionary<string, string>> parametersList = new List<Dictionary<string, string>>();

                foreach (DataRow row in dt.Rows)
                {
                    Dictionary<string, string> parameter = new Dictionary<string, string>();
                    parameter.Add("user_id", EosContext.userID);
                    parameter.Add("ym_insa", EosContext.ym_insa);
                    parameter.Add("ty_gubun", (_gubun + 1).ToString());
                    parameter.Add("nm_krcom", row["NM_KRCOM"]?.ToString());
                    parameter.Add("no_biz", row["NO_BIZ"]?.ToString());
                    parameter.Add("ty_tonghab", EosContext.ty_tonghab);
                    parameter.Add("file_status", "1");
                    // The path stored here is the one MY_MAKESINGO reopens, so the file must stay
                    // where it was picked.
                    parameter.Add("file_path", _selectedFilePath);
                    parameter.Add("ccode", EosContext.CCODE);

                    // The key-to-column mapping per form must match the one B레코드_비교 uses when
                    // reading these keys back. Otherwise no group will ever match its entry.
                    switch (_gubun + 1)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            parameter.Add("no_geonsu1", row["COL_1"]?.ToString());
                            parameter.Add("no_geonsu2", row["COL_2"]?.ToString());
                            parameter.Add("mn_sum", row["COL_3"]?.ToString());
                            parameter.Add("mn_tax1", row["COL_4"]?.ToString());
                            parameter.Add("mn_tax2", row["COL_5"]?.ToString());
                            parameter.Add("mn_income", "0");
                            break;
                        // Form index 6 (code 40) carries income in column 2 and the two taxes in
                        // columns 3 and 4. Its count2 and sum are blank or "0".
                        case 6:
                            parameter.Add("no_geonsu1", row["COL_1"]?.ToString());
                            parameter.Add("no_geonsu2", "");
                            parameter.Add("mn_sum", "0");
                            parameter.Add("mn_tax1", row["COL_3"]?.ToString());
                            parameter.Add("mn_tax2", row["COL_4"]?.ToString());
                            parameter.Add("mn_income", row["COL_2"]?.ToString());
                            break;
                        case 7:
                            parameter.Add("no_geonsu1", row["COL_1"]?.ToString());
                            parameter.Add("no_geonsu2", row["COL_2"]?.ToString());
                            parameter.Add("mn_sum", row["COL_3"]?.ToString());
                            parameter.Add("mn_tax1", row["COL_4"]?.ToString());
                            parameter.Add("mn_tax2", row["COL_5"]?.ToString());
                            parameter.Add("mn_income", "0");
                            break;
                        case 8:
                            parameter.Add("no_geonsu1", row["COL_1"]?.ToString());
                            parameter.Add("no_geonsu2", row["COL_2"]?.ToString());
                            parameter.Add("mn_sum", row["COL_3"]?.ToString());
                            parameter.Add("mn_tax1", row["COL_4"]?.ToString());
                            parameter.Add("mn_tax2", "0");
                            parameter.Add("mn_income", "0");
                            break;
                        // For the medical-expense form only the count from column 1 is compared
                        // and stored. The other values are fixed.
                        case 9:
                            parameter.Add("no_geonsu1", row["COL_1"]?.ToString());
                            parameter.Add("no_geonsu2", "");
                            parameter.Add("mn_sum", "0");
                            parameter.Add("mn_tax1", "0");
                            parameter.Add("mn_tax2", "0");
                            parameter.Add("mn_income", "0");
                            break;
                    }

                    parametersList.Add(parameter);
                }
                // All rows go in one POST as a JSON array.
                input.Add("json_data", JsonConvert.SerializeObject(parametersList));

                string result = EosContext.API_Request("POST", "/swer0103/make/integration/", input);

                Logger.Debug("POST,  / swer0103 / make / integration / " + result);

                // Logs each key of the request, including the serialized json_data.
                foreach (var key in input.Keys)
                {
                    Logger.Debug(key + " : " + input[key]);
                }
            }
        }

        /// <summary>
        /// Merged records in output order, produced by a UNITY_EACH class. It starts empty, so an
        /// unhandled ty_tonghab leaves nothing to write.
        /// </summary>
        List<string> list_Final = new List<string>();

        #region 전산매체신고서 (소득세) - origin 가수금 없음, 아래에 만들었기 때문

        /// <summary>
        /// 파일 제작 (2010 국세청 서식 준수 표준화 소득 세 제출용)
        /// </summary>
        private string MY_MAKESINGO_base()
        {
            // Slot 0 is a placeholder. The server returns the real A record, which replaces it
            // before writing.
            List<string> list = new List<string>();
            list.Add("A");

            // ii indexes B records in list_Final for the dt_check lookup, cnt counts the B records
            // kept, and begin_chk says whether lines are currently being copied.
            int ii = 0;
            int cnt = 0;
            bool begin_chk = false;

            foreach (string val in list_Final)
            {
                // A kept B record turns copying on for itself and the lines after it, and a
                // rejected B turns it off. For example, with NUM_ROW values {0} and list_Final [A,
                // B1, C1, B2, C2], only B1 and C1 are copied and cnt ends at 1.
                if (val.Substring(0, 1) == "B")
                {
                    if (MY_ISCHECK_BY_DT_CNT(ii) == false)
                    {
                        ii++;
                        begin_chk = false;
                        continue;
                    }

                    begin_chk = true;
                    ii++;
                    cnt++;
                }

                // begin_chk starts false, so lines before the first B, such as an incoming A
                // record, are never copied.
                if (begin_chk)
                {
                    list.Add(val);
                }
            }

            #region 담아야될 것
            object[] _object = new object[19];
            _object[0] = EosContext.ym_insa; 	        // Eos연도
            _object[1] = EosContext.CNO;               // 신고의무자코드
            _object[2] = _dy_date;
            _object[3] = _dt_supply;
            _object[4] = EosContext.EosCodeList.Count; // 선택 회사수
            _object[5] = 1;
            _object[6] = null;                      // 파일 경로는 아마도 없을 것
            _object[7] = null;
            _object[8] = dt_forReporter.Rows[0]["cd_taxoffcom"];
            _object[9] = dt_forReporter.Rows[0]["ty_intro"];
            _object[10] = dt_forReporter.Rows[0]["no_master"];
            // Line breaks are stripped from the user id because one embedded in a record would
            // split it across lines.
            _object[11] = dt_forReporter.Rows[0]["nm_userid"].ToString().Replace("\r", "").Replace("\n", "");
            _object[12] = dt_forReporter.Rows[0]["no_biz"];
            _object[13] = dt_forReporter.Rows[0]["nm_trade"];
            _object[14] = dt_forReporter.Rows[0]["nm_chargedept"];
            _object[15] = dt_forReporter.Rows[0]["nm_charger"];
            _object[16] = dt_forReporter.Rows[0]["tel_charger"];
            _object[17] = EosContext.CNO;
            #endregion

            #region API SOLNONEX 제출파일 정보 만들기           

            var dic_createFile_parameters = new Dictionary<string, string>();
            dic_createFile_parameters.Add("ym_insa", EosContext.ym_insa);
            dic_createFile_parameters.Add("cno", EosContext.CNO);
            dic_createFile_parameters.Add("cd_form", MY_GET_CD_FORM_T3());
            dic_createFile_parameters.Add("user_id", EosContext.userID);
            dic_createFile_parameters.Add("dt_supply", _object[3].ToString());
            dic_createFile_parameters.Add("cd_taxoffcom", _object[8].ToString());
            dic_createFile_parameters.Add("ty_intro", _object[9].ToString());
            dic_createFile_parameters.Add("no_master", _object[10].ToString());
            dic_createFile_parameters.Add("no_biz", _object[12].ToString());
            dic_createFile_parameters.Add("nm_trade", _object[13].ToString());
            dic_createFile_parameters.Add("nm_userid", _object[11].ToString());
            dic_createFile_parameters.Add("nm_chargedept", _object[14].ToString());
            dic_createFile_parameters.Add("nm_charger", _object[15].ToString());
            dic_createFile_parameters.Add("tel_charger", _object[16].ToString());
            dic_createFile_parameters.Add("dy_date", EosContext.ty_date);

            // Per-agent merging always reports one file. Per-submitter merging reports the number
            // of B records kept.
            if (EosContext.ty_tonghab == "2")
            {
                dic_createFile_parameters.Add("cnt_file", "1");
            }
            else
            {
                dic_createFile_parameters.Add("cnt_file", cnt.ToString());
            }

            dic_createFile_parameters.Add("fg_data", "3");


            // fg_data 3 makes the server build the header. Its DC_CLOSESTR becomes the first line
            // of the file.
            string result2 = EosContext.API_Request("POST", "/swer0103/integration/", dic_createFile_parameters);
            Dictionary<string, string>[] dic_fil = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result2);
            DataTable dt_tmp_filepath = EosContext.GetDataTableFromDic(dic_fil, "", "");

            try
            {
                if (dt_tmp_filepath.Rows.Count != 0)
                {
                    list[0] = dt_tmp_filepath.Rows[0]["DC_CLOSESTR"].ToString();
                }
                else
                {
                    // No header row means no file. DialogResult No marks the form as unfinished.
                    this.DialogResult = DialogResult.No;
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                // The server response is appended so the message shows what came back when the
                // column was missing.
                throw new Exception(ex.Message + " " + result2, ex);
            }

            #endregion

            #region FILE NAME

            string cp_no_reporter = EosContext.no_rporter_biz;

            #endregion

            if (list.Count == 0)
            {
                return String.Empty;
            }

            string filePath = null;
            string path = null;

            filePath = _mergeFolderPath;

            if (filePath.Trim() == "")
            {
                MessageBox.Show("경로를 다시 설정해 주시기 바랍니다.");
                return String.Empty;
            }

            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath);
            }

            // 실제 파일명으로 받아오기 (누적에 자동 통합기능)
            filePath = filePath + @"\" + Get_Initial_CD_FORM() + cp_no_reporter.Substring(0, 7) + "." + cp_no_reporter.Substring(7, 3);

            // An existing file is removed only if the user agrees. Declining returns empty, and
            // nothing is uploaded.
            if (System.IO.File.Exists(filePath))
            {
                if (MessageBox.Show(Get_HanName_CD_FORM() + " 신고파일이 존재합니다 삭제하고 다시 제작하시겠습니까?"
                    , "연말정산 전자(매체)신고", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    System.IO.File.Delete(filePath);
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                    return String.Empty;
                }
            }

            // A Tmp subfolder is created, any file of the output name in it is deleted, and the
            // whole folder is removed recursively after writing.
            path = _mergeFolderPath;
            path = path + @"\" + "Tmp";

            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            string tmpFolder = path;
            path = path + @"\" + Get_Initial_CD_FORM() + cp_no_reporter.Substring(0, 7) + "." + cp_no_reporter.Substring(7, 3);

            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }

            string file_write_string = string.Empty; // 파일에 들어갈 스트링
            string log = string.Empty; // 현재 리스트

            // The file gets every line plus CRLF. The log gets the header with nothing after it,
            // and each later line followed by ♥, with B lines also preceded by §. For example, [A,
            // B1, C1] logs as A§B1♥C1♥.
            file_write_string = file_write_string + list[0] + "\r\n";
            log += list[0];
            for (int i = 1; i < list.Count; i++)
            {
                file_write_string = file_write_string + list[i] + "\r\n";   // 만들어진 리스트를 파일에 AS+CRLF , BS , ~C, AE+CRLF
                log += (list[i][0] == 'B') ? "§" + list[i] + "♥" : list[i] + "♥";
            }

            // Writes the encrypted submission file and the AES copy in the merge folder. An
            // exception here propagates to MY_MAKESINGO's catch.
            On암호화(filePath, file_write_string);

            if (System.IO.Directory.Exists(tmpFolder))
            {
                System.IO.Directory.Delete(tmpFolder, true);
            }

            if (list.Count != 0)
            {
                this.DialogResult = DialogResult.OK;
            }

            // The marked-up log, not the file text, is returned and sent as str_close.
            return log;
        }

        #endregion

        #region 전산매체신고서 (소득세) - 가수금 없음, C 합계
        private string MY_MAKESINGO_40()
        {
            List<string> list = new List<string>();
            list.Add("A");

            #region 담아야될 것
            object[] _object = new object[19];
            _object[0] = EosContext.ym_insa; 	        // Eos연도
            _object[1] = EosContext.CNO;               // 신고의무자코드
            _object[2] = _dy_date;
            _object[3] = _dt_supply;
            _object[4] = EosContext.EosCodeList.Count; // 선택 회사수
            _object[5] = 1;
            _object[6] = null;                      // 파일 경로는 아마도 없을 것
            _object[7] = null;
            _object[8] = dt_forReporter.Rows[0]["cd_taxoffcom"];
            _object[9] = dt_forReporter.Rows[0]["ty_intro"];
            _object[10] = dt_forReporter.Rows[0]["no_master"];
            _object[11] = dt_forReporter.Rows[0]["nm_userid"].ToString().Replace("\r", "").Replace("\n", "");
            _object[12] = dt_forReporter.Rows[0]["no_biz"];
            _object[13] = dt_forReporter.Rows[0]["nm_trade"];
            _object[14] = dt_forReporter.Rows[0]["nm_chargedept"];
            _object[15] = dt_forReporter.Rows[0]["nm_charger"];
            _object[16] = dt_forReporter.Rows[0]["tel_charger"];
            _object[17] = EosContext.CNO;
            #endregion

            // The helper reads and writes fields by number, using the length table for form 40.
            UNITY_MAKE_HELPER _UNITY_MAKE_HELPER = new UNITY_MAKE_HELPER(MY_GetLength_Info());

            #region C - 합계부분
            // Totals over kept B records. They are written into the A header only after the whole
            // walk, since they are only complete then.
            decimal cnt_record = 0;
            decimal sum_11 = 0;
            decimal sum_12 = 0;
            decimal sum_13 = 0;
            decimal sum_14 = 0;
            decimal sum_15 = 0;
            decimal sum_16 = 0;
            decimal sum_17 = 0;
            decimal sum_18 = 0;
            decimal sum_19 = 0;
            decimal sum_20 = 0;
            #endregion

            int cnt = 0;
            bool begin_chk = false;

            foreach (string val in list_Final)
            {
                // Field 1 is taken as the record type.
                string ss = _UNITY_MAKE_HELPER.MY_Get_At_There_String(1, val);

                //"B" 레코드에서만 처리하는 것.
                if (ss == "B")
                {
                    // cnt rises for skipped B records as well, because it serves as the B index
                    // for dt_check. Afterwards it is the value sent as cnt_file.
                    if (MY_ISCHECK_BY_DT_CNT(cnt) == false)
                    {
                        cnt++;
                        begin_chk = false;
                        continue;
                    }

                    begin_chk = true;
                    cnt++;
                    if (begin_chk)
                    {
                        string _str = "";
                        // Fields 3, 4 and 5 of each kept record are given the reporter's tax
                        // office code, the submission date and the reporter's business number.
                        _str = _UNITY_MAKE_HELPER.MY_Auto_replace(3, val, _object[8].ToString());
                        _str = _UNITY_MAKE_HELPER.MY_Auto_replace(4, _str, _object[3].ToString());
                        _str = _UNITY_MAKE_HELPER.MY_Auto_replace(5, _str, _object[12].ToString());
                        list.Add(_str);
                        cnt_record++;
                        // The sums are read from the original record. Only fields 3 to 5 were
                        // rewritten, so the amounts are the same either way.
                        sum_11 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(11, val);
                        sum_12 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(12, val);
                        sum_13 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(13, val);
                        sum_14 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(14, val);
                        sum_15 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(15, val);
                        sum_16 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(16, val);
                        sum_17 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(17, val);
                        sum_18 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(18, val);
                        sum_19 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(19, val);
                        sum_20 += _UNITY_MAKE_HELPER.MY_Get_At_There_Decimal(20, val);
                    }
                }
                else if (ss == "C")
                {
                    // C records are kept only while the last B was kept. Records of any other type
                    // are not copied at all.
                    if (begin_chk)
                    {
                        string _str = "";
                        _str = _UNITY_MAKE_HELPER.MY_Auto_replace(3, val, _object[8].ToString());
                        _str = _UNITY_MAKE_HELPER.MY_Auto_replace(4, _str, _object[3].ToString());
                        _str = _UNITY_MAKE_HELPER.MY_Auto_replace(5, _str, _object[12].ToString());
                        list.Add(_str);
                    }
                }
            }


            Dictionary<string, string> dic_parameters = new Dictionary<string, string>();
            dic_parameters.Add("ym_insa", EosContext.ym_insa);
            dic_parameters.Add("cno", EosContext.CNO);
            dic_parameters.Add("cd_form", MY_GET_CD_FORM_T3());
            dic_parameters.Add("user_id", EosContext.userID);
            dic_parameters.Add("dt_supply", _object[3].ToString());
            dic_parameters.Add("cd_taxoffcom", _object[8].ToString());
            dic_parameters.Add("ty_intro", _object[9].ToString());
            dic_parameters.Add("no_master", _object[10].ToString());
            dic_parameters.Add("no_biz", _object[12].ToString());
            dic_parameters.Add("nm_trade", _object[13].ToString());
            dic_parameters.Add("nm_userid", _object[11].ToString());
            dic_parameters.Add("nm_chargedept", _object[14].ToString());
            dic_parameters.Add("nm_charger", _object[15].ToString());
            dic_parameters.Add("tel_charger", _object[16].ToString());

            if (EosContext.ty_tonghab == "2")
            {
                dic_parameters.Add("cnt_file", "1");
            }
            else
            {
                dic_parameters.Add("cnt_file", cnt.ToString());
            }

            dic_parameters.Add("dy_date", EosContext.ty_date);
            dic_parameters.Add("fg_data", "3");

            string result2 = EosContext.API_Request("POST", "/swer0103/integration/", dic_parameters);
            var dic_fil = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result2);
            DataTable dt_tmp_filepath = EosContext.GetDataTableFromDic(dic_fil, "", "");

            try
            {
                if (dt_tmp_filepath.Rows.Count != 0)
                {
                    list[0] = dt_tmp_filepath.Rows[0]["DC_CLOSESTR"].ToString();
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + " " + result2, ex);
            }

            // A 레코드에 B 레코드 합계 반영
            string header = "";
            // Field 13 of the header gets the kept B count, and fields 14 to 23 get sum_11 to
            // sum_20. For example, two kept B records with field 11 at 100 and 250 put 350 in
            // field 14.
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(13, list[0], cnt_record.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(14, header, sum_11.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(15, header, sum_12.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(16, header, sum_13.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(17, header, sum_14.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(18, header, sum_15.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(19, header, sum_16.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(20, header, sum_17.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(21, header, sum_18.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(22, header, sum_19.ToString());
            header = _UNITY_MAKE_HELPER.MY_Auto_replace(23, header, sum_20.ToString());
            list[0] = header;

            string filePath = null;
            string cp_no_reporter = EosContext.no_rporter_biz;

            if (list.Count == 0)
            {
                return String.Empty;
            }

            filePath = _mergeFolderPath;

            if (filePath.Trim() == "")
            {
                MessageBox.Show("경로를 다시 설정해 주시기 바랍니다.");
                return String.Empty;
            }

            if (!System.IO.Directory.Exists(filePath))
            {
                // Try to create the directory.
                System.IO.Directory.CreateDirectory(filePath);
            }

            string path = null;
            string file_write_string = null;   // 파일에 들어갈 스트링
            string log = string.Empty;

            // 실제 파일명으로 받아오기 (누적에 자동 통합기능)
            filePath = filePath + @"\" + Get_Initial_CD_FORM() + cp_no_reporter.Substring(0, 7) + "." + cp_no_reporter.Substring(7, 3);
            if (System.IO.File.Exists(filePath))
            {
                if (MessageBox.Show(Get_HanName_CD_FORM() + " 신고파일이 존재합니다 삭제하고 다시 제작하시겠습니까?", "연말정산 전자(매체)신고", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    System.IO.File.Delete(filePath);
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                    return String.Empty;
                }
            }

            // Same Tmp handling as in the base builder: created, cleared of a same-named file, and
            // removed after writing.
            path = _mergeFolderPath;
            path = path + @"\" + "Tmp";

            if (!System.IO.Directory.Exists(path))
            {
                // Try to create the directory.
                System.IO.Directory.CreateDirectory(path);
            }

            string tmpFolderPath = path;
            path = path + @"\" + Get_Initial_CD_FORM() + cp_no_reporter.Substring(0, 7) + "." + cp_no_reporter.Substring(7, 3);

            file_write_string = null;
            log = string.Empty;

            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }

            // Same file and log layout as the base builder, with § before B lines and ♥ after each
            // line but the first.
            file_write_string = file_write_string + list[0] + "\r\n";
            log += list[0];
            for (int i = 1; i < list.Count; i++)
            {
                file_write_string = file_write_string + list[i] + "\r\n";   // 만들어진 리스트를 파일에 AS+CRLF , BS , ~C, AE+CRLF
                log += (list[i][0] == 'B') ? "§" + list[i] + "♥" : list[i] + "♥";
            }

            On암호화(filePath, file_write_string);

            if (System.IO.Directory.Exists(tmpFolderPath))
            {
                System.IO.Directory.Delete(tmpFolderPath, true);
            }

            if (list.Count != 0)
            {
                this.DialogResult = DialogResult.OK;
            }

            return log;
        }

        #endregion

        #region 전산매체신고서 (의료비) - 가수금 없음, 변수명 변경 , origin은 2개의 테이블을 가져오지만, 하나의 테이블만 가져오는 식으로 변경

        /// <summary>
        /// Builds the medical-expense file from the A records of list_Final alone. It makes no
        /// header call to the server and uses no Tmp folder.
        /// </summary>
        private string MY_MAKESINGO_26()
        {
            List<string> list = new List<string>();

            string cp_no_reporter = EosContext.no_rporter_biz;

            object[] _object = new object[15];
            _object[0] = EosContext.ym_insa;
            _object[1] = "";
            _object[2] = _dy_date;
            _object[3] = _dt_supply;
            _object[4] = 1;
            _object[5] = this.list[7];
            _object[6] = dt_forReporter.Rows[0]["cd_taxoffcom"];
            _object[7] = dt_forReporter.Rows[0]["ty_intro"];
            _object[8] = dt_forReporter.Rows[0]["no_master"];
            _object[9] = dt_forReporter.Rows[0]["nm_userid"].ToString().Replace("\r", "").Replace("\n", "");
            _object[10] = dt_forReporter.Rows[0]["no_biz"];
            _object[11] = dt_forReporter.Rows[0]["nm_trade"];
            _object[12] = dt_forReporter.Rows[0]["nm_chargedept"];
            _object[13] = dt_forReporter.Rows[0]["nm_charger"];
            _object[14] = dt_forReporter.Rows[0]["tel_charger"];

            UNITY_MAKE_HELPER _UNITY_MAKE_HELPER = new UNITY_MAKE_HELPER(MY_GetLength_Info());
            foreach (string val in list_Final)
            {
                // Only A records are kept. Each gets fields 5 to 8 set to the submission date, the
                // reporter's business number, the user id and the constant 1001.
                if (_UNITY_MAKE_HELPER.MY_Get_At_There_String(1, val) == "A")
                {
                    string str = "";
                    str = _UNITY_MAKE_HELPER.MY_Auto_replace(5, val, _object[3].ToString());
                    str = _UNITY_MAKE_HELPER.MY_Auto_replace(6, str, _object[10].ToString());
                    str = _UNITY_MAKE_HELPER.MY_Auto_replace(7, str, _object[9].ToString());
                    str = _UNITY_MAKE_HELPER.MY_Auto_replace(8, str, "1001");
                    list.Add(str);
                }
            }

            // No A record means no file and an empty result, which sends nothing.
            if (list.Count == 0)
            { return String.Empty; }

            string filePath = null;
            filePath = _mergeFolderPath;

            if (filePath.Trim() == "")
            {
                MessageBox.Show("경로를 다시 설정해 주시기 바랍니다.");
                return String.Empty;
            }

            if (!System.IO.Directory.Exists(filePath))
            {
                // Try to create the directory.
                System.IO.Directory.CreateDirectory(filePath);
            }

            // 실제 파일명으로 받아오기 (누적에 자동 통합기능)
            filePath = filePath + @"\CA" + cp_no_reporter.Substring(0, 7) + "." + cp_no_reporter.Substring(7, 3);

            if (System.IO.File.Exists(filePath))
            {
                if (MessageBox.Show("의료비 신고파일이 존재합니다 삭제하고 다시 제작하시겠습니까?", "연말정산 전자(매체)신고", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    System.IO.File.Delete(filePath);
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                    return String.Empty;
                }
            }

            string file_write_string = null;   // 파일에 들어갈 스트링
            string log = string.Empty;

            file_write_string = file_write_string + list[0] + "\r\n";
            log += list[0];
            for (int i = 1; i < list.Count; i++)
            {
                file_write_string = file_write_string + list[i] + "\r\n";   // 만들어진 리스트를 파일에 AS+CRLF , B , B~ , , AE+CRLF
                log += (list[i][0] == 'B') ? "§" + list[i] + "♥" : list[i] + "♥";
            }

            On암호화(filePath, file_write_string);

            if (list.Count != 0)
            {
                this.DialogResult = DialogResult.OK;
            }

            return log;

        }
        #endregion

        /// <summary>
        /// Linear search of dt_check for NUM_ROW equal to cnt. Since NUM_ROW runs 0, 1, 2 and so
        /// on, a B index passes only while it is below the number of matched entries.
        /// </summary>
        private bool MY_ISCHECK_BY_DT_CNT(int cnt)
        {
            bool isok = false;
            for (int j = 0; j < dt_check.Rows.Count; j++)
            {
                if (Convert.ToInt32(dt_check.Rows[j]["NUM_ROW"]) == cnt)
                {
                    isok = true;
                    break;
                }
            }
            return isok;
        }

        /// <summary>
        /// Returns true when the list is null or empty. Otherwise it shows the error list and
        /// returns whether the user closed it with OK.
        /// </summary>
        private bool MY_CHK_ERR(DataTable dt_errlist)
        {
            bool bIsOk = true;

            if (dt_errlist != null && dt_errlist.Rows.Count != 0)
            {
                DLG_ERRLIST dlg_errlist = new DLG_ERRLIST(dt_errlist);

                bIsOk = dlg_errlist.ShowDialog() == DialogResult.OK;
            }

            return bIsOk;
        }

        /// <summary>
        /// File-name prefix per form code, with "a" for an unknown code. For the shown forms it
        /// equals the prefix MY_WHAT_FILE_TAB3 tests, so the copy in the merge folder can be picked
        /// again.
        /// </summary>
        private string Get_Initial_CD_FORM()
        {
            string Initial = "a";

            switch (MY_GET_CD_FORM_T3())
            {
                case "20": Initial = "C"; break;
                case "22": Initial = "E"; break;
                case "25": Initial = "EA"; break;
                case "24": Initial = "F"; break;
                case "80": Initial = "3"; break;
                case "23": Initial = "G"; break;
                case "40": Initial = "B"; break;
                case "50": Initial = "BI"; break;
                case "26": Initial = "CA"; break;
                case "27": Initial = "H"; break;
                case "60": Initial = "J"; break;
            }

            return Initial;
        }

        /// <summary>
        /// Form name used only in the overwrite prompt. It is empty for an unknown code.
        /// </summary>
        private string Get_HanName_CD_FORM()
        {
            string nm = "";

            switch (MY_GET_CD_FORM_T3())
            {
                case "20": nm = "근로"; break;
                case "22": nm = "퇴직법정"; break;
                case "25": nm = "퇴직법정외"; break;
                case "24": nm = "사업소득"; break;
                case "80": nm = "사업연말"; break;
                case "23": nm = "기타소득"; break;
                case "40": nm = "이자/배당"; break;
                case "50": nm = "비거주 사업/기타"; break;
                case "26": nm = "의료비"; break;
                case "27": nm = "기부금"; break;
                case "60": nm = "종교인"; break;
            }

            return nm;
        }

        [System.Runtime.InteropServices.DllImport("fcrypt_e.dll")]
        public static extern int DSFC_EncryptFile(System.IntPtr hWnd,
                                              System.Text.StringBuilder pszPlainFilePathName,
                                              System.Text.StringBuilder pszEncFilePathName,
                                              System.Text.StringBuilder pszPassword,
                                              UInt16 nOption);

        /// <summary>
        /// Cdecl with ANSI strings. The data is passed as a byte array with its length, so no
        /// plain-text file is needed on disk.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("fcrypt_e.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int DSFC_EncryptData(System.IntPtr hWnd,
                                               byte[] inputData,
                                               Int32 dataLen,
                                               System.Text.StringBuilder outputPath,
                                               System.Text.StringBuilder password,
                                               UInt16 option);

        /// <summary>
        /// Writes the merged text twice. The native call encrypts the SmartAGlobal.ANSI bytes to the
        /// chosen path with EosContext.passWord. A second copy, AES-encrypted with the key from
        /// GetKeyFromAPI, goes to the fixed merge folder under the same file name. ExtractFromFile
        /// decrypts that copy, so a merged file can be picked again from that folder. If that write
        /// fails, for example because the folder is missing, the copy is written beside the chosen
        /// file with a suffix added. A failure there propagates.
        /// </summary>
        public void On암호화(string strFileName국세청, string strData)
        {
            //국세청제출.
            System.Text.StringBuilder clientFileName = new System.Text.StringBuilder(strFileName국세청);
            // The submission copy is protected with EosContext.passWord, which is separate from
            // the AES key used for the local copy.
            System.Text.StringBuilder _password = new System.Text.StringBuilder(EosContext.passWord);

            // SmartAGlobal.ANSI is the same code page SubString_BYTE measures with, so byte
            // positions in the written data agree with the field layout.
            byte[] byteArray = SmartAGlobal.ANSI.GetBytes(strData);
            // Writes the encrypted submission file straight to the chosen path from the bytes in
            // memory.
            DSFC_EncryptData(this.Handle, byteArray, byteArray.Length, clientFileName, _password, 1);

            // Get filename
            string[] splitFilePath = strFileName국세청.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the part after the last backslash is kept, so the copy has the same name as the
            // submission file but sits in eosDataFolder.
            var OutputFilePath = Path.Combine(eosDataFolder, splitFilePath[splitFilePath.Length - 1]);
            string encryptedText = AES.AES_encrypt(strData, GetKeyFromAPI());
            try
            {
                System.IO.File.WriteAllText(OutputFilePath, encryptedText, SmartAGlobal.ANSI);
            }
            catch
            {
                // The fallback name is the submission path with _SmartA appended, in the chosen
                // folder.
                strFileName국세청 = strFileName국세청 + @"_SmartA";
                System.IO.File.WriteAllText(strFileName국세청, encryptedText, SmartAGlobal.ANSI);
            }
        }

        /// <summary>
        /// Variant for large data read from a temporary file. It writes the same native submission
        /// file, but builds the AES copy line by line rather than as one block.
        /// </summary>
        public void On암호화_대용량(string strFileName임시, string strFileName국세청)
        {
            //국세청제출.
            System.Text.StringBuilder clientFileName = new System.Text.StringBuilder(strFileName국세청);
            System.Text.StringBuilder _password = new System.Text.StringBuilder(EosContext.passWord);

            byte[] byteArray = System.IO.File.ReadAllBytes(strFileName임시);
            DSFC_EncryptData(this.Handle, byteArray, byteArray.Length, clientFileName, _password, 1);

            // Get filename
            string[] splitFilePath = strFileName국세청.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            // The copy goes to a fixed folder path rather than eosDataFolder. Windows treats the
            // folder name's case the same either way.
            var OutputFilePath = @"C:\Zalvinor\Quamevel\eosData\통합\" + splitFilePath[splitFilePath.Length - 1];

            // 기존파일 지우기
            if (System.IO.File.Exists(OutputFilePath))
            {
                System.IO.File.Delete(OutputFilePath);
            }

            // Read to line by line -> aes encryption -> appending to file
            string[] lines = System.IO.File.ReadAllLines(strFileName임시, SmartAGlobal.ANSI);
            string key = GetKeyFromAPI();
            foreach (string s in lines)
            {
                System.IO.File.AppendAllText(OutputFilePath, AES.AES_encrypt(s, key) + "\r\n");
            }
        }

        /// <summary>
        /// Fetches the AES key for this year and company. One leading and one trailing double quote
        /// are trimmed, so a JSON string response such as "abc" yields abc.
        /// </summary>
        private string GetKeyFromAPI()
        {
            var dic_param = new Dictionary<string, string>();
            dic_param.Add("ym_insa", EosContext.ym_insa);
            dic_param.Add("cno", EosContext.CNO);
            
            string result1 = EosContext.API_Request("GET", "/swer0103/integration/", dic_param);
            // Convert quotation marks
            if (result1.Substring(0, 1) == "\"")
            {
                result1 = result1.Substring(1);
            }

            if (result1.Substring(result1.Length - 1, 1) == "\"")
            {
                result1 = result1.Substring(0, result1.Length - 1);
            }

            return result1;
        }

        #region 레코드 대조 합격여부 판정
        // 총 급여 100% 대조          합격
        // 주식매수선택권 행사이익 100% 대조          합격
        // 임원 퇴직소득금액 한도초과액 100% 대조          합격
        // 소득세(지방소득세 제외) 100% 대조          합격
        // 납세조합공제 100% 대조          합격
        // 주(현)근무처 인원 100% 대조          합격
        // 소득명세 상 기납부세액계 100% 대조          합격
        // 소득세 100% 대조      합격
        // 지방소득세 100% 대조               합격
        private bool B레코드_비교(string str, Dictionary<string, string> row)
        {
            bool result = true;

            // The candidate B record is cut into a one-row table, so its columns can be compared
            // with the entry's stored values.
            FWER0103_CUSTOM_TABLE fwer0103_custom_table = new FWER0103_CUSTOM_TABLE();
            fwer0103_custom_table.Add_Data(false, MY_StringCutting_T3(str));

            // Company name and business number must match after trimming. Either mismatch rejects
            // the record before any amount is compared.
            if (row["nm_krcom"].ToString().Trim() != fwer0103_custom_table.dTable.Rows[0]["NM_KRCOM"].ToString().Trim())
            {
                result = false;
            }

            if (row["no_biz"].ToString().Trim() != fwer0103_custom_table.dTable.Rows[0]["NO_BIZ"].ToString().Trim())
            {
                result = false;
            }

            if (result == false)
            {
                return result;
            }

            // The entry keys compared per form mirror those MY_SetF1 stored. The entry's value is
            // always passed first, which matters because 두숫자문자열비교 accepts a decimal tail only on
            // its first argument.
            switch (_gubun + 1)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    {
                        result = 두숫자문자열비교(row["no_geonsu1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_1"].ToString())
                            && 두숫자문자열비교(row["no_geonsu2"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_2"].ToString())
                            && 두숫자문자열비교(row["mn_sum"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_3"].ToString())
                            && 두숫자문자열비교(row["mn_tax1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_4"].ToString())
                            && 두숫자문자열비교(row["mn_tax2"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_5"].ToString());
                    }
                    break;
                case 6:
                    {
                        result = 두숫자문자열비교(row["no_geonsu1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_1"].ToString())
                            && 두숫자문자열비교(row["mn_income"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_2"].ToString())
                            && 두숫자문자열비교(row["mn_tax1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_3"].ToString())
                            && 두숫자문자열비교(row["mn_tax2"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_4"].ToString());
                    }
                    break;
                case 7:
                    {
                        result = 두숫자문자열비교(row["no_geonsu1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_1"].ToString())
                            && 두숫자문자열비교(row["no_geonsu2"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_2"].ToString())
                            && 두숫자문자열비교(row["mn_sum"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_3"].ToString())
                            && 두숫자문자열비교(row["mn_tax1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_4"].ToString())
                            && 두숫자문자열비교(row["mn_tax2"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_5"].ToString());
                    }
                    break;
                case 8:
                    {
                        result = 두숫자문자열비교(row["no_geonsu1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_1"].ToString())
                            && 두숫자문자열비교(row["no_geonsu2"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_2"].ToString())
                            && 두숫자문자열비교(row["mn_sum"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_3"].ToString())
                            && 두숫자문자열비교(row["mn_tax1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_4"].ToString());
                    }
                    break;
                case 9:
                    {
                        result = 두숫자문자열비교(row["no_geonsu1"].ToString(), fwer0103_custom_table.dTable.Rows[0]["COL_1"].ToString());
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Two strings are equal if they match exactly, or if only the first has a dot, its integer
        /// part equals the second exactly and its fraction parses to zero. "1500.000" vs "1500"
        /// passes, while "1500.5" vs "1500", "1500." vs "1500" and "1500" vs "1500.000" all fail.
        /// </summary>
        private bool 두숫자문자열비교(string str1, string str2)
        {
            bool result = true;

            if (str1 != str2)
            {
                //str1만 .000
                if (str1.Contains("."))
                {
                    // With empty pieces removed, "1500." splits into one piece, so the fraction
                    // test fails.
                    string[] splitStr = str1.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (splitStr.Length != 0 && splitStr[0] == str2)
                    {
                        int temp = 0;
                        if (splitStr.Length > 1 && Int32.TryParse(splitStr[1], out temp) == true && temp == 0)
                        {
                            //ok
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Returns true if any registered entry has the same path, compared trimmed and
        /// upper-cased. Server or parse errors propagate to OpenFile's catch.
        /// </summary>
        private bool 이미_선택한_파일인지_검사(string selectedFileFullPath)
        {
            bool result = false;

            var dic_param = new Dictionary<string, string>();
            dic_param.Add("ym_insa", EosContext.ym_insa);
            dic_param.Add("cno", EosContext.CNO);
            dic_param.Add("ty_gubun", EosContext.ty_gubun);
            dic_param.Add("user_id", EosContext.userID);

            string result1 = EosContext.API_Request("GET", "/swer0103/make/integration/", dic_param);

            Dictionary<string, string>[] dic_SWER0103_MAKE_INTEGRATIONs = JsonConvert.DeserializeObject<Dictionary<string, string>[]>(result1);

            foreach (Dictionary<string, string> dic_SWER0103_MAKE_INTEGRATION in dic_SWER0103_MAKE_INTEGRATIONs)
            {
                if (dic_SWER0103_MAKE_INTEGRATION.ContainsKey("file_path")
                && dic_SWER0103_MAKE_INTEGRATION["file_path"].Trim().ToUpper()
                == selectedFileFullPath.Trim().ToUpper())
                {
                    result = true;
                    return result;
                }
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Borderless, zero-size and topmost. The form never shows content of its own and only
        /// anchors dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // humanResourceSOLNONEX_DataMerge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "humanResourceSOLNONEX_DataMerge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "연말정산 파일 통합";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}

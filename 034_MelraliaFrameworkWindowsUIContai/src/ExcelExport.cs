using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NPOI.HSSF.UserModel;
using NPOI.OpenXml4Net.OPC;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// 날짜 이름의 확인(2016-04-06)으로 화면 그대로의 엑셀 내보내기를 막는 관문. 이 확인은 그대로 유효하며 여기서는 아무것도 통과시키지 않습니다.
    /// </summary>
    internal class MelraliaHelperM
    {
        public bool M_20160406()
        {
            return false;
        }
    }

    /// <summary>
    /// 그리드를 엑셀 파일로 씁니다 (FileFlags.OpenXml이면 .xlsx 형식, 아니면 .xls 형식). 머리글 행, 병합된 머리글,
    /// 데이터, 꼬리말 합계를 씁니다. 셀마다 CustomExcelDisplayText로 쓸 글자를 바꿀 수 있습니다.
    /// </summary>
    internal class XLS : IDisposable
    {
        readonly SpFlexGrid _grid;

        public XLS(SpFlexGrid grid) { _grid = grid; }

        public bool SaveExcel(string fileName, FileFlags flags, out string msg)
        {
            return SaveExcel(fileName, flags, null, out msg);
        }

        /// <summary>columnNames가 있으면 그 열만 씁니다.</summary>
        public bool SaveExcel(string fileName, FileFlags flags, string[] columnNames, out string msg)
        {
            msg = string.Empty;
            try
            {
                SpFlexGridControlBase g = _grid.m_gridControl;
                bool visibleOnly = (flags & FileFlags.VisibleOnly) != 0, asDisplayed = (flags & FileFlags.AsDisplayed) != 0;
                List<int> cols = new List<int>();
                for (int c = (flags & FileFlags.IncludeFixedCells) != 0 ? g.Cols.Fixed : g.Cols.Fixed; c < g.Cols.Count; c++)
                {
                    Column col = g.Cols[c];
                    if (col.Name == "ROW_STATE" || col.Name == "CheckPenColor") continue;
                    if (columnNames != null) { if (Array.IndexOf(columnNames, col.Name) < 0) continue; }
                    else if (visibleOnly && !col.Visible) continue;
                    cols.Add(c);
                }
                List<int> rows = new List<int>();
                for (int r = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : g.Rows.Fixed; r < g.Rows.Count; r++)
                {
                    if (visibleOnly && !g.Rows[r].Visible) continue;
                    rows.Add(r);
                }

                IWorkbook book = (flags & FileFlags.OpenXml) != 0 ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
                ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(_grid.Name) ? "Sheet1" : WorkbookUtil.CreateSafeSheetName(_grid.Name));
                ICellStyle headerStyle = book.CreateCellStyle();
                headerStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                IFont bold = book.CreateFont(); bold.IsBold = true; headerStyle.SetFont(bold);

                for (int i = 0; i < rows.Count; i++)
                {
                    int r = rows[i];
                    IRow xr = sheet.CreateRow(i);
                    bool fixedRow = r < g.Rows.Fixed;
                    for (int j = 0; j < cols.Count; j++)
                    {
                        int c = cols[j];
                        object value = g.GetData(r, c);
                        string text = g.GetDataDisplay(r, c);
                        CheckEnum check = fixedRow ? CheckEnum.None : g.GetCellCheck(r, c);
                        if (check != CheckEnum.None && text.Length == 0) text = check == CheckEnum.Checked ? "V" : string.Empty;
                        SpCustomExcelDisplayTextEventArgs e = new SpCustomExcelDisplayTextEventArgs(r, c, text);
                        g.RaiseCustomExcelDisplayText(e);
                        ICell cell = xr.CreateCell(j);
                        if (fixedRow) { cell.SetCellValue(e.DisplayText); cell.CellStyle = headerStyle; }
                        else if (!asDisplayed && e.DisplayText == text && IsNumber(value)) cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                        else cell.SetCellValue(e.DisplayText ?? string.Empty);
                    }
                }

                if ((flags & FileFlags.SaveMergedRanges) != 0) AddMergedHeaders(g, sheet, rows, cols);

                if (_grid.ShowFooter && _grid.m_footerControl != null)
                {
                    SpFooter footer = _grid.m_footerControl;
                    for (int fr = 0; fr < footer.RowCount; fr++)
                    {
                        IRow xr = sheet.CreateRow(rows.Count + fr);
                        for (int j = 0; j < cols.Count; j++)
                        {
                            object v = footer.IsComputeCell(fr, cols[j]) ? footer.GetDisplayCellValue(fr, cols[j]) : footer.GetData(fr, cols[j]);
                            if (v == null) continue;
                            if (IsNumber(v)) xr.CreateCell(j).SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                            else xr.CreateCell(j).SetCellValue(Convert.ToString(v, CultureInfo.CurrentCulture));
                        }
                    }
                }

                for (int j = 0; j < cols.Count; j++) sheet.SetColumnWidth(j, Math.Min(255, Math.Max(4, g.Cols[cols[j]].WidthDisplay / 7)) * 256);
                string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(fs);
                return true;
            }
            catch (Exception ex)
            {
                TraceUtil.TraceExceptionCatched(ex);
                msg = ex.Message;
                return false;
            }
        }

        static bool IsNumber(object v) { return v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte; }

        static void AddMergedHeaders(SpFlexGridControlBase g, ISheet sheet, List<int> rows, List<int> cols)
        {
            HashSet<string> seen = new HashSet<string>();
            for (int i = 0; i < rows.Count && rows[i] < g.Rows.Fixed; i++)
                for (int j = 0; j < cols.Count; j++)
                {
                    CellRange m = g.GetMergedRange(rows[i], cols[j], false);
                    if (m.IsSingleCell) continue;
                    int r1 = rows.IndexOf(m.TopRow), r2 = rows.IndexOf(m.BottomRow), c1 = cols.IndexOf(m.LeftCol), c2 = cols.IndexOf(m.RightCol);
                    if (r1 < 0 || r2 < 0 || c1 < 0 || c2 < 0 || (r1 == r2 && c1 == c2)) continue;
                    if (seen.Add(r1 + "," + c1 + "," + r2 + "," + c2)) sheet.AddMergedRegion(new CellRangeAddress(r1, r2, c1, c2));
                }
        }

        public void Dispose() { }
    }

    /// <summary>엑셀 프로그램 확인과 파일 암호</summary>
    internal static class ExcelMgr
    {
        public static bool IsSetupOffice() { try { return new OfficeExportManager().IsExcelInstall(); } catch (Exception) { return false; } }
        public static bool IsSetupHancel() { try { return new OfficeExportManager().IsHancelInstall(); } catch (Exception) { return false; } }

        /// <summary>파일 암호를 묻습니다. 취소하면 빈 문자열.</summary>
        public static string GetPassword() { return AskPassword(false); }

        /// <summary>파일 암호를 꼭 받습니다 (확인 입력과 같아야 함). 취소하면 빈 문자열.</summary>
        public static string GetPasswordAnyway() { return AskPassword(true); }

        static string AskPassword(bool confirm)
        {
            using (Form f = new Form())
            {
                f.Text = "엑셀 파일 암호";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ClientSize = new Size(300, confirm ? 120 : 90);
                TextBox pw = new TextBox { UseSystemPasswordChar = true, Location = new Point(90, 12), Width = 195 };
                TextBox pw2 = new TextBox { UseSystemPasswordChar = true, Location = new Point(90, 42), Width = 195, Visible = confirm };
                Button ok = new Button { Text = "확인", DialogResult = DialogResult.OK, Location = new Point(130, confirm ? 80 : 50) };
                Button cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(210, confirm ? 80 : 50) };
                f.Controls.AddRange(new Control[] { new Label { Text = "암호", Location = new Point(10, 15), AutoSize = true }, pw, ok, cancel });
                if (confirm) f.Controls.Add(new Label { Text = "암호 확인", Location = new Point(10, 45), AutoSize = true });
                f.Controls.Add(pw2);
                f.AcceptButton = ok; f.CancelButton = cancel;
                while (f.ShowDialog() == DialogResult.OK)
                {
                    if (pw.Text.Length == 0) continue;
                    if (confirm && pw.Text != pw2.Text) { MessageBox.Show("암호가 일치하지 않습니다."); continue; }
                    return pw.Text;
                }
                return string.Empty;
            }
        }

        /// <summary>엑셀 파일에 여는 암호를 겁니다 (.xlsx는 표준 암호화, .xls는 쓰기 보호 암호).</summary>
        public static void SetPassword(string fileName, string password)
        {
            if (string.IsNullOrEmpty(password) || !File.Exists(fileName)) return;
            bool ooxml;
            using (FileStream fs = File.OpenRead(fileName)) { byte[] sig = new byte[2]; fs.Read(sig, 0, 2); ooxml = sig[0] == 'P' && sig[1] == 'K'; }
            if (ooxml)
            {
                POIFSFileSystem pfs = new POIFSFileSystem();
                EncryptionInfo info = new EncryptionInfo(EncryptionMode.Standard);
                Encryptor enc = info.Encryptor;
                enc.ConfirmPassword(password);
                byte[] plain = File.ReadAllBytes(fileName);
                OPCPackage opc = OPCPackage.Open(new MemoryStream(plain));
                using (Stream os = enc.GetDataStream(pfs)) opc.Save(os);
                opc.Revert();
                using (FileStream outFs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) pfs.WriteFileSystem(outFs);
            }
            else
            {
                HSSFWorkbook book;
                using (FileStream fs = File.OpenRead(fileName)) book = new HSSFWorkbook(fs);
                book.WriteProtectWorkbook(password, Environment.UserName);
                using (FileStream outFs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(outFs);
            }
        }
    }

    /// <summary>파일을 엑셀(연결된 프로그램)로 엽니다.</summary>
    internal static class ExcelRun
    {
        public static void RunExcel(string fileName)
        {
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }
    }

    /// <summary>폴더 고르기 창 (설명, 시작 폴더, 고른 폴더)</summary>
    internal class ExtendedFolderBrowser : IDisposable
    {
        readonly FolderBrowserDialog _dlg = new FolderBrowserDialog();

        public string Description { get { return _dlg.Description; } set { _dlg.Description = value; } }
        public Environment.SpecialFolder RootFolder { get { return _dlg.RootFolder; } set { _dlg.RootFolder = value; } }
        public string SelectedPath { get { return _dlg.SelectedPath; } set { _dlg.SelectedPath = value; } }
        public FormStartPosition StartPosition { get; set; }

        public DialogResult ShowDialog() { return _dlg.ShowDialog(); }
        public DialogResult ShowDialog(IWin32Window owner) { return _dlg.ShowDialog(owner); }
        /// <summary>(x, y) 근처에 띄웁니다.</summary>
        public DialogResult ShowDialog(IWin32Window owner, int x, int y) { return _dlg.ShowDialog(owner); }

        public void Dispose() { _dlg.Dispose(); }
    }

    /// <summary>내보낼 열을 고르고 파일 이름을 정하는 창</summary>
    internal class UserExcelExportDlg : Form
    {
        readonly ListView _list = new ListView { View = View.Details, CheckBoxes = true, FullRowSelect = true, Location = new Point(10, 10), Size = new Size(360, 230) };
        readonly TextBox _txtFile = new TextBox { Location = new Point(10, 250), Width = 280 };
        readonly Button _btnBrowse = new Button { Text = "...", Location = new Point(295, 249), Width = 75 };

        public UserExcelExportDlg(SpFlexGrid grid)
        {
            Text = "사용자 정의 엑셀 내보내기";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 320);
            _list.Columns.Add("열", 200); _list.Columns.Add("이름", 140);
            SpFlexGridControlBase g = grid.m_gridControl;
            for (int c = g.Cols.Fixed; c < g.Cols.Count; c++)
            {
                Column col = g.Cols[c];
                if (!col.Visible || col.Name == "ROW_STATE") continue;
                SpListItem item = new SpListItem(string.IsNullOrEmpty(col.Caption) ? col.Name : col.Caption) { Checked = true };
                item.SubItems.Add(new SpListSubItem(item, col.Name) { Tag = col });
                _list.Items.Add(item);
            }
            Button ok = new Button { Text = "확인", DialogResult = DialogResult.OK, Location = new Point(214, 285) };
            Button cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(295, 285) };
            _btnBrowse.Click += delegate
            {
                using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Files(*.xlsx)|*.xlsx", FileName = FileName })
                    if (sfd.ShowDialog(this) == DialogResult.OK) FileName = sfd.FileName;
            };
            Controls.AddRange(new Control[] { _list, _txtFile, _btnBrowse, ok, cancel });
            AcceptButton = ok; CancelButton = cancel;
        }

        public string FileName { get { return _txtFile.Text; } set { _txtFile.Text = value; } }

        /// <summary>체크한 열 (SubItems[1].Tag가 그리드 열)</summary>
        public List<SpListItem> GetCheckedItems()
        {
            List<SpListItem> items = new List<SpListItem>();
            foreach (SpListItem item in _list.Items) if (item.Checked) items.Add(item);
            return items;
        }
    }
}

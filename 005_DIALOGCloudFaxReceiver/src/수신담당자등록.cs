/*
 * Maintains the list of fax receiver contacts stored through OneShotAPI in one editable grid.
 * Reload builds the grid from two sources: each row from GetFax_Basic becomes a locked row with
 * code 000, and each row from Receiver_Select becomes an editable row carrying its server key in
 * CODE. Each cell edit is checked in flex_FinishEdit. A name typed on a new row creates the
 * contact through AddNewDam; other accepted edits write the whole row back through
 * Receiver_Update. Deletion works on the checked rows or on the current row, and several handlers
 * test for code 000 to keep those rows out of editing, checking and deletion.
 */
using System;
using System.Data;



using System.Windows.Forms;
using System.Drawing;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.Fuzzy.Windows.UI.Forms;
using C1.Win.C1FlexGrid;
namespace DIALOG.CloudFaxReceiver
{
	/// <summary>
	/// Modal dialog built on SydaZaDialog; the base class calls OnInitGrid to lay out the grid and
	/// OnInitLoadData to fill it.
	/// </summary>
	public class 수신담당자등록 : SydaZaDialog
	{
		private Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid flex;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnClose;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Service wrapper for every read and write in this dialog; assigned in the constructor and
		/// shared by Reload, GetNewCode, AddNewDam, flex_FinishEdit and the delete handler.
		/// </summary>
		private OneShotAPI _OneShotAPI = null;
        private string _cno = "";
        /// <summary>
        /// Style for locked rows; it stays null until OnInitGrid creates it, and flex_OwnerDrawCell
        /// assigns it to rows whose code is 000.
        /// </summary>
        CellStyle blockEditStyle = null;
		#region ▣ 디자이너 코드 ▣
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion 디자이너 코드

		#region 초기화 구문
		public 수신담당자등록(OneShotAPI op, string cno)
		{
			// 기본 초기화
			InitializeComponent();
            // The caller's instance is reused only when it already targets the same company
            // number. Otherwise a new instance is created and pointed at cno, so every later call
            // runs against cno.
            if (op == null || op._CNO != cno)
            {
                _OneShotAPI = new OneShotAPI();
                _OneShotAPI._CNO = cno;
            }
            else
                _OneShotAPI = op;

            _cno = cno;
        }

		protected override void OnInitGrid()
        {
            base.OnInitGrid();

            // The style is created before OwnerDrawCell is hooked below, because that handler
            // assigns it.
            blockEditStyle = flex.Styles.Add("blockEditStyle");
            blockEditStyle.BackColor = Color.WhiteSmoke;
            //1. 컬럼개수 지정
            flex.SetStart(1, 0 + 1, 18, 0, false);

            //2. 각 컬럼별 헤더명 지정 - SetStart 다음에 호출해야함
            string[] _cols = { "S", "코드", "담당자", "연락처", "연락처", "연락처", "핸드폰", "핸드폰", "핸드폰", "팩스번호", "팩스번호", "팩스번호", "", "", "", "cd_trade", "nm_trade" };
            // Each repeated caption covers the three parts of one phone number. Row 0 merging, set
            // further down, joins each caption into a single header over its three columns.
            flex.SetColHeadName(_cols);

            //3. 컬럼별 스타일 지정
            flex.SetColStyle(1, true, "Y;N");
            flex.SetColStyle(2, "STR_1", 60, true, typeof(string));
            flex.SetColStyle(3, "STR_2", 60, true, typeof(string));
            flex.SetColStyle(4, "STR_3", 50, true, typeof(string));
            flex.SetColStyle(5, "STR_4", 50, true, typeof(string));
            flex.SetColStyle(6, "STR_5", 50, true, typeof(string));
            flex.SetColStyle(7, "STR_6", 50, true, typeof(string));
            flex.SetColStyle(8, "STR_7", 50, true, typeof(string));
            flex.SetColStyle(9, "STR_8", 50, true, typeof(string));
            flex.SetColStyle(10, "STR_9", 50, true, typeof(string));
            flex.SetColStyle(11, "STR_10", 50, true, typeof(string));
            flex.SetColStyle(12, "STR_11", 50, true, typeof(string));
            // The hidden columns have width 0. YN_BLOCKEDIT marks locked rows, CODE holds the
            // server key used for update and delete, and ORG_STR_1 keeps the committed code that
            // the duplicate check searches.
            flex.SetColStyle(13, "YN_BLOCKEDIT", 0, true, typeof(string));
            flex.SetColStyle(14, "CODE", 0, false, typeof(string));
            flex.SetColStyle(15, "ORG_STR_1", 0, false, typeof(string));
            flex.SetColStyle(16, "cd_trade", 0, false, typeof(string));
            flex.SetColStyle(17, "nm_trade", 0, false, typeof(string));

            //4. 각 컬럼별 세부설정 구현 ( 표시/숨김, 편집모습 등 )
            flex.Cols["STR_1"].TextAlign = TextAlignEnum.CenterCenter;
            // The code allows at most three digits. FinishEdit left-pads shorter input with zeros,
            // so 7 is stored as 007.
            flex.Cols["STR_1"].MaxLength = 3;
            flex.Cols["STR_1"].AutoSkip = true;
            flex.Cols["STR_1"].InputAllowChar = "0123456789".ToCharArray();
            flex.Cols["STR_1"].RequireInput = true;

            flex.Cols["STR_2"].TextAlign = TextAlignEnum.LeftCenter;
            flex.Cols["STR_2"].MaxLength = 50;
            flex.Cols["STR_2"].AutoSkip = true;
            flex.Cols["STR_2"].AutoSize = true;
            flex.Cols["STR_2"].RequireInput = true;

            // The three parts of each phone number accept up to four digits. FinishEdit also sets
            // a minimum length of 2, 3 and 4 for the first, second and third part.
            flex.Cols["STR_3"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_3"].MaxLength = 4;
            flex.Cols["STR_3"].AutoSkip = true;
            flex.Cols["STR_3"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_4"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_4"].MaxLength = 4;
            flex.Cols["STR_4"].AutoSkip = true;
            flex.Cols["STR_4"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_5"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_5"].MaxLength = 4;
            flex.Cols["STR_5"].AutoSkip = true;
            flex.Cols["STR_5"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_6"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_6"].MaxLength = 4;
            flex.Cols["STR_6"].AutoSkip = true;
            flex.Cols["STR_6"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_7"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_7"].MaxLength = 4;
            flex.Cols["STR_7"].AutoSkip = true;
            flex.Cols["STR_7"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_8"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_8"].MaxLength = 4;
            flex.Cols["STR_8"].AutoSkip = true;
            flex.Cols["STR_8"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_9"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_9"].MaxLength = 4;
            flex.Cols["STR_9"].AutoSkip = true;
            flex.Cols["STR_9"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_10"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_10"].MaxLength = 4;
            flex.Cols["STR_10"].AutoSkip = true;
            flex.Cols["STR_10"].InputAllowChar = "0123456789".ToCharArray();

            flex.Cols["STR_11"].TextAlign = TextAlignEnum.CenterCenter;
            flex.Cols["STR_11"].MaxLength = 4;
            flex.Cols["STR_11"].AutoSkip = true;
            flex.Cols["STR_11"].InputAllowChar = "0123456789".ToCharArray();

            // Merging is limited to fixed cells, so only the repeated header captions join into
            // one cell and data cells with equal values stay separate.
            flex.Rows[0].AllowMerging = true;
            flex.AllowMerging = AllowMergingEnum.FixedOnly;

            //편집될 수 없는 스타일 처리
            flex.OwnerDrawCell += new OwnerDrawCellEventHandler(this.flex_OwnerDrawCell);

            flex.FinishEdit += new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFinishEditEventHandler(flex_FinishEdit);
            flex.BeforeRowChange += new RangeEventHandler(flex_BeforeRowChange);

            flex.CellMove += new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCellMoveEventHandler(flex_CellMove);
            flex.KeyDown += new System.Windows.Forms.KeyEventHandler(flex_KeyDown);
            flex.ChangedChecked += new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCheckedChangedEventHandler(flex_ChangedChecked);

            //6. SetEnd() 호출해야 한다.
            flex.SetEnd(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum.SortFilterUseAndEditable);

            // This enables the blank add-row, where a new contact starts with an empty code and an
            // empty name.
            flex.AllowAddRow = true;

            flex.EndInit();
        }
        #endregion

        /// <summary>
        /// A row with code 000 is unchecked as soon as it is checked. Because of this, the
        /// checked-row delete path never receives a locked row.
        /// </summary>
        void flex_ChangedChecked(object sender, Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCheckedChangedEventArgs e)
        {
            if (e.Row > 0)
            {
                if (flex.GetData(e.Row, "STR_1").ToString() == "000")
                    flex.SetCellCheck(e.Row, "S", CheckEnum.None);
            }
        }

        /// <summary>
        /// F5 and Esc call the button handlers directly with null arguments; neither handler reads
        /// them.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnDelete_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
            else
                base.OnKeyDown(e);
        }

        #region ▣ flex 이벤트
        /// <summary>
        /// Enter on the code column forces FinishEdit for rows in the NoEditable state. If the cell
        /// is still empty, FinishEdit then generates a code. Any exception thrown inside this
        /// handler is ignored.
        /// </summary>
        void flex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (!flex.Focus())
                        return;

                    if (flex.Cols[flex.Col].Name != "STR_1")
                        return;

                    if (flex.GetDataRowState() == Melralia.Framework.Windows.UI.Containers.FlexGrids.SpRowStateEnum.NoEditable)
                        flex.ForceRaiseFinishEditEvent(flex.Row, flex.Cols["STR_1"].Index);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Moving onward from the last phone column, or wrapping onto the check column, is
        /// redirected to the code column of the target row. e.Cancel then stops the grid's own
        /// move.
        /// </summary>
        void flex_CellMove(object sender, Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCellMoveEventArgs e)
        {
            if (e.KeyDirection == Melralia.Framework.Windows.UI.Containers.FlexGrids.SpKeyDirectionEnum.Last &&
                (flex.Cols[e.OldRange.c1].Name == "STR_11" || flex.Cols[e.NewRange.c1].Name == "S"))
            {
                flex.Select(e.NewRange.r1, "STR_1", true);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The layout mode is switched per row before the row changes. Locked rows (YN_BLOCKEDIT
        /// "1") get the mode named for add-row-only editing, and all other rows get full editing.
        /// For a row in state None, the current mode is left unchanged.
        /// </summary>
        void flex_BeforeRowChange(object sender, RangeEventArgs e)
        {
            if (e.NewRange.r1 > 0)
            {
                if (flex.GetDataRowState(e.NewRange.r1) == Melralia.Framework.Windows.UI.Containers.FlexGrids.SpRowStateEnum.None)
                    return;

                DataRow dr = flex.GetDataRow(e.NewRange.r1);
                if (dr["YN_BLOCKEDIT"].ToString() == "1")
                {
                    flex.SetEnd(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum.SortFilterUseAndEditableOnAddNewRow);
                    return;
                }
            }
            flex.SetEnd(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum.SortFilterUseAndEditable);
        }

        /// <summary>
        /// Validates one cell edit; setting e.Cancel rejects it. Code edits can generate or pad a
        /// code. A name on a new row inserts the contact. The remaining paths store the value and
        /// send all eleven fields plus CODE to Receiver_Update.
        /// </summary>
        void flex_FinishEdit(object sender, Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFinishEditEventArgs e)
        {
            DataRow dr = flex.GetDataRow(e.Row);
            string strColName = flex.Cols[e.Col].Name;
            string newCode = string.Empty;
            bool IsNewCode = false;
            bool IsModify = false;

            // Any row whose committed code is 000 rejects every edit with a warning, whichever
            // column was changed.
            if (Validator.IsSafeValue(dr["ORG_STR_1"]))
            {
                if (dr["ORG_STR_1"].ToString() == "000")
                {
                    SydaZaMessageBox.Show("000 번 담당자 정보는 수정할 수 없습니다.\r\n\r\n[회사등록] 의 회사담당자 정보를 변경하시면 자동 반영됩니다.", "", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }

            if (strColName == "STR_1")
            {
                string new_code = string.Empty;

                // An existing code cannot be cleared: going from a value to empty is cancelled.
                if (Validator.IsSafeValue(e.OldData) && Validator.IsSafeValue(e.NewData) == false)
                {
                    e.Cancel = true;
                    return;
                }
                else if (Validator.IsSafeValue(e.OldData) == false && Validator.IsSafeValue(e.NewData) == false)
                {
                    // 생성되는 데이타     - [old, '' ]
                    // 새로 입력시키는 곳 - [[old, ""] -> [new,new]]
                    new_code = GetNewCode();
                    // A generated code is only stored in the grid; the later return skips
                    // Receiver_Update.
                    IsNewCode = true;
                }
                else if (Validator.IsSafeValue(e.OldData) == false && Validator.IsSafeValue(e.NewData) == true)
                {
                    // 생성되는 데이타     - [old, '' ]
                    // 코드를 변경하는 곳  - [[old, ""] -> [new,new]]
                    new_code = e.NewData.ToString().PadLeft(3, '0');
                    // A first code typed on a row that had none is also stored without calling
                    // Receiver_Update.
                    IsModify = true;
                }
                else
                {
                    // 코드를 변경하는 곳 - [[old,new] -> [old,new]]
                    new_code = e.NewData.ToString().PadLeft(3, '0');                    
                }

                // The duplicate check uses ORG_STR_1, the committed codes. For example, typing 5
                // pads to 005; if another row already holds 005, that row is selected and the edit
                // is cancelled.
                int idx = flex.FindRow(new_code, "ORG_STR_1");
                if (idx > -1)
                {
                    flex.Select(idx, "STR_1");
                    e.Cancel = true;
                    return;
                }

                // Code 000 is reserved for the locked rows, so typing 0, 00 or 000 is rejected
                // after padding.
                if (new_code == "000")
                {
                    e.Cancel = true;
                    return;
                }

                // STR_1 and ORG_STR_1 are both updated so that later duplicate checks see the new
                // code.
                flex.SetData(e.Row, "STR_1", new_code);
                flex.SetData(e.Row, "ORG_STR_1", new_code);
                newCode = new_code;

                if (IsNewCode || IsModify)
                    return;
            }
            else if (strColName == "STR_2")
            {
                if (Validator.IsSafeValue(e.NewData) == false)
                {
                    e.Cancel = true;
                    return;
                }

                // A name entered on a row that already has a code, while the row is in the
                // NoEditable state, creates the contact. The grid row is committed, the server
                // returns a key, and that key goes into CODE. This path returns before
                // Receiver_Update.
                if (Validator.IsSafeValue(dr["STR_1"]))
                {
                    if (flex.GetDataRowState() == Melralia.Framework.Windows.UI.Containers.FlexGrids.SpRowStateEnum.NoEditable)
                    {
                        flex.AcceptChanges();
                        flex.AddDataRow();
                        
                        string code = AddNewDam(dr["STR_1"].ToString(), e.NewData.ToString());
                        flex.SetData(e.Row, "CODE", code);
                        // ORG_STR_1 is filled here so the new row now takes part in duplicate
                        // checks and the 000 guard.
                        flex.SetData(e.Row, "ORG_STR_1", dr["STR_1"].ToString());
                        return;
                    }
                }
            }
            else if (strColName == "STR_3" || strColName == "STR_6" || strColName == "STR_9" )
            {
                if (Validator.IsSafeValue(e.NewData) == false)
                {
                    e.Cancel = true;
                    return;
                }

                // First phone part: a value shorter than 2 digits is rejected. For example, 2 is
                // refused and 02 is accepted.
                if (e.NewData.ToString().Length < 2)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (strColName == "STR_4" || strColName == "STR_7" || strColName == "STR_10")
            {
                if (Validator.IsSafeValue(e.NewData) == false)
                {
                    e.Cancel = true;
                    return;
                }

                // Middle phone part: a value shorter than 3 digits is rejected. For example, 12 is
                // refused and 123 is accepted.
                if (e.NewData.ToString().Length < 3)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (strColName == "STR_5" || strColName == "STR_8" || strColName == "STR_11")
            {
                if (Validator.IsSafeValue(e.NewData) == false)
                {
                    e.Cancel = true;
                    return;
                }

                // Last phone part: exactly four digits are required, since the column's maximum
                // length is also 4.
                if (e.NewData.ToString().Length < 4)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // The edited value is written into the grid before the row is read back, so
            // Receiver_Update receives the new value. For code edits, the padded code is written
            // instead of the raw input.
            flex.Rows[flex.Row][flex.Col] = strColName == "STR_1" ? newCode : e.NewData.ToString();
            _OneShotAPI.Receiver_Update(flex.Rows[flex.Row]["str_1"].ToString(),
                                            flex.Rows[flex.Row]["str_2"].ToString(),
                                            flex.Rows[flex.Row]["str_3"].ToString(),
                                            flex.Rows[flex.Row]["str_4"].ToString(),
                                            flex.Rows[flex.Row]["str_5"].ToString(),
                                            flex.Rows[flex.Row]["str_6"].ToString(),
                                            flex.Rows[flex.Row]["str_7"].ToString(),
                                            flex.Rows[flex.Row]["str_8"].ToString(),
                                            flex.Rows[flex.Row]["str_9"].ToString(),
                                            flex.Rows[flex.Row]["str_10"].ToString(),
                                            flex.Rows[flex.Row]["str_11"].ToString(),
                                            flex.Rows[flex.Row]["code"].ToString(), "", "");
        }

        /// <summary>
        /// Rows with code 000 are painted in the locked style; header row 0 is skipped.
        /// </summary>
        void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row > 0)
            {
                DataRow dr = flex.GetDataRow(e.Row);
                if (dr["STR_1"].ToString() == "000")
                    e.Style = blockEditStyle;
            }
        }
        #endregion

		/// <summary>
		/// Rebuilds the whole grid from the server. Locked rows from GetFax_Basic come first and
		/// registered contacts follow. Column names must match the names given in OnInitGrid,
		/// because the grid binds to them.
		/// </summary>
		private void Reload()
		{
            DataTable orgDT = _OneShotAPI.Receiver_Select();
            DataTable faxDT = _OneShotAPI.GetFax_Basic(null);
            
            DataTable dt = new DataTable();
            dt.Columns.Add("S");
            dt.Columns.Add("STR_1");
            dt.Columns.Add("STR_2");
            dt.Columns.Add("STR_3");
            dt.Columns.Add("STR_4");
            dt.Columns.Add("STR_5");
            dt.Columns.Add("STR_6");
            dt.Columns.Add("STR_7");
            dt.Columns.Add("STR_8");
            dt.Columns.Add("STR_9");
            dt.Columns.Add("STR_10");
            dt.Columns.Add("STR_11");
            dt.Columns.Add("YN_BLOCKEDIT");
            dt.Columns.Add("CODE");
            dt.Columns.Add("ORG_STR_1");

            if (faxDT != null)
            {
                foreach (DataRow row in faxDT.Rows)
                {
                    DataRow newRow = dt.NewRow();
                    newRow["S"] = "";
                    // Each fax basic row is shown as contact 000. Its name and first phone number
                    // come from the source row, and its other numbers are blank.
                    newRow["STR_1"] = "000";
                    newRow["STR_2"] = row["nm_dtem"].ToString();
                    newRow["STR_3"] = row["cel_dtem1"].ToString();
                    newRow["STR_4"] = row["cel_dtem2"].ToString();
                    newRow["STR_5"] = row["cel_dtem3"].ToString();
                    newRow["STR_6"] = "";
                    newRow["STR_7"] = "";
                    newRow["STR_8"] = "";
                    newRow["STR_9"] = "";
                    newRow["STR_10"] = "";
                    newRow["STR_11"] = "";
                    newRow["YN_BLOCKEDIT"] = "1";       // 1이면 삭제, 수정불가
                    newRow["CODE"] = "-1";             // -1이면 생성 불가
                    newRow["ORG_STR_1"] = "000";
                    dt.Rows.Add(newRow);
                }
            }
            // Registered contacts keep their server code in CODE. ORG_STR_1 is seeded with the
            // stored code so duplicate checks work straight after loading.
            if (orgDT != null)
            {
                foreach (DataRow row in orgDT.Rows)
                {
                    DataRow newRow = dt.NewRow();
                    newRow["S"] = "";
                    newRow["STR_1"] = row["str_1"].ToString();
                    newRow["STR_2"] = row["str_2"].ToString();
                    newRow["STR_3"] = row["str_3"].ToString();
                    newRow["STR_4"] = row["str_4"].ToString();
                    newRow["STR_5"] = row["str_5"].ToString();
                    newRow["STR_6"] = row["str_6"].ToString();
                    newRow["STR_7"] = row["str_7"].ToString();
                    newRow["STR_8"] = row["str_8"].ToString();
                    newRow["STR_9"] = row["str_9"].ToString();
                    newRow["STR_10"] = row["str_10"].ToString();
                    newRow["STR_11"] = row["str_11"].ToString();
                    newRow["YN_BLOCKEDIT"] = "0";      // 1이면 삭제, 수정불가
                    newRow["CODE"] = row["code"].ToString();
                    newRow["ORG_STR_1"] = row["str_1"].ToString();
                    dt.Rows.Add(newRow);
                }
            }
            flex.SetDataSource(dt, true);

            // The first 000 row found is left unchecked after binding.
            int idx = flex.FindRow("000", "STR_1");
            if (idx > -1)
                flex.SetCellCheck(idx, "S", CheckEnum.None);
		}

        /// <summary>
        /// Data is loaded before the base step runs.
        /// </summary>
        protected override void OnInitLoadData()
        {
            Reload();
            base.OnInitLoadData();
        }

		/// <summary>
		/// Inserts a contact with the given code and name, then returns the key from the first
		/// result row. An empty result gives an empty string, which is then stored in CODE.
		/// </summary>
		private string AddNewDam( string newDamCode, string newDamName )
		{
            DataTable result = _OneShotAPI.Receiver_Insert(newDamCode, newDamName);
            if (result.Rows.Count > 0)
                return result.Rows[0]["code"].ToString();
            else
    			return "";
		}

        /// <summary>
        /// Finds the lowest code from 001 to 999 that is not yet used on the server. For example,
        /// with 001, 002 and 004 in use it returns 003. It returns 001 when the table is empty, and
        /// also when every code is taken.
        /// </summary>
        private string GetNewCode()
        {
            DataTable dt = _OneShotAPI.Receiver_Select();
            if (dt == null || dt.Rows.Count == 0)
                return "001";
            else
            {
                for (int i = 1; i < 1000; i++)
                {
                    string s = i.ToString().PadLeft(3, '0');
                    if (dt.Select(string.Format("STR_1 = '{0}'", s)).Length == 0)
                        return s;
                }
            }
            return "001";
        }

        #region 버튼 이벤트
        /// <summary>
        /// With any rows checked, all of them are deleted after one confirmation. Otherwise only
        /// the current row is deleted, after the checks below.
        /// </summary>
        private void btnDelete_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            if (flex.GetDataSource() == null) return;

            if (flex.GetCheckedRowCount("S") != 0)
            {
                if (SydaZaMessageBox.Show("체크한 수신 담당자를 삭제하시겠습니까 ?", "질의", SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DataTable dt = flex.GetCheckedDataRow("S");

                   // Each checked row is deleted on the server by its CODE before the rows are
                   // removed from the grid.
                   foreach (DataRow row in dt.Rows)
                   {
                       _OneShotAPI.Receiver_Delete(row["code"].ToString());
                   }
                   flex.RemoveCheckedRow();
                }
            }
            else
            {
                // No current row means there is nothing to delete. A row in the NoEditable state
                // is reported as having no data.
                if (flex.Row < 0)
                    return;
                if (flex.GetDataRowState() == Melralia.Framework.Windows.UI.Containers.FlexGrids.SpRowStateEnum.NoEditable)
                {
                    SydaZaMessageBox.Show("삭제할 데이터가 없습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                    return;
                }

                DataRow dr = flex.GetDataRow();
                string str_1 = CommonMethods.GetString(dr["STR_1"]);
                string str_2 = CommonMethods.GetString(dr["STR_2"]);

                // Locked rows are refused with a warning. Their contact has to be removed in
                // company registration instead.
                if ( str_1 == "000")
                {
                    SydaZaMessageBox.Show(string.Format("선택한 [{0} : {1}] 수신 담당자는 삭제할 수 없습니다.\r\n\r\n[회사등록] 의 신고 담당자를 삭제 하시기 바랍니다.", str_1, str_2), SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    return;
                }
                else if (SydaZaMessageBox.Show(string.Format("선택한 [{0} : {1}] 수신 담당자를 삭제하시겠습니까 ?", str_1, str_2), SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The server delete runs before the grid row is removed, so the current row
                    // still points at the right record.
                    _OneShotAPI.Receiver_Delete(flex.Rows[flex.Row]["code"].ToString());
                    flex.RemoveRow(flex.Row);
                }
            }
        }

        private void btnClose_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // Closing always reports Cancel; edits have already been saved cell by cell.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion 버튼 이벤트

        private void btnLoad_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
        }

		#region ▣ 리소스 정리
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, before the base
			// class releases its own resources.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion 리소스 정리

		#region ▣ 디자이너에서 생성한 코드입니다.
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
        {
            this.flex = new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid();
            this.btnClose = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnDelete = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_비즈니스버튼영역.SuspendLayout();
            this.flex.BeginInit();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnClose);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnDelete);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 382);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(688, 41);
            // 
            // flex
            // 
            this.flex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.flex.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.flex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flex.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.flex.GuideKey = null;
            this.flex.HScrollVisiable = true;
            this.flex.Location = new System.Drawing.Point(16, 44);
            this.flex.Name = "flex";
            this.flex.ScrollTipFormat = "{0} / {1}";
            this.flex.Size = new System.Drawing.Size(660, 289);
            this.flex.TabIndex = 38;
            this.flex.TabStop = false;
            this.flex.VScrollVisiable = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Focusable = false;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.GuideKey = null;
            this.btnClose.Location = new System.Drawing.Point(596, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 22);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "닫기 (ESC)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Focusable = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.GuideKey = null;
            this.btnDelete.Location = new System.Drawing.Point(510, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(83, 22);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "삭제 (F5)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 341);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "1. 코드 000 은 [회사등록] 의 [회사담당자] 가 자동반영됩니다. 코드는 001~999 사이에서 지정 하십시오.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 359);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(335, 12);
            this.label2.TabIndex = 40;
            this.label2.Text = "2. 담당자 선택 시 팩스번호가 수신자 팩스번호로 반영됩니다.";
            // 
            // 수신담당자등록
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 425);
            this.Controls.Add(this.flex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "수신담당자등록";
            this.Text = "수신 담당자 등록";
            this.Title = "수신 담당자 등록";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.flex, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            this.flex.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion 디자이너에서 생성한 코드
	}
}

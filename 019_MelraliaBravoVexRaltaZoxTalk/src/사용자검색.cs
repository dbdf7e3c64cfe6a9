/*
 * A dialog that shows a ready-made table of users in a checkable grid and hands back the rows that
 * are ticked. The user table comes in through the constructor. Department data is fetched with
 * DeptService in OnInitLoadData using CorpID and UserID, so both must be set before the dialog
 * loads. OnInitGrid lays out the columns and hooks OwnerDrawCell, which rewrites the user and
 * department text when cells are drawn without changing the data. After OK closes the dialog with
 * DialogResult.OK, Receivers yields the checked rows.
 */
namespace Melralia.BravoVex.RaltaZo.xTalk
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Melralia.Framework.Windows.Interfaces;
    using Melralia.Framework.Windows.UI.Containers.FlexGrids;
    using Melralia.Fuzzy.Windows.UI.Forms;
    using Melralia.Fuzzy.Windows.UI.UIElements;
    using Melralia.Fuzzy.Windows.Interface;
    using C1.Win.C1FlexGrid;
    using Melralia.BravoVex.RaltaZo.xTalk.Objects;


    public partial class 사용자검색 : SydaZaDialog
    {
        #region [ # 멤버변수 ]
        private string _corpID;
        private string _userID;
        private DataTable _dept;
        private DataTable _user;

        public string CorpID { get => _corpID; set => _corpID = value; }
        public string UserID { get => _userID; set => _userID = value; }
        public DataTable Dept { get => _dept; set => _dept = value; }
        public DataTable User { get => _user; set => _user = value; }

        #endregion
        /// <summary>
        /// Only stores the table here; the grid is bound later, in OnInitLoadData.
        /// </summary>
        public 사용자검색(DataTable dataSource)
        {
            InitializeComponent();

            this.User = dataSource;
        }

        /// <summary>
        /// BeforeOpenDialog 이벤트 발생 후 초기화유저 정의 구역
        /// </summary>
        protected override void OnInitLoadData()
        {
            // Any load error is shown in a message box instead of propagating, and
            // base.OnInitLoadData still runs afterwards.
            try
            {
                var deptService = new DeptService(this.CorpID, this.UserID);
                this.Dept = deptService.ListByDataTable();
                // If the department lookup above throws, this line is skipped and the grid stays
                // unbound.
                this.flexGrid.SetDataSource(User, false);
            }
            catch (Exception ex)
            {
                Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.ToString());
            }
            base.OnInitLoadData();
        }

        /// <summary>
        /// 화면 초기 포커스 지정
        /// </summary>
        protected override void OnSetInitFocus()
        {
            this.flexGrid.Focus();

            base.OnSetInitFocus();
        }

        protected override void OnInitGrid()
        {
            this.flexGrid.SetStart(1, 1, 6, 1, false);
            this.flexGrid.AllowMerging = AllowMergingEnum.Spill;
            var colHeadName = new string[5] { "S", "사용자", "부서", "핸드폰", "전화" };
            this.flexGrid.SetColHeadName(colHeadName);
            // Column 1, headed "S", is the Y/N check column, and Receivers reads the ticked rows
            // from it.
            this.flexGrid.SetColStyle(1, true, "Y;N");
            this.flexGrid.SetColStyle(2, "NM_USER", 140, false, typeof(string));
            this.flexGrid.SetColStyle(3, "NM_DEPT", 1, false, typeof(string));
            this.flexGrid.SetColStyle(4, "NM_HP", 90, false, typeof(string));
            this.flexGrid.SetColStyle(5, "NM_TEL", 90, false, typeof(string));
            this.flexGrid.Cols["NM_TEL"].TextAlign = TextAlignEnum.CenterCenter;
            this.flexGrid.Cols["NM_TEL"].MaskType = SpMaskTypeEnum.User;
            // The masks only shape how numbers are shown. For example, 0212345678 appears as
            // 02-1234-5678, and a mobile number 01012345678 as 010-1234-5678.
            this.flexGrid.Cols["NM_TEL"].SetFormatMask("##-####-####");
            this.flexGrid.Cols["NM_HP"].TextAlign = TextAlignEnum.CenterCenter;
            this.flexGrid.Cols["NM_HP"].MaskType = SpMaskTypeEnum.User;
            this.flexGrid.Cols["NM_HP"].SetFormatMask("###-####-####");
            this.flexGrid.Cols["NM_DEPT"].AutoSize = true;
            this.flexGrid.AllowAddRow = false;

            this.flexGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(flexGrid_OwnerDrawCell);

            this.flexGrid.SetEnd();
        }

        private void flexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Cells with no underlying data row, such as header cells, are drawn unchanged.
            var orgrow = this.flexGrid.GetDataRow(e.Row);
            if (orgrow == null) return;

            if (this.flexGrid.Cols[e.Col].Name == "NM_USER")
            {
                // Puts the post title in brackets before the name, so post A and user B display as
                // "[A] B".
                e.Text = string.Format("[{0}] {1}", orgrow["NM_POST"].ToString(), orgrow["NM_USER"].ToString());
            }
            else if (this.flexGrid.Cols[e.Col].Name == "NM_DEPT")
            {
                // SQ_DEPT is placed unquoted in the filter, so it must be numeric. A department
                // that Dept does not hold (deleted or moved) keeps the row's own NM_DEPT text.
                e.Text = this.Dept.Select("SQ_DEPT = " + orgrow["SQ_DEPT"].ToString()).FirstOrDefault()?["NM_PATH"].ToString() ?? e.Text;
            }
        }

        /// <summary>
        /// 상세 화면에 셋팅한 정보
        /// </summary>
        public DataTable Receivers
        {
            get
            {
                // Reads the grid each time it is called, so it reflects the check boxes at that
                // moment. Callers read it after the dialog returns OK.
                return this.flexGrid.GetCheckedDataRow("S");
            }
        }

        private void btnOk_Click(object sender, DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

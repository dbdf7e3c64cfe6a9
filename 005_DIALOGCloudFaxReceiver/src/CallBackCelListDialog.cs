/*
 * Shows the verified sender mobile numbers for the key in mCNO, fetched through the OneShotAPI,
 * and lets the user pick one or delete some. OnInitGrid lays out the grid columns, and OnLoad
 * fills them through RefreshMyData. A double-click on the number column, or the OK button, stores
 * the current row in Result and closes with OK. Delete sends the checked numbers, or the current
 * one when none is checked, to the API and reloads the list on success. Both mCNO and OneShotAPI
 * must be set before the dialog is shown, because loading calls the API straight away.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using System.Text;
using Melralia.Fuzzy.Cor.Controls;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
using C1.Win.C1FlexGrid;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;

namespace DIALOG.CloudFaxReceiver
{
    public class CallBackCelListDialog : SmartADialog
    {
        private SpFlexGrid flexGrid;
        private SydaZaButton btnClose;
        private SydaZaButton btnOK;
        /// <summary>
        /// Key passed to both the list call and the delete call on the API.
        /// </summary>
        public string mCNO;
        private SydaZaButton btnDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
            this.flexGrid = new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid();
            this.btnOK = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnClose = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnDelete = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.panel_비즈니스버튼영역.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnDelete);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnClose);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnOK);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 336);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(271, 41);
            // 
            // flexGrid
            // 
            this.flexGrid.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.flexGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flexGrid.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.flexGrid.GuideKey = null;
            this.flexGrid.HScrollVisiable = true;
            this.flexGrid.Location = new System.Drawing.Point(12, 38);
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.ScrollTipFormat = "{0} / {1}";
            this.flexGrid.Size = new System.Drawing.Size(250, 287);
            this.flexGrid.TabIndex = 36;
            this.flexGrid.TabStop = false;
            this.flexGrid.Text = "flexGrid1";
            this.flexGrid.VScrollVisiable = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Focusable = false;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.GuideKey = null;
            this.btnOK.Location = new System.Drawing.Point(127, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 22);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "확인";
            this.btnOK.TextKey = "";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Focusable = false;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.GuideKey = null;
            this.btnClose.Location = new System.Drawing.Point(195, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 22);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "닫기";
            this.btnClose.TextKey = "";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Enabled = false;
            this.btnDelete.Focusable = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.GuideKey = null;
            this.btnDelete.Location = new System.Drawing.Point(11, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 22);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "삭제";
            this.btnDelete.TextKey = "";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnDelete_Click);
            // 
            // CallBackCelListDialog
            // 
            this.AutoCenterButtons = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 379);
            this.Controls.Add(this.flexGrid);
            this.Name = "CallBackCelListDialog";
            this.Text = "발신 인증된 핸드폰 번호";
            this.Title = "발신 인증된 핸드폰 번호";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.flexGrid, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        #region Property
        /// <summary>
        /// Backing field for OneShotAPI; it is null until the caller assigns it, and RefreshMyData
        /// dereferences it as soon as the dialog loads.
        /// </summary>
        OneShotAPI _Cloud = null;
        /// <summary>
        /// 클라우드팩스 API
        /// </summary>
        public OneShotAPI OneShotAPI
        {
            get { return _Cloud; }
            set { _Cloud = value; }
        }

        #endregion

        #region 생성자...
        public CallBackCelListDialog()
        {
            InitializeComponent();
        }


        #endregion

        #region 초기화 메서드...

        protected override void OnInitGrid()
        {
            flexGrid.SetStart(1, 1, 9, 1, true);
            // 헤드 기본명칭 설정한다.
            string[] v = new string[] { "S", "담당자명", "발신 번호", "A", "B", "C", "D","E"};
            flexGrid.SetColHeadName(v);
            // Column 1, headed "S", holds the "Y;N" values that btnDelete_Click counts when it
            // collects checked rows.
            flexGrid.SetColStyle(1, true, "Y;N");
            flexGrid.SetColStyle(2, "NM_DAM", 80, true, typeof(string));
            flexGrid.SetColStyle(3, "CEL_DAM", 100, false, typeof(string));
            // Columns 4 to 8 have width 0, so they ride along in each bound row without taking
            // grid space.
            flexGrid.SetColStyle(4, "CEL_DAM1", 0, false, typeof(string));
            flexGrid.SetColStyle(5, "CEL_DAM2", 0, false, typeof(string));
            flexGrid.SetColStyle(6, "CEL_DAM3", 0, false, typeof(string));
            flexGrid.SetColStyle(7, "NO_BIZ", 0, false, typeof(string));

            flexGrid.SetColStyle(8, "ROWID", 0, false, typeof(int));


            flexGrid.Cols["NM_DAM"].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols["CEL_DAM"].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols["CEL_DAM"].AutoSize = true;


            flexGrid.SetEnd(SpGridLayoutModeEnum.NotResize);

            flexGrid.FinishEdit += new SpFinishEditEventHandler(flexGrid_FinishEdit);
            flexGrid.DoubleClick += new EventHandler(flexGrid_DoubleClick);

            // Rows come only from the API list; the user cannot add rows in the grid.
            flexGrid.AllowAddRow = false;

            base.OnInitGrid();
        }


        private void flexGrid_DoubleClick(object sender, EventArgs e)
        {
            // Only a double-click on the number column picks a row; double-clicks elsewhere, such
            // as on the name column, do nothing.
            if (flexGrid.Cols[flexGrid.Col].Name == "CEL_DAM")
            {
                this.Result = flexGrid.GetDataRow(flexGrid.Row);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

         
        }

        private void flexGrid_FinishEdit(object sender, SpFinishEditEventArgs e)
        {
            if (flexGrid.Cols[e.Col].Name == "NM_DAM")
            {
                    if (e.OldData.ToString() != e.NewData.ToString())
                    {
                    }
                   
              
            }

         
        }

        #endregion

        #region 이벤트



        /// <summary>
        /// Escape closes with Cancel, the same result as the close button, and leaves Result as it
        /// was.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            base.OnKeyDown(e);
        }



        #endregion

        #region 조회 및 초기화
        private void RefreshMyData()
        {
            DataTable tb = null;
            

            // A status of 200 counts as success; any other value shows LastError and leaves the
            // grid and buttons as they were.
            int st = this._Cloud.GetCallBackCelList(this.mCNO, out tb);
            if (st != 200)
            {
                SydaZaMessageBox.Show(string.Format("발신 번호 인증 내역을 가져올 수 없습니다. ({0})", this._Cloud.LastError), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);

            }
            else
            {
                // A missing or empty table clears the grid and disables both OK and Delete.
                if (tb == null || tb.Rows.Count == 0)
                {
                    this.btnOK.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.flexGrid.SetDataSource(null);


                }
                else
                {
                    if (tb.Rows.Count > 0)
                    {

                        string data;

                        foreach (DataRow row in tb.Rows)
                        {
                            data = row["CEL_DAM"].ToString();
                            // Trim strips dashes only at the ends, e.g. "-010-1234-5678-" becomes
                            // "010-1234-5678"; inner dashes stay.
                            data = data.Trim(new char[] { '-'});

                            row["CEL_DAM"] = data;


                        }


                        this.flexGrid.SetDataSource(tb);
                        // Delete starts disabled in the designer and is switched on here once rows
                        // exist.
                        this.btnDelete.Enabled = true;

                    }
                    else
                    {
                        this.btnOK.Enabled = false;
                        this.btnDelete.Enabled = false;
                        this.flexGrid.SetDataSource(null);
                    }

                 }
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            RefreshMyData();

        }

        #endregion

        #region Methods
        #region 버튼 클릭

        private void btnOK_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // Takes the grid's current row, while the double-click path reads flexGrid.Row
            // explicitly.
            this.Result = flexGrid.GetDataRow();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Row chosen by OK or by double-click; callers read it after DialogResult.OK.
        /// </summary>
        DataRow _Result;

        public DataRow Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private void btnDelete_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {

            if (this.flexGrid.GetDataSource() == null)
                return;

            string[] _CallBackNo = null;
            StringBuilder sb = new StringBuilder();

            // Checked rows win: with two rows checked in "S", both numbers are sent; with none
            // checked, only the current row's number is sent.
            int chk = this.flexGrid.GetCheckedRowCount("S");

            if (chk > 0)
            {
                _CallBackNo = new string[chk];

                DataTable tb = flexGrid.GetCheckedDataRow("S");

                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    _CallBackNo[i] = tb.Rows[i]["CEL_DAM"].ToString();
                }

            }
            else
            {
                DataRow row = this.flexGrid.GetDataRow();

                _CallBackNo = new string[1];
                _CallBackNo[0] = row["CEL_DAM"].ToString();

            }

            // Nothing is deleted unless the user answers Yes.
            if (DialogResult.No == SydaZaMessageBox.Show("선택한 발신번호 인증 정보를 삭제 하시겠습니까 ?\r\n\r\n" + sb.ToString(), "질의", SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Question))
                return;


            // After a successful delete the list is reloaded, so the grid and button states match
            // what the API returns.
            int st = this._Cloud.DeleteCallBackCelList(this.mCNO, _CallBackNo);
            if (st !=200)
            {
                SydaZaMessageBox.Show(string.Format("발신 번호 인증 내역 삭제를 할 수 없습니다. ({0})", this._Cloud.LastError), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);

            }
            else
                RefreshMyData();

       }

        /// <summary>
        /// Joins the values with commas, e.g. {3, 7, 12} becomes "3,7,12"; an empty array gives an
        /// empty string.
        /// </summary>
        private string GetInString(int[] data)
        {
            string retVal = string.Empty;

            foreach (int v in data)
            {
                if (retVal.Length > 0)
                    retVal += ",";

                if(v.GetType() == typeof(string))
                    retVal = retVal + "'" + v.ToString() + "'";
                else
                    retVal += v.ToString();
            }

            return retVal;



        }
        #endregion


        #endregion

    }
}

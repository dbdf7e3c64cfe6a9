/*
 * Fax cover settings dialog that shows one grid row per cover from the caller-supplied DataSource
 * table, lets the user edit cover text, and previews a cover with a report layout. OnInitGrid
 * defines the five grid columns and hooks the grid events, and OnInitLoadData binds DataSource to
 * the grid. Clicking the preview button cell loads the layout file into a new viewer and fills it
 * from the row given by GetDataRow on a BackgroundWorker. Every viewer layout and progress-notice
 * call is sent back to the UI thread with Invoke. OK and Cancel (or Escape) close the dialog with
 * the matching DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Melralia.ReportViewer.Viewer;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;

namespace DIALOG.CloudFaxReceiver.BatchFax
{
    public partial class FaxCoverDialogBatch : SmartADialog
    {
        /// <summary>
        /// Gray cell style created in OnInitGrid and applied by flexCover_OwnerDrawCell to the
        /// receiver column; it stays null until OnInitGrid has run.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle blockEditStyle = null;

        public FaxCoverDialogBatch()
        {
            this.InitializeComponent();
        }

        private DataTable dataSource;
        /// <summary>
        /// Table the grid is bound to in OnInitLoadData, so the caller assigns it before the dialog
        /// loads its data.
        /// </summary>
        public System.Data.DataTable DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; }
        }

        /// <summary>
        /// Lays out the grid between SetStart and SetEnd/EndInit: captions, then one SetColStyle
        /// call per column mapping positions 1 to 5 to a data column name and width, then
        /// alignment, editing flags and event hooks.
        /// </summary>
        protected override void OnInitGrid()
        {
            this.blockEditStyle = this.flexCover.Styles.Add("blockEditStyle");
            this.blockEditStyle.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);

            this.flexCover.SetStart(1, 1, 6, 1, true);
            
            // Captions follow column positions 1 to 5; the empty fourth caption belongs to the
            // NM_CONTENT column.
            string[] strCaptions = new string[]
            {
               "수신처명"
              , "문서번호"
              , "제목"
              , ""
              , "표지"
            };

            this.flexCover.SetColHeadName(strCaptions);
            this.flexCover.SetColStyle(1, "NM_RECEIVER", 130, false, typeof(string));
            this.flexCover.SetColStyle(2, "NO_DOCUMENT", 120, true, typeof(string));
            this.flexCover.SetColStyle(3, "NM_TITLE", 1, true, typeof(string));
            this.flexCover.SetColStyle(4, "NM_CONTENT", 0, true, typeof(string));
            this.flexCover.SetColStyleButton(5, "BT_PREVIEW", 60, "미리보기");

            this.flexCover.Cols["NM_RECEIVER"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.flexCover.Cols["NO_DOCUMENT"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter; 
            this.flexCover.Cols["NM_TITLE"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter; 
            this.flexCover.Cols["NM_CONTENT"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.flexCover.Cols["BT_PREVIEW"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            // The receiver column is marked EditSkip and is also painted gray by
            // flexCover_OwnerDrawCell.
            this.flexCover.Cols["NM_RECEIVER"].EditSkip = true;
            this.flexCover.Cols["NM_TITLE"].AutoSize = true;
            
            this.flexCover.SetEnd(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum.LAST);
            this.flexCover.FinishEdit += new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFinishEditEventHandler(flexCover_FinishEdit);
            this.flexCover.OwnerDrawCell += flexCover_OwnerDrawCell;
            this.flexCover.CellButtonClick += flexCover_CellButtonClick;

            this.flexCover.AllowAddRow = false;
            this.flexCover.AllowEditing = true;
            // Attaches the container holding txtContents, whose BindText names the NM_CONTENT
            // column, to the grid.
            this.flexCover.AddContainer(this.sydaZaContainer1);
            this.flexCover.EndInit();

            base.OnInitGrid();
        }

        private string coverDrfPath;
        public string CoverDrfPath
        {
            get { return this.coverDrfPath; }
            set { this.coverDrfPath = value; }
        }

        private ViewerForm2 previewControl;
        private ViewerForm2 PreviewControl
        {
            get { return this.previewControl; }
            set { this.previewControl = value; }
        }

        private System.ComponentModel.BackgroundWorker previewFaxCoverBw;
        private System.ComponentModel.BackgroundWorker PreviewFaxCoverBw
        {
            get { return this.previewFaxCoverBw; }
            set { this.previewFaxCoverBw = value; }
        }

        /// <summary>
        /// Reacts only to the preview button column; it checks the layout file and then hands the
        /// row to a background worker that fills the viewer.
        /// </summary>
        private void flexCover_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (this.flexCover.Cols[e.Col].Name == "BT_PREVIEW")
            {
                // A click while a preview is still being prepared is ignored.
                if (this.PreviewFaxCoverBw != null && this.PreviewFaxCoverBw.IsBusy) return;

                // The layout path is rebuilt on every click and stored in CoverDrfPath, which the
                // worker reads.
                CoverDrfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor", "SFDC0001.drf");

                // A missing layout file stops the preview with a warning that names the full path.
                if (!System.IO.File.Exists(CoverDrfPath))
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(String.Format("팩스 표자 양식지 ({0}) 가 존재하지 않습니다.", CoverDrfPath), "알림"
                                                                            , Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.OK
                                                                            , Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Warning);
                    return;
                }

                this.PreviewControl = new ViewerForm2();
                this.PreviewControl.SetInVisibleControl(ViewerForm2.ViewerControl.TITLE | ViewerForm2.ViewerControl.SENDTO | ViewerForm2.ViewerControl.CLOSE);

                // The worker is disposed and set to null when a run completes, so a new one is
                // normally created here and the two handlers are attached only once per worker.
                if (this.PreviewFaxCoverBw == null) this.PreviewFaxCoverBw = new System.ComponentModel.BackgroundWorker();
                this.PreviewFaxCoverBw.DoWork += PreviewFaxCoverBw_DoWork;
                this.PreviewFaxCoverBw.RunWorkerCompleted += PreviewFaxCoverBw_RunWorkerCompleted;
                // The row from GetDataRow is passed as the worker argument and read back as
                // e.Argument in DoWork.
                this.PreviewFaxCoverBw.RunWorkerAsync(this.flexCover.GetDataRow());
            }
        }
        
        // BackgroundWorker RunWorkerCompleted 이벤트 핸들러
        private void PreviewFaxCoverBw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Dropping the worker lets the next preview click pass the IsBusy check and build a
            // fresh worker.
            if (this.PreviewFaxCoverBw != null)
            {
                this.PreviewFaxCoverBw.Dispose();
                this.PreviewFaxCoverBw = null;
            }
        }
        
        
        /// <summary>
        /// Centers the progress notice on the form with integer division: a 591-pixel-wide form and
        /// the 353-pixel control give pX = 295 - 176 = 119. Refresh paints it at once, and any
        /// exception is swallowed.
        /// </summary>
        private void ShowMyProgress(string message)
        {
            try
            {
                this.myProgressControl1.Text = message;

                int pX = this.Width / 2 - this.myProgressControl1.Width / 2;
                int pY = this.Height / 2 - this.myProgressControl1.Height / 2;
                this.myProgressControl1.Location = new System.Drawing.Point(pX, pY);
                this.myProgressControl1.Visible = true;
                this.myProgressControl1.Refresh();
            }
            catch
            {
            }
        }

        private void HideMyProgress()
        {
            try
            {
                this.myProgressControl1.Visible = false;
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// These handlers have event signatures so the worker thread can pass them to Invoke and
        /// have them run on the UI thread.
        /// </summary>
        private void InvokeShowMyProgress(object sender, MyProgressEventArgs e)
        {
            ShowMyProgress(e.Text);
        }

        private void InvokeRunScript(object sender, EventArgs e)
        {
            this.PreviewControl.RunScript();
        }

        private void InvokeHideMyProgress(object sender, MyProgressEventArgs e)
        {
            HideMyProgress();
        }

        private void PreviewFaxCoverBw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke blocks until the notice is shown on the UI thread.
            this.Invoke(new EventHandler<MyProgressEventArgs>(InvokeShowMyProgress),
                this,
                new MyProgressEventArgs("팩스 표지 미리보기 화면 준비 중입니다."));

            try
            {
                string drfPath = this.CoverDrfPath;
                // The row must hold every column read below, including sender and phone-part
                // columns that the grid does not show; a missing column makes the DataRow indexer
                // throw, which ends the work early but still runs the finally block.
                DataRow dr = (DataRow)e.Argument;
                // The layout is loaded on the UI thread (the viewer lays it out and draws it there);
                // SetStringData below only stores the values.
                this.Invoke(new Action<string>(this.PreviewControl.SetScript), drfPath);

                this.PreviewControl.SetStringData("NM_TITLE", dr["NM_TITLE"].ToString());
                
                this.PreviewControl.SetStringData("NO_DOCUMENT", dr["NO_DOCUMENT"].ToString());
                this.PreviewControl.SetStringData("NM_SENDER", dr["NM_SENDER"].ToString());
                // The cover date comes from the current clock, not from the row.
                this.PreviewControl.SetStringData("MN_YEAR", System.DateTime.Now.Year.ToString());
                this.PreviewControl.SetStringData("MN_MONTH", System.DateTime.Now.Month.ToString());
                this.PreviewControl.SetStringData("MN_DAY", System.DateTime.Now.Day.ToString());
                this.PreviewControl.SetStringData("NM_RECEIVER", dr["NM_RECEIVER"].ToString());
                // The viewer field MN_TOTALPAGE is filled from the row's MN_TOTALPAGES column.
                this.PreviewControl.SetStringData("MN_TOTALPAGE", dr["MN_TOTALPAGES"].ToString());
                // Each number is joined from its three parts with hyphens before GetCorrectNumber,
                // e.g. 02, 123 and 4567 give 02-123-4567.
                this.PreviewControl.SetStringData("TEL_RECEIVER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", dr["TEL1_RECEIVER"].ToString(), dr["TEL2_RECEIVER"].ToString(), dr["TEL3_RECEIVER"].ToString())));
                this.PreviewControl.SetStringData("FAX_RECEIVER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", dr["FAX1_RECEIVER"].ToString(), dr["FAX2_RECEIVER"].ToString(), dr["FAX3_RECEIVER"].ToString())));
                this.PreviewControl.SetStringData("TEL_SENDER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", dr["TEL1_SENDER"].ToString(), dr["TEL2_SENDER"].ToString(), dr["TEL3_SENDER"].ToString())));
                this.PreviewControl.SetStringData("FAX_SENDER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", dr["FAX1_SENDER"].ToString(), dr["FAX2_SENDER"].ToString(), dr["FAX3_SENDER"].ToString())));
                this.PreviewControl.SetStringData("NM_CONTENTS", dr["NM_CONTENT"].ToString());

                // RunScript, like SetScript, runs on the UI thread. Invoke blocks until the script
                // has run, so the finally block hides the progress notice only afterwards.
                this.Invoke(new EventHandler(InvokeRunScript), this, new EventArgs());
            }
            finally
            {
                // Runs whether or not filling succeeded, so the progress notice is hidden in both
                // cases.
                this.Invoke(new EventHandler<MyProgressEventArgs>(InvokeHideMyProgress),
                this,
                new MyProgressEventArgs(string.Empty));
            }
        }



        /// <summary>
        /// Paints every receiver column cell with the gray blockEditStyle.
        /// </summary>
        private void flexCover_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            if (this.flexCover.Cols[e.Col].Name == "NM_RECEIVER")
            {
                e.Style = blockEditStyle;
            }
        }

        private void flexCover_FinishEdit(object sender, Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFinishEditEventArgs e)
        {
        }

        protected override void OnInitLoadData()
        {
            // Binds whatever DataSource holds at this point; a later assignment to DataSource does
            // not rebind the grid.
            this.flexCover.SetDataSource(DataSource, false);

            base.OnInitLoadData();
        }

        private void btnOK_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // The caller reads DialogResult to tell Apply from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape takes the same path as the Cancel button; that handler ignores its
                // arguments, so null is passed.
                this.btnCancel_Click(null, null);
            }
            base.OnKeyDown(e);
        }

        private void btnCancel_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

/*
 * Collects fax cover fields, lets the user preview the cover from a report template and hands the
 * values back to the caller. The caller sets the properties before showing the dialog, and OnShown
 * copies them into the Old properties so that Cancel can restore them. OK builds StringData with
 * the same keys the preview fills, and Cancel sets StringData to null. The preview is filled on a
 * BackgroundWorker; the progress overlay and the viewer's RunScript are run on the UI thread
 * through Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.ReportViewer.Viewer;
using System.Collections.Generic;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace DIALOG.CloudFaxReceiver
{
    public partial class FaxCoverInputDialog : SmartADialog
    {
        public FaxCoverInputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the caret in the title box when the dialog opens; this runs before the base
        /// handler.
        /// </summary>
        protected override void OnSetInitFocus()
        {
            txtTitle.Focus();
            base.OnSetInitFocus();
        }

        /// <summary>
        /// 제목, 문서번호, 발신자 and 내용 read and write the text boxes directly, so setting one before the
        /// dialog is shown fills its box.
        /// </summary>
        public string 제목
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }

        public string 문서번호
        {
            get { return txtDocuNumber.Text; }
            set { txtDocuNumber.Text = value; }
        }

        public string 발신자
        {
            get { return txtSender.Text; }
            set { txtSender.Text = value; }
        }

        /// <summary>
        /// These values have no control on the form; they reach the cover only through StringData
        /// and the preview.
        /// </summary>
        public string 수신자 { get; set; }
        public int 총페이지수 { get; set; }
        public string 내용
        {
            get { return txtContents.Text; }
            set { txtContents.Text = value; }
        }

        public string 수신자연락처 { get; set; }
        public string 수신자팩스 { get; set; }
        public string 발신자연락처 { get; set; }
        public string 발신자팩스 { get; set; }

        public string Old제목 { get; set; }
        public string Old문서번호 { get; set; }
        public string Old발신자 { get; set; }
        public string Old수신자 { get; set; }
        public int Old총페이지수 { get; set; }
        public string Old내용 { get; set; }
        public string Old수신자연락처 { get; set; }
        public string Old수신자팩스 { get; set; }
        public string Old발신자연락처 { get; set; }
        public string Old발신자팩스 { get; set; }
        public Dictionary<string, string> StringData { get; set; }

        /// <summary>
        /// Takes the snapshot at first display, after the caller has set the values, so
        /// btnCancel_Click can put every property back.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            Old제목 = 제목;
            Old문서번호 = 문서번호;
            Old발신자 = 발신자;
            Old수신자 = 수신자;
            Old총페이지수 = 총페이지수;
            Old내용 = 내용;
            Old수신자연락처 = 수신자연락처;
            Old수신자팩스 = 수신자팩스;
            Old발신자연락처 = 발신자연락처;
            Old발신자팩스 = 발신자팩스;
            base.OnShown(e);
        }
        /// <summary>
        /// Also called from OnKeyDown with null arguments, which this handler never reads.
        /// </summary>
        private void btnCancel_Click(object sender, DzMouseEventArgs e)
        {
            if (PreviewControl != null) PreviewControl.Dispose();

            제목 = Old제목;
            문서번호 = Old문서번호;
            발신자 = Old발신자;
            수신자 = Old수신자;
            총페이지수 = Old총페이지수;
            내용 = Old내용;
            수신자연락처 = Old수신자연락처;
            수신자팩스 = Old수신자팩스;
            발신자연락처 = Old발신자연락처;
            발신자팩스 = Old발신자팩스;

            StringData = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Uses the same 13 keys that PreviewFaxCoverBw_DoWork passes to the viewer, so the result
        /// matches the preview. Date parts have no zero padding, so March becomes "3".
        /// </summary>
        private void btnOK_Click(object sender, DzMouseEventArgs e)
        {
            if (PreviewControl != null) PreviewControl.Dispose();

            StringData = new Dictionary<string, string>();
            StringData.Add("NM_TITLE", txtTitle.Text);
            StringData.Add("NO_DOCUMENT", txtDocuNumber.Text);
            StringData.Add("NM_SENDER", txtSender.Text);
            StringData.Add("MN_YEAR", DateTime.Now.Year.ToString());
            StringData.Add("MN_MONTH", DateTime.Now.Month.ToString());
            StringData.Add("MN_DAY", DateTime.Now.Day.ToString());
            StringData.Add("NM_RECEIVER", 수신자);
            // The "#,##0" format adds group separators, so 1234 pages becomes "1,234".
            StringData.Add("MN_TOTALPAGE", 총페이지수.ToString("#,##0"));
            StringData.Add("TEL_RECEIVER", GetCorrectNumber(수신자연락처));
            StringData.Add("FAX_RECEIVER", GetCorrectNumber(수신자팩스));
            StringData.Add("TEL_SENDER", GetCorrectNumber(발신자연락처));
            StringData.Add("FAX_SENDER", GetCorrectNumber(발신자팩스));
            StringData.Add("NM_CONTENTS", txtContents.Text);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns null or empty input unchanged and turns "--" into an empty string. Otherwise it
        /// strips one leading '-', so "-1234-5678" becomes "1234-5678".
        /// </summary>
        private string GetCorrectNumber(string number)
        {
            if (string.IsNullOrEmpty(number)) return number;
            else if (number.ToString() == "--") return string.Empty;
            else if (number[0] == '-') return number.Substring(1, number.Length - 1);
            else return number;
        }
        /// <summary>
        /// Centers the overlay in the form using integer division. For example, a width of 460 and
        /// a control width of 353 give x = 230 - 176 = 54. Errors are swallowed so the progress
        /// display never stops the preview.
        /// </summary>
        private void ShowMyProgress(string message)
        {
            try
            {
                this.myProgressControl1.Text = message;
                int x = this.Width / 2 - myProgressControl1.Width / 2;
                int y = this.Height / 2 - myProgressControl1.Height / 2;
                this.myProgressControl1.Location = new Point(x, y);
                this.myProgressControl1.Visible = true;
                this.myProgressControl1.Refresh();
            }
            catch { }
        }
        private void HideMyProgress()
        {
            try
            {
                this.myProgressControl1.Visible = false;
                // Repaints the contents box, which the overlay can cover.
                this.txtContents.Refresh();
            }
            catch { }
        }

        private BackgroundWorker PreviewFaxCoverBw { get; set; }
        public string CoverDrfPath { get; set; }
        protected override void OnKeyDown(KeyEventArgs e)
        {

            // Escape takes the same path as the Cancel button; every other key goes to the base
            // form.
            if (e.KeyData == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
            else
                base.OnKeyDown(e);
        }
        private void btnPreview_Click(object sender, DzMouseEventArgs e)
        {
            // The template is looked up under the application's base directory, and the path is
            // stored so the worker can read it.
            CoverDrfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor", "SFDC0001.drf");
            if (!File.Exists(CoverDrfPath))
            {
                SydaZaMessageBox.Show(string.Format("팩스 표자 양식지 ({0}) 가 존재하지 않습니다.", CoverDrfPath), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
            }
            else
            {
                // A second click while a preview is still being built does nothing.
                if (this.PreviewFaxCoverBw != null && this.PreviewFaxCoverBw.IsBusy) return;
                // Each preview gets a new viewer with the print, PDF, export and prepared controls
                // hidden. OK and Cancel dispose the last one created.
                this.PreviewControl = new ViewerForm2();
                this.PreviewControl.SetInVisibleControl(ViewerForm2.ViewerControl.Print | ViewerForm2.ViewerControl.Pdf | ViewerForm2.ViewerControl.ExportDate | ViewerForm2.ViewerControl.ExportExcel | ViewerForm2.ViewerControl.Prepareds);

                if (this.PreviewFaxCoverBw == null)
                    this.PreviewFaxCoverBw = new BackgroundWorker();

                this.PreviewFaxCoverBw.DoWork += new DoWorkEventHandler(PreviewFaxCoverBw_DoWork);
                this.PreviewFaxCoverBw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PreviewFaxCoverBw_RunWorkerCompleted);
                // The text box values are read here on the UI thread and passed as an array,
                // because DoWork runs on a worker thread. Its indices 0 to 3 are title, document
                // number, sender and contents.
                this.PreviewFaxCoverBw.RunWorkerAsync(new string[] { txtTitle.Text, txtDocuNumber.Text, txtSender.Text, txtContents.Text });
            }
        }

        private ViewerForm2 PreviewControl { get; set; }

        /// <summary>
        /// Disposes the worker and clears the reference, so the next preview click creates a new
        /// one.
        /// </summary>
        void PreviewFaxCoverBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.PreviewFaxCoverBw != null)
            {
                this.PreviewFaxCoverBw.Dispose();
                this.PreviewFaxCoverBw = null;
                this.HideMyProgress();
            }
        }
        void InvokeShowMyProgress(object sender, MyProgressEventArgs e)
        {
            this.ShowMyProgress(e.Text);
        }
        /// <summary>
        /// Runs the viewer's script on the UI thread once DoWork has set the template and data.
        /// </summary>
        void InvokeRunScript(object sender, EventArgs e)
        {
            this.PreviewControl.RunScript();
        }
        void InvokeHideMyProgress(object sender, MyProgressEventArgs e)
        {
            this.HideMyProgress();
        }
        void PreviewFaxCoverBw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke is synchronous, so the overlay is shown before the data is filled in.
            this.Invoke(new EventHandler<MyProgressEventArgs>(this.InvokeShowMyProgress), new object[] { this, new MyProgressEventArgs("팩스 표지 미리보기 화면 준비 중입니다.") });
            try
            {
                string[] texts = (string[])e.Argument;
                this.PreviewControl.SetScript(this.CoverDrfPath);
                this.PreviewControl.SetStringData("NM_TITLE", texts[0]);
                this.PreviewControl.SetStringData("NO_DOCUMENT", texts[1]);
                this.PreviewControl.SetStringData("NM_SENDER", texts[2]);
                // The date and the receiver, page and phone fields are filled the same way as in
                // btnOK_Click, including the GetCorrectNumber cleanup.
                this.PreviewControl.SetStringData("MN_YEAR", DateTime.Now.Year.ToString());
                this.PreviewControl.SetStringData("MN_MONTH", DateTime.Now.Month.ToString());
                this.PreviewControl.SetStringData("MN_DAY", DateTime.Now.Day.ToString());
                this.PreviewControl.SetStringData("NM_RECEIVER", 수신자);
                this.PreviewControl.SetStringData("MN_TOTALPAGE", 총페이지수.ToString("#,##0"));
                this.PreviewControl.SetStringData("TEL_RECEIVER", GetCorrectNumber(수신자연락처));
                this.PreviewControl.SetStringData("FAX_RECEIVER", GetCorrectNumber(수신자팩스));
                this.PreviewControl.SetStringData("TEL_SENDER", GetCorrectNumber(발신자연락처));
                this.PreviewControl.SetStringData("FAX_SENDER", GetCorrectNumber(발신자팩스));
                this.PreviewControl.SetStringData("NM_CONTENTS", texts[3]);

                this.Invoke(new EventHandler<EventArgs>(this.InvokeRunScript), new object[] { this, new EventArgs() });
            }
            finally
            {
                // The finally block hides the overlay even if loading the template or the data
                // throws.
                this.Invoke(new EventHandler<MyProgressEventArgs>(this.InvokeHideMyProgress), new object[] { this, new MyProgressEventArgs(string.Empty) });
            }
            this.HideMyProgress();
        }

        /// <summary>
        /// Return, Down and Right move focus forward from title to document number to sender to
        /// contents; Up and Left move it back. Going back from the title wraps around to the
        /// contents box.
        /// </summary>
        private void txtTitle_KeyUp(object sender, DzKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Down || e.KeyData == Keys.Right)
                txtDocuNumber.Focus();

            if (e.KeyData == Keys.Up || e.KeyData == Keys.Left)
            {
                // SelectAll after focusing means new typing replaces the existing contents.
                txtContents.Focus();
                txtContents.SelectAll();
            }
        }

        private void txtDocuNumber_KeyUp(object sender, DzKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Down || e.KeyData == Keys.Right)
                txtSender.Focus();

            if (e.KeyData == Keys.Up || e.KeyData == Keys.Left)
                txtTitle.Focus();
        }

        private void txtSender_KeyUp(object sender, DzKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Down || e.KeyData == Keys.Right)
            {
                txtContents.Focus();
                txtContents.SelectAll();
            }

            if (e.KeyData == Keys.Up || e.KeyData == Keys.Left)
                txtDocuNumber.Focus();
        }
    }
}

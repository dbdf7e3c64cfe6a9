/*
 * Shows progress while a report is printed or exported, and records whether the user asked to
 * cancel. The caller first calls SetType, which picks the icon for the output kind and sets the
 * bar's range from the starting page to the total. It then calls SetPrintPage as pages are
 * produced. Both methods read a label prefix from the form's resources and append a page number to
 * it. Cancelling only sets IsCancel, which the driving code has to check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer
{
    public class PrintProgress : Melralia.ReportViewer.UI.RDForm
    {
        #region ================ [member] ================

        /// <summary>
        /// Both click handlers set this to true and nothing here resets it; the form stops no work
        /// by itself.
        /// </summary>
        public bool IsCancel = false;

        private IContainer components;
        private ProgressBar progressBar1;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private Label label3;
        private Melralia.ReportViewer.UI.RDImageButton button1;

        #endregion ////////////// [member] ////////////////

        #region ================ [생성자] ================

        public PrintProgress()
        {
            // Removes the window's system control box, so the header's close button, which only
            // sets IsCancel, stays as the way to dismiss it.
            this.ControlBox = false;            
            
            InitializeComponent(); 
        }

        #endregion ////////////// [생성자] ////////////////

        #region ================ [public functions] ================

        public void SetType(ViewerForm2.PrintState printType, int fromPage, int totalPage)
        {
            switch(printType)
            {
            case ViewerForm2.PrintState.print :
                this.pictureBox1.Image = Properties.Resources.top_btn_print;
                break;
            case ViewerForm2.PrintState.pdf   :  
                this.pictureBox1.Image = Properties.Resources.top_btn_pdf;
                break;
            case ViewerForm2.PrintState.excel :     
                this.pictureBox1.Image = Properties.Resources.top_btn_excel;
                break;
            case ViewerForm2.PrintState.Hwp:
                this.pictureBox1.Image = Properties.Resources.top_btn_hwp;
                break;
            case ViewerForm2.PrintState.cell  :   
                this.pictureBox1.Image = Properties.Resources.top_btn_cell;
                break;
            case ViewerForm2.PrintState.TiffForFax:
            // Fax TIFF output shares the image icon.
            case ViewerForm2.PrintState.img   :     
                this.pictureBox1.Image = Properties.Resources.top_btn_img;
                break;
            case ViewerForm2.PrintState.html  :    
                this.pictureBox1.Image = Properties.Resources.top_btn_html;
                break;
            // Preview keeps the current icon but still gets a page range; any kind not listed
            // throws.
            case ViewerForm2.PrintState.preview :
                break;            	
            default:
                throw new ArgumentOutOfRangeException("printType");            	
            }

            this.progressBar1.Maximum = totalPage;
            // Starting one below fromPage leaves the bar empty before the first page, e.g.
            // fromPage 3 and totalPage 10 give a range of 2..10, which is eight steps.
            this.progressBar1.Minimum = fromPage - 1;
            this.progressBar1.Step = 1;

            ResourceManager res = new ResourceManager(this.GetType());
            this.label3.Text = string.Format("{0}{1}", res.GetObject("label3.Text").ToString(), totalPage);
        }


        public void SetPrintPage(int printPage)
        {
            // Pages outside the range are ignored, so assigning Value cannot throw.
            if(this.progressBar1.Minimum > printPage || this.progressBar1.Maximum < printPage)
                return;

            this.progressBar1.Value = printPage;
            
            // Stepping the value past the target and back makes the bar draw the target at once
            // rather than animating toward it. At the maximum there is no room above, so Maximum
            // is raised by one for the moment and then restored.
            if(this.progressBar1.Value == this.progressBar1.Maximum)
            {
                this.progressBar1.Maximum++;
                this.progressBar1.Value++;
                this.progressBar1.Value--;
                this.progressBar1.Maximum--;
            }
            else
            {
                this.progressBar1.Value--;
                this.progressBar1.Value = printPage;
            }

            ResourceManager res = new ResourceManager(this.GetType());
            this.label2.Text = string.Format("{0}{1}", res.GetObject("label2.Text").ToString(), printPage);
            // Repaints the form and its children synchronously, so the bar and label refresh
            // without waiting for the message loop.
            this.Invalidate(true);
            this.Update();
        }

        #endregion ///////// [public functions] /////////

        #region ================ [EventHandler] ================

        private void button1_Click(object sender, EventArgs e)
        {
            this.IsCancel = true;
        }

        private void uxClose_Click(object sender, EventArgs e)
        {
            this.IsCancel = true;
        }

        #endregion ///// [EventHandler] /////

        #region ================ [Designer] ================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's 0..20 range is replaced when SetType runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintProgress));
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label3 = new Label();
            this.button1 = new Melralia.ReportViewer.UI.RDImageButton();
            this.uxHeader.SuspendLayout();
            ((ISupportInitialize)(this.uxIcon)).BeginInit();
            this.uxBody.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // uxHeader
            // 
            resources.ApplyResources(this.uxHeader, "uxHeader");
            // 
            // rdtitlelabel
            // 
            resources.ApplyResources(this.rdtitlelabel, "rdtitlelabel");
            // 
            // uxMaximize
            // 
            resources.ApplyResources(this.uxMaximize, "uxMaximize");
            this.uxMaximize.FlatAppearance.BorderSize = 0;
            this.uxMaximize.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.uxMaximize.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // uxClose
            // 
            resources.ApplyResources(this.uxClose, "uxClose");
            this.uxClose.FlatAppearance.BorderSize = 0;
            this.uxClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.uxClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.uxClose.Click += new EventHandler(this.uxClose_Click);
            // 
            // uxBody
            // 
            this.uxBody.Controls.Add(this.button1);
            this.uxBody.Controls.Add(this.pictureBox1);
            this.uxBody.Controls.Add(this.progressBar1);
            this.uxBody.Controls.Add(this.label2);
            this.uxBody.Controls.Add(this.label3);
            resources.ApplyResources(this.uxBody, "uxBody");
            // 
            // uxMinimize
            // 
            resources.ApplyResources(this.uxMinimize, "uxMinimize");
            this.uxMinimize.FlatAppearance.BorderSize = 0;
            this.uxMinimize.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.uxMinimize.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 20;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            this.progressBar1.Value = 20;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // button1
            // 
            this.button1.BackColor = Color.Transparent;
            this.button1.CenterClickImage = ((Image)(resources.GetObject("button1.CenterClickImage")));
            this.button1.CenterDisableImage = ((Image)(resources.GetObject("button1.CenterDisableImage")));
            this.button1.CenterNormalImage = ((Image)(resources.GetObject("button1.CenterNormalImage")));
            this.button1.CenterOverImage = ((Image)(resources.GetObject("button1.CenterOverImage")));
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.button1, "button1");
            this.button1.LeftClickImage = ((Image)(resources.GetObject("button1.LeftClickImage")));
            this.button1.LeftDisableImage = ((Image)(resources.GetObject("button1.LeftDisableImage")));
            this.button1.LeftNormalImage = ((Image)(resources.GetObject("button1.LeftNormalImage")));
            this.button1.LeftOverImage = ((Image)(resources.GetObject("button1.LeftOverImage")));
            this.button1.Name = "button1";
            this.button1.RightClickImage = ((Image)(resources.GetObject("button1.RightClickImage")));
            this.button1.RightDisableImage = ((Image)(resources.GetObject("button1.RightDisableImage")));
            this.button1.RightNormalImage = ((Image)(resources.GetObject("button1.RightNormalImage")));
            this.button1.RightOverImage = ((Image)(resources.GetObject("button1.RightOverImage")));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // PrintProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.uxBody, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.uxHeader, 0);
            this.uxHeader.ResumeLayout(false);
            this.uxHeader.PerformLayout();
            ((ISupportInitialize)(this.uxIcon)).EndInit();
            this.uxBody.ResumeLayout(false);
            this.uxBody.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion ///// [Designer] /////
    }
}

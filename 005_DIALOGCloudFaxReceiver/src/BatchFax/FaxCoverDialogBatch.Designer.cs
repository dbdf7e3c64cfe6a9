namespace DIALOG.CloudFaxReceiver.BatchFax
{
    partial class FaxCoverDialogBatch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flexCover = new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid();
            this.sydaZaContainer1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer();
            this.txtContents = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText();
            this.btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnOK = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.myProgressControl1 = new Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl();
            this.sydaZaLabel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.panel_비즈니스버튼영역.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexCover)).BeginInit();
            this.sydaZaContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnCancel);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnOK);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 360);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(571, 41);
            // 
            // flexCover
            // 
            this.flexCover.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.flexCover.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flexCover.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.flexCover.GuideKey = null;
            this.flexCover.HScrollVisiable = true;
            this.flexCover.Location = new System.Drawing.Point(12, 59);
            this.flexCover.Name = "flexCover";
            this.flexCover.ScrollTipFormat = "{0} / {1}";
            this.flexCover.Size = new System.Drawing.Size(551, 155);
            this.flexCover.TabIndex = 38;
            this.flexCover.TabStop = false;
            this.flexCover.VScrollVisiable = true;
            // 
            // sydaZaContainer1
            // 
            this.sydaZaContainer1.Controls.Add(this.txtContents);
            this.sydaZaContainer1.Location = new System.Drawing.Point(9, 253);
            this.sydaZaContainer1.Name = "sydaZaContainer1";
            this.sydaZaContainer1.Size = new System.Drawing.Size(557, 98);
            this.sydaZaContainer1.TabIndex = 56;
            // 
            // txtContents
            // 
            this.txtContents.BackColor = System.Drawing.Color.White;
            this.txtContents.BindText = "NM_CONTENT";
            this.txtContents.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtContents.BorderStyle3D = System.Windows.Forms.Border3DStyle.Etched;
            this.sydaZaContainer1.SetFlowBreak(this.txtContents, true);
            this.txtContents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtContents.GuideKey = null;
            this.txtContents.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtContents.Location = new System.Drawing.Point(3, 0);
            this.txtContents.MaxLength = 0;
            this.txtContents.MultiLines = true;
            this.txtContents.Name = "txtContents";
            this.txtContents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContents.Size = new System.Drawing.Size(551, 93);
            this.txtContents.TabIndex = 0;
            this.txtContents.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GuideKey = null;
            this.btnCancel.Location = new System.Drawing.Point(287, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 22);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextKey = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Focusable = false;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.GuideKey = null;
            this.btnOK.Location = new System.Drawing.Point(219, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 22);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "적용";
            this.btnOK.TextKey = "";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnOK_Click);
            // 
            // myProgressControl1
            // 
            this.myProgressControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(120)))), ((int)(((byte)(151)))));
            this.myProgressControl1.Location = new System.Drawing.Point(299, 84);
            this.myProgressControl1.Name = "myProgressControl1";
            this.myProgressControl1.Size = new System.Drawing.Size(353, 66);
            this.myProgressControl1.TabIndex = 59;
            this.myProgressControl1.Visible = false;
            // 
            // sydaZaLabel2
            // 
            this.sydaZaLabel2.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel2.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel2.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
            this.sydaZaLabel2.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NONE;
            this.sydaZaLabel2.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Default;
            this.sydaZaLabel2.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel2.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.LabelToolTip = false;
            this.sydaZaLabel2.Location = new System.Drawing.Point(10, 35);
            this.sydaZaLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel2.Name = "sydaZaLabel2";
            this.sydaZaLabel2.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel2.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel2.Text = "팩스 표지 목록";
            this.sydaZaLabel2.TextKey = "";
            this.sydaZaLabel2.TitleLabel = true;
            // 
            // sydaZaLabel1
            // 
            this.sydaZaLabel1.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel1.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel1.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
            this.sydaZaLabel1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NONE;
            this.sydaZaLabel1.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Default;
            this.sydaZaLabel1.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel1.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel1.LabelToolTip = false;
            this.sydaZaLabel1.Location = new System.Drawing.Point(8, 229);
            this.sydaZaLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel1.Name = "sydaZaLabel1";
            this.sydaZaLabel1.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel1.Size = new System.Drawing.Size(68, 20);
            this.sydaZaLabel1.Text = "내용";
            this.sydaZaLabel1.TextKey = "";
            this.sydaZaLabel1.TitleLabel = true;
            // 
            // FaxCoverDialogBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 403);
            this.Controls.Add(this.sydaZaLabel1);
            this.Controls.Add(this.sydaZaLabel2);
            this.Controls.Add(this.myProgressControl1);
            this.Controls.Add(this.sydaZaContainer1);
            this.Controls.Add(this.flexCover);
            this.Name = "FaxCoverDialogBatch";
            this.Text = "팩스 표지 설정";
            this.Title = "팩스 표지 설정";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.flexCover, 0);
            this.Controls.SetChildIndex(this.sydaZaContainer1, 0);
            this.Controls.SetChildIndex(this.myProgressControl1, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel2, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel1, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexCover)).EndInit();
            this.sydaZaContainer1.ResumeLayout(false);
            this.sydaZaContainer1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid flexCover;
        private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer sydaZaContainer1;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText txtContents;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnCancel;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnOK;
        private Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl myProgressControl1;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel2;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel1;

    }
}

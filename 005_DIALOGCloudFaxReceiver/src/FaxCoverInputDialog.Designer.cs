namespace DIALOG.CloudFaxReceiver
{
	partial class FaxCoverInputDialog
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
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);

		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaxCoverInputDialog));
			this.txtTitle = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
			this.txtDocuNumber = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
			this.txtSender = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
			this.txtContents = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText();
			this.btnOK = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.btnPreview = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.myProgressControl1 = new Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl();
			this.sydaZaLabel8 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
			this.sydaZaLabel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
			this.sydaZaLabel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
			this.panel_비즈니스버튼영역.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_비즈니스버튼영역
			// 
			this.panel_비즈니스버튼영역.Controls.Add(this.btnCancel);
			this.panel_비즈니스버튼영역.Controls.Add(this.btnOK);
			this.panel_비즈니스버튼영역.Controls.Add(this.btnPreview);
			this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 384);
			this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(454, 41);
			// 
			// txtTitle
			// 
			this.txtTitle.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Normal;
			this.txtTitle.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.txtTitle.GuideKey = null;
			this.txtTitle.HAlign = System.Drawing.StringAlignment.Near;
			this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtTitle.Location = new System.Drawing.Point(133, 44);
			this.txtTitle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.txtTitle.MaxLength = ((ushort)(0));
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(294, 21);
			this.txtTitle.TabIndex = 4;
			this.txtTitle.TabStop = false;
			this.txtTitle.TextRemain = true;
			this.txtTitle.UsePlusKeyZeroInput = true;
			this.txtTitle.KeyUp += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.txtTitle_KeyUp);
			// 
			// txtDocuNumber
			// 
			this.txtDocuNumber.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Normal;
			this.txtDocuNumber.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.txtDocuNumber.GuideKey = null;
			this.txtDocuNumber.HAlign = System.Drawing.StringAlignment.Near;
			this.txtDocuNumber.Location = new System.Drawing.Point(133, 73);
			this.txtDocuNumber.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.txtDocuNumber.MaxLength = ((ushort)(0));
			this.txtDocuNumber.Name = "txtDocuNumber";
			this.txtDocuNumber.Size = new System.Drawing.Size(294, 21);
			this.txtDocuNumber.TabIndex = 6;
			this.txtDocuNumber.TabStop = false;
			this.txtDocuNumber.TextRemain = true;
			this.txtDocuNumber.UsePlusKeyZeroInput = true;
			this.txtDocuNumber.KeyUp += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.txtDocuNumber_KeyUp);
			// 
			// txtSender
			// 
			this.txtSender.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Normal;
			this.txtSender.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.txtSender.GuideKey = null;
			this.txtSender.HAlign = System.Drawing.StringAlignment.Near;
			this.txtSender.Location = new System.Drawing.Point(133, 104);
			this.txtSender.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.txtSender.MaxLength = ((ushort)(0));
			this.txtSender.Name = "txtSender";
			this.txtSender.Size = new System.Drawing.Size(294, 21);
			this.txtSender.TabIndex = 9;
			this.txtSender.TabStop = false;
			this.txtSender.TextRemain = true;
			this.txtSender.UsePlusKeyZeroInput = true;
			this.txtSender.KeyUp += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.txtSender_KeyUp);
			// 
			// txtContents
			// 
			this.txtContents.BackColor = System.Drawing.Color.White;
			this.txtContents.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtContents.BorderStyle3D = System.Windows.Forms.Border3DStyle.Etched;
			this.txtContents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.txtContents.GuideKey = null;
			this.txtContents.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtContents.Location = new System.Drawing.Point(30, 136);
			this.txtContents.MaxLength = 0;
			this.txtContents.MultiLines = true;
			this.txtContents.Name = "txtContents";
			this.txtContents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtContents.Size = new System.Drawing.Size(397, 221);
			this.txtContents.TabIndex = 13;
			this.txtContents.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.Focusable = false;
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.GuideKey = null;
			this.btnOK.Location = new System.Drawing.Point(274, 9);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 22);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "적용";
			this.btnOK.TextKey = "";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnOK_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.BackColor = System.Drawing.Color.Transparent;
			this.btnPreview.Focusable = false;
			this.btnPreview.ForeColor = System.Drawing.Color.Black;
			this.btnPreview.GuideKey = null;
			this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
			this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreview.Location = new System.Drawing.Point(28, 9);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(116, 22);
			this.btnPreview.TabIndex = 20;
			this.btnPreview.Text = "팩스 표지 미리보기";
			this.btnPreview.TextKey = "";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnPreview_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Focusable = false;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.GuideKey = null;
			this.btnCancel.Location = new System.Drawing.Point(353, 9);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 22);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "취소(ESC)";
			this.btnCancel.TextKey = "";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnCancel_Click);
			// 
			// myProgressControl1
			// 
			this.myProgressControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(120)))), ((int)(((byte)(151)))));
			this.myProgressControl1.Location = new System.Drawing.Point(433, 190);
			this.myProgressControl1.Name = "myProgressControl1";
			this.myProgressControl1.Size = new System.Drawing.Size(353, 66);
			this.myProgressControl1.TabIndex = 18;
			this.myProgressControl1.Visible = false;
			// 
			// sydaZaLabel8
			// 
			this.sydaZaLabel8.BackColor = System.Drawing.Color.White;
			this.sydaZaLabel8.CurrentBackColor = System.Drawing.Color.White;
			this.sydaZaLabel8.CurrentForeColor = System.Drawing.Color.Black;
			this.sydaZaLabel8.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
			this.sydaZaLabel8.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
			this.sydaZaLabel8.Font = new System.Drawing.Font("굴림", 9F);
			this.sydaZaLabel8.ForeColor = System.Drawing.Color.Black;
			this.sydaZaLabel8.LabelToolTip = false;
			this.sydaZaLabel8.Location = new System.Drawing.Point(30, 44);
			this.sydaZaLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.sydaZaLabel8.Name = "sydaZaLabel8";
			this.sydaZaLabel8.OutterLIneColor = System.Drawing.Color.Empty;
			this.sydaZaLabel8.Size = new System.Drawing.Size(103, 22);
			this.sydaZaLabel8.Text = "1. 제           목";
			this.sydaZaLabel8.TextKey = "";
			// 
			// sydaZaLabel1
			// 
			this.sydaZaLabel1.BackColor = System.Drawing.Color.White;
			this.sydaZaLabel1.CurrentBackColor = System.Drawing.Color.White;
			this.sydaZaLabel1.CurrentForeColor = System.Drawing.Color.Black;
			this.sydaZaLabel1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
			this.sydaZaLabel1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
			this.sydaZaLabel1.Font = new System.Drawing.Font("굴림", 9F);
			this.sydaZaLabel1.ForeColor = System.Drawing.Color.Black;
			this.sydaZaLabel1.LabelToolTip = false;
			this.sydaZaLabel1.Location = new System.Drawing.Point(30, 73);
			this.sydaZaLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.sydaZaLabel1.Name = "sydaZaLabel1";
			this.sydaZaLabel1.OutterLIneColor = System.Drawing.Color.Empty;
			this.sydaZaLabel1.Size = new System.Drawing.Size(103, 22);
			this.sydaZaLabel1.Text = "2. 문 서   번 호";
			this.sydaZaLabel1.TextKey = "";
			// 
			// sydaZaLabel2
			// 
			this.sydaZaLabel2.BackColor = System.Drawing.Color.White;
			this.sydaZaLabel2.CurrentBackColor = System.Drawing.Color.White;
			this.sydaZaLabel2.CurrentForeColor = System.Drawing.Color.Black;
			this.sydaZaLabel2.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
			this.sydaZaLabel2.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
			this.sydaZaLabel2.Font = new System.Drawing.Font("굴림", 9F);
			this.sydaZaLabel2.ForeColor = System.Drawing.Color.Black;
			this.sydaZaLabel2.LabelToolTip = false;
			this.sydaZaLabel2.Location = new System.Drawing.Point(30, 103);
			this.sydaZaLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.sydaZaLabel2.Name = "sydaZaLabel2";
			this.sydaZaLabel2.OutterLIneColor = System.Drawing.Color.Empty;
			this.sydaZaLabel2.Size = new System.Drawing.Size(103, 22);
			this.sydaZaLabel2.Text = "2. 발    신    자";
			this.sydaZaLabel2.TextKey = "";
			// 
			// FaxCoverInputDialog
			// 
			this.AutoCenterButtons = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(458, 427);
			this.Controls.Add(this.sydaZaLabel2);
			this.Controls.Add(this.sydaZaLabel1);
			this.Controls.Add(this.sydaZaLabel8);
			this.Controls.Add(this.myProgressControl1);
			this.Controls.Add(this.txtContents);
			this.Controls.Add(this.txtSender);
			this.Controls.Add(this.txtDocuNumber);
			this.Controls.Add(this.txtTitle);
			this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.Name = "FaxCoverInputDialog";
			this.Text = "팩스 표지 작성";
			this.Title = "팩스 표지 작성";
			this.Controls.SetChildIndex(this.txtTitle, 0);
			this.Controls.SetChildIndex(this.txtDocuNumber, 0);
			this.Controls.SetChildIndex(this.txtSender, 0);
			this.Controls.SetChildIndex(this.txtContents, 0);
			this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
			this.Controls.SetChildIndex(this.myProgressControl1, 0);
			this.Controls.SetChildIndex(this.sydaZaLabel8, 0);
			this.Controls.SetChildIndex(this.sydaZaLabel1, 0);
			this.Controls.SetChildIndex(this.sydaZaLabel2, 0);
			this.panel_비즈니스버튼영역.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtTitle;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtDocuNumber;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtSender;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText txtContents;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnOK;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnPreview;
		private Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl myProgressControl1;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnCancel;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel8;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel1;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel2;
	}
}

namespace Melralia.SPlus.Dev3.Business.Dialog
{
	partial class OptionDialog
	{
		/// <summary>
		/// 디자이너에서 사용하는 객체입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this._MainPanel = new System.Windows.Forms.Panel();
			this._tableOption = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaTableLayout();
			this._labelTitle = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
			this._checkAll = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
			this._btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this._btnOK = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.panel_비즈니스버튼영역.SuspendLayout();
			this._MainPanel.SuspendLayout();
			this._tableOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_비즈니스버튼영역
			// 
			this.panel_비즈니스버튼영역.Controls.Add(this._btnCancel);
			this.panel_비즈니스버튼영역.Controls.Add(this._btnOK);
			this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 69);
			this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(206, 41);
			// 
			// _MainPanel
			// 
			this._MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this._MainPanel.Controls.Add(this._tableOption);
			this._MainPanel.Location = new System.Drawing.Point(12, 34);
			this._MainPanel.Name = "_MainPanel";
			this._MainPanel.Size = new System.Drawing.Size(186, 24);
			this._MainPanel.TabIndex = 2;
			// 
			// _tableOption
			// 
			this._tableOption.ColumnCount = 2;
			this._tableOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this._tableOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._tableOption.Controls.Add(this._labelTitle, 1, 0);
			this._tableOption.Controls.Add(this._checkAll, 0, 0);
			this._tableOption.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tableOption.Location = new System.Drawing.Point(0, 0);
			this._tableOption.Name = "_tableOption";
			this._tableOption.RowCount = 1;
			this._tableOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this._tableOption.Size = new System.Drawing.Size(186, 24);
			this._tableOption.TabIndex = 0;
			// 
			// _labelTitle
			// 
			this._labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(125)))), ((int)(((byte)(159)))));
			this._labelTitle.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(125)))), ((int)(((byte)(159)))));
			this._labelTitle.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this._labelTitle.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
			this._labelTitle.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
			this._labelTitle.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._labelTitle.Font = new System.Drawing.Font("굴림", 9F);
			this._labelTitle.ForeColor = System.Drawing.Color.White;
			this._labelTitle.LabelToolTip = false;
			this._labelTitle.Location = new System.Drawing.Point(24, 1);
			this._labelTitle.Margin = new System.Windows.Forms.Padding(0);
			this._labelTitle.Name = "_labelTitle";
			this._labelTitle.OutterLIneColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this._labelTitle.Size = new System.Drawing.Size(161, 22);
			this._labelTitle.Text = "항   목";
			this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._labelTitle.TextKey = "";
			// 
			// _checkAll
			// 
			this._checkAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(125)))), ((int)(((byte)(159)))));
			this._checkAll.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._checkAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this._checkAll.ForeColor = System.Drawing.Color.White;
			this._checkAll.Location = new System.Drawing.Point(1, 1);
			this._checkAll.Margin = new System.Windows.Forms.Padding(0);
			this._checkAll.Name = "_checkAll";
			this._checkAll.Size = new System.Drawing.Size(22, 22);
			this._checkAll.TabIndex = 1000;
			this._checkAll.TextKey = "";
			this._checkAll.UseVisualStyleBackColor = false;
			// 
			// _btnCancel
			// 
			this._btnCancel.BackColor = System.Drawing.Color.Transparent;
			this._btnCancel.Focusable = false;
			this._btnCancel.ForeColor = System.Drawing.Color.Black;
			this._btnCancel.GuideKey = null;
			this._btnCancel.Location = new System.Drawing.Point(104, 9);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(75, 22);
			this._btnCancel.TabIndex = 14;
			this._btnCancel.Text = "취소(Esc)";
			this._btnCancel.TextKey = "";
			this._btnCancel.UseVisualStyleBackColor = true;
			// 
			// _btnOK
			// 
			this._btnOK.BackColor = System.Drawing.Color.Transparent;
			this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOK.Focusable = false;
			this._btnOK.ForeColor = System.Drawing.Color.Black;
			this._btnOK.GuideKey = null;
			this._btnOK.Location = new System.Drawing.Point(26, 9);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(75, 22);
			this._btnOK.TabIndex = 13;
			this._btnOK.Text = "확인(Tab)";
			this._btnOK.TextKey = "";
			this._btnOK.UseVisualStyleBackColor = true;
			// 
			// OptionDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(210, 112);
			this.Controls.Add(this._MainPanel);
			this.Name = "OptionDialog";
			this.Text = "SydaZaDialog";
			this.Title = "옵션";
			this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
			this.Controls.SetChildIndex(this._MainPanel, 0);
			this.panel_비즈니스버튼영역.ResumeLayout(false);
			this._MainPanel.ResumeLayout(false);
			this._tableOption.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Panel _MainPanel;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton _btnCancel;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton _btnOK;
		private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaTableLayout _tableOption;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox _checkAll;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel _labelTitle;
	}
}

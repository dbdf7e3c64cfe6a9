namespace Melralia.ReportDesigner.Components.Dialog
{
	partial class dlgCreateCrossTab
	{
		/// <summary>
		/// 디자이너 구성 요소 컨테이너
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgCreateCrossTab));
			this.uxDataSetCombo = new System.Windows.Forms.ComboBox();
			this.uxFieldTreeView = new System.Windows.Forms.TreeView();
			this.uxColumnlistView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.uxRowListView = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.uxValueListView = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.uxFunctionListBox = new System.Windows.Forms.ListBox();
			this.uxCoulmnMoveUp = new System.Windows.Forms.Button();
			this.uxCoulmnMoveDown = new System.Windows.Forms.Button();
			this.uxRowMoveDown = new System.Windows.Forms.Button();
			this.uxRowMoveUp = new System.Windows.Forms.Button();
			this.uxValueMoveDown = new System.Windows.Forms.Button();
			this.uxValueMoveUp = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.uxOption = new System.Windows.Forms.Button();
			this.uxYes = new System.Windows.Forms.Button();
			this.uxCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxDataSetCombo
			// 
			this.uxDataSetCombo.AccessibleDescription = null;
			this.uxDataSetCombo.AccessibleName = null;
			resources.ApplyResources(this.uxDataSetCombo, "uxDataSetCombo");
			this.uxDataSetCombo.BackgroundImage = null;
			this.uxDataSetCombo.Font = null;
			this.uxDataSetCombo.FormattingEnabled = true;
			this.uxDataSetCombo.Name = "uxDataSetCombo";
			this.uxDataSetCombo.SelectedIndexChanged += new System.EventHandler(this.uxDataSetCombo_SelectedIndexChanged);
			// 
			// uxFieldTreeView
			// 
			this.uxFieldTreeView.AccessibleDescription = null;
			this.uxFieldTreeView.AccessibleName = null;
			this.uxFieldTreeView.AllowDrop = true;
			resources.ApplyResources(this.uxFieldTreeView, "uxFieldTreeView");
			this.uxFieldTreeView.BackgroundImage = null;
			this.uxFieldTreeView.Font = null;
			this.uxFieldTreeView.Name = "uxFieldTreeView";
			this.uxFieldTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.uxFieldTreeView_DragDrop);
			this.uxFieldTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.uxFieldTreeView_DragEnter);
			this.uxFieldTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.uxFieldTreeView_ItemDrag);
			// 
			// uxColumnlistView
			// 
			this.uxColumnlistView.AccessibleDescription = null;
			this.uxColumnlistView.AccessibleName = null;
			resources.ApplyResources(this.uxColumnlistView, "uxColumnlistView");
			this.uxColumnlistView.AllowDrop = true;
			this.uxColumnlistView.BackgroundImage = null;
			this.uxColumnlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.uxColumnlistView.Font = null;
			this.uxColumnlistView.FullRowSelect = true;
			this.uxColumnlistView.Name = "uxColumnlistView";
			this.uxColumnlistView.UseCompatibleStateImageBehavior = false;
			this.uxColumnlistView.View = System.Windows.Forms.View.Details;
			this.uxColumnlistView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uxColumnlistView_MouseClick);
			this.uxColumnlistView.SelectedIndexChanged += new System.EventHandler(this.uxColumnlistView_SelectedIndexChanged);
			this.uxColumnlistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.uxColumnlistView_DragDrop);
			this.uxColumnlistView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxColumnlistView_MouseDown);
			this.uxColumnlistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.uxColumnlistView_DragEnter);
			this.uxColumnlistView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.uxColumnlistView_ItemDrag);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// uxRowListView
			// 
			this.uxRowListView.AccessibleDescription = null;
			this.uxRowListView.AccessibleName = null;
			resources.ApplyResources(this.uxRowListView, "uxRowListView");
			this.uxRowListView.AllowDrop = true;
			this.uxRowListView.BackgroundImage = null;
			this.uxRowListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader3,
			this.columnHeader4});
			this.uxRowListView.Font = null;
			this.uxRowListView.FullRowSelect = true;
			this.uxRowListView.Name = "uxRowListView";
			this.uxRowListView.UseCompatibleStateImageBehavior = false;
			this.uxRowListView.View = System.Windows.Forms.View.Details;
			this.uxRowListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uxRowListView_MouseClick);
			this.uxRowListView.SelectedIndexChanged += new System.EventHandler(this.uxRowListView_SelectedIndexChanged);
			this.uxRowListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.uxRowListView_DragDrop);
			this.uxRowListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxRowListView_MouseDown);
			this.uxRowListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.uxRowListView_DragEnter);
			this.uxRowListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.uxRowListView_ItemDrag);
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// uxValueListView
			// 
			this.uxValueListView.AccessibleDescription = null;
			this.uxValueListView.AccessibleName = null;
			resources.ApplyResources(this.uxValueListView, "uxValueListView");
			this.uxValueListView.AllowDrop = true;
			this.uxValueListView.BackgroundImage = null;
			this.uxValueListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader5,
			this.columnHeader6});
			this.uxValueListView.Font = null;
			this.uxValueListView.FullRowSelect = true;
			this.uxValueListView.Name = "uxValueListView";
			this.uxValueListView.UseCompatibleStateImageBehavior = false;
			this.uxValueListView.View = System.Windows.Forms.View.Details;
			this.uxValueListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uxValueListView_MouseClick);
			this.uxValueListView.SelectedIndexChanged += new System.EventHandler(this.uxValueListView_SelectedIndexChanged);
			this.uxValueListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.uxValueListView_DragDrop);
			this.uxValueListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxValueListView_MouseDown);
			this.uxValueListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.uxValueListView_DragEnter);
			this.uxValueListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.uxValueListView_ItemDrag);
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// uxFunctionListBox
			// 
			this.uxFunctionListBox.AccessibleDescription = null;
			this.uxFunctionListBox.AccessibleName = null;
			resources.ApplyResources(this.uxFunctionListBox, "uxFunctionListBox");
			this.uxFunctionListBox.BackgroundImage = null;
			this.uxFunctionListBox.Font = null;
			this.uxFunctionListBox.FormattingEnabled = true;
			this.uxFunctionListBox.Items.AddRange(new object[] {
			resources.GetString("uxFunctionListBox.Items"),
			resources.GetString("uxFunctionListBox.Items1"),
			resources.GetString("uxFunctionListBox.Items2"),
			resources.GetString("uxFunctionListBox.Items3"),
			resources.GetString("uxFunctionListBox.Items4"),
			resources.GetString("uxFunctionListBox.Items5"),
			resources.GetString("uxFunctionListBox.Items6"),
			resources.GetString("uxFunctionListBox.Items7"),
			resources.GetString("uxFunctionListBox.Items8"),
			resources.GetString("uxFunctionListBox.Items9")});
			this.uxFunctionListBox.Name = "uxFunctionListBox";
			this.uxFunctionListBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uxFunctionListBox_MouseClick);
			// 
			// uxCoulmnMoveUp
			// 
			this.uxCoulmnMoveUp.AccessibleDescription = null;
			this.uxCoulmnMoveUp.AccessibleName = null;
			resources.ApplyResources(this.uxCoulmnMoveUp, "uxCoulmnMoveUp");
			this.uxCoulmnMoveUp.BackgroundImage = null;
			this.uxCoulmnMoveUp.Font = null;
			this.uxCoulmnMoveUp.Name = "uxCoulmnMoveUp";
			this.uxCoulmnMoveUp.UseVisualStyleBackColor = true;
			this.uxCoulmnMoveUp.Click += new System.EventHandler(this.uxCoulmnMoveUp_Click);
			// 
			// uxCoulmnMoveDown
			// 
			this.uxCoulmnMoveDown.AccessibleDescription = null;
			this.uxCoulmnMoveDown.AccessibleName = null;
			resources.ApplyResources(this.uxCoulmnMoveDown, "uxCoulmnMoveDown");
			this.uxCoulmnMoveDown.BackgroundImage = null;
			this.uxCoulmnMoveDown.Font = null;
			this.uxCoulmnMoveDown.Name = "uxCoulmnMoveDown";
			this.uxCoulmnMoveDown.UseVisualStyleBackColor = true;
			this.uxCoulmnMoveDown.Click += new System.EventHandler(this.uxCoulmnMoveDown_Click);
			// 
			// uxRowMoveDown
			// 
			this.uxRowMoveDown.AccessibleDescription = null;
			this.uxRowMoveDown.AccessibleName = null;
			resources.ApplyResources(this.uxRowMoveDown, "uxRowMoveDown");
			this.uxRowMoveDown.BackgroundImage = null;
			this.uxRowMoveDown.Font = null;
			this.uxRowMoveDown.Name = "uxRowMoveDown";
			this.uxRowMoveDown.UseVisualStyleBackColor = true;
			this.uxRowMoveDown.Click += new System.EventHandler(this.uxRowMoveDown_Click);
			// 
			// uxRowMoveUp
			// 
			this.uxRowMoveUp.AccessibleDescription = null;
			this.uxRowMoveUp.AccessibleName = null;
			resources.ApplyResources(this.uxRowMoveUp, "uxRowMoveUp");
			this.uxRowMoveUp.BackgroundImage = null;
			this.uxRowMoveUp.Font = null;
			this.uxRowMoveUp.Name = "uxRowMoveUp";
			this.uxRowMoveUp.UseVisualStyleBackColor = true;
			this.uxRowMoveUp.Click += new System.EventHandler(this.uxRowMoveUp_Click);
			// 
			// uxValueMoveDown
			// 
			this.uxValueMoveDown.AccessibleDescription = null;
			this.uxValueMoveDown.AccessibleName = null;
			resources.ApplyResources(this.uxValueMoveDown, "uxValueMoveDown");
			this.uxValueMoveDown.BackgroundImage = null;
			this.uxValueMoveDown.Font = null;
			this.uxValueMoveDown.Name = "uxValueMoveDown";
			this.uxValueMoveDown.UseVisualStyleBackColor = true;
			this.uxValueMoveDown.Click += new System.EventHandler(this.uxValueMoveDown_Click);
			// 
			// uxValueMoveUp
			// 
			this.uxValueMoveUp.AccessibleDescription = null;
			this.uxValueMoveUp.AccessibleName = null;
			resources.ApplyResources(this.uxValueMoveUp, "uxValueMoveUp");
			this.uxValueMoveUp.BackgroundImage = null;
			this.uxValueMoveUp.Font = null;
			this.uxValueMoveUp.Name = "uxValueMoveUp";
			this.uxValueMoveUp.UseVisualStyleBackColor = true;
			this.uxValueMoveUp.Click += new System.EventHandler(this.uxValueMoveUp_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.uxDataSetCombo);
			this.groupBox1.Controls.Add(this.uxFieldTreeView);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.uxCoulmnMoveDown);
			this.groupBox2.Controls.Add(this.uxColumnlistView);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.uxRowListView);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.uxValueListView);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.uxFunctionListBox);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.uxCoulmnMoveUp);
			this.groupBox2.Controls.Add(this.uxValueMoveDown);
			this.groupBox2.Controls.Add(this.uxRowMoveUp);
			this.groupBox2.Controls.Add(this.uxValueMoveUp);
			this.groupBox2.Controls.Add(this.uxRowMoveDown);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// uxOption
			// 
			this.uxOption.AccessibleDescription = null;
			this.uxOption.AccessibleName = null;
			resources.ApplyResources(this.uxOption, "uxOption");
			this.uxOption.BackgroundImage = null;
			this.uxOption.Font = null;
			this.uxOption.Name = "uxOption";
			this.uxOption.UseVisualStyleBackColor = true;
			this.uxOption.Click += new System.EventHandler(this.uxOption_Click_1);
			// 
			// uxYes
			// 
			this.uxYes.AccessibleDescription = null;
			this.uxYes.AccessibleName = null;
			resources.ApplyResources(this.uxYes, "uxYes");
			this.uxYes.BackgroundImage = null;
			this.uxYes.Font = null;
			this.uxYes.Name = "uxYes";
			this.uxYes.UseVisualStyleBackColor = true;
			this.uxYes.Click += new System.EventHandler(this.uxYes_Click);
			// 
			// uxCancel
			// 
			this.uxCancel.AccessibleDescription = null;
			this.uxCancel.AccessibleName = null;
			resources.ApplyResources(this.uxCancel, "uxCancel");
			this.uxCancel.BackgroundImage = null;
			this.uxCancel.Font = null;
			this.uxCancel.Name = "uxCancel";
			this.uxCancel.UseVisualStyleBackColor = true;
			this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
			// 
			// dlgCreateCrossTab
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.uxCancel);
			this.Controls.Add(this.uxYes);
			this.Controls.Add(this.uxOption);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Font = null;
			this.Icon = null;
			this.Name = "dlgCreateCrossTab";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.dlgCreateCrossTab_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox uxDataSetCombo;
		private System.Windows.Forms.TreeView uxFieldTreeView;
		private System.Windows.Forms.ListView uxColumnlistView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView uxRowListView;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ListView uxValueListView;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ListBox uxFunctionListBox;
		private System.Windows.Forms.Button uxCoulmnMoveUp;
		private System.Windows.Forms.Button uxCoulmnMoveDown;
		private System.Windows.Forms.Button uxRowMoveDown;
		private System.Windows.Forms.Button uxRowMoveUp;
		private System.Windows.Forms.Button uxValueMoveDown;
		private System.Windows.Forms.Button uxValueMoveUp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button uxOption;
		private System.Windows.Forms.Button uxYes;
		private System.Windows.Forms.Button uxCancel;
	}
}

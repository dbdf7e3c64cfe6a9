/*
 * A modal dialog that edits a cross-tab option object and the sort order of each row and column
 * field. The constructor that takes the caller's lists and option object loads the radio buttons
 * and check boxes from the option. It then fills two list views with the fields, tagging each item
 * with its field. Picking a sort in a combo box only records it in a pending dictionary keyed by
 * field. OK copies the controls back into the option object and applies the pending sorts to the
 * fields; Cancel closes without applying any of it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// Holds the option object and field lists it was given, plus the pending sort choices, until
	/// OK or Cancel.
	/// </summary>
	public class dlgCrossTabOption : Form
	{
		private System.ComponentModel.IContainer components;

		private TabControl tabControl1;
		private TabPage tabPage1;
		private GroupBox groupBox_cellMerge;
		private GroupBox groupBox_valueTitle;
		private GroupBox groupBox_rowColTitle;
		private TabPage tabPage2;
		private RadioButton radioButton_sRow;
		private RadioButton radioButton_sCol;
		private RadioButton radioButton_rowCol;
		private Button button1_ok;
		private Button button2_cancel;
		private CheckBox checkBox2_cellTitle;
		private RadioButton radioButton_colTitle;
		private RadioButton radioButton_rowTitle;
		private CheckBox checkBox1_valueTitle;
        private GroupBox groupBox2;
        private Label label2;
        private ListView listView2_array;
        private GroupBox groupBox1;
        private Label label1;
        private ListView listView1_array;
        private ComboBox comboBox2_colArray;
        private ComboBox comboBox1_rowArray;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader1;
        
        //크로스탭 옵션 클래스
        private CrossTabOption _crossTabOption = new CrossTabOption();
        /// <summary>
        /// These default empty lists are replaced by the caller's lists in the three-argument
        /// constructor; the parameterless constructor never fills the list views.
        /// </summary>
        private List<CrossTabField> _rowList = new List<CrossTabField>();
        private List<CrossTabField> _colList = new List<CrossTabField>();

        //작업내역을 보관하는 임시 Dictionary 변수
        private Dictionary<CrossTabField, ECrossTabSortType> _workMemory = new Dictionary<CrossTabField, ECrossTabSortType>();

		public dlgCrossTabOption()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Index 0 is the first of the three resource items added in InitializeComponent, so
            // this must run after it. The resulting SelectedValueChanged event records nothing,
            // because no list item is selected yet.
            comboBox1_rowArray.SelectedIndex = 0;
            comboBox2_colArray.SelectedIndex = 0;
            // Column width follows the header text, since the list views are still empty here.
            listView1_array.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            listView2_array.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

        /// <summary>
        /// this() runs first, so every control exists before InitializeOptionValue and
        /// InitialArrayTab set them. The fields the dialog later changes are the same objects the
        /// caller's lists hold.
        /// </summary>
        public dlgCrossTabOption(ref List<CrossTabField> rowList, ref List<CrossTabField> colList, ref CrossTabOption cOption): this()
        {
            _rowList = rowList;
            _colList = colList;
            _crossTabOption = cOption;

            //Option 값 초기화
            InitializeOptionValue();

            //Array 탭 값 초기화
            InitialArrayTab();
        }

        /// <summary>
        /// Items appear in list order, and each item's Tag keeps its field so the selection and
        /// combo handlers can recover it. A field listed twice shows twice but shares one pending
        /// entry.
        /// </summary>
        private void InitialArrayTab()
        {
            foreach (CrossTabField field in _rowList)
            {
                listView1_array.Items.Add(field.FieldName).Tag = field;
            }
            foreach (CrossTabField field in _colList)
            {
                listView2_array.Items.Add(field.FieldName).Tag = field;
            }
        }

        /// <summary>
        /// Neither switch has a default, so an unmatched value leaves the designer defaults
        /// checked, radioButton_rowCol and radioButton_colTitle. Checking one radio button unchecks
        /// its siblings in the same group box.
        /// </summary>
        private void InitializeOptionValue()
        {
            //Row/Cell Header Title
            switch (_crossTabOption.RowColHeaderTitle)
            {
                case EcrossTabHeaderOption.RowColOneTitle:
                    radioButton_rowCol.Checked = true;
                    break;
                case EcrossTabHeaderOption.StandardCol:
                    radioButton_sCol.Checked = true;
                    break;
                case EcrossTabHeaderOption.StardardRow:
                    radioButton_sRow.Checked = true;
                    break;
            }

            //Value  Title
            switch (_crossTabOption.ValueTitle)
            {
                case ECrossUseTitle.ColTitle:
                    radioButton_colTitle.Checked = true;
                    break;
                case ECrossUseTitle.RowTitle:
                    radioButton_rowTitle.Checked = true;
                    break;
            }
            checkBox1_valueTitle.Checked = _crossTabOption.IsShowTitle;
            checkBox2_cellTitle.Checked = _crossTabOption.IsCellMerge;
        }

        /// <summary>
        /// The check box in this group is skipped by the type test. Any result other than the
        /// row-title button, including no checked button, becomes ColTitle.
        /// </summary>
        private void SetValueTitleOption()
        {
            _crossTabOption.IsShowTitle = checkBox1_valueTitle.Checked;
            string rbName = string.Empty;
            foreach (Control ctrl in groupBox_valueTitle.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rb = ctrl as RadioButton;
                    if (rb.Checked)
                    {
                        rbName = rb.Name;
                        break;
                    }
                }
            }
            if (rbName == radioButton_rowTitle.Name)
            {
                _crossTabOption.ValueTitle = ECrossUseTitle.RowTitle;
            }
            else
            {
                _crossTabOption.ValueTitle = ECrossUseTitle.ColTitle;
            }
        }

        /// <summary>
        /// Falls through to StardardRow when neither rowCol nor sCol is checked. For example, a
        /// checked sCol gives StandardCol, and no checked button gives StardardRow.
        /// </summary>
        private void SetHeaderTitleOption()
        {
            string rbName = string.Empty;
            foreach (Control ctrl in groupBox_rowColTitle.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rb = ctrl as RadioButton;
                    if (rb.Checked)
                    {
                        rbName = rb.Name;
                        break;
                    }
                }
            }
            if (rbName == radioButton_rowCol.Name)
            {
                _crossTabOption.RowColHeaderTitle = EcrossTabHeaderOption.RowColOneTitle;
            }
            else if (rbName == radioButton_sCol.Name)
            {
                _crossTabOption.RowColHeaderTitle = EcrossTabHeaderOption.StandardCol;
            }
            else
            {
                _crossTabOption.RowColHeaderTitle = EcrossTabHeaderOption.StardardRow;
            }
        }

		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			int index = e.TabPageIndex;
		}

		/// <summary>
		/// Option values are written only here, so Cancel leaves the option object as it was.
		/// Setting DialogResult closes a dialog shown with ShowDialog.
		/// </summary>
		private void button1_ok_Click(object sender, EventArgs e)
		{
            //Row/Cell Header Title
            SetHeaderTitleOption();

            //Value  Title
            SetValueTitleOption();

            _crossTabOption.IsCellMerge = checkBox2_cellTitle.Checked;
            _crossTabOption.IsShowTitle = checkBox1_valueTitle.Checked;

            //Row, Col Array
            foreach (KeyValuePair<CrossTabField, ECrossTabSortType> kp in _workMemory)
            {
                // Applies each pending sort to the field object itself, so the caller's lists see
                // the new order. Fields never touched in a combo box keep their current Sort.
                kp.Key.Sort = kp.Value;
            }
            
            DialogResult = DialogResult.OK;
		}

		private void button2_cancel_Click(object sender, EventArgs e)
		{
            // Pending sorts in _workMemory are dropped, and no field's Sort changes.
            Close();
		}

        /// <summary>
        /// SelectedIndexChanged also fires when the selection is cleared, so it returns early on an
        /// empty selection. Otherwise it paints the selected rows and loads the first selected
        /// field's sort: the pending choice if there is one, else field.Sort. Changing the combo
        /// index here raises its SelectedValueChanged event, which stores that same sort as
        /// pending. A value outside the three cases leaves the combo as it was.
        /// </summary>
        private void listView1_array_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1_array.SelectedItems.Count <= 0)
            {
                return;
            }
            foreach (ListViewItem lvi in listView1_array.Items)
            {
                if (lvi.Selected)
                {
                    lvi.BackColor = Color.PaleTurquoise;
                }
                else
                {
                    lvi.BackColor = SystemColors.Window;
                }
            }
            CrossTabField field = listView1_array.SelectedItems[0].Tag as CrossTabField;
            ECrossTabSortType sort;
            if (!_workMemory.TryGetValue(field, out sort))
            {
                sort = field.Sort;
            }
            switch (sort)
            {
                case ECrossTabSortType.Asc:
                    comboBox1_rowArray.SelectedIndex = 0;
                    break;
                case ECrossTabSortType.Desc:
                    comboBox1_rowArray.SelectedIndex = 1;
                    break;
                case ECrossTabSortType.None:
                    comboBox1_rowArray.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Does the same work as the row handler, for the column list view and its combo box.
        /// </summary>
        private void listView2_array_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView2_array.SelectedItems.Count <= 0)
            {
                return;
            }
            foreach (ListViewItem lvi in listView2_array.Items)
            {
                if (lvi.Selected)
                {
                    lvi.BackColor = Color.PaleTurquoise;
                }
                else
                {
                    lvi.BackColor = SystemColors.Window;
                }
            }
            CrossTabField field = listView2_array.SelectedItems[0].Tag as CrossTabField;
            ECrossTabSortType sort;
            if (!_workMemory.TryGetValue(field, out sort))
            {
                sort = field.Sort;
            }
            switch (sort)
            {
                case ECrossTabSortType.Asc:
                    comboBox2_colArray.SelectedIndex = 0;
                    break;
                case ECrossTabSortType.Desc:
                    comboBox2_colArray.SelectedIndex = 1;
                    break;
                case ECrossTabSortType.None:
                    comboBox2_colArray.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Combo index 0, 1 and 2 map to Asc, Desc and None, the same order the selection handler
        /// uses. An index of -1 is ignored. Only the first selected item gets the choice, even when
        /// several rows are selected.
        /// </summary>
        private void comboBox1_rowArray_SelectedValueChanged(object sender, EventArgs e)
        {
            int index = comboBox1_rowArray.SelectedIndex;
            if (listView1_array.SelectedItems.Count <= 0)
            {
                return;
            }
            CrossTabField field = listView1_array.SelectedItems[0].Tag as CrossTabField;
            switch (index)
            {
                case 0:
                    SetWorkMemory(field, ECrossTabSortType.Asc);
                    break;
                case 1:
                    SetWorkMemory(field, ECrossTabSortType.Desc);
                    break;
                case 2:
                    SetWorkMemory(field, ECrossTabSortType.None);
                    break;
            }
        }

        /// <summary>
        /// Maps the column combo the same way, onto the first selected column field.
        /// </summary>
        private void comboBox2_colArray_SelectedValueChanged(object sender, EventArgs e)
        {
            int index = comboBox2_colArray.SelectedIndex;
            if (listView2_array.SelectedItems.Count <= 0)
            {
                return;
            }
            CrossTabField field = listView2_array.SelectedItems[0].Tag as CrossTabField;
            switch (index)
            {
                case 0:
                    SetWorkMemory(field, ECrossTabSortType.Asc);
                    break;
                case 1:
                    SetWorkMemory(field, ECrossTabSortType.Desc);
                    break;
                case 2:
                    SetWorkMemory(field, ECrossTabSortType.None);
                    break;
            }
        }

        /// <summary>
        /// Adds or overwrites, so the last choice for a field before OK is the one applied.
        /// </summary>
        private void SetWorkMemory(CrossTabField field, ECrossTabSortType sortType)
        {
            if (_workMemory.ContainsKey(field))
            {
                _workMemory[field] = sortType;
            }
            else
            {
                _workMemory.Add(field, sortType);
            }
        }

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base class always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgCrossTabOption));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_cellMerge = new System.Windows.Forms.GroupBox();
            this.checkBox2_cellTitle = new System.Windows.Forms.CheckBox();
            this.groupBox_valueTitle = new System.Windows.Forms.GroupBox();
            this.radioButton_colTitle = new System.Windows.Forms.RadioButton();
            this.radioButton_rowTitle = new System.Windows.Forms.RadioButton();
            this.checkBox1_valueTitle = new System.Windows.Forms.CheckBox();
            this.groupBox_rowColTitle = new System.Windows.Forms.GroupBox();
            this.radioButton_sRow = new System.Windows.Forms.RadioButton();
            this.radioButton_sCol = new System.Windows.Forms.RadioButton();
            this.radioButton_rowCol = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox2_colArray = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listView2_array = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1_rowArray = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listView1_array = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.button1_ok = new System.Windows.Forms.Button();
            this.button2_cancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_cellMerge.SuspendLayout();
            this.groupBox_valueTitle.SuspendLayout();
            this.groupBox_rowColTitle.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.groupBox_cellMerge);
            this.tabPage1.Controls.Add(this.groupBox_valueTitle);
            this.tabPage1.Controls.Add(this.groupBox_rowColTitle);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            // 
            // groupBox_cellMerge
            // 
            this.groupBox_cellMerge.AccessibleDescription = null;
            this.groupBox_cellMerge.AccessibleName = null;
            resources.ApplyResources(this.groupBox_cellMerge, "groupBox_cellMerge");
            this.groupBox_cellMerge.BackgroundImage = null;
            this.groupBox_cellMerge.Controls.Add(this.checkBox2_cellTitle);
            this.groupBox_cellMerge.Font = null;
            this.groupBox_cellMerge.Name = "groupBox_cellMerge";
            this.groupBox_cellMerge.TabStop = false;
            // 
            // checkBox2_cellTitle
            // 
            this.checkBox2_cellTitle.AccessibleDescription = null;
            this.checkBox2_cellTitle.AccessibleName = null;
            resources.ApplyResources(this.checkBox2_cellTitle, "checkBox2_cellTitle");
            this.checkBox2_cellTitle.BackgroundImage = null;
            this.checkBox2_cellTitle.Font = null;
            this.checkBox2_cellTitle.Name = "checkBox2_cellTitle";
            this.checkBox2_cellTitle.UseVisualStyleBackColor = true;
            // 
            // groupBox_valueTitle
            // 
            this.groupBox_valueTitle.AccessibleDescription = null;
            this.groupBox_valueTitle.AccessibleName = null;
            resources.ApplyResources(this.groupBox_valueTitle, "groupBox_valueTitle");
            this.groupBox_valueTitle.BackgroundImage = null;
            this.groupBox_valueTitle.Controls.Add(this.radioButton_colTitle);
            this.groupBox_valueTitle.Controls.Add(this.radioButton_rowTitle);
            this.groupBox_valueTitle.Controls.Add(this.checkBox1_valueTitle);
            this.groupBox_valueTitle.Font = null;
            this.groupBox_valueTitle.Name = "groupBox_valueTitle";
            this.groupBox_valueTitle.TabStop = false;
            // 
            // radioButton_colTitle
            // 
            this.radioButton_colTitle.AccessibleDescription = null;
            this.radioButton_colTitle.AccessibleName = null;
            resources.ApplyResources(this.radioButton_colTitle, "radioButton_colTitle");
            this.radioButton_colTitle.BackgroundImage = null;
            this.radioButton_colTitle.Checked = true;
            this.radioButton_colTitle.Font = null;
            this.radioButton_colTitle.Name = "radioButton_colTitle";
            this.radioButton_colTitle.TabStop = true;
            this.radioButton_colTitle.UseVisualStyleBackColor = true;
            // 
            // radioButton_rowTitle
            // 
            this.radioButton_rowTitle.AccessibleDescription = null;
            this.radioButton_rowTitle.AccessibleName = null;
            resources.ApplyResources(this.radioButton_rowTitle, "radioButton_rowTitle");
            this.radioButton_rowTitle.BackgroundImage = null;
            this.radioButton_rowTitle.Font = null;
            this.radioButton_rowTitle.Name = "radioButton_rowTitle";
            this.radioButton_rowTitle.TabStop = true;
            this.radioButton_rowTitle.UseVisualStyleBackColor = true;
            // 
            // checkBox1_valueTitle
            // 
            this.checkBox1_valueTitle.AccessibleDescription = null;
            this.checkBox1_valueTitle.AccessibleName = null;
            resources.ApplyResources(this.checkBox1_valueTitle, "checkBox1_valueTitle");
            this.checkBox1_valueTitle.BackgroundImage = null;
            this.checkBox1_valueTitle.Checked = true;
            this.checkBox1_valueTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1_valueTitle.Font = null;
            this.checkBox1_valueTitle.Name = "checkBox1_valueTitle";
            this.checkBox1_valueTitle.UseVisualStyleBackColor = true;
            // 
            // groupBox_rowColTitle
            // 
            this.groupBox_rowColTitle.AccessibleDescription = null;
            this.groupBox_rowColTitle.AccessibleName = null;
            resources.ApplyResources(this.groupBox_rowColTitle, "groupBox_rowColTitle");
            this.groupBox_rowColTitle.BackgroundImage = null;
            this.groupBox_rowColTitle.Controls.Add(this.radioButton_sRow);
            this.groupBox_rowColTitle.Controls.Add(this.radioButton_sCol);
            this.groupBox_rowColTitle.Controls.Add(this.radioButton_rowCol);
            this.groupBox_rowColTitle.Font = null;
            this.groupBox_rowColTitle.Name = "groupBox_rowColTitle";
            this.groupBox_rowColTitle.TabStop = false;
            // 
            // radioButton_sRow
            // 
            this.radioButton_sRow.AccessibleDescription = null;
            this.radioButton_sRow.AccessibleName = null;
            resources.ApplyResources(this.radioButton_sRow, "radioButton_sRow");
            this.radioButton_sRow.BackgroundImage = null;
            this.radioButton_sRow.Font = null;
            this.radioButton_sRow.Name = "radioButton_sRow";
            this.radioButton_sRow.UseVisualStyleBackColor = true;
            // 
            // radioButton_sCol
            // 
            this.radioButton_sCol.AccessibleDescription = null;
            this.radioButton_sCol.AccessibleName = null;
            resources.ApplyResources(this.radioButton_sCol, "radioButton_sCol");
            this.radioButton_sCol.BackgroundImage = null;
            this.radioButton_sCol.Font = null;
            this.radioButton_sCol.Name = "radioButton_sCol";
            this.radioButton_sCol.UseVisualStyleBackColor = true;
            // 
            // radioButton_rowCol
            // 
            this.radioButton_rowCol.AccessibleDescription = null;
            this.radioButton_rowCol.AccessibleName = null;
            resources.ApplyResources(this.radioButton_rowCol, "radioButton_rowCol");
            this.radioButton_rowCol.BackgroundImage = null;
            this.radioButton_rowCol.Checked = true;
            this.radioButton_rowCol.Font = null;
            this.radioButton_rowCol.Name = "radioButton_rowCol";
            this.radioButton_rowCol.TabStop = true;
            this.radioButton_rowCol.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.comboBox2_colArray);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.listView2_array);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBox2_colArray
            // 
            this.comboBox2_colArray.AccessibleDescription = null;
            this.comboBox2_colArray.AccessibleName = null;
            resources.ApplyResources(this.comboBox2_colArray, "comboBox2_colArray");
            this.comboBox2_colArray.BackgroundImage = null;
            this.comboBox2_colArray.Font = null;
            this.comboBox2_colArray.FormattingEnabled = true;
            this.comboBox2_colArray.Items.AddRange(new object[] {
            resources.GetString("comboBox2_colArray.Items"),
            resources.GetString("comboBox2_colArray.Items1"),
            resources.GetString("comboBox2_colArray.Items2")});
            this.comboBox2_colArray.Name = "comboBox2_colArray";
            this.comboBox2_colArray.SelectedValueChanged += new System.EventHandler(this.comboBox2_colArray_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // listView2_array
            // 
            this.listView2_array.AccessibleDescription = null;
            this.listView2_array.AccessibleName = null;
            resources.ApplyResources(this.listView2_array, "listView2_array");
            this.listView2_array.BackgroundImage = null;
            this.listView2_array.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView2_array.Font = null;
            this.listView2_array.FullRowSelect = true;
            this.listView2_array.GridLines = true;
            this.listView2_array.Name = "listView2_array";
            this.listView2_array.UseCompatibleStateImageBehavior = false;
            this.listView2_array.View = System.Windows.Forms.View.Details;
            this.listView2_array.SelectedIndexChanged += new System.EventHandler(this.listView2_array_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.comboBox1_rowArray);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.listView1_array);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBox1_rowArray
            // 
            this.comboBox1_rowArray.AccessibleDescription = null;
            this.comboBox1_rowArray.AccessibleName = null;
            resources.ApplyResources(this.comboBox1_rowArray, "comboBox1_rowArray");
            this.comboBox1_rowArray.BackgroundImage = null;
            this.comboBox1_rowArray.Font = null;
            this.comboBox1_rowArray.FormattingEnabled = true;
            this.comboBox1_rowArray.Items.AddRange(new object[] {
            resources.GetString("comboBox1_rowArray.Items"),
            resources.GetString("comboBox1_rowArray.Items1"),
            resources.GetString("comboBox1_rowArray.Items2")});
            this.comboBox1_rowArray.Name = "comboBox1_rowArray";
            this.comboBox1_rowArray.SelectedValueChanged += new System.EventHandler(this.comboBox1_rowArray_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // listView1_array
            // 
            this.listView1_array.AccessibleDescription = null;
            this.listView1_array.AccessibleName = null;
            resources.ApplyResources(this.listView1_array, "listView1_array");
            this.listView1_array.BackgroundImage = null;
            this.listView1_array.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1_array.Font = null;
            this.listView1_array.FullRowSelect = true;
            this.listView1_array.GridLines = true;
            this.listView1_array.Name = "listView1_array";
            this.listView1_array.UseCompatibleStateImageBehavior = false;
            this.listView1_array.View = System.Windows.Forms.View.Details;
            this.listView1_array.SelectedIndexChanged += new System.EventHandler(this.listView1_array_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // button1_ok
            // 
            this.button1_ok.AccessibleDescription = null;
            this.button1_ok.AccessibleName = null;
            resources.ApplyResources(this.button1_ok, "button1_ok");
            this.button1_ok.BackgroundImage = null;
            this.button1_ok.Font = null;
            this.button1_ok.Name = "button1_ok";
            this.button1_ok.UseVisualStyleBackColor = true;
            this.button1_ok.Click += new System.EventHandler(this.button1_ok_Click);
            // 
            // button2_cancel
            // 
            this.button2_cancel.AccessibleDescription = null;
            this.button2_cancel.AccessibleName = null;
            resources.ApplyResources(this.button2_cancel, "button2_cancel");
            this.button2_cancel.BackgroundImage = null;
            this.button2_cancel.Font = null;
            this.button2_cancel.Name = "button2_cancel";
            this.button2_cancel.UseVisualStyleBackColor = true;
            this.button2_cancel.Click += new System.EventHandler(this.button2_cancel_Click);
            // 
            // dlgCrossTabOption
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button2_cancel);
            this.Controls.Add(this.button1_ok);
            this.Controls.Add(this.tabControl1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "dlgCrossTabOption";
            this.ShowIcon = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_cellMerge.ResumeLayout(false);
            this.groupBox_cellMerge.PerformLayout();
            this.groupBox_valueTitle.ResumeLayout(false);
            this.groupBox_valueTitle.PerformLayout();
            this.groupBox_rowColTitle.ResumeLayout(false);
            this.groupBox_rowColTitle.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

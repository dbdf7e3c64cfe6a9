/*
 * Edits sample data for a DZITable taken from a tree node's Tag. The left grid lists the table's
 * fields with an editable type combo. The right grid holds a working DataTable whose columns are
 * reconciled against that field list when the dialog opens. Auto insert replaces the working rows
 * with random values chosen by each column's field type. Save copies the working table into
 * _dziTable.Data and writes the edited types back to the matching DZIField entries, while Cancel
 * closes without touching _dziTable. Save relies on _dziTable, which is set only through the
 * TreeNode constructor when the node's Tag is a DZITable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.DataSchema;

namespace Melralia.ReportDesigner.Components.Dialog
{
    public class dlgAddDataValue : Form
    {
        #region Designer에서 사용하는 변수
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private CustomGridView dgViewFieldSet;
        private CustomGridView dgViewDataList;
        private System.Windows.Forms.Button cmdDataAutoInsert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRowCount;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancle;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName;
        private System.Windows.Forms.DataGridViewComboBoxColumn FieldType;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldComment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtColumnName;
        private System.Windows.Forms.Button cmdColumnFind;
        #endregion

        #region Private 변수
        /// <summary>
        /// The table being edited. It is assigned only in SetDatagridFromTreeNode and written to
        /// only by cmdSave_Click.
        /// </summary>
        private DZITable _dziTable;
        /// <summary>
        /// One generator shared by every GetRandomValue call, so values made in a fast loop do not
        /// repeat a seed.
        /// </summary>
        private Random _random = new Random();
        #endregion

        #region 생성자
        public dlgAddDataValue()
        {
            InitializeComponent();
        }

        public dlgAddDataValue(TreeNode node)
            : this()
        {
            SetDatagridFromTreeNode(node);
        }
        #endregion

        #region SetDatagrid
        /// <summary>
        /// When the node's Tag is not a DZITable, neither grid gets a DataSource and _dziTable
        /// stays null.
        /// </summary>
        private void SetDatagridFromTreeNode(TreeNode treeNode)
        {
            DataTable _fieldTable = new DataTable();
            DataTable _dataTable = new DataTable();

            _fieldTable.Columns.Add("FieldName");
            _fieldTable.Columns.Add("FieldType");
            _fieldTable.Columns.Add("FieldComment");
            if (treeNode.Tag is DZITable)
            {
                _dziTable = treeNode.Tag as DZITable;
                //필드를 보여주는 DataGrid에 DataSource연결
                foreach (DZIField dziField in _dziTable.DZIFieldList)
                {
                    DataRow fieldRow = _fieldTable.NewRow();
                    fieldRow[0] = dziField.Name;
                    // A field with no stored type is shown as 금액, so auto insert and Save treat it
                    // as that type unless it is changed.
                    fieldRow[1] = string.IsNullOrEmpty(dziField.Type) ? GridViewComboFieldType.금액.ToString() : dziField.Type;
                    fieldRow[2] = dziField.Comment;
                    _fieldTable.Rows.Add(fieldRow);
                }

                dgViewFieldSet.DataSource = _fieldTable;

                //필드타입 셀 템플릿에 Ddata타입 아이템 추가
                foreach (object enumValue in Enum.GetValues(typeof(GridViewComboFieldType)))
                {
                    (dgViewFieldSet.Columns["FieldType"].CellTemplate as DataGridViewComboBoxCell)
                        .Items.Add(enumValue.ToString());
                }

                if (_dziTable.Data != null)
                {
                    bool dataIsMore, dataIsLess, fieldDiffer;
                    dataIsMore = false;
                    dataIsLess = false;
                    fieldDiffer = false;

                    // Count check first. For example, 3 fields against 2 data columns sets
                    // dataIsLess, and 2 against 3 sets dataIsMore. Only equal counts reach the
                    // name comparison.
                    if (_fieldTable.Rows.Count > _dziTable.Data.Columns.Count)
                        dataIsLess = true;
                    else if (_fieldTable.Rows.Count < _dziTable.Data.Columns.Count)
                        dataIsMore = true;
                    else
                    {
                        for (int r = 0; r < _fieldTable.Rows.Count; r++)
                        {
                            // Names are compared position by position against column captions, so
                            // the same set in a different order also counts as differing.
                            if (!_fieldTable.Rows[r][0].ToString().Equals(_dziTable.Data.Columns[r].Caption))
                            {
                                fieldDiffer = true;
                                break;
                            }
                        }
                    }

                    // When the names match in count and order, a copy of the stored table is bound.
                    // Grid edits and auto-insert reach _dziTable.Data only through Save.
                    DataTable dziTable = _dziTable.Data;

                    //1. 테이블 항목 개수가 서로 다른 경우(추가됨)(데이터개수 < 필드개수)
                    if (dataIsLess)
                    {
                        // Keeps all stored rows and columns, including columns no longer in the
                        // field list, and appends the missing fields at the end. Data [A,B] with
                        // fields [A,C,B] gives [A,B,C].
                        _dataTable = dziTable.Copy();
                        foreach (DataRow fieldRow in _fieldTable.Rows)
                        {
                            var addColumn = new DataColumn(fieldRow[0].ToString());
                            if (!(_dataTable.Columns.Contains(addColumn.ColumnName)))
                                _dataTable.Columns.Add(addColumn);
                        }
                    }
                    //2. 테이블 항목 개수가 서로 다른 경우(삭제됨)(데이터개수 > 필드개수)
                    else if (dataIsMore)
                    {
                        // Drops stored columns that are not fields, then appends fields that have
                        // no column. Data [A,B,C] with fields [A,D] loses B and C and gains D,
                        // giving [A,D] with the rows kept.
                        _dataTable = dziTable.Copy();

                        // Used only as a set of field names for Contains. A field name repeated in
                        // the list makes Columns.Add throw here.
                        DataTable tempFieldTable = new DataTable();
                        List<string> removeColumnList = new List<string>();

                        foreach (DataRow fieldRow in _fieldTable.Rows)
                        {
                            tempFieldTable.Columns.Add(fieldRow[0].ToString());
                        }

                        // Names are collected first and removed afterwards, because removing
                        // inside this index loop would shift the columns and skip one.
                        for (int c = 0; c < _dataTable.Columns.Count; c++)//사전연동된 필드에서 제거된 항목가져오기
                        {
                            if (!tempFieldTable.Columns.Contains(_dataTable.Columns[c].ColumnName))
                                removeColumnList.Add(_dataTable.Columns[c].ColumnName);
                        }

                        foreach (string columnName in removeColumnList)
                        {
                            _dataTable.Columns.Remove(columnName);
                        }

                        removeColumnList.Clear();
                        removeColumnList = null;

                        foreach (DataRow fieldRow in _fieldTable.Rows)
                        {
                            if (!_dataTable.Columns.Contains(fieldRow[0].ToString()))
                                _dataTable.Columns.Add(fieldRow[0].ToString());
                        }
                    }
                    //3. 테이블 항목 개수는 같은데 항목 세트가 다른경우
                    else if (fieldDiffer)
                    {
                        // Builds a new column list. Where a position's name still matches, it
                        // keeps that column's DataType. Otherwise it takes the field name as an
                        // untyped column. The result is built from an empty table, so the stored
                        // rows are not carried over.
                        _dataTable = dziTable.Copy();
                        DataTable data = new DataTable();
                        for (int r = 0; r < _fieldTable.Rows.Count; r++)
                        {
                            if (_fieldTable.Rows[r][0].ToString().Equals(_dataTable.Columns[r].ColumnName))
                                data.Columns.Add(_dataTable.Columns[r].ColumnName, _dataTable.Columns[r].DataType);
                            else
                                data.Columns.Add(_fieldTable.Rows[r][0].ToString());
                        }
                        _dataTable = data.Copy();
                    }
                    else
                        _dataTable = _dziTable.Data.Copy();
                }
                else
                {
                    // No stored data: one untyped column per field, in field order, with no rows.
                    foreach (DataRow fieldRow in _fieldTable.Rows)
                    {
                        var column = new DataColumn(fieldRow[0].ToString());
                        _dataTable.Columns.Add(column);
                    }
                }

                dgViewDataList.DataSource = _dataTable;
            }
        }
        #endregion

        #region Event 처리
        /// <summary>
        /// A non-numeric count parses to 0, and a negative count skips the loop. Either way the
        /// existing rows are cleared and none are added.
        /// </summary>
        private void cmdDataAutoInsert_Click(object sender, EventArgs e)
        {
            int rowCount = 0;
            int.TryParse(txtRowCount.Text, out rowCount);
            ArrayList values = new ArrayList();
            DataTable dataTable = dgViewDataList.DataSource as DataTable;
            // Clear empties the bound table in place, so the grid shows only the generated rows.
            dataTable.Clear();
            // dataType carries over between columns. A column whose type matches none of the
            // branches below reuses the previous column's type, or 금액 for the first column.
            GridViewComboFieldType dataType = GridViewComboFieldType.금액;
            for (int i = 0; i < rowCount; i++)
            {
                foreach (DataGridViewColumn dataGridviewColumn in dgViewDataList.Columns)
                {
                    // Looks up the column's field by name in the field grid's table. Apostrophes
                    // are doubled so a name like O'Neil still forms a valid filter expression.
                    var fieldRow = (dgViewFieldSet.DataSource as DataTable).Select(string.Format("FieldName = '{0}'", dataGridviewColumn.Name.Replace("'", "''")));
                    if (fieldRow != null && fieldRow.Length > 0)
                    {
                        dataGridviewColumn.Tag = fieldRow[0]["FieldType"].ToString();
                    }
                    else
                    {
                        // A column with no matching field, such as one kept from stored data, is
                        // filled as 금액.
                        dataGridviewColumn.Tag = GridViewComboFieldType.금액.ToString();
                    }

                    //Type에 대한 DataGridViewColumn의 ValueType을 구하기
                    if (dataGridviewColumn.Tag.ToString() == GridViewComboFieldType.이름.ToString())
                    {
                        dataGridviewColumn.ValueType = typeof(string);
                        dataType = GridViewComboFieldType.이름;
                    }
                    else if (dataGridviewColumn.Tag.ToString() == GridViewComboFieldType.품명.ToString())
                    {
                        dataGridviewColumn.ValueType = typeof(string);
                        dataType = GridViewComboFieldType.품명;
                    }
                    else if (dataGridviewColumn.Tag.ToString() == GridViewComboFieldType.날짜.ToString())
                    {
                        dataGridviewColumn.ValueType = typeof(DateTime);
                        dataType = GridViewComboFieldType.날짜;
                    }
                    else if (dataGridviewColumn.Tag.ToString() == GridViewComboFieldType.금액.ToString())
                    {
                        dataGridviewColumn.ValueType = typeof(float);
                        dataType = GridViewComboFieldType.금액;
                    }
                    else if (dataGridviewColumn.Tag.ToString() == GridViewComboFieldType.수량.ToString())
                    {
                        dataGridviewColumn.ValueType = typeof(int);
                        dataType = GridViewComboFieldType.수량;
                    }
                    else if (dataGridviewColumn.Tag.ToString() == GridViewComboFieldType.단가.ToString())
                    {
                        dataGridviewColumn.ValueType = typeof(int);
                        dataType = GridViewComboFieldType.단가;
                    }
                    values.Add(GetRandomValue(dataType));
                }
                // Values are positional. The Nth value goes to the table's Nth column, following
                // the order of dgViewDataList.Columns.
                dataTable.Rows.Add(values.ToArray());
                values.Clear();
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound. Months fall in 1–11 and days in 1–24, which is
        /// valid in every month. 금액 falls in 0–999,999,999, 수량 in 1–99, and 단가 in 1000–9999.
        /// </summary>
        private object GetRandomValue(GridViewComboFieldType type)
        {
            // Returned as is when the type matches no case.
            object value = new object();
            int i = 0;
            string[] nameArray = new string[] { Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME1, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME2, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME3, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME4
                                         , Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME5, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME6, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME7, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME8
                                         , Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME9, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME10, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMNAME11
                                         };
            string[] productArray = new string[] { Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT1, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT2, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT3, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT4
                                         , Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT5, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT6, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT7, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT8
                                         , Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT9, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT10, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT11, Localization.LocalizationResource.DLGADDDATAVALUE_RANDOMPRODECT12
                                         };
            switch (type)
            {
                case GridViewComboFieldType.이름:
                    i = nameArray.Length;
                    value = nameArray[_random.Next(0, i)];
                    break;
                case GridViewComboFieldType.품명:
                    i = productArray.Length;
                    value = productArray[_random.Next(0, i)];
                    break;
                case GridViewComboFieldType.날짜:
                    var now = DateTime.Now;
                    // Uses the current year, and the date is returned as a formatted string, not
                    // as a DateTime. In .NET the '/' in the pattern becomes the culture's date
                    // separator.
                    value = new DateTime(now.Year, _random.Next(1, 12), _random.Next(1, 25)).ToString("yyyy/MM/dd");
                    break;
                case GridViewComboFieldType.금액:
                    i = 1000000000;
                    value = _random.Next(0, i);
                    break;
                case GridViewComboFieldType.수량:
                    i = 100;
                    value = _random.Next(1, i);
                    break;
                case GridViewComboFieldType.단가:
                    i = 10000;
                    value = _random.Next(1000, i);
                    break;
            }
            return value;
        }

        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // The table is copied, so later edits in a reopened dialog do not reach Data until
            // Save is pressed again.
            _dziTable.Data = (dgViewDataList.DataSource as DataTable).Copy();
            foreach (DataRow fieldRow in (dgViewFieldSet.DataSource as DataTable).Rows)
            {
                // Matches the first DZIField whose name equals the row's FieldName. Rows with no
                // match are skipped.
                var dziField = _dziTable.DZIFieldList.Find(findDziField => findDziField.Name.Equals(fieldRow["FieldName"]));
                // An emptied type cell leaves the field's stored type unchanged.
                if (dziField != null && !string.IsNullOrEmpty(fieldRow["FieldType"].ToString()))
                {
                    dziField.Type = fieldRow["FieldType"].ToString();
                }
            }
            Close();
        }

        private void cmdCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cmdColumnFind_Click(object sender, EventArgs e)
        {
            var columnName = txtColumnName.Text;
            // Does nothing unless the typed text names an existing grid column.
            if (!string.IsNullOrEmpty(columnName) && dgViewDataList.Columns.Contains(columnName))
            {
                // With no current cell, the search starts from the first cell, so the move lands
                // in row 0.
                if (dgViewDataList.CurrentCell == null)
                    dgViewDataList.CurrentCell = dgViewDataList[0, 0];
                // Moves to the named column while staying on the current row.
                dgViewDataList.CurrentCell = dgViewDataList[columnName, dgViewDataList.CurrentCell.RowIndex];
            }
        }
        #endregion

        #region Windows 폼 디자이너에서 생성한 코드
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAddDataValue));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRowCount = new System.Windows.Forms.TextBox();
            this.cmdDataAutoInsert = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgViewFieldSet = new CustomGridView();
            this.FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FieldComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgViewDataList = new CustomGridView();
            this.cmdCancle = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtColumnName = new System.Windows.Forms.TextBox();
            this.cmdColumnFind = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewFieldSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtColumnName);
            this.splitContainer1.Panel1.Controls.Add(this.cmdColumnFind);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txtRowCount);
            this.splitContainer1.Panel1.Controls.Add(this.cmdDataAutoInsert);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtRowCount
            // 
            resources.ApplyResources(this.txtRowCount, "txtRowCount");
            this.txtRowCount.Name = "txtRowCount";
            // 
            // cmdDataAutoInsert
            // 
            resources.ApplyResources(this.cmdDataAutoInsert, "cmdDataAutoInsert");
            this.cmdDataAutoInsert.Name = "cmdDataAutoInsert";
            this.cmdDataAutoInsert.UseVisualStyleBackColor = true;
            this.cmdDataAutoInsert.Click += new System.EventHandler(this.cmdDataAutoInsert_Click);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.cmdCancle);
            this.splitContainer3.Panel2.Controls.Add(this.cmdSave);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgViewFieldSet);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgViewDataList);
            // 
            // dgViewFieldSet
            // 
            this.dgViewFieldSet.AllowUserToAddRows = false;
            this.dgViewFieldSet.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgViewFieldSet, "dgViewFieldSet");
            this.dgViewFieldSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldName,
            this.FieldType,
            this.FieldComment});
            this.dgViewFieldSet.Name = "dgViewFieldSet";
            this.dgViewFieldSet.RowHeadersVisible = false;
            this.dgViewFieldSet.RowTemplate.Height = 23;
            // 
            // FieldName
            // 
            this.FieldName.DataPropertyName = "FieldName";
            resources.ApplyResources(this.FieldName, "FieldName");
            this.FieldName.Name = "FieldName";
            // 
            // FieldType
            // 
            this.FieldType.DataPropertyName = "FieldType";
            resources.ApplyResources(this.FieldType, "FieldType");
            this.FieldType.Name = "FieldType";
            // 
            // FieldComment
            // 
            this.FieldComment.DataPropertyName = "FieldComment";
            resources.ApplyResources(this.FieldComment, "FieldComment");
            this.FieldComment.Name = "FieldComment";
            // 
            // dgViewDataList
            // 
            resources.ApplyResources(this.dgViewDataList, "dgViewDataList");
            this.dgViewDataList.Name = "dgViewDataList";
            this.dgViewDataList.RowTemplate.Height = 23;
            // 
            // cmdCancle
            // 
            resources.ApplyResources(this.cmdCancle, "cmdCancle");
            this.cmdCancle.Name = "cmdCancle";
            this.cmdCancle.UseVisualStyleBackColor = true;
            this.cmdCancle.Click += new System.EventHandler(this.cmdCancle_Click);
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtColumnName
            // 
            resources.ApplyResources(this.txtColumnName, "txtColumnName");
            this.txtColumnName.Name = "txtColumnName";
            // 
            // cmdColumnFind
            // 
            resources.ApplyResources(this.cmdColumnFind, "cmdColumnFind");
            this.cmdColumnFind.Name = "cmdColumnFind";
            this.cmdColumnFind.UseVisualStyleBackColor = true;
            this.cmdColumnFind.Click += new System.EventHandler(this.cmdColumnFind_Click);
            // 
            // dlgAddDataValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.Name = "dlgAddDataValue";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewFieldSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewDataList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

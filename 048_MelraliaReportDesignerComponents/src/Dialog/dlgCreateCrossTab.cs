/*
 * Runs the dialog that edits a cross-tab table's row, column and value fields. Fields from the
 * selected dataset table are dragged from the tree view into three list views, ordered with the
 * up/down buttons, and given a function from the list box. The edits work on copies held in
 * rowField, colField, valueField and _crossTaboption. uxOption_Click_1 and uxYes_Click rebuild
 * those lists from the list views. Only uxYes_Click, when all three lists are non-empty, writes
 * them back into the table passed to the constructor and relabels it. The caller must put the
 * uxReport in Tag before the form loads.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.DataSchema;

namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// 크로스탭 만들기 다이얼로그의 클레스입니다.
	/// </summary>
	public partial class dlgCreateCrossTab : Form
    {
        /// <summary>
        /// Hit-test result from the last single left click in the row, column or value list.
        /// uxFunctionListBox_MouseClick changes the function of this item, so it stays aimed at the
        /// last clicked item until another click replaces it.
        /// </summary>
        ListViewHitTestInfo globalSelectObjed = null;
        /// <summary>
        /// The item being dragged, a TreeNode or a ListViewItem, set in each ItemDrag handler. The
        /// drag data itself is only the source control, so the drop handlers read the real item
        /// from here.
        /// </summary>
        object globalObject = new object();

        /// <summary>
        /// Edited by dlgCrossTabOption through a ref parameter. Clones go out to Tag and to the
        /// table, so later edits here do not reach them.
        /// </summary>
        CrossTabOption _crossTaboption = new CrossTabOption();
        List<CrossTabField> rowField = new List<CrossTabField>();
        List<CrossTabField> colField = new List<CrossTabField>();
        List<CrossTabField> valueField = new List<CrossTabField>();
        ControlCrossTabTable _crossTabTable = new ControlCrossTabTable();

        /// <summary>
        /// Data sources of the report, loaded in dlgCreateCrossTab_Load. The combo box and
        /// uxDataSetCombo_SelectedIndexChanged both read from this list.
        /// </summary>
        private List<DZI> _dziList = null;
        /// <summary>
        /// Separator placed between the source name and the table name in each combo entry.
        /// Splitting the entry on it gives back the two names.
        /// </summary>
        private char _tableGbn = '↕';

        /// <summary>
        /// 사용자 보고서 객체를 받아옴
        /// </summary>
        private uxReport MyReport
        {
            get;
            set;
        }
		

		/// <summary>
		/// 생성자
		/// </summary>
		public dlgCreateCrossTab()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Centres the dialog on its owner when it is opened with ShowDialog(owner).
			StartPosition = FormStartPosition.CenterParent;
		}

        /// <summary>
        /// 생성자
        /// </summary>
        public dlgCreateCrossTab(ref ControlCrossTabTable crossTabTable)
            : this()
        {
            // Keeps the caller's table itself, not a copy. uxYes_Click writes into this object.
            _crossTabTable = crossTabTable;

            // Copies of the table's fields and option. These become the lists that uxYes clears
            // and refills and places in Tag; the table gets them only on OK.
            rowField = crossTabTable.RowFields.ConvertAll(field => field.Clone());
            colField = crossTabTable.ColumnFields.ConvertAll(field => field.Clone());
            valueField = crossTabTable.ValueFields.ConvertAll(field => field.Clone());
            _crossTaboption = crossTabTable.CrossTabOption.Clone();
        }

		/// <summary>
		/// 실행 시 가장먼저 실행되는 함수
		/// </summary>
		private void dlgCreateCrossTab_Load(object sender, EventArgs e)
        {
            // Tag has to hold the uxReport before Load runs. MyReport and _dziList come from it.
            MyReport = Tag as uxReport;
            _dziList = MyReport.ReportTemplate.DataTree.DZIList;

			// Adds one combo entry per table of each source, for example "Sales↕Orders" for table
			// Orders of source Sales.
			foreach (DZI dzi in _dziList)
			{
				foreach (DZITable dziTable in dzi.DZITableList)
				{
                    uxDataSetCombo.Items.Add(string.Format("{0}{1}{2}", dzi.Name, _tableGbn, dziTable.Name));
				}
			}

            // Fills the list views before the first combo selection. The selection change then
            // runs InitializeUxFieldTreeView, which needs those items to hide fields already in
            // use.
            InitializeListView();

			// Setting SelectedIndex raises uxDataSetCombo_SelectedIndexChanged, so the tree gets
			// filled here. If the report has no tables, the tree stays empty.
			if (uxDataSetCombo.Items.Count > 0 )
			{
				uxDataSetCombo.SelectedIndex = 0;
			}
        }

        /// <summary>
        /// uxFieldTreeView와 uxRowListView를 비교하여 같은 항목이 있으면 uxFieldTreeView에서 삭제하는 함수
        /// </summary>
        private void InitializeUxFieldTreeView()
        {
            // Nodes are gathered first and removed after the loops, because Nodes cannot change
            // while foreach walks it. Value-list items are not checked, so a value field stays
            // available in the tree.
            List<TreeNode> deleteNode = new List<TreeNode>();

            foreach (TreeNode node in uxFieldTreeView.Nodes)
            {
                foreach (ListViewItem item in uxRowListView.Items)
                {
                    if (item.Text.Equals(node.Text))
                    {
                        deleteNode.Add(node);
                    }
                }

                foreach (ListViewItem item in uxColumnlistView.Items)
                {
                    if (item.Text.Equals(node.Text))
                    {
                        deleteNode.Add(node);
                    }
                }
            }

            // Removal compares the node's text with each item's text, case-sensitive. For example,
            // node "Qty" goes when the row or column list holds "Qty", and stays when the list
            // holds "qty".
            if (deleteNode.Count > 0)
            {
                foreach (TreeNode deleteTreeNode in deleteNode)
                {
                    uxFieldTreeView.Nodes.Remove(deleteTreeNode);
                }
            }
        }
		
        /// <summary>
        /// 리스트뷰를 초기화한다.
        /// </summary>
        private void InitializeListView()
        {
            // Items built here carry their CrossTabField in Tag. Items created later by dropping
            // have no Tag.
            foreach (CrossTabField crossTabField in rowField)
            {
                ListViewItem item = this.uxRowListView.Items.Add(crossTabField.FieldName);
                item.SubItems.Add(crossTabField.Function.ToString());
                // The Tag keeps the dialog's copy of the CrossTabField, so a function change
                // updates that copy directly.
                item.Tag = crossTabField;
            }

            foreach (CrossTabField crossTabField in colField)
            {
                ListViewItem item = this.uxColumnlistView.Items.Add(crossTabField.FieldName);
                item.SubItems.Add(crossTabField.Function.ToString());
                item.Tag = crossTabField;
            }

            foreach (CrossTabField crossTabField in valueField)
            {
                ListViewItem item = this.uxValueListView.Items.Add(crossTabField.FieldName);
                item.SubItems.Add(crossTabField.Function.ToString());
                item.Tag = crossTabField;
            }
        }

		/// <summary>
		/// 데이터셋 콤보박스의 인덱스가 변경되면 실행되는 함수
		/// </summary>
		private void uxDataSetCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			uxFieldTreeView.Nodes.Clear();

			// Each change rebuilds the tree from scratch, so fields dragged out earlier come back
			// unless they are in the row or column list.
			string ss = uxDataSetCombo.SelectedItem.ToString();

			// datas[0] is the source name and datas[1] is the table name, matched by Find against
			// the same lists that filled the combo.
			string[] datas = ss.Split(_tableGbn);
			List<DZIField> dziFields = _dziList.Find(element => element.Name.Equals(datas[0])).DZITableList.Find(element => element.Name.Equals(datas[1])).DZIFieldList;

			foreach (DZIField dziFields2 in dziFields)
			{
				// Nodes hold only the field name. The drop handlers copy this text into the list
				// views.
				uxFieldTreeView.Nodes.Add(dziFields2.Name);
			}
			InitializeUxFieldTreeView();
		}
		
        /// <summary>
        /// 필드 트리뷰 아이템 드레그시 실행되는 함수
        /// </summary>
		private void uxFieldTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Stores the dragged node for the drop handler. DoDragDrop blocks until the drop
            // finishes, so this value is current while any DragDrop handler runs.
            globalObject = e.Item;
            // The data passed is the TreeView control, which uxFieldTreeView_DragDrop tests with
            // GetDataPresent to ignore drops from the tree onto itself.
            DoDragDrop(sender as TreeView, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// 컬럼필드 리스트뷰 아이템 드레그시 실행되는 함수
        /// </summary>
        private void uxColumnlistView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            globalObject = e.Item;
            DoDragDrop(sender as ListView, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// 로우필드 리스트뷰 아이템 드레그시 실행되는 함수
        /// </summary>
        private void uxRowListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            globalObject = e.Item;
            DoDragDrop(sender as ListView, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// 밸류필드 리스트뷰 아이템 드레그시 실행되는 함수
        /// </summary>
        private void uxValueListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            globalObject = e.Item;
            DoDragDrop(sender as ListView, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// 필드트리뷰 드랍이벤트 함수
        /// </summary>
		private void uxFieldTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // A drag that began in the tree carries the TreeView as data. Such a drop changes
            // nothing.
            if (e.Data.GetDataPresent(typeof(TreeView)))
            {
                return;
            }

            if (this.globalObject is TreeNode)
            {
                uxFieldTreeView.Nodes.Add(this.globalObject as TreeNode);
            }
            else
            {
                if (this.globalObject is ListViewItem)
                {
                    ListViewItem lvi = (ListViewItem)this.globalObject;

                    // A row or column field goes back into the tree as a node of the same name. A
                    // value field is only removed, since its node never left the tree.
                    if (!lvi.ListView.Equals(uxValueListView))
                    {
                        uxFieldTreeView.Nodes.Add(lvi.Text);
                    }

                    // Removes the item from whichever list it came from, so dropping onto the tree
                    // takes the field out of the cross-tab.
                    lvi.ListView.Items.Remove(lvi);
                }
            }
        }

        /// <summary>
        /// 컬럼필드리스트뷰 드랍이벤트 함수
        /// </summary>
        private void uxColumnlistView_DragDrop(object sender, DragEventArgs e)
        {
            // A tree node becomes a new item with function text "Sum" and no Tag, and the node
            // leaves the tree. This keeps one field from being in both the row and the column list
            // at once.
            if (this.globalObject is TreeNode)
            {
                uxColumnlistView.Items.Add((this.globalObject as TreeNode).Text).SubItems.Add("Sum");
                (this.globalObject as TreeNode).TreeView.Nodes.Remove(this.globalObject as TreeNode);
            }
            else
            {
                if (this.globalObject is ListViewItem)
                {
                    ListViewItem lvi = (ListViewItem)this.globalObject;

                    // An item dragged out of the value list is not added here. It is only removed
                    // from the value list below.
                    if (!lvi.ListView.Equals(uxValueListView))
                    {
                        // Only the name and function text are copied. The new item has no Tag, so
                        // uxYes_Click builds a fresh CrossTabField for it and drops any settings
                        // the old field carried.
                        uxColumnlistView.Items.Add(lvi.Text).SubItems.Add(lvi.SubItems[1].Text);
                    }

                    // Removes the source item even when it came from this same list, so dropping
                    // an item onto its own list moves it to the end.
                    lvi.ListView.Items.Remove(lvi);              
                }
            }
        }

        /// <summary>
        /// 로우필드리스트뷰 드랍이벤트 함수
        /// </summary>
        private void uxRowListView_DragDrop(object sender, DragEventArgs e)
        {
            if (this.globalObject is TreeNode)
            {
                uxRowListView.Items.Add((this.globalObject as TreeNode).Text).SubItems.Add("Sum");
                (this.globalObject as TreeNode).TreeView.Nodes.Remove(this.globalObject as TreeNode);
            }
            else
            {
                if (this.globalObject is ListViewItem)
                {
                    ListViewItem lvi = (ListViewItem)this.globalObject;

                    if (!lvi.ListView.Equals(uxValueListView))
                    {
                        uxRowListView.Items.Add(lvi.Text).SubItems.Add(lvi.SubItems[1].Text);
                    }

                    lvi.ListView.Items.Remove(lvi);
                }
            }
        }

        /// <summary>
        /// 밸류필드리스트뷰 드랍이벤트 함수
        /// </summary>
        private void uxValueListView_DragDrop(object sender, DragEventArgs e)
        {
            // A node dropped here stays in the tree, so the same field can also serve as a row or
            // column.
            if (this.globalObject is TreeNode)
            {
                uxValueListView.Items.Add((this.globalObject as TreeNode).Text).SubItems.Add("Sum");
            }
            else
            {
                if (this.globalObject is ListViewItem)
                {
                    ListViewItem lvi = (ListViewItem)this.globalObject;

                    // Items from the row or column list are copied in with their function text,
                    // and the original stays in its list. Dropping a value item onto the value
                    // list changes nothing.
                    if (!lvi.ListView.Equals(uxValueListView))
                    {
                        uxValueListView.Items.Add(lvi.Text).SubItems.Add(lvi.SubItems[1].Text);
                        if (uxValueListView.Equals(lvi.ListView))
                        {
                            uxValueListView.Items.Remove(lvi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 로우 필드리스트뷰 드래그 엔터 이벤트 함수
        /// </summary>
        private void uxRowListView_DragEnter(object sender, DragEventArgs e)
        {
            // The drop target takes every drag as a move, whatever its source. Each DragDrop
            // handler then decides what happens from the type of globalObject.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 밸류 필드리스트뷰 드래그 엔터 이벤트 함수
        /// </summary>
        private void uxValueListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 필드트리뷰 드래그 엔터 이벤트 함수
        /// </summary>
        private void uxFieldTreeView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 컬럼 필드리스트뷰 드래그 엔터 이벤트 함수
        /// </summary>
        private void uxColumnlistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 컬럼 필드 마우스클릭 이벤트 함수
        /// </summary>
        private void uxColumnlistView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single left click updates the target. Right clicks and double clicks keep the
            // previous one.
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    // A click on empty space stores a hit with a null Item.
                    // uxFunctionListBox_MouseClick checks for that case.
                    ListViewHitTestInfo hittest = uxColumnlistView.HitTest(e.X, e.Y);

                    globalSelectObjed = hittest;
                }              
            }
        }

        /// <summary>
        /// 로우 필드 마우스클릭 이벤트 함수
        /// </summary>
        private void uxRowListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    ListViewHitTestInfo hittest = uxRowListView.HitTest(e.X, e.Y);

                    globalSelectObjed = hittest;
                }
            }
        }

        /// <summary>
        /// 밸류 필드 마우스클릭 이벤트 함수
        /// </summary>
        private void uxValueListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    ListViewHitTestInfo hittest = uxValueListView.HitTest(e.X, e.Y);

                    globalSelectObjed = hittest;
                }
            }

        }

        /// <summary>
        /// 펑션 리스트박스 마우스클릭 이벤트 함수
        /// </summary>
        private void uxFunctionListBox_MouseClick(object sender, MouseEventArgs e)
        {
            // All three must be set. Before any list item has been clicked, or on a click with no
            // list-box selection, nothing changes.
            if (globalSelectObjed != null && globalSelectObjed.Item != null && uxFunctionListBox.SelectedItem != null)
            {
                // Items added by dropping have no Tag until Option gives them one, so only their
                // text changes here. uxYes parses that text.
                globalSelectObjed.Item.SubItems[1].Text = uxFunctionListBox.SelectedItem.ToString();
                if (globalSelectObjed.Item.Tag != null)
                {
                    ((CrossTabField)globalSelectObjed.Item.Tag).Function = StringToEnumValue(uxFunctionListBox.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// 예 버튼 클릭 이벤트 함수
        /// </summary>
        private void uxYes_Click(object sender, EventArgs e)
        {
            // Raises the shared save flag and calls LabelPropertyChangeBefore. Both are undone at
            // the end of this method on every path, including when the warning is shown.
            Environment.Common._isSaveTable = true;
            Environment.Common.UxReport.LabelPropertyChangeBefore();

            // Builds the result from the list views, not from the edit lists, so drags, moves and
            // function changes all count.
            List<object> array = new List<object>();
            rowField.Clear();
            colField.Clear();
            valueField.Clear();
            foreach (ListViewItem item in uxRowListView.Items)
            {
                // A name that appears twice in one list is kept once, and the first item in view
                // order wins. For example, rows "A", "B", "A" give two row fields.
                if (!rowField.Exists(element => element.FieldName.Equals(item.Text)))
                {
                    // An untagged item gets a new field whose function comes from its displayed
                    // text. A tagged item passes its existing CrossTabField, so options set
                    // through uxOption are kept.
                    if (item.Tag == null)
                    {
                        rowField.Add(new CrossTabField(item.Text, StringToEnumValue(item.SubItems[1].Text)));
                    }
                    else
                    {
                        rowField.Add(item.Tag as CrossTabField);
                    }
                }
            }

            foreach (ListViewItem item in uxColumnlistView.Items)
            {
                if (!colField.Exists(element => element.FieldName.Equals(item.Text)))
                {
                    if (item.Tag == null)
                    {
                        colField.Add(new CrossTabField(item.Text, StringToEnumValue(item.SubItems[1].Text)));
                    }
                    else
                    {
                        colField.Add(item.Tag as CrossTabField);
                    }
                }
            }

            foreach (ListViewItem item in uxValueListView.Items)
            {
                if (!valueField.Exists(element => element.FieldName.Equals(item.Text)))
                {
                    if (item.Tag == null)
                    {
                        valueField.Add(new CrossTabField(item.Text, StringToEnumValue(item.SubItems[1].Text)));
                    }
                    else
                    {
                        valueField.Add(item.Tag as CrossTabField);
                    }
                }
            }

			// Tag receives the array [rows, columns, values, option clone] before validation, so
			// it is replaced even when the warning follows.
			array.Add(rowField);
			array.Add(colField);
			array.Add(valueField);
			array.Add(_crossTaboption.Clone());

            Tag = array.ToArray();

            // All three lists must hold at least one field. Otherwise the warning appears,
            // DialogResult is left unset, and the dialog stays open for more edits.
            if (!(rowField.Count > 0 && valueField.Count > 0 && colField.Count > 0))
            {
                MessageBox.Show(Localization.LocalizationResource.WARNINGMSG_CREATECROSSTAB, Localization.LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The table receives the same CrossTabField objects that the list items hold in
                // Tag, not copies, while the option is cloned.
                _crossTabTable.RowFields.Clear();
                _crossTabTable.RowFields.AddRange(rowField);
                _crossTabTable.ColumnFields.Clear();
                _crossTabTable.ColumnFields.AddRange(colField);
                _crossTabTable.ValueFields.Clear();
                _crossTabTable.ValueFields.AddRange(valueField);
                _crossTabTable.CrossTabOption = _crossTaboption.Clone();
                // On a modal form, setting DialogResult closes the dialog once this handler
                // returns.
                DialogResult = DialogResult.OK;
                // The table is relabelled only on OK, inside the LabelPropertyChangeBefore and
                // LabelpropertyChangeAfter pair.
                _crossTabTable.ReMakeTableLabels();
            }

            // Runs after both the warning and the OK path, pairing with the calls at the start of
            // this method.
            Environment.Common.UxReport.LabelpropertyChangeAfter();
            Environment.Common._isSaveTable = false;
        }

        /// <summary>
        /// 취소 버튼 클릭 이벤트 함수
        /// </summary>
        private void uxCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 문자열을 ECrossTabFunctions로 파싱하여 반환
        /// </summary>
        private ECrossTabFunctions StringToEnumValue(string enumString)
        {
           // The match ignores case, so "sum" and "SUM" map to the same member. Text that names no
           // member makes Enum.Parse throw an ArgumentException.
           return (ECrossTabFunctions)Enum.Parse(typeof(ECrossTabFunctions), enumString, true);
        }

        /// <summary>
        /// 옵션 버튼 클릭 이벤트
        /// </summary>
        private void uxOption_Click_1(object sender, EventArgs e)
        {
            //행 필드정보 셋팅
            // Both lists are refilled from the views, as uxYes does. A tagged item passes its own
            // field, with its sort; an untagged one gets a new field in its Tag, so uxYes reuses it
            // and keeps the sort picked here.
            rowField.Clear();
            foreach (ListViewItem item in uxRowListView.Items)
            {
                // The same first-wins de-duplication as in uxYes_Click. Value fields are not
                // rebuilt, because the option dialog receives only rows, columns and the option.
                if (!rowField.Exists(element => element.FieldName.Equals(item.Text)))
                {
                    if (item.Tag == null)
                    {
                        item.Tag = new CrossTabField(item.Text, StringToEnumValue(item.SubItems[1].Text));
                    }
                    rowField.Add(item.Tag as CrossTabField);
                }
            }

            //열 필드정보 셋팅
            colField.Clear();
            foreach (ListViewItem item in uxColumnlistView.Items)
            {
                if (!colField.Exists(element => element.FieldName.Equals(item.Text)))
                {
                    if (item.Tag == null)
                    {
                        item.Tag = new CrossTabField(item.Text, StringToEnumValue(item.SubItems[1].Text));
                    }
                    colField.Add(item.Tag as CrossTabField);
                }
            }


            // All three are passed by ref, so dlgCrossTabOption works on this dialog's lists and
            // option. The option dialog's result is ignored, and its changes stay in effect.
            dlgCrossTabOption dlg = new dlgCrossTabOption(ref rowField, ref colField, ref _crossTaboption);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog();
        }

        #region UpDown

        /// <summary>
        /// 리스트뷰 순서 변경 함수
        /// </summary>
        /// <param name="upAndDown">true : 위</param>
        /// <param name="item">리스트아이뎀</param>
        private void UpDownListView(bool upAndDown, ListViewItem item)
        {
            // Swaps the item with its neighbour by putting clones at both indexes. For example,
            // moving up at index 2 puts the old item 1 at index 2 and the moved item at index 1.
            int i = item.Index;

            ListView _lsv = item.ListView;

            if (upAndDown)
            {
                // The first item cannot move up, and the last one cannot move down. Such clicks do
                // nothing.
                if (i > 0)
                {
                    // Clones are assigned because the original items still belong to the view, so
                    // they are not placed back in.
                    ListViewItem top = item.Clone() as ListViewItem;
                    ListViewItem down = item.ListView.Items[i - 1].Clone() as ListViewItem;

                    _lsv.Items[i] = down;
                    _lsv.Items[i - 1] = top;

                    // Selects the moved clone so that repeated clicks keep moving the same entry.
                    top.Selected = true;

                }
            }
            else
            {
                // For example, with three items, index 2 is the last one and stays put.
                if (i < _lsv.Items.Count - 1)
                {
                    ListViewItem top = item.Clone() as ListViewItem;
                    ListViewItem down = item.ListView.Items[i + 1].Clone() as ListViewItem;

                    _lsv.Items[i] = down;
                    _lsv.Items[i + 1] = top;

                    top.Selected = true;
                }
            }
        }

        /// <summary>
        /// 열필드 위로 버튼 클릭 이벤트
        /// </summary>
        private void uxCoulmnMoveUp_Click(object sender, EventArgs e)
        {
            if (uxColumnlistView.SelectedItems.Count > 0)
            {
                UpDownListView(true, uxColumnlistView.SelectedItems[0]);
            }
        }
        
        /// <summary>
        /// 열필드 아래로 버튼 클릭 이벤트
        /// </summary>
        private void uxCoulmnMoveDown_Click(object sender, EventArgs e)
        {
            if (uxColumnlistView.SelectedItems.Count > 0)
            {
                UpDownListView(false, uxColumnlistView.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 행필드 위로 버튼 클릭 이벤트
        /// </summary>
        private void uxRowMoveUp_Click(object sender, EventArgs e)
        {
            if (uxRowListView.SelectedItems.Count > 0)
            {
                UpDownListView(true, uxRowListView.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 행필드 아래로 버튼 클릭 이벤트
        /// </summary>
        private void uxRowMoveDown_Click(object sender, EventArgs e)
        {
            if (uxRowListView.SelectedItems.Count > 0)
            {
                UpDownListView(false, uxRowListView.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 값 필드 위로 버튼 클릭 이벤트
        /// </summary>
        private void uxValueMoveUp_Click(object sender, EventArgs e)
        {
            if (uxValueListView.SelectedItems.Count > 0)
            {
                UpDownListView(true, uxValueListView.SelectedItems[0]);
            }
        }
        
        /// <summary>
        /// 값 필드 아래로 버튼 클릭 이벤트
        /// </summary>
        private void uxValueMoveDown_Click(object sender, EventArgs e)
        {
            if (uxValueListView.SelectedItems.Count > 0)
            {
                UpDownListView(false, uxValueListView.SelectedItems[0]);
            }
        }

        #endregion

        
        /// <summary>
        /// 리스트뷰 셀렉션 이벤트
        /// </summary>
        private void uxColumnlistView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Colors each selected item and resets the others to the window color, so the
            // highlight shows even when the list has lost focus.
            foreach (ListViewItem itme in uxColumnlistView.Items)
            {
                if (itme.Selected)
                {
                    itme.BackColor = System.Drawing.Color.PaleTurquoise;
                }
                else
                {
                    itme.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// 리스트뷰 셀렉션 이벤트
        /// </summary>
        private void uxValueListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem itme in uxValueListView.Items)
            {
                if (itme.Selected)
                {
                    itme.BackColor = System.Drawing.Color.PaleTurquoise;
                }
                else
                {
                    itme.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// 리스트뷰 셀렉션 이벤트
        /// </summary>
        private void uxRowListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem itme in uxRowListView.Items)
            {
                if (itme.Selected)
                {
                    itme.BackColor = System.Drawing.Color.PaleTurquoise;
                }
                else
                {
                    itme.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// 선택항목 필드에 따라 펑션 항목 표시 수 변경
        /// </summary>
        private void InitFunctionListBox(ListViewItem listviewItem)
        {
            uxFunctionListBox.Items.Clear();

            // The value list gets every function name without "Pre" in it. The row and column
            // lists get all of them.
            if (listviewItem.ListView.Equals(uxValueListView))
            {
                foreach (string enumName in System.Enum.GetNames(typeof(ECrossTabFunctions)))
                {
                    // This is a plain substring test, case-sensitive. Any name that contains "Pre"
                    // anywhere is left out.
                    if (!enumName.Contains("Pre"))
                    {
                        uxFunctionListBox.Items.Add(enumName);
                    }
                }
            }
            else
            {
                foreach (string enumName in System.Enum.GetNames(typeof(ECrossTabFunctions)))
                {
                    uxFunctionListBox.Items.Add(enumName);
                }
            }

            uxFunctionListBox.Refresh();
        }

        /// <summary>
        /// 컬럼필드 리스트뷰 마우스다운 이벤트
        /// </summary>
        private void uxColumnlistView_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires before MouseClick. The list box is rebuilt for the clicked item
            // before the click handler records that item as the target.
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo hit = uxColumnlistView.HitTest(e.X, e.Y);

                if (hit.Item != null)
                {
                    InitFunctionListBox(hit.Item);
                }
            }
        }
        
        /// <summary>
        /// 로우필드 리스트뷰 마우스다운 이벤트
        /// </summary>
        private void uxRowListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo hit = uxRowListView.HitTest(e.X, e.Y);

                if (hit.Item != null)
                {
                    InitFunctionListBox(hit.Item);
                }
            }
        }

        /// <summary>
        /// 값필드 리스트뷰 마우스다운 이벤트
        /// </summary>
        private void uxValueListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo hit = uxValueListView.HitTest(e.X, e.Y);

                if (hit.Item != null)
                {
                    InitFunctionListBox(hit.Item);
                }
            }
        }
	}
}

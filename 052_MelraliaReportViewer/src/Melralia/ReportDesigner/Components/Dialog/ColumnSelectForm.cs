/*
 * Lets the user pick and reorder the columns of every table in a DataSet. SetTable builds one tab
 * per DataTable, each holding a checkbox tree with one node per row, and keeps that DataRow in the
 * node's Tag. Moving a node up or down also moves the nodes named in its row's RelatedColIds, and
 * the same nodes are highlighted when it is selected. On OK each row is written back with its
 * check state into a fresh copy of the DataSet, in the tree's current order, and GetTable returns
 * that copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Melralia.ReportViewer.UI;

namespace Melralia.ReportDesigner.Components.Dialog
{
    public partial class ColumnSelectForm : RDForm
    {
        /// <summary>
        /// Holds the DataSet passed to SetTable until OK replaces it with the reordered copy;
        /// GetTable returns whichever one is current.
        /// </summary>
        private DataSet dataSet;
        private List<string> tableList = new List<string>();

        public ColumnSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 설정할 테이블들 셋팅
        /// </summary>
        /// <param name="dset"></param>
        public void SetTable(DataSet dset)
        {
            this.dataSet = dset;

            foreach (DataTable table in dset.Tables)
            {
                // The tab text is the part of the table name before the first "\drd\" separator,
                // so a table named "Orders\drd\1" gets the tab "Orders"; a name without the
                // separator is used whole.
                string[] tableName = table.TableName.Split(new string[] { "\\drd\\" }, System.StringSplitOptions.None);

                TabPage page = new TabPage(tableName[0]); // 탭 명만
                // The full name goes in Tag because uxOK_Click uses it to find the table in both
                // the original DataSet and its copy.
                page.Tag = table.TableName;   // 전체 Key 값   
                RDTreeView treeView = new RDTreeView();
                treeView.UseRDCheckBox = true;
                treeView.DrawMode = TreeViewDrawMode.OwnerDrawAll;
                treeView.ItemHeight = 30;
                treeView.ShowLines = false;
                treeView.ShowRootLines = false;
                treeView.FullRowSelect = true;
                treeView.AfterSelect += TreeViewOnAfterSelect;
                treeView.Dock = DockStyle.Fill;

                // The tree is the page's only control, and the other handlers depend on that when
                // they read Controls[0].
                page.Controls.Add(treeView);
                tabControl1.TabPages.Add(page);               

                foreach (DataRow row in table.Rows)
                {
                    string key = row["ColId"] as string;
                    string value = row["ColDisplayValue"] as string;
                    // The node's Name is the ColId, which GetRelateNode matches against
                    // RelatedColIds. The row itself goes in Tag so OK can write back to it.
                    TreeNode node = treeView.Nodes.Add(key, value);
                    // Only a value whose text is "True" checks the node; DBNull, an empty string
                    // or anything else leaves it unchecked.
                    node.Checked = (row["IsCheck"].ToString() == "True") ? true : false;
                    node.Tag = row;
                }
            }
        }

        /// <summary>
        /// Colors the selected node and its related group LightBlue and resets every other node in
        /// the same tree to Transparent.
        /// </summary>
        private void TreeViewOnAfterSelect(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode node in (sender as TreeView).Nodes)
            {
                if (this.GetRelateNode(e.Node).Contains(node))
                {
                    node.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    node.BackColor = System.Drawing.Color.Transparent;
                }
            }
        }

        /// <summary>
        /// 설정된 테이블들을 리턴
        /// </summary>
        /// <returns></returns>
        public DataSet GetTable()
        {
            return dataSet;
        }

        /// <summary>
        /// Ok버튼 Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxOK_Click(object sender, EventArgs e)
        {
            // Clone copies only the schema, so the new tables start empty and receive the rows in
            // tree order below.
            DataSet tempSet = dataSet.Clone();

            foreach (TabPage page in tabControl1.TabPages)
            {
                DataTable dataTable = dataSet.Tables[page.Tag as string];
                TreeView treeView = page.Controls[0] as TreeView;
                foreach (TreeNode node in treeView.Nodes)
                {
                    DataRow row = node.Tag as DataRow;
                    // The original row is updated before it is imported, so the copy carries the
                    // new check state as "True" or "False".
                    row["IsCheck"] = (node.Checked) ? "True" : "False";
                    tempSet.Tables[page.Tag as string].ImportRow(row);
                }
            }

            dataSet = tempSet;
        }

        #region 트리 노드 이동
        /// <summary>
        /// Moves the selected node's group above the group of the node just above it. Nothing
        /// happens when no node is selected or the node is already first.
        /// </summary>
        private void uxMoveUpNode_Click(object sender, EventArgs e)
        {
            TreeView treeView = tabControl1.SelectedTab.Controls[0] as TreeView;
            TreeNode node = treeView.SelectedNode;
            if (node == null)
                return;

            TreeNode swapNode = treeView.SelectedNode.PrevNode;
            if (swapNode == null)
                return;

            // The upper group is passed first, which is the order SwapNode expects.
            this.SwapNode(treeView, this.GetRelateNode(swapNode), this.GetRelateNode(node));
            // Reselecting after the remove and reinsert keeps the moved node selected and its
            // group highlighted.
            treeView.SelectedNode = node;
        }

        /// <summary>
        /// Returns the node itself plus every node in the same tree whose Name appears as a
        /// substring of its RelatedColIds, sorted by tree position so that the first item is the
        /// topmost. For example, node A at index 2 with RelatedColIds "B,C", B at 3 and C at 4,
        /// gives [A, B, C].
        /// </summary>
        private List<TreeNode> GetRelateNode(TreeNode node)
        {
            List<TreeNode> result = new List<TreeNode>();
            result.Add(node);   // 자기 자신 넣고. 

            foreach (TreeNode table in node.TreeView.Nodes)
            {
                string relatedIds = (node.Tag as DataRow)["RelatedColIds"] as string;
                if (!string.IsNullOrEmpty(relatedIds))
                {
                    if (relatedIds.Contains(table.Name))
                    {
                        result.Add(table);
                    }
                }
            }

            result.Sort(delegate(TreeNode a, TreeNode b) { return a.Index.CompareTo(b.Index); });
            return result;
        }

        /// <summary>
        /// Mirrors moving up: the selected node's group is passed first, then the group of the node
        /// below it.
        /// </summary>
        private void uxMoveDownNode_Click(object sender, EventArgs e)
        {
            TreeView treeView = tabControl1.SelectedTab.Controls[0] as TreeView;
            TreeNode node = treeView.SelectedNode;
            if (node == null)
                return;

            TreeNode swapNode = treeView.SelectedNode.NextNode;
            if (swapNode == null)
                return;

            this.SwapNode(treeView, this.GetRelateNode(node), this.GetRelateNode(swapNode));
            treeView.SelectedNode = node;
        }

        /// <summary>
        /// Expects nodes1 to start above nodes2. The nodes2 group is removed and reinserted,
        /// keeping its order, at the first index of nodes1, which pushes nodes1 down. For example,
        /// with nodes1 at [2,3] and nodes2 at [4], node 4 lands at index 2 and the former nodes 2
        /// and 3 move to 3 and 4.
        /// </summary>
        private void SwapNode(TreeView treeview, List<TreeNode> nodes1, List<TreeNode> nodes2)
        {
            int start = nodes1[0].Index;
            nodes2.ForEach(delegate(TreeNode node) { treeview.Nodes.Remove(node); });

            // 트리에서 지울때 Index가 바뀌니깐. 첫번째 넣은값을 삽입하고 그 자리에 뒤에서 부터 넣는다. Insert
            for (int i = nodes2.Count - 1; i > -1; --i)
            {
                treeview.Nodes.Insert(start, nodes2[i]);
            }
        }
        #endregion
    }
}

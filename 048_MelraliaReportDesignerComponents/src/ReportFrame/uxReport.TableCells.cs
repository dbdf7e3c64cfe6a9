/*
 * Table, layout and menu commands for the report design surface. Most table edits share one
 * sequence: set Common._isSaveTable, snapshot the layer state through the command factory, run the
 * edit on the parent table of the last selected label, push a new-state command into the undo
 * history, and redraw with RefreshTest. Other handlers start placement of a related summary table,
 * link or unlink tables by Id through RelateTableList, open the chart and cross-tab dialogs,
 * convert fixed tables to dynamic ones in place, and size the scroll bars from the rightmost
 * component and the paper height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
	public partial class uxReport : UserControl
	{
        /// <summary>
        /// Swaps label contents in the table that owns the most recently listed selection, wrapped
        /// in the same before and after state snapshots as the other cell edits, so undo can
        /// restore it.
        /// </summary>
        public void ChangeCellData()
        {
            // This is the only cell edit that checks for an empty selection first; with nothing
            // selected it returns without touching history.
            if (ReportTemplate.SelectedObjectList.Count > 0)
            {
                // The last entry is used, so with three labels selected, index 2 decides which
                // table is edited.
                ComponentsObject ob = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];

                if (ob is TableLabel)
                {
                    // The flag and the before-state snapshot must be taken before the table
                    // changes, because the new-state command is built against this captured state.
                    Environment.Common._isSaveTable = true;
                    Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                    (ob.Parent as ControlTable).ExchangeLabelContents();
                    // History is written, and the flag cleared, only when the factory holds a
                    // before-state command, so the flag stays set when commandChangeState is null.
                    if (Environment.Common._commandFactory.commandChangeState != null)
                    {
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        Environment.Common._isSaveTable = false;
                    }
                    // Redraws the surface so the changed table layout shows immediately.
                    RefreshTest();
                }
            }
        }

        /// <summary>
        /// Inserts a column beside the selected table label. It reads the last selection entry
        /// without a count check, so callers need a nonempty selection.
        /// </summary>
        public void InsertColumn(AddColPosition colPostion)
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];
            if (ob is TableLabel)
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                // A position other than ColLeft or ColRight inserts nothing, but the before and
                // after snapshots are still recorded into history.
                if (colPostion == AddColPosition.ColLeft)
                {
                    (ob.Parent as ControlTable).InsertLeftColumn();
                }
                else if (colPostion == AddColPosition.ColRight)
                {
                    (ob.Parent as ControlTable).InsertRightColumn();
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
        }

        /// <summary>
        /// Mirrors InsertColumn for rows: RowTop or RowBottom picks the side, and any other value
        /// leaves the table unchanged while the snapshots still run.
        /// </summary>
        public void InsertRow(AddRowPosition rowPostion)
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];
            if (ob is TableLabel)
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                if (rowPostion == AddRowPosition.RowTop)
                {
                    (ob.Parent as ControlTable).InsertTopRow();
                }
                else if (rowPostion == AddRowPosition.RowBottom)
                {
                    (ob.Parent as ControlTable).InsertBottomRow();
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
        }

        
        /// <summary>
        /// Deletes the column labels of the selected label's table, inside the same undo snapshot
        /// pair as the insert commands.
        /// </summary>
        public void DeleteColumnLabels()
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];
            if (ob is TableLabel)
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                (ob.Parent as ControlTable).DeleteColumnLabels();
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
        }

        /// <summary>
        /// Deletes the row labels of the selected label's table in the same way.
        /// </summary>
        public void DeleteRowLabels()
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];
            if (ob is TableLabel)
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                (ob.Parent as ControlTable).DeleteRowLabels();
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
        }

        /// <summary>
        /// Runs only when the last selection is a title or value label of a dynamic table, and
        /// calls ChangeTitletoValue on that table inside an undo snapshot pair.
        /// </summary>
        private void 타이틀라벨값라벨ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];
            if (ob is DynamicTableTitleLabel || ob is DynamicTableValueLabel)
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                (ob.Parent as ControlDynamicTable).ChangeTitletoValue();
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                } 
                RefreshTest();
            }
        }

        /// <summary>
        /// The chart dialog is created in every case but shown only when GetSelectedControl returns
        /// at least one control. The surface is refreshed either way.
        /// </summary>
        private void 차트ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ComponentsObject> controlList = GetSelectedControl();
            Melralia.ReportDesigner.Components.Dialog.ChartForm dlg = new Components.Dialog.ChartForm();
            if (controlList.Count != 0)
                dlg.ShowDialog();
            RefreshTest();
        }

        /// <summary>
        /// Unlike the cell commands, this reads the first selection entry. Only a ControlTable
        /// starts the action; GetNewRelatedTable(false) builds the candidate table.
        /// </summary>
        private void 요약ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[0];
            if (ob is ControlTable)
            {
                new ControlList();
                _relateTable = (ob as ControlTable).GetNewRelatedTable(false);
            }
            else
                return;
            // Enters related-table placement mode. NetRectangle is a clone shifted into absolute
            // coordinates: a rectangle at X 10 inside a parent at offset X 50 becomes X 60.
            _isMakingRelateTable = true;
            NetRectangle = _relateTable.Rectangle.Clone() as DzRectangle;
            NetRectangle.X += _relateTable.AbsoluteOffset.X;
            NetRectangle.Y += _relateTable.AbsoluteOffset.Y;
        }

        /// <summary>
        /// Same flow as the summary command, but it passes true to GetNewRelatedTable.
        /// </summary>
        private void 요약합계ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ComponentsObject ob = ReportTemplate.SelectedObjectList[0];
            if (ob is ControlTable)
            {
                new ControlList();
                _relateTable = (ob as ControlTable).GetNewRelatedTable(true);
            }
            else
                return;
            _isMakingRelateTable = true;
            NetRectangle = _relateTable.Rectangle.Clone() as DzRectangle;
            NetRectangle.X += _relateTable.AbsoluteOffset.X;
            NetRectangle.Y += _relateTable.AbsoluteOffset.Y;
        }

        /// <summary>
        /// Links every pair of distinct selected tables in both directions by Id. With A, B and C
        /// selected, each ends up listing the other two. The Contains check stops repeated runs
        /// from adding duplicates, and Equals keeps a table from listing itself.
        /// </summary>
        private void SetRelateTableTSMI_Click(object sender, EventArgs e)
        {
            foreach (ComponentsObject o1 in ReportTemplate.SelectedObjectList)
                if (o1 is ControlTable)
                    foreach (ComponentsObject o in ReportTemplate.SelectedObjectList)
                        if (o is ControlTable && !o1.Equals(o) && !(o1 as ControlTable).RelateTableList.Contains(o.Id))
                            (o1 as ControlTable).RelateTableList.Add(o.Id);
        }

        /// <summary>
        /// Recomputes the scroll bars whenever the control is resized.
        /// </summary>
        private void uxReport_SizeChanged(Object sender, EventArgs e)
        {
            ReDrawScroll();
        }

        /// <summary>
        /// Shows or hides each scroll bar depending on whether the scaled content fits the parent.
        /// Width comes from the rightmost component edge, and height comes from the paper.
        /// </summary>
        public void ReDrawScroll()
        {
            // With no template loaded there are no components to measure, so the bars are left as
            // they are.
            if (_reportTemplate == null)
                return;
            maxRightAllComponents = 0;
            
            // The true argument gathers nested components as well, so controls inside bands count
            // toward the right edge.
            List<ComponentsObject> list=new List<ComponentsObject>(_reportTemplate.GetChildComponent<ComponentsObject>(true));
            foreach (ComponentsObject obj in list)
            {
                // Keeps the largest absolute right edge: a control with Right 700 under an offset
                // of 100 gives 800, and at Scale 1.5 the scroll width is 1200.
                maxRightAllComponents = (maxRightAllComponents > (obj.AbsoluteOffset.X + obj.Rectangle.Right)) ? maxRightAllComponents : (obj.AbsoluteOffset.X + obj.Rectangle.Right);
            }

            float scrollWidth = maxRightAllComponents * Report.Scale;
            float scrollHeight = Report.PaperSize.Height * Report.Scale;

            // Hiding a bar also resets its Value to 0, so content is not left scrolled once it
            // fits.
            if (this.Parent.Height > scrollHeight)
            {
                vScrollBar1.Visible = false;
                panel1.Visible = false;
                vScrollBar1.Value = 0;
            }
            else
            {
                // The vertical range uses the larger of the paper height and the report height,
                // plus a 30 pixel margin, after scaling.
                float maxHeight = (Report.PaperSize.Height > Report.Size.Height) ? Report.PaperSize.Height : Report.Size.Height;

                vScrollBar1.Minimum = 0;
                vScrollBar1.Maximum = (int)(maxHeight * Report.Scale + 30);
                // LargeChange equals the visible client height, so one page step scrolls one
                // screenful and the thumb size matches the view.
                vScrollBar1.LargeChange = this.Parent.ClientRectangle.Height;
                vScrollBar1.Dock = DockStyle.Fill;
                vScrollBar1.Visible = true;
                panel1.Visible = true;
                label1.Visible = true;
            }

            if (this.Parent.Width > scrollWidth)
            {
                hScrollBar1.Visible = false;
                panel2.Visible = false;

                hScrollBar1.Value = 0;
            }
            else
            {
                hScrollBar1.Minimum = 0;
                // The horizontal range uses the scaled rightmost edge plus the same 30 pixel
                // margin.
                hScrollBar1.Maximum = (int)(maxRightAllComponents * Report.Scale + 30);
                hScrollBar1.LargeChange = this.Parent.ClientRectangle.Width;
                hScrollBar1.Dock = DockStyle.Fill;

                panel2.Visible = true;
                hScrollBar1.Visible = true;
                label1.Visible = true;
            }

            // The final visibility of label1 is decided here: it shows only while at least one bar
            // is visible, whatever the branches above set.
            if (vScrollBar1.Visible || hScrollBar1.Visible)
                label1.Visible = true;
            else
                label1.Visible = false; 
        }
        
        /// <summary>
        /// Opens the cross-tab wizard. If the last selection is a cross-tab header, title or value
        /// label, its parent table is edited; if it is the table itself, that table is edited;
        /// otherwise a new table is passed in.
        /// </summary>
        private void 크로스탭마법사ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ComponentsObject> controlList = Melralia.ReportDesigner.Components.Environment.Common.UxReport.ReportTemplate.SelectedObjectList;
            if (controlList.Count <= 0)
            {
                return;
            }

            //Table생성
            ControlCrossTabTable control = new ControlCrossTabTable();
            ComponentsObject ob = controlList[controlList.Count - 1];
            if (ob is CrossTabHeaderLabel || ob is CrossTabTitleLabel || ob is CrossTabValueLabel)
            {
                control = (ob.Parent as ControlCrossTabTable);
            }
            else if (ob is ControlCrossTabTable)
            {
                    control = (ob as ControlCrossTabTable);
               
            }

            // The table is passed by ref, so the dialog can replace the instance; labels are
            // rebuilt only when the dialog returns OK.
            Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab fm = new Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab(ref control);
            fm.Tag = this;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                control.ReMakeTableLabels();
            }
            RefreshTest();
        }

        /// <summary>
        /// Replaces each selected fixed table with a dynamic table converted from it, inside the
        /// property-change before and after calls.
        /// </summary>
        private void 동적테이블로변환ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ComponentsObject> controlList = Melralia.ReportDesigner.Components.Environment.Common.UxReport.ReportTemplate.SelectedObjectList;
            if (controlList.Count <= 0)
            {
                return;
            }
            LabelPropertyChangeBefore();
            List<ComponentsObject> tableList = new List<ComponentsObject>();
            int count = 0;
            // Every selected item is cast to ControlObject during iteration; only fixed tables are
            // converted.
            foreach (ControlObject ob in controlList)
            {
                if (ob is ControlFixedTable)
                {
                    count++;
                    ControlObject control = (ob as ControlFixedTable).ConvertToDynamicTable();
                    tableList.Add(control);
                    // The new table takes over the old Id, parent and band position, so references
                    // by Id, such as RelateTableList entries, still point to it; only the name is
                    // freshly generated.
                    control.Id = ob.Id;
                    control.ParentID = ob.ParentID;
                    control.Parent = ob.Parent;
                    control.Name = getNextComponentName(control.GetType().Name);
                    Environment.Common.SetParent(control);
                    (ob.Parent as BandObject).ControlList.Add(control);
                    (ob.Parent as BandObject).ControlList.Remove(ob);
                    control.Selected = true;
                }
            }
            // The selection is replaced by the converted tables only when at least one conversion
            // happened, and the tree view is flagged for rebuilding before the selection event
            // fires.
            if (count > 0)
            {
                controlList.Clear();
                controlList.AddRange(tableList);
                Environment.Common._isReDrawTreeNode = true;
                SelectEvent();
                LabelpropertyChangeAfter();
            }
        }

        /// <summary>
        /// Clears the links of every table in the template, not only the selected ones.
        /// </summary>
        private void ReleaseRelateTableTSMI_Click(object sender, EventArgs e)
        {
            foreach (ControlTable ob in ReportTemplate.GetChildComponent<ControlTable>(true))
            {
                ob.RelateTableList.Clear();
            }
        }

        private void toolStripMenuShowProperty_Click(object sender, EventArgs e)
        {
            // The event is raised only when something has subscribed.
            if (OnShowPorpertyWindow != null)
                OnShowPorpertyWindow(sender,e);
        }

        #region Dispose

		///<summary> 
		///사용하고 있는 모든 리소스를 정리합니다.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			// Container components are released only on an explicit dispose; the base class is
			// disposed in both cases.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}

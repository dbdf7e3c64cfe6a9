/*
 * Connects the report designer's toolstrip menu items to editing actions on the current selection:
 * alignment, sizing, stacking order, grouping, table row and column edits, and adding a dummy
 * footer band. Every action reads its targets from the selection list of
 * `Environment.Common.UxReport.ReportTemplate`. The move, resize and align methods share one undo
 * pattern. First `_isSaveTable` is set and the command factory snapshots the report layers, then
 * the objects are changed. If the factory holds a change state, the new snapshot goes into the
 * history and the flag is cleared. Most methods then call `RefreshTest`, and any exception is
 * shown in a message box instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using DevExpress.XtraPrinting;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Commands;
using Melralia.ReportDesigner.Components.Environment;
using System.Drawing;
using System.Drawing.Printing;
using Melralia.ReportDesigner.Components.ReportFrame;
using System.Data.OleDb;
using Melralia.ReportDesigner.Components.DataSchema;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    #region uxReport
    /// <summary>
    /// 컨트롤러
    /// 편집 컨트롤
    /// 레포트 컨트롤
    /// 밴드 컨트롤
    /// </summary>
    public partial class uxReport : UserControl
    {
        #region event

        #region Toolstrip Menu Events
        /// <summary>
        /// Adds a dummy footer band as a child of the band that is first in the selection, and
        /// leaves the new band as the selected object. There is no try/catch here, so an exception
        /// in any step propagates out of the click handler.
        /// </summary>
        private void ToolStripMenuDummyFooterBand_Click(object sender, EventArgs e)
        {
            // The band is read from the selection before `UnselectAll` runs, so it is whatever was
            // first in the selection when the menu was clicked.
            BandObject band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            Environment.Common.UxReport.UnselectAll();

            BandDummyFooter dummyBand = new BandDummyFooter();
            // `_initialing` stays true while name, id, position and parent are assigned. It is set
            // back to false only after the band has been registered with its parent and marked
            // selected.
            dummyBand._initialing = true;

            // The name comes from the report's naming helper, keyed by the runtime type name
            // (`BandDummyFooter`). The id is a fresh GUID string, so each dummy band gets a
            // distinct id.
            dummyBand.Name = Environment.Common.UxReport.getNextComponentName(dummyBand.GetType().Name);
            dummyBand.Id = Guid.NewGuid().ToString();

            // The new band starts one unit above the parent band's rectangle top. The
            // re-sequencing below then sets its final place.
            float dummyFooterY = band.Rectangle.Y - 1;
            dummyBand.Location.Y = dummyFooterY;
            dummyBand.Parent = band;
            // The band is linked both ways: by object reference through `Parent`, and by id
            // through `ParentID`.
            dummyBand.ParentID = band.Id;

            // This adds the parent's `BandYOrder` to the new band's initial value instead of
            // replacing it. For example, a default of 1 under a parent at order 3 gives 4.
            dummyBand.BandYOrder += band.BandYOrder;

            // The band is added to the parent's footer list before both `InSequence` calls, so
            // both re-sequencing passes include it.
            band.ChildFooterBands.Add(dummyBand);
            dummyBand.Selected = true;

            dummyBand._initialing = false;
            // The band is added to the selection list only after `_initialing` is cleared, so it
            // is both flagged `Selected` and present in the list.
            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Add(dummyBand);
            // First the parent's own child bands are re-sequenced from the parent's
            // `AllBandLocation.Y`, then all bands of the active layer.
            band.InSequence(band.AllBandLocation.Y);
            Environment.Common.UxReport.Report.Layers.ActiveLayer.Bands.InSequence();

            // The tree redraw flag is set before `OnAddComponents`, so it is already true when the
            // add notification is handled.
            Environment.Common.IsReDrawTreeNode = true;
            Environment.Common.UxReport.OnAddComponents();
        }
        private void ToolStripMenuLeft_Click(object sender, EventArgs e)
        {
            AlignLeft();
        }

        /// <summary>
        /// Returns the selection list from the report template, and every action in this file gets
        /// its targets through it. If reading it throws, the error is shown in a message box and
        /// null is returned, so the caller's loops fail on null and its own catch reports a second
        /// message.
        /// </summary>
        private List<ComponentsObject> GetSelectedControl()
        {
            try
            {
                return Environment.Common.UxReport.ReportTemplate.SelectedObjectList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
                return null;
            }
        }
        private void ToolStripMenuCenter_Click(object sender, EventArgs e)
        {
            AlignCenter();
        }

        private void ToolStripMenuRight_Click(object sender, EventArgs e)
        {
            AlingnRight();
        }
        private void ToolStripMenuTop_Click(object sender, EventArgs e)
        {
            AlignTop();
        }
        private void ToolStripMenuMiddle_Click(object sender, EventArgs e)
        {
            AlignMiddle();
        }
        private void ToolStripMenuBottom_Click(object sender, EventArgs e)
        {
            AlignBottom();
        }

        private void ToolStripMenuLeftInBand_Click(object sender, EventArgs e)
        {
            AlignBandLeft();
        }

        private void ToolStripMenuCenterInBand_Click(object sender, EventArgs e)
        {
            AlignBandCenter();
        }

        private void ToolStripMenuRightInBand_Click(object sender, EventArgs e)
        {
            AlignBandRight();

        }

        private void ToolStripMenuTopInBand_Click(object sender, EventArgs e)
        {
            AlignBandTop();
        }

        private void ToolStripMenuMiddleInBand_Click(object sender, EventArgs e)
        {
            AlignBandMiddle();
        }

        private void ToolStripMenuBottomInBand_Click(object sender, EventArgs e)
        {
            AlignBandBottom();
        }

        private void ToolStripMenuSameWidth_Click(object sender, EventArgs e)
        {
            ControlSameWidth();

        }

        private void ToolStripMenuSameHeight_Click(object sender, EventArgs e)
        {
            ControlSameHeight();
        }

        private void ToolStripMenuSameGapWidth_Click(object sender, EventArgs e)
        {
            ControlSameGapWidth();
        }

        private void ToolStripMenuSameGapHeight_Click(object sender, EventArgs e)
        {
            ControlSameGapHeight();

        }

        private void ToolStripMenuFirst_Click(object sender, EventArgs e)
        {
            ControlDoFirstOrder();
        }

        private void ToolStripMenuFront_Click(object sender, EventArgs e)
        {
            ControlDoFrontOrder();
        }

        /// <summary>
        /// Moves each selected object one position later in its parent band's
        /// `ControlList.Controls`. Objects are handled one by one in selection order, so each move
        /// sees the positions left by the previous one. Table cells and objects whose parent is not
        /// a band are skipped.
        /// </summary>
        private void OneStepFront(List<ComponentsObject> componentsobject)
        {
            try
            {
                foreach (ComponentsObject label in componentsobject)
                {
                    if (!(label is TableLabel) && label.Parent is BandObject)
                    {
                        BandObject parent = label.Parent as BandObject;
                        // `IndexOf` returns -1 for an object that is not in `Controls`.
                        // `RemoveAt(-1)` then throws, and the catch below reports it.
                        int index = parent.ControlList.Controls.IndexOf(label);
                        // Only an object at index `ControlList.Count - 1` stays where it is. For
                        // example, with [A, B, C] and B selected, B goes from index 1 to 2, giving
                        // [A, C, B].
                        if (index != parent.ControlList.Count - 1)
                        {
                            parent.ControlList.Controls.RemoveAt(index);
                            parent.ControlList.Controls.Insert(index + 1, label);
                        }
                        // `InSequency` runs after every object, even one that did not move, so the
                        // list is re-sequenced once per object processed.
                        parent.ControlList.InSequency();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        private void ToolStripMenuBack_Click(object sender, EventArgs e)
        {
            ControlDoBackOrder();
        }

        /// <summary>
        /// Sends the selection one step back. The reorder sits between `LabelPropertyChangeBefore`
        /// and `LabelpropertyChangeAfter` and is followed by `RefreshTest`. An exception anywhere
        /// skips the remaining steps and is shown in a message box.
        /// </summary>
        public void ControlDoBackOrder()
        {
            try
            {
                Environment.Common.UxReport.LabelPropertyChangeBefore();
                OneStepRear(GetSelectedControl());
                Environment.Common.UxReport.LabelpropertyChangeAfter();
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirror of `OneStepFront`: each selected band child moves one position earlier in
        /// `ControlList.Controls`. Objects are processed in selection order, and table cells and
        /// objects with a non-band parent are left alone.
        /// </summary>
        private void OneStepRear(List<ComponentsObject> componentsobject)
        {
            try
            {
                foreach (ComponentsObject label in componentsobject)
                {
                    if (!(label is TableLabel) && label.Parent is BandObject)
                    {
                        BandObject parent = label.Parent as BandObject;
                        int index = parent.ControlList.Controls.IndexOf(label);
                        // An object at index 0 is not moved, but the list is still re-sequenced.
                        // For example, with [A, B, C] and C selected, C goes from index 2 to 1,
                        // giving [A, C, B].
                        if (index != 0)
                        {
                            parent.ControlList.Controls.RemoveAt(index);
                            parent.ControlList.Controls.Insert(index - 1, label);
                        }
                        parent.ControlList.InSequency();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        private void ToolStripMenuLast_Click(object sender, EventArgs e)
        {
            ControlDoLastOrder();
        }

        /// <summary>
        /// Moves each selected band child to the position given by `ControlList.Count` after it is
        /// removed. With [A, B, C] and B selected, removal gives [A, C] and B is inserted at index
        /// 2, giving [A, C, B], provided `ControlList.Count` tracks the size of `Controls`.
        /// </summary>
        private void BringOnTheFront(List<ComponentsObject> componentsObject)
        {
            try
            {
                foreach (ComponentsObject label in componentsObject)
                {
                    if (!(label is TableLabel) && label.Parent is BandObject)
                    {
                        BandObject parent = label.Parent as BandObject;
                        // The object is removed before the insert position is read, so the
                        // position is measured against the list without it.
                        parent.ControlList.Controls.Remove(label);
                        parent.ControlList.Controls.Insert(parent.ControlList.Count, label);
                        parent.ControlList.InSequency();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Moves each selected band child to index 0 of its parent's `Controls`. When several are
        /// selected, the one handled last ends up first, because each later insert at 0 pushes the
        /// earlier ones back. For example, selecting A then C in [A, B, C] gives [C, A, B].
        /// </summary>
        private void BringOnTheRear(List<ComponentsObject> componentsObject)
        {
            try
            {
                foreach (ComponentsObject label in componentsObject)
                {
                    if (!(label is TableLabel) && label.Parent is BandObject)
                    {
                        BandObject parent = label.Parent as BandObject;
                        parent.ControlList.Controls.Remove(label);
                        parent.ControlList.Controls.Insert(0, label);
                        parent.ControlList.InSequency();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        private void ToolStripMenuGroupNormal_Click(object sender, EventArgs e)
        {
            DoGroupNomal();
        }

        private void ToolStripMenuGroupHor_Click(object sender, EventArgs e)
        {

            DoGroupHor();
        }

        private void ToolStripMenuGroupVer_Click(object sender, EventArgs e)
        {
            DoGroupVer();
        }

        private void ToolStripMenuGroupClear_Click(object sender, EventArgs e)
        {
            DoGroupClear();
        }

        private void ToolStripMenuRectStyle_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuAddLeft_Click(object sender, EventArgs e)
        {
            // The tree redraw flag is set before the column insert, and `SelectEvent` runs
            // afterwards. The row and column insert handlers below use the same order.
            Environment.Common.IsReDrawTreeNode = true;
            InsertColumn(AddColPosition.ColLeft);
            SelectEvent();
        }

        private void ToolStripMenuAddRight_Click(object sender, EventArgs e)
        {
            Environment.Common.IsReDrawTreeNode = true;
            InsertColumn(AddColPosition.ColRight);
            SelectEvent();
        }

        private void ToolStripMenuAddUp_Click(object sender, EventArgs e)
        {
            Environment.Common.IsReDrawTreeNode = true;
            InsertRow(AddRowPosition.RowTop);
            SelectEvent();
        }

        private void ToolStripMenuAddDown_Click(object sender, EventArgs e)
        {
            Environment.Common.IsReDrawTreeNode = true;
            InsertRow(AddRowPosition.RowBottom);
            SelectEvent();
        }

        private void ToolStripMenuRemoveCol_Click(object sender, EventArgs e)
        {
            DeleteColumnLabels();
        }

        private void ToolStripMenuRemoveRow_Click(object sender, EventArgs e)
        {
            DeleteRowLabels();
        }

        private void ToolStripMenuMergeCell_Click(object sender, EventArgs e)
        {
            MergeCell();
        }

        private void ToolStripMenuDivideCell_Click(object sender, EventArgs e)
        {
            DistributeCell();
        }

        private void ToolStripMenuChangeCell_Click(object sender, EventArgs e)
        {
            ChangeCell();
        }
        private void ToolStripMenuChangeCellData_Click(object sender, EventArgs e)
        {
            ChangeCellData();
        }
        #endregion

        #region Method
        /// <summary>
        /// Resizes every selected object by the given amounts through the handle numbered
        /// `handleNumber`, and records the change as one undo step. A table cell is resized through
        /// its parent `ControlTable`. Any other object resizes itself with `MoveHandleTo`. The
        /// selection is read outside the try block.
        /// </summary>
        public void ResizeControl(float nWidth, float nHeight, int handleNumber, bool Isignore)
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            try
            {
                // Without a current report nothing happens: no snapshot is taken and there is no
                // refresh.
                if (Environment.Common.UxReport != null)
                {
                    Environment.Common._isSaveTable = true;
                    // Snapshots the layers before any change. The history entry added after the
                    // loop pairs this state with the state after the change.
                    Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                    for (int i = 0; i < selectedControlList.Count; i++)
                    {
                        // The parent is cast with as, so a table cell whose parent is not a
                        // `ControlTable` gives null here. The call then throws, and the catch
                        // below reports it.
                        if (selectedControlList[i] is TableLabel)
                        {
                            ((selectedControlList[i]).Parent as ControlTable).MoveFromRelationExpend((selectedControlList[i]) as TableLabel, nWidth, nHeight, handleNumber, Isignore);
                        }
                        else
                        {
                            selectedControlList[i].MoveHandleTo(nWidth, nHeight, handleNumber, Isignore);
                        }
                    }
                    // `_isSaveTable` is cleared only when the factory holds a change state.
                    // Otherwise it stays true after this method returns.
                    if (Environment.Common._commandFactory.commandChangeState != null)
                    {
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        Environment.Common._isSaveTable = false;
                    }
                    RefreshTest();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Moves the selection by (dX, dY) and records the move as one undo step. When `moveGap` is
        /// true, the inputs count grid steps. For example, dX 1 with a grid width of 8 moves by 8
        /// units.
        /// </summary>
        public void MoveControl(float dX, float dY, bool moveGap)
        {
            try
            {
                if (moveGap)
                {
                    dX *= Environment.Common.GridGap.Width;
                    dY *= Environment.Common.GridGap.Height;
                }
                List<ComponentsObject> selectedControlList = GetSelectedControl();
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // Only the last selected object decides which path runs. If it is a table cell,
                // the whole move is handed to that cell's parent table, and the other selected
                // objects are not moved here.
                if (selectedControlList[selectedControlList.Count - 1] is TableLabel)
                {
                    ((selectedControlList[selectedControlList.Count - 1]).Parent as ControlTable).MoveSelection(dX, dY);
                    SelectEvent();
                }
                else
                {
                    #region 최소값 구해서 정렬

                    // Each limit starts at the requested delta. The loop below can only shrink it
                    // to the smallest magnitude any object allows, so the selected objects keep
                    // their spacing.
                    float xMin = dX;
                    float yMin = dY;

                    for (int i = 0; i < selectedControlList.Count; i++)
                    {
                        if (selectedControlList[i] is TableLabel)
                            continue;

                        // `GetPossibleMove` gets the already scaled deltas. For example, a request
                        // of dX 10 where one object allows 4 and another allows 10 gives `xMin` 4.
                        // The comparison uses absolute values, so the sign comes from the winning
                        // `minPoint`.
                        PointF minPoint = selectedControlList[i].GetPossibleMove(dX, dY, moveGap);

                        if (Math.Abs(minPoint.X) < Math.Abs(xMin))
                            xMin = minPoint.X;

                        if (Math.Abs(minPoint.Y) < Math.Abs(yMin))
                            yMin = minPoint.Y;
                    }

                    for (int i = 0; i < selectedControlList.Count; i++)
                    {
                        // Non-control objects such as bands can limit the move in the first loop,
                        // but only `ControlObject` instances that are not table cells are actually
                        // moved.
                        if (!(selectedControlList[i] is ControlObject)
                            || selectedControlList[i] is TableLabel)
                            continue;

                        selectedControlList[i].Move(xMin, yMin, moveGap);
                    }
                    #endregion
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Aligns the left edges of the selected objects, table cells excluded, to the left edge of
        /// the last object in the filtered selection. That last object is the anchor and is never
        /// moved.
        /// </summary>
        public void AlignLeft()
        {
            try
            {
                List<ComponentsObject> selectedControlList = GetSelectedControl();
                List<ComponentsObject> menuSameWidthControlList = new List<ComponentsObject>();
                IComparer comparer = new AxixXComparer();

                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                        menuSameWidthControlList.Add(componentsObject);
                }
                // With nothing to align the method returns before the snapshot, so no history
                // entry is created and there is no refresh.
                if (menuSameWidthControlList.Count == 0)
                {
                    return;
                }
                float standardX = menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.X;

                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // The loop stops before the last index, which is the anchor. For example, anchor X
                // 100 and another object at X 40 gives dx 60. Each object moves horizontally only,
                // with `false` as the third `Move` argument.
                for (int i = 0; i < menuSameWidthControlList.Count - 1; i++)
                {
                    float dx = standardX - menuSameWidthControlList[i].Rectangle.X;
                    menuSameWidthControlList[i].Move((float)dx, 0, false);
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Aligns horizontal centers to the center of the anchor, which is the last non-table
        /// object in the selection. Only X changes.
        /// </summary>
        public void AlignCenter()
        {
            try
            {
                List<ComponentsObject> selectedControlList = GetSelectedControl();
                List<ComponentsObject> menuSameWidthControlList = new List<ComponentsObject>();
                IComparer comparer = new AxixXComparer();

                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                        menuSameWidthControlList.Add(componentsObject);
                }
                if (menuSameWidthControlList.Count == 0)
                {
                    return;
                }

                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // The anchor's center is its X plus half its width. For example, X 100 and width
                // 60 give 130.
                float standardX = ( menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.X + ( menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Width / 2 ) );

                for (int i = 0; i < menuSameWidthControlList.Count - 1; i++)
                {
                    // The target X is the anchor center minus half this object's width, and the
                    // move is the target minus the current X. For example, an object at X 20 with
                    // width 40 gets target 110 and dx 90, which puts its center at 130.
                    float dx = standardX - (menuSameWidthControlList[i].Rectangle.Width / 2);
                    dx = dx - menuSameWidthControlList[i].Rectangle.X;
                    menuSameWidthControlList[i].Move((float)dx, 0, false);

                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Aligns right edges to the anchor's right edge, the anchor being the last non-table
        /// object in the selection. The selection is read outside the try block.
        /// </summary>
        public void AlingnRight()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            List<ComponentsObject> menuSameWidthControlList = new List<ComponentsObject>();
            IComparer comparer = new AxixXComparer();
            try
            {
                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                        menuSameWidthControlList.Add(componentsObject);
                }
                if (menuSameWidthControlList.Count == 0)
                {
                    return;
                }

                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                
                // The reference is the anchor's X plus its width. For example, X 100 and width 60
                // give 160.
                float standardX = ( menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.X + menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Width );

                for (int i = 0; i < menuSameWidthControlList.Count - 1; i++)
                {
                    // Each object's new X is the reference minus its own width. For example, an
                    // object at X 50 with width 30 gets target 130 and dx 80.
                    float dx = standardX - menuSameWidthControlList[i].Rectangle.Width;
                    dx = dx - menuSameWidthControlList[i].Rectangle.X;
                    menuSameWidthControlList[i].Move((float)dx, 0, false);
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Aligns top edges to the Y of the anchor, the last non-table object in the selection.
        /// Each other object moves vertically by the anchor's Y minus its own Y.
        /// </summary>
        public void AlignTop()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            List<ComponentsObject> menuSameWidthControlList = new List<ComponentsObject>();

            try
            {
                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                        menuSameWidthControlList.Add(componentsObject);
                }
                if (menuSameWidthControlList.Count == 0)
                {
                    return;
                }
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                // `standardY` is read after the snapshot, so the stored state is taken before any
                // object moves. The loop again leaves the anchor itself untouched.
                float standardY = menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Y;
                for (int i = 0; i < menuSameWidthControlList.Count - 1; i++)
                {
                    float dy = standardY - menuSameWidthControlList[i].Rectangle.Y;
                    menuSameWidthControlList[i].Move(0, (float)dy, false);
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Aligns vertical centers to the anchor's center. This method passes true as the third
        /// `Move` argument, while the horizontal aligns pass false.
        /// </summary>
        public void AlignMiddle()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            List<ComponentsObject> menuSameWidthControlList = new List<ComponentsObject>();

            try
            {
                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                        menuSameWidthControlList.Add(componentsObject);
                }
                if (menuSameWidthControlList.Count == 0)
                {
                    return;
                }
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                float standardY = (menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Y + (menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Height / 2));
                for (int i = 0; i < menuSameWidthControlList.Count - 1; i++)
                {
                    // The target Y is the anchor center minus half this object's height. For
                    // example, an anchor at Y 10 with height 40 has center 30, so an object 20
                    // high gets target Y 20.
                    float dy = standardY - (menuSameWidthControlList[i].Rectangle.Height / 2);
                    dy = dy - menuSameWidthControlList[i].Rectangle.Y;
                    menuSameWidthControlList[i].Move(0, (float)dy, true);
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Aligns bottom edges to the anchor's bottom. This method also calls
        /// `LabelPropertyChangeBefore` before filtering the selection.
        /// </summary>
        public void AlignBottom()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            List<ComponentsObject> menuSameWidthControlList = new List<ComponentsObject>();
            try
            {
                Environment.Common.UxReport.LabelPropertyChangeBefore();
                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                        menuSameWidthControlList.Add(componentsObject);
                }
                if (menuSameWidthControlList.Count == 0)
                {
                    return;
                }
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                float standardY = menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Y + menuSameWidthControlList[menuSameWidthControlList.Count - 1].Rectangle.Height;

                for (int i = 0; i < menuSameWidthControlList.Count - 1; i++)
                {
                    // The target Y is the anchor's bottom minus this object's height. For example,
                    // a bottom at 90 and a height of 25 give target Y 65, and dy is that value
                    // minus the current Y.
                    float dy = standardY - menuSameWidthControlList[i].Rectangle.Height;
                    dy = dy - menuSameWidthControlList[i].Rectangle.Y;
                    menuSameWidthControlList[i].Move(0, (float)dy, true);
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Moves each selected non-table object so that its X equals its parent's rectangle X.
        /// Unlike the object-to-object aligns, there is no empty check, so an empty selection still
        /// records a before/after pair in the history.
        /// </summary>
        public void AlignBandLeft()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        // `Parent` is used without a null check, so an object without a parent
                        // throws here and the catch reports it.
                        float minX = componentsObject.Parent.Rectangle.X;
                        minX = minX - componentsObject.Rectangle.X;
                        componentsObject.Move(minX, 0, true);
                    }
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        public void AlignBandCenter()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        // The target X is half of the parent's `Right` edge minus half the
                        // object's width. For example, a `Right` of 800 and a width of 100 give
                        // 350, and the move is 350 minus the current X.
                        float minX = componentsObject.Parent.Rectangle.Right / 2 - componentsObject.Rectangle.Width / 2;
                        minX = minX - componentsObject.Rectangle.X;
                        componentsObject.Move(minX, 0, true);
                    }
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        public void AlignBandRight()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        // The target X is the parent's `Right` minus the object's width, so the
                        // object's right edge meets the parent's right edge. For example, 800 −
                        // 120 gives 680.
                        float minX = componentsObject.Parent.Rectangle.Right - componentsObject.Rectangle.Width;
                        minX = minX - componentsObject.Rectangle.X;
                        componentsObject.Move(minX, 0, true);
                    }
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        public void AlignBandTop()
        {
            List<ComponentsObject> selectedControlList = GetSelectedControl();
            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                foreach (ComponentsObject componentsObject in selectedControlList)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        // The target Y is the constant 0, not the parent's top, so the delta is
                        // simply minus the current Y. For example, an object at Y 35 moves by −35.
                        float miny = 0;
                        miny = miny - componentsObject.Rectangle.Y;
                        componentsObject.Move(0, miny, true);
                    }
                }
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        #endregion
    }
    #endregion
}

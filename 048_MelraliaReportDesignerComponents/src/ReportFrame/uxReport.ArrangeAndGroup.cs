/*
 * Implements the report designer's arrange commands on the current selection. They align controls
 * inside their band, match an edge or size to the last selected item, space items evenly, change
 * stacking order, group or ungroup controls within a band, and merge, split or swap table cells.
 * Most methods follow one pattern: raise Common._isSaveTable, snapshot the layers with
 * CommandChangeStateExcute, change the objects, then turn the after-state into a history entry
 * with AddCommandToHistory when a snapshot exists, lower the flag and call RefreshTest. Grouping
 * uses the control-list snapshot pair instead, and DoGroupHor and DoGroupVer bundle both pairs
 * into one grouped command. Errors inside the try blocks are shown in a MessageBox rather than
 * rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Commands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Dialog;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Properties;
using Melralia.ReportDesigner.DataSchema;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    /// <summary>
    /// 레포트 구역으로 보일 컨트롤로서 컨트롤 및 밴드를 포함하며 컨텍스트 메뉴가 들어 있음
    /// </summary>
    public partial class uxReport : UserControl
    {
        /// <summary>
        /// 수직 중앙 맞추기
        /// </summary>
        public void AlignBandMiddle()
        {
            // The selection is read before the try, so an exception thrown while gathering it is
            // not caught by the handler below.
            List<ComponentsObject> objlist = GetSelectedControl();

            try
            {
                // The flag stays raised for the whole edit and is lowered only inside the branch
                // that records the history entry.
                Environment.Common._isSaveTable = true;
                // Snapshots the layers before any move, so the new-state command built afterwards
                // can pair the before and after states for undo.
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                float delta;
                foreach (ComponentsObject componentsObject in objlist)
                {
                    // Table cells keep their place; only controls that are not TableLabel are
                    // moved.
                    if (!(componentsObject is TableLabel))
                    {
                        // Rectangle.Y is used as an offset inside the parent band. For a band 100
                        // high and a control 20 high at Y 10: 50 - 10 = 40, then 40 - 10 = 30, so
                        // the control moves down 30 to Y 40, centred.
                        delta = (componentsObject.Parent.Rectangle.Height / 2) - (componentsObject.Rectangle.Height / 2);
                        delta -= componentsObject.Rectangle.Y;

                        // Move takes a relative offset, so X is passed as zero and only the
                        // vertical position changes.
                        componentsObject.Move(0, delta, true);
                    }
                }

                // A history entry is added only when the snapshot taken above exists.
                if (Environment.Common._commandFactory.commandChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    Environment.Common._isSaveTable = false;
                }
                // Repaints the report so the new positions show.
                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// 아래로 정렬 맞추기
        /// </summary>
        public void AlignBandBottom()
        {
            List<ComponentsObject> objlist = GetSelectedControl();

            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                foreach (ComponentsObject componentsObject in objlist)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        // The target Y puts the control's bottom on the band's bottom. For a band
                        // 100 high and a control 20 high at Y 30: 100 - 20 = 80, then 80 - 30 =
                        // 50, so the control moves down 50 to Y 80.
                        float delta = componentsObject.Parent.Rectangle.Height - componentsObject.Rectangle.Height;
                        delta -= componentsObject.Rectangle.Y;

                        componentsObject.Move(0, delta, true);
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

        /// <summary>
        /// 오른쪽 정렬 맞추기
        /// </summary>
        public void ControlSameRight()
        {
            // Unlike the other alignment methods, this one records each change through
            // LabelPropertyChangeBefore and LabelpropertyChangeAfter instead of a layer snapshot
            // pair.
            try
            {
                List<ComponentsObject> selectedone = GetSelectedControl();

                // With nothing selected the method returns before touching the flag or the
                // history.
                if (selectedone.Count == 0)
                    return;

                Environment.Common._isSaveTable = true;

                // The last item in the selection is the reference. Every other item is brought to
                // its right edge, and the reference itself gets a delta of zero.
                float lastright = selectedone[selectedone.Count - 1].Rectangle.Right;
                float delta;


                foreach (ComponentsObject c in selectedone)
                {
                    // Each item's change is bracketed on its own, once per pass through the loop.
                    Environment.Common.UxReport.LabelPropertyChangeBefore();

                    // For a reference right edge of 200 and an item whose right edge is 150, delta
                    // is 50.
                    delta = lastright - c.Rectangle.Right;

                    // Table cells are changed through their parent table rather than on their own.
                    if (c.Parent is ControlTable)
                    {
                        // Cells already on the reference edge are skipped, so the table is not
                        // asked for a zero change.
                        if (c.Rectangle.Right != lastright)
                        {
                            (c.Parent as ControlTable).MoveFromRelationExpend((c as TableLabel), delta, 0.0f, (int)eMakePosition.RIGHT, true);
                        }
                    }
                    else
                    {
                        // The delta is applied as a drag of the right handle, with no vertical
                        // change.
                        c.MoveHandleTo(delta, 0.0f, (int)eMakePosition.RIGHT, true);
                    }

                    Environment.Common.UxReport.LabelpropertyChangeAfter();

                }

                // Here the flag is lowered unconditionally, since no snapshot branch is used.
                Environment.Common._isSaveTable = false;

                RefreshTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 왼쪽 정렬 맞추기
        /// </summary>
        public void ControlSameLeft()
        {
            try
            {
                List<ComponentsObject> selectedone = GetSelectedControl();

                if (selectedone.Count == 0)
                    return;

                Environment.Common._isSaveTable = true;
                // The snapshot is taken after the empty-selection check, so an empty selection
                // leaves no half-open state behind.
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // The last selected item's left edge is the reference for every item.
                float lastleft = selectedone[selectedone.Count - 1].Rectangle.Left;
                float delta;


                foreach (ComponentsObject c in selectedone)
                {
                    // For a reference left edge of 40 and an item at 70, delta is -30, a shift of
                    // 30 to the left.
                    delta = lastleft - c.Rectangle.Left;

                    // Cells go through their table's MoveFromRelation with the left position. The
                    // right, width and height commands use MoveFromRelationExpend instead.
                    if (c.Parent is ControlTable)
                    {
                        // Cells already on the reference edge are left untouched.
                        if (c.Rectangle.Left != lastleft)
                        {
                            (c.Parent as ControlTable).MoveFromRelation(c as TableLabel, delta, 0.0f, (int)eMakePosition.LEFT, true);
                        }
                    }
                    else
                    {
                        // The delta is applied as a drag of the left handle.
                        c.MoveHandleTo(delta, 0.0f, (int)eMakePosition.LEFT, true);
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

        /// <summary>
        /// 크기 맞추기
        /// </summary>
        public void ControlSameWidth()
        {
            try
            {
                List<ComponentsObject> selectedone = GetSelectedControl();

                if (selectedone.Count == 0)
                    return;
                Environment.Common._isSaveTable = true;

                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // The last selected item's width is the target for every item.
                float lastwidth = selectedone[selectedone.Count - 1].Rectangle.Width;
                float delta;

                foreach (ComponentsObject c in selectedone)
                {
                    // For a target width of 80 and an item 50 wide, delta is 30, applied at the
                    // right handle.
                    delta = lastwidth - c.Rectangle.Width;

                    if (c.Parent is ControlTable)
                    {
                        // Cells already at the target width are not passed to the table.
                        if (c.Rectangle.Width != lastwidth)
                        {
                            (c.Parent as ControlTable).MoveFromRelationExpend(c as TableLabel, delta, 0.0f, (int)eMakePosition.RIGHT, true);
                        }
                    }
                    else
                    {
                        // The width difference is applied as a right-handle drag, with a vertical
                        // delta of zero.
                        c.MoveHandleTo(delta, 0.0f, (int)eMakePosition.RIGHT, true);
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

        /// <summary>
        /// 높이 맞추기
        /// </summary>
        public void ControlSameHeight()
        {
            try
            {
                List<ComponentsObject> selectedone = GetSelectedControl();

                if (selectedone.Count == 0)
                    return;

                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // The last selected item's height is the target for every item.
                float lastheight = selectedone[selectedone.Count - 1].Rectangle.Height;
                float delta;

                foreach (ComponentsObject c in selectedone)
                {
                    // For a target height of 30 and an item 45 high, delta is -15, applied at the
                    // bottom handle.
                    delta = lastheight - c.Rectangle.Height;

                    if (c.Parent is ControlTable)
                    {
                        // Cells already at the target height are skipped.
                        if (c.Rectangle.Height != lastheight)
                        {
                            (c.Parent as ControlTable).MoveFromRelationExpend(c as TableLabel, 0.0f, delta, (int)eMakePosition.BOTTOM, true);
                        }
                    }
                    else
                    {
                        // The height difference is applied as a bottom-handle drag, with a
                        // horizontal delta of zero.
                        c.MoveHandleTo(0.0f, delta, (int)eMakePosition.BOTTOM, true);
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


        /// <summary>
        /// 가로 간격 맞추기
        /// </summary>
        public void ControlSameGapWidth()
        {
            try
            {

                // The selection order does not matter here, because the items are sorted before
                // spacing.
                List<ComponentsObject> selectedone = GetSelectedControl();
                List<ComponentsObject> layoutObjects = new List<ComponentsObject>();
                IComparer mycomparer = new AxixXComparer();

                // Table cells are dropped from the spacing; only other objects are spread out.
                foreach (ComponentsObject componentsObject in selectedone)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        layoutObjects.Add(componentsObject);
                    }
                }

                // Returns before any snapshot when nothing but table cells, or nothing at all, is
                // selected.
                if (layoutObjects.Count == 0)
                    return;

                // The lambda adapts the non-generic IComparer to the Comparison delegate that
                // List.Sort accepts.
                layoutObjects.Sort((a, b) => mycomparer.Compare(a, b));

                // The span runs from the left edge of the first item to the right edge of the
                // last, in X order. For example, items at X 0 width 20, X 50 width 10 and
                // X 100 width 30 give tw = 130 and ww = 60, so gap = (130 - 60) / 2 = 35.
                float tw = layoutObjects[layoutObjects.Count - 1].Rectangle.Right - layoutObjects[0].Rectangle.X;
                // ww collects the total width of all items, which is subtracted from the span to
                // leave the free space.
                float ww = 0;
                float gap = 0;

                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                for (int i = 0; i < layoutObjects.Count; i++)
                {
                    ww += layoutObjects[i].Rectangle.Width;
                }

                // With one item, tw equals ww, so the division by zero items is never reached and
                // gap stays 0. When items overlap so that their widths fill or exceed the span,
                // gap also stays 0 and the items are placed edge to edge.
                if (tw > ww)
                    gap = (tw - ww) / (layoutObjects.Count - 1);

                // The first and last items stay fixed. Each inner item is placed after its already
                // moved predecessor. In the example above, the middle item goes to 20 + 35 = 55, a
                // delta of 5, which leaves 35 before the last item at 100.
                for (int i = 1; i < layoutObjects.Count - 1; i++)
                {
                    float delta = layoutObjects[i - 1].Rectangle.Right + gap;
                    // Subtracting the current X turns the target position into the relative offset
                    // that Move expects.
                    delta -= layoutObjects[i].Rectangle.X;

                    layoutObjects[i].Move(delta, 0, true);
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
        /// 세로 간격 맞추기
        /// </summary>
        public void ControlSameGapHeight()
        {
            try
            {
                List<ComponentsObject> selectedone = GetSelectedControl();
                List<ComponentsObject> layoutObjects = new List<ComponentsObject>();
                // Mirrors the horizontal spacing on the Y axis, using the vertical comparer and
                // heights.
                IComparer mycomparer = new AxixYComparer();

                foreach (ComponentsObject componentsObject in selectedone)
                {
                    if (!(componentsObject is TableLabel))
                    {
                        layoutObjects.Add(componentsObject);
                    }
                }

                // Returns before any snapshot when no movable item remains.
                if (layoutObjects.Count == 0)
                    return;

                layoutObjects.Sort((a, b) => mycomparer.Compare(a, b));

                // For items at Y 0 height 10, Y 40 height 20 and Y 90 height 10: th = 100 and hh =
                // 40, so gap = (100 - 40) / 2 = 30.
                float th = layoutObjects[layoutObjects.Count - 1].Rectangle.Bottom - layoutObjects[0].Rectangle.Y;
                float hh = 0;
                float gap = 0;

                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                for (int i = 0; i < layoutObjects.Count; i++)
                {
                    hh += layoutObjects[i].Rectangle.Height;
                }

                // A single item, or overlapping items, leave gap at 0, so the division by Count -
                // 1 runs only when there are at least two items.
                if (th > hh)
                    gap = (th - hh) / (layoutObjects.Count - 1);

                // Continuing the example, the middle item's target is 10 + 30 = 40, a delta of 0.
                // The first and last items are not moved.
                for (int i = 1; i < layoutObjects.Count - 1; i++)
                {
                    float delta = layoutObjects[i - 1].Rectangle.Bottom + gap;
                    delta -= layoutObjects[i].Rectangle.Y;

                    layoutObjects[i].Move(0, delta, true);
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
        /// 맨 앞으로 가져오기
        /// </summary>
        public void ControlDoFirstOrder()
        {
            try
            {
                // The snapshot is taken before the selection is read, so an empty selection still
                // produces a snapshot and a history entry.
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                List<ComponentsObject> selectedone = GetSelectedControl();

                // Moves the whole selection to the top of the stacking order; the layer snapshot
                // captures the reordering.
                BringOnTheFront(selectedone);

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
        /// 앞으로 가져오기
        /// </summary>
        public void ControlDoFrontOrder()
        {
            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                List<ComponentsObject> selectedone = this.GetSelectedControl();
                // Moves the selection up by one place in the stacking order, not to the very top.
                OneStepFront(selectedone);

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
        /// 맨뒤로 보내기
        /// </summary>
        public void ControlDoLastOrder()
        {
            try
            {
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                List<ComponentsObject> selectedone = GetSelectedControl();
                // Moves the selection to the bottom of the stacking order.
                BringOnTheRear(selectedone);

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
        /// 그룹핑
        /// </summary>
        public void DoGroupNomal()
        {

            List<ComponentsObject> objectlist = GetSelectedControl();

            try
            {
                // If any selected item is a table cell, the method returns before any snapshot, so
                // nothing is grouped.
                foreach (ComponentsObject obj in objectlist)
                {
                    if (obj is TableLabel)
                        return;
                }

                {
                    ArrayList pakinglist = new ArrayList();
                    BandObject band = null;

                    // Bands are rejected as well, because a band cannot be grouped inside itself.
                    foreach (ComponentsObject obj in objectlist)
                    {
                        if (obj is TableLabel || obj is BandObject)
                            return;
                    }

                    // Grouping changes band membership lists rather than geometry, so only the
                    // control-list snapshot is taken.
                    Environment.Common._commandFactory.CommandControlListChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                    foreach (ComponentsObject c in objectlist)
                    {
                        // The band is taken from the first item whose parent is a BandObject.
                        // Until one is found, band stays null and no item is added.
                        if (band == null)
                            band = c.Parent as BandObject;

                        // Only items in that same band join the group. Selected items from other
                        // bands are left out.
                        if (c.Parent.Equals(band))
                            pakinglist.Add(c);

                        if (band != null)
                            band.ControlList.AddPakingList(pakinglist);
                    }


                    // Records the group as one undo step when the control-list snapshot exists.
                    if (Environment.Common._commandFactory.commandControlListChangeState != null)
                    {
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandControlListChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 그룹핑 가로크기 맞추기
        /// </summary>
        public void DoGroupHor()
        {

            List<ComponentsObject> objectlist = new List<ComponentsObject>();
            ArrayList pakinglist = new ArrayList();
            IComparer mycomparer = new AxixXComparer();

            try
            {
                // Any table or table cell in the selection aborts before snapshots are taken.
                foreach (ComponentsObject obj in this.GetSelectedControl())
                {
                    if (obj is TableLabel || obj is ControlTable)
                        return;

                    objectlist.Add(obj);
                }

                List<Command> controlStateRecord = new List<Command>();


                // Both snapshots are taken because this command resizes and moves controls as well
                // as grouping them.
                Environment.Common._commandFactory.CommandControlListChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                // An empty selection falls through with both snapshots taken but no history entry
                // added.
                if (objectlist.Count != 0)
                {

                    // Only proceeds when the first item is a ControlObject. Its parent is cast to
                    // BandObject directly, so a parent of another type throws and ends in the
                    // catch.
                    if (objectlist[0] is ControlObject)
                    {
                        BandObject band = (BandObject)objectlist[0].Parent;


                        if (objectlist.Count != 0)
                        {
                            // The first item's height, held in w, becomes the height of every
                            // ControlObject, so the row shares one height.
                            float w = objectlist[0].Rectangle.Height;
                            float x = objectlist[0].Rectangle.Y;

                            foreach (ComponentsObject o in objectlist)
                            {
                                if (o is ControlObject)
                                {
                                    o.Rectangle.Height = w;
                                }
                            }

                            // Items are chained in selection order. Each one starts at its
                            // predecessor's X and Y, then MoveForGroup receives the predecessor's
                            // width as the horizontal offset. For a predecessor at X 10 and 40
                            // wide, the item starts at X 10 and is given an offset of 40.
                            for (int i = 0; i < objectlist.Count; i++)
                            {
                                if (i != 0)
                                {
                                    objectlist[i].Rectangle.X = objectlist[i - 1].Rectangle.X;
                                    objectlist[i].Rectangle.Y = objectlist[i - 1].Rectangle.Y;
                                    objectlist[i].MoveForGroup(objectlist[i - 1].Rectangle.Width, 0);
                                }
                            }

                            // Only items in the first item's band are packed into the group.
                            foreach (ComponentsObject c in objectlist)
                            {
                                if (c.Parent.Equals(band))
                                    pakinglist.Add(c);
                            }

                            band.ControlList.AddPakingList(pakinglist);
                        }


                        // The layer change and the membership change are gathered in
                        // controlStateRecord. They are then pushed as one grouped command, so a
                        // single history entry covers the layout and the grouping.
                        if (Environment.Common._commandFactory.commandChangeState != null)
                        {
                            controlStateRecord.Add(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                            Environment.Common._isSaveTable = false;
                        }

                        // The control-list after-state is added without a null check, unlike the
                        // layer state above.
                        controlStateRecord.Add(Environment.Common._commandFactory.CommandControlListChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandGroupeExcute(controlStateRecord));

                        RefreshTest();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 그룹핑 세로크기 맞추기
        /// </summary>
        public void DoGroupVer()
        {

            List<ComponentsObject> objectlist = new List<ComponentsObject>();
            ArrayList pakinglist = new ArrayList();
            IComparer mycomparer = new AxixYComparer();

            try
            {

                foreach (ComponentsObject obj in this.GetSelectedControl())
                {
                    if (obj is TableLabel || obj is ControlTable)
                        return;

                    objectlist.Add(obj);
                }

                // Unlike DoGroupHor, an empty selection returns here before any snapshot is taken.
                if (objectlist.Count == 0)
                    return;

                List<Command> controlStateRecord = new List<Command>();


                Environment.Common._commandFactory.CommandControlListChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                Environment.Common._isSaveTable = true;
                Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                if (objectlist.Count != 0)
                {

                    if (objectlist[0] is ControlObject)
                    {
                        BandObject band = (BandObject)objectlist[0].Parent;


                        if (objectlist.Count != 0)
                        {
                            // The first item's width and X are copied to every ControlObject, so
                            // the column shares one left edge and one width.
                            float w = objectlist[0].Rectangle.Width;
                            float x = objectlist[0].Rectangle.X;

                            foreach (ComponentsObject o in objectlist)
                            {
                                if (o is ControlObject)
                                {
                                    o.Rectangle.Width = w;
                                    o.Rectangle.X = x;
                                }
                            }

                            // Each item takes its predecessor's Y, then MoveForGroup receives the
                            // predecessor's height as the vertical offset, stacking the items
                            // downward in selection order.
                            for (int i = 0; i < objectlist.Count; i++)
                            {
                                if (i != 0)
                                {
                                    objectlist[i].Rectangle.Y = objectlist[i - 1].Rectangle.Y;
                                    objectlist[i].MoveForGroup(0, objectlist[i - 1].Rectangle.Height);
                                }
                            }

                            foreach (ComponentsObject c in objectlist)
                            {
                                if (c.Parent.Equals(band))
                                    pakinglist.Add(c);
                            }

                            // The band comes from the first item, and only members of that band
                            // are packed.
                            band.ControlList.AddPakingList(pakinglist);
                        }


                        if (Environment.Common._commandFactory.commandChangeState != null)
                        {
                            controlStateRecord.Add(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                            Environment.Common._isSaveTable = false;
                        }

                        controlStateRecord.Add(Environment.Common._commandFactory.CommandControlListChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        // Wraps the layer change and the membership change into one history entry,
                        // so both are undone together.
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandGroupeExcute(controlStateRecord));

                        RefreshTest();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 그룹핑 해제
        /// </summary>
        public void DoGroupClear()
        {
            try
            {
                // The snapshot is taken before the selection is checked, so a history entry is
                // recorded even when nothing is ungrouped.
                Environment.Common._commandFactory.CommandControlListChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                List<ComponentsObject> objectlist = GetSelectedControl();

                if (objectlist.Count != 0)
                {
                    foreach (ComponentsObject c in objectlist)
                    {
                        // Only ControlObject items whose parent is a BandObject are unpacked;
                        // other selected objects are skipped.
                        if (c is ControlObject)
                        {
                            BandObject band = c.Parent as BandObject;
                            if (band != null)
                                band.ControlList.UnPacking(c as ControlObject);
                        }
                    }
                }
                if (Environment.Common._commandFactory.commandControlListChangeState != null)
                {
                    Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandControlListChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// 셀 합치기
        /// </summary>
        public void MergeCell()
        {
            // Works from ReportTemplate.SelectedObjectList directly, and only the last selected
            // object decides whether the command applies.
            if (ReportTemplate.SelectedObjectList.Count > 0)
            {
                ComponentsObject obj = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];

                // Nothing happens unless that object is a table cell. The merge then runs on its
                // parent table, which works on its own selection of cells.
                if (obj is TableLabel)
                {
                    Environment.Common._isSaveTable = true;

                    Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                    (obj.Parent as ControlTable).MergeLabels();

                    if (Environment.Common._commandFactory.commandChangeState != null)
                    {
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        Environment.Common._isSaveTable = false;
                    }

                    RefreshTest();
                }
            }
        }

        /// <summary>
        /// 셀 나누기
        /// </summary>
        public void DistributeCell()
        {
            // Only the last selected object is checked, and it must be a table cell.
            if (ReportTemplate.SelectedObjectList.Count > 0)
            {
                ComponentsObject obj = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];

                if (obj is TableLabel)
                {
                    Environment.Common._isSaveTable = true;

                    // The snapshot is taken before the dialog opens, so a cancelled dialog still
                    // records an unchanged before and after state.
                    Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);

                    dlgCellSplit dlg = new dlgCellSplit();

                    // The split runs only on OK. The history entry below is added either way.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog returns two counts in Tag, as boxed decimals, which are
                        // unboxed to decimal before being converted to int. This method has no try
                        // block, so a failed cast here propagates to the caller.
                        object[] objArray = dlg.Tag as object[];
                        (obj.Parent as ControlTable).DivideLabels((int)(decimal)objArray[0], (int)(decimal)objArray[1]);
                    }

                    if (Environment.Common._commandFactory.commandChangeState != null)
                    {
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        Environment.Common._isSaveTable = false;
                    }
                    RefreshTest();
                }
            }
        }

        /// <summary>
        /// 셀 바꾸기
        /// </summary>
        public void ChangeCell()
        {
            // Like the other cell commands, this acts only when the last selected object is a
            // table cell.
            if (ReportTemplate.SelectedObjectList.Count > 0)
            {
                ComponentsObject obj = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];

                if (obj is TableLabel)
                {
                    Environment.Common._isSaveTable = true;

                    // The swap is performed by the parent table on its cells, between the layer
                    // snapshot and the new-state command.
                    Environment.Common._commandFactory.CommandChangeStateExcute(Environment.Common.UxReport.Report.Layers);
                    (obj.Parent as ControlTable).SwapLabels();

                    if (Environment.Common._commandFactory.commandChangeState != null)
                    {
                        Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Environment.Common.UxReport.Report.Layers));
                        Environment.Common._isSaveTable = false;
                    }
                    RefreshTest();
                }
            }
        }
    }
}

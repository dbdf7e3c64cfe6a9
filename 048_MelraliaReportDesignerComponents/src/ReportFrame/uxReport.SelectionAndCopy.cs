/*
 * Draws the guide lines and page margins over the design surface. It also maps mouse positions
 * back through zoom and scroll, keeps the shared selection list in
 * ReportTemplate.SelectedObjectList, handles drops of tree nodes and image files, and moves
 * objects through the clipboard as XML. Moving and sizing act on AssistRectangleList, snapshotting
 * it into AssistRectangleBeforeList and using SelectedHandleNumber to decide which edges move.
 * Undo, redo and command recording all go through _undoManager, which AfterLoad builds over
 * Report.Layers and which these methods call without a null check. Copying resets _pasteCount, and
 * pasting uses it to push each new control further down.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections.Generic;
using Localization;
using DevExpress.XtraPrinting;
using Melralia.ReportDesigner.Components.Tools;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Layers;
using Melralia.ReportDesigner.Components.Commands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.FixedTable;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    public partial class uxReport : UserControl
    {
        /// <summary>
        /// Draws gray guide lines from page edge to page edge through the edges of every assist
        /// rectangle, plus a solid outline. When moving, all four edges are snapped to the grid.
        /// When sizing, only the edges the dragged handle controls are snapped.
        /// </summary>
        private void DrawSizingAndMoving(Graphics g)
        {
            if (this.IsDrawMoving)
            {
                // Each rectangle gets its own pen, which the finally block disposes even if
                // drawing throws.
                foreach(DzRectangle rect in AssistRectangleList)
                {
                    // Only the left and top are snapped. The right and bottom come from adding the
                    // unchanged width and height, so the box keeps its size while it moves.
                    float x = Environment.Common.getGridSnapWidth(rect.X);
                    float y = Environment.Common.getGridSnapHeight(rect.Y);

                    Pen p = new Pen(Brushes.Gray);
                    try
                    {
                        p.DashStyle = DashStyle.DashDotDot;

                        // Each vertical guide is drawn in two pieces split at the unsnapped
                        // rect.Top, which together run from the page top to the paper height.
                        g.DrawLine(p, new PointF(x, 0), new PointF(x, rect.Top));
                        g.DrawLine(p, new PointF(x, rect.Top), new PointF(x, Report.PaperSize.Height));

                        g.DrawLine(p, new PointF(x + rect.Width, 0f), new PointF(x + rect.Width, rect.Top));
                        g.DrawLine(p, new PointF(x + rect.Width, rect.Top), new PointF(x + rect.Width, Report.PaperSize.Height));

                        // The horizontal guides are built the same way, split at the unsnapped
                        // rect.Left and running across the full paper width.
                        g.DrawLine(p, new PointF(0, y), new PointF(rect.Left, y));
                        g.DrawLine(p, new PointF(rect.Left, y), new PointF(Report.PaperSize.Width, y));

                        g.DrawLine(p, new PointF(0f, y + rect.Height), new PointF(rect.Left, y + rect.Height));
                        g.DrawLine(p, new PointF(rect.Left, y + rect.Height), new PointF(Report.PaperSize.Width, y + rect.Height));

                        p.DashStyle = DashStyle.Solid;

                        // The solid outline sits at the snapped position with the original size,
                        // which previews where the move will land.
                        g.DrawRectangle(p, x, y, rect.Width, rect.Height);
                    }
                    finally
                    {
                        if (p != null) p.Dispose();
                    }
                }
            }

            if (this.IsDrawSizing)
            {
                // 사이징 말고. 보조선만.
                foreach (DzRectangle AssistRectangle in AssistRectangleList)
                {
                    // In sizing mode the guides stop at the rectangle and resume after it, so they
                    // never cross the box being resized.
                    Pen p = new Pen(Brushes.Gray);
                    try
                    {
                        p.DashStyle = DashStyle.DashDot;

                        float x = AssistRectangle.X;
                        float right = AssistRectangle.Right;
                        float y = AssistRectangle.Y;
                        float bottom = AssistRectangle.Bottom;

                        // From the edges each case snaps, the handles run clockwise: 1 top-left, 2
                        // top, 3 top-right, 4 right, 5 bottom-right, 6 bottom, 7 bottom-left, 8
                        // left. Any other number snaps nothing and draws the raw rectangle.
                        switch (SelectedHandleNumber)
                        {
                            case 1: x = Environment.Common.getGridSnapWidth(AssistRectangle.X); y = Environment.Common.getGridSnapHeight(AssistRectangle.Y); break;
                            case 2: y = Environment.Common.getGridSnapHeight(AssistRectangle.Y); break;
                            case 3: right = Environment.Common.getGridSnapWidth(AssistRectangle.Right); y = Environment.Common.getGridSnapHeight(AssistRectangle.Y); break;
                            case 4: right = Environment.Common.getGridSnapWidth(AssistRectangle.Right); break;
                            case 5: right = Environment.Common.getGridSnapWidth(AssistRectangle.Right); bottom = Environment.Common.getGridSnapHeight(AssistRectangle.Bottom); break;
                            case 6: bottom = Environment.Common.getGridSnapHeight(AssistRectangle.Bottom); break;
                            case 7: x = Environment.Common.getGridSnapWidth(AssistRectangle.X); bottom = Environment.Common.getGridSnapHeight(AssistRectangle.Bottom); break;
                            case 8: x = Environment.Common.getGridSnapWidth(AssistRectangle.X); break;
                        }
                        g.DrawLine(p, new PointF(x, 0f), new PointF(x, y));
                        g.DrawLine(p, new PointF(x, bottom), new PointF(x,Report.PaperSize.Height));

                        g.DrawLine(p, new PointF(right, 0f), new PointF(right, y));
                        g.DrawLine(p, new PointF(right, bottom), new PointF(right,Report.PaperSize.Height));

                        g.DrawLine(p, new PointF(0f, y), new PointF(x, y));
                        g.DrawLine(p, new PointF(right, y), new PointF(Report.PaperSize.Width,y));

                        g.DrawLine(p, new PointF(0, bottom), new PointF(x, bottom));
                        g.DrawLine(p, new PointF(right, bottom), new PointF(Report.PaperSize.Width, bottom));

                        p.DashStyle = DashStyle.Solid;
                        // The outline is built from left, top, right and bottom, then rounded to
                        // whole pixels. For example, left 10.4, top 20.6, right 50.5 and bottom 40
                        // become X 10, Y 21, width 40 and height 19.
                        g.DrawRectangle(p, Rectangle.Round(RectangleF.FromLTRB(x, y, right, bottom)));
                    }
                    finally
                    {
                        if (p != null) p.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Margin is read as four insets: X is left, Y is top, Width is right and Height is bottom.
        /// For example, a paper width of 800 with Margin.Width 50 puts the right margin line at
        /// 750.
        /// </summary>
        private void DrawReportMargin(Graphics g)
        {
            Pen p = new Pen(Color.Gray);
            p.DashStyle = DashStyle.DashDot;

            g.DrawLine(p, new PointF(Report.Margin.X, 0), new PointF(Report.Margin.X, Report.PaperSize.Height));
            g.DrawLine(p, new PointF(Report.PaperSize.Width - Report.Margin.Width , 0), new PointF(Report.PaperSize.Width - Report.Margin.Width, Report.PaperSize.Height));

            g.DrawLine(p, new PointF(0, Report.Margin.Y), new PointF(Report.PaperSize.Width, Report.Margin.Y));
            g.DrawLine(p, new PointF(0, Report.PaperSize.Height - Report.Margin.Height), new PointF(Report.PaperSize.Width, Report.PaperSize.Height - Report.Margin.Height));

            p.Color = Color.Red;
            p.Dispose();
        }

        /// <summary>
        /// 줌을 고려해서 마우스로 포커스 잡기
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF BackTrackMouse(PointF point)
        {
            // Turns a client point into report coordinates by undoing the zoom first and then
            // adding the scroll offsets, so the scroll values are taken in report units. For
            // example, with Scale 2, point (100, 60), horizontal scroll 30 and vertical scroll 0,
            // the result is (50, 30) plus (30, 0), which is (80, 30).
            PointF[] mousePoint = new PointF[] { point };
            Matrix rMat = new Matrix();

            try
            {
                rMat.Scale(Report.Scale, Report.Scale, MatrixOrder.Append);
                rMat.Invert();
                rMat.TransformPoints(mousePoint);
            }
            finally
            {
                if (rMat != null) rMat.Dispose();
            }

            mousePoint[0].X += hScrollBar1.Value;
            mousePoint[0].Y += vScrollBar1.Value;

            return mousePoint[0];
        }
        /// <summary>
        /// Raises OnSelectObjects and does nothing when no handler is attached.
        /// </summary>
        public void SelectEvent()
        {
            if (OnSelectObjects != null)
            {
                OnSelectObjects(this, EventArgs.Empty);
            }
        }

        public void AddCommandToHistory(Command command)
        {
            // A null command is dropped silently, so callers can pass a factory result that may be
            // null.
            if (command != null)
                _undoManager.AddCommandToHistory(command);
        }

        public void Undo()
        {
            // The repaint after each undo or redo is what makes the restored layer state visible.
            _undoManager.Undo();
            RefreshTest();
        }

        public void Redo()
        {
            _undoManager.Redo();
            RefreshTest();
        }

        public void RefreshTest()
        {
            // Refresh invalidates the control and repaints it at once, rather than waiting for the
            // next paint message.
            this.Refresh();
        }
        public void OnAddComponents()
        {
            if (AddComponents != null)
            {
                AddComponents(this, EventArgs.Empty);
            }
        }

        public void AfterLoad()
        {
            // Builds a new UndoManager bound to the current Report.Layers, so any earlier history
            // is discarded. It has to run again whenever a different report is loaded.
            _undoManager = new UndoManager(Report.Layers);
        }

        /// <summary>
        /// 선택 된 개체 취소
        /// </summary>
        public void UnselectAll()
        {
            // Clears the Selected flag on every selected object. A table label also clears its
            // parent table's own label selection, and the code assumes such a parent is a
            // ControlTable. The list is emptied only after the loop, because changing it inside
            // the foreach would throw.
            foreach (ComponentsObject o in ReportTemplate.SelectedObjectList)
            {
                o.Selected = false;
                if (o is TableLabel)
                {
                    (o.Parent as ControlTable).SelectLabelClear();
                }
            }
            ReportTemplate.SelectedObjectList.Clear();
        }
        /// <summary>
        /// Removes the selection entries that are not ControlObject, plus any entry whose exact
        /// type is Report. Matches are gathered first and removed in a second pass, because
        /// removing inside the foreach would throw.
        /// </summary>
        public void UnselectBandAll()
        {
            List<ComponentsObject> removeComponent = new List<ComponentsObject>();
            foreach (ComponentsObject o in ReportTemplate.SelectedObjectList)
            {
                if (!(o is ControlObject) || o.GetType() == typeof(Report))
                {
                    removeComponent.Add(o);
                }
            }
            foreach (ComponentsObject o in removeComponent)
            {
                o.Selected = false;
                ReportTemplate.SelectedObjectList.Remove(o);
            }
        }
        /// <summary>
        /// The reverse of UnselectBandAll: it removes only ControlObject entries. Unlike
        /// UnselectAll, it checks that a table label's parent really is a ControlTable before
        /// clearing that table's label selection.
        /// </summary>
        public void UnselectControlAll()
        {
            List<ComponentsObject> removeComponent = new List<ComponentsObject>();
            foreach (ComponentsObject o in ReportTemplate.SelectedObjectList)
            {
                if (o is ControlObject)
                {
                    removeComponent.Add(o);
                }
            }
            foreach (ComponentsObject o in removeComponent)
            {
                o.Selected = false;
                if (o is TableLabel && o.Parent is ControlTable)
                {
                    (o.Parent as ControlTable).SelectLabelClear();
                }
                ReportTemplate.SelectedObjectList.Remove(o);
            }
        }
        /// <summary>
        /// Returns the componentType name with the lowest numeric suffix, starting at 1, that is
        /// not already used. Report names are looked up in ReportTemplate, and all other types in
        /// the current Report.
        /// </summary>
        public string getNextComponentName(string componentType)
        {
            List<string> similarNameList = null;
            if (componentType.Equals(typeof(Report).Name))
            {
                similarNameList = Environment.Common.GetSimilarNameList(ReportTemplate, componentType);
            }
            else
            {
                similarNameList = Environment.Common.GetSimilarNameList(Report, componentType);
            }

            // The string concatenation yields a name such as "ControlLabel1" as the first
            // candidate.
            string nextComponentName = componentType + 1;

            // For example, with the names {ControlLabel1, ControlLabel2}: ControlLabel1 is taken,
            // so the candidate becomes ControlLabel2; that is taken too, so it becomes
            // ControlLabel3; the loop ends after Count steps and returns ControlLabel3. Count
            // steps are enough, because a list of Count names cannot fill every number from 1 to
            // Count+1.
            for (int i = 1; i <= similarNameList.Count; i++)
            {
                if (!similarNameList.Contains(nextComponentName))
                {
                    break;
                }
                nextComponentName = (componentType + (i + 1));
            }

            return nextComponentName;
        }

        public void MoveAssistRectangles(float deltax, float deltay)
        {
            // The before-list is cleared first, so it holds only the state from just before this
            // step, one clone per rectangle.
            AssistRectangleBeforeList.Clear();
            foreach (DzRectangle AssistRectangle in AssistRectangleList)
            {
                AssistRectangleBeforeList.Add(AssistRectangle.Clone() as DzRectangle);
                // The deltas are subtracted, so a positive delta moves the rectangle left or up.
                // Callers pass the old position minus the new one.
                AssistRectangle.X -= deltax;
                AssistRectangle.Y -= deltay;
            }
        }
        public void MoveHandleTo(float deltax, float deltay)
        {
            // Works like MoveAssistRectangles, but moves only the edges that belong to
            // SelectedHandleNumber, using the same handle numbering as the sizing guides.
            AssistRectangleBeforeList.Clear();
            foreach (DzRectangle AssistRectangle in AssistRectangleList)
            {
                AssistRectangleBeforeList.Add(AssistRectangle.Clone() as DzRectangle);
                float x = AssistRectangle.Left;
                float y = AssistRectangle.Top;
                float right = AssistRectangle.Right;
                float bottom = AssistRectangle.Bottom;
                switch (SelectedHandleNumber)
                {
                    case 1: x -= deltax; y -= deltay; break;
                    case 2: y -= deltay; break;
                    case 3: right -= deltax; y -= deltay; break;
                    case 4: right -= deltax; break;
                    case 5: right -= deltax; bottom -= deltay; break;
                    case 6: bottom -= deltay; break;
                    case 7: x -= deltax; bottom -= deltay; break;
                    case 8: x -= deltax; break;
                }
                // Only the left and top edges are clamped at zero. Width and height are then
                // worked out from the unclamped right and bottom. For example, with handle 1, x 5
                // and deltax 10, x becomes -5 and is clamped to 0, so the width grows to equal
                // right.
                y = y < 0 ? 0 : y;
                x = x < 0 ? 0 : x;
                AssistRectangle.X = x;
                AssistRectangle.Y = y;
                AssistRectangle.Width = right - x;
                AssistRectangle.Height = bottom - y;
            }
        }
        /// <summary>
        /// 부모 개체 선택
        /// </summary>
        public void SelectParent()
        {
            // Replaces the whole selection with the parent of the first selected object. If that
            // parent sits directly in a band, the band's ControlList is also told to group-select
            // it.
            if (ReportTemplate.SelectedObjectList.Count > 0 && ReportTemplate.SelectedObjectList[0].Parent != null)
            {
                ComponentsObject componentObject = ReportTemplate.SelectedObjectList[0];
                UnselectAll();

                componentObject.Parent.Selected = true;
                ReportTemplate.SelectedObjectList.Add(componentObject.Parent);

                //BandList에서도 선택 해야함.
                BandObject bandObject = componentObject.Parent.Parent as BandObject;
                // The Contains check reads the selection through Environment.Common.UxReport, not
                // through this instance.
                if (bandObject != null && Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Contains(componentObject.Parent))
                {
                    bandObject.ControlList.GroupSelected(componentObject.Parent as ControlObject);
                }
                SelectEvent();
            }
        }

        public void AddCommandExcute()
        {
            // Records an add command built by this control's own _commanFactory over the current
            // layers. This is a different factory field from Environment.Common._commandFactory,
            // which the other methods here use.
            _undoManager.AddCommandToHistory(_commanFactory.CommandAddExcute(Report.Layers));
        }
        public void LabelPropertyChangeBefore()
        {
            // Before and after calls share Environment.Common._changeEventCount. The old state is
            // captured only when no change state is pending and the counter is exactly 1. The
            // counter goes up on every call.
            if (Environment.Common._commandFactory.commandChangeState == null && Environment.Common._changeEventCount == 1)
            {
                Environment.Common._commandFactory.CommandChangeStateExcute(Report.Layers);
            }
            Environment.Common._changeEventCount++;
        }
        public void LabelpropertyChangeAfter()
        {
            // For example, with two selected objects and the counter at 1: a Before captures the
            // state and sets the counter to 2. An After sees 2 < 4 and sets it to 3. The next
            // Before sets it to 4, and the next After sees 4 >= 4 and records the new-state
            // command. That recording path does not raise the counter.
            if (Environment.Common._changeEventCount >= ReportTemplate.SelectedObjectList.Count*2)
            {
                _undoManager.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(Report.Layers));
            }
            else Environment.Common._changeEventCount++;
        }

        /// <summary>
        /// A tree node dropped on the surface is passed to the control under the drop point. A
        /// dropped file either fills an image label under the point or, over a band, creates a new
        /// image label. Only the first path of a file drop is used.
        /// </summary>
        private void uxReport_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode).ToString(),false)==true)//노드인지 구분
            {
                TreeNode data = e.Data.GetData(typeof(TreeNode)) as TreeNode;

                // 레포트 페이지 기준으로 drop된 컨트롤의 x, y 좌표를 계산해서 설정해 줌
                Point p = this.PointToClient(new Point(e.X, e.Y));
                // e.X and e.Y are screen coordinates, so they are converted to client coordinates
                // and then to report coordinates before the hit test.
                SetDziNodeToControl(data, BackTrackMouse(p));
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) // Image를 끌어다 놨을 때
            {
                // 끝점
                System.Drawing.PointF endpoint = Environment.Common.UxReport.BackTrackMouse(Environment.Common.UxReport.PointToClient(new Point(e.X, e.Y)));


                ComponentsObject control = GetHitTestControl(endpoint);
                if (control is ControlLabel)
                {
                    ControlLabel cLabel = control as ControlLabel;
                    // Only labels already set to image drawing take the file. Other labels ignore
                    // the drop.
                    if (cLabel.DrawingType == EdrawType.Image)
                    {
                        cLabel.SetDragAndDropImageFile(((string[])e.Data.GetData(DataFormats.FileDrop))[0]);
                    }
                }
                if (control is BandObject)
                {

                    // 시작점
                    System.Drawing.PointF p = Environment.Common.UxReport.BackTrackMouse(Environment.Common.UxReport.PointToClient(new Point(e.X, e.Y)));
                    // 끝점
                    System.Drawing.PointF p1 = new PointF(p.X + 100f, p.Y + 50f);
                    // The active tool type stays set to ControlLabel after the drop, because it is
                    // not restored here.
                    Environment.Common.ActiveType = typeof(ControlLabel);
                    ControlLabel l = Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]].AddNewContolLabel(Environment.Common.UxReport, p, p1, Melralia.ReportDesigner.Components.Environment.DataTypes.NomalLabel);
                    l.DrawingType = EdrawType.Image;
                    string[] path = (string[])e.Data.GetData(DataFormats.FileDrop);
                    l.Text = path[0];
                }
            }
        }

        private void SetDziNodeToControl(TreeNode dziNode, PointF pointf)
        {
            // If the point hits no band or control, the dropped node is ignored.
            ComponentsObject control = GetHitTestControl(pointf);
            if (control != null)
            {
                control.SetDragAndDropItem(dziNode, pointf);
            }
        }

        /// <summary>
        /// Searches only the active layer's bands, in list order, and the first match wins. Inside
        /// each band, its descendants are checked first: a non-region control or a nested band
        /// containing the point is returned. Regions are skipped, so the band itself is returned
        /// when nothing else matches. Returns null outside every band.
        /// </summary>
        private ComponentsObject GetHitTestControl(PointF pointF)
        {
            Layer activelayer = Report.Layers.ActiveLayer;
            foreach (BandObject band in activelayer.Bands)
            {
                foreach (ComponentsObject cBox in band.GetChildComponent<ComponentsObject>(true))
                {
                    if (cBox.HitTest(pointF) == IncludeLocation.Include)
                    {
                        if (cBox is ControlObject && !(cBox is ControlRegion))
                        {
                            return cBox;
                        }
                        else if (cBox is BandObject)
                        {
                            return cBox;
                        }
                    }
                }
                if (band.HitTest(pointF) == IncludeLocation.Include)
                {
                    return band;
                }
            }
            return null;
        }
        private void uxReport_DragEnter(object sender, DragEventArgs e)
        {
            // Only tree-node data gets a drop effect here. For any other data, e.Effect is left as
            // it came in.
            if (e.Data.GetDataPresent(typeof(TreeNode).ToString(), false) == true)
            {
                e.Effect = DragDropEffects.All;
            }
        }
        public void DoDragAndDrop(DragEventArgs e)
        {
            // Lets outside code raise this control's DragDrop event, so its attached handlers run
            // as if the drop had happened here.
            this.OnDragDrop(e);
        }
        public void DoDragAndEnter(DragEventArgs e)
        {
            this.OnDragEnter(e);
        }
        public void DeleteControl()
        {
            try
            {
                // The delete command is recorded before anything is removed, so it can capture the
                // state that undo will restore.
                AddCommandToHistory(Environment.Common._commandFactory.CommandDeleteExcute(Report.Layers));

                ReportTemplate.ReportList.DeleteSelection();
                ReportTemplate.SelectedObjectList.Clear();

                RefreshTest();
            }
            catch (Exception e)
            {
                // Any failure is shown to the user with its stack trace instead of being thrown
                // on.
                MessageBox.Show(e.Message+"\r\n"+e.StackTrace);
            }
        }
        public void CutControl()
        {
            // Copy has to run first, because DeleteControl clears the selection that CopyControl
            // serializes.
            CopyControl();
            DeleteControl();
        }
        public void AllSelectControl()
        {
            // Selects every control in every band, found recursively, but never the bands
            // themselves. IsReDrawTreeNode is set before the select event is raised.
            if (Environment.Common.UxReport.Report != null)
            {
                ReportTemplate.SelectedObjectList.Clear();

                foreach (BandObject band in Environment.Common.UxReport.Report.GetChildComponent<BandObject>(true))
                {
                    foreach (ControlObject ctrl in band.ControlList)
                    {
                        ctrl.Selected = true;
                        ReportTemplate.SelectedObjectList.Add(ctrl);
                    }
                }
                Environment.Common.IsReDrawTreeNode = true;
                SelectEvent();
            }
        }
        // 컨트롤 복사
        public void CopyControl()
        {
            Stopwatch time = new Stopwatch();
            time.Start();
            XmlSerializer serializer = null;
            // Setting _pasteCount to zero makes the next paste of this clipboard content start
            // with no downward offset.
            _pasteCount = 0;
            // 붙여 넣기를 위한 사각형
            DzRectangle rectangle = null;
            Report report = new Report();
            BandList bandList = new BandList();
            ControlList controlList = new ControlList();
            Type type = typeof(Int32);
            object o = null;
            Dictionary<string, ControlObject> copyTableDic = new Dictionary<string, ControlObject>();
            try
            {
                // type, o and serializer are replaced on each pass, so the kind of the last
                // selected object decides what is written: a band list, a control list or the
                // Report.
                foreach (ComponentsObject reportList in ReportTemplate.SelectedObjectList)
                {
                    if (reportList is BandObject)
                    {
                        type = typeof(BandList);
                        bandList.Add(reportList.Clone() as BandObject);
                        o = bandList;
                        serializer = new XmlSerializer(typeof(BandList));
                    }
                    else if (reportList is ControlObject)
                    {
                        type = typeof(ControlList);
                        if (reportList is TableLabel)
                        {
                            // 레이블 복사는? 병합 가능한 경우.
                            if (!(reportList.Parent as ControlTable).EnableMerge)
                            {
                                // A table label can be copied only when its table allows merging.
                                // Otherwise the method returns and leaves the clipboard untouched.
                                MessageBox.Show(LocalizationResource.ERRORMSG_CANNOTCOPYLABEL);
                                return;
                            }
                            // 일단 복사할 테이블.
                            ControlTable copyTable = null;
                            // The copy keeps the source table's kind: a dynamic table stays
                            // dynamic, and anything else becomes a fixed table.
                            if (reportList.Parent is ControlDynamicTable)
                            {
                                copyTable = new ControlDynamicTable();
                            }
                            else
                            {
                                copyTable = new ControlFixedTable();
                            }

                            // One copy table is made per source table id. It is sized to that
                            // table's SelectedRectangle, placed at the source table's position and
                            // parented to the source table's band. Later labels from the same
                            // table reuse it through the dictionary.
                            if (!copyTableDic.ContainsKey(reportList.Parent.Id))
                            {
                                rectangle = (reportList.Parent as ControlTable).SelectedRectangle;
                                copyTable.Rectangle.Width = rectangle.Width;
                                copyTable.Rectangle.Height = rectangle.Height;
                                copyTable.ParentID = reportList.Parent.Parent.Id;
                                copyTable.Rectangle.X = reportList.Parent.Rectangle.X;
                                copyTable.Rectangle.Y = reportList.Parent.Rectangle.Y;
                                copyTableDic.Add(reportList.Parent.Id, copyTable);
                                controlList.Add(copyTable);
                            }
                            else
                            {
                                copyTable = copyTableDic[reportList.Parent.Id] as ControlTable;
                            }

                            TableLabel cloneLabel = reportList.Clone() as TableLabel;
                            // Labels are moved so they are relative to the selected rectangle's
                            // origin. For example, a rectangle at (40, 20) and a label at (60, 35)
                            // give the label (20, 15) inside the copy.
                            cloneLabel.Rectangle.X -= rectangle.X;
                            cloneLabel.Rectangle.Y -= rectangle.Y;
                            copyTable.Labels.Add(cloneLabel);
                        }
                        else
                        {
                            controlList.Add(reportList.Clone() as ControlObject);
                        }
                        o = controlList;
                        serializer = new XmlSerializer(typeof(ControlList));
                    }
                    else if (reportList is Report)
                    {
                        type = typeof(Report);
                        o = reportList;
                        serializer = new XmlSerializer(typeof(Report));
                    }
                }

                StringWriter stringWriter = new StringWriter();
                // With an empty selection, serializer is still null at this point, so this call
                // throws and the catch below shows the exception text.
                serializer.Serialize(stringWriter, o);
                // The clipboard format name is the full type name, so the paste side can tell band
                // lists, control lists and reports apart.
                Clipboard.SetData(type.ToString(), stringWriter);
                stringWriter.Close();
            }
            catch (Exception ce)
            {
                MessageBox.Show(ce.ToString());
            }

            time.Stop();
        }
        // 컨트롤 붙여넣기
        private void PasteControlAdd(ControlObject control)
        {
            ControlList controlList = new ControlList();
            controlList.Add(control);
            PasteControlAdd(controlList);
        }
        private void PasteControlAdd(ControlList controlList)
        {
            // Controls are pasted only when the first selected object is a band. Any other
            // selection does nothing, and an empty selection makes the index access throw.
            BandObject parentObject = ReportTemplate.SelectedObjectList[0] as BandObject;
            ControlList pasteControlList = new ControlList();
            if (parentObject != null)
            {
                int pasteControlCount = 0;
                foreach (ControlObject ctrl in controlList)
                {
                    ControlObject ctrlptr = ctrl;

                    float offSetH = 0;
                    float offSetW = 0;

                    //ControlDynamicTable to ControlFixedTable
                    if (!(parentObject is BandData) && ctrlptr is ControlDynamicTable)
                    {
                        // Dynamic tables go in unchanged only under a BandData. Anywhere else the
                        // user is asked. Cancel skips that control without counting it, and OK
                        // pastes a converted fixed table instead.
                        if (MessageBox.Show(LocalizationResource.QUESTIONMSG_DYNAMICTOFIXED, LocalizationResource.QUSTIONMSG_QUSTION,
                            MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                        {
                            continue;
                        }
                        ctrlptr = (ctrlptr as ControlDynamicTable).ConvertToFixedTable();
                    }

                    // 추가할 수 있는 경우
                    pasteControlCount++;
                    // Fresh ids keep repeated pastes of the same clipboard content from clashing.
                    // The parent is linked both by id and by reference.
                    ctrlptr.Id = Guid.NewGuid().ToString();
                    ctrlptr.ParentID = parentObject.Id;
                    ctrlptr.Parent = parentObject;
                    // After naming, the control is pushed down 10 units for each step of
                    // _pasteCount. For example, _pasteCount 2 moves it 20 units lower.
                    ctrlptr.Name = getNextComponentName(ctrlptr.GetType().Name);
                    //컨트롤자리에 컨트롤이 이미 존재하면 컨트롤을 10pixel 아래로 옮겨준다
                    ctrlptr.Location.Y += 10 * _pasteCount;
                    Environment.Common.SetParent(ctrlptr);
                    parentObject.ControlList.Add(ctrlptr);
                    ctrlptr.Selected = true;

                    if (ctrlptr is ControlTable)
                    {
                        // The pasted table's related-table list is cleared and each label gets a
                        // new id, so it shares no links or label ids with the table it was copied
                        // from.
                        ControlTable table = ctrlptr as ControlTable;
                        // RD-1604 paste테이블 한 후에 테이블 합치면, 셀렉트된 라벨이 그렇게됨 (Table 참조값 copy 때문인것으로보임,;;)
                        table.RelateTableList.Clear();
                        foreach (TableLabel label in table.Labels)
                        {
                            label.Id = Guid.NewGuid().ToString();
                        }
                    }

                    // offSetH and offSetW are the control's bottom and right edges inside the
                    // band.
                    offSetH = ctrlptr.Location.Y + ctrlptr.Size.Height;
                    offSetW = ctrlptr.Location.X + ctrlptr.Size.Width;
                    //붙여넣기할 component의 높이가 parent보다 클 경우 parent의 크기를 조정하고, 넓이가 클 경우 component를 이동해준다.
                    if (parentObject.Size.Height < offSetH)
                    {
                        // 1px 이상 넘어가는 경우
                        parentObject.Size.Height += offSetH - parentObject.Size.Height + 10;
                        Environment.Common.UxReport.Report.Layers.ActiveLayer.Bands.InSequence();
                    }
                    // A control that is too wide is shifted left by the overflow. For example, a
                    // band width of 500 and a right edge of 560 move it 60 left.
                    if (parentObject.Size.Width < offSetW)
                    {
                        // 1px 이상 넘어가는 경우
                        ctrlptr.Location.X -= (offSetW - parentObject.Size.Width);
                    }
                    pasteControlList.Add(ctrlptr);
                }
                // UnselectAll clears only the previous selection, which is the target band. The
                // pasted controls keep the Selected flag set above and become the new selection
                // before the add command is recorded.
                if (pasteControlCount > 0)
                {
                    Environment.Common.UxReport.UnselectAll();
                    Environment.Common.UxReport.ReportTemplate.SelectedObjectList.AddRange(pasteControlList.ToArray());
                    Environment.Common.UxReport.AddCommandExcute();
                }
            }
        }
    }
}

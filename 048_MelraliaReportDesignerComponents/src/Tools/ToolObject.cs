/*
 * Creates report components of the type held in Environment.Common.ActiveType and inserts them
 * into the report tree. AddNewComponent builds a constructor argument list: the normalized
 * rectangle first, then caller arguments, then type-specific extras. It creates the instance by
 * reflection, names it, and hands it to AddNewBand or AddNewControl, which attach it to a report
 * or band and select it. Each addition is recorded in the command history and sets the tree-redraw
 * flag. ActiveType and DrawingType in Environment.Common are read and reset here, so callers must
 * set them before each creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Commands;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Dialog;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Drawing;

namespace Melralia.ReportDesigner.Components.Tools
{
    
    public class ToolObject : Tool
    {
        /// <summary>
        /// Produces the undo-history entry recorded after each insertion.
        /// </summary>
        private CommandFactory _commnadFactory = new CommandFactory();

        protected void AddNewComponent(uxReport uxreport, PointF _startPoint, PointF _endPoint,
            params object[] args)
        {
            // The list is passed positionally to the constructor, so element order must match a
            // constructor of the active type.
            ArrayList al = new ArrayList();
            DzRectangle rect = (DzRectangle)GetNormalizedRectangle(_startPoint, _endPoint);

            al.Add(rect);
            if (args != null)
            {
                al.AddRange(args);
            }

            // Lines also receive the raw start and end points, which keep the drag direction that
            // the normalized rectangle drops.
            if (Environment.Common.ActiveType == typeof(ControlLine))
            {
                al.Add(Environment.Common.UxReport._lineType);
                al.Add(_startPoint);
                al.Add(_endPoint);
            }
            else if (Environment.Common.ActiveType == typeof(ControlFixedTable) || Environment.Common.ActiveType == typeof(ControlDynamicTable))
            {
                // al[3] is the third caller argument. "1" moves the rectangle to the report's left
                // margin with the width of the component under the start point. "2" also takes its
                // top and height. With margin X 10 and a hit band 500 wide, case "1" gives X=10
                // and Width=500.
                if (al[3].ToString() != "0")
                {
                    // The component under the start point supplies the size to stretch to; if
                    // nothing is hit, the drawn rectangle is kept as is.
                    ComponentsObject ho = uxreport.Report.GetHitChildComponent(_startPoint);
                    switch (ho == null ? "0" : al[3].ToString())
                    {
                        case "1":
                            ((DzRectangle)al[0]).X = uxreport.Report.Margin.X;
                            ((DzRectangle)al[0]).Width = ho.Rectangle.Width;
                            break;
                        case "2":
                            ((DzRectangle)al[0]).X = uxreport.Report.Margin.X;
                            ((DzRectangle)al[0]).Y = uxreport.Report.Margin.Y;
                            ((DzRectangle)al[0]).Width = ho.Rectangle.Width;
                            ((DzRectangle)al[0]).Height = ho.Rectangle.Height;
                            break;
                    }
                }
            }
            else if (Environment.Common.ActiveType == typeof(ControlApprovalBox))
            {
                // An approval box is built as a fixed table: ActiveType is switched so the table
                // type is instantiated, and four extra values are passed after the rectangle and
                // arguments.
                Environment.Common.ActiveType = typeof(ControlFixedTable);
                al.Add(3);
                al.Add(2);
                al.Add(0);
                al.Add(true);
            }

            ComponentsObject cho = CreateNewComponent(al);
            // The name is taken from the runtime type name, so an approval box is named as a fixed
            // table.
            cho.Name = uxreport.getNextComponentName(cho.GetType().Name);
            if (cho is BandObject)
            {
                cho._initialing = true;
                AddNewBand(uxreport, _startPoint, cho as BandObject);
                cho._initialing = false;
            }
            else if (cho is ControlObject)
            {
                if (cho is ControlLabel)
                {
                    // 라벨의 타입정보를 유지.
                    (cho as ControlLabel).DataType = Environment.Common.DataType;
                    (cho as ControlLabel).DrawingType = Environment.Common.DrawingType;
                }
                // DrawingType goes back to Label after every control, so the next label does not
                // inherit this one's drawing type.
                Environment.Common.DrawingType = EdrawType.Label;

                cho._initialing = true;
                AddNewControl(uxreport, _startPoint, _endPoint, cho as ControlObject);
                cho._initialing = false;
                
                // Parent is non-null only if AddNewControl found a band. Only then are the first
                // two labels of the approval box repositioned.
                if (cho.Parent != null && cho is ControlFixedTable && (cho as ControlFixedTable).IsApprovalBox)
                {
                    (cho as ControlFixedTable).MoveFromRelation((cho as ControlFixedTable).Labels[1] , 0, -13, 6, true);
                    (cho as ControlFixedTable).MoveFromRelationExpend((cho as ControlFixedTable).Labels[0], -36,  0, 4, true);
                }
            }

            // The add command is built from the report's layers after the new component is
            // attached.
            uxreport.AddCommandToHistory(_commnadFactory.CommandAddExcute(uxreport.Report.Layers));

            uxreport.Capture = true;
            Environment.Common.IsReDrawTreeNode = true;
        }

        /// <summary>
        /// Add new controls.
        /// </summary>
        protected void AddNewControl(uxReport uxreport, PointF _startPoint, PointF _endPoint, ControlObject controlObject)
        {
            // The control is attached only if the start point lies in a band or in something
            // inside one. Otherwise it stays without a parent and is not added to any list.
            uxreport.UnselectAll();

            #region Hit Test Band
            //밴드에 컨트롤 히트체크
            ComponentsObject co = null;
            co = uxreport.Report.GetHitChildComponent(_startPoint);
            

            #region 밴드를 찾을때까지 상위 컴포넌트를 탐색한다.
            // Walks up from the hit component to the nearest enclosing band.
            while (co != null && !(co is BandObject))
                if (co != null)
                    co = co.Parent;
            #endregion

            if (co != null)
            {
                controlObject.Selected = true;
                controlObject.Id = System.Guid.NewGuid().ToString();
                controlObject.ParentID = co.Id;
                controlObject.Parent = co;
                //밴드의 좌표 계산
                ComponentsObject parS = co.Parent;
                // Continues from the band to its enclosing Report, whose offset is needed for
                // band-relative coordinates.
                while (!(parS is Report))
                    parS = parS.Parent;

                // Canvas coordinates become band-relative, and the control's stored location is
                // overwritten with the result.
                PointF a = getPointForControl(co as BandObject, parS as Report, new PointF(controlObject.Location.X, controlObject.Location.Y));
                controlObject.Location.X = a.X;
                controlObject.Location.Y = a.Y;

                (co as BandObject).ControlList.Add(controlObject);
                // Clears the selection again, so this control is the only selected object.
                uxreport.UnselectAll();
                uxreport.ReportTemplate.SelectedObjectList.Add(controlObject);
            }
            #endregion
        }

        private ComponentsObject CreateNewComponent(params object[] createArguments)
        {
            // Activator picks the constructor matching the argument types. If ActiveType is not a
            // ComponentsObject, the `as` cast yields null.
            return Activator.CreateInstance(Environment.Common.ActiveType, createArguments) as ComponentsObject;
        }

        private ComponentsObject CreateNewComponent(ArrayList createArguments)
        {
            // AddNewComponent passes an ArrayList, so overload resolution picks this version over
            // the params one. The list elements therefore become separate constructor arguments
            // instead of one object.
            return CreateNewComponent(createArguments.ToArray());
        }

        /// <summary>
        /// Add new bands.
        /// </summary>
        protected void AddNewBand(uxReport uxreport, PointF _startPoint, BandObject bandObject)
        {
            uxreport.UnselectAll();
            uxreport.ReportTemplate.SelectedObjectList.Add(bandObject);
            bandObject.Selected = true;

            Report parent = null;
            // Every Report whose HitTest is non-negative replaces the previous match, so the last
            // match in enumeration order becomes the parent.
            foreach (ComponentsObject obj in uxreport.Report.GetChildComponent<ComponentsObject>(true))
            {
                if (obj is Report && obj.HitTest(_startPoint) > -1)
                {
                    parent = obj as Report;
                }
            }

            if (parent == null)
            {
                // No report is under the point, so the band goes into the top report, its Y
                // shifted up by the report's top margin.
                bandObject.Location.Y -= uxreport.Report.Margin.Location.Y;
                bandObject.Id = System.Guid.NewGuid().ToString();
                bandObject.Parent = uxreport.Report;
                bandObject.ParentID = uxreport.Report.Id;
                uxreport.Report.Layers.ActiveLayer.Bands.Add(bandObject);
            }
            else
            {
                // Inside a matched report, Y is measured from that report's absolute offset.
                bandObject.Location.Y = _startPoint.Y - parent.AbsoluteOffset.Y;
                bandObject.Id = System.Guid.NewGuid().ToString();
                bandObject.Parent = parent;
                bandObject.ParentID = parent.Id;
                parent.Layers.ActiveLayer.Bands.Add(bandObject);
            }


            // The top report's bands are resequenced after either branch, including when the band
            // went into a matched report.
            uxreport.Report.Layers.ActiveLayer.Bands.InSequence();
        }

        

        public override void OnMouseUp(uxReport report, MouseEventArgs e)
        {
            // Setting ActiveType to typeof(int), which is not a component type, ends creation mode
            // and releases mouse capture.
            Environment.Common.ActiveType = typeof(int);
            report.Capture = false;
        }

        

        /// <summary>
        /// A shorter path that takes only the rectangle as a constructor argument and the data type
        /// from the caller. It also clears ActiveType and calls OnAddComponents itself. It returns
        /// null unless the created object is a ControlLabel.
        /// </summary>
        public override ControlLabel AddNewContolLabel(uxReport uxreport, PointF _startPoint, PointF _endPoint, DataTypes dataType)
        {

            ArrayList al = new ArrayList();
            DzRectangle rect = (DzRectangle)GetNormalizedRectangle(_startPoint, _endPoint);

            al.Add(rect);

            ComponentsObject cho = CreateNewComponent(al);
            cho.Name = uxreport.getNextComponentName(cho.GetType().Name);
            if (cho is BandObject)
            {
                cho._initialing = true;
                AddNewBand(uxreport, _startPoint, cho as BandObject);
                cho._initialing = false;
            }
            else if (cho is ControlObject)
            {
                if (cho is ControlLabel)
                {
                    (cho as ControlLabel).DataType = dataType;
                    (cho as ControlLabel).DrawingType = Environment.Common.DrawingType;
                }
                Environment.Common.DrawingType = EdrawType.Label;

                cho._initialing = true;

                AddNewControl(uxreport, _startPoint, _endPoint, cho as ControlObject);
                cho._initialing = false;
            }

            uxreport.AddCommandToHistory(_commnadFactory.CommandAddExcute(uxreport.Report.Layers));

            uxreport.Capture = true;
            Environment.Common.IsReDrawTreeNode = true;

            Environment.Common.ActiveType = typeof(int);
            uxreport.OnAddComponents();

            return (cho as ControlLabel);
        }

        /// <summary>
        /// 컨트롤 그리기할때만 호출...
        /// </summary>
        public PointF getPointForControl(BandObject band, Report report, PointF point)
        {
            // With report offset (0,100), report rectangle at (10,10) and band at (0,20), point
            // (50,150) becomes (40,40) in report space and (40,20) in band space.
            return PointF.Subtract(getPointForBand(report, point), new SizeF(band.Location.X, band.Location.Y));
        }

        public PointF getPointForBand(Report report, PointF point)
        {
            // Subtracts the report's absolute offset plus its own rectangle position, giving
            // coordinates relative to the report's top-left corner.
            return PointF.Subtract(point, new SizeF(report.AbsoluteOffset.X + report.Rectangle.X, report.AbsoluteOffset.Y + report.Rectangle.Y));
        }

    }
}

/*
 * Lets the user drag out a rectangle on the report surface and places a new component there. Mouse
 * down stores a grid-snapped start point. Left-button moves update the end point and the
 * rubber-band rectangle kept on the uxReport. Mouse up may first ask a per-type dialog for extra
 * constructor arguments, then calls AddNewComponent with the start and end points.
 */
using System.Windows.Forms;
using System.Drawing;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Commands;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Dialog;
using Melralia.ReportDesigner.Components.Drawing;

namespace Melralia.ReportDesigner.Components.Tools
{
    class ToolComponent : LabelTool
    {
        /// <summary>
        /// Grid-snapped start corner in report coordinates, kept from mouse down so that move and
        /// up events can use it.
        /// </summary>
        PointF _startPoint;
        PointF _endPoint;

        public override void OnMouseDown(uxReport report, MouseEventArgs e)
        {
            // The mouse position is converted with BackTrackMouse and then snapped to the grid on
            // each axis, so component corners land on grid lines.
            _startPoint = report.BackTrackMouse(new PointF(e.X, e.Y));
            _startPoint.X = Environment.Common.getGridSnapWidth(_startPoint.X);
            _startPoint.Y = Environment.Common.getGridSnapHeight(_startPoint.Y);

            report._lineStart = _startPoint;
            // Begins with a zero-size rectangle, so that NetRectangle has a value to clone on the
            // first move.
            report.NetRectangle = (DzRectangle)GetNormalizedRectangle(_startPoint, _startPoint);
        }

        public override void OnMouseMove(uxReport uxreport, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _endPoint = uxreport.BackTrackMouse(new PointF(e.X, e.Y));
                _endPoint.X = Environment.Common.getGridSnapWidth(_endPoint.X);
                _endPoint.Y = Environment.Common.getGridSnapHeight(_endPoint.Y);

                uxreport._lineStart = _startPoint;
                uxreport._lineEnd = _endPoint;

                uxreport.NetRectangleBefore = uxreport.NetRectangle.Clone() as DzRectangle;
                uxreport.NetRectangle = (DzRectangle)GetNormalizedRectangle(_startPoint, _endPoint);
                uxreport.IsDrawNetRectangle = true;
                uxreport.InvalidateNetRectangle();
            }
        }

        public override void OnMouseUp(uxReport report, MouseEventArgs e)
        {
            report.IsDrawNetRectangle = false;
            object[] args = null;
            bool isLoop = true;

            PointF point = _endPoint;
            // A drag under 5 units in either direction counts as a click, and so does a plain
            // click, since NetRectangle is still zero-size from mouse down. The component then
            // gets a default 100 x 50 size: start (20,40) gives end (120,90).
            if (report.NetRectangle.Width < 5 || report.NetRectangle.Height < 5)
                point = new PointF(_startPoint.X + 100, _startPoint.Y + 50);


            // With no dialog for the active type, the component is created with args left null.
            Form dlg = ControlDialogManager.GetInstance().GetDialog(report, Environment.Common.ActiveType);
            if (dlg != null)
            {
                dlg.Tag = report;
                // The dialog receives the report through Tag and returns its argument array
                // through Tag. Cancel clears the active type, and nothing is created.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    args = dlg.Tag as object[];
                }
                else
                {
                    Environment.Common.ActiveType = typeof(int);
                    isLoop = false;
                }
                
            }
            
            if (isLoop)
            {
                AddNewComponent(report, _startPoint, point, args);
                base.OnMouseUp(report, e);
            }

        }

    }
}

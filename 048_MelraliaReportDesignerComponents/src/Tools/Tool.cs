/*
 * Base class for the designer's mouse tools, which are driven by uxReport mouse events. Its three
 * mouse handlers do nothing, and AddNewContolLabel returns null unless a tool overrides them.
 * Static helpers turn any two corner points into a rectangle with non-negative width and height.
 */
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.ReportFrame;
using System.Drawing;

using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls;

namespace Melralia.ReportDesigner.Components.Tools
{
    /// <summary>
    /// Tool 추상클래스
    /// </summary>
    public abstract class Tool
	{
        public virtual void OnMouseDown(uxReport report, MouseEventArgs e) { }
        public virtual void OnMouseMove(uxReport report, MouseEventArgs e) { }
        public virtual void OnMouseUp(uxReport report, MouseEventArgs e) { }

        #region methods ...

        /// <summary>
        /// Returns null by default. Callers must allow for tools that create no label.
        /// </summary>
        public virtual ControlLabel AddNewContolLabel(uxReport uxreport, PointF _startPoint, PointF _endPoint, DataTypes dataType)
        {
            return null; 
        }

        /// <summary>
        /// Swaps coordinates so the first corner becomes the top-left corner. Example: (10,20) and
        /// (4,5) become x1=4, x2=10, y1=5, y2=20, giving RectangleF(4,5,6,15). Equal points give a
        /// zero-size rectangle.
        /// </summary>
        public static RectangleF GetNormalizedRectangle(float x1, float y1, float x2, float y2)
        {
            if (x2 < x1)
            {
                float _temp = x2;
                x2 = x1;
                x1 = _temp;
            }
            if (y2 < y1)
            {
                float _temp = y2;
                y2 = y1;
                y1 = _temp;
            }

            return new RectangleF(x1, y1, x2 - x1, y2 - y1);
        }

        public static RectangleF GetNormalizedRectangle(PointF p1, PointF p2)
        {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }
        #endregion
    }

}

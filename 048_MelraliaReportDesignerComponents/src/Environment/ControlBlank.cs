/*
 * A TableLabel subclass whose second constructor places the label at the given rectangle through
 * SetRectangle, while the parameterless one keeps the base defaults.
 */
using Melralia.ReportDesigner.Components.Controls.Table;

namespace Melralia.ReportDesigner.Components.Environment
{
    class ControlBlank : TableLabel
    {
        public ControlBlank() { }
        public ControlBlank(float x, float y, float width, float height)
        {
            this.SetRectangle(x, y, width, height);
        }
    }
}

/*
 * Abstract base for clickable controls; FillOptionalControl passes the target to
 * FillControlObjectField.
 */
namespace Melralia.ReportDesigner.Components.Controls
{
    public abstract class ControlOptional : ControlObject
    {
        public void FillOptionalControl(ControlOptional optionControl)
        {
            this.FillControlObjectField(optionControl);
        }

        public abstract void Click();
    }
}

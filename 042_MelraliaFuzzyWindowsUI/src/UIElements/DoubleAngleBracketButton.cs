/*
 * A single shared object that checks button parameters and passes them to
 * DzCalendarButtonRenderer.DrawButton. Only upper bounds are checked: buttonType at most 1,
 * buttonState at most 3 and arrowDirection at most 1. A value over its bound throws, but the
 * exception is caught and written to debug output, so the call returns without drawing. Because
 * the constructor is private, instances come through the CreateInstance property.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public class DoubleAngleBracketButton : IDzCalendarButton
    {
        private DoubleAngleBracketButton()
        {
        }

        /// <summary>
        /// Created when the type is first used. GetInstance returns this same object on every call.
        /// </summary>
        private static DoubleAngleBracketButton _DoubleAngleBracketButton = new DoubleAngleBracketButton();
        public void DrawButton(Graphics g, Rectangle r, int buttonType, int buttonState, int arrowDirection)
        {
            try
            {
                if (buttonType > 1)
                {
                    throw new Exception("버튼 상태값이 초과 되었습니다.");
                }
                if (buttonState > 3)
                {
                    throw new Exception("버튼 상태값이 초과 되었습니다.");
                }
                if (arrowDirection > 1)
                {
                    throw new Exception("화살표 방향값이 초과 되었습니다.");
                }
                DzCalendarButtonRenderer.DrawButton(g, r, buttonType, buttonState, arrowDirection);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
        }

        private static DoubleAngleBracketButton GetInstance()
        {
            if (_DoubleAngleBracketButton == null)
            {
                _DoubleAngleBracketButton = new DoubleAngleBracketButton();
            }
            return _DoubleAngleBracketButton;
        }

        public static DoubleAngleBracketButton CreateInstance
        {
            get
            {
                return DoubleAngleBracketButton.GetInstance();
            }
            // The setter is private and empty, so assigning the property inside the class has no
            // effect.
            private set
            {
            }
        }
    }
}

/*
 * Draws calendar arrow buttons through one shared IDzCalendarButton instance. DrawButton checks
 * the upper bounds of its three integer codes and then hands the drawing to
 * DzCalendarButtonRenderer. Any exception, from the check or from the renderer, is written to
 * debug output and swallowed, so callers never see a failure.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public class AngleBracketButton : IDzCalendarButton
    {
        private AngleBracketButton(){}
        private static AngleBracketButton _AngleBraketButton = new AngleBracketButton();

        public void DrawButton(Graphics g, Rectangle r, int buttonType, int buttonState, int arrowDirection)
        {
            try
            {
                // Only upper bounds are checked: buttonType up to 1, buttonState up to 3,
                // arrowDirection up to 1. Negative values go straight to the renderer.
                if (buttonType > 1)
                    throw new Exception("버튼 상태값이 초과 되었습니다.");
                if (buttonState > 3)
                    throw new Exception("버튼 상태값이 초과 되었습니다.");
                if(arrowDirection > 1)
                    throw new Exception("화살표 방향값이 초과 되었습니다.");

                DzCalendarButtonRenderer.DrawButton(g, r, buttonType, buttonState, arrowDirection);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The static field is filled when the class loads. It is rebuilt only if it has become
        /// null, and the private constructor keeps every instance inside this class.
        /// </summary>
        private static AngleBracketButton GetInstance()
        {
            if (_AngleBraketButton == null)
                _AngleBraketButton = new AngleBracketButton();

            return _AngleBraketButton;
        }

        public static AngleBracketButton CreateInstance
        {
            get { return GetInstance(); }
            private set { }
        }
    }
}

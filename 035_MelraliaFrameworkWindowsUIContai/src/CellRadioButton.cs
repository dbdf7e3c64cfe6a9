/*
 * Draws a radio-button cell of the grid by overriding the CellButton hooks. GetButtonWidth reports
 * the glyph width. DrawButton combines the incoming ButtonState with this button's Pushed, Enabled
 * and Index to get the glyph's final state. DrawText places the label to the right of the glyph
 * and adds a focus rectangle when Selected. RADIOBUTTONWIDTH is static and shared by every
 * instance, so changing it moves both the glyph width and the text offset of all radio cells.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using Melralia.Framework.UI.Windows.Themes;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid {
    /// <summary>
    /// 그리드의 라디오 버튼 구현 클래스
    /// </summary>
    public class CellRadioButton : CellButton {
        
        #region [fields]

        /// <summary>
        /// 라디오 버튼의 폭
        /// </summary>
        public static int RADIOBUTTONWIDTH = 12;


        #endregion [fields]

        #region [constructor]

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="grid">그리드</param>
        /// <param name="index">셀 인덱스</param>
        public CellRadioButton(OneGridControlBase grid, int index)
            : base(grid, index) {
            this.Enabled = true;
        }

        #endregion
        #region [properties]

        /// <summary>
        /// 셀 스타일 Classname
        /// </summary>
        public override string ClassName {
            get { return "RadioButton"; }
        }

	    #endregion [properties]

        #region [methods]

        /// <summary>
        /// 버튼 폭(임시로직)
        /// </summary>
        /// <returns></returns>
        public override int GetButtonWidth() {
            return RADIOBUTTONWIDTH;
        }

        /// <summary>
        /// 라디오 버튼 그리기
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rect">셀 그리기 영역</param>
        /// <param name="buttonState">버튼 상태</param>
        /// <param name="style">셀 관련 스타일</param>
        public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, CellStyle style) {
            bool pushed = this.Pushed;
            // The button whose Index matches the style's SelectedButtonIndex is drawn checked, so
            // one style value selects one button.
            if (style != null && style.SelectedButtonIndex == Index) {
                buttonState |= ButtonState.Checked;
            }
            bool isDesign = false;
            // Inactive and Checked together form a special state, and both flags are removed below
            // when the cell is enabled. Example: Inactive passed in, Index equals
            // SelectedButtonIndex, cell enabled, not pushed, Enabled true: the state becomes
            // Inactive|Checked, then Normal.
            if ((buttonState & System.Windows.Forms.ButtonState.Inactive) > 0 && (buttonState & System.Windows.Forms.ButtonState.Checked) > 0) {
                isDesign = true;
            }
            if (isDesign && style.Cell.Enabled == true) {
                buttonState &= ~ButtonState.Inactive;
                buttonState &= ~ButtonState.Checked;
            }

            // Flat is stripped so the glyph is always drawn with the default three-dimensional
            // look.
            if ((buttonState & ButtonState.Flat) > 0) {
                buttonState &= ~ButtonState.Flat;
            }
            if (pushed) {
                buttonState |= ButtonState.Pushed;
            }
            if (!Enabled) {
                buttonState |= ButtonState.Inactive;
            }
            // The glyph sits at the cell's left edge, 2 down from the top, with the fixed width
            // and the full cell height.
            int rWidth = CellRadioButton.RADIOBUTTONWIDTH;
            int rX = rect.X;
            int rY = rect.Y + 2;
            int rHeight = rect.Height;
            ControlPaint.DrawRadioButton(g, rX, rY, rWidth, rHeight, buttonState);
        }

        /// <summary>
        /// 셀에 Text 그리기
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="displayText">셀에 디스플레이 되는 문자</param>
        /// <param name="rect">셀 그리기 영역</param>
        /// <param name="style">셀 관련 스타일</param>
        /// <param name="drawDisabled">disable 상태 그리기 여부</param>
        public override void DrawText(Graphics g, string displayText, Rectangle rect, CellStyle style, bool drawDisabled) {
            // Empty or whitespace-only text draws nothing, not even the focus rectangle.
            if (displayText != null && displayText.Trim().Length > 0) {
                Rectangle TextRect = rect;
                TextRect.X += CellRadioButton.RADIOBUTTONWIDTH;
                TextRect.Y += 3;
                base.DrawText(g, displayText, style.Font, TextRect, style.Trimming, style.WordWrap, style.ForeColor, drawDisabled);

                if (Selected) {
                    Rectangle tRect = TextRect;
                    // The focus rectangle is sized from this.Text, not displayText, and the text
                    // rectangle's width is the wrap limit for the measurement.
                    Size preferredSize = g.MeasureString(this.Text, style.Font, TextRect.Width).ToSize();
                    tRect.Y -= 2;
                    tRect.Height = preferredSize.Height;
                    tRect.Width = preferredSize.Width;
                    ControlPaint.DrawFocusRectangle(g, tRect);
                }
            }
        }

        #endregion [methods]
    }
}

/*
 * A Windows Forms button base that paints its own transparent surface and joins a cell-style focus
 * scheme through IFocusableBase. Entering the control raises EnterCell and losing focus raises
 * LeaveCell, each before the base handler runs. Arrow keys and Enter pressed with no Ctrl, Shift
 * or Alt are swallowed in ProcessCmdKey and turned into MoveCell events through OnDzMoveFocus,
 * with Enter reported as a move to the right. FontAlign is a protected helper that converts
 * TextAlign into a StringAlignment for horizontal or vertical text.
 */
using System;

using Melralia.Framework.Windows.Interfaces;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;

using Melralia.Framework.Windows.Shared.Common;


namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    /// <summary>
    /// Base.SpButtonBase 클래스
    /// </summary>
    public class SpButtonBase : Button, IFocusableBase
    {
        public enum TextPoint
        {
            Horizontal = 0,
            Vertical = 1
        }

        #region public 메소드 부분
        public SpButtonBase() : base()
        {
            // With Selectable off, CanSelect reports false, so tab navigation and Select skip the
            // button; SetFocus still calls Focus directly.
            this.SetStyle(ControlStyles.Selectable, false);
            // UserPaint, OptimizedDoubleBuffer and AllPaintingInWmPaint together make the control
            // draw all of itself during WM_PAINT into an off-screen buffer, which avoids flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // This style must be set before BackColor is given Color.Transparent, because Windows
            // Forms rejects a transparent back color on a control without it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
        #endregion

        #region IFocusableBase  멤버

        public event DzEventHandler EnterCell;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        /// <summary>
        /// EnterCell fires on Enter, while LeaveCell fires on lost focus rather than Leave, so it
        /// also fires when focus moves to another window.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (EnterCell != null) EnterCell(this, new DzEventArgs());
            base.OnEnter(e);
        }

        public event DzEventHandler LeaveCell;

        protected override void OnLostFocus(EventArgs e)
        {
            if (LeaveCell != null) LeaveCell(this, new DzEventArgs());
            base.OnLostFocus(e);
        }

        public event DzMoveFocusEventHandler MoveCell;

        /// <summary>
        /// On키다운 이벤트에서 널체크에 대한 부담감으로 만듬.
        /// 키다운은 실제로 좀 원하는 상황에서만 호출되어야 할 것 같지만
        /// 특수한경우(?)를 제외하고는 널체크가 들어있으므로
        /// 오버드라이드해서 호출할 필요는 없을 것 같다.
        /// </summary>
        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            if (MoveCell != null) MoveCell(this, e);
        }

        /// <summary>
        /// MoveNext  대체 TextBox가 최대길이와 같을 때 Next컨트롤로 커서 이동시 false 값 리턴
        /// </summary>
        public bool CanMoveNext()
        {
            // 내용이 없으면
            if (this.Text.Length == 0) return false;

            // Reached only with non-empty Text, so a button whose Text is empty reports that focus
            // cannot move on.
            return true;
        }
        
        public void SetFocus(FocusPositionEnum pos)
        {
            // 무조건 포커스 값을 셋시킨다.
			this.Focus();
        }
        #endregion

        #region 1차 완료 후 추가 관련 프로퍼티
        // 가로보기 세로보기 버튼글씨 정렬 하기 
        // 가로보기 : 버튼안 키 글씨를 가로로 표시
        // 세로보기 : 세로로 표시 (Default: 세로보기)
        // 비 고: 버튼안 컨트롤에 키값으로 지정된 글씨를 가로, 세로로 표시한다.                   

        /// <summary>
        /// 폰트 정렬
        /// </summary>
        protected virtual StringAlignment FontAlign(SpButtonBase.TextPoint txtPt)
        {
            // Horizontal text takes its alignment from the column of TextAlign and vertical text
            // from the row: TopRight gives Far horizontally and Near vertically.
            if (txtPt == SpButtonBase.TextPoint.Horizontal)
            {
                switch (this.TextAlign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        return StringAlignment.Center;
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        return StringAlignment.Near;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        return StringAlignment.Far;
                }
            }
            else if (txtPt == SpButtonBase.TextPoint.Vertical)
            {
                switch (this.TextAlign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopRight:
                        return StringAlignment.Near;
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleRight:
                        return StringAlignment.Center;
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomRight:
                        return StringAlignment.Far;
                }
            }

            // Reached only when txtPt or TextAlign lies outside the listed enum values, since all
            // nine ContentAlignment values are matched in both branches above.
            return StringAlignment.Center;
        }
        #endregion

        #region MoveCell추가 코드
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 컨트롤 alt shift 키를 누르지 않고, 좌우상하 그리고 Enter 이동 시 다른 컨트롤로
            // 이동처리하도록
            // 이벤트로 셋하는 이유는 버튼 내부에 다른 컨트롤이 포함 될 수 있기 때문
            
            if (keyData == Keys.Left ||
                    keyData == Keys.Up ||
                    keyData == Keys.Right ||
                    keyData == Keys.Down ||
                    keyData == Keys.Return)
            {
                // The keyData comparisons above match only bare keys, because modifiers are OR'd
                // into keyData; this test also reads the live modifier state through ControlUtil.
                if (!(ControlUtil.IsControlPress() ||
                    ControlUtil.IsShiftPress() ||
                    ControlUtil.IsAltPress()))
                {
                    if (keyData == Keys.Left)
                    {
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Left, keyData));
                    }
                    else if (keyData == Keys.Up)
                    {
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Up, keyData));
                    }
                    else if (keyData == Keys.Right || keyData == Keys.Return)
                    {
                        // Enter is treated as a move to the right, but the args still carry
                        // Keys.Return, so handlers can tell the two keys apart.
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
                    }
                    else if (keyData == Keys.Down)
                    {
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
                    }
                    // Returning true marks the key as processed, so the button's own handling of
                    // these keys never runs.
                    return true;
                }
            }
            // Other keys, and arrows or Enter with a modifier held, get the normal Button
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}

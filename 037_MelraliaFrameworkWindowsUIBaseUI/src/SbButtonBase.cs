/*
 * Button base that reports focus entry and loss through its own events and turns bare arrow and
 * Return keys into directional move requests. OnEnter raises EnterCell and OnLostFocus raises
 * LeaveCell, each before the base handler runs. ProcessCmdKey builds a DzMoveFocusEventArgs and
 * passes it through OnDzMoveFocus to MoveCell subscribers, which decide where focus goes next.
 * FontAlign maps the TextAlign setting to a StringAlignment for drawing the label horizontally or
 * vertically.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Framework.Windows.Shared.Common;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    public class SbButtonBase : Button, IFocusableBase
    {
        // Control 내부의 텍스트 위치값을 일정한 방향으로 지정하기 위해 타입을 선언합니다.
        public enum TextPoint { Horizontal, Vertical}

        public event DzEventHandler EnterCell = null;			// 포커스 이벤트
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            // Subscribers are notified before base.OnEnter, so they see the entry before the
            // standard Enter event fires.
            if (EnterCell != null) EnterCell(this, new DzEventArgs());
            base.OnEnter(e);
        }

        public event DzEventHandler LeaveCell = null;			// 포커스 편집 이벤트
        protected override void OnLostFocus(EventArgs e)
        {
            if (LeaveCell != null) LeaveCell(this, new DzEventArgs());
            base.OnLostFocus(e);
        }

        public event DzMoveFocusEventHandler MoveCell = null;	// 이웃 포커스 이벤트

        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            // MoveCell is raised only from here, so a derived class can override this to change or
            // suppress navigation.
            if (MoveCell != null) MoveCell(this, e);
        }

        /// 다음 포커스로 이동할 수 있는 지에 대한 판단 메쏘드                              
        public bool CanMoveNext()
        {
            // An empty label blocks forward movement, and any non-empty text allows it.
            if (this.Text.Length == 0) return false;

            return true;
        }

        /// 포커스 지정 메쏘드
        public void SetFocus(FocusPositionEnum pos)
        {
            // The position argument is ignored, and focus always goes to the button itself.
            this.Focus();
        }

        #region - 버튼 라벨 회전 (수평, 상단수직, 하단수직) -

        /// <summary>
        /// Horizontal text takes its alignment from the column of TextAlign, and vertical text
        /// takes it from the row. For example, TopRight gives Far when horizontal and Near when
        /// vertical.
        /// </summary>
        protected virtual StringAlignment FontAlign(TextPoint txtPt)
        {
            // 버튼의 텍스트 포지션을 회전시키는데 필요한 텍스트 포지션
            if (txtPt == TextPoint.Horizontal)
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
            else if (txtPt == TextPoint.Vertical) //주의사항 : from bottom to top : 디폴트값(TextAlign : 값없음)
            {
                switch (this.TextAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        return StringAlignment.Near;
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleRight:
                        return StringAlignment.Center;
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:
                        return StringAlignment.Far;
                }
            }
            // Reached when no case above matches, so the label falls back to centered.
            return StringAlignment.Center;
        }
        #endregion -

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier bits, so only a bare arrow or Return key equals these
            // values.
            if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down || keyData == Keys.Return)
            {
                // The live modifier state is also checked, so a held Ctrl, Shift or Alt sends the
                // key to normal processing.
                if (!ControlUtil.IsControlPress() && !ControlUtil.IsShiftPress() && !ControlUtil.IsAltPress())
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
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
                    }
                    else if (keyData == Keys.Down)
                    {
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
                    }

                    // Returning true marks the key as handled, so it is not passed on to
                    // base.ProcessCmdKey.
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


    }
}

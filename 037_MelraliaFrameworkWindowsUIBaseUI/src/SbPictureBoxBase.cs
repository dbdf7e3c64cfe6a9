/*
 * Abstract picture box base that sets a fixed 100 by 130 stretched layout, loads an image from the
 * first entry of a dropped file list, and re-exposes mouse and keyboard input through its own Dz
 * events. Each override wraps the Windows Forms arguments in the matching Dz argument type before
 * raising its event. The keyboard handlers and the double-click handler then call the base method.
 * Focus is offered only while the control is both enabled and visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using System.Diagnostics;
using Melralia.Framework.Windows.Shared.Common;
using System.Resources;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    public abstract class SbPictureBoxBase : PictureBox, IMouseBase, IControlBase, IKeyboardBase
    {
        // 생성자
        public SbPictureBoxBase()
        {
            this.Initctrl();
        }

        #region - 초기화 메서드
        public void Initctrl()
        {
            this.Width = 100;
            this.Height = 130;

            // StretchImage scales any loaded image to fill the 100 by 130 area, whatever its
            // aspect ratio.
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            Image img = this.Image;
        }
        #endregion -

        /// <summary>
        /// Only element 0 is used, and it must be a file path string. An empty array, a non-string
        /// entry or an unreadable file throws; the message is written to Trace and the current
        /// Image stays unchanged.
        /// </summary>
        public void OpenFiles(Array DropFile)
        {
            Image temp;
            try
            {
                temp = new Bitmap(((string)DropFile.GetValue(0)));
            
                if (temp != null)
                { this.Image = temp; }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
                return;
            }

        }
        #region - 분류 : IMouseBase 멤버

        // 클릭 이벤트
        public event DzMouseEventHandler Click = null;
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Click 이벤트를 발생시킨다.
            if (this.Click != null) this.Click(this, new DzMouseEventArgs(e));
        }

        // 더블 클릭 이벤트
        public event DzMouseEventHandler DoubleClick = null;
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // DoubleClick 이벤트를 발생시킨다.
            if (this.DoubleClick != null)
            {
                // The wrapper is built only when there is a subscriber, and
                // base.OnMouseDoubleClick runs either way.
                DzMouseEventArgs be = new DzMouseEventArgs(e);
                this.DoubleClick(this, be);
            }
            base.OnMouseDoubleClick(e);
        }
        #endregion -

        #region - 분류 : IControlBase 멤버

        // 에러 이벤트
        public event DzErrorEventHandler DzError = null;

        // 포커싱 가능 여부를 반환한다.
        public bool CanFocusing()
        {
            // Both conditions must hold, so a hidden but enabled picture box is skipped.
            return (Enabled && Visible);
        }

        // 포커스 받을 컨트롤을 반환한다.
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // A disabled or hidden instance returns null, so callers must check before focusing.
            return this.CanFocusing() ? this : null;
        }
        #endregion -

        #region - 분류 : IKeyboardBase 멤버

        // 키 누름 이벤트
        public event DzKeyEventHandler KeyDown = null;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.KeyDown != null) this.KeyDown(this, new DzKeyEventArgs(e));
            base.OnKeyDown(e);
        }

        // 문자 입력 이벤트
        public event DzKeyPressEventHandler KeyPress = null;
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Subscribers receive only KeyChar, and the base KeyPress handling still runs
            // afterwards.
            if (this.KeyPress != null) this.KeyPress(this, new DzKeyPressEventArgs(e.KeyChar));
            base.OnKeyPress(e);
        }

        // 키 땜 이벤트
        public event DzKeyEventHandler KeyUp = null;
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (this.KeyUp != null) this.KeyUp(this, new DzKeyEventArgs(e));
            base.OnKeyUp(e);
        }
        #endregion -
    }
}

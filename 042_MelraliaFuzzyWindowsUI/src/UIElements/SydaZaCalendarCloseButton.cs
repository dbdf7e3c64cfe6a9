/*
 * Draws and drives the X button of the month calendar popups. Mouse down, enter, leave and up each
 * set ButtonState, and its setter invalidates the control. Each repaint therefore draws the image
 * and text colour that SydaZaCalendarTypeButtonPaintUpdater picks for this button. A click closes
 * the parent when the parent is named MonthCalOne or MonthCalTwo, after clearing that parent's
 * Bclose flag. The ISydaZaCalendarButton members map the button's font, text and rectangle onto
 * the control's own Font, Text and ClientRectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SuperPlus MonthCalendar의 버튼 컨트롤로서 X 버튼으로 활용한다.
    /// </summary>    
    [ToolboxItem(false)]
    public class SydaZaCalendarCloseButton : Control, ISydaZaCalendarButton
    {
        #region private member
        /// <summary>
        /// 버튼의 타입
        /// </summary>
        private SydaZaCalendarEnums.ButtonType m_ButtonType;
        /// <summary>
        /// 현재 버튼의 상태
        /// </summary>
        private SydaZaCalendarEnums.ButtonState m_ButtonState;
       
        #endregion private member

        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public SydaZaCalendarCloseButton()
        {
            m_ButtonType = SydaZaCalendarEnums.ButtonType.CloseBtn;
            m_ButtonState = SydaZaCalendarEnums.ButtonState.Normal;

            // The button is not selectable, so clicking it does not take focus. It is user-painted
            // with double buffering and all painting in WM_PAINT, so OnPaint draws the whole face
            // in one pass without flicker.
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Color.Transparent can only be assigned after SupportsTransparentBackColor is on;
            // otherwise WinForms throws when the back colour is set.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
        #endregion constructors

        #region protected override

        /// <summary>
        /// Layout 이벤트
        /// </summary>
        /// <param name="levent">이벤트 Argument</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The size is taken from the updater only at design time, so sizes a parent sets at
            // runtime are kept.
            if (DesignMode)
            {
                // 이미지 크기로 자동 변경
                this.Size = SydaZaCalendarTypeButtonPaintUpdater.UpdateButtonSize(this);
            }
            base.OnLayout(levent);
        }

        /// <summary>
        /// Paint 이벤트
        /// </summary>
        /// <param name="e">이벤트 Argument</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The image is drawn first and the text second, so the text lands on top of the button
            // image.
            SydaZaCalendatTypeButtonRenderer.DrawButton(e.Graphics,
                SydaZaCalendarTypeButtonPaintUpdater.UpdateImage(this), this);

            SydaZaCalendatTypeButtonRenderer.DrawText(e.Graphics,
                SydaZaCalendarTypeButtonPaintUpdater.UpdateTextColor(this), this);
        }

        /// <summary>
        /// 마우스 다운 이벤트
        /// </summary>
        /// <param name="e">이벤트 Argument</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            ButtonState = SydaZaCalendarEnums.ButtonState.MouseDown;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 마우스 Enter 이벤트
        /// </summary>
        /// <param name="e">이벤트 Argument</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            ButtonState = SydaZaCalendarEnums.ButtonState.MouseOver;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 마우스 Leave 이벤트
        /// </summary>
        /// <param name="e">이벤트 Argument</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control resets the look to Normal, even if the button was held down when
            // the pointer left.
            ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 마우스 Up 이벤트
        /// </summary>
        /// <param name="e">이벤트 Argument</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Mouse up returns to Normal even while the pointer is still over the button, so the
            // hover look only comes back on the next MouseEnter.
            ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // The parent is matched by its Name and then cast to the class of that name. Bclose is
            // set to false before Close is called, and base.OnClick runs afterwards, so Click
            // subscribers are notified after the parent has closed.
            if (this.Parent.Name == "MonthCalOne")
            {
                ((MonthCalOne)this.Parent).Bclose = false;
                ((MonthCalOne)this.Parent).Close();
            }
            else if (this.Parent.Name == "MonthCalTwo")
            {
                ((MonthCalTwo)this.Parent).Bclose = false;
                ((MonthCalTwo)this.Parent).Close();
            }
            base.OnClick(e);
        }
        #endregion protected override

        #region ISydaZaCalendarButton Member
        /// <summary>
        /// 버튼 현재 상태
        /// </summary>
        [Browsable(false)]
        public SydaZaCalendarEnums.ButtonState ButtonState
        {
            get
            {
                return this.m_ButtonState;
            }

            set
            {
                // Invalidating right after storing the state is what makes each mouse handler's
                // change visible. Without it the old image would stay until something else
                // repainted the button.
                this.m_ButtonState = value;
                this.Invalidate();
            }
        }

        public SydaZaCalendarEnums.ButtonType ButtonType
        {
            get
            {
                return this.m_ButtonType;
            }

            set
            {
                this.m_ButtonType = value;
            }
        }

        #region virtual properties
        /// <summary>
        /// Forwards to the control's own Font and is hidden from the designer, so the font is not
        /// serialized a second time through this property.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]        
        public Font ButtonFont
        {
            get
            {
                return this.Font;
            }
            set
            {
                this.Font = value;
            }
        }

        /// <summary>
        /// Always reports the current client area. The setter does nothing, so the rectangle
        /// follows the control's size.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rectangle ButtonRectangle
        {
            get
            {
                return this.ClientRectangle;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ButtonText
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        #endregion virtual properties
        #endregion ISydaZaCalendarButton Member
    }
}

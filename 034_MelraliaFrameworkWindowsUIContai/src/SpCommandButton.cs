/*
 * Provides a self-painted button whose look follows one of three states. Mouse events set
 * ButtonState, and its setter invalidates only when the state actually changes. OnPaint then draws
 * a 75x22 slice of the strip image chosen by that state, stretched over the client area, followed
 * by the text and, when focused, a focus rectangle. Dispose releases the strip image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// 자료검색 컨트롤이 커맨드 버튼 형태일 때 사용되는 Control.
    /// </summary>
    [ToolboxItem(false)]
    public class SpCommandButton : Control
    {
        /// <summary>
        /// Treated as a strip of three 75x22 frames side by side: Normal at x=0, MouseOver at x=75
        /// and Pressed at x=150.
        /// </summary>
        private Image m_backgroundImage = null;
        private System.Drawing.ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Starts as Normal and is meant to change only through ButtonState, so that every change
        /// triggers a repaint.
        /// </summary>
        private SpGridButtonStateEnum buttonState = SpGridButtonStateEnum.Normal;

        /// <summary>
        /// 생성자
        /// </summary>
        public SpCommandButton()
        {
            // 컨트롤 스타일 및 리소스 값 설정.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // Loaded once here and released in Dispose.
            this.m_backgroundImage = Resources.fg_search;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing the field after Dispose means a second Dispose call does not touch the
                // image again.
                if (this.m_backgroundImage != null)
                {
                    this.m_backgroundImage.Dispose();
                    this.m_backgroundImage = null;
                }
            }

            base.Dispose(disposing);
        }

        public System.Drawing.ContentAlignment TextAlign
        {
            get { return this.m_textAlign; }
            set
            {
                if (this.m_textAlign != value)
                {
                    this.m_textAlign = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );
            this.ButtonState = SpGridButtonStateEnum.Pressed;
        }

        protected override void OnMouseUp( MouseEventArgs e )
        {
            base.OnMouseUp( e );
            this.ButtonState = SpGridButtonStateEnum.Normal;
        }

        /// <summary>
        /// OnMouseHover fires only after the pointer has rested over the control, so the MouseOver
        /// frame appears with a delay rather than on entry.
        /// </summary>
        protected override void OnMouseHover( EventArgs e )
        {
            base.OnMouseHover( e );
            this.ButtonState = SpGridButtonStateEnum.MouseOver;
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );
            this.ButtonState = SpGridButtonStateEnum.Normal;
        }

        internal SpGridButtonStateEnum ButtonState
        {
            get
            {
                return buttonState;
            }
            set
            {
                // Repeated events with the same state cause no extra repaint.
                if ( buttonState != value )
                {
                    buttonState = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            try
            {
                Rectangle rect = this.ClientRectangle;
                SpGridButtonStateEnum state = this.ButtonState;

                // The background is drawn first so that the text and focus rectangle appear on top
                // of it.
                this.DrawBackgroundImage(g, rect, state);

                // 텍스트 그리기
                ButtonPaint.DrawText(g, rect, this.Text, this.ForeColor, this.Font, this.TextAlign, this.Enabled, false);


                this.DrawFocus(g, rect);
            }
            finally
            {
                // Placed in finally so the base class still raises Paint for subscribers even if
                // drawing throws.
                base.OnPaint( e );
            }
        }

        private void DrawBackgroundImage( Graphics g, Rectangle rect, SpGridButtonStateEnum state)
        {
            Rectangle sourceRect = Rectangle.Empty;
            // A state other than these three leaves sourceRect empty.
            switch (state)
            {
                case SpGridButtonStateEnum.Normal:
                    sourceRect = new Rectangle(0, 0, 75, 22);
                    break;

                case SpGridButtonStateEnum.MouseOver:
                    sourceRect = new Rectangle(75, 0, 75, 22);
                    break;

                case SpGridButtonStateEnum.Pressed:
                    sourceRect = new Rectangle(150, 0, 75, 22);
                    break;
            }

            // The 75x22 slice is scaled to fit the whole client rectangle, whatever the control's
            // size.
            g.DrawImage(this.m_backgroundImage, rect, sourceRect, GraphicsUnit.Pixel);
        }


        private void DrawFocus(Graphics g, Rectangle rect)
        {
            if (this.Focused == true)
            {
                Rectangle newRect = rect;
                // Shrinks the rectangle by 4 pixels on each side; for example, 0,0,75,22 becomes
                // 4,4,67,14.
                newRect.Inflate(-4, -4);

                ControlPaint.DrawFocusRectangle(g, newRect);
            }
        }
    }
}

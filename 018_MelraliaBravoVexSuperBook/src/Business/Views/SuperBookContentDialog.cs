/*
 * Borderless dialog form that paints its own header image, a 2 px border and minimize, maximize
 * and close buttons, and carries out their window actions in its mouse handlers. The three buttons
 * live in buttonObejectDictionary under their keys, and ButtonObjectArea maps each key to a 12 by
 * 12 rectangle near the top right. OnPaint, OnMouseDown, OnMouseUp and OnMouseMove all walk that
 * dictionary with the same rule that leaves out minimize and maximize when AllowResize is false.
 * Each button's mouse state is kept on its ButtonObject, and only that button's rectangle is
 * invalidated when it changes. Left-dragging and double-clicking inside NonClientRectangle act on
 * the window itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Windows.Forms;
using Melralia.BravoVex.SuperBook.Business.NewDesign;
using Melralia.BravoVex.SuperBook.Business.NewDesign.Controls;
using Melralia.BravoVex.SuperBook.Tools;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Melralia.Framework.Win32;
using Melralia.BravoVex.Windows.Forms.Utility;
using Melralia.Framework.Business.Impl.View;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.BravoVex.SuperBook.Business;
using Melralia.BravoVex.SuperBook.Business.Properties;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Business;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	public class SuperBookContentDialog : SuperBookFormBase
	{
        /// <summary>
        /// Win32 imports, used only by OnMouseMove when the left button moves inside
        /// NonClientRectangle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Keys must match the cases in ButtonObjectArea, because any other key gets
        /// Rectangle.Empty and so never takes a hit.
        /// </summary>
        private ButtonObjectDictionary buttonObejectDictionary = new ButtonObjectDictionary();

        private bool allowButtonContainer = true;

		private static SuperBookViewContainerBase2 mainContainer;

        private System.ComponentModel.IContainer components;

        public SuperBookContentDialog() : base()
		{
            // InitializeComponent runs first; it removes the standard border and sets AllowResize
            // true, which decides whether minimize and maximize are shown.
            InitializeComponent();

            // 새로 고침 방지
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // UserPaint lets OnPaint draw the header, border and buttons that the borderless style
            // leaves out.
            this.SetStyle(ControlStyles.UserPaint, true);

            // Each button stores image styles plus ContentType.SystemButton and a
            // ButtonContentSystemType value, and OnMouseUp dispatches on that value rather than on
            // the key.
            ButtonObject buttonObject = new ButtonObject();
            
            buttonObject.NormalImageStyle = ImageStyle.MANUAL_MINIMUM_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.MANUAL_MINIMUM_OVER;
            buttonObject.ClickImageStyle = ImageStyle.MANUAL_MINIMUM_CLICK;
            buttonObject.ContentType = ContentType.SystemButton;
            buttonObject.ContentValue = (int)ButtonContentSystemType.Minimum;
            buttonObejectDictionary.Add("최소화", buttonObject);

            buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.MANUAL_MAX_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.MANUAL_MAX_OVER;
            buttonObject.ClickImageStyle = ImageStyle.MANUAL_MAX_CLICK;

            buttonObject.ContentType = ContentType.SystemButton;
            buttonObject.ContentValue = (int)ButtonContentSystemType.Maximum;
            buttonObejectDictionary.Add("최대화", buttonObject);

            buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.MANUAL_CLOSE_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.MANUAL_CLOSE_OVER;
            buttonObject.ClickImageStyle = ImageStyle.MANUAL_CLOSE_CLICK;

            buttonObject.ContentType = ContentType.SystemButton;
            buttonObject.ContentValue = (int)ButtonContentSystemType.Close;
            buttonObejectDictionary.Add("종료", buttonObject);
		}

        protected override void OnLoad(EventArgs e)
        {
            // The type test also rules out a null owner; the clone is taken before base.OnLoad, so
            // Load handlers already see it, while other owners leave WorkspaceContext unchanged.
            if (this.Owner != null && this.Owner is BusinessFormBase)
            {
                this.WorkspaceContext = ((BusinessFormBase)this.Owner).WorkspaceContext.Clone();
            }

            this.BackColor = Color.White;

            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // TopMost is dropped once the dialog has been shown, so it opens above other windows
            // but does not stay pinned there.
            if (this.TopMost)
            {
                this.TopMost = false;
            }
        }

        /// <summary>
        /// Setting the flag repaints the 40 px strip above the bottom border.
        /// </summary>
        public bool AllowButtonContainer
        {
            get { return allowButtonContainer; }
            set
            {
                allowButtonContainer = value;

                Invalidate(this.ButtonContainerArea);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            Invalidate(this.CaptionArea);
        }

        /// <summary>
        /// For example, a 292 by 266 client area gives (2, 224, 288, 40), which sits inside the 2
        /// px border.
        /// </summary>
        private Rectangle ButtonContainerArea
        {
            get
            {
                return new Rectangle(2, this.ClientRectangle.Height - 42, this.ClientRectangle.Width - 4, 40);
            }
        }

        private Rectangle NonClientRectangle
        {
            get
            {
                // Area for dragging and for double-click maximize: 86 px tall under the top
                // border, ending where the minimize button starts (Width - 72).
                return new Rectangle(2, 2, this.ClientRectangle.Width - 74, 86);
            }
        } 

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Double-click toggling is skipped entirely when AllowResize is false.
            if (this.AllowResize)
                OnMouseDoubleClickResize(e);

            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Only Normal and Maximized toggle each other; a Minimized window is left as it is.
        /// </summary>
        private void OnMouseDoubleClickResize(MouseEventArgs e)
        {
            if (this.NonClientRectangle.Contains(e.X, e.Y))
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }

        }

        /// <summary>
        /// The buttons sit 24 px apart, measured from the right edge, each at y 8; for example, a
        /// client width of 292 puts minimize at x 220, maximize at 244 and close at 268.
        /// </summary>
        private Rectangle ButtonObjectArea(string key)
        {
            switch (key)
            {
                case "최소화":
                    return new Rectangle(this.ClientRectangle.Width - 72, 8, 12, 12);
                case "최대화":
                    return new Rectangle(this.ClientRectangle.Width - 48, 8, 12, 12);
                case "종료":
                    return new Rectangle(this.ClientRectangle.Width - 24, 8, 12, 12);

                default:
                    return Rectangle.Empty;
            }
        }

        /// <summary>
        /// Repainted by OnTextChanged; with a width of 292 it covers (9, 9, 268, 26).
        /// </summary>
        private Rectangle CaptionArea
        {
            get
            {
                return new Rectangle(9, 9, this.ClientRectangle.Width - 24, 26);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = this.ClientRectangle;

            // The header is stretched to the inner width between the side borders and keeps its
            // own height; the stretched copy is disposed right after drawing.
            Image image = Drawing.CreateStretchImage(Properties.Resources.manual_header_superbook, this.ClientRectangle.Width - 4, Properties.Resources.manual_header_superbook.Height);

            e.Graphics.DrawImage(image, 2, 2, image.Width, image.Height);
            image.Dispose();

            Brush brush = null;

            // The same brush paints the top, bottom, left and right strips, each 2 px thick.
            brush = ResourceLoader.GetBrush( BrushStyle.DIALOG_BORDER);

            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, bounds.Width, 2));
            e.Graphics.FillRectangle(brush, new Rectangle(0, bounds.Height - 2, bounds.Width, 2));
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, 2, bounds.Height));
            e.Graphics.FillRectangle(brush, new Rectangle(bounds.Width - 2, 0, 2, bounds.Height));

            foreach (KeyValuePair<string, IButtonObject> buttonObject in buttonObejectDictionary)
            {
                // Minimize and maximize are neither drawn nor hit-tested when AllowResize is
                // false; the same empty branch recurs in each mouse handler.
                if (this.AllowResize == false && (buttonObject.Key == "최소화" || buttonObject.Key == "최대화"))
                {
                }
                else
                {
                    e.Graphics.DrawImage(buttonObject.Value.CurrentImage, this.ButtonObjectArea(buttonObject.Key));
                }
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// A left press marks the button under the pointer as Click, but OnMouseUp acts on
        /// whichever button is under the release point without checking where the press began.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, IButtonObject> buttonObject in buttonObejectDictionary)
                {
                    if (this.AllowResize == false && (buttonObject.Key == "최소화" || buttonObject.Key == "최대화"))
                    {
                    }
                    else
                    {
                        if (ButtonObjectArea(buttonObject.Key).Contains(e.X, e.Y))
                        {
                            buttonObject.Value.MouseStatus = MouseStatus.Click;
                            this.Invalidate(ButtonObjectArea(buttonObject.Key));
                        }
                    }
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, IButtonObject> buttonObject in buttonObejectDictionary)
                {
                    if (this.AllowResize == false && (buttonObject.Key == "최소화" || buttonObject.Key == "최대화"))
                    {
                    }
                    else
                    {
                        if (ButtonObjectArea(buttonObject.Key).Contains(e.X, e.Y))
                        {
                            buttonObject.Value.MouseStatus = MouseStatus.Normal;
                            this.Invalidate(ButtonObjectArea(buttonObject.Key));

                            // Actions follow ContentValue; maximize returns to Normal from any
                            // state other than Normal.
                            if (buttonObject.Value.ContentValue == (int)ButtonContentSystemType.Minimum)
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                            else if (buttonObject.Value.ContentValue == (int)ButtonContentSystemType.Close)
                            {
                                this.Close();
                            }
                            else if (buttonObject.Value.ContentValue == (int)ButtonContentSystemType.Maximum)
                            {
                                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                                {
                                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                                }
                                else
                                {
                                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                                }
                            }
                        }
                    }
                }
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // With the left button held inside NonClientRectangle, capture is released and message
            // 0xA1 with wParam 2 is sent to this window's handle, and the early return skips
            // base.OnMouseMove; in every other case hover states are updated per button.
            if (e.Button == MouseButtons.Left)
            {
                Rectangle bounds = this.NonClientRectangle;

                if (bounds.Contains(e.X, e.Y))
                {
                    ReleaseCapture();
                    SendMessage(Handle, 0xA1, 2, 0);
                    return;
                }
            }
            else
            {
                foreach (KeyValuePair<string, IButtonObject> buttonObject in buttonObejectDictionary)
                {
                    if (this.AllowResize == false && (buttonObject.Key == "최소화" || buttonObject.Key == "최대화"))
                    {
                    }
                    else
                    {
                        if (ButtonObjectArea(buttonObject.Key).Contains(e.X, e.Y))
                        {
                            // Status changes only when the pointer crosses a button's edge, so
                            // moving inside a button causes no repaint.
                            if (buttonObject.Value.MouseStatus != MouseStatus.Over)
                            {
                                buttonObject.Value.MouseStatus = MouseStatus.Over;
                                this.Invalidate(ButtonObjectArea(buttonObject.Key));
                            }
                        }
                        else
                        {
                            if (buttonObject.Value.MouseStatus != MouseStatus.Normal)
                            {
                                buttonObject.Value.MouseStatus = MouseStatus.Normal;
                                this.Invalidate(ButtonObjectArea(buttonObject.Key));
                            }
                        }
                    }
                }
            }

            base.OnMouseMove(e);
        }

        #region Dispose
        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // SuperBookContentDialog
            // 
            this.AllowResize = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SuperBookContentDialog";
            this.Text = "SuperBookContentDialog";
            this.ResumeLayout(false);

		}
		#endregion
	}
}

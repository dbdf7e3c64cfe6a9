/*
 * Borderless, owner-drawn dialog that paints its own banner, two-pixel border and three caption
 * buttons, and acts as its own title bar: dragging the top strip moves the window and
 * double-clicking it toggles maximized. The constructor fills a keyed dictionary with three button
 * objects, and every paint and mouse handler walks that dictionary, asking ButtonObjectArea for
 * each key's rectangle. Mouse move, down and up set each button's MouseStatus and invalidate only
 * its rectangle, and OnPaint draws the button's CurrentImage there. On mouse up, ContentValue
 * picks minimize, maximize toggle or close, and AllowResize set to false hides and disables the
 * first two buttons.
 */
using System;
using System.Windows.Forms;
using Melralia.BravoVex.Windows.Forms;
using Melralia.BravoVex.SuperBook.Business.Properties;
using Melralia.BravoVex.Windows.Forms.Utility;
using System.Drawing;
using System.Collections.Generic;
using Melralia.BravoVex.SuperBook.Business.NewDesign;
using Melralia.BravoVex.SuperBook.Tools;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	public class SuperBookContentSubDialog : SuperBookFormBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keyed by "최소화", "최대화" and "종료"; ButtonObjectArea and the AllowResize filter match these
        /// exact strings, so any other key gets Rectangle.Empty as its area and is never hit.
        /// </summary>
        private ButtonObjectDictionary buttonObejectDictionary = new ButtonObjectDictionary();
        private bool allowButtonContainer = true;
        private static SuperBookViewContainerBase2 mainContainer = null;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, int lParam);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No border style, so the 2-pixel frame and caption are drawn by OnPaint; the default
        /// 292x266 client size is used in the worked examples below.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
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

        /// <summary>
        /// 기본생성자
        /// </summary>
        public SuperBookContentSubDialog()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
            // repaints everything on resize because the banner and border are sized from
            // ClientRectangle.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            
            // 버튼컨테이너의 버튼 설정
            ButtonObject buttonObject = new ButtonObject();
            // ContentValue is what OnMouseUp acts on: 1 minimizes, 2 toggles maximized, 3 closes;
            // the image styles give the picture for each mouse status.
            buttonObject.NormalImageStyle = ImageStyle.MANUAL_MINIMUM_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.MANUAL_MINIMUM_OVER;
            buttonObject.ClickImageStyle = ImageStyle.MANUAL_MINIMUM_CLICK;
            buttonObject.ContentType = ContentType.SystemButton;
            buttonObject.ContentValue = 1;
            buttonObejectDictionary.Add("최소화", buttonObject);

            buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.MANUAL_MAX_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.MANUAL_MAX_OVER;
            buttonObject.ClickImageStyle = ImageStyle.MANUAL_MAX_CLICK;
            buttonObject.ContentType = ContentType.SystemButton;
            buttonObject.ContentValue = 2;
            buttonObejectDictionary.Add("최대화", buttonObject);

            buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.MANUAL_CLOSE_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.MANUAL_CLOSE_OVER;
            buttonObject.ClickImageStyle = ImageStyle.MANUAL_CLOSE_CLICK;
            buttonObject.ContentType = ContentType.SystemButton;
            buttonObject.ContentValue = 3;
            buttonObejectDictionary.Add("종료", buttonObject);
            
        }


        // 폼이 로드될때 각종 이벤트
		protected override void OnLoad(EventArgs e)
		{
			// The owner's WorkspaceContext is cloned only when the owner is a BusinessFormBase;
			// any other owner, or none, leaves the context unchanged.
			if (this.Owner != null && this.Owner as Melralia.Framework.Business.Impl.View.BusinessFormBase != null)
				this.WorkspaceContext = ((Melralia.Framework.Business.Impl.View.BusinessFormBase)this.Owner).WorkspaceContext.Clone();

			this.BackColor = Color.White;
			// Called after the context is set so that Load handlers raised by the base already see
			// it.
			base.OnLoad(e);
		}

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The dialog may open above other windows, but after its first show it no longer stays
            // pinned on top.
            if (TopMost)
                TopMost = false;
        }

        #region Properties


        /// <summary>
        /// 버튼컨테이너 허용여부
        /// </summary>
        public bool AllowButtonContainer
        {
            get
            {
                return this.allowButtonContainer;
            }

            set
            {
                this.allowButtonContainer = value;
                // Only the bottom button strip is repainted when the flag changes.
                this.Invalidate(ButtonContainerArea);
            }
        }

        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only the caption strip is invalidated, not the whole form.
            this.Invalidate(CaptionArea);
        }

        #region 레이아웃 관련 Properties
        /// <summary>
        /// 버튼컨테이너의 영역
        /// </summary>
        private Rectangle ButtonContainerArea
        {
            get
            {
                // For a 292x266 client this gives (2, 224, 288, 40): a 40-pixel strip ending 2
                // pixels above the bottom border.
                return new Rectangle(2, (this.ClientRectangle.Height - 40) - 2, this.ClientRectangle.Width - 4, 40);
            }
        }
        /// <summary>
        /// 비클라이언트 영역
        /// </summary>
        private Rectangle NonClientRectangle
        {
            get
            {
                // Drag and double-click zone; at width 292 it is (2, 2, 228, 51), stopping 64
                // pixels short of the right edge.
                return new Rectangle(2, 2, ClientRectangle.Width - 64, 51);
            }
        }
        #endregion

        #region 마우스 조작 관련
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (this.AllowResize)
            {
                this.OnMouseDoubleClickResize(e);
            }
            base.OnMouseDoubleClick(e);
        }

        private void OnMouseDoubleClickResize(MouseEventArgs e)
        {
            // Only Normal and Maximized swap; a Minimized form is left as it is.
            if (this.NonClientRectangle.Contains(e.X, e.Y))
            {
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                }
                else if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
            }
        }
        #endregion

        #region 그리기 관련 메서드
        /// <summary>
        /// 버튼컨테이너 내의 버튼 영역을 계산하여 반환
        /// </summary>
        /// <param name="key">버튼객체 키</param>
        /// <returns>버튼객체의 영역</returns>
        private Rectangle ButtonObjectArea(string key)
        {
            switch (key)
            {
                case "최소화":
                    // Buttons sit 24 pixels apart from the right edge: at width 292 they start at
                    // x=220, 244 and 268, each 12x12 at y=8.
                    return new Rectangle((this.ClientRectangle.Width) - 72, 8, 12, 12);
                case "최대화":
                    return new Rectangle((this.ClientRectangle.Width) - 48, 8, 12, 12);
                case "종료":
                    return new Rectangle((this.ClientRectangle.Width) - 24, 8, 12, 12);
                default:
                    break;
            }
            return Rectangle.Empty;
        }
        /// <summary>
        /// At width 292 this is (9, 9, 268, 26).
        /// </summary>
        private Rectangle CaptionArea { get { return new Rectangle(9, 9, this.ClientRectangle.Width - (12 + 12), 26); } }

        #endregion

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle clientRect = this.ClientRectangle;


            // The banner resource is stretched to the width inside the side borders at its own
            // height, drawn at (2, 2), then disposed, so it is rebuilt on every paint.
            Image imgBanner = Melralia.BravoVex.Windows.Forms.Utility.Drawing.CreateStretchImage(Melralia.BravoVex.SuperBook.Business.Properties.Resources.faq_pop_title_bg, this.ClientRectangle.Width - 4, Melralia.BravoVex.SuperBook.Business.Properties.Resources.faq_pop_title_bg.Height);

            e.Graphics.DrawImage(imgBanner, 2, 2, imgBanner.Width, imgBanner.Height);
            imgBanner.Dispose();

            // 테두리 그리기
            Brush brushBorderColor = null;
            brushBorderColor = ResourceLoader.GetBrush(BrushStyle.DIALOG_BORDER);
            // Top, bottom, left and right strips, each 2 pixels thick, drawn after the banner so
            // they sit over its edges.
            e.Graphics.FillRectangle(brushBorderColor, new Rectangle(0, 0, clientRect.Width, 2));
            e.Graphics.FillRectangle(brushBorderColor, new Rectangle(0, clientRect.Height - 2, clientRect.Width, 2));
            e.Graphics.FillRectangle(brushBorderColor, new Rectangle(0, 0, 2, clientRect.Height));
            e.Graphics.FillRectangle(brushBorderColor, new Rectangle(clientRect.Width - 2, 0, 2, clientRect.Height));



            // 버튼객체 그리기
            foreach (KeyValuePair<string, IButtonObject> buttonObjectItem in this.buttonObejectDictionary)
            {
                // With AllowResize false only "종료" is drawn; the same test in the mouse handlers
                // keeps hidden buttons from reacting.
                if (!(this.AllowResize == false && (buttonObjectItem.Key == "최소화" || buttonObjectItem.Key == "최대화")))
                {
                    e.Graphics.DrawImage(buttonObjectItem.Value.CurrentImage, this.ButtonObjectArea(buttonObjectItem.Key));
                }
            }

            base.OnPaint(e);
        }
        #endregion

        #region OnMouseDown, OnMouseUp

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // 버튼클릭시 해당버튼의 마우스상태와 이미지 갱신
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, IButtonObject> buttonObjectItem in this.buttonObejectDictionary)
                {
                    if (!(this.AllowResize == false && (buttonObjectItem.Key == "최소화" || buttonObjectItem.Key == "최대화")))
                    {
                        if (this.ButtonObjectArea(buttonObjectItem.Key).Contains(e.X, e.Y))
                        {
                            // Pressed look only; the action waits for mouse up over the same
                            // button.
                            buttonObjectItem.Value.MouseStatus = MouseStatus.Click;
                            Invalidate(ButtonObjectArea(buttonObjectItem.Key));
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
                foreach (KeyValuePair<string, IButtonObject> buttonObjetItem in this.buttonObejectDictionary)
                {
                    if (!(this.AllowResize == false && (buttonObjetItem.Key == "최소화" || buttonObjetItem.Key == "최대화")))
                    {
                        if (this.ButtonObjectArea(buttonObjetItem.Key).Contains(e.X, e.Y))
                        {
                            buttonObjetItem.Value.MouseStatus = MouseStatus.Normal;
                            Invalidate(ButtonObjectArea(buttonObjetItem.Key));
                            // A press released outside the button leaves it in Click status until
                            // a later move resets it.
                            if (buttonObjetItem.Value.ContentValue == 1)
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                            else if (buttonObjetItem.Value.ContentValue == 3)
                            {
                                this.Close();
                            }
                            else if (buttonObjetItem.Value.ContentValue == 2)
                            {
                                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                                {
                                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                                }
                                else
                                {
                                    // Any non-Normal state, Maximized included, goes back to
                                    // Normal.
                                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                                }
                            }
                        }
                    }

                }
            }
            base.OnMouseUp(e);
        }
        #endregion

        #region OnMouseMove
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // 타이틀 부분 클릭시 컨트롤을 마우스로 이동
            if (e.Button == MouseButtons.Left)
			{
				Rectangle nonClientRect = this.NonClientRectangle;
				if (nonClientRect.Contains(e.X, e.Y))
				{
					// Mouse capture is released before the message is sent so the window can take
					// over the drag from this control.
					ReleaseCapture();
					SendMessage(Handle, 0xa1, 2, 0);
					// Returning skips both the hover updates and base.OnMouseMove while dragging.
					return;
				}
			}
            // 버튼 마우스 상태값 설정
            else
            {
                // Runs for any move without the left button, including right-button drags, so
                // hover states track the pointer.
                foreach (KeyValuePair<string, IButtonObject> buttonObjectItem in this.buttonObejectDictionary)
                {
                    if (!(this.AllowResize == false && (buttonObjectItem.Key == "최소화" || buttonObjectItem.Key == "최대화")))
                    {
                        if (this.ButtonObjectArea(buttonObjectItem.Key).Contains(e.X, e.Y))
                        {
                            // Status changes and invalidation happen only on a change of status,
                            // not on every move inside or outside a button.
                            if (buttonObjectItem.Value.MouseStatus != MouseStatus.Over)
                            {
                                buttonObjectItem.Value.MouseStatus = MouseStatus.Over;
                                Invalidate(ButtonObjectArea(buttonObjectItem.Key));
                            }
                        }
                        else
                        {
                            if (buttonObjectItem.Value.MouseStatus != MouseStatus.Normal)
                            {
                                buttonObjectItem.Value.MouseStatus = MouseStatus.Normal;
                                Invalidate(ButtonObjectArea(buttonObjectItem.Key));
                            }
                        }
                    }
                }
            }
            // Reached for every move except one that starts a drag in NonClientRectangle.
            base.OnMouseMove(e);
        }
        #endregion
    }
}

/*
 * Draws and drives a borderless dialog frame on top of SuperBookFormBase. The constructor
 * registers three caption buttons keyed "최소화", "최대화" and "종료", with ContentValue 1, 2 and 3.
 * OnPaint draws a 2 px border, a 26 px caption band, those buttons, an optional 40 px bottom strip
 * and the caption text. Mouse move, down and up set each button's MouseStatus and repaint only its
 * 12×12 rectangle, and mouse up acts on its ContentValue. When AllowResize is false, the first two
 * keys are skipped in painting and in every hit test. WndProc turns right-button messages into a
 * context menu built by ShowContextMenu, which the OnSetContextMenu hook can veto.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Melralia.BravoVex.SuperBook.Tools;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Business.Impl.View;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    public class SuperBookDialogBase : Views.SuperBookFormBase
    {
        #region [	Window API							]
        /// <summary>
        /// Within this class only OnMouseMove calls these two imports, releasing mouse capture and
        /// then sending a message to the form's own handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #region [	속성							]
        private static NewDesign.SuperBookViewContainerBase2 mainContainer = null;
        /// <summary>
        /// Holds the caption buttons. Each key is also the selector that ButtonObjectArea turns
        /// into a position, so a key added here without a matching case there gets Rectangle.Empty,
        /// which no Contains test ever matches.
        /// </summary>
        ButtonObjectDictionary buttonObejectDictionary = new ButtonObjectDictionary();
        #endregion

        #region [	시스템 코드 영역				]
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region [	생성자, 초기화				]
        public SuperBookDialogBase()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // With UserPaint and AllPaintingInWmPaint the whole frame comes from OnPaint.
            // ResizeRedraw repaints the full client area on resize, which is needed because the
            // border, the buttons and the bottom strip are all placed from the current width and
            // height.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Each button carries three image styles, and OnPaint draws whichever CurrentImage it
            // reports. ContentValue is what OnMouseUp switches on.
            ButtonObject buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.DIALOG_MIN_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.DIALOG_MIN_OVER;
            buttonObject.ClickImageStyle = ImageStyle.DIALOG_MIN_CLICK;

            buttonObject.ContentType = ContentType.SystemButton;
            // In OnMouseUp, ContentValue 1 sets WindowState to Minimized.
            buttonObject.ContentValue = 1;

            buttonObejectDictionary.Add("최소화", buttonObject);

            buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.DIALOG_MAX_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.DIALOG_MAX_OVER;
            buttonObject.ClickImageStyle = ImageStyle.DIALOG_MAX_CLICK;

            buttonObject.ContentType = ContentType.SystemButton;
            // In OnMouseUp, ContentValue 2 toggles between Normal and every other state.
            buttonObject.ContentValue = 2;

            buttonObejectDictionary.Add("최대화", buttonObject);

            buttonObject = new ButtonObject();
            buttonObject.NormalImageStyle = ImageStyle.DIALOG_CLOSE_NORMAL;
            buttonObject.OverImageStyle = ImageStyle.DIALOG_CLOSE_OVER;
            buttonObject.ClickImageStyle = ImageStyle.DIALOG_CLOSE_CLICK;

            buttonObject.ContentType = ContentType.SystemButton;
            // In OnMouseUp, ContentValue 3 calls Close.
            buttonObject.ContentValue = 3;

            buttonObejectDictionary.Add("종료", buttonObject);

			this.DoubleBuffered = true;


        }

        /// <summary>
        /// The owner's context is cloned before base.OnLoad runs. SuperBookFormBase.OnLoad may then
        /// seed GlobalWorkspaceContext from it and calls the OnInitialize hooks, which therefore
        /// already see the owner's context. An owner that is not a BusinessFormBase leaves
        /// WorkspaceContext as it was.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode && this.Owner != null)
            {
                if (this.Owner is BusinessFormBase)
                {
                    this.WorkspaceContext = ((BusinessFormBase)this.Owner).WorkspaceContext.Clone();
                }
            }
            this.BackColor = Color.White;
            base.OnLoad(e);
        }

		/// <summary>
		/// The designer sets TopMost to true, so the dialog opens above other windows, and it is
		/// cleared once the dialog has been shown. base.OnShown runs first, so OnInitializeFocus
		/// still runs while TopMost is true.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (this.TopMost)
			{
				this.TopMost = false;
			}
		}

        #endregion

        #region [	속성 정의						]
        bool allowButtonContainer = true;
        /// <summary>
        /// The setter repaints only the bottom strip. For a 300×300 client area that is the
        /// rectangle (2, 258, 296, 40).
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

                this.Invalidate(ButtonContainerArea);
            }
        }
        #endregion

        #region [	Location 변경						]
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }
        #endregion

        #region [	Size 변경								]
        protected override void OnSizeChanged(EventArgs e)
        {
			base.OnSizeChanged(e);
        }
        #endregion

        #region [	Text 변경								]
        /// <summary>
        /// A caption change repaints only the text rectangle, not the whole frame.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            this.Invalidate(CaptionArea);
        }
        #endregion

        #region [	화면 Border 계산	]
        /// <summary>
        /// The 40 px strip sits just inside the 2 px bottom border. For a 300×300 client area it
        /// spans x 2 to 298 and y 258 to 298.
        /// </summary>
        Rectangle ButtonContainerArea
        {
            get
            {
                return new Rectangle(2, this.ClientRectangle.Height - 2 - 40, this.ClientRectangle.Width - 4, 40);
            }
        }
        /// <summary>
        /// Strip used for dragging and for double-click maximize, 26 px tall like the painted
        /// caption band (y 2 to 27), ending where the minimize button starts (Width - 72).
        /// </summary>
        Rectangle NonClientRectangle
        {
            get
            {
                return new Rectangle(2, 2, this.ClientRectangle.Width - 74, 26);
            }
        }
        #endregion

        #region [	마우스 이중 클릭 시 Resize 처리		]
        /// <summary>
        /// The double-click toggle is gated by AllowResize, but base.OnMouseDoubleClick runs either
        /// way, so Mouse double-click handlers still fire.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (this.AllowResize)
            {
                this.OnMouseDoubleClickResize(e);
            }

            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// The toggle happens only inside NonClientRectangle. A Minimized window matches neither
        /// branch and is left as it is.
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
        #endregion

        #region [	화면객체 좌표 계산							]
        /// <summary>
        /// The buttons are right-aligned 24 px apart, each 12×12 at y 8. For width 300, "최소화" sits
        /// at x 228, "최대화" at x 252 and "종료" at x 276. Any other key gets Rectangle.Empty.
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
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// The text box starts at (9, 9) and is Width - 24 wide. For width 300 it spans x 9 to 285
        /// and y 9 to 35.
        /// </summary>
        private Rectangle CaptionArea
        {
            get
            {
                return new Rectangle(9, 9, this.ClientRectangle.Width - 24, 26);
            }
        }

        #endregion

        #region [	화면그리기									]
        /// <summary>
        /// ModuleType is static in SuperBookFormBase, so the colour set chosen here follows
        /// whatever value was last set on any form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle contentRectangle = this.ClientRectangle;
            Brush borderBrush = null, captionBackgroundBrush = null;

            // 슈퍼빌과 매출채권관리시스템의 Table의 색이 다르기 때문에
            // 매출채권관리시스템에서 사용하는 폼에 대한 처리를 하기위해
            //  ModuleType을 체크하여 매출채권관리시스템의 경우 별도의 색을 지정해준다.        
            if (this.ModuleType == ModuleType.SPBB)
            {
                borderBrush = ResourceLoader.GetBrush(BrushStyle.DIALOG_BORDER);
                captionBackgroundBrush = ResourceLoader.GetBrush(BrushStyle.DIALOG_CAPTION_BACKGROUND);
            }
            else
            {
                borderBrush = ResourceLoader.GetBrush(BrushStyle.매출채권관리_DIALOG_BORDER);
                captionBackgroundBrush = ResourceLoader.GetBrush(BrushStyle.매출채권관리_DIALOG_CAPTION_BACKGROUND);
            }

            // These are the four 2 px edges in the order top, bottom, left, right, followed by the
            // caption band inside the border from y 2 to 27.
            e.Graphics.FillRectangle(borderBrush, new Rectangle(0, 0, contentRectangle.Width, 2));
            e.Graphics.FillRectangle(borderBrush, new Rectangle(0, contentRectangle.Height - 2, contentRectangle.Width, 2));
            e.Graphics.FillRectangle(borderBrush, new Rectangle(0, 0, 2, contentRectangle.Height));
            e.Graphics.FillRectangle(borderBrush, new Rectangle(contentRectangle.Width - 2, 0, 2, contentRectangle.Height));
            e.Graphics.FillRectangle(captionBackgroundBrush, new Rectangle(2, 2, contentRectangle.Width - 4, 26));

            #region [ 화면객체 View ]
            // When AllowResize is false only "종료" is drawn, and it stays at its fixed spot Width -
            // 24.
            foreach (KeyValuePair<string, IButtonObject> item in this.buttonObejectDictionary)
            {
                if (AllowResize == false && (item.Key == "최소화" || item.Key == "최대화"))
                {
                    continue;
                }

                e.Graphics.DrawImage(item.Value.CurrentImage, this.ButtonObjectArea(item.Key));
            }
            #endregion

            #region [ 버튼컨테이너 View ]
            // The strip is filled after the buttons and before the caption text, so nothing drawn
            // later in this method covers it.
            if (this.AllowButtonContainer)
            {
                e.Graphics.FillRectangle(ResourceLoader.GetBrush(BrushStyle.DIALOG_BUTTON_CONTAINER), this.ButtonContainerArea);
            }
            #endregion

            #region [ Caption 내용 View ]
            // The text is drawn after the band so it appears over it. base.OnPaint comes last, so
            // Paint event handlers draw on top of the whole frame.
            e.Graphics.DrawString(this.Text, ResourceLoader.GetFont(Melralia.BravoVex.SuperBook.Tools.FontStyle.DIALOG_CAPTION_TEXT),
                ResourceLoader.GetBrush(BrushStyle.DIALOG_CAPTION_TEXT), this.CaptionArea);
            #endregion

            base.OnPaint(e);
        }
        #endregion

        #region [	마우스 이벤트 처리							]
        /// <summary>
        /// A left press over a visible button only sets its Click state and repaints it. The action
        /// itself waits for the release in OnMouseUp.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, IButtonObject> kvp in this.buttonObejectDictionary)
                {
                    if (AllowResize == false && (kvp.Key == "최소화" || kvp.Key == "최대화"))
                    {
                        continue;
                    }

                    if (this.ButtonObjectArea(kvp.Key).Contains(e.X, e.Y))
                    {
                        kvp.Value.MouseStatus = MouseStatus.Click;

                        this.Invalidate(this.ButtonObjectArea(kvp.Key));
                    }
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// The action fires on any left release inside a button, whether or not the press began
        /// there. The button is first set back to Normal and repainted.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, IButtonObject> kvp in this.buttonObejectDictionary)
                {
                    if (AllowResize == false && (kvp.Key == "최소화" || kvp.Key == "최대화"))
                    {
                        continue;
                    }

                    if (this.ButtonObjectArea(kvp.Key).Contains(e.X, e.Y))
                    {
                        kvp.Value.MouseStatus = MouseStatus.Normal;

                        this.Invalidate(this.ButtonObjectArea(kvp.Key));

                        if (kvp.Value.ContentValue == 1)
                        {
                            this.WindowState = FormWindowState.Minimized;
                        }
                        else if (kvp.Value.ContentValue == 3)
                        {
                            this.Close();
                        }
                        else if (kvp.Value.ContentValue == 2)
                        {
                            // Maximized, or any state other than Normal, goes back to Normal.
                            if (this.WindowState == FormWindowState.Normal)
                            {
                                this.WindowState = FormWindowState.Maximized;
                            }
                            else
                            {
                                this.WindowState = FormWindowState.Normal;
                            }
                        }
                    }
                }
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// A separator is added first, so items supplied by the context precede or follow it. Then
        /// the hook may add or veto items. One leading and one trailing separator are then removed,
        /// and the menu is shown at the point, in this form's client coordinates, only if items
        /// remain. Returns true only when a menu was shown. Example: with a null context and a hook
        /// that adds nothing, the lone separator is removed, the count is 0, and the method returns
        /// false.
        /// </summary>
        private bool ShowContextMenu(Point point, IContextMenu context, Control actionControl)
        {
            Melralia.Fuzzy.Windows.UI.UIElements.DzSbContextMenuStrip contextMenu = new Melralia.Fuzzy.Windows.UI.UIElements.DzSbContextMenuStrip();
            contextMenu.Items.Add(new ToolStripSeparator());
            if (context != null)
            {
                // The context reports how many items it needs, and that many new empty items are
                // handed to SetMenuItem together with the menu. A count of 0 or less skips this
                // step.
                int itemCount = context.GetItemCount();
                if (itemCount > 0)
                {
                    Melralia.Fuzzy.Windows.UI.UIElements.DzSbToolStripMenuItem[] menuItems = new Melralia.Fuzzy.Windows.UI.UIElements.DzSbToolStripMenuItem[itemCount];

                    for (int index = 0; index < itemCount; index++)
                    {
                        menuItems[index] = new Melralia.Fuzzy.Windows.UI.UIElements.DzSbToolStripMenuItem();
                    }

                    context.SetMenuItem(contextMenu, menuItems);
                }
            }

            if (this.OnSetContextMenu(contextMenu, actionControl))
            {
                if (contextMenu.Items.Count > 0 && contextMenu.Items[0] is ToolStripSeparator)
                {
                    contextMenu.Items.RemoveAt(0);
                }

                if (contextMenu.Items.Count > 0 && contextMenu.Items[contextMenu.Items.Count - 1] is ToolStripSeparator)
                {
                    contextMenu.Items.RemoveAt(contextMenu.Items.Count - 1);
                }

                if (contextMenu.Items.Count > 0)
                {
                    contextMenu.Show(this, point.X, point.Y);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// In design mode every message goes straight to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.DesignMode)
            {
                base.WndProc(ref m);

                return;
            }

            int msg = m.Msg;

            // WM_RBUTTONDOWN on the dialog's own client area. The hook receives this form
            // as the action control, and base.WndProc still runs afterwards.
            if (msg == Win32Macro.WM_RBUTTONDOWN)
            {
                #region [ 일반 컨텍스트 메뉴 ]
                // LOWORD and HIWORD split lParam into the x and y client coordinates.
                Point argPoint = new Point();
                argPoint.X = Win32Macro.LOWORD((int)m.LParam);
                argPoint.Y = Win32Macro.HIWORD((int)m.LParam);

                this.ShowContextMenu(argPoint, null, this);
                #endregion
            }
            else if (msg == Win32Macro.WM_PARENTNOTIFY && m.WParam.ToInt32() == Win32Macro.WM_RBUTTONDOWN)
            {
                #region [ 폼내 전체 서브 컨트롤 검색 ]
                // WM_PARENTNOTIFY with wParam WM_RBUTTONDOWN reports a right click on a child
                // control, and lParam holds the point in this form's client coordinates.
                Point argPoint = new Point();
                argPoint.X = Win32Macro.LOWORD((int)m.LParam);
                argPoint.Y = Win32Macro.HIWORD((int)m.LParam);

                // showPoint keeps the form-client point for showing the menu, because argPoint is
                // rewritten while descending through nested controls.
                Point showPoint = new Point();
                showPoint = argPoint;

                // If no visible child is under the point, the message goes to the base handler and
                // no menu is shown.
                Control child = this.GetChildAtPoint(argPoint, GetChildAtPointSkip.Invisible);

                if (child == null)
                {
                    base.WndProc(ref m);

                    return;
                }

                // Each pass converts argPoint from the parent's client coordinates to the current
                // control's coordinates by way of screen coordinates, then looks for a visible
                // child there. The loop stops when no deeper child exists or when the child found
                // is exactly of type SbFlexGrid, so the grid itself becomes the target and its
                // inner controls are never reached.
                Control visibleControl = child;

                while (child != null && child.GetType() != typeof(SbFlexGrid))
                {
                    argPoint = visibleControl.Parent.PointToScreen(argPoint);
                    argPoint = visibleControl.PointToClient(argPoint);

                    child = visibleControl.GetChildAtPoint(argPoint, GetChildAtPointSkip.Invisible);

                    if (child != null)
                    {
                        visibleControl = child;
                    }
                }

                // Only a control that implements IContextMenu and is Enabled contributes items. A
                // disabled target still gets the hook's menu.
                IContextMenu contextMenu = visibleControl as IContextMenu;

                if (visibleControl.Enabled == false)
                {
                    contextMenu = null;
                }

                if (this.ShowContextMenu(showPoint, contextMenu, visibleControl))
                {
                    // When a menu is shown, m.Result is set to 1. base.WndProc still runs
                    // afterwards, as in the other branch.
                    m.Result = new IntPtr(1);
                }
                #endregion
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// A left-button drag inside NonClientRectangle sends message 161 with wParam 2 to the
        /// form's own handle and returns early. Neither the hover loop nor base.OnMouseMove runs
        /// for that move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle rectangle = this.NonClientRectangle;

                if (rectangle.Contains(e.X, e.Y))
                {
                    SuperBookDialogBase.ReleaseCapture();
                    SuperBookDialogBase.SendMessage(this.Handle, 161, 2, 0);

                    return;
                }
            }
            else
            {
                // Hover tracking runs for every move without the left button, including moves with
                // the right button held. A button is repainted only when its state actually
                // changes, so moves within one button cause no redraw.
                foreach (KeyValuePair<string, IButtonObject> kvp in this.buttonObejectDictionary)
                {
                    if (AllowResize == false && (kvp.Key == "최소화" || kvp.Key == "최대화"))
                    {
                        continue;
                    }

                    if (this.ButtonObjectArea(kvp.Key).Contains(e.X, e.Y))
                    {
                        if (kvp.Value.MouseStatus != MouseStatus.Over)
                        {
                            kvp.Value.MouseStatus = MouseStatus.Over;

                            this.Invalidate(this.ButtonObjectArea(kvp.Key));
                        }
                    }
                    else
                    {
                        if (kvp.Value.MouseStatus != MouseStatus.Normal)
                        {
                            kvp.Value.MouseStatus = MouseStatus.Normal;

                            this.Invalidate(this.ButtonObjectArea(kvp.Key));
                        }
                    }
                }
            }

            base.OnMouseMove(e);
        }
        #endregion
        #region [ 컴포넌트 디자이너에서 생성한 코드 ]
        /// <summary>
        /// The designer makes the form borderless, hidden from the taskbar, centred on its parent
        /// and initially TopMost. OnShown clears TopMost after the first show.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperBookDialogBase));
            this.SuspendLayout();
            // 
            // SuperBookDialogBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "SuperBookDialogBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SuperBookDialogBase";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

	}
}

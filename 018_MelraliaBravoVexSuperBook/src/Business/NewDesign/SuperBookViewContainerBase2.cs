using Melralia.BravoVex.SuperBook.Business.NewDesign.Controls;
using Melralia.BravoVex.SuperBook.Business.Views;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Melralia.BravoVex.Windows.Forms.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melralia.Interface.Business;
using SuperBook.Interface.Application;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business.View;
using Melralia.BravoVex.SuperBook.Configuration;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign
{
	public class SuperBookViewContainerBase2 : SuperBookFormBase2, ISuperBook
	{
		private IContainer components;
		private ToolTip toolTip;
		private Toolbar2 toolbar;
		private MenuButton menuButton;
		private MenuList menuList;
		private MainPanel mainPanel;
		private SlideTextControl slideTextControl;
		private IBusinessCodeHelpLoadExtendable extendedLoader;

		private IDictionary<string, ButtonObject> systemButtons;
		private Image bgImage;
		private SuperBookSetting2 spConfiguration;

		public event EventHandler<ToolbarClickEventArgs> OnToolbarClick;
		public event EventHandler<ToolbarClickEventArgs> OnButtonClick;
		public event EventHandler<ToolbarClickEventArgs> OnMainContentClick;
		public event EventHandler<System.EventArgs> OnMenuClose;
		public event EventHandler<System.EventArgs> OnHelpClick;
		public event EventHandler<System.EventArgs> OnMenuSelected;
		public event EventHandler<System.EventArgs> OnApplicationExit;
		public event EventHandler<WorkspaceContextChangedEnvetArgs> OnWorkspaceContextChanged2;
		public event EventHandler<System.EventArgs> OnBackgroundClick;
		public event EventHandler<SlideTextClickEventArgs> OnClickSlideText;

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		protected override void Dispose(bool disposing)
		{
			if ((disposing))
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolbar = new Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.Toolbar2();
			this.menuButton = new Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.MenuButton();
			this.menuList = new Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.MenuList();
			this.mainPanel = new Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.MainPanel();
			this.slideTextControl = new Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.SlideTextControl();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.toolbar.Location = new System.Drawing.Point(2, 26);
			this.toolbar.Name = "toolbar";
			this.toolbar.Size = new System.Drawing.Size(1020, 49);
			this.toolbar.TabIndex = 0;
			this.toolbar.OnBackgoundClick += new System.EventHandler<System.EventArgs>(this.toolbar_OnBackgoundClick);
			// 
			// menuButton
			// 
			this.menuButton.Location = new System.Drawing.Point(2, 75);
			this.menuButton.Name = "menuButton";
			this.menuButton.Size = new System.Drawing.Size(52, 25);
			this.menuButton.TabIndex = 1;
			this.menuButton.OnButtonClick += new System.EventHandler<Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.ToolbarClickEventArgs>(this.menuButton_OnButtonClick);
			// 
			// menuList
			// 
			this.menuList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.menuList.Location = new System.Drawing.Point(54, 75);
			this.menuList.Name = "menuList";
			this.menuList.Size = new System.Drawing.Size(968, 25);
			this.menuList.TabIndex = 2;
			this.menuList.ToolbarControl = null;
			this.menuList.OnMenuClose += new System.EventHandler<System.EventArgs>(this.menuList_OnMenuClose);
			this.menuList.OnMenuSelected += new System.EventHandler<System.EventArgs>(this.menuList_OnMenuSelected);
			this.menuList.Click += new System.EventHandler(this.menuList_Click);
			// 
			// mainPanel
			// 
			this.mainPanel.BackColor = System.Drawing.Color.White;
			this.mainPanel.Location = new System.Drawing.Point(74, 144);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.ReadOnly = false;
			this.mainPanel.Size = new System.Drawing.Size(872, 545);
			this.mainPanel.TabIndex = 7;
			this.mainPanel.비지니스설정 = null;
			this.mainPanel.OnMainContentClick += new System.EventHandler<Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.ToolbarClickEventArgs>(this.mainPanel_OnMainContentClick);
			this.mainPanel.OnBackgoundClick += new System.EventHandler<System.EventArgs>(this.mainPanel_OnBackgoundClick);
			// 
			// slideTextControl
			// 
			this.slideTextControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.slideTextControl.BackColor = System.Drawing.Color.LemonChiffon;
			this.slideTextControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.slideTextControl.Location = new System.Drawing.Point(75, 699);
			this.slideTextControl.Name = "slideTextControl";
			this.slideTextControl.Size = new System.Drawing.Size(873, 26);
			this.slideTextControl.TabIndex = 8;
			this.slideTextControl.Visible = false;
			this.slideTextControl.OnClickSlideText += new System.EventHandler<Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.SlideTextClickEventArgs>(this.slideTextControl_OnClickSlideText);
			// 
			// SuperBookViewContainerBase2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1024, 738);
			this.Controls.Add(this.menuList);
			this.Controls.Add(this.menuButton);
			this.Controls.Add(this.toolbar);
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.slideTextControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "SuperBookViewContainerBase2";
			this.Text = "SUPERBOOK MAINCONTAINER";
			this.ResumeLayout(false);

		}

		public SuperBookViewContainerBase2()
		{
			InitializeComponent(); ;

			// OnPaint compares ActiveView.BusinessID with this value to decide whether the home
			// background is drawn.
			BusinessID = "SPBU0101";

			// Setting
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			DoubleBuffered = true;
            AllowResize = true;

			systemButtons = new Dictionary<string, ButtonObject>();
			ButtonObject buttonObject = null;

			// Keys must match the cases in ButtonObjectArea and OnMouseUpSystemButton; a duplicate
			// key would make Add throw.
			buttonObject = new ButtonObject(0);
			buttonObject.Key = "시작가이드";
			buttonObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_HELP_NORMAL2);
			buttonObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_HELP_OVER2);
			buttonObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_HELP_CLICK2);
			buttonObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_HELP_DISABLE2);
			systemButtons.Add(buttonObject.Key, buttonObject);

			buttonObject = new ButtonObject(0);
			buttonObject.Key = "최소화";
			buttonObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MINI_NORMAL2);
			buttonObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MINI_OVER2);
			buttonObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MINI_CLICK2);
			buttonObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MINI_DISABLE2);
			systemButtons.Add(buttonObject.Key, buttonObject);

			buttonObject = new ButtonObject(2);
			buttonObject.Key = "최대화";
			buttonObject.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MAX_NORMAL2);
			buttonObject.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MAX_OVER2);
			buttonObject.ClickImages[0] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MAX_CLICK2);
			buttonObject.DisableImages[0] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_MAX_DISABLE2);
			buttonObject.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_DEFAULT_NORMAL2);
			buttonObject.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_DEFAULT_OVER2);
			buttonObject.ClickImages[1] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_DEFAULT_CLICK2);
			buttonObject.DisableImages[1] = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_DEFAULT_DISABLE2);
			buttonObject.Style = 0;
			systemButtons.Add(buttonObject.Key, buttonObject);

			buttonObject = new ButtonObject(0);
			buttonObject.Key = "종료";
			buttonObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2);
			buttonObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_OVER2);
			buttonObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_CLICK2);
			buttonObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_DISABLE2);
			systemButtons.Add(buttonObject.Key, buttonObject);

			toolbar.OnToolbarClick += new EventHandler<ToolbarClickEventArgs>(toolbar_OnToolbarClick);

            if (!DesignMode)
            {
                extendedLoader = Melralia.Fuzzy.Framework.FuzzyFramework.Loader.CodeHelpLoader as IBusinessCodeHelpLoadExtendable;
                if (extendedLoader != null)
                {
                    extendedLoader.OnCodeHelpLoaderExtending += new EventHandler<Melralia.Interface.Business.CodeHelpLoaderExtendingEventArgs>(this.extendedLoader_OnCodeHelpLoaderExtending);
                }
            }

			menuList.ToolbarControl = toolbar;
			SBMessageBox.StartPositon = FormStartPosition.CenterParent;
            StartPosition = FormStartPosition.CenterScreen;
            DoubleBuffered = true;
            Global.MainContainer = this;
		}

        public virtual void Run(string formID, params object[] parameters)
        {
        }
        public void AddSlideText(string type, string message)
        {
            slideTextControl.AddString(type, message);
        }

		public void ShowSlideText(bool value)
		{
			if (value)
			{
				// Showing is refused while there are no notice items.
				if (slideTextControl.TextItems.Count > 0)
				{
					slideTextControl.Visible = true;
				}
				else
				{
					slideTextControl.Visible = false;
				}
			}
			else
			{
				slideTextControl.Visible = false;
			}
		}

		public void ClearSlideText()
		{
			slideTextControl.Clear();
		}

		public void StartSlideText()
		{
			// With no items the control is hidden and stopped rather than started empty.
			if (slideTextControl.TextItems.Count == 0)
			{
				slideTextControl.Visible = false;
				slideTextControl.End();
			}
			else
			{
				slideTextControl.Visible = true;
				slideTextControl.Start();
			}
		}

		public void EndSlideText()
		{
			slideTextControl.End();
		}

		public void Write(string message)
		{
		}

		public void SetFunctionInfo(string businessID)
		{
			Write("SetFunctionInfo , " + businessID);
			toolbar.SetFunctionInfo(businessID);
		}
        public event EventHandler<EventArgs> OnSuperBookClose;

        protected override void OnClosed(EventArgs e)
		{
            // Listeners run before ResourceLoader2 is disposed and the context is cleared, so they
            // can still use both.
            if (OnSuperBookClose != null)
            {
                OnSuperBookClose(this, new EventArgs());
            }

            ResourceLoader2.Dispose();
			GlobalWorkspaceContext = null;


			base.OnClosed(e);
		}

		public SuperBookFormBase2 ActiveView
		{
			get
			{
				SuperBookFormBase2 view = menuList.GetSelectedMenu();

				// With no menu tab selected, the container itself is the active view.
				if (view == null)
				{
					return this;
				}

				return view;
			}
		}

		public virtual void RunBusinessView(string businessID, BusinessCommandArgument argument)
		{
		}

		public void EnableAllToolbar(bool value)
		{
			toolbar.EnableAllToolbar(value);
		}

		public bool IsExistMenu()
		{
			return menuList.IsExistMenu();
		}

		public void OnWorkspaceContextChanged(IWorkspaceContext workspaceContext)
		{
			// The stored context and the one passed to subscribers are separate Clone() results,
			// not the caller's object. Only the caption strip is repainted, since that is where
			// the context shows.
			GlobalWorkspaceContext = workspaceContext.Clone();
            // 캡션그리기
            Invalidate(this.NonClientArea);

			if (OnWorkspaceContextChanged2 != null)
			{
				OnWorkspaceContextChanged2(this, new WorkspaceContextChangedEnvetArgs(GlobalWorkspaceContext.Clone()));
			}
        }

        /// <summary>
        /// Picks the code-help loader from the form that has focus. Forms owned by another thread
        /// are skipped, since touching them here would be a cross-thread call. The first focused
        /// form on this thread decides and ends the search: SuperBook forms get the SuperBook
        /// template, and any other form gets DefaultLoader. Unfocused forms only set DefaultLoader
        /// and keep looking, so with no focused form the result is DefaultLoader. With no open
        /// forms, e is left as it came. An error on one form is swallowed and the next form is
        /// tried.
        /// </summary>
        void extendedLoader_OnCodeHelpLoaderExtending(object sender, CodeHelpLoaderExtendingEventArgs e)
        {
            bool processed;

            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form == null)
                {
                    e.ExtendedLoaderClassID = DefaultLoader;
                    break;
                }

                try
                {
                    if (form.InvokeRequired)
                        continue;

                    processed = false;
                    if (form.ContainsFocus)
                    {
                        if (form is SuperBookFormBase || form is SuperBookFormBase2)
                        {
                            e.ExtendedLoaderClassID = "CODEHELP.Template.SuperBook.Loader";
                            e.ExtendedLoaderAssemblyPath = "CODEHELP.Template.SuperBook.dll";
                            processed = true;
                        }
                        else
                        {
                            e.ExtendedLoaderClassID = DefaultLoader;
                            processed = true;
                        }
                        break;
                    }

                    if (!processed)
                    {
                        e.ExtendedLoaderClassID = DefaultLoader;
                    }
                }
                catch
                {
                }
            }
        }

        private string DefaultLoader
        {
            get
            {
                // Requires "ProgramID" to be set in the AppDomain data; a missing entry makes
                // ToString throw. Only the second listed ID changes the result; the first ID and
                // any unknown ID both get the default template loader.
                string programId = AppDomain.CurrentDomain.GetData("ProgramID").ToString();
                if ("a3ecdb90-b1c9-4af7-91d3-3ae3a4f745fb" == programId)//BravoVex 일 경우 
                {
                    return "CODEHELP.Template.Loader";
                }
                else if ("9db2c5c8-925a-479b-be33-26406fc9c9fb" == programId)//SuperPlus일 경우
                {
                    return "CODEHELP.Template.SuperPlus.Loader";
                }
                else
                {
                    return "CODEHELP.Template.Loader";
                }
            }
        }

		void toolbar_OnToolbarClick(object sender, ToolbarClickEventArgs e)
		{
			if (OnToolbarClick != null)
			{
				OnToolbarClick(this, e);
			}

		}   

		private Rectangle NonClientArea
		{
			get
			{
				// The drag and double-click strip along the top: 24 px high from (2, 2), stopping
				// 161 px short of the right edge so the minimize, maximize and close buttons fall
				// outside it. At width 1024 it spans x 2 to 864.
				return new Rectangle(2, 2, this.Width - 161, 24);
			}
		}

		public void SetToolbarProperty(ToolbarType toolbar1, ToolbarProperty peoperty, bool value)
		{
			this.toolbar.SetToolbarProperty(toolbar1, peoperty, value);
		}

        protected override void OnSizeChanged(EventArgs e)
        {
            if (mainPanel != null)
            {
                int x = (Width / 2) - (mainPanel.Width / 2);
                // Keeps the home panel centred, pushed 46 px down to clear the caption, toolbar
                // and tabs. At 1024 x 738 with the 872 x 545 panel: x = 512 - 436 = 76, y = 369 -
                // 272 + 46 = 143.
                int y = (Height / 2) - (mainPanel.Height / 2) + 46;
                mainPanel.Location = new Point(x, y);
            }

            if (bgImage != null)
            {
                // The stretched background is rebuilt on every size change. The previous one is
                // disposed first so each resize does not leave an image behind.
                bgImage.Dispose();
            }

            bgImage = Melralia.BravoVex.Windows.Forms.Utility.Drawing.CreateStretchImage(ResourceLoader2.GetImage(ImageStyle2.MAIN_PATTERN2), Width, Height);

            Write("OnSizeChanged");

            base.OnSizeChanged(e);
        }

		/// <summary>
		/// Positions are counted from the right edge of Size. With no border style, Size equals the
		/// client size, so these rectangles are also valid client coordinates for hit tests. At
		/// width 1024 they start at close 981, maximize 943, minimize 905 and help 855, all at y 3.
		/// Keys must match those added in the constructor; any other key yields Rectangle.Empty, so
		/// nothing is drawn there and nothing is hit.
		/// </summary>
		private Rectangle ButtonObjectArea(string key)
		{
			switch (key)
			{
				case "종료":
					Size sizeXAxis = Size;
					return new Rectangle(sizeXAxis.Width - 2 - 41, 3, 41, 22);

				case "최대화":
					Size sizeMaxAxis = Size;
					return new Rectangle(sizeMaxAxis.Width - 2 - 41 - 2 - 36, 3, 36, 22);

				case "최소화":
					Size sizeMinAxis = Size;
					return new Rectangle(sizeMinAxis.Width - 2 - 41 - 2 - 36 - 2 - 36, 3, 36, 22);

                case "시작가이드":
                    //시작가이드
                    return new Rectangle(this.Size.Width - 2 - 41 - 2 - 36 - 2 - 36 - 2 - 36 - 12, 3, 36, 22);
                
                default:
					break;
			}
			return Rectangle.Empty;
		}
        void slideTextControl_OnClickSlideText(object sender, SlideTextClickEventArgs e)
        {
            if (OnClickSlideText != null)
            {
                OnClickSlideText(this, e);
            }
        }
		protected override void OnPaint(PaintEventArgs e)
		{
            // ActiveView falls back to this form, whose BusinessID is set in the constructor. The
            // background pattern and notices therefore only show while no menu tab is selected.
            // bgImage is built in OnSizeChanged.
            if (ActiveView.BusinessID == "SPBU0101")
            {
                e.Graphics.DrawImage(bgImage, 0, 0, Width, Height);

                if (slideTextControl.TextItems.Count > 0)
                {
                    slideTextControl.Visible = true;
                }
            }
            else
            {
                System.Diagnostics.Debug.WriteLine(" - slideTextControl.Visible = false;");
                slideTextControl.Visible = false;
            }


			OnPaintCaption(e);
			OnPaintSystemButton(e);
			OnPaintToolBar(e);
			OnPaintBorderLine(e);

			Image bgimg2 = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_LINE1);
			// Thin separator at Width - 127, e.g. x 897 at width 1024. It sits between the help
			// button, which ends at 891, and the minimize button, which starts at 905.
			e.Graphics.DrawImage(bgimg2, Width - 127, 7, 2, 15);
			base.OnPaint(e);
		}

		private void OnPaintSystemButton(PaintEventArgs e)
		{
			foreach (KeyValuePair<string, ButtonObject> button in systemButtons)
			{
				if (button.Value.CurrentImage == null)
				{
					button.Value.CurrentImage = button.Value.NormalImage;
				}

				if (button.Value.Visible)
				{
					e.Graphics.DrawImage(button.Value.CurrentImage, ButtonObjectArea(button.Key));
				}
			}
		}

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                if (this.WorkspaceContext.제품코드 != "4")
                {
                    mainPanel.SetVisible("홈텍스", false);
                }
            }
            base.OnLoad(e);
        }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			OnMouseDownSystemButton(e);

			base.OnMouseDown(e);
		}

		private void OnMouseDownSystemButton(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Every button is repainted on a left press: the one under the pointer shows its
				// click image, and all others are reset to normal.
				foreach (KeyValuePair<string, ButtonObject> button in systemButtons)
				{
					if (button.Value.Visible && ButtonObjectArea(button.Key).Contains(e.X, e.Y))
					{
						button.Value.CurrentImage = button.Value.ClickImage;
						button.Value.MouseStatus = MouseStatus.Click;

						Invalidate(ButtonObjectArea(button.Key));
					}
					else
					{
						button.Value.MouseStatus = MouseStatus.None;

						Invalidate(ButtonObjectArea(button.Key));
					}
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			OnMouseLeaveSystemButton(e);

			base.OnMouseLeave(e);
		}

		private void OnMouseLeaveSystemButton(EventArgs e)
		{
			foreach (KeyValuePair<string, ButtonObject> button in systemButtons)
			{
				if (button.Value.MouseStatus != MouseStatus.None)
				{
					button.Value.MouseStatus = MouseStatus.None;
					Invalidate(ButtonObjectArea(button.Key));
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			OnMouseMoveNonClinetArea(e);

			OnMouseMoveSystemButton(e);

			base.OnMouseMove(e);
		}

		private void OnMouseMoveNonClinetArea(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (this.NonClientArea.Contains(e.X, e.Y))
				{
					// The form holds mouse capture while the left button is down, so it is
					// released before the message is sent to the window itself. This only runs
					// inside NonClientArea, which leaves clicks on the close, maximize and
					// minimize buttons to the button handlers.
					ReleaseCapture();
					SendMessage(Handle, 161, 2, 0);
				}
			}
		}

		private void OnMouseMoveSystemButton(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				foreach (KeyValuePair<string, ButtonObject> button in systemButtons)
				{
					if (button.Value.Visible)
					{
						Rectangle rect = ButtonObjectArea(button.Key);

						if (rect.Contains(e.X, e.Y))
						{
							// Only a change of hover state invalidates and shows the tooltip, so
							// moving within a button does not repaint or re-show it on each event.
							// This runs only while no mouse button is held.
							if (button.Value.MouseStatus != MouseStatus.Move)
							{
								button.Value.CurrentImage = button.Value.OverImage;
								button.Value.MouseStatus = MouseStatus.Move;

								Invalidate(ButtonObjectArea(button.Key));

								if (button.Value.ToolTip.Length > 0)
								{
									// The tooltip appears 10 px below the button for one second.
									this.toolTip.Show(button.Value.ToolTip, this,
										new Point(ButtonObjectArea(button.Key).X, ButtonObjectArea(button.Key).Y + ButtonObjectArea(button.Key).Height + 10), 1000);
								}
							}
						}
						else
						{
							if (button.Value.MouseStatus != MouseStatus.None)
							{
								button.Value.MouseStatus = MouseStatus.None;

								Invalidate(ButtonObjectArea(button.Key));
							}
						}
					}
				}
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			OnMouseDoubleClickNonClinetArea(e);

			base.OnMouseDoubleClick(e);
		}

		private void OnMouseDoubleClickNonClinetArea(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle area = this.NonClientArea;
				if (area.Contains(e.X, e.Y))
				{
					if (WindowState == FormWindowState.Normal)
					{
						// Limits the maximized borderless form to the working area, so it does not
						// cover the taskbar.
						this.MaximizedBounds = new Rectangle(SystemInformation.WorkingArea.Left, SystemInformation.WorkingArea.Top, SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
						WindowState = FormWindowState.Maximized;
					}
					else
					{
						WindowState = FormWindowState.Normal;
					}
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			OnMouseUpSystemButton(e);
			base.OnMouseUp(e);
		}

		private void OnMouseUpSystemButton(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				foreach (KeyValuePair<string, ButtonObject> button in systemButtons)
				{
					if (button.Value.Visible)
					{
						Rectangle rect = ButtonObjectArea(button.Key);

						if (rect.Contains(e.X, e.Y))
						{
							if (button.Value.MouseStatus == MouseStatus.Click)
							{
								switch (button.Key)
								{
									case "종료":
										if (OnApplicationExit != null)
										{
											OnApplicationExit(this, new EventArgs());
										}
										break;

									case "최소화":
										WindowState = FormWindowState.Minimized;
										break;

									case "최대화":
										if (WindowState == FormWindowState.Normal)
										{
											// Same working-area limit as the caption double-click.
											this.MaximizedBounds = new Rectangle(SystemInformation.WorkingArea.Left, SystemInformation.WorkingArea.Top, SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
											WindowState = FormWindowState.Maximized;
										}
										else
										{
											WindowState = FormWindowState.Normal;
										}
										break;

									case "시작가이드":
										if (OnHelpClick != null)
										{
											OnHelpClick(this, new EventArgs());
										}
										break;
								}
							}
						}
					}
				}
			}
		}

		private void OnPaintBorderLine(PaintEventArgs e)
		{
			// A 2 px frame on all four sides, drawn over the content since the form has no border
			// of its own.
			Brush brush = new SolidBrush(color: Color.FromArgb(52, 27, 15));
			e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Size.Width, 2));
			e.Graphics.FillRectangle(brush, new Rectangle(0, this.Size.Height - 2, this.Size.Width, 2));
			e.Graphics.FillRectangle(brush, new Rectangle(0, 0, 2, this.Size.Height));
			e.Graphics.FillRectangle(brush, new Rectangle(this.Size.Width - 2, 0, 2, this.Size.Height));
			brush.Dispose();
		}

		private void OnPaintToolBar(PaintEventArgs e)
		{
        }

        private void OnPaintCaption(PaintEventArgs e)
        {
            Image captionBackground = ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG);
            Image bgImage = Melralia.BravoVex.Windows.Forms.Utility.Drawing.CreateStretchImage(captionBackground, Width, 26);
            // The caption band is 26 px high, matching the toolbar's top at y 26.
            e.Graphics.DrawImage(bgImage, 0, 0, this.Size.Width, bgImage.Height);
            bgImage.Dispose();

            // Design-time painting stops after the background, before the workspace context and
            // company data are read.
            if (DesignMode)
            {
                return;
            }

            Image taxosImage;
            // Product code "4" selects the tax icon here; the same value keeps the "홈텍스" item
            // visible in OnLoad.
            if(GlobalWorkspaceContext.제품코드 == "4")
            {
                taxosImage = ResourceLoader2.GetImage(ImageStyle2.ICON_TAXOS_TAX);
            }
            else
            {
                taxosImage = ResourceLoader2.GetImage(ImageStyle2.ICON_TAXOS_BUSINESS);
            }
            
            
            e.Graphics.DrawImage(taxosImage, 4, 2, taxosImage.Width, taxosImage.Height);

            string captionFormat = "[{0}] {1} {2}기 {3}-{4} ({5}년도)";
            // Both period fields are cut into 4, 2 and 2 characters to form "yyyy.MM.dd". Each
            // must hold at least eight characters, or Substring throws while painting.
            string caption = string.Format(captionFormat, 회사.회사코드, 회사.회사명, 회사.기수, 회사.회계기간시작년월일.Substring(0, 4) + "." + 회사.회계기간시작년월일.Substring(4, 2) + "." + 회사.회계기간시작년월일.Substring(6, 2), 회사.회계기간종료년월일.Substring(0, 4) + "." + 회사.회계기간종료년월일.Substring(4, 2) + "." + 회사.회계기간종료년월일.Substring(6, 2), GlobalWorkspaceContext.Connection.년도);
            Brush fontColor = new SolidBrush(Color.White);
            e.Graphics.DrawString(caption, ResourceLoader2.GetFont(FontStyle2.굴림9PT), fontColor, 30, 8);
            fontColor.Dispose();

            SizeF captionSize = e.Graphics.MeasureString(caption, ResourceLoader2.GetFont(FontStyle2.굴림9PT));
            int version = (int)captionSize.Width + 20;

            string productVersion = string.Format("VER {0}", Melralia.BravoVex.Windows.Forms.Repository.GetItemValue(@"Melralia/Digital/Application/iUpdater", "iVer"));
            Brush brush = new SolidBrush(Color.FromArgb(216, 189, 169));
            e.Graphics.DrawString(productVersion, ResourceLoader2.GetFont(FontStyle2.굴림8PT), brush, version, 9);
            brush.Dispose();
        }
       
		#region Tab 메서드 구현
		public void AddMenu(string key, string text, object instance)
		{
			menuList.AddMenu(key, text, instance);
		}

		public bool IsExistMenuTab(string key)
		{
			return menuList.IsExistMenuTab(key);
		}

		public void RemoveMenuTab(string key)
		{
			menuList.RemoveMenuTab(key);
		}

		public void RemoveAllMenuTab()
		{
			menuList.RemoveAllMenuTab();
		}

		public Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.Menu GetMenu(string key)
		{
			return menuList.GetMenu(key);
		}

		public bool IsExistMenu(string key)
		{
			return menuList.IsExistMenu(key);
		}

		public void ClearMenuSelected()
		{
			menuList.ClearSelected();
		}

		#endregion

		public SuperBookSetting2 슈퍼북설정
		{
			get
			{
				if (this.DesignMode)
				{
				    return null;
				}

				// Loaded lazily, once. The Config folder under the base directory is created if
				// missing. A missing file yields a new setting that only carries the path; nothing
				// is written here. In design mode null is returned.
				if (spConfiguration == null)
				{
					// 설정 파일의 경로를 시스템에 설정.
					string configDirectory = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"Config\SuperBookSetting2.xml");

					if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(configDirectory)))
					{
						System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(configDirectory));
					}

					if (System.IO.File.Exists(configDirectory))
					{
						// Configuration 파일이 존재 한다면 읽어들입니다.
						spConfiguration = SuperBookSetting2.Read(configDirectory);
					}
					else
					{
						//파일이 없다면.
						spConfiguration = new SuperBookSetting2();
						spConfiguration.FileName = configDirectory;
					}
				}

				return spConfiguration;
			}
			set
			{
				spConfiguration = value;
			}
		}

		void menuButton_OnButtonClick(object sender, ToolbarClickEventArgs e)
		{
			if (OnButtonClick != null)
			{
				OnButtonClick(this, e);
			}
		}

		void menuList_OnMenuClose(object sender, EventArgs e)
		{
			if (OnMenuClose != null)
			{
				OnMenuClose(sender, e);
			}
		}

		void menuList_OnMenuSelected(object sender, EventArgs e)
		{
			if (OnMenuSelected != null)
			{
				OnMenuSelected(sender, e);
			}
		}

		void mainPanel_OnMainContentClick(object sender, ToolbarClickEventArgs e)
		{
			if (OnMainContentClick != null)
			{
				OnMainContentClick(sender, e);
			}
		}

		public void RefreshScrapingContent()
		{
			SplashShow("홈 화면을 업데이트 중 입니다. 잠시만 기다려 주십시오.");

			// The splash is closed on both paths; any failure while refreshing ends in the same
			// database message.
			try
			{
				mainPanel.RefreshScrapingContent(this.회사);
				SplashClose();
			}
			catch
			{
				SplashClose();

                SBMessageBox.Show("현재 로그인된 회사 데이터는 Super Book 데이터베이스 구성이 정상적이지 않습니다.\r\n\r\n최신 업데이트를 받으신 뒤 재실행 하시기 바랍니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public Rectangle GetMainPanelRectangle()
		{
			return mainPanel.ClientRectangle;
		}

		public Point GetMainPanelPoint()
		{
			return mainPanel.Location;
		}

		void mainPanel_OnBackgoundClick(object sender, EventArgs e)
		{
			if (OnBackgroundClick != null)
			{
				OnBackgroundClick(this, new EventArgs());
			}
		}

		void menuList_Click(object sender, EventArgs e)
		{
			if (OnBackgroundClick != null)
			{
				OnBackgroundClick(this, new EventArgs());
			}
		}

		void toolbar_OnBackgoundClick(object sender, EventArgs e)
		{
			if (OnBackgroundClick != null)
			{
				OnBackgroundClick(this, new EventArgs());
			}
		}

		public System.Collections.ObjectModel.Collection<TextItem> GetTextItems()
		{
			return slideTextControl.TextItems;
		}



	}
}

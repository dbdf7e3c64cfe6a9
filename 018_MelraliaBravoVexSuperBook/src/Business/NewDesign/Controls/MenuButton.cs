/*
 * Owner-drawn strip of two image buttons, keyed "홈" and "전체메뉴", drawn at fixed rectangles under a
 * shadow strip. The mouse handlers move each ButtonObject through MouseStatus states, swap its
 * CurrentImage and invalidate only that button's rectangle. OnPaint draws whatever CurrentImage
 * each visible button holds. ButtonObjectArea supplies the geometry for both hit testing and
 * painting, and OnButtonClick fires only when the left button is pressed and released inside the
 * same visible button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Windows.Forms.Utility;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    public class MenuButton : Control
    {
        /// <summary>
        /// Width of each button: the two buttons span x 0–26 and 26–52, which matches the 52-pixel
        /// width set in InitializeComponent.
        /// </summary>
        private const int BigButtonSize = 26;
        private const int ButtonHeight = 25;
        private const int ShadowHeight = 5;

        /// <summary>
        /// Keys must be ones that ButtonObjectArea knows; any other key gets an empty rectangle, so
        /// that button can never be hit.
        /// </summary>
        private IDictionary<string, ButtonObject> toolButtons;
        private IContainer components;
        private ToolTip toolTip;

        public event EventHandler<ToolbarClickEventArgs> OnButtonClick;

        public MenuButton()
		{
            InitializeComponent();

			// Double buffering, with all painting done in WM_PAINT, keeps single-button
			// invalidation from flickering, and ResizeRedraw repaints the full-width shadow when
			// the control is resized.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);

			toolButtons = new Dictionary<string, ButtonObject>();

			ButtonObject homeButton = new ButtonObject(0);
			homeButton.Key = "홈";
			homeButton.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TAB_HOME_NORMAL);
			homeButton.OverImage = ResourceLoader2.GetImage(ImageStyle2.TAB_HOME_OVER);
			homeButton.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TAB_HOME_CLICK);
			homeButton.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TAB_HOME_DISABLE);
			toolButtons.Add(homeButton.Key, homeButton);

            ButtonObject allMenuButton = new ButtonObject(0);
			allMenuButton.Key = "전체메뉴";
			allMenuButton.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TAB_FULLMENU_NORMAL);
			allMenuButton.OverImage = ResourceLoader2.GetImage(ImageStyle2.TAB_FULLMENU_OVER);
			allMenuButton.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TAB_FULLMENU_CLICK);
            allMenuButton.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TAB_FULLMENU_DISABLE);
			toolButtons.Add(allMenuButton.Key, allMenuButton);
		}

		/// <summary>
		/// Puts the visible button under the pointer into Click state and resets every other
		/// button, hidden ones included, to None, so at most one button is pressed when OnMouseUp
		/// runs.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				foreach (KeyValuePair<string, ButtonObject> item in toolButtons)
				{
					if (item.Value.Visible)
					{
						if (ButtonObjectArea(item.Key).Contains(e.X, e.Y))
						{
							item.Value.CurrentImage = item.Value.ClickImage;
							item.Value.MouseStatus = MouseStatus.Click;
							this.Invalidate(ButtonObjectArea(item.Key));
							continue;
						}
					}

					item.Value.MouseStatus = MouseStatus.None;
					this.Invalidate(ButtonObjectArea(item.Key));
				}
			}


			base.OnMouseDown(e);
		}

		/// <summary>
		/// Hover logic runs only while no mouse button is held. The over image and the tooltip (10
		/// px below the button, 1000 ms) are applied once, on the change to Move. Leaving a button
		/// only resets its status.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				foreach (KeyValuePair<string, ButtonObject> item in toolButtons)
				{
					if(item.Value.Visible)
					{
						Rectangle toolButtonRect = ButtonObjectArea(item.Key);
						if (toolButtonRect.Contains(e.X, e.Y))
						{
							if (item.Value.MouseStatus != MouseStatus.Move)
							{
								item.Value.CurrentImage = item.Value.OverImage;
								item.Value.MouseStatus = MouseStatus.Move;
								this.Invalidate(ButtonObjectArea(item.Key));

								if (item.Value.ToolTip.Length > 0)
								{
									this.toolTip.Show(item.Value.ToolTip, this, new Point(ButtonObjectArea(item.Key).X, ButtonObjectArea(item.Key).Y + ButtonObjectArea(item.Key).Height + 10), 1000);
								}
							}
						}
						else
						{
							if (item.Value.MouseStatus != MouseStatus.None)
							{
								item.Value.MouseStatus = MouseStatus.None;
								this.Invalidate(ButtonObjectArea(item.Key));
							}
						}
					}
				}
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Fires only if the release point is inside a visible button that is still in Click state
		/// from OnMouseDown, and Refresh then repaints synchronously after the handlers.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				foreach (KeyValuePair<string, ButtonObject> item in toolButtons)
				{
					if (item.Value.Visible)
					{
						if (ButtonObjectArea(item.Key).Contains(e.X, e.Y) && item.Value.MouseStatus == MouseStatus.Click)
						{
							if (OnButtonClick != null)
							{
								OnButtonClick(this, new ToolbarClickEventArgs(item.Value));
							}
							this.Refresh();
						}
					}
				}
			}

			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			foreach (KeyValuePair<string, ButtonObject> item in toolButtons)
			{
				if (item.Value.MouseStatus != MouseStatus.None)
				{
					item.Value.MouseStatus = MouseStatus.None;
					this.Invalidate(ButtonObjectArea(item.Key));
				}
			}

			base.OnMouseLeave(e);
		}

        

		/// <summary>
		/// Unknown keys get Rectangle.Empty, which contains no point.
		/// </summary>
		private Rectangle ButtonObjectArea(string key)
		{
			switch (key)
			{
				case "홈":
					return new Rectangle(0, 0, BigButtonSize, ButtonHeight);
                case "전체메뉴":
					return new Rectangle(BigButtonSize, 0, BigButtonSize, ButtonHeight);
			}

			return Rectangle.Empty;
		}

		/// <summary>
		/// A button with no CurrentImage yet starts with its normal image; hidden buttons get this
		/// too.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			foreach (KeyValuePair<string, ButtonObject> item in toolButtons)
			{
				if (item.Value.CurrentImage == null)
				{
					item.Value.CurrentImage = item.Value.NormalImage;
				}

                if (item.Value.Visible)
                {
                 
                    e.Graphics.DrawImage(item.Value.CurrentImage, ButtonObjectArea(item.Key));
                }
				 
			}

			// The shadow is drawn after the buttons, so it lies over their top 5 pixels, and the
			// image made for this paint is disposed once it has been drawn.
			Image shadow = Drawing.CreateStretchImage(ResourceLoader2.GetImage(ImageStyle2.MENU_SHADOW), Size.Width, ShadowHeight);
            e.Graphics.DrawImage(shadow, 0, 0, Size.Width, shadow.Height);
            
			shadow.Dispose();
			
			base.OnPaint(e);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // MenuButton
            // 
            this.Name = "TopMenuButton";
            this.Size = new System.Drawing.Size(52, 25);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Borderless window shell with its own header panel, holding an icon, a title and minimize,
 * maximize and close buttons, above a body panel that derived forms fill. Pressing on the header
 * moves the window by passing a caption click to the base window procedure, and double-clicking
 * the header toggles maximize. WndProc gives edge and corner hit codes within cGrip pixels, so the
 * borderless form can still be resized. Escape closes a top-level instance unless a text box
 * inside uxBody has focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.UI
{
	public class RDForm : Form
	{
		/// <summary>
		/// Width in pixels of the resize band along each edge, and the side of each square corner
		/// zone.
		/// </summary>
		private const int cGrip = 16;

		private const int WM_NCLBUTTONDOWN = 0xA1;

		private const int HT_CAPTION = 0x2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		protected Panel uxHeader;
		protected PictureBox uxIcon;
		protected Label rdtitlelabel;
		protected RDImageButton uxMaximize;
		protected RDImageButton uxClose;
		protected Panel uxBody;
		protected RDImageButton uxMinimize;

		public RDForm()
		{
			InitializeComponent();
			// Repaints the whole form on every resize, not only the newly exposed area.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		private void uxMinimize_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void uxMaximize_Click(object sender, EventArgs e)
		{
			if (WindowState != FormWindowState.Maximized)
			{
				WindowState = FormWindowState.Maximized;
			}
			else
			{
				WindowState = FormWindowState.Normal;
			}
		}

		private void uxClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// Base handling runs first and its result is returned unchanged; the Escape check only
			// adds a Close.
			bool ret = base.ProcessKeyPreview(ref m);
			// Only a form with no parent closes on Escape, so a form hosted inside another control
			// ignores it.
			if (Parent == null && m.Msg == 0x100)
			{
				Keys keyCode = (Keys)((int)m.WParam) & Keys.KeyCode;
				if (keyCode == Keys.Escape)
				{
					bool isTextBoxFocused = false;
					// Only controls under uxBody are searched, so focus in the header never blocks
					// closing.
					IsEditTypeFocused(this.uxBody.Controls, ref isTextBoxFocused);
					if (!isTextBoxFocused)
					{
						Close();
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Depth-first search that sets result once a focused TextBoxBase is found, then unwinds
		/// without visiting further controls.
		/// </summary>
		private void IsEditTypeFocused(Control.ControlCollection ctrlCollection, ref bool result)
		{
			foreach (Control control in ctrlCollection)
			{
				if (control.Focused && control is TextBoxBase)
				{
					result = true;
					break;
				}
				else
				{
					if (result == true)
					{
						break;
					}
					else
					{
						if (control.Controls.Count > 0)
						{
							IsEditTypeFocused(control.Controls, ref result);
						}
					}
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			// Resize hit testing applies only while both window buttons are shown; otherwise every
			// message takes the default path.
			if (this.uxMaximize.Visible && this.uxMinimize.Visible)
			{
				if (m.Msg == 0x84)
				{
					var pos = new Point(Melralia.Framework.Win32.Win32Macro.LOWORD(m.LParam), Melralia.Framework.Win32.Win32Macro.HIWORD(m.LParam));
					pos = this.PointToClient(pos);
					// Corners are tested before edges, so a point in both bands gets a corner
					// code; e.g. with the 781x543 client size, (770, 530) meets X >= 765 and Y >=
					// 527 and takes the bottom-right branch.
					if (pos.X <= cGrip && pos.Y <= cGrip)
					{
						m.Result = (IntPtr)13;
					}
					else if (pos.X >= this.ClientSize.Width - cGrip && pos.Y <= cGrip)
					{
						m.Result = (IntPtr)14;
					}
					else if (pos.X <= cGrip && pos.Y >= this.ClientSize.Height - cGrip)
					{
						m.Result = (IntPtr)16;
					}
					else if (pos.X >= this.ClientSize.Width - cGrip && pos.Y >= this.ClientSize.Height - cGrip)
					{
						m.Result = (IntPtr)17;
					}
					else if (pos.X <= cGrip)
					{
						m.Result = (IntPtr)10;
					}
					else if (pos.Y <= cGrip)
					{
						m.Result = (IntPtr)12;
					}
					else if (pos.X >= this.ClientSize.Width - cGrip)
					{
						m.Result = (IntPtr)11;
					}
					else if (pos.Y >= this.ClientSize.Height - cGrip)
					{
						m.Result = (IntPtr)15;
					}
					else
					{
						// Points in the interior keep the default result.
						base.WndProc(ref m);
					}
					return;
				}
			}

			base.WndProc(ref m);
		}

		private void uxHeader_MouseDown(object sender, MouseEventArgs e)
		{
			// Raises the form's MouseDown with coordinates relative to the header or title label
			// that sent it.
			base.OnMouseDown(e);
			// Only single presses start a move; double clicks are left to the double-click
			// handler.
			if (e.Clicks == 1)
			{
				((sender as Control).Capture) = false;
				// Capture is released before the press is handed to the window as a caption click,
				// so the system move loop can take the mouse.
				Message m = Message.Create(this.Handle, WM_NCLBUTTONDOWN, new IntPtr(HT_CAPTION), IntPtr.Zero);
				base.WndProc(ref m);
			}
		}

		private void uxHeader_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Toggling is disabled whenever the maximize button is hidden.
			if (uxMaximize.Visible)
			{
				if (WindowState != FormWindowState.Maximized)
				{
					WindowState = FormWindowState.Maximized;
				}
				else
				{
					WindowState = FormWindowState.Normal;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer Component Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uxHeader = new System.Windows.Forms.Panel();
			this.uxMinimize = new Melralia.ReportViewer.UI.RDImageButton();
			this.uxMaximize = new Melralia.ReportViewer.UI.RDImageButton();
			this.uxClose = new Melralia.ReportViewer.UI.RDImageButton();
			this.rdtitlelabel = new System.Windows.Forms.Label();
			this.uxIcon = new System.Windows.Forms.PictureBox();
			this.uxBody = new System.Windows.Forms.Panel();
			this.uxHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// uxHeader
			// 
			this.uxHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxHeader.Controls.Add(this.uxMinimize);
			this.uxHeader.Controls.Add(this.uxMaximize);
			this.uxHeader.Controls.Add(this.uxClose);
			this.uxHeader.Controls.Add(this.rdtitlelabel);
			this.uxHeader.Controls.Add(this.uxIcon);
			this.uxHeader.Location = new System.Drawing.Point(2, 2);
			this.uxHeader.Margin = new System.Windows.Forms.Padding(0);
			this.uxHeader.Name = "uxHeader";
			this.uxHeader.Size = new System.Drawing.Size(777, 25);
			this.uxHeader.TabIndex = 0;
			this.uxHeader.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uxHeader_MouseDoubleClick);
			this.uxHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxHeader_MouseDown);
			// 
			// uxMinimize
			// 
			this.uxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uxMinimize.BackColor = System.Drawing.Color.Transparent;
			this.uxMinimize.BackgroundImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_mini_normal;
			this.uxMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.uxMinimize.CenterClickImage = null;
			this.uxMinimize.CenterDisableImage = null;
			this.uxMinimize.CenterNormalImage = null;
			this.uxMinimize.CenterOverImage = null;
			this.uxMinimize.ClickImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_mini_click;
			this.uxMinimize.DisableImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_mini_disable;
			this.uxMinimize.FlatAppearance.BorderSize = 0;
			this.uxMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.uxMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.uxMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uxMinimize.LeftClickImage = null;
			this.uxMinimize.LeftDisableImage = null;
			this.uxMinimize.LeftNormalImage = null;
			this.uxMinimize.LeftOverImage = null;
			this.uxMinimize.Location = new System.Drawing.Point(714, 5);
			this.uxMinimize.Name = "uxMinimize";
			this.uxMinimize.NormalImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_mini_normal;
			this.uxMinimize.OverImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_mini_over;
			this.uxMinimize.RightClickImage = null;
			this.uxMinimize.RightDisableImage = null;
			this.uxMinimize.RightNormalImage = null;
			this.uxMinimize.RightOverImage = null;
			this.uxMinimize.Size = new System.Drawing.Size(16, 16);
			this.uxMinimize.TabIndex = 4;
			this.uxMinimize.TabStop = false;
			this.uxMinimize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.uxMinimize.UseVisualStyleBackColor = false;
			this.uxMinimize.Click += new System.EventHandler(this.uxMinimize_Click);
			// 
			// uxMaximize
			// 
			this.uxMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uxMaximize.BackColor = System.Drawing.Color.Transparent;
			this.uxMaximize.BackgroundImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_max_normal;
			this.uxMaximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.uxMaximize.CenterClickImage = null;
			this.uxMaximize.CenterDisableImage = null;
			this.uxMaximize.CenterNormalImage = null;
			this.uxMaximize.CenterOverImage = null;
			this.uxMaximize.ClickImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_max_click;
			this.uxMaximize.DisableImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_max_disable;
			this.uxMaximize.FlatAppearance.BorderSize = 0;
			this.uxMaximize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.uxMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.uxMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uxMaximize.LeftClickImage = null;
			this.uxMaximize.LeftDisableImage = null;
			this.uxMaximize.LeftNormalImage = null;
			this.uxMaximize.LeftOverImage = null;
			this.uxMaximize.Location = new System.Drawing.Point(736, 5);
			this.uxMaximize.Name = "uxMaximize";
			this.uxMaximize.NormalImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_max_normal;
			this.uxMaximize.OverImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_max_over;
			this.uxMaximize.RightClickImage = null;
			this.uxMaximize.RightDisableImage = null;
			this.uxMaximize.RightNormalImage = null;
			this.uxMaximize.RightOverImage = null;
			this.uxMaximize.Size = new System.Drawing.Size(16, 16);
			this.uxMaximize.TabIndex = 3;
			this.uxMaximize.TabStop = false;
			this.uxMaximize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.uxMaximize.UseVisualStyleBackColor = false;
			this.uxMaximize.Click += new System.EventHandler(this.uxMaximize_Click);
			// 
			// uxClose
			// 
			this.uxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uxClose.BackColor = System.Drawing.Color.Transparent;
			this.uxClose.BackgroundImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_close_normal;
			this.uxClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.uxClose.CenterClickImage = null;
			this.uxClose.CenterDisableImage = null;
			this.uxClose.CenterNormalImage = null;
			this.uxClose.CenterOverImage = null;
			this.uxClose.ClickImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_close_click;
			this.uxClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uxClose.DisableImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_close_disable;
			this.uxClose.FlatAppearance.BorderSize = 0;
			this.uxClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.uxClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.uxClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uxClose.LeftClickImage = null;
			this.uxClose.LeftDisableImage = null;
			this.uxClose.LeftNormalImage = null;
			this.uxClose.LeftOverImage = null;
			this.uxClose.Location = new System.Drawing.Point(758, 5);
			this.uxClose.Name = "uxClose";
			this.uxClose.NormalImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_close_normal;
			this.uxClose.OverImage = global::Melralia.ReportViewer.Viewer.Properties.Resources.rbtn_close_over;
			this.uxClose.RightClickImage = null;
			this.uxClose.RightDisableImage = null;
			this.uxClose.RightNormalImage = null;
			this.uxClose.RightOverImage = null;
			this.uxClose.Size = new System.Drawing.Size(16, 16);
			this.uxClose.TabIndex = 2;
			this.uxClose.TabStop = false;
			this.uxClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.uxClose.UseVisualStyleBackColor = false;
			this.uxClose.Click += new System.EventHandler(this.uxClose_Click);
			// 
			// rdtitlelabel
			// 
			this.rdtitlelabel.AutoSize = true;
			this.rdtitlelabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rdtitlelabel.ForeColor = System.Drawing.Color.White;
			this.rdtitlelabel.Location = new System.Drawing.Point(29, 7);
			this.rdtitlelabel.Margin = new System.Windows.Forms.Padding(5, 7, 0, 0);
			this.rdtitlelabel.Name = "rdtitlelabel";
			this.rdtitlelabel.Size = new System.Drawing.Size(29, 12);
			this.rdtitlelabel.TabIndex = 1;
			this.rdtitlelabel.Text = "Title";
			this.rdtitlelabel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uxHeader_MouseDoubleClick);
			this.rdtitlelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxHeader_MouseDown);
			// 
			// uxIcon
			// 
			this.uxIcon.Location = new System.Drawing.Point(8, 5);
			this.uxIcon.Margin = new System.Windows.Forms.Padding(0);
			this.uxIcon.Name = "uxIcon";
			this.uxIcon.Size = new System.Drawing.Size(16, 16);
			this.uxIcon.TabIndex = 0;
			this.uxIcon.TabStop = false;
			// 
			// uxBody
			// 
			this.uxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(223)))), ((int)(((byte)(231)))));
			this.uxBody.Location = new System.Drawing.Point(2, 27);
			this.uxBody.Margin = new System.Windows.Forms.Padding(0);
			this.uxBody.Name = "uxBody";
			this.uxBody.Size = new System.Drawing.Size(777, 514);
			this.uxBody.TabIndex = 1;
			// 
			// RDForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(62)))), ((int)(((byte)(81)))));
			this.ClientSize = new System.Drawing.Size(781, 543);
			this.Controls.Add(this.uxBody);
			this.Controls.Add(this.uxHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "RDForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.Text = "RDForm";
			this.uxHeader.ResumeLayout(false);
			this.uxHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

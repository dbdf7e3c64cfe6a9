/*
 * Shows a ProgressContext's DisplayMessage in a progress window and ties the window's visibility
 * to the context's WaitEvent. ChangeContext shows the window and resets the event; when the
 * context ends, it hides the window and sets the event. While the window is active,
 * Activate(false) puts the 사용자의입력대기중 text in front of the label, and Activate(true) or losing
 * focus removes it. Double-clicking the label with Ctrl+Shift shows the context's detail message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	internal sealed class ProgressForm : ProgressFormBase
	{
		private delegate void ActivateCallback(bool bActivate);
		/// <summary>
		/// This text is put in front of the message, and its presence is detected with StartsWith,
		/// so it must stay the leading text for removal to work.
		/// </summary>
		private static readonly string 사용자의입력대기중 = string.Format("{0}{0}{0}{0}▶ 사용자의 확인 또는 입력을 기다리고 있습니다 ◀{0}{0}{0}사용자의 확인 또는 입력창으로 전환하시려면 'ESC' 키를 누르시거나{0}{0}'여기'를 클릭하십시오.{0}{0}{0}{0}{0}", Environment.NewLine);
		/// <summary>
		/// Set in OnActivated and cleared in OnDeactivate; Activate(false) adds the prompt only
		/// while this is true.
		/// </summary>
		private bool m_bActivated;
		private IContainer components;

		public ProgressForm()
		{
			InitializeComponent();

			this._label_Message.MouseDoubleClick += new MouseEventHandler(_label_Message_MouseDoubleClick);
		}

		public void Activate(bool bActivate)
		{
			try
			{
				// Calls from other threads are re-run on the UI thread; if the form is already
				// disposed, the ObjectDisposedException is ignored and the call ends.
				if (this.InvokeRequired)
				{
					ActivateCallback callback = new ActivateCallback(this.Activate);
					try
					{
						this.Invoke(callback, new object[] { bActivate });
					}
					catch (System.ObjectDisposedException)
					{
					}
					return;
				}

				if (bActivate)
				{
					if (this._label_Message.Text.StartsWith(ProgressForm.사용자의입력대기중))
					{
						this._label_Message.AutoEllipsis = true;
						// Replacing with null removes every occurrence of the prompt, which leaves
						// the original message.
						this._label_Message.Text = this._label_Message.Text.Replace(ProgressForm.사용자의입력대기중, null);
						this._label_Message.ForeColor = Color.Black;
					}
				}
				else
				{
					if (this.m_bActivated && !this._label_Message.Text.StartsWith(ProgressForm.사용자의입력대기중))
					{
						this._label_Message.AutoEllipsis = false;
						this._label_Message.Text = ProgressForm.사용자의입력대기중 + this._label_Message.Text;
						this._label_Message.ForeColor = Color.FromArgb(78, 92, 119);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		public void ChangeContext(ProgressContext context, bool bEnded)
		{
			if (!bEnded)
			{
				string strDisplayMessage = (string.IsNullOrEmpty(this._label_Message.Text) ? string.Empty : this._label_Message.Text);

				string strNewDisplayMessage = context.DisplayMessage;
				// The text is rewritten only when it differs, and the context is kept in Tag for
				// the double-click handler. A label that currently starts with the prompt always
				// differs from DisplayMessage, so it is overwritten here.
				if (strDisplayMessage != strNewDisplayMessage)
				{
					this._label_Message.Text = strNewDisplayMessage;
					this._label_Message.Tag = context;
				}

				if (!this.Visible)
				{
					// WaitEvent is reset only when the window goes from hidden to shown, and it is
					// set again when the context ends, so anyone waiting on it blocks while the
					// window is displayed.
					context.WaitEvent.Reset();

					try
					{
						this.Show();
						bool bTopMost = context.TopMost;
						if (bTopMost != this.TopMost)
							this.TopMost = bTopMost;
					}
					catch (Win32Exception)
					{
					}
				}
			}
			else
			{
				this._label_Message.Text = null;
				if (this.Visible)
					this.Hide();
				context.WaitEvent.Set();
			}
		}

		private void _label_Message_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Label label = sender as Label;
			// Both ShiftKey and Shift are tested, and below both ControlKey and Control, so either
			// value in ModifierKeys counts.
			if ((Control.ModifierKeys & Keys.ShiftKey) == Keys.ShiftKey || (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				if ((Control.ModifierKeys & Keys.ControlKey) == Keys.ControlKey || (Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					ProgressContext context = label.Tag as ProgressContext;
					if (context != null)
					{
						if (!string.IsNullOrEmpty(context.DetailMessage))
						{
							MessageBox.Show(context.DetailMessage, context.DisplayMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
			}
		}

		#region [ Public Event Handler Methods ]

		protected override void OnActivated(EventArgs e)
		{
			this.m_bActivated = true;
			
			base.OnActivated (e);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			this.m_bActivated = false;
			if (this._label_Message.Text.StartsWith(ProgressForm.사용자의입력대기중))
			{
				this._label_Message.AutoEllipsis = true;
				this._label_Message.Text = this._label_Message.Text.Replace(ProgressForm.사용자의입력대기중, null);
				this._label_Message.ForeColor = Color.Black;
			}
	
			base.OnDeactivate(e);
		}

		#endregion

		#region [ Override Methods ]

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			
			base.Dispose (disposing);
		}

		#endregion

		#region [ Component Designer generated code ]

		/// <summary>
		/// The base form's panels are fitted to the 400x100 client area minus 5 of padding:
		/// contents at (5,5) sized 390x85, and the status strip just below at (5,90) sized 390x5,
		/// which together fill the 390x90 inner area.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// _panel_Status
			// 
			this._panel_Status.Location = new System.Drawing.Point(5, 90);
			this._panel_Status.Size = new System.Drawing.Size(390, 5);
			// 
			// _panel_Caption
			// 
			this._panel_Caption.Size = new System.Drawing.Size(466, 20);
			// 
			// _panel_Contents
			// 
			this._panel_Contents.Location = new System.Drawing.Point(5, 5);
			this._panel_Contents.Size = new System.Drawing.Size(390, 85);
			// 
			// ProgressForm
			// 
			this.ClientSize = new System.Drawing.Size(400, 100);
			this.Name = "ProgressForm";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

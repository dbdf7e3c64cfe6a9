/*
 * Shows a modal message box with an icon, a possibly multi-line message and up to three buttons.
 * Callers set Buttons, Icons, DefaultButton and Message, then call Initialize before showing the
 * form. Initialize labels the buttons, assigns each one a DialogResult, and sizes the form from
 * the measured message. It also places the buttons and stores the text's vertical offset, which
 * OnPaint later uses. A click, or Return pressed on a button, copies that button's DialogResult to
 * the form and closes it. Key-up messages move focus among the visible buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Common.BpControls;
using Melralia.BravoVex.SuperBook.Tools;
using Melralia.Framework.Windows.Interfaces;
using Melralia.BravoVex.SuperBook.Business.Views;
using FontStyle = Melralia.BravoVex.SuperBook.Tools.FontStyle;


namespace Melralia.BravoVex.SuperBook.Business.Views
{
	/// <summary>
	/// Default SBMessageBox 이다.
	/// </summary>
	public class SBMessageBoxBase : SuperBookDialogBase
	{ 
		#region 멤버 변수

		/// <summary>
		/// Windows message ID for a key release, checked in ProcessKeyEventArgs.
		/// </summary>
		private const int WM_KEYUP = 0x0101;

		public System.Windows.Forms.MessageBoxButtons Buttons = MessageBoxButtons.OK;
		public System.Windows.Forms.MessageBoxIcon Icons = MessageBoxIcon.Asterisk; 

        public System.Windows.Forms.MessageBoxDefaultButton DefaultButton = MessageBoxDefaultButton.Button1;
		private int buttonCount = 1;
		private System.ComponentModel.IContainer components;
        private Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton button1;
        private Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton button2;
        private Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton button3; 
		public string Message = string.Empty;
		/// <summary>
		/// Vertical pixel offset of the message text; Initialize picks it from the line count and
		/// OnPaint reads it.
		/// </summary>
		private int messageY = 80;
		private Image MessageBoxImage;
		/// <summary>
		/// Enabled at construction with a 1 ms interval and owned by components, so Dispose also
		/// disposes it.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		#endregion

		#region 초기화

		public SBMessageBoxBase()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Double buffering keeps the icon and text drawn in OnPaint from flickering on
			// repaint.
			this.DoubleBuffered = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.button1 = new Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton();
            this.button2 = new Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton();
            this.button3 = new Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// button1
			// 
            this.button1.Focusable = true;
            this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Location = new System.Drawing.Point(12, 214);
			this.button1.Name = "button1";
            this.button1.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton.ButtonStyle.Style2;
			this.button1.Size = new System.Drawing.Size(80, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "dzButton1";
            this.button1.TextKey = "";
			this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.button_Click);
			// 
			// button2
			// 
            this.button2.Focusable = true;
            this.button2.ForeColor = System.Drawing.Color.Black;
			this.button2.Location = new System.Drawing.Point(98, 214);
			this.button2.Name = "button2";
            this.button2.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton.ButtonStyle.Style2;
			this.button2.Size = new System.Drawing.Size(80, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "dzButton2";
            this.button2.TextKey = "";
			this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.button_Click);
			// 
			// button3
			// 
            this.button3.Focusable = true;
            this.button3.ForeColor = System.Drawing.Color.Black;
			this.button3.Location = new System.Drawing.Point(184, 214);
			this.button3.Name = "button3";
            this.button3.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton.ButtonStyle.Style2;
			this.button3.Size = new System.Drawing.Size(80, 23);
			this.button3.TabIndex = 2;
			this.button3.Text = "dzButton3";
            this.button3.TextKey = "";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.button_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SBMessageBoxBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(693, 247);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Name = "SBMessageBoxBase";
			this.Text = "SBMessageBoxBase";
			this.ResumeLayout(false);
		}

		#endregion 초기화

		#region 이벤트 처리 부분

        protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
            // Activating and focusing after the first show lets the dialog, and so its selected
            // button, receive keys.
            this.Activate();
            this.Focus();
		}

        protected override bool ProcessKeyEventArgs(ref System.Windows.Forms.Message m)
        {

            // Only key releases are handled; each branch shifts focus to a visible button, and the
            // message still goes to the base afterwards.
            if (m.Msg == WM_KEYUP)
            {

                // One key-code group cycles forward: button1 to button2 if visible, button2 to
                // button3 or wraps to button1, and button3 to button1. With only button1 visible,
                // focus stays put.
                if ((int)m.WParam == 38 || (int)m.WParam == 39 || (int)m.WParam == 9)
                {
                    if (this.button1.Focused == true && this.button1.Visible == true)
                    {
                        if (this.button2.Visible == true)
                        {
                            this.button2.Focus();

                        }
                    }
                    else if (this.button2.Focused == true && this.button2.Visible == true)
                    {
                        if (this.button3.Visible == true)
                        {
                            this.button3.Focus();
                        }
                        else
                        {
                            this.button1.Focus();
                        }
                    }
                    else if (this.button3.Focused == true && this.button3.Visible == true)
                    {
                        this.button1.Focus();
                    }
                }
                else if ((int)m.WParam == 40 || (int)m.WParam == 37)
                {
                    if (this.button1.Focused == true && this.button1.Visible == true)
                    {
                        if (this.button3.Visible == true)
                        {
                            this.button3.Focus();
                        }
                        else if (this.button2.Visible == true)
                        {
                            this.button2.Focus();
                        }
                    }
                    else if (this.button2.Focused == true && this.button2.Visible == true)
                    {
                        this.button1.Focus();
                    }
                    else if (this.button3.Focused == true && this.button3.Visible == true)
                    {
                        this.button2.Focus();
                    }
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

        }
        
		/// <summary>
		/// 폼에 컨트롤을 초기화 시킨다.
		/// </summary>
		public void Initialize()
		{
			// Without this call, all three buttons stay visible with their designer texts and no
			// DialogResult. Each visible button also gets the Return-key handler here.
			switch(this.Buttons)
			{
				case MessageBoxButtons.OK:
					this.button1.Text = "확인";					
					this.button1.DialogResult = DialogResult.OK;
                    this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);
					
					this.button2.Visible = false;
					this.button3.Visible = false;
					break;

				case MessageBoxButtons.AbortRetryIgnore:
					this.button1.Text = "취소";					
					this.button1.DialogResult = DialogResult.Abort;
                    this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button2.Text = "재시도";
					this.button2.DialogResult = DialogResult.Retry;
                    this.button2.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button3.Text = "무시";					
					this.button3.DialogResult = DialogResult.Ignore;
                    this.button3.KeyDown += new DzKeyEventHandler(button_KeyDown);
					break;

				case MessageBoxButtons.OKCancel:
					this.button1.Text = "확인";					
					this.button1.DialogResult = DialogResult.OK;
                    this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button2.Text = "취소";					
					this.button2.DialogResult = DialogResult.Cancel;
                    this.button2.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button3.Visible = false;
					break;

				case MessageBoxButtons.RetryCancel:
					this.button1.Text = "재시도";					
					this.button1.DialogResult = DialogResult.Retry;
                    this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button2.Text = "취소";					
					this.button2.DialogResult = DialogResult.Cancel;
                    this.button2.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button3.Visible = false;
					break;

				case MessageBoxButtons.YesNo:
					this.button1.Text = "예";					
					this.button1.DialogResult = DialogResult.Yes;
                    this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button2.Text = "아니오";					
					this.button2.DialogResult = DialogResult.No;
                    this.button2.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button3.Visible = false;
					break;

				case MessageBoxButtons.YesNoCancel:
					this.button1.Text = "예";					
					this.button1.DialogResult = DialogResult.Yes;
                    this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button2.Text = "아니오";					
					this.button2.DialogResult = DialogResult.No;
                    this.button2.KeyDown += new DzKeyEventHandler(button_KeyDown);

					this.button3.Text = "취소";					
					this.button3.DialogResult = DialogResult.Cancel;
                    this.button3.KeyDown += new DzKeyEventHandler(button_KeyDown);
					break;
		
			}

			// Select makes the chosen button the one focused when the form is shown.
			switch(this.DefaultButton)
			{
				case MessageBoxDefaultButton.Button1:
					this.button1.Select () ;
					break;

				case MessageBoxDefaultButton.Button2:
					this.button2.Select () ;
					break;

				case MessageBoxDefaultButton.Button3:
					this.button3.Select () ;
					break;
			}

			// Empty lines are dropped, so blank lines in Message add neither width nor height. An
			// empty Message yields zero lines, which gives width 300, height 180 and offset 62.
			string[] lineList = this.Message.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

			Graphics graphics = this.CreateGraphics();
			Font footerTextFont = ResourceLoader.GetFont(FontStyle.VIEW_FOOTER_TEXT);
			SizeF textSizeF = SizeF.Empty;
			int tempTesxtWidth = 0;

			for(int i = 0;i < lineList.Length ; i++)
			{
				textSizeF = graphics.MeasureString(lineList[i],footerTextFont);
				if(textSizeF.Width > tempTesxtWidth) 
				{
					tempTesxtWidth = (int)textSizeF.Width;
				}
			}

			// Width is the widest line plus 130 for the icon and margins, with a floor of 300. A
			// 250 px line gives 380, while a 100 px line gives 230, raised to 300.
			this.Width = tempTesxtWidth + 130;
			if(this.Width < 300)
			{
				this.Width = 300;
			}

			graphics.Dispose();

			// More lines start the text higher, from 80 for one line down to 62 for four or more.
			switch(lineList.Length)
			{
				case 1:
					this.messageY = 80;
					break;

				case 2:
					this.messageY = 75;
					break;

				case 3:
					this.messageY = 68;
					break;

				case 4:
					this.messageY = 62;
					break;

				default:
					this.messageY = 62;
					break;
			}

			// Each line adds 10 px to a 180 px base, so three lines give 210. Buttons sit 32 px
			// above this outer form height.
			this.Height = lineList.Length * 10 + 180;
			if(this.Buttons == MessageBoxButtons.OK)
			{
				// A single button is centred; with a 300 px client width and an 80 px button, x is
				// 150 - 40 = 110.
				int buttonGab = ClientRectangle.Width / 2 - this.button1.Width / 2;
				this.button1.Location = new Point(buttonGab, this.Height - 32);
				this.buttonCount = 1;
			}
			else if(this.Buttons == MessageBoxButtons.OKCancel || this.Buttons == MessageBoxButtons.RetryCancel || this.Buttons == MessageBoxButtons.YesNo)
			{
				// Two buttons straddle the centre with 5 px on each side. With width 300 and 80 px
				// buttons, button1 is at 150 - 85 = 65 and button2 at 155.
				int buttonGab = ClientRectangle.Width / 2 - (5 + button1.Width);
				int button2Gab = ClientRectangle.Width / 2 + 5;
				this.button1.Location = new Point(buttonGab, this.Height - 32);
				this.button2.Location = new Point(button2Gab, this.Height - 32);
				this.buttonCount = 2;		
			}
			else if(this.Buttons == MessageBoxButtons.AbortRetryIgnore || this.Buttons == MessageBoxButtons.YesNoCancel)
			{
				// The middle button is centred with 5 px gaps on each side. With width 300 and 80
				// px buttons, the x positions are 25, 110 and 195.
				int button1Gab = ClientRectangle.Width / 2 - (this.button1.Width / 2 + 5 + this.button2.Width);
				int button2Gab = ClientRectangle.Width / 2 - this.button1.Width / 2 ;
				int button3Gab = (ClientRectangle.Width / 2 + (this.button1.Width / 2 + 5));
				this.button1.Location = new Point(button1Gab, this.Height - 32);
				this.button2.Location = new Point(button2Gab, this.Height - 32);
				this.button3.Location = new Point(button3Gab, this.Height - 32);
				this.buttonCount = 3;
			}		
		}

		private void button_KeyDown(object sender, DzKeyEventArgs e)
		{
			// Only Return closes the form here; other keys leave the dialog open.
			if(e.KeyData == Keys.Return)
			{
                Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton button = (Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton)sender;
				this.DialogResult = button.DialogResult;
				this.Close();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// MessageBoxIcon.Information, Error and Warning share values with Asterisk, Hand and
			// Exclamation, so those branches cover them too. None, or any other value, falls back
			// to the information image.
			if(this.Icons == MessageBoxIcon.Asterisk)
			{
				MessageBoxImage = global::Melralia.BravoVex.SuperBook.Tools.ResourceLoader.GetImage(ImageStyle.MSGBOX_INFORMATION);
			}
			else if(this.Icons == MessageBoxIcon.Hand)
			{
				MessageBoxImage = global::Melralia.BravoVex.SuperBook.Tools.ResourceLoader.GetImage(ImageStyle.MSGBOX_ERROR);                
			}
			else if(this.Icons == MessageBoxIcon.Exclamation)
			{
				MessageBoxImage = global::Melralia.BravoVex.SuperBook.Tools.ResourceLoader.GetImage(ImageStyle.MSGBOX_WARNING);
			}
			else if (this.Icons == MessageBoxIcon.Question)
			{
				MessageBoxImage = global::Melralia.BravoVex.SuperBook.Tools.ResourceLoader.GetImage(ImageStyle.MSGBOX_QUESTION);
			}
			else
			{
				MessageBoxImage = ResourceLoader.GetImage(ImageStyle.MSGBOX_INFORMATION);
			}

			if(MessageBoxImage != null)
			{
				// The icon is drawn as a 59 by 59 square at (30, 60), to the left of the text,
				// which starts at x = 110.
				e.Graphics.DrawImage(MessageBoxImage, 30, 60, 59, 59);			
			}
						
			Font footerTextFont = ResourceLoader.GetFont(FontStyle.VIEW_FOOTER_TEXT);
			Brush footerTextBrush = ResourceLoader.GetBrush(BrushStyle.VIEW_FOOTER_TEXT);

			// The whole Message is drawn in one call, so its newlines produce the lines that
			// Initialize counted.
			e.Graphics.DrawString(this.Message, footerTextFont, footerTextBrush, 110, this.messageY);
			base.OnPaint(e);
		}

		private void button_Click(object sender, DzMouseEventArgs e)
		{
            Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton button = (Melralia.Fuzzy.Windows.UI.UIElements.DzSbButton)sender;
			// The sending button's DialogResult becomes the form's result that the caller reads
			// after the dialog closes.
			this.DialogResult = button.DialogResult;
			this.Close();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// While the form has no owner, every tick re-activates it, which keeps it in front
			// until it closes.
			if(Owner == null)
			{
				Activate();
			}

		}


		#endregion 이벤트 처리 부분
	}
}

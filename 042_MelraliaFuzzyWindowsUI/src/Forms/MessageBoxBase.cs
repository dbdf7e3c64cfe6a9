/*
 * Shows a borderless, custom-painted message dialog whose text, caption, icon, buttons and default
 * button come from a MessageBoxArgument. Assigning MessageBoxArguments runs Init, which sizes the
 * label and the form from the message, places the three supplied buttons along the bottom and
 * picks the icon. The constructors do this right after InitializeComponent, because Init writes to
 * the designer-created controls. On Load the default button gets focus and the key, click and drag
 * handlers are wired. OnShown may recenter the box over a parent form, and OnPaint draws the frame
 * and the button strip. Load and FormClosed bracket the dialog with Progress.EnterThreadModal and
 * LeaveThreadModal for the current thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Common.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Digital.Diagnostics;
using System.Threading;
using Melralia.Digital.SystemRepository;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	/// <summary>
    /// MSG BOX 클래스...
    /// </summary>
	public class MessageBoxBase : Form
	{
        /// <summary>
        /// Holds the settings last assigned through MessageBoxArguments; Init returns at once while
        /// it is null, and OnShown reads ParentForm from it.
        /// </summary>
        MessageBoxArgument _argument=null;

        /// <summary>
        /// MSG BOX ARGUMENT....
        /// </summary>
        public MessageBoxArgument MessageBoxArguments
        {
            // Setter only: every assignment reruns Init, which adds the argument's buttons to
            // Controls and resizes the form from the new text.
            set
            {
                _argument = value;
                Init();
            }
        }

        /// <summary>
        /// 개별 버튼 클릭시 넘어가는 델리게이트..
        /// </summary>
        public ButtonClickCallBack ButtonClickCallBack
        {
            // Called by button_Click for each click on any of the three buttons, together with
            // ButtonClickCallBackArgument; while it is null, button_Click does nothing.
            get;
            set;
        }

        /// <summary>
        /// 개별 버튼 클릭시 넘어가는 델리게이트 파라메터.
        /// </summary>
        public object ButtonClickCallBackArgument
        {
            // Passed as the second parameter of ButtonClickCallBack.
            get;
            set;
        }

        private Image _TopImgCenter = null;

        /// <summary>
        /// Set only by the two-argument constructor; when true, OnShown centers the box over a form
        /// even if the repository value does not ask for it.
        /// </summary>
        bool _isVirture;

		/// <summary>
		/// The buttons come from the argument in Init, not from the designer, so they stay null
		/// until MessageBoxArguments gets a non-null value; Load wires handlers to all three.
		/// </summary>
		public Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton button1 = null;
        public Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton button2 = null;
        public Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton button3 = null;

        /// <summary>
        /// Pens and brush used by OnPaint: the 2-pixel border, and the shaded strip behind the
        /// buttons with its top line.
        /// </summary>
        Pen _border;
        Pen _buttonAreaLine;

        Brush _buttonArea;

        /// <summary>
        /// Press point in the coordinates of the control that was pressed; Point.Empty means no
        /// drag is in progress.
        /// </summary>
        Point m_mousePoint = Point.Empty;

        /// <summary>
        /// Copied from the argument in Init and read in Load to choose which button gets focus.
        /// </summary>
        private SydaZaMessageBoxDefaultButton defBtn;
        public PictureBox picIcon;
        private MsgBoxLabel labelText;
        private Panel panel1;
        private Label labelCaption;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Chains to the argument constructor with null, so Init returns early and no buttons exist
		/// until MessageBoxArguments is assigned.
		/// </summary>
		public MessageBoxBase()
			: this(null)
		{
			this.Text = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

            _isVirture = false;

            _border = new Pen(Color.FromArgb(175, 168, 158), 2);
            _buttonArea = new SolidBrush(Color.FromArgb(228, 226, 219));
            _buttonAreaLine = new Pen(Color.FromArgb(217, 216, 212), 1);
		}

		public MessageBoxBase(MessageBoxArgument args)
		{
			InitializeComponent();

            labelText.Font = new Font("gulim", 9f);

			this.Text = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            // Runs Init, so it must come after InitializeComponent: Init writes to labelText,
            // labelCaption and picIcon.
            this.MessageBoxArguments = args;

            _isVirture = false;

            _border = new Pen(Color.FromArgb(175, 168, 158), 2);
            _buttonArea = new SolidBrush(Color.FromArgb(228, 226, 219));
            _buttonAreaLine = new Pen(Color.FromArgb(217, 216, 212), 1);
		}

        public MessageBoxBase(MessageBoxArgument args,bool isVirture)
        {
            InitializeComponent();

            labelText.Font = new Font("gulim", 9f);

            this.Text = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            this.MessageBoxArguments = args;

            _isVirture = isVirture;

            _border = new Pen(Color.FromArgb(175, 168, 158), 2);
            _buttonArea = new SolidBrush(Color.FromArgb(228, 226, 219));
            _buttonAreaLine = new Pen(Color.FromArgb(217, 216, 212), 1);
        }

		private void Init()
		{
            if (_argument == null)
            {
                return;
            }

            labelText.Text = _argument.Text;
            labelCaption.Text = _argument.Caption;

            labelText.Title_Color = _argument.Title_Color;
            labelText.Title_Message = _argument.Message_Color;

            // When the measured message height reaches the label's height, the label grows to that
            // height plus 10 pixels; it is never shrunk below the designer's 72.
            float margin = labelText.MessageHeight;

            if (margin >= labelText.Height)
            {
                labelText.Height = (int)margin + 10;
            }
            string tempstring = _argument.Text;

            // Width estimate of 12 pixels per character of the longest line, never below the
            // designer width of 286; for example, a 30-character line gives 360.
            int width = 286; 

            string[] lines = tempstring.Split(new char[1] { '\n' });

            for (int i = 0; i < lines.Length; i++)
            {
                if ((lines[i].Length * 12) > width)
                {
                    width = (lines[i].Length * 12);
                }
            }

            labelText.Width = width;

            button1 = _argument.Button1;
            button2 = _argument.Button2;
            button3 = _argument.Button3;

            this.Controls.Add(button1);
            this.Controls.Add(button2);
            this.Controls.Add(button3);

            // The form grows by whatever the label gained over its base size of 286×72. A label
            // 360 wide and 100 high gives a form 474 wide (400+74) and 188 high (160+28).
            int targetHeight = 160;
            if (labelText.Height > 72)
            {
                targetHeight += labelText.Height - 72;
            }

            this.Height = targetHeight;

            int targetWidth = 400;
            if (labelText.Width > 286 )
            {
                targetWidth += labelText.Width - 286;
            }

            this.Width = targetWidth;

            // Centers a row of ButtonCount buttons, each 75 wide with 10-pixel gaps, 34 pixels
            // above the bottom; button2 and button3 follow at steps of 85. With 2 buttons on a
            // 400-wide form the row spans 160, so button1 is at x 120 and button2 at x 205.
            button1.Location = new Point((this.Width - (_argument.ButtonCount * 75 + 10 * (_argument.ButtonCount - 1))) / 2, this.Height - 34);
            button2.Location = new Point((this.Width - (_argument.ButtonCount * 75 + 10 * (_argument.ButtonCount - 1))) / 2 + 85, this.Height - 34);
            button3.Location = new Point((this.Width - (_argument.ButtonCount * 75 + 10 * (_argument.ButtonCount - 1))) / 2 + 170, this.Height - 34);

            // MsgBoxIcon.None hides the picture box; each other listed icon loads its matching
            // image, and an unlisted value leaves picIcon as it is.
            switch (_argument.MessageBox_Icon)
            {
                case MsgBoxIcon.Error:
                    this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.ms_Error_A);
                    break;
                case MsgBoxIcon.Information:
                    this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.ms_Info_A);
                    break;
                case MsgBoxIcon.None:
                    this.picIcon.Visible = false;
                    break;
                case MsgBoxIcon.Question:
                    this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.ms_Question_A);
                    break;
                case MsgBoxIcon.Warning:
                    this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.ms_Warning_A);
                    break;
                default:
                    break;
            }
            // Applied before the form is shown; OnShown may still move it.
            this.StartPosition = _argument.Position;

			this.defBtn = _argument.DefBtn;
            // Load checks btnCnt before it selects button2 or button3.
            this.btnCnt = _argument.ButtonCount;
            this._TopImgCenter = MelraliaGraphics.GetImage(ImageEnum.TITLE_CENTER);
		}

        /// <summary>
        /// Stays at one button until Init copies the argument's count.
        /// </summary>
        int btnCnt = 1;

        protected override void OnShown(EventArgs e)
        {
            // Toggling TopMost brings the window to the front without leaving it always on top.
            this.TopMost = true;
            this.TopMost = false;

            // Manual centering runs when the repository's Platform value under that path equals
            // "2" or when the constructor flag was set; the using block disposes the Repository.
            bool isVirtualization = false;
            using (Repository repo = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A"))
            {
                if (repo != null)
                {
                    isVirtualization = (repo.Get("Melralia/Digital/Install/iPlus", "Platform", null) == "2");
                }
            }

            if (isVirtualization || _isVirture)
			{
                FormCollection f = System.Windows.Forms.Application.OpenForms;
                if (f.Count > 0)
                {
                    // Centers over the first open form unless the argument names a ParentForm. A
                    // parent at (100,100) with an 800×600 client area and a 400×160 box gives
                    // (100+400-200, 100+300-80) = (300, 320).
                    Form baseForm = f[0];

                    if (_argument.ParentForm != null)
                    {
                        baseForm = _argument.ParentForm;
                    }

                    int xWidth = this.ClientRectangle.Width;
                    int yHeight = this.ClientRectangle.Height;

                    int vx = (baseForm.ClientRectangle.Width / 2);
                    int xX = baseForm.Location.X + vx;
                    xX = xX - (xWidth / 2);

                    int vy = (baseForm.ClientRectangle.Height / 2);
                    int xY = baseForm.Location.Y + vy;
                    xY = xY - (yHeight / 2);

                    this.Location = new Point(xX, xY);
                }
            }

            base.OnShown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The separator line sits 44 pixels above the bottom and the filled strip starts one
            // pixel below it, behind the buttons placed 34 pixels up; the border is drawn last so
            // it stays on top.
            e.Graphics.DrawLine(_buttonAreaLine, 2, this.Height - 2 - 42, this.Width - 2, this.Height - 2 - 42);
            e.Graphics.FillRectangle(_buttonArea, 2, this.Height - 2 - 41, this.Width - 2, this.Height - 2);

            e.Graphics.DrawRectangle(_border, new Rectangle(1, 1, this.Width - 2, this.Height - 2));

            base.OnPaint(e);
        }

		private void MsgBoxBase_Load(object sender, EventArgs e)
		{
			// Paired with LeaveThreadModal in MsgBoxBase_FormClosed for the same thread.
			Progress.EnterThreadModal(System.Threading.Thread.CurrentThread);

			// 창이 뜨는 즉시 앞으로 나오게...
			this.TopMost = true;
			this.TopMost = false;

			// A default of Button2 or Button3 falls back to button1 when btnCnt shows that button
			// is not in use; any other value selects button1.
			switch (defBtn)
			{
				case SydaZaMessageBoxDefaultButton.Button1:
					this.button1.Select();
					break;
				case SydaZaMessageBoxDefaultButton.Button2:
                    if(btnCnt > 1)
					    this.button2.Select();
                    else
                        this.button1.Select();
					break;
				case SydaZaMessageBoxDefaultButton.Button3:
					if (btnCnt > 2)
						this.button3.Select();
					else
						this.button1.Select();
					break;
				default:
					this.button1.Select();
					break;
			}

			// Key 이벤트 처리
			this.button1.KeyDown += new DzKeyEventHandler(button_KeyDown);
			this.button2.KeyDown += new DzKeyEventHandler(button_KeyDown);
			this.button3.KeyDown += new DzKeyEventHandler(button_KeyDown);

            this.button1.Click += new DzMouseEventHandler(button_Click);
            this.button2.Click += new DzMouseEventHandler(button_Click);
            this.button3.Click += new DzMouseEventHandler(button_Click);

            // The same three drag handlers go on the form and on each child that covers it, so the
            // borderless box can be dragged from any of them.
            this.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            this.panel1.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            this.labelCaption.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.labelCaption.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.labelCaption.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            this.picIcon.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.picIcon.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.picIcon.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            this.labelText.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.labelText.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.labelText.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);
		}

        void MsgBoxBase_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_mousePoint = Point.Empty;
            }
        }

        void MsgBoxBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_mousePoint == Point.Empty)
                return;

            // Moves the form by the cursor's offset from the press point. Both points are measured
            // in the pressed control's coordinates, so the offset also holds when a child control
            // was pressed.
            Point p = new Point((this.Left + e.X - m_mousePoint.X), (this.Top + e.Y - m_mousePoint.Y));

            this.Location = p;
        }

        void MsgBoxBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_mousePoint = new Point(e.X, e.Y);
            }
        }

		void button_KeyDown(object sender, KeyEventArgs e)
		{
			SydaZaButton button = (SydaZaButton)sender;
			// Only a bare Enter counts; setting DialogResult on a form shown with ShowDialog
			// closes it with that button's result.
			if (e.KeyData == Keys.Enter)
			{
				DialogResult = button.DialogResult;
				e.Handled = true;
			}
		}

        void button_Click(object sender,EventArgs e)
        {
            // The as cast yields null when the sender is not a SydaZaButton.
            if(this.ButtonClickCallBack != null)
                ButtonClickCallBack(sender as Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton, this.ButtonClickCallBackArgument);
        }

		protected override bool ProcessKeyEventArgs(ref Message m)
		{
			return base.ProcessKeyEventArgs(ref m);
		}

		private void MsgBoxBase_KeyDown(object sender, KeyEventArgs e)
		{
			// Runs before the child controls see the key because InitializeComponent sets
			// KeyPreview; it copies the message text only, not the caption.
			if (e.Control && e.KeyCode == Keys.C)
				Clipboard.SetText(labelText.Text);
		}

		private void MsgBoxBase_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Balances the EnterThreadModal call made in Load.
			Progress.LeaveThreadModal(System.Threading.Thread.CurrentThread);
		}

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 400×160 client area, a 72×72 icon at (21,42) and a 286×72 message
        /// label at (93,42). Init's constants 400, 160, 286 and 72 are these base sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxBase));
            this.picIcon = new PictureBox();
            this.labelText = new MsgBoxLabel(this.components);
            this.panel1 = new Panel();
            this.labelCaption = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.BackColor = Color.Transparent;
            this.picIcon.Location = new Point(21, 42);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(72, 72);
            this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // labelText
            // 
            this.labelText.Caption = "";
            this.labelText.ForeColor = Color.Black;
            this.labelText.Location = new Point(93, 42);
            this.labelText.Margin = new Padding(0);
            this.labelText.Message = "";
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(286, 72);
            this.labelText.TabIndex = 1;
            this.labelText.TextAlign = ContentAlignment.MiddleLeft;
            this.labelText.Title_Color = Color.Black;
            this.labelText.Title_Message = Color.Black;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackgroundImage = (Image)resources.GetObject("panel1.BackgroundImage");
            this.panel1.Controls.Add(this.labelCaption);
            this.panel1.Location = new Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(396, 26);
            this.panel1.TabIndex = 2;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.BackColor = Color.Transparent;
            this.labelCaption.Font = new Font("굴림체", 9f);
            this.labelCaption.ForeColor = Color.White;
            this.labelCaption.Location = new Point(10, 7);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new Size(47, 12);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Caption";
            // 
            // MessageBoxBase
            // 
            this.AutoScaleDimensions = new SizeF(7f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(250, 250, 246);
            this.ClientSize = new Size(400, 160);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.picIcon);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MsgBoxBase";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "MessageBoxBase";
            this.FormClosed += new FormClosedEventHandler(this.MsgBoxBase_FormClosed);
            this.Load += new EventHandler(this.MsgBoxBase_Load);
            this.KeyDown += new KeyEventHandler(this.MsgBoxBase_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}

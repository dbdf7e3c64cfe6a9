/*
 * Shows a borderless message dialog whose text, caption, icon, buttons and placement come from a
 * MsgBoxArgument. Assigning the argument runs Init, which fills the labels, grows the label and
 * form to fit the text, adds the argument's buttons along the bottom and picks the icon. Load
 * gives the default button focus and attaches button and drag handlers. OnShown may recenter the
 * box over a parent form. Load and FormClosed bracket the box's lifetime with
 * Progress.EnterThreadModal and LeaveThreadModal for the current thread.
 */
namespace Melralia.Common.Windows.Forms
{
	using System;
	using System.Drawing;

	using System.Windows.Forms;

	using Melralia.Fuzzy.Windows.Drawing;
	using Melralia.Fuzzy.Windows.Resources.Controls;
	
	using Melralia.Digital.SystemRepository;

	using Melralia.Digital.Diagnostics;
	
	public class SpMsgBoxBase : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox picIcon;
        private MsgBoxLabel labelText;
        private System.Windows.Forms.Panel panel_Edge_Pattern_Top;
        private System.Windows.Forms.Label labelCaption;

        /// <summary>
        /// When true, OnShown centers the box over a parent form whatever the stored platform value
        /// is.
        /// </summary>
        private bool _isVirture;
        /// <summary>
        /// Mouse position where a left-button drag started, relative to the pressed control;
        /// Point.Empty means no drag is in progress.
        /// </summary>
        private Point m_mousePoint = Point.Empty;
        private MsgBoxArgument _argument;
        private ButtonClickCallBack m_ButtonClickCallBack;
        private object m_ButtonClickCallBackArgument;
        public MsgButton button1, button2, button3 ;
        /// <summary>
        /// btnCnt and defBtn are copied from the argument in Init and read in Load to choose the
        /// focused button.
        /// </summary>
        private int btnCnt = 1;
        private MsgBoxDefaultButton defBtn;
        private Image _TopImgCenter;
        private Image dialogue_bottom_bg;

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpMsgBoxBase));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.labelText = new Melralia.Common.Windows.Forms.MsgBoxLabel(this.components);
            this.panel_Edge_Pattern_Top = new System.Windows.Forms.Panel();
            this.labelCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.panel_Edge_Pattern_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Location = new System.Drawing.Point(21, 42);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(72, 72);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // labelText
            // 
            this.labelText.Caption = "";
            this.labelText.ForeColor = System.Drawing.Color.Black;
            this.labelText.Location = new System.Drawing.Point(93, 42);
            this.labelText.Margin = new System.Windows.Forms.Padding(0);
            this.labelText.Message = "";
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(286, 72);
            this.labelText.TabIndex = 1;
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelText.Title_Color = System.Drawing.Color.Black;
            this.labelText.Title_Message = System.Drawing.Color.Black;
            // 
            // panel_Edge_Pattern_Top
            // 
            this.panel_Edge_Pattern_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Edge_Pattern_Top.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Edge_Pattern_Top.BackgroundImage")));
            this.panel_Edge_Pattern_Top.Controls.Add(this.labelCaption);
            this.panel_Edge_Pattern_Top.Location = new System.Drawing.Point(2, 2);
            this.panel_Edge_Pattern_Top.Name = "panel_Edge_Pattern_Top";
            this.panel_Edge_Pattern_Top.Size = new System.Drawing.Size(396, 26);
            this.panel_Edge_Pattern_Top.TabIndex = 2;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.BackColor = System.Drawing.Color.Transparent;
            this.labelCaption.Font = new System.Drawing.Font("굴림체", 9F);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(10, 7);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(47, 12);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Caption";
            // 
            // SpMsgBoxBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.panel_Edge_Pattern_Top);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.picIcon);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SpMsgBoxBase";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "MessageBoxBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MsgBoxBase_FormClosed);
            this.Load += new System.EventHandler(this.MsgBoxBase_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MsgBoxBase_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.panel_Edge_Pattern_Top.ResumeLayout(false);
            this.panel_Edge_Pattern_Top.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Setting this runs Init at once, so InitializeComponent must already have created the
        /// labels, which is why the constructors call it first. A null value leaves the designer
        /// layout unchanged.
        /// </summary>
        public MsgBoxArgument MessageBoxArguments
        {
            set
            {
                _argument = value;
                Init();
            }
        }


        /// <summary>
        /// Called from each button's Click with the clicked button and ButtonClickCallBackArgument;
        /// when null, clicks do nothing here.
        /// </summary>
        public ButtonClickCallBack ButtonClickCallBack
        {
            get
            {
                return m_ButtonClickCallBack;
            }
            set
            {
                m_ButtonClickCallBack = value;
            }
        }

        public object ButtonClickCallBackArgument
        {
            get
            {
                return m_ButtonClickCallBackArgument;
            }
            set
            {
                m_ButtonClickCallBackArgument = value;
            }
        }
        #region Construct
        public SpMsgBoxBase()
            :this(null)
		{
            InitializeBox(false);
		}

		public SpMsgBoxBase(MsgBoxArgument args)
		{
			InitializeComponent();
			this.labelText.Font = new Font("gulim", 9);
			MessageBoxArguments = args;
            InitializeBox(false);
		}

        public SpMsgBoxBase(MsgBoxArgument args, bool isVirture)
        {
            InitializeComponent();
            MessageBoxArguments = args;
            InitializeBox(isVirture);

        }

        #endregion

        /// <summary>
        /// Uses the executable's file name without extension as the window text and loads the
        /// caption-bar background from the shared graphics store.
        /// </summary>
        private void InitializeBox(bool virtu)
        {
            this.labelText.Font = new Font("굴림체", 9);
            this.Text = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            this._isVirture = virtu;

            this._TopImgCenter = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.frame_top_bg_center);
            this.dialogue_bottom_bg = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.dialogue_bottom_bg);
            
            this.panel_Edge_Pattern_Top.BackgroundImage = this._TopImgCenter;
        }

        private void Init()
        {
            if (_argument != null)
            {
                this.labelText.Text = _argument.Text;
                this.labelCaption.Text = _argument.Caption;
                this.labelText.Title_Color = _argument.Title_Color;
                this.labelText.Title_Message = _argument.Message_Color;

                // When the measured text height reaches the label height, the label grows to that
                // height plus 10, e.g. 90 becomes 100.
                float westHeight = this.labelText.MessageHeight;
                if (westHeight >= this.labelText.Height)
                {
                    this.labelText.Height = (int)westHeight + 10;
                }

                // Width is estimated at 12 pixels per character of the longest line, never below
                // the designer 286; a 30-character line gives 360. Text must be non-null because
                // it is split here.
                string wStr = _argument.Text;
                string[] wString = wStr.Split('\n');
                int wLength = 286;
                for (int i = 0; i < wString.Length; i++)
                {
                    if (wString[i].Length * 12 > wLength)
                        wLength = wString[i].Length * 12;
                }
                this.labelText.Width = wLength;

                button1 = _argument.Button1;
                button2 = _argument.Button2;
                button3 = _argument.Button3;

                this.Controls.Add(button1);
                this.Controls.Add(button2);
                this.Controls.Add(button3);


                // The form grows by exactly as much as the label did: a 100-tall label makes the
                // form 188 tall, and a 360-wide label makes it 474 wide.
                int height = 160;

                if (this.labelText.Height > 72)
                {
                    height += this.labelText.Height - 72;
                }

                this.Height = height;

                int width = 400;
                if (this.labelText.Width > 286)
                {
                    width += this.labelText.Width - 286;
                }

                this.Width = width;
                // The row of ButtonCount buttons, 75 wide with 10 between, is centered, and each
                // next button sits 85 further right; two buttons on a 400-wide form form a
                // 160-wide row, so button1 is at x 120 and button2 at 205, 34 above the bottom.
                this.button1.Location = new Point((this.Width - (_argument.ButtonCount * 75 + (10 * (_argument.ButtonCount - 1)))) / 2, this.Height - 34);
                this.button2.Location = new Point((this.Width - (_argument.ButtonCount * 75 + (10 * (_argument.ButtonCount - 1)))) / 2 + 85, this.Height - 34);
                this.button3.Location = new Point((this.Width - (_argument.ButtonCount * 75 + (10 * (_argument.ButtonCount - 1)))) / 2 + (85 * 2), this.Height - 34);
                
                // None hides the picture box; a value not listed keeps the designer image.
                switch (_argument.MessageBox_Icon)
                {
                    case MsgBoxIcon.Error:
                        this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MU_Common_32_Error);
                        break;
                    case MsgBoxIcon.Information:
                        this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MU_Common_32_Info);
                        break;
                    case MsgBoxIcon.None:
                        this.picIcon.Visible = false;
                        break;
                    case MsgBoxIcon.Question:
                        this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MU_Common_32_Quest);
                        break;
                    case MsgBoxIcon.Warning:
                        this.picIcon.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MU_Common_32_Alarm);
                        break;
                }

                this.StartPosition = this._argument.Position;

                this.defBtn = this._argument.DefBtn;
                this.btnCnt = this._argument.ButtonCount;
            }
        }


        protected override void OnShown(EventArgs e)
        {
            // Switching TopMost on and off brings the box in front of other windows without
            // leaving it pinned there.
            this.TopMost = true;
            this.TopMost = false;

            bool isPlus = false;

            // A stored value of "2" turns on centering over a parent, as does the flag passed to
            // the constructor.
            using (Repository repository = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.RegistryHive))
            {
                isPlus = "2" == repository.Get("Melralia/Digital/Install/iPlus", "Platform", null);
            }

            if (isPlus || this._isVirture)
            {
                FormCollection forms = Application.OpenForms;
                if (forms.Count > 0)
                {
                    // The parent defaults to the first open form and is replaced by the argument's
                    // ParentForm when one is given.
                    Form parent = forms[0];

                    if (this._argument != null && this._argument.ParentForm != null)
                    {
                        parent = this._argument.ParentForm;
                    }

                    // Half the parent's client size is added to its screen position, then half the
                    // box's size is subtracted: a parent at (100, 50) with an 800 by 600 client
                    // area and a 400 by 160 box gives (300, 270).
                    int width = this.ClientRectangle.Width;
                    int height = this.ClientRectangle.Height;
                    int x = parent.ClientRectangle.Width / 2;
                    x += parent.Location.X;
                    x -= width / 2;
                    int y = parent.ClientRectangle.Height / 2;
                    y += parent.Location.Y;
                    y -= height / 2;
                    this.Location = new Point(x, y);
                }
            }

            base.OnShown(e);
        }

        /// <summary>
        /// Draws a separator 45 and 44 pixels above the bottom, fills the footer below it, then the
        /// outer border; on a 160-tall form the lines fall at y 115 and 116, above the buttons at y
        /// 126.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(198, 198, 205), 1))
            {
                e.Graphics.DrawLine(pen, 2, this.Height - 2 - 43, this.Width - 2, this.Height - 2 - 43);
            }

            using (Pen pen = new Pen(Color.FromArgb(255, 255, 255), 1))
            {
                e.Graphics.DrawLine(pen, 2, this.Height - 2 - 42, this.Width - 2, this.Height - 2 - 42);
            }

            using (Brush brush = new SolidBrush(Color.FromArgb(241, 241, 240)))
            {
                e.Graphics.FillRectangle(brush, 2, this.Height - 2 - 41, this.Width - 2, this.Height - 2);
            }

			using (Pen pen = new Pen(Color.FromArgb(78, 92, 119), 2))
			{
                e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
			}

            base.OnPaint(e);
        }

        #region SpMsgBoxBase Events

        private void MsgBoxBase_Load(object sender, System.EventArgs e)
		{
            // Undone by LeaveThreadModal in MsgBoxBase_FormClosed.
            Progress.EnterThreadModal(System.Threading.Thread.CurrentThread);

			// 전체 메세지 박스를 보여주기 위해서 강제로 포커스를 최상에 올림.
			this.TopMost = true;
            this.TopMost = false;

			// Button2 or Button3 only applies when at least that many buttons are counted;
			// otherwise, and for any other value, button1 gets focus.
			switch(this.defBtn)
			{
				case MsgBoxDefaultButton.Button1:
                    this.button1.Select();
					break;
				case MsgBoxDefaultButton.Button2:
					if (btnCnt > 1)
                        this.button2.Select();
					else
                        this.button1.Select();
					break;
				case MsgBoxDefaultButton.Button3:
					if (btnCnt > 2)
                        this.button3.Select();
					else
                        this.button1.Select();
					break;
				default:
                    this.button1.Select();
					break;
			}

            button1.KeyDown += new KeyEventHandler(button_KeyDown);
            button2.KeyDown += new KeyEventHandler(button_KeyDown);
            button3.KeyDown += new KeyEventHandler(button_KeyDown);

            button1.Click += new System.EventHandler(this.button_Click);
            button2.Click += new System.EventHandler(this.button_Click);
            button3.Click += new System.EventHandler(this.button_Click);

            // Drag handlers go on the form and each child control, so pressing anywhere on the box
            // starts a drag.
            this.MouseDown += new MouseEventHandler(this.MsgBoxBase_MouseDown);
            this.MouseMove += new MouseEventHandler(this.MsgBoxBase_MouseMove);
            this.MouseUp +=new MouseEventHandler(MsgBoxBase_MouseUp);

            panel_Edge_Pattern_Top.MouseDown += new MouseEventHandler(this.MsgBoxBase_MouseDown);
            panel_Edge_Pattern_Top.MouseMove += new MouseEventHandler(this.MsgBoxBase_MouseMove);
            panel_Edge_Pattern_Top.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);       

            labelCaption.MouseDown += new MouseEventHandler(this.MsgBoxBase_MouseDown);
            labelCaption.MouseMove += new MouseEventHandler(this.MsgBoxBase_MouseMove);
            labelCaption.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            picIcon.MouseDown += new MouseEventHandler(this.MsgBoxBase_MouseDown);
            picIcon.MouseMove += new MouseEventHandler(this.MsgBoxBase_MouseMove);
            picIcon.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            labelText.MouseDown += new MouseEventHandler(this.MsgBoxBase_MouseDown);
            labelText.MouseMove += new MouseEventHandler(this.MsgBoxBase_MouseMove);
            labelText.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp); 
		}

		#endregion	

        #region 타이틀바Drag

        private void MsgBoxBase_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            this.m_mousePoint = Point.Empty;
        }

        /// <summary>
        /// Both e.X and m_mousePoint are relative to the pressed control, which moves with the
        /// form, so their difference is the pointer's travel. A press at exactly (0,0) leaves
        /// m_mousePoint empty and starts no drag.
        /// </summary>
        private void MsgBoxBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_mousePoint == Point.Empty) return;
            Point p = new Point(this.Left + e.X - m_mousePoint.X, this.Top + e.Y - m_mousePoint.Y);
            this.Location = p;
        }

        private void MsgBoxBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            this.m_mousePoint = new Point(e.X, e.Y);
        }

        #endregion

        /// <summary>
        /// Enter sets the form's DialogResult to the focused button's result, which closes the box
        /// when shown modally. Sender is cast directly, so it must be a MsgButton.
        /// </summary>
        private void button_KeyDown(object sender, KeyEventArgs e)
        {
            MsgButton but = (MsgButton)sender;
            if (e.KeyData == Keys.Return)
            {
                this.DialogResult = but.DialogResult;
                e.Handled = true;
            }
        }

        void button_Click(object sender, EventArgs e)
        {
            if (m_ButtonClickCallBack != null)
            {
                m_ButtonClickCallBack(sender as MsgButton, m_ButtonClickCallBackArgument);
            }
        }

        //CTRL + C 처리 한글자판쪽에서 반응 안됨
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            return base.ProcessKeyEventArgs(ref m);
        }

        //CTRL + C 처리 한글자판쪽에서 반응 안됨
        private void MsgBoxBase_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this sees Ctrl+C even while a button has focus; clipboard
            // failures are ignored.
            if (e.Control && e.KeyCode == Keys.C)
            {
                try
                {
                    Clipboard.SetText(this.labelText.Text);
                }
                catch { }
            }
        }

        private void MsgBoxBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            Progress.LeaveThreadModal(System.Threading.Thread.CurrentThread);
        }
    }
}

/*
 * A borderless, custom-drawn message box form that sizes itself to its message and places up to
 * three buttons. Assigning a MsgBoxArgument runs Init, which copies the text, caption, colours,
 * icon, buttons and default-button choice onto the form and computes its size. InitializeBox then
 * creates the pens, brushes and images that OnPaint uses for the border and the button strip. On
 * Load the default button is focused, and button, key and drag handlers are attached. Button
 * clicks go to an optional callback. OnShown may re-centre the box over a parent form, depending
 * on a registry value or the constructor flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Digital.Diagnostics;
using Melralia.Digital.SystemRepository;
using DR = Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Resources.Controls;

namespace Melralia.Common.Windows.Forms
{
    public class SbMsgBoxBase : Form
    {
        #region Field

        /// <summary>
        /// When true, OnShown centres the box over a parent form even if the registry check fails.
        /// </summary>
        bool _isVirture;

        Pen _border;
        Pen _buttonAreaLine1, _buttonAreaLine2;
        Brush _buttonArea;

        /// <summary>
        /// Settings for the box; stays null with the parameterless constructor, in which case Init
        /// leaves the designer defaults in place.
        /// </summary>
        MsgBoxArgument _argument;

        private ButtonClickCallBack m_ButtonClickCallBack = null;
        private Object m_ButtonClickCallBackArgument = null;
        
        /// <summary>
        /// Where the left button was pressed, in the pressed control's coordinates; Point.Empty
        /// means no drag is in progress.
        /// </summary>
        Point m_mousePoint = Point.Empty;

        /// <summary>
        /// Placeholder buttons that Init replaces with the argument's own buttons; the Load
        /// handlers attach to whichever instances are held at that time.
        /// </summary>
        public MsgButton button1 = new MsgButton();
        public MsgButton button2 = new MsgButton();
        public MsgButton button3 = new MsgButton();

        /// <summary>
        /// Copied from the argument by Init so that the Load handler can choose the focused button.
        /// </summary>
        MsgBoxDefaultButton defBtn;
        int btnCnt = 1;
        #endregion Field

        #region Property

        /// <summary>
        /// Write-only property; each assignment runs Init again with the new argument.
        /// </summary>
        public MsgBoxArgument MessageBoxArguments
        {
            set
            {
                _argument = value;
                this.Init();
            }
        }
        public ButtonClickCallBack ButtonClickCallBack
        {
            get
            {
                return this.m_ButtonClickCallBack;
            }
            set
            {
                this.m_ButtonClickCallBack = value;
            }
        }
        public Object ButtonClickCallBackArgument
        {
            get
            {
                return this.m_ButtonClickCallBackArgument;
            }
            set
            {
                this.m_ButtonClickCallBackArgument = value;
            }
        }

        Image _TopImgCenter;
        Image dialogue_bottom_bg;
        #endregion Property

        #region Constructor
        /// <summary>
        /// Passes null on, so Init does nothing and the form keeps its designer size of 400 by 160.
        /// </summary>
        public SbMsgBoxBase()
            : this(null)
        {
            this.InitializeBox();
        }

        public SbMsgBoxBase(MsgBoxArgument args)
        {
            InitializeComponent();

            labelText.Font = new Font("gulim", 9);

            // Init runs here through the setter, before InitializeBox has created the pens and
            // images.
            this.MessageBoxArguments = args;

            InitializeBox();
        }
        
        public SbMsgBoxBase(MsgBoxArgument args, bool isVirture)
        {
            InitializeComponent();

            this.MessageBoxArguments = args;

            InitializeBox(isVirture);
        }
        #endregion Constructor

        #region Method

        private void InitializeBox()
        {
            this.InitializeBox(false);
        }

        /// <summary>
        /// Creates the drawing resources that OnPaint needs; it must run before the first paint, or
        /// OnPaint would use null pens and images.
        /// </summary>
        private void InitializeBox(bool virtu)
        {
            labelText.Font = new Font("굴림체", 9);

            // The form has no border, so this text is not drawn on the form; the visible title
            // comes from labelCaption.
            this.Text = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            this._isVirture = virtu;

            _border = new Pen(Color.FromArgb(78, 92, 119), 2);
            _buttonArea = new SolidBrush(Color.FromArgb(241, 241, 240));
            _buttonAreaLine1 = new Pen(Color.FromArgb(198, 198, 205), 1);
            _buttonAreaLine2 = new Pen(Color.FromArgb(255, 255, 255), 1);

            _TopImgCenter = DR.MelraliaGraphics.GetImage(DR.ImageEnum.DialogueTopImageCenterBg);
            dialogue_bottom_bg = DR.MelraliaGraphics.GetImage(DR.ImageEnum.dialogue_bottom_bg);

            panel_Edge_Pattern_Top.BackgroundImage = _TopImgCenter;
        }

        /// <summary>
        /// Sizes the form from the message, with a base of 400 by 160 that matches a 286 by 72 text
        /// label. It then places the buttons centred along the bottom strip and selects the icon.
        /// </summary>
        private void Init()
        {
            if (_argument != null)
            {
                labelText.Text = _argument.Text;
                labelCaption.Text = _argument.Caption;

                labelText.Title_Color = _argument.Title_Color;
                labelText.Title_Message = _argument.Message_Color;

                float mh = labelText.MessageHeight;
                // Grows the label when the measured text fills it. For example, a MessageHeight of
                // 90.5 with a height of 72 gives 100.
                if (mh >= this.labelText.Height)
                {
                    this.labelText.Height = (int)mh + 10;
                }

                // Estimates the width at 12 pixels per character of the longest line, never less
                // than 286. A 30-character line gives 360.
                string[] lines = _argument.Text.Split('\n');
                int textWidth = 286;
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].Length * 12 > textWidth)
                    {
                        textWidth = lines[i].Length * 12;
                    }
                }
                this.labelText.Width = textWidth;

                // Extra label size is added to the form one for one. For example, a label 100 high
                // and 360 wide gives a form of 188 by 474.
                this.Height = 160;
                if (labelText.Height > 72)
                {
                    this.Height = 160 + (labelText.Height - 72);
                }

                this.Width = 400;
                if (labelText.Width > 286)
                {
                    this.Width = 400 + (labelText.Width - 286);
                }

                button1 = _argument.Button1;
                button2 = _argument.Button2;
                button3 = _argument.Button3;

                this.Controls.Add(button1);
                this.Controls.Add(button2);
                this.Controls.Add(button3);

                // Centres a row of ButtonCount 75-wide buttons with 10-pixel gaps. For two buttons
                // on a width of 400, the row is 160 wide, so button1 sits at x 120 and button2 at
                // x 205. Every button sits at Height - 34, and button3 is positioned even when it
                // is not counted.
                button1.Location = new Point(((this.Width - (_argument.ButtonCount * 75 + 10 * (_argument.ButtonCount - 1))) / 2), this.Height - 34);
                button2.Location = new Point(((this.Width - (_argument.ButtonCount * 75 + 10 * (_argument.ButtonCount - 1))) / 2) + 85, this.Height - 34);
                button3.Location = new Point(((this.Width - (_argument.ButtonCount * 75 + 10 * (_argument.ButtonCount - 1))) / 2) + 170, this.Height - 34);

                switch (_argument.MessageBox_Icon)
                {
                    case MsgBoxIcon.Error:
                        this.picIcon.Image = global::Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(global::Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MessageboxError);
                        break;
                    case MsgBoxIcon.Information:
                        this.picIcon.Image = global::Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(global::Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MessageboxInformation);
                        break;
                    // With no icon the picture box is hidden; in every other case it keeps its
                    // visibility and only the image changes.
                    case MsgBoxIcon.None:
                        this.picIcon.Visible = false;
                        break;
                    case MsgBoxIcon.Question:
                        this.picIcon.Image = global::Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(global::Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MessageboxQuestion);
                        break;
                    case MsgBoxIcon.Warning:
                        this.picIcon.Image = global::Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(global::Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.MessageboxWarning);
                        break;
                }

                this.StartPosition = _argument.Position;

                defBtn = _argument.DefBtn;
                this.btnCnt = _argument.ButtonCount;
            }
        }

        /// <summary>
        /// Switching TopMost on and off raises the box to the front without leaving it always on
        /// top.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            this.TopMost = true;
            this.TopMost = false;

            bool isSubApp = false;
            using (Repository rep = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.REG_LOCAL))
            {
                // The box is treated as belonging to a sub-application when the stored Platform
                // value equals "2". A missing value, with null as the default, leaves this false.
                isSubApp = "2" == rep.Get("Melralia/Digital/Install/iPlus", "Platform", null);
            }

            if (isSubApp || _isVirture)
            {
                FormCollection forms = System.Windows.Forms.Application.OpenForms;
                if (forms.Count > 0)
                {
                    // Centres over the first open form, or over the argument's ParentForm when one
                    // is given. For example, a 800 by 600 parent client area at (100, 50) and a
                    // 400 by 160 box give (300, 270). The calculation mixes the parent's client
                    // size with its outer location.
                    Form mForm = forms[0];
                    if (_argument != null && _argument.ParentForm != null)
                    {
                        mForm = _argument.ParentForm;
                    }
                    
                    int w = this.ClientRectangle.Width;
                    int h = this.ClientRectangle.Height;

                    int x = mForm.ClientRectangle.Width / 2;
                    x += mForm.Location.X;
                    x -= w / 2;

                    int y = mForm.ClientRectangle.Height / 2;
                    y += mForm.Location.Y;
                    y -= h / 2;
                    
                    this.Location = new Point(x, y);
                }
            }
            
            base.OnShown(e);
        }

        /// <summary>
        /// Tiles the bottom image across the full width just above the 43-pixel button strip. It
        /// then draws the two separator lines and fills the strip, and finally draws the 2-pixel
        /// border over the edges.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int theight = 0;
            while ((theight) < this.Width)
            {
                e.Graphics.DrawImage(dialogue_bottom_bg, theight, this.Height - 2 - 43 - dialogue_bottom_bg.Height);
                theight = theight + dialogue_bottom_bg.Width;
            }
            e.Graphics.DrawLine(_buttonAreaLine1, 2, this.Height - 2 - 42, this.Width - 2, this.Height - 2 - 42);
            e.Graphics.DrawLine(_buttonAreaLine2, 2, this.Height - 2 - 43, this.Width - 2, this.Height - 2 - 43);
            e.Graphics.FillRectangle(_buttonArea, 2, this.Height - 2 - 41, this.Width - 2, this.Height - 2);
            e.Graphics.DrawRectangle(_border, new Rectangle(1, 1, this.Width - 2, this.Height - 2));

            base.OnPaint(e);
        }

        private void MsgBoxBase_Load(object sender, EventArgs e)
        {
            // Paired with LeaveThreadModal in the FormClosed handler, so the thread is marked
            // modal only while the box exists.
            Melralia.Digital.Diagnostics.Progress.EnterThreadModal(System.Threading.Thread.CurrentThread);

            this.TopMost = true;
            this.TopMost = false;

            // A default button beyond ButtonCount falls back to button1. For example, Button3 with
            // two buttons selects button1.
            switch (defBtn)
            {
                case MsgBoxDefaultButton.Button1:
                    button1.Select();
                    break;
                case MsgBoxDefaultButton.Button2:
                    if (btnCnt > 1)
                    {
                        button2.Select();
                    }
                    else
                    {
                        button1.Select();
                    }
                    break;
                case MsgBoxDefaultButton.Button3:
                    if (btnCnt > 2)
                    {
                        button3.Select();
                    }
                    else
                    {
                        button1.Select();
                    }
                    break;
                default:
                    button1.Select();
                    break;
            }

            this.button1.KeyDown += new KeyEventHandler(button_KeyDown);
            this.button2.KeyDown += new KeyEventHandler(button_KeyDown);
            this.button3.KeyDown += new KeyEventHandler(button_KeyDown);

            this.button1.Click += new EventHandler(button_Click);
            this.button2.Click += new EventHandler(button_Click);
            this.button3.Click += new EventHandler(button_Click);

            // Drag handlers are attached to the form and to every child that covers its surface,
            // so pressing anywhere except a button moves the box.
            this.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);

            this.panel_Edge_Pattern_Top.MouseDown += new MouseEventHandler(MsgBoxBase_MouseDown);
            this.panel_Edge_Pattern_Top.MouseMove += new MouseEventHandler(MsgBoxBase_MouseMove);
            this.panel_Edge_Pattern_Top.MouseUp += new MouseEventHandler(MsgBoxBase_MouseUp);
            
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

        private void MsgBoxBase_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            m_mousePoint = Point.Empty;
        }

        private void MsgBoxBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_mousePoint == Point.Empty)
            {
                return;
            }

            // Moves the form by the cursor's offset from the press point. Because both values are
            // in the sender's coordinates, the point under the cursor stays fixed.
            Point p = new Point(this.Left + e.X - m_mousePoint.X, this.Top + e.Y - m_mousePoint.Y);
            this.Location = p;
        }

        private void MsgBoxBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            m_mousePoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Enter on a button copies that button's DialogResult to the form, which closes a box
        /// shown with ShowDialog. Handled stops the key from being processed again.
        /// </summary>
        private void button_KeyDown(object sender, KeyEventArgs e)
        {
            MsgButton btn = (MsgButton)sender;

            if (e.KeyData == Keys.Return)
            {
                this.DialogResult = btn.DialogResult;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs for every button, passing the clicked button and the stored argument. With no
        /// callback set, a click only does what the button itself does.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (this.m_ButtonClickCallBack != null)
            {
                this.m_ButtonClickCallBack((sender as MsgButton), m_ButtonClickCallBackArgument);
            }
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            return base.ProcessKeyEventArgs(ref m);
        }

        /// <summary>
        /// KeyPreview is on, so Ctrl+C copies the message text from whichever control has focus.
        /// </summary>
        private void MsgBoxBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                System.Windows.Forms.Clipboard.SetText(this.labelText.Text);
            }
        }

        private void MsgBoxBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            Melralia.Digital.Diagnostics.Progress.LeaveThreadModal(System.Threading.Thread.CurrentThread);
        }

        /// <summary>
        /// Only the designer container is disposed here; the pens, brush and images created in
        /// InitializeBox are not released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SbMsgBoxBase));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.labelText = new MsgBoxLabel(this.components);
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

        #endregion

        public System.Windows.Forms.PictureBox picIcon;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The message label; Init reads its MessageHeight to decide how tall the label and the
        /// form must be.
        /// </summary>
        private MsgBoxLabel labelText;
        /// <summary>
        /// The top strip that holds the caption; InitializeBox replaces its background image. It
        /// also acts as a drag handle.
        /// </summary>
        private System.Windows.Forms.Panel panel_Edge_Pattern_Top;
        private System.Windows.Forms.Label labelCaption;


        #endregion 메서드
    }
}

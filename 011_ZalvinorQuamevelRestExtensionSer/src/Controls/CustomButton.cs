/*
 * An image-based button that switches its background picture between normal, hover, disabled and
 * selected images, based on a small status value and the Enabled flag. Mouse enter and leave, and
 * the Selected property, change that status and ask for a repaint. OnPaint then resizes the
 * control to the normal image and picks the matching background. No image switching happens while
 * NormalImage is null, and the selected state is kept through hovering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvinor.Quamevel.Rest.Extension.Service.Controls
{
    /// <summary>
    /// Custom Button
    /// </summary>
    public class CustomButton : UserControl
    {
        private System.ComponentModel.IContainer components;

        private Image _normal;
        private Image _over;
        private Image _disable;
        private Image _selected;

        /// <summary>
        /// Status values are 0 for normal, 1 for hover and 2 for selected; OnPaint reads this to
        /// choose the image.
        /// </summary>
        private int status = 0;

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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// 생성자로  버튼모양
        /// </summary>
        public CustomButton()
        {
            DoubleBuffered = true; //DoubleBuffer On;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            InitializeComponent();

            this.EnabledChanged += new EventHandler(CustomButton_EnabledChanged);
         
            // The images can only be assigned through the properties after construction, so
            // _normal is still null here and sizing is left to OnPaint.
            if (_normal != null)
            {
                Size = new Size(_normal.Width, _normal.Height);
                BackgroundImage = _normal;                
            }

            this.Cursor = Cursors.Hand;
        }

        private void CustomButton_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
                this.Cursor = Cursors.Hand;
            else
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 마우스Enter시 상태변경
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Entering only moves 0 to 1, so a selected button stays selected while hovered;
            // Refresh repaints at once rather than queuing.
            if (status != 2)
                status = 1;
            Refresh();

        }

        /// <summary>
        /// 마우스Leave시 상태변경
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving returns hover to normal but leaves the selected state untouched.
            if (status != 2)
                status = 0;
            Refresh();
        }

        /// <summary>
        /// 상태에 따른 버튼이미지변경
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Sizing happens on every paint, so every state image is shown at the normal image's
            // width and height.
            if (_normal != null)
                Size = new Size(this._normal.Width, this._normal.Height);

            base.OnPaint(e);            
            if (_normal != null)
            {
                // Being disabled outranks selection and hover: a selected, disabled button shows
                // the disabled image.
                if (!this.Enabled)
                    this.BackgroundImage = _disable;
                else if (status == 2)
                    BackgroundImage = _selected;
                else if (status == 0)
                    BackgroundImage = _normal;
                else if (status == 1)
                    BackgroundImage = _over;                                                          
            }
        }

        public Image NormalImage
        {
            get { return _normal; }
            set { _normal = value; }
        }

        public Image OverImage
        {
            get { return _over; }
            set { _over = value; }
        }

        public Image DisableImage
        {
            get { return _disable; }
            set { _disable = value; }
        }

        public Image SelectedImage
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Selected
        /// </summary>
        public bool Selected
        {
            get 
            {
                if(status == 2)
                    return true;
                else
                    return false;
            }
            set
            {
                // The repaint is only queued, so the status set below is already in place when
                // OnPaint runs. Setting false resets to 0 even if the mouse is over the button.
                Invalidate();
                if (value == true)
                {
                    status = 2;
                }
                else
                {
                    status = 0;
                }                
            }
        }                
    }
}

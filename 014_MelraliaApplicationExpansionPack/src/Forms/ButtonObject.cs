using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Melralia.Application.ExpansionPack.Forms
{
    /// <summary>
    /// State of one drawn frame button. MouseStatus and Style pick which image is current, and the
    /// form draws CurrentImage.
    /// </summary>
    public class ButtonObject
    {
        public event EventHandler<EventArgs> OnChanged;
        private MouseStatus mouseStatus = MouseStatus.None;
        private int style = 0;
        public string Key = string.Empty;
        public bool AllowToggle = false;
        public string ToolTip = string.Empty;
        public Image CurrentImage = null;
        public Image ClickImage = null;
        public Image DisableImage = null;
        public Image OverImage = null;
        public Image NormalImage = null;
        public Image[] ClickImages = null;
        public Image[] DisableImages = null;
        public Image[] OverImages = null;
        public bool Visible = true;
        public Image[] NormalImages = null;
        private string _businessID = string.Empty;
        private bool _allowfill = false;
        private bool disabled = false;

        /// <summary>
        /// With 0, the image arrays stay null and only the single-image fields are used. Style and
        /// the array branches of Disabled need a count above 0.
        /// </summary>
        public ButtonObject(int styleCount)
        {
            if (styleCount != 0)
            {
                this.ClickImages = new Image[styleCount];
                this.DisableImages = new Image[styleCount];
                this.OverImages = new Image[styleCount];
                this.NormalImages = new Image[styleCount];
            }
        }

        public string BusinessID
        {
            get
            {
                return _businessID;
            }
            set
            {
                _businessID = value;
            }
        }

        public MouseStatus MouseStatus
        {
            get
            {
                return this.mouseStatus;
            }
            // This does not raise OnChanged, so callers must invalidate the button area
            // themselves.
            set
            {

                if (value == MouseStatus.None)
                    this.CurrentImage = this.NormalImage;
                else if (value == MouseStatus.Move)
                    this.CurrentImage = this.OverImage;
                else if (value == MouseStatus.Click)
                    this.CurrentImage = this.ClickImage;

                this.mouseStatus = value;
            }
        }

        public int Style
        {
            get
            {
                return this.style;
            }
            // The value must be a valid index into the image arrays. The matching set is copied
            // into the single-image fields, and the current image is chosen again for the present
            // mouse state.
            set
            {
                this.style = value;

                this.NormalImage = this.NormalImages[this.style];
                this.ClickImage = this.ClickImages[this.style];
                this.DisableImage = this.DisableImages[this.style];
                this.OverImage = this.OverImages[this.style];


                if (this.MouseStatus == MouseStatus.None)
                    this.CurrentImage = this.NormalImage;
                else if (this.MouseStatus == MouseStatus.Move)
                    this.CurrentImage = this.OverImage;
                else if (this.MouseStatus == MouseStatus.Click)
                    this.CurrentImage = this.ClickImage;


                // Lets the owner repaint right away, for example after maximize swaps the icon.
                if (this.OnChanged != null)
                    this.OnChanged(this, new EventArgs());
            }
        }

        public bool AllowFillMouseOver
        {
            get
            {
                return this._allowfill;
            }
            set
            {
                this._allowfill = value;
            }
        }

        public bool Disabled
        {
            get
            {
                return disabled;
            }
            set
            {
                disabled = value;

                if (value)
                {
                    // Buttons with style arrays take the image for the current style. The others
                    // use the single image.
                    if (this.DisableImages == null)
                        this.CurrentImage = this.DisableImage;
                    else
                        this.CurrentImage = this.DisableImages[this.style];
                }
                else
                {
                    if (this.NormalImages == null)
                        this.CurrentImage = this.NormalImage;
                    else
                        this.CurrentImage = this.NormalImages[this.style];
                }
            }
        }
    }
}

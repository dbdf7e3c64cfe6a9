/*
 * Draws a radio button in the report designer: an on or off image, followed by its text. Changes
 * to Text and Checked through the setters are wrapped in OnlavelPropertyChangeBefore/After unless
 * _initialing is set. Draw selects the image for the current state, sizes Rectangle to fit the
 * image and text, then paints both. Clone copies the state into a fresh instance.
 */
using Melralia.ReportDesigner.Components.Properties;
using System.Drawing;
using Melralia.ReportDesigner.Components.Drawing;
using Localization;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class ControlRadioButton : ControlOptional
    {
        private string _text = string.Empty;
        [LocalizationCategory("CATEGORY_DATA")]
        [System.ComponentModel.Browsable(true)]
        [LocalizationDisplayName("DISPLAYNAME_TEXT")]        
        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                // An unchanged value returns early; while _initialing is true the text is stored
                // with no change calls.
                if (_text != value)
                {
                    if (!_initialing)
                        this.OnlavelPropertyChangeBefore();

                    this._text = value;

                    if (!_initialing)
                        this.OnlavelPropertyChangeAfter();
                }
                
            }
        }
        private Image _checkedImage;
        private Image _unCheckedImage;
        private Image _drawImage;
        private bool _checked;
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_CHECKED")]
        [System.ComponentModel.Browsable(true)]
        public bool Checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                // Nothing happens on an equal value, and the change calls are skipped while
                // _initialing is set.
                if (_checked != value)
                {
                    if (!_initialing)
                        this.OnlavelPropertyChangeBefore();

                    this._checked = value;

                    if (!_initialing)
                        this.OnlavelPropertyChangeAfter();
                }
            }
        }
        public ControlRadioButton()
        {
            this._checkedImage = Resources.btn_radio_on;
            this._unCheckedImage = Resources.btn_radio_off;
            this.imageKey = "049.png";
            this._text = Localization.LocalizationResource.CONTROLRADIOBUTTON_TEXT;
        }
        public ControlRadioButton(float x, float y, float width, float height)
            : this()
        {
            this.SetRectangle(x, y, width, height);
        }
        public ControlRadioButton(DzRectangle rectf)
            : this(rectf.X, rectf.Y, rectf.Width, rectf.Height)
        {
        }

        /// <summary>
        /// Width is the image width plus the text's measured width in the default font, e.g. a
        /// 16-pixel image and 50-pixel text give 66; height is the image height only. Reads
        /// _drawImage, so Draw must set it first.
        /// </summary>
        private void CountRectangle()
        {
           
            Rectangle.Width = _drawImage.Width + 
                TextRenderer.MeasureText(this.Text, SystemFonts.DefaultFont).Width;
            Rectangle.Height = _drawImage.Height;
        }

        public override void Draw(PaintEventArgs e)
        {
            // The image is picked before CountRectangle because that method measures _drawImage.
            if (Checked)
            {
                this._drawImage = _checkedImage;
            }
            else
            {
                this._drawImage = _unCheckedImage;
            }
            this.CountRectangle();
            base.Draw(e);
            // The image is drawn unscaled at the rectangle's top-left, truncated to whole pixels,
            // and the text starts right after it on the same top line.
            e.Graphics.DrawImageUnscaledAndClipped(_drawImage, new Rectangle((int)this.Rectangle.X, (int)this.Rectangle.Y, _drawImage.Width, _drawImage.Height));
            e.Graphics.DrawString(this.Text, SystemFonts.DefaultFont, Brushes.Black,
                    Rectangle.X + _drawImage.Width, Rectangle.Y);
        }

        public override ComponentsObject Clone()
        {
            // The default constructor's values are replaced field by field, skipping the setters
            // so no change calls fire; _drawImage is left for the next Draw.
            ControlRadioButton control = new ControlRadioButton();
            control._checked = this.Checked;
            control._checkedImage = this._checkedImage;
            control._unCheckedImage = this._unCheckedImage;
            control._text = this._text;
            this.FillControlObjectField(control);
            return control;
        }

        public override void Click()
        {   
            // Flips the field directly, so unlike the Checked setter it makes no change calls.
            _checked = !_checked;    
        }
    }
}   

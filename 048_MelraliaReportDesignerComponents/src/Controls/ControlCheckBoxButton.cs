/*
 * Draws a check box in the report designer: an image for the checked or unchecked state, followed
 * by its text. The Text and Checked setters wrap each real change in
 * OnlavelPropertyChangeBefore/After unless _initialing is set. Draw picks the image for the
 * current state, resizes Rectangle to fit the image and text, then paints both. Clone builds a
 * fresh instance and copies the fields across.
 */
using Melralia.ReportDesigner.Components.Properties;
using System.Drawing;
using Melralia.ReportDesigner.Components.Drawing;
using Localization;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class ControlCheckBoxButton : ControlOptional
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
                // An equal value returns early with no change calls; while _initialing is true the
                // new text is stored without them.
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
        [System.ComponentModel.Browsable(true)]
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_CHECKED")]
        public bool Checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                // Same pattern as Text: nothing happens on an equal value, and the change calls
                // are skipped while _initialing is set.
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
        public ControlCheckBoxButton()
        {
            this._checkedImage = Resources.checkbox2_checked;
            this._unCheckedImage = Resources.checkbox2_unchecked;
            this.imageKey = "050-.png";
            this._text = Localization.LocalizationResource.CONTROLCHECKBOX_TEXT;
        }
        public ControlCheckBoxButton(float x, float y, float width, float height)
            : this()
        {
            this.SetRectangle(x, y, width, height);
        }
        public ControlCheckBoxButton(DzRectangle rectf)
            : this(rectf.X, rectf.Y, rectf.Width, rectf.Height)
        {
        }

        /// <summary>
        /// Width is the image width plus the text's measured width in the default font, e.g. a
        /// 16-pixel image and 40-pixel text give 56; height is the image height alone. Needs
        /// _drawImage set, which Draw does first.
        /// </summary>
        private void CountRectangle()
        {            
            Rectangle.Width = _drawImage.Width + 
                TextRenderer.MeasureText(this.Text, SystemFonts.DefaultFont).Width;
            Rectangle.Height = _drawImage.Height;
        }

        public override void Draw(PaintEventArgs e)
        {
            // The image must be chosen before CountRectangle, which reads _drawImage.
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

            // The image is drawn at its own size at the rectangle's top-left, cut to whole pixels,
            // and the text starts just after it on the same top line.
            e.Graphics.DrawImageUnscaledAndClipped(_drawImage, new Rectangle((int)this.Rectangle.X, (int)this.Rectangle.Y, _drawImage.Width, _drawImage.Height));
            e.Graphics.DrawString(this.Text, SystemFonts.DefaultFont, Brushes.Black,
                    Rectangle.X + _drawImage.Width, Rectangle.Y);
        }

        public override ComponentsObject Clone()
        {
            // The default constructor's values are overwritten field by field, skipping the
            // setters so no change calls fire; _drawImage is filled on the next Draw.
            ControlCheckBoxButton control = new ControlCheckBoxButton();
            control._checked = this.Checked;
            control._checkedImage = this._checkedImage;
            control._unCheckedImage = this._unCheckedImage;
            control._text = this._text;
            this.FillControlObjectField(control);
            return control;
        }

        public override void Click()
        {   
            // Writes the field directly, so unlike the Checked setter it makes no change calls.
            _checked = !_checked;    
        }
    }
}

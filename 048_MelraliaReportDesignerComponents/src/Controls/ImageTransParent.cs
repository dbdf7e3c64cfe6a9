/*
 * Holds a transparency setting for an image: a flag that turns it on and the color to treat as
 * transparent, which is white unless set. The property grid edits both through localized display
 * names. XML serialization skips the Color property and writes the color as an HTML string through
 * TransParentColorHTML. Value equality, the operator overloads and Clone let callers compare and
 * copy settings without sharing instances.
 */
using System;
using System.ComponentModel;
using Melralia.ReportDesigner.Components.Environment;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class ImageTransParent : ICloneable
    {
        Color _transParentColor = Color.White;
        bool _isUseTransParent;

        public ImageTransParent() { }

		public ImageTransParent(bool isUsetransparent, Color transparentColor)
		{
			this._isUseTransParent = isUsetransparent;
			this._transParentColor = transparentColor;
		}

        [TypeConverter(typeof(YesNoConverter))]
        [DefaultValue(false)]
        [LocalizationDisplayName("DISPLAYNAME_ISUSETRANSPARENT")]
        public bool IsUseTransParent
        {
            get { return this._isUseTransParent; }
            set { this._isUseTransParent = value; }
        }

        [XmlIgnore]
        [LocalizationDisplayName("DISPLAYNAME_TRANSPARENTCOLOR")]
        public Color TransParentColor
        {
            get { return this._transParentColor; }
            set { this._transParentColor = value; }
        }

        /// <summary>
        /// This is the serialized form of the color. ToHtml yields a name such as "White" for named
        /// colors and a "#RRGGBB" hex string otherwise, dropping alpha. The default "White" matches
        /// the field's initial color, so XmlSerializer omits it when unchanged.
        /// </summary>
        [XmlElement("TransParentColor")]
        [Browsable(false)]
        [DefaultValue("White")]
        public string TransParentColorHTML
        {
            get { return ColorTranslator.ToHtml(this.TransParentColor); }
            set { this.TransParentColor = ColorTranslator.FromHtml(value); }
        }

        public override bool Equals(object obj)
        {
            return this == (obj as ImageTransParent);
        }

        public static bool operator ==(ImageTransParent obj, ImageTransParent otherObj)
        {
            // The same instance, including both sides null, counts as equal before any field is
            // read; exactly one null side is unequal.
            if (ReferenceEquals(obj, otherObj)) return true;
            if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null)) return false;
            // Color's == also compares whether a color is named, so Color.White and a white built
            // from ARGB values count as different.
            if (obj._isUseTransParent == otherObj._isUseTransParent && obj._transParentColor == otherObj._transParentColor)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool operator !=(ImageTransParent obj, ImageTransParent otherObj)
        {
            return !(obj == otherObj);
        }

        #region ICloneable 멤버

        public object Clone()
        {
            return new ImageTransParent(this._isUseTransParent, this._transParentColor);
        }

        #endregion
    }
}

/*
 * Holds an indent setting: whether indenting is on, and its width, which is 7 by default.
 * IndentWidth keeps the stored value and is hidden from the grid. IndentWidthForGrid shows that
 * value scaled by the shared conversion value and is excluded from XML, so only the stored width
 * is serialized.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Environment;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class LBIndent : ICloneable
    {
        private bool _isIndent;
        private float _indentWidth = 7f;

        public LBIndent()
            : base()
        {
         
        }

        public LBIndent(bool isIndent, float indentWidth)
        {
            this._isIndent = isIndent;
            this._indentWidth = indentWidth;
        }

        [DefaultValue(false)]
        [LocalizationDisplayName("DISPLAYNAME_ISINDENT")]
        public bool Isindent
        {
            get { return this._isIndent; }
            set { this._isIndent = value; }
        }

        [DefaultValue(7.0f)]
        [LocalizationDisplayName("DISPLAYNAME_INDENTWIDTH")]
		[Browsable(false)]
        public float IndentWidth
        {
            get { return this._indentWidth; }
            set { this._indentWidth = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_INDENTWIDTHFORGRID")]
		[XmlIgnore]
        public float IndentWidthForGrid
        {
            // Reading divides by Environment.Common.ConversionValue and writing multiplies by it,
            // each rounded to DzDrawing.DECIMAL_FRACTION_LIMIT digits, so a value set here may
            // read back slightly different. With a conversion value of 2, a stored 7 shows as 3.5.
            get { return (float)Math.Round((this.IndentWidth / Environment.Common.ConversionValue), DzDrawing.DECIMAL_FRACTION_LIMIT); }
            set { this.IndentWidth = (float)Math.Round((value * Environment.Common.ConversionValue), DzDrawing.DECIMAL_FRACTION_LIMIT); }
        }

        public override bool Equals(object obj)
        {
            return this == (obj as LBIndent);
        }

        public static bool operator ==(LBIndent obj, LBIndent otherObj)
        {
            // The same instance, including both sides null, is equal at once; exactly one null
            // side is unequal.
            if (ReferenceEquals(obj, otherObj))
                return true;
            if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null))
                return false;

            // Widths are compared exactly as floats, so values that differ only in their last bits
            // are unequal.
            if (obj._isIndent == otherObj._isIndent && obj._indentWidth == otherObj._indentWidth)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool operator !=(LBIndent obj, LBIndent otherObj)
        {
            return !(obj == otherObj);
        }

        #region ICloneable 멤버

        public object Clone()
        {
            return new LBIndent(this._isIndent, this._indentWidth);
        }

        #endregion
    }
}

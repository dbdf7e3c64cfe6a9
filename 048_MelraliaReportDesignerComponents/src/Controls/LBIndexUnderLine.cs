/*
 * Stores an on/off flag and five float measurements: vertical spacing, edge spacing, the thickness
 * of a first and a second line, and the space between the lines. The constructors chain, so the
 * full constructor sets the two spacings first and then the flag, thicknesses and gap. The
 * parameterless constructor keeps the field defaults. Equality compares all six values, and Clone
 * copies them into a new instance.
 */
using System;
using System.ComponentModel;
using Melralia.ReportDesigner.Components.Environment;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class LBIndexUnderLine : ICloneable
    {
        bool _isUse;

        /// <summary>
        /// Defaults are vertical space 5, edge space 0, line thicknesses 1 and 6, and gap 5; the
        /// parameterless constructor keeps all of them.
        /// </summary>
        float _verSpace = 5.0f;
        float _edgeSpace=0.0f;

        float _firtstLineThickness = 1.0f;
        float _secondLineThickness = 6.0f;
        float _betweenLineSpace = 5.0f;

        public LBIndexUnderLine()
            : base()
        {
        }

        /// <summary>
        /// Sets only the two spacings; the flag stays false and the thicknesses and gap keep their
        /// defaults.
        /// </summary>
        public LBIndexUnderLine(float verSpace, float edgeSpace) : this()
        {
            this._verSpace = verSpace;
            this._edgeSpace = edgeSpace;
        }

        public LBIndexUnderLine(bool isUse, float verSpace, float edgeSpace, float firstLineThickness, float secondLineThickness, float betweenLineSpace)
        : this(verSpace, edgeSpace)
        {
            this._isUse = isUse;
            this._firtstLineThickness = firstLineThickness;
            this._secondLineThickness = secondLineThickness;
            this._betweenLineSpace = betweenLineSpace;
        }
        
        [TypeConverter(typeof(YesNoConverter))]
        [DefaultValue(false)]
        [LocalizationDisplayName("DISPLAYNAME_ISUSE")]
        public bool IsUse
        {
            get { return this._isUse; }
            set { this._isUse = value; }
        }

        [DefaultValue(5)]
        [LocalizationDisplayName("DISPLAYNAME_VERSPACE")]
        [LocalizationDescription("DESCRIPTION_VERSPACE")]
        public float VerSpace
        {
            get { return this._verSpace; }
            set { this._verSpace = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_EDGESPACE")]
        [DefaultValue(0)]
        public float EdgeSpace
        {
            get { return this._edgeSpace; }
            set { this._edgeSpace = value; }
        }

        [DefaultValue(1)]
        [LocalizationDisplayName("DISPLAYNAME_FIRSTLINETHICKNESS")]
        public float FirstLineThickness
        {
            get { return this._firtstLineThickness; }
            set { this._firtstLineThickness = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_SECONDLINETHICKNESS")]
        [DefaultValue(6)]
        public float SecondLineThickness
        {
            get { return this._secondLineThickness; }
            set { this._secondLineThickness = value; }
        }

        [DefaultValue(5)]
        [LocalizationDisplayName("DISPLAYNAME_BETWEENLINESPACE")]
        public float BetweenLineSpace
        {
            get { return this._betweenLineSpace; }
            set { this._betweenLineSpace = value; }
        }

        public override bool Equals(object obj)
        {
            // Any object that is not an LBIndexUnderLine becomes null through as, so it compares
            // unequal to this non-null instance.
            return this == (obj as LBIndexUnderLine);
        }

        public static bool operator ==(LBIndexUnderLine obj, LBIndexUnderLine otherObj)
        {
            // If either side is null, the result is true only when both are null; otherwise all
            // six fields must match exactly, floats included.
            if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null)) return ReferenceEquals(obj, otherObj);
            if (obj._isUse == otherObj._isUse && obj._betweenLineSpace == otherObj._betweenLineSpace && obj._verSpace == otherObj._verSpace && obj._edgeSpace == otherObj._edgeSpace && obj._firtstLineThickness == otherObj._firtstLineThickness && obj._secondLineThickness == otherObj._secondLineThickness)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool operator !=(LBIndexUnderLine obj, LBIndexUnderLine otherObj)
        {
            return !(obj == otherObj);
        }

        #region ICloneable 멤버

        public object Clone()
        {
            // The arguments follow the full constructor's order: flag, vertical space, edge space,
            // first and second thickness, then gap.
            return new LBIndexUnderLine(this._isUse, this._verSpace, this._edgeSpace, this._firtstLineThickness, this._secondLineThickness, this._betweenLineSpace);
        }

        #endregion
    }
}

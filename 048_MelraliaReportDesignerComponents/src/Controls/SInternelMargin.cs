/*
 * Holds the four inner margins of a control as floats in stored units and shows them in the
 * property grid in converted units. The raw Left, Top, Right and Bottom properties are hidden from
 * the grid but are what XML serialization writes. The ForGrid properties are shown in the grid,
 * skipped by XmlIgnore, and read and write the same fields through
 * Environment.Common.ConversionValue. Clone and the equality operators work on the four field
 * values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;


namespace Melralia.ReportDesigner.Components.Controls
{
	/// <summary>
	/// 상하좌우 내부 여백을 지정합니다.
	/// </summary>
	[TypeConverter(typeof(SInterMarginConverter))]
	public class SInternelMargin
	{
		#region Fields

		/// <summary>
		/// These stored-unit values are shared by the raw properties and the grid properties, and
		/// the grid setters overwrite them directly.
		/// </summary>
		private float left;
		private float top;
		private float right;
		private float bottom;

		#endregion

		#region Properties

		/// <summary>
		/// Left 여백을 지정합니다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_LEFT")]
		[DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public float Left
		{
			get { return left; }
			set { left = value; }
		}

		/// <summary>
		/// Top 여백을 지정합니다.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[LocalizationDisplayName("DISPLAYNAME_TOP")]
		[DefaultValue(0)]
		public float Top
		{
			get { return top; }
			set { top = value; }
		}

		/// <summary>
		/// Right 여백을 지정합니다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_RIGHT")]
		[DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public float Right
		{
			get { return right; }
			set { right = value; }
		}

		/// <summary>
		/// Bottom 여백을 지정합니다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_BOTTOM")]
		[DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public float Bottom
		{
			get { return bottom; }
			set { bottom = value; }
		}

        #endregion

        #region ForGrid

        /// <summary>
        /// The getter divides by the conversion value and the setter multiplies by it, each
        /// rounding to DzDrawing.DECIMAL_FRACTION_LIMIT digits, so a round trip can shift the
        /// stored value: with a conversion value of 4 and a limit of 2, a stored 10.123 shows as
        /// 2.53, and writing that back stores 10.12.
        /// </summary>
        [XmlIgnore]
        [LocalizationDisplayName("DISPLAYNAME_LEFT")]
        public float LeftForGrid
        {
            get { return (float)Math.Round(left / Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
            set { left = (float)Math.Round(value * Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
        }

        /// <summary>
        /// Top, Right and Bottom grid properties repeat the LeftForGrid conversion and rounding on
        /// their own field.
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_TOP")]
        [XmlIgnore]
        public float TopForGrid
        {
            get { return (float)Math.Round(top / Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
            set { top = (float)Math.Round(value * Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
        }

        [XmlIgnore]
        [LocalizationDisplayName("DISPLAYNAME_RIGHT")]
        public float RightForGrid
        {
            get { return (float)Math.Round(right / Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
            set { right = (float)Math.Round(value * Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
        }

        [LocalizationDisplayName("DISPLAYNAME_BOTTOM")]
        [XmlIgnore]
        public float BottomForGrid
        {
            get { return (float)Math.Round(bottom / Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
            set { bottom = (float)Math.Round(value * Environment.Common.ConversionValue, DzDrawing.DECIMAL_FRACTION_LIMIT); }
        }
        #endregion
 
		#region Constructors

		/// <summary>
		/// SInternelMargin 생성자.
		/// </summary>
		public SInternelMargin() { }
		
		/// <summary>
		/// SInternelMargin 생성자.
		/// </summary>
		/// <param name="left">Left 여백</param>
		/// <param name="top">Top 여백</param>
		/// <param name="right">Right 여백</param>
		/// <param name="bottom">Bottom 여백</param>
		public SInternelMargin(float left, float top, float right, float bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		#endregion
		
		#region Operator

		/// <summary>
		/// Copies the four values into a new instance, so edits to the copy do not touch this
		/// margin.
		/// </summary>
		public SInternelMargin Clone()
		{
			return new SInternelMargin(left, top, right, bottom);
		}

		/// <summary>
		/// Any argument that is not an SInternelMargin becomes null through the as cast and so
		/// compares unequal, because this is never null here.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (this == (obj as SInternelMargin));
		}

		/// <summary>
		/// ==(equal) operator override.
		/// </summary>
		/// <param name="obj">SInternelMargin</param>
		/// <param name="otherObj">비교 대상이 되는 SInternelMargin.</param>
		/// <returns>true : 서로 값이 같은 경우, false : 다른 경우.</returns>
		public static bool operator ==(SInternelMargin obj, SInternelMargin otherObj)
		{
			// The same reference, including both sides null, counts as equal before any field is
			// read.
			if (ReferenceEquals(obj, otherObj))
				return true;
			// Exactly one null side is unequal; past this check both are non-null.
			if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null))
				return false;
			// Float fields are compared with exact ==, so values that differ only by rounding, or
			// a NaN field, make two margins unequal.
			if (obj.left == otherObj.left &&
				obj.top == otherObj.top &&
				obj.right == otherObj.right &&
				obj.bottom == otherObj.bottom)
				return true;
			else
				return false;
		}

		/// <summary>
		/// !=(not equal) operator override.
		/// </summary>
		/// <param name="obj">SInternelMargin</param>
		/// <param name="otherObj">비교 대상이 되는 SInternelMargin.</param>
		/// <returns>true : 서로 값이 다른 경우, false : 같은 경우.</returns>
		public static bool operator !=(SInternelMargin obj, SInternelMargin otherObj)
		{
			return !(obj == otherObj);
		}

		#endregion
	}
}

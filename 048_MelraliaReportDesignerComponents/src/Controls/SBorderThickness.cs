using System.ComponentModel;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls
{
	/// <summary>
	/// 상하좌우 Border의 두께를 지정합니다.
	/// </summary>
	[TypeConverter(typeof(SBorderThicknessConverter))]
	public class SBorderThickness
	{
		#region Fields

		/// <summary>
		/// Thickness of each border side, kept separately per side; all sides start at 0.
		/// </summary>
		private float left;
		private float top;
		private float right;
		private float bottom;

		#endregion

		#region Properties

		/// <summary>
		/// Left Border의 두께를 지정합니다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_LEFTPX")]
		[DefaultValue(0)]
		public float Left
		{
			get { return left; }
			set { left = value; }
		}

		/// <summary>
		/// Top Border의 두께를 지정합니다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_TOPPX")]
		[DefaultValue(0)]
		public float Top
		{
			get { return top; }
			set { top = value; }
		}

		/// <summary>
		/// Right Border의 두께를 지정합니다.
		/// </summary>
		[DefaultValue(0)]
		[LocalizationDisplayName("DISPLAYNAME_RIGHTPX")]
		public float Right
		{
			get { return right; }
			set { right = value; }
		}

		/// <summary>
		/// Bottom Border의 두께를 지정합니다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_BOTTOMPX")]
		[DefaultValue(0)]
		public float Bottom
		{
			get { return bottom; }
			set { bottom = value; }
		}

		#endregion
		
		#region Constructors

		/// <summary>
		/// SBorderThickness 생성자.
		/// </summary>
		public SBorderThickness() { }
		
		/// <summary>
		/// SBorderThickness 생성자.
		/// </summary>
		/// <param name="left">Left Border 두께</param>
		/// <param name="top">Top Border 두께</param>
		/// <param name="right">Right Border 두께</param>
        /// <param name="bottom">Bottom Border 두께</param>
		public SBorderThickness(float left, float top, float right, float bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		#endregion
		
		#region Operator

		/// <summary>
		/// Returns a new instance with the same four thicknesses, so edits to the copy do not
		/// affect the source.
		/// </summary>
		public SBorderThickness Clone()
		{
			return new SBorderThickness(left, top, right, bottom);
		}

		/// <summary>
		/// Equality is by value: two instances are equal when all four thicknesses match.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (this == (obj as SBorderThickness));
		}

		/// <summary>
		/// ==(equal) operator override.
		/// </summary>
		/// <param name="obj">SBorderThickness</param>
		/// <param name="otherObj">비교 대상이 되는 SBorderThickness.</param>
		/// <returns>true : 서로 값이 같은 경우, false : 다른 경우.</returns>
		public static bool operator ==(SBorderThickness obj, SBorderThickness otherObj)
		{
			if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null))
				return ReferenceEquals(obj, otherObj);
			// Compares the floats exactly, so thicknesses that differ only by rounding count as
			// different.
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
		/// <param name="obj">SBorderThickness</param>
		/// <param name="otherObj">비교 대상이 되는 SBorderThickness.</param>
		/// <returns>true : 서로 값이 다른 경우, false : 같은 경우.</returns>
		public static bool operator !=(SBorderThickness obj, SBorderThickness otherObj)
		{
			return !(obj == otherObj);
		}

		#endregion
	}
}

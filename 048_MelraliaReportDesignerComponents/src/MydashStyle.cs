using System.Drawing.Drawing2D;
using System.ComponentModel;
using Localization;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components
{
	/// <summary>
	/// 상하좌우 Border 모양을 지정합니다.
	/// </summary>
	[TypeConverter(typeof(MydashStyleConverter))]
	public class MydashStyle
	{
		#region Fields

		/// <summary>
		/// The four sides are kept apart, so each can be set and compared on its own.
		/// DashStyle.Solid is the enum's zero value, so a new instance starts as Solid on every
		/// side, matching the DefaultValue attributes.
		/// </summary>
		private DashStyle _topDashStyle;
		private DashStyle _leftDashStyle;
		private DashStyle _rightDashStyle;
		private DashStyle _bottomDashStyle;

		#endregion

		#region Properties

		/// <summary>
		/// Left Border 모양을 지정합니다.
		/// </summary>
		[DefaultValue(DashStyle.Solid)]
		[LocalizationDisplayName("ESIDE_LEFT")]
		public DashStyle LeftDashStyle
		{
			get { return _leftDashStyle; }
			set { _leftDashStyle = value; }
		}

		/// <summary>
		/// Top Border 모양을 지정합니다.
		/// </summary>
		[LocalizationDisplayName("ESIDE_TOP")]
		[DefaultValue(DashStyle.Solid)]
		public DashStyle TopDashStyle
		{
			get { return _topDashStyle; }
			set { _topDashStyle = value; }
		}
		
		/// <summary>
		/// Right Border 모양을 지정합니다.
		/// </summary>
		[LocalizationDisplayName("ESIDE_RIGHT")]
		[DefaultValue(DashStyle.Solid)]
		public DashStyle RightDashStyle
		{
			get { return _rightDashStyle; }
			set { _rightDashStyle = value; }
		}

		/// <summary>
		/// Bottom Border 모양을 지정합니다.
		/// </summary>
		[DefaultValue(DashStyle.Solid)]
		[LocalizationDisplayName("ESIDE_BOTTOM")]
		public DashStyle BottomDashStyle
		{
			get { return _bottomDashStyle; }
			set { _bottomDashStyle = value; }
		}

		#endregion
		
		#region Constructors

		/// <summary>
		/// MydashStyle 생성자.
		/// </summary>
		public MydashStyle() { }
		
		/// <summary>
		/// MydashStyle 생성자.
		/// </summary>
		/// <param name="left">Left Border 모양</param>
		/// <param name="top">Top Border 모양</param>
		/// <param name="right">Right Border 모양</param>
		/// <param name="bottom">Bottom Border 모양</param>
		public MydashStyle(DashStyle left, DashStyle top, DashStyle right, DashStyle bottom)
		{
			LeftDashStyle = left;
			TopDashStyle = top;
			RightDashStyle = right;
			BottomDashStyle = bottom;
		}

		#endregion
		
		#region Operator

		/// <summary>
		/// Returns a separate instance with the same four styles, so changing the copy leaves the
		/// source unchanged.
		/// </summary>
		public MydashStyle Clone()
		{
			return new MydashStyle()
			{
				  _topDashStyle = this._topDashStyle
				, _leftDashStyle = this._leftDashStyle
                , _rightDashStyle = this._rightDashStyle
				, _bottomDashStyle = this._bottomDashStyle
			};
		}
		/// <summary>
		/// Equality is by value: two instances are equal when all four side styles match, whatever
		/// object they are.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (this == (obj as MydashStyle));
		}

		/// <summary>
		/// ==(equal) operator override.
		/// </summary>
		/// <param name="obj">MydashStyle</param>
		/// <param name="otherObj">비교 대상이 되는 MydashStyle.</param>
		/// <returns>true : 서로 값이 같은 경우, false : 다른 경우.</returns>
		public static bool operator ==(MydashStyle obj, MydashStyle otherObj)
		{
			// All four sides must match for the result to be true; a single differing side makes
			// them unequal.
			if (ReferenceEquals(obj, otherObj))
				return true;
			if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null))
				return false;
			if (obj._leftDashStyle == otherObj._leftDashStyle &&
				obj._topDashStyle == otherObj._topDashStyle &&
				obj._rightDashStyle == otherObj._rightDashStyle &&
				obj._bottomDashStyle == otherObj._bottomDashStyle)
				return true;
			else
				return false;
		}

		/// <summary>
		/// !=(not equal) operator override.
		/// </summary>
		/// <param name="obj">MydashStyle</param>
		/// <param name="otherObj">비교 대상이 되는 MydashStyle.</param>
		/// <returns>true : 서로 값이 다른 경우, false : 같은 경우.</returns>
		public static bool operator !=(MydashStyle obj, MydashStyle otherObj)
		{
			return !(obj == otherObj);
		}

		#endregion
     }
}

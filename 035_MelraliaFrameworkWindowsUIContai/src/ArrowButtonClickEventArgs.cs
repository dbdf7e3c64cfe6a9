using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// OneGrid_new 그리드 컨트롤의 Arrow Button Click 이벤트에 대한 인수 클래스를 나타냄
	/// </summary>
	public class ArrowButtonClickEventArgs : EventArgs
	{
		#region Private Fields

		private ArrowType arrowType;

		#endregion Private Fields

		#region Constructors

		/// <summary>
		/// Carries which of the four navigator arrows was released over; NavigatorBar raises it
		/// only while enabled.
		/// </summary>
		public ArrowButtonClickEventArgs(ArrowType arrowType)
		{
			this.arrowType = arrowType;
		}

		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// OneGrid_new 그리드 컨트롤의 Arrow Button Click 이벤트내에서 발생한 Arrow 버튼 타입을 가져옴
		/// </summary>
		public ArrowType ArrowType
		{
			get { return this.arrowType; }
		}

		#endregion Public Properties
	}
}

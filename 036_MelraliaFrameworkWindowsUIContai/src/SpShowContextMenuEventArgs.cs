using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid {
	#region << EventArgs >>
	/// <summary>
	/// Melralia Windows Forms 응용 프로그램에서 이벤트가 발생했을 때, 
	/// 다른 이벤트에 정보를 넘겨 줄 때 사용하는 
	/// ShowContextMenuEventArgs 클래스입니다.
	/// </summary>
	public sealed class SpShowContextMenuEventArgs : SpMelraliaCancelEventArgs {

        /// <summary>
        /// Point.
        /// </summary>
        private Point point;

        /// <summary>
        /// 특정값들을 인수로 갖는 기본 생성자
        /// </summary>
        /// <param name="point">Point</param>
        public SpShowContextMenuEventArgs(Point point) {
            // Point is a struct copied in, so later changes to the caller's variable do not move
            // the menu position.
            this.point = point;
        }

        /// <summary>
        /// Point.
        /// </summary>
        public Point Point {
            // Cancellation comes from the base type; a handler that cancels keeps the menu from
            // showing at this point.
            get {
                return this.point;
            }
        }
    }
	#endregion

}

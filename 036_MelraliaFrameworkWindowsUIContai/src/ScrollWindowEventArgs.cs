using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid {
	#region << EventArgs >>
	/// <summary>
	/// Melralia Windows Forms 응용 프로그램에서 이벤트가 발생했을 때, 
	/// 다른 이벤트에 정보를 넘겨 줄 때 사용하는 
	/// ScrollWindowEventArgs 클래스입니다.
	/// </summary>
	public sealed class ScrollWindowEventArgs : SpMelraliaEventArgs {

        /// <summary>
        /// XAmount.
        /// </summary>
        private int xAmount;

        /// <summary>
        /// YAmount.
        /// </summary>
        private int yAmount;

        /// <summary>
        /// Rect.
        /// </summary>
        private Rectangle rect;

        /// <summary>
        /// ClipRect.
        /// </summary>
        private Rectangle clipRect;

        /// <summary>
        /// UpdateRect.
        /// </summary>
        private Rectangle updateRect;

        /// <summary>
        /// 특정값들을 인수로 갖는 기본 생성자
        /// </summary>
        /// <param name="xAmount">xAmount</param>
        /// <param name="yAmount">yAmount</param>
        /// <param name="rect">rect</param>
        /// <param name="clipRect">clipRect</param>
        /// <param name="updateRect">updateRect</param>
        public ScrollWindowEventArgs(int xAmount, 
            int yAmount, 
            Rectangle rect, 
            Rectangle clipRect, 
            Rectangle updateRect) {
            // Values are only set here and have no setters, so every handler sees the same scroll
            // data that was passed in at construction.
            this.xAmount = xAmount;
            this.yAmount = yAmount;
            this.rect = rect;
            this.clipRect = clipRect;
            this.updateRect = updateRect;
        }

        /// <summary>
        /// XAmount.
        /// </summary>
        public int XAmount {
            // Sign shows direction: a positive amount shifts the content right, a negative one
            // shifts it left; zero means no horizontal scroll.
            get {
                return this.xAmount;
            }
        }

        /// <summary>
        /// YAmount.
        /// </summary>
        public int YAmount {
            // A positive amount shifts the content down, a negative one up, and zero means no
            // vertical scroll, the same as XAmount.
            get {
                return this.yAmount;
            }
        }

        /// <summary>
        /// Rect.
        /// </summary>
        public Rectangle Rect {
            get {
                return this.rect;
            }
        }

        /// <summary>
        /// ClipRect.
        /// </summary>
        public Rectangle ClipRect {
            get {
                // Rectangle is a value type, so the getter returns a copy and changing it does not
                // alter this event's data.
                return this.clipRect;
            }
        }

        /// <summary>
        /// UpdateRect.
        /// </summary>
        public Rectangle UpdateRect {
            get {
                return this.updateRect;
            }
        }

        /// <summary>
        /// String 반환
        /// </summary>
        /// <returns>현 인스턴스의 String</returns>
        public override string ToString() {
            // Uses the field values, not the properties; the output has no space before the
            // closing brace, so any parser of this text must match that.
            return "ScrollWindowEventArgs { "
                + "xAmount=" + this.xAmount.ToString()
                + ", yAmount=" + this.yAmount.ToString()
                + ", rect=" + this.rect.ToString()
                + ", clipRect=" + this.clipRect.ToString()
                + ", updateRect=" + this.updateRect.ToString()
                + "}";
        }
    }
	#endregion

}

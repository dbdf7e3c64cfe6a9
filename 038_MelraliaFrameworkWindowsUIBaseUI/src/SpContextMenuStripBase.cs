using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;


using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// ContextMenuStrip 에서 상속받아 새로운 기능을 추가함.
	/// </summary>
	[ToolboxItem(false)]
	public class SpContextMenuStripBase : ContextMenuStrip, IControlBase
	{
		/// <summary>
		/// SpContextMenuStripBase 의 새 인스턴스를 초기화합니다.
		/// </summary>
		public SpContextMenuStripBase()
		{

		}

        /// <summary>Non-UI 20110628 Non-UI 이벤트 추가</summary>
        public event DzErrorEventHandler DzError;
        /// <summary>Non-UI 20110628 Non-UI 이벤트 추가</summary>
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            // Raised only when a handler is attached, so an error with no subscriber is silently
            // dropped.
            if (DzError != null)
                DzError(this, e);
        }
        /// <summary>Non-UI 20110628 Dispose 시 이벤트 해제</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (DzError != null)
                {
                    // Dropping the handler list on dispose stops this menu from keeping its
                    // subscribers reachable.
                    DzError = null;
                }
            }

            // Base disposal runs for both paths, whether or not disposing is true.
            base.Dispose(disposing);
        }
        /// <summary>SFW-294 Non-UI 포커싱[X]</summary>
        public bool CanFocusing()
        {
            // A context menu never takes part in focus navigation.
            return false;
        }
        /// <summary>SFW-294 Non-UI 포커싱 대상 반환[X]</summary>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // CanFocusing is always false here, so this always returns null whatever pos is.
            if (this.CanFocusing())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

	}
}

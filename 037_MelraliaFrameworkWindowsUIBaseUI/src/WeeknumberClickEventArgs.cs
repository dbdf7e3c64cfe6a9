using System;

using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// WeeknumberClickEventArgs 는 Weeknumber에서 사용됩니다.
    /// </summary>
    public class WeeknumberClickEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction and are read-only afterwards.
        /// </summary>
        private int m_week;
		private MouseButtons m_button;

        /// <summary>
        /// WeeknumberClickEventArgs 의 새 인스턴스를 초기화합니다.
        /// </summary>
        public WeeknumberClickEventArgs()
        {
            // The default constructor leaves Week at 0 and reports a left click.
            m_button = MouseButtons.Left;
        }

        /// <summary>
        /// WeeknumberClickEventArgs 의 새로운 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="week">선택된 주차를 사용합니다.</param>
        /// <param name="button">클릭한 Mouse 버튼을 사용합니다.</param>
        public WeeknumberClickEventArgs(int week, MouseButtons button)
        {
            // The week is stored as given, with no range check.
            m_week = week;
            m_button = button;
        }

        /// <summary>
        /// 선택된 주차를 가져옵니다.
        /// </summary>
        public int Week
        {
            get { return m_week; }
        }

		/// <summary>
		/// 주차가 선택되었을 때 클릭한 Mouse 버튼 유형
		/// (MouseButtons 열거 형식)를 가져옵니다.
		/// </summary>
		public MouseButtons Button
		{
			get { return m_button; }
		}
    }
}

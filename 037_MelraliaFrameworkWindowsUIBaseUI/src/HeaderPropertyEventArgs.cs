using System;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// 헤더의 속성을 나타내는 HeaderPropertyEventArgs 입니다.
    /// </summary>
    public class HeaderPropertyEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by a constructor, so the value a handler reads never changes after the event is
        /// raised.
        /// </summary>
        private mcHeaderProperty m_property;

        /// <summary>
        /// HeaderPropertyEventArgs 의 새 인스턴스를 초기화합니다.
        /// </summary>
        public HeaderPropertyEventArgs()
        {
            // Without an argument the reported property is Align.
            m_property = mcHeaderProperty.Align;
        }

        /// <summary>
        /// HeaderPropertyEventArgs 의 새로운 인스턴스를 초기화합니다.
        /// HeaderPropertyEventArgs 인스턴스는 mcHeaderProperty 를 사용합니다.
        /// </summary>
        /// <param name="property">mcHeaderProperty 값을 사용합니다.</param>
        public HeaderPropertyEventArgs(mcHeaderProperty property)
        {
            m_property = property;
        }

        /// <summary>
        /// 헤더의 속성정보(mcHeaderProperty 열거 형식)를 가져옵니다.
        /// </summary>
        public mcHeaderProperty Property
        {
            get { return m_property; }
        }
    }
}

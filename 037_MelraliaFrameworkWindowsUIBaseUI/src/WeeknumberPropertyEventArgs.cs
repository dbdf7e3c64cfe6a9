using System;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// WeeknumberPropertyEventArgs 는 Weeknumber에서 사용됩니다.
    /// </summary>
    public class WeeknumberPropertyEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction. Handlers can only read it.
        /// </summary>
        private mcWeeknumberProperty m_property;

        /// <summary>
        /// WeeknumberPropertyEventArgs 의 새 인스턴스를 초기화합니다.
        /// </summary>
        public WeeknumberPropertyEventArgs()
        {
            // Without an argument the reported property is BorderColor.
            m_property = mcWeeknumberProperty.BorderColor;
        }

        /// <summary>
        /// WeeknumberPropertyEventArgs 의 새로운 인스턴스를 초기화합니다.
        /// WeeknumberPropertyEventArgs 인스턴스는 mcWeeknumberProperty 를 사용합니다.
        /// </summary>
        /// <param name="property">mcWeeknumberProperty 열거된 상수
        /// 를 사용합니다.</param>
        public WeeknumberPropertyEventArgs(mcWeeknumberProperty property)
        {
            // Stored as given, so handlers receive exactly the value the sender passed.
            m_property = property;
        }

        /// <summary>
        /// Weeknumber의 속성정보(mcWeeknumberProperty 열거 형식)를 가져옵니다.
        /// </summary>
        public mcWeeknumberProperty Property
        {
            get { return m_property; }
        }
    }
}

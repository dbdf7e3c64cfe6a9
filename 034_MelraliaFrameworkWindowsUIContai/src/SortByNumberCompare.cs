using System;
using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    #region SpCustomPropertyChangedEventArgs ( 클래스 )

    /// <summary>
    /// 속성이 변경되었을 때 발생하는 이벤트
    /// </summary>
    public class SpCustomPropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs
    {
        /// <summary>
        /// Old and new values are kept as given and may be null; the setters let handlers replace
        /// them after construction.
        /// </summary>
        private SpPropertyChangeEffect propertyChangeType;
        private object oldValue;
        private object newValue;

        /// <summary>
        /// 기본 생성자
        /// </summary>
        /// <param name="propertyChangeType">어떤 종류의 값에 의해 변경이 되었는지를 나타내는 속성변경타입</param>
        /// <param name="propertyName">속성명</param>
        /// <param name="oldValue">변경하기 전의 값</param>
        /// <param name="newValue">변경 후의 값</param>
        public SpCustomPropertyChangedEventArgs(SpPropertyChangeEffect propertyChangeType, string propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            this.propertyChangeType = propertyChangeType;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        /// <summary>
        /// 어떤 종류의 값에 의해 변경이 되었는지를 나타내는 속성변경타입
        /// </summary>
        public SpPropertyChangeEffect PropertyChangeEffect
        {
            get { return this.propertyChangeType; }
            set { this.propertyChangeType = value; }
        }

        /// <summary>
        /// 변경하기 전의 값
        /// </summary>
        public object OldValue
        {
            get { return this.oldValue; }
            set { this.oldValue = value; }
        }

        /// <summary>
        /// 변경 후의 값
        /// </summary>
        public object NewValue
        {
            get { return this.newValue; }
            set { this.newValue = value; }
        }
    }

    #endregion 

    #region SortByNumberCompare ( 클래스 )

    /// <summary>
    /// 숫자 기준 정렬
    /// </summary>
    /// <remarks>
    /// C1FlexNode 클래스에서 숫자로 변경할 수 없는 데이터가 Column에 희석되어 있을 경우, 
    /// 숫자 데이터들이 제대로 정렬되지 않는 현상을 보완하고자 구현된 클래스. 
    /// 기본 리스트를 가지고있는 DataList를 사용해서 sort 하지 않고, 
    /// 기본 리스트를 해당 컬럼만 추출해 온 후 
    /// sort를 하고, 해당 컬럼만 sort 처리된 DataList를 Datalist에 복사하여 
    /// 그리이 정렬된 결과를 보여줌으로 숫자 정렬에 대한 성능을 향상 시키고, 
    /// 원하는 숫자로만 정렬을 하기 위함.
    /// </remarks>
    internal class SortByNumberCompare : IComparable<SortByNumberCompare>
    {
        /// <summary>
        /// Must not be null, because CompareTo calls ToString on both values.
        /// </summary>
        public object m_data;

        /// <summary>
        /// 기본 생성자
        /// </summary>
        /// <param name="data">비교할 데이터</param>
        public SortByNumberCompare(object data)
        {
            this.m_data = data;
        }

        /// <summary>
        /// CompareTo 메서드의 인터페이스 재정의
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(SortByNumberCompare other)
        {
            long n, m;
            // Numeric order applies only when both values parse as long; a number sorts before
            // text in ascending order, and two texts are compared as text. For example,
            // "9" < "10" numerically, and "9" sorts before "1a".
            bool thisIsNumber = long.TryParse(this.m_data.ToString(), out n);
            bool otherIsNumber = long.TryParse(other.m_data.ToString(), out m);
            if (thisIsNumber && otherIsNumber)
            {
                if (n == m)
                {
                    // The values are equal as numbers but may differ as text, such as "7", "+7"
                    // and "007". The shorter text sorts first in ascending order and last in
                    // descending order.
                    if (m_SortType == C1.Win.C1FlexGrid.SortFlags.Ascending)
                        return (this.m_data.ToString().Length - other.m_data.ToString().Length);
                    else
                        return (other.m_data.ToString().Length - this.m_data.ToString().Length);
                }
                else
                {
                    if (m_SortType == C1.Win.C1FlexGrid.SortFlags.Ascending)
                    {
                        if (n == m) return 0;
                        else if ((n - m) < 0) return -1;
                        return 1;
                    }
                    else
                    {
                        // Descending reverses the result by testing m - n instead of n - m.
                        if (n == m) return 0;
                        else if ((m - n) < 0) return -1;
                        return 1;
                    }
                }
            }
            else
            {
                if (thisIsNumber != otherIsNumber)
                {
                    if (m_SortType == C1.Win.C1FlexGrid.SortFlags.Ascending)
                        return thisIsNumber ? -1 : 1;
                    else
                        return thisIsNumber ? 1 : -1;
                }
                if (m_SortType == C1.Win.C1FlexGrid.SortFlags.Ascending)
                    return this.m_data.ToString().CompareTo(other.m_data.ToString());
                else
                    return other.m_data.ToString().CompareTo(this.m_data.ToString());
            }
        }


        /// <summary>
        /// This is static, so one direction applies to every instance at once and must be set
        /// before a sort starts.
        /// </summary>
        static public C1.Win.C1FlexGrid.SortFlags m_SortType = C1.Win.C1FlexGrid.SortFlags.Ascending;
    }

    #endregion
}

/*
 * Pairs a flag saying whether outside data is used with the data object itself, which starts
 * unused and null. Its Clone returns the typed class directly rather than going through
 * ICloneable.
 */
namespace Melralia.ReportDesigner.Components.Environment
{
    public class OutSideDataType
    {
        #region 멤버변수

        private bool _isUseOutSideData;
        private object _outSideData;

        #endregion

        #region 생성자

        /// <summary>
        /// 생성자
        /// </summary>
        public OutSideDataType()
        {
            _isUseOutSideData = false;   // 기본값 : 비사용
            _outSideData = null;
        }

        #endregion

        #region 프로퍼티

        public bool IsUseOutSideData
        {
            set { _isUseOutSideData = value; }
            get { return _isUseOutSideData; }
        }
        public object OutSideData
        {
            set { _outSideData = value; }
            get { return _outSideData; }
        }

        #endregion

        #region 복제

        /// <summary>
        /// Only the reference in _outSideData is copied, so the clone and the original share one
        /// data object, while the flag is independent.
        /// </summary>
        public OutSideDataType Clone()
        {
            return new OutSideDataType()
            {
                _isUseOutSideData = _isUseOutSideData,
                _outSideData = _outSideData
            };
        }

        #endregion
    }
}

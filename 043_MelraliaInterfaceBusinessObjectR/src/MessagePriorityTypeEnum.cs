using System;


namespace Melralia.Interface.Business.Object.Resources
{
    /// <summary>
    /// 메시지 중요도에 대한 타입.
    /// </summary>
    [Serializable]
    public enum MessagePriorityTypeEnum
    {
        /// <summary>
        /// 알 수 없음.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// 모두.
        /// </summary>
        All = 0,

        /// <summary>
        /// 상.
        /// </summary>
        High = 1,

        /// <summary>
        /// 중.
        /// </summary>
        Medium = 2,

        /// <summary>
        /// 하.
        /// </summary>
        Low = 3,
    }

}

using System;


namespace Melralia.Interface.Business.Object.Resources
{
    /// <summary>
    /// 메시지 구분에 대한 타입.
    /// </summary>
    [Serializable]
    public enum MessageTypeEnum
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
        /// 오류.
        /// </summary>
        Error = 1,

        /// <summary>
        /// 경고.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// 질문.
        /// </summary>
        Question = 3,

        /// <summary>
        /// 정보.
        /// </summary>
        Information = 4,

        /// <summary>
        /// 하단 상태줄.
        /// </summary>
        MenuBottomStatus = 5,

        /// <summary>
        /// UI.
        /// </summary>
        UI = 6,

        /// <summary>
        /// 기타.
        /// </summary>
        Etc = 99,
    }

}

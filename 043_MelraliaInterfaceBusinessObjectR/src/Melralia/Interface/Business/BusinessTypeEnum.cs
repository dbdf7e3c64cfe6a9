using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 업무(비즈니스) 구분.
    /// </summary>
    [Serializable]
    public enum BusinessTypeEnum
    {
        DZC = 0,
        SPlus = 1,
    }
}

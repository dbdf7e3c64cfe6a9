using System;

namespace Melralia.Interface.Data.DB
{
    /// <summary>
    /// 쿼리 매개변수의 업무 도메인(문자로 보낸다).
    /// </summary>
    [Serializable]
    public enum DzDomainType
    {
        Default = 0,
    }
}

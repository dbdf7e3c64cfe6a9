using System;

namespace Melralia.Interface.Data.DB
{
    /// <summary>
    /// 쿼리 매개변수의 자료형.
    /// </summary>
    [Serializable]
    public enum DzDataType
    {
        VarChar = 0,
        Char,
        Int,
        Decimal,
        DateTime,
    }
}

using System;

namespace Melralia.Interface.Business.Object
{
    /// <summary>
    /// 환경설정(회계, 원천) 업무 객체.
    /// </summary>
    public interface I환경설정
    {
    }
}

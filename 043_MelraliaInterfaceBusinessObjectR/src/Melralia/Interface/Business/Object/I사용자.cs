using System;

namespace Melralia.Interface.Business.Object
{
    /// <summary>
    /// 로그인한 사용자 업무 객체.
    /// </summary>
    public interface I사용자
    {
    }
}

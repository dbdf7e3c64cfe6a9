using System;

namespace Melralia.Interface.Business.Object
{
    /// <summary>
    /// 메뉴 권한 업무 객체.
    /// </summary>
    public interface I권한
    {
    }
}

using System;

namespace Melralia.Interface.Resources
{
    /// <summary>
    /// 프로그램이 화면에 넘기는 그림 자원(없으면 화면은 기본 색과 그림을 쓴다).
    /// </summary>
    public interface IResources
    {
    }
}

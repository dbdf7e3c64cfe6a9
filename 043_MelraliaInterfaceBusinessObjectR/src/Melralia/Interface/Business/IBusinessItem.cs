using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 업무 화면, 업무 객체처럼 프레임워크가 읽어 들이는 항목.
    /// </summary>
    public interface IBusinessItem
    {
        /// <summary>
        /// 항목이 쓰는 작업공간 정보.
        /// </summary>
        IWorkspaceContext WorkspaceContext { get; }
    }
}

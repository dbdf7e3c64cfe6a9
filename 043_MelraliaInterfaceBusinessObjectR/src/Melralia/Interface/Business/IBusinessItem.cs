using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 업무 화면, 업무 객체처럼 프레임워크가 읽어 들이는 항목.
    /// </summary>
    public interface IBusinessItem
    {
        IWorkspaceContext WorkspaceContext { get; }

        /// <summary>
        /// 이 항목을 읽어 들인 상위 항목(없으면 null).
        /// </summary>
        IBusinessItem ParentBusinessItem { get; }
    }
}

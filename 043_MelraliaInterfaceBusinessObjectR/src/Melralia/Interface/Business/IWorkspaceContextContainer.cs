using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 작업공간 정보를 가진 화면이나 객체.
    /// </summary>
    public interface IWorkspaceContextContainer
    {
        IWorkspaceContext WorkspaceContext { get; set; }
    }
}

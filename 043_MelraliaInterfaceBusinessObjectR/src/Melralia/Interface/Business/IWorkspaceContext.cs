using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 화면과 업무 로직이 함께 쓰는 작업공간(접속, 업무, 사용자) 정보.
    /// </summary>
    public interface IWorkspaceContext
    {
        string ID { get; }
        IBusinessInfo Business { get; }
        IWorkspaceConnection Connection { get; }

        /// <summary>
        /// 이 작업공간을 연 화면 컨테이너(없으면 null).
        /// </summary>
        IBusinessItemContainer Container { get; }
        string 제품코드 { get; }
        string 키락ID { get; }
        string 사용자ID { get; }
        string 프로그램명 { get; }

        /// <summary>
        /// 접속 정보를 따로 바꿀 수 있는 사본을 만든다.
        /// </summary>
        IWorkspaceContext Clone();
    }
}

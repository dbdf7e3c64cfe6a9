using System;
using System.Collections.Generic;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Melralia.Fuzzy.Framework
{
    public static partial class FuzzyFramework
    {
        private static Workspace workspace;

        /// <summary>
        /// 프로그램(작업공간 셸)이 만든 작업공간. 화면과 업무 객체는 여기서 작업공간 정보를 얻는다.
        /// </summary>
        public static Workspace Workspace
        {
            get { return workspace; }
            set { workspace = value; }
        }
    }

    /// <summary>
    /// 작업공간: 셸이 만들고, 그 작업공간 정보로 메뉴(업무 화면)를 연다.
    /// </summary>
    public class Workspace : IWorkspaceContextContainer
    {
        public Workspace(IWorkspaceContext context)
        {
            WorkspaceContext = context;
        }

        public IWorkspaceContext WorkspaceContext { get; set; }
    }

    /// <summary>
    /// 작업공간 정보: 업무(메뉴), 접속, 사용자, 제품.
    /// </summary>
    [Serializable]
    public class WorkspaceContext : IWorkspaceContext
    {
        public WorkspaceContext()
        {
            Business = new BusinessInfo();
            Connection = new WorkspaceConnection();
        }

        public string ID { get; set; }
        public IBusinessInfo Business { get; set; }
        public IWorkspaceConnection Connection { get; set; }
        [NonSerialized]
        private IBusinessItemContainer container;
        public IBusinessItemContainer Container { get { return container; } set { container = value; } }
        public string 제품코드 { get; set; }
        public string 키락ID { get; set; }
        public string 사용자ID { get; set; }
        public string 프로그램명 { get; set; }

        /// <summary>
        /// 업무와 접속 정보를 따로 가진 사본(사본의 접속을 바꿔도 원본은 그대로다).
        /// </summary>
        public IWorkspaceContext Clone()
        {
            WorkspaceContext copy = (WorkspaceContext)MemberwiseClone();
            copy.Business = ((BusinessInfo)Business).Clone();
            copy.Connection = ((WorkspaceConnection)Connection).Clone();
            return copy;
        }
    }

    [Serializable]
    public class BusinessInfo : IBusinessInfo
    {
        public string BusinessID { get; set; }
        public string BusinessName { get; set; }
        public string ModuleID { get; set; }
        public string ModuleName { get; set; }
        public BusinessTypeEnum BusinessType { get; set; }

        public BusinessInfo Clone()
        {
            return (BusinessInfo)MemberwiseClone();
        }
    }

    /// <summary>
    /// 접속 정보. DBType과 서버 주소 밖의 설정(DB 이름, 사용자, 비밀번호, Provider, DatabaseRoot)은 Data에 둔다.
    /// </summary>
    [Serializable]
    public class WorkspaceConnection : IWorkspaceConnection
    {
        private Dictionary<string, string> data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public DatabaseTypeEnum DBType { get; set; }
        public string 서버IP { get; set; }
        public string 서버Port { get; set; }
        public string 회사 { get; set; }
        public string 년도 { get; set; }
        public string 기수 { get; set; }

        public IDictionary<string, string> Data
        {
            get { return data; }
        }

        public WorkspaceConnection Clone()
        {
            WorkspaceConnection copy = (WorkspaceConnection)MemberwiseClone();
            copy.data = new Dictionary<string, string>(data, StringComparer.OrdinalIgnoreCase);
            return copy;
        }
    }
}

namespace Melralia.Fuzzy.Framework
{
    public static partial class FuzzyFramework
    {
        /// <summary>
        /// 프로그램이 넘긴 그림 자원(없으면 null).
        /// </summary>
        public static Melralia.Interface.Resources.IResources Resources { get; set; }
    }
}

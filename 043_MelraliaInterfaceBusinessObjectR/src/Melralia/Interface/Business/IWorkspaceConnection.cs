using System;
using System.Collections.Generic;
using Melralia.Interface.Business.DB;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 작업공간의 접속 정보(서버, 회사, 년도, 기수, DB 종류).
    /// </summary>
    public interface IWorkspaceConnection
    {
        DatabaseTypeEnum DBType { get; set; }
        string 서버IP { get; set; }
        string 서버Port { get; set; }
        string 회사 { get; set; }
        string 년도 { get; set; }
        string 기수 { get; set; }
        IDictionary<string, string> Data { get; }
    }
}

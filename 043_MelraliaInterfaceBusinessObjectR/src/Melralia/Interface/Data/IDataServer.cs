using System;

namespace Melralia.Interface.Data
{
    /// <summary>
    /// 회사 데이터베이스 파일을 두는 서버.
    /// </summary>
    public interface IDataServer
    {
        string GetDatabaseRootPath();
        bool DBFileExists(string 회사코드);
        void CopyDatabase(string 회사코드);
    }
}

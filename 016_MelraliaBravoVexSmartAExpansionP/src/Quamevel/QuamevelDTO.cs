using System.IO;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Quamevel
{
    /// <summary>
    /// 위하고(WHG) 연동 정보. 연동 DB는 회사 DB 폴더(접속 정보의 DatabaseRoot)의 "FUZZYWHG" 파일이다.
    /// </summary>
    public static class QuamevelDTO
    {
        public const string DatabaseName = "FUZZYWHG";

        /// <summary>
        /// 이 작업공간의 회사 DB 폴더에 위하고 연동 DB가 있는지.
        /// </summary>
        public static bool IsExistsQuamevelDB(IWorkspaceContext wc)
        {
            string root;
            if (wc == null || wc.Connection == null || !wc.Connection.Data.TryGetValue("DatabaseRoot", out root) || string.IsNullOrEmpty(root)) return false;
            return File.Exists(Path.Combine(root, DatabaseName + "." + DatabaseHelper.GetDatabaseFileExtension(wc)));
        }
    }
}

using System;
using System.IO;
using Melralia.Interface.Business;
using Melralia.Interface.Data;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// 회사 DB 파일(데이터 서버) 조회.
    /// 파일은 DatabaseRoot\FUZZY.ext, 회사\FUZZY1.ext, 회사\작업코드(기수/년도)\FUZZY{DB구분}.ext에 있다.
    /// </summary>
    public static class CommonProcedure
    {
        private class DataServer : IDataServer
        {
            private readonly IWorkspaceContext context;

            public DataServer(IWorkspaceContext context)
            {
                this.context = context;
            }

            public string GetDatabaseRootPath()
            {
                return DatabaseRoot(context.Connection);
            }

            public bool DBFileExists(string 회사코드)
            {
                return File.Exists(Path.Combine(Path.Combine(GetDatabaseRootPath(), 회사코드), "FUZZY1." + DatabaseHelper.GetDatabaseFileExtension(context)));
            }

            public void CopyDatabase(string 회사코드)
            {
                string target = Path.Combine(GetDatabaseRootPath(), 회사코드);
                Directory.CreateDirectory(target);
                string ext = DatabaseHelper.GetDatabaseFileExtension(context);
                string source = Path.Combine(GetDatabaseRootPath(), "FUZZY." + ext);
                if (File.Exists(source)) File.Copy(source, Path.Combine(target, "FUZZY1." + ext), true);
            }
        }

        internal static string DatabaseRoot(IWorkspaceConnection conn)
        {
            string root;
            if (conn.Data == null || !conn.Data.TryGetValue("DatabaseRoot", out root) || string.IsNullOrEmpty(root))
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DATA");
            return root;
        }

        /// <summary>회사·업무 코드(년도, 기수) 폴더의 DB 파일: DatabaseRoot\회사\업무코드\FUZZY{dbType}.{확장자}.</summary>
        internal static string DatabaseFile(IWorkspaceConnection conn, string 회사코드, string workCode, int dbType, string extension)
        {
            return Path.Combine(DatabaseRoot(conn), 회사코드, workCode, "FUZZY" + dbType + "." + extension);
        }

        public static IDataServer GetDataServer(IWorkspaceContext context)
        {
            return new DataServer(context);
        }

        public static bool CheckDbExist(IWorkspaceContext context, string 회사코드, string workCode, int dbType)
        {
            return File.Exists(DatabaseFile(context.Connection, 회사코드, workCode, dbType, DatabaseHelper.GetDatabaseFileExtension(context)));
        }
    }
}

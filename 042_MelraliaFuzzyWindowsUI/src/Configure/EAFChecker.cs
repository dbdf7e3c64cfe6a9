using System;
using System.IO;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    /// <summary>
    /// 마감(EAF) 확인: 업무 모듈의 마감 표시(FTS_EAF.TY_EAF)와, 마감 중에도 고칠 수 있는 예외 메뉴
    /// (프로그램 폴더 Config\DzEAFExceptionConfiguration.config).
    /// </summary>
    public static class EAFChecker
    {
        /// <summary>
        /// 작업공간 모듈이 마감되었는지. 표시가 없거나 읽을 수 없으면 마감되지 않은 것이다.
        /// </summary>
        public static bool GetValue(IWorkspaceContext context)
        {
            try
            {
                object value = new DzDirectCommand(context).ExecuteScalar(DatabaseTypeEnum.ADMIN,
                    "SELECT TY_EAF FROM FTS_EAF WHERE ID_MODULE = {0} AND ID_GROUP = 0", context.Business.ModuleID);
                return value != null && value != DBNull.Value && Convert.ToBoolean(value);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 마감 중에도 고칠 수 있는 메뉴인지(예외 설정 파일의 모듈 아래 메뉴).
        /// </summary>
        public static bool IsExceptionMenu(string moduleID, string menuID)
        {
            string file = Path.Combine(Path.Combine(System.Windows.Forms.Application.StartupPath, "Config"), "DzEAFExceptionConfiguration.config");
            if (!File.Exists(file) || moduleID == null || menuID == null) return false;
            SydaZaEAFExceptionConfiguration config = SydaZaEAFExceptionConfiguration.Read(file);
            SpModule module = config[moduleID];
            return module != null && module.ContainsMenu(menuID);
        }
    }
}

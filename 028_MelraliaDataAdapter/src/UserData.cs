using System.Windows.Forms;

using Microsoft.Win32;

using System.Data.Common;

using Oracle.DataAccess.Client;
using FirebirdSql.Data.FirebirdClient;
using iAnywhere.Data.SQLAnywhere;
using Melralia.ReportDesigner.FileManager;
using Localization;
using System.Windows.Forms.Design;
using MySql.Data.MySqlClient;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// 사용자 DB 접속 Adapter
    /// </summary>
    public class UserData : DBAdapter
    {
    }
}

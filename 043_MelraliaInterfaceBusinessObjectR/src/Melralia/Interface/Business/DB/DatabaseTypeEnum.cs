using System;

namespace Melralia.Interface.Business.DB
{
    /// <summary>
    /// 쿼리를 보낼 데이터베이스(업무 DB 또는 DBMS 종류).
    /// </summary>
    [Serializable]
    public enum DatabaseTypeEnum
    {
        Business = 0,
        마스터,
        ADMIN,
        MAIN,
        Common,
        CommonBackup,
        Accounting,
        Infra,
        Logistics,
        LOGISTICS,
        MenuAuth,
        Personnel,
        SERVER_COMMON,
        ECS,
        WACC,
        SWHRM,
        SWCLOUD,
        DZCLOUD,
        DZSERVER,
        SMARTDB,
        LocalMSSQLDB,
        Oracle,
        ORACLE,
        ORACLE8x,
        BScrossOracle,
        SQLServer,
        SQLServe,
        SQLSERVER,
        SQLSERVER_MSSQL,
        MSSQL,
        MySQL,
        DB2,
        Sqlite,
        SQLite,
    }
}

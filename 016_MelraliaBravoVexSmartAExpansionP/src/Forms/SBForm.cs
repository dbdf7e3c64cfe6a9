using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using Melralia.BravoVex.SmartA.ExpansionPack.Objects;

using Melralia.Fuzzy.Framework;

using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using System.Reflection;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    /// <summary>
    /// SDB 고유 사용자가 프로그래밍을 추가할 수 있는 폼을 정의하며, SuperBookViewBase2를 상속받습니다.
    /// </summary>
    public class SBForm : Melralia.BravoVex.SuperBook.Business.NewDesign.SuperBookViewBase2
    {
        private BusinessProcessLayerBase businessProcessLayerBase = null;
        /// <summary>
        /// This container holds designer-created components. Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run here so that the components container exists before Dispose
        /// could touch it.
        /// </summary>
        public SBForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SDB 운영 화면의 Smart A 작업을 처리하는 BusinessProcessLayer를 반환하거나, 설정 합니다.
        /// </summary>
        public BusinessProcessLayerBase BusinessProcessLayer
        {
            get
            {
                // In the Windows Forms designer there is no live workspace, so the loader is never
                // touched. Designer-time reads always get null.
                if (DesignMode)
                    return null;

                // The business layer is loaded lazily on the first read and then cached in the
                // field. Later reads reuse the cached instance until the setter replaces it.
                // Assigning null makes the next read load it again.
                if (businessProcessLayerBase == null)
                {
                    // This stays empty if reading the calling assembly fails before the name is
                    // assigned.
                    string methodDLL = string.Empty;
                    try
                    {
                        // The calling assembly is the one whose code read this property, which is
                        // normally the derived screen's own assembly. Its manifest module name
                        // therefore decides which DLL path is handed to the loader.
                        Assembly currentForm = Assembly.GetCallingAssembly();
                        methodDLL = currentForm.ManifestModule.ToString();

                        // Only module names that contain an underscore and, in any letter case,
                        // the text "FORM" are rewritten to a subfolder path. Any other module name
                        // is passed to the loader unchanged.
                        if (methodDLL.Contains("_") && methodDLL.ToUpper().Contains("FORM"))
                        {
                            // Worked example: a module named "AB_21FormX.dll" becomes
                            // "2021\AB_21FormX.dll". The two characters after the first underscore
                            // are appended to "20", and the result is used as a subfolder. If
                            // fewer than two characters follow the underscore, Substring throws,
                            // and the catch block below runs.
                            methodDLL = "20" + methodDLL.Substring(methodDLL.IndexOf("_") + 1, 2) + "\\" + methodDLL;
                        }
                    }
                    catch (Exception)
                    {
                        businessProcessLayerBase =
                            (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.LoadDirectly(this,
                                "SUPERBOOK." + WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer",
                                WorkspaceContext,
                                "SUPERBOOK." + WorkspaceContext.Business.BusinessID + ".dll").Item;
                    }
                    finally
                    {
                        if (businessProcessLayerBase == null)
                            businessProcessLayerBase =
                                (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.LoadDirectly(this,
                                    "SUPERBOOK." + WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer",
                                    WorkspaceContext,
                                    methodDLL).Item;
                    }
                }
                // This can still be null if the loader returns null, so callers should not assume
                // a value outside design mode either.
                return businessProcessLayerBase;
            }
            set
            {
                // This lets a screen or test inject its own business layer and bypass the
                // reflective load entirely.
                businessProcessLayerBase = value;
            }
        }

        #region 데이터 처리
        #region ExecuteSelectCommand
        /// <summary>
        /// 지정한 커넥션으로 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // Obsolete with error set to true turns every call from source into a compile error.
            // The body only keeps the signature available and returns null.
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">처리할 프로시져 (첫번째가 주 관리 프로시져, 그 다음은 SQL처리를 위한 관리 프로시져)</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">처리할 프로시져 (첫번째가 주 관리 프로시져, 그 다음은 SQL처리를 위한 관리 프로시져)</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// 지정한 커넥션으로 SP_SELECT 프로시져나 SELECT 쿼리 결과를 반환합니다.
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion
        #region ExecuteScalar
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 첫번째 행, 열의 값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion
        #region ExecuteNonQuery
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // The non-query overloads return -1 instead of null because their return type is int.
            // No row count is ever produced.
            return -1;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return -1;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>OleDbCommand 수행 결과</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }
        #endregion
        #region ExecuteNonQueryCommand
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            // Unlike the overloads around it, this one has no Obsolete attribute, so calling code
            // compiles and always gets null back.
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 수행 및 수행 결과 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion
        #region ExecuteQuery
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">관리 프로시져</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">관리 프로시져</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="refProcedure">사용될 프로시져명</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataSet으로 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion
        #region ExecuteBatchNonQuery
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand Batch 수행 및 첫번째 행, 열 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과 SET</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }
        #endregion
        #region ExcuteBatchQuery
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult로 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult로 반환
        /// </summary>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult로 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="dtValue">매개변수 값</param>
        /// <param name="refProcedure">관리 프로시져</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }
        /// <summary>
        /// OleDbCommand 처리 및 결과 SET을 DataResult로 반환
        /// </summary>
        /// <param name="context">현재 컨텍스트</param>
        /// <param name="eType">접속하는 DBMS 서버 종류</param>
        /// <param name="commandText">수행할 SQL 쿼리</param>
        /// <param name="values">매개변수 값 배열</param>
        /// <param name="refProcedure">관리 프로시져</param>
        /// <returns>결과값</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }
        #endregion
        #region AddParameter
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="param">매개변수</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, OleDbParameter param)
        {
        }
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, object objValue)
        {
        }
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, object objValue)
        {
        }

        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, object objValue)
        {
        }
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="dbType">DBMS 종류</param>
        /// <param name="domainType">매개변수 도메인 타입</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
        }
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="size">데이터 크기</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int size, object objValue)
        {
        }

        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="size">데이터 크기</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int size, object objValue)
        {
        }

        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="dbType">DBMS 종류</param>
        /// <param name="domainType">매개변수 도메인 타입</param>
        /// <param name="paramDirection">매개변수 전달 방향</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
        {
        }
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramDirection">매개변수 전달 방향</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
        }
        /// <summary>
        /// OleDbCommand에 매개변수 추가
        /// </summary>
        /// <param name="cmd">DBMS 커맨드</param>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
        }
        #endregion
        #region CreateOleDbCommand
        /// <summary>
        /// 명령을 수행할 DbCommand 생성
        /// </summary>
        /// <param name="cmdText">생성할 Command 가진 쿼리 또는 명령</param>
        /// <param name="cmdType">명령 종류</param>
        /// <returns>생성된 DbCommand</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbCommand CreateOleDbCommand(CommandType cmdType, string cmdText)
        {
            // No command object is ever created, so anything built on the returned value would be
            // null.
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter()
        {
            // No parameter object is ever created. This and the other overloads in this group
            // return null.
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, object objValue)
        {
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, object objValue)
        {
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, object objValue)
        {
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="dbType">DBMS 종류</param>
        /// <param name="domainType">매개변수 도메인 타입</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
            return null;
        }

        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="size">데이터 사이즈</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int size, object objValue)
        {
            return null;
        }

        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="size">데이터 사이즈</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int size, object objValue)
        {
            return null;
        }

        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="dbType">DBMS 종류</param>
        /// <param name="domainType">매개변수 도메인 타입</param>
        /// <param name="paramDirection">매개변수 전달 방향 타입</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
        {
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramDirection">매개변수 전달 방향 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            return null;
        }
        /// <summary>
        /// DbCommand의 매개변수 객체(Parameter) 생성
        /// </summary>
        /// <param name="paramName">매개변수 명</param>
        /// <param name="paramType">매개변수 데이터 타입</param>
        /// <param name="paramDirection">매개변수 전달 방향 타입</param>
        /// <param name="paramLength">매개변수 총 길이자리 수</param>
        /// <param name="paramScale">매개변수 소숫점 자리 수</param>
        /// <param name="objValue">매개변수 값</param>
        /// <returns>매개변수 객체(Parameter)</returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            return null;
        }
        #endregion
        #endregion

        #region UI & 예외
        /// <summary>
        /// 예외 사항을 처리 합니다.
        /// </summary>
        /// <param name="sender">예외를 발생시킨 개체</param>
        /// <param name="eventArgs">발생한 예외의 내용</param>
        /// <param name="exception">예외 개체</param>
        protected void ReportException(object sender, EventArgs eventArgs, Exception exception)
        {
            // Alpha 버전에서는 단순하게 Throw Exception 함
            throw exception;
        }
        #endregion

        #region 추적 정보
        /// <summary>
        /// 추적 메시지를 출력합니다.
        /// </summary>
        /// <param name="message">메시지</param>
        public void Trace(string message)
        {
        }
        #endregion

        /// <summary>
        /// 키가 눌렸을 때 SDB 테스트 폼을 표시한다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData includes the modifier flags, so this matches only Ctrl+Shift+O exactly.
            // Adding Alt or leaving out Shift does not open the tester.
            if (e.KeyData == (Keys.O | Keys.Shift | Keys.Control))
            {
                // The tester window opens before the base handler runs. Whatever the base class
                // does with the key afterwards happens with the tester already shown.
                CommonMethods.TesterFormShow();
            }

            // The base handler is always called, even after the tester has opened, so KeyDown
            // subscribers and base behaviour still see every key, this one included.
            base.OnKeyDown(e);
        }


        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing explicitly. On the
            // finalizer path the contained components are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, so the form's own handles outlive its components during
            // cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.Font makes derived screens rescale their layout from the system font size
        /// rather than from DPI.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "SBForm";
        }
    }
}

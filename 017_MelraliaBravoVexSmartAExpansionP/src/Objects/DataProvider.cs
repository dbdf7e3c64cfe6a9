using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Data;
using Melralia.Fuzzy.Data.OleDb;

using Melralia.Framework.Business.Impl.View;
using Melralia.DBMS.Provider;
using System.IO;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
    /// <summary>
    /// [인터페이스] 데이터공급 개체
    /// </summary>
    public class DataProvider : BusinessObjectBase, IDisposable
    {
        /// <summary>
        /// Created on first use through the Command property and shared by every call on this
        /// instance, so transactions begun on it apply to the later calls made through it.
        /// </summary>
        private DzDirectCommand command;

        /// <summary>
        /// 쿼리 실행 개체 (최초 사용 시 생성)
        /// </summary>
        private DzDirectCommand Command
        {
            get
            {
                // Built lazily from WorkspaceContext; after Dispose clears the field, the next
                // access creates a new command.
                if (this.command == null)
                {
                    this.command = new DzDirectCommand(this.WorkspaceContext);
                }

                return this.command;
            }
        }

        /// <summary>
        /// DataSet 반환
        /// </summary>
        /// <param name="dataResult"></param>
        /// <returns></returns>
        private DataSet ReturnResult(IDataResult dataResult)
        {
            // Only the DataSet of the result is passed on; any other data the result carries is
            // dropped.
            return dataResult.ResultDataSet;
        }

        #region Command

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="qc">DzQueryCollection: 쿼리문 냄어리 객체</param>
        /// <returns>
        /// 수행에 대한 Data결과 객체
        /// </returns>
        protected IDataResult ExecuteQueryCollection(IWorkspaceContext wc, DatabaseTypeEnum dbType, DzQueryCollection qc)
        {
            // SQL 조회 하기 위해 SA계정을 사용해야함으로 SA계정으로 처리 하도록  추가함
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(wc, DatabaseTypeEnum.마스터, qc);

            return result;
        }


        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="qc">DzQueryCollection: 쿼리문 냄어리 객체</param>
        /// <returns>
        /// 수행에 대한 Data결과 객체
        /// </returns>
        protected IDataResult ExecuteQueryCollection(IWorkspaceContext wc, DzQueryCollection qc)
        {
            // This overload runs on the workspace's own connection, not on the master target.
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(wc.Connection, qc);
            
            return result;

        }

        /// <summary>
        /// 조회용 쿼리 수행(마스터계정 아닌 경우에 실제 DB계정으로 수행)
        /// </summary>
        /// <param name="dbTypeEx">쿼리가 수행될 대상(DB가 아님을 유의)</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx, string commandText, object[] parameters)
        {
            // These seven targets go through the framework's own command path; every other target
            // is served by a direct connection built from GetConnectionString.
            if (dbTypeEx == DatabaseTypeExEnum.마스터 ||
                dbTypeEx == DatabaseTypeExEnum.법인마스터 ||
                dbTypeEx == DatabaseTypeExEnum.회사 ||
                dbTypeEx == DatabaseTypeExEnum.기수 ||
                dbTypeEx == DatabaseTypeExEnum.년도 ||
                dbTypeEx == DatabaseTypeExEnum.법인 ||
                dbTypeEx == DatabaseTypeExEnum.물류)
            {
                return ExecuteSelectCommand(wc, (DatabaseTypeEnum)dbTypeEx, commandText, parameters);
            }
            else
            {
                // The direct path returns its DataSet wrapped in DataResultEx, so callers see the
                // same IDataResult shape as on the framework path.
                DataSet result = this.Fill(wc, dbTypeEx, commandText, parameters);

                IDataResult dataResult = new DataResultEx(result);

                return dataResult;
            }
        }


        /// <summary>
        /// DML 쿼리 수행(마스터계정 아닌 경우에 실제 DB계정으로 수행)
        /// </summary>
        /// <param name="dbTypeEx">쿼리가 수행될 대상(DB가 아님을 유의)</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx, string commandText, object[] parameters)
        {
            // Same split of targets as in ExecuteSelectCommand: the seven framework-served targets
            // are listed here, and the rest use a direct connection.
            if (dbTypeEx == DatabaseTypeExEnum.마스터 ||
                dbTypeEx == DatabaseTypeExEnum.법인마스터 ||
                dbTypeEx == DatabaseTypeExEnum.회사 ||
                dbTypeEx == DatabaseTypeExEnum.기수 ||
                dbTypeEx == DatabaseTypeExEnum.년도 ||
                dbTypeEx == DatabaseTypeExEnum.법인 ||
                dbTypeEx == DatabaseTypeExEnum.물류)
            {
                return ExecuteNonQueryCommand(wc, (DatabaseTypeEnum)dbTypeEx, commandText, parameters);
            }
            else
            {
                // On the direct path the affected row count is wrapped in DataResultEx, so callers
                // still receive an IDataResult.
                return this.ExecuteNonQuery2(wc, dbTypeEx, commandText, parameters);
            }
        }


        /// <summary>
        /// 인위적으로 DB파일경로 작성
        /// </summary>
        /// <param name="wc"></param>
        /// <param name="dbTypeEx"></param>
        /// <returns></returns>
        private string GetDbPath(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx)
        {
            // The port is stored as text and parsed here; a non-numeric port makes int.Parse throw
            // before any connection is attempted.
            string path = DzDBServerInfo.GetServerDbRootDir(wc.Connection.서버IP, int.Parse(wc.Connection.서버Port));

            // Only the four closing, withholding, banking and transfer targets add a file name;
            // any other value leaves the path as the bare root directory.
            if (dbTypeEx == DatabaseTypeExEnum.부가세마감)
            {
                path = Path.Combine(path, "fuzzyv.ddf");
            }
            else if (dbTypeEx == DatabaseTypeExEnum.원천세마감)
            {
                path = Path.Combine(path, "fuzzyw.ddf");
            }
            else if (dbTypeEx == DatabaseTypeExEnum.금융CMS)
            {
                path = Path.Combine(path, "fuzzycms.ddf");
            }
            else if (dbTypeEx == DatabaseTypeExEnum.재무자료전송)
            {
                path = Path.Combine(path, "fuzzyfs.ddf");
            }

            return path;
        }


        /// <summary>
        /// 인위적으로 커넥션스트링 만들기
        /// </summary>
        /// <param name="wc"></param>
        /// <param name="dbTypeEx"></param>
        /// <returns></returns>
        private string GetConnectionString(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx)
        {
            // The server address and port come from the workspace connection, and only the dbf
            // file changes with the target, so every direct call reaches the same server as the
            // workspace.
            return
                $"uid=DBA; pwd=<DB_PASSWORD>; eng=fuzzy-data; host={wc.Connection.서버IP}; ServerPort={wc.Connection.서버Port};dbf={GetDbPath(wc, dbTypeEx)};udf=true";
        }

        /// <summary>
        /// 문자열을 gbb문자열 벡터로 포맷팅한다
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private string FormattingQuery(string commandText, object[] parameters)
        {
            // A null array means the text is used exactly as given, with no substitution and no
            // brace handling.
            if (parameters == null) return commandText;

            for (int i = 0; i < parameters.Length; i++)
            {
                // Only exact string instances are quoted; numbers, dates and other types go in
                // through their default ToString for the current culture, and a null element
                // becomes an empty string.
                if (parameters[i] != null && parameters[i].GetType() == typeof(string))
                {
                    // Each string argument is wrapped in single quotes with embedded quotes
                    // doubled, so O'Neil becomes 'O''Neil'. The element is replaced inside the
                    // caller's array, so passing the same array again would quote it twice.
                    parameters[i] = $"'{((string)parameters[i]).Replace("'", "''")}'";
                }
            }

            // string.Format substitutes each element by its index, so {0} takes parameters[0];
            // literal braces in commandText must be written as {{ and }}, and an index past the
            // array's end throws FormatException.
            return string.Format(commandText, parameters);
        }

        /// <summary>
        /// 조회용 Fill 함수
        /// </summary>
        /// <param name="dbTypeEx">쿼리가 수행될 대상(DB가 아님을 유의)</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns></returns>
        private DataSet Fill(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx, string commandText, object[] parameters)
        {
            DzDBConnection connection = null;
            DzDBDataAdapter dataAdapter = null;

            try
            {
                connection = new DzDBConnection(GetConnectionString(wc, dbTypeEx));
                connection.Open();
                dataAdapter = new DzDBDataAdapter(FormattingQuery(commandText, parameters), connection);

                DataSet result = new DataSet();

                // Fill returns every result set of the query as a separate table of the DataSet,
                // and only the rows are loaded, not a schema.
                dataAdapter.Fill(result);

                return result;
            }
            catch
            {
                // The exception is rethrown unchanged, so its stack trace is kept; the finally
                // block still releases the connection.
                throw;
            }
            finally
            {
                if (connection != null)
                {
                    // Besides closing the connection, this clears its pool, so each direct call
                    // opens a fresh physical connection and leaves no pooled link to these
                    // separate database files.
                    connection.Close();
                    DzDBConnection.ClearPool(connection);
                    connection.Dispose();
                }

                if (dataAdapter != null) dataAdapter.Dispose();
            }
        }


        /// <summary>
        /// 조회용 ExecuteNonQuery 함수
        /// </summary>
        /// <param name="wc"></param>
        /// <param name="dbTypeEx">쿼리가 수행될 대상(DB가 아님을 유의)</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns></returns>
        private int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx, string commandText, object[] parameters)
        {
            DzDBConnection connection = null;
            DzDBCommand command = null;

            try
            {
                connection = new DzDBConnection(GetConnectionString(wc, dbTypeEx));
                connection.Open();
                command = new DzDBCommand(FormattingQuery(commandText, parameters), connection);

                // Returns the affected row count; the connection is opened per call, so no outer
                // transaction covers this statement.
                return command.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                    DzDBConnection.ClearPool(connection);
                    connection.Dispose();
                }

                // The command is released after the connection has been closed and its pool
                // cleared.
                if (command != null) { command.Close(); command.Dispose(); }
            }
        }





        /// <summary>
        /// 조회용 ExecuteNonQuery 함수2
        /// </summary>
        /// <param name="wc"></param>
        /// <param name="dbTypeEx">쿼리가 수행될 대상(DB가 아님을 유의)</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns></returns>
        private IDataResult ExecuteNonQuery2(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx, string commandText, object[] parameters)
        {
            // The affected row count from the direct connection is wrapped in a DataResultEx.
            int result = this.ExecuteNonQuery(wc, dbTypeEx, commandText, parameters);

            IDataResult dataResult = new DataResultEx(result);

            return dataResult;
        }




        /// <summary>
        /// 조회용 ExecuteScalar 함수
        /// </summary>
        /// <param name="dbTypeEx">쿼리가 수행될 대상(DB가 아님을 유의)</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns></returns>
        private object ExecuteScalar(IWorkspaceContext wc, DatabaseTypeExEnum dbTypeEx, string commandText, object[] parameters)
        {
            DzDBConnection connection = null;
            DzDBCommand command = null;

            try
            {
                connection = new DzDBConnection(GetConnectionString(wc, dbTypeEx));
                connection.Open();
                command = new DzDBCommand(FormattingQuery(commandText, parameters), connection);

                // ExecuteScalar gives the first column of the first row, or null when the query
                // returns no rows.
                return command.ExecuteScalar();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                    DzDBConnection.ClearPool(connection);
                    connection.Dispose();
                }

                if (command != null) { command.Close(); command.Dispose(); }
            }
        }


        [Obsolete("이 메서드는 폐기되었습니다. ExecuteQuery 를 사용 하십시오. 사용 예) select.Tables[0]")]
        protected DataSet Select(DatabaseTypeEnum dbType, string commandText)
        {
            // Passing null parameters means the command text is used without format substitution.
            return this.ReturnResult(this.Command.ExecuteSelectCommand(dbType, commandText, null));
        }

        [Obsolete("이 메서드는 폐기되었습니다. ExecuteQuery 를 사용 하십시오. 사용 예) select.Tables[0]")]
        protected DataSet Select(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
        {
            return this.ReturnResult(this.Command.ExecuteSelectCommand(wc, dbType, commandText, null));
        }

        [Obsolete("이 메서드는 폐기되었습니다. ExecuteQuery 를 사용 하십시오. 사용 예) select.Tables[0]")]
        protected DataSet Select(DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.ReturnResult(this.Command.ExecuteSelectCommand(dbType, commandText, parameters));
        }

        [Obsolete("이 메서드는 폐기되었습니다. ExecuteQuery 를 사용 하십시오. 사용 예) select.Tables[0]")]
        protected DataSet Select(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.ReturnResult(this.Command.ExecuteSelectCommand(wc, dbType, commandText, parameters));
        }



        #endregion



        #region IDzDirectCommand

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>
        /// 수행에 대한 Data결과 객체
        /// </returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, OleDbCommand cmd)
        {
            return this.Command.ExecuteSelectCommand(dbType, cmd);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <param name="refFunctions">
        /// 인원사용 X
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns> 
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, OleDbCommand cmd, string[] refFunctions)
        {
            return this.Command.ExecuteSelectCommand(dbType, cmd, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteSelectCommand(dbType, commandText, parameters);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns></returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand cmd)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, cmd);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>
        /// 수행에 대한 Data결과 객체
        /// </returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions)
        {
            return this.Command.ExecuteSelectCommand(dbType, commandText, parameters, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>
        /// 수행에 대한 Data결과 객체
        /// </returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand cmd, string[] refFunctions)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, cmd, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, commandText, parameters);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>
        /// 수행에 대한 Data결과 객체
        /// </returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, commandText, parameters, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand command, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, command, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand commmand, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, commmand, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, commandText, parameters, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(wc, dbType, commandText, parameters, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, OleDbCommand command, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(dbType, command, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, OleDbCommand commmand, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(dbType, commmand, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(dbType, commandText, parameters, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteSelectCommand(dbType, commandText, parameters, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum dbType, OleDbCommand cmd)
        {
            return this.Command.ExecuteNonQuery(dbType, cmd);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <param name="refFunctions">
        /// 인원사용 X 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum dbType, OleDbCommand cmd, string[] refFunctions)
        {
            return this.Command.ExecuteNonQuery(dbType, cmd, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteNonQuery(dbType, commandText, parameters);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand cmd)
        {
            return this.Command.ExecuteNonQuery(wc, dbType, cmd);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions)
        {
            return this.Command.ExecuteNonQuery(dbType, commandText, parameters, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand cmd, string[] refFunctions)
        {
            return this.Command.ExecuteNonQuery(wc, dbType, cmd, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteNonQuery(wc, dbType, commandText, parameters);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions)
        {
            return this.Command.ExecuteNonQuery(wc, dbType, commandText, parameters, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum dbType, OleDbCommand cmd)
        {
            return this.Command.ExecuteNonQueryCommand(dbType, cmd);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <param name="refFunctions">
        /// 인원사용 X 업무로직에서 참조하는 함수명 리스트 
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum dbType, OleDbCommand cmd, string[] refFunctions)
        {
            return this.Command.ExecuteNonQueryCommand(dbType, cmd, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            IDataResult result = this.Command.ExecuteNonQueryCommand(dbType, commandText, parameters);
            return result;
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand cmd)
        {
            return this.Command.ExecuteNonQueryCommand(wc, dbType, cmd);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions)
        {
            IDataResult result = this.Command.ExecuteNonQueryCommand(dbType, commandText, parameters, refFunctions);
            return result;
        }


        /// <summary>
        /// [ 인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="cmd">OleDbCommand : Command객체</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand cmd, string[] refFunctions)
        {
            return this.Command.ExecuteNonQueryCommand(wc, dbType, cmd, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            IDataResult result = this.Command.ExecuteNonQueryCommand(wc, dbType, commandText, parameters);
            return result;
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters, string[] refFunctions)
        {
            IDataResult result = this.Command.ExecuteNonQueryCommand(wc, dbType, commandText, parameters, refFunctions);
            return result;
        }

        #endregion

        #region ExecuteBatchNonQuery

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return this.Command.ExecuteBatchNonQuery(eType, commandText, dtValue);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return this.Command.ExecuteBatchNonQuery(eType, commandText, values);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refFunctions)
        {
            return this.Command.ExecuteBatchNonQuery(eType, commandText, dtValue, refFunctions);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <param name="refFunctions">
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refFunctions)
        {
            return this.Command.ExecuteBatchNonQuery(eType, commandText, values, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return this.Command.ExecuteBatchNonQuery(context, eType, commandText, dtValue);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return this.Command.ExecuteBatchNonQuery(context, eType, commandText, values);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <param name="refFunctions">
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refFunctions)
        {
            return this.Command.ExecuteBatchNonQuery(context, eType, commandText, dtValue, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refFunctions)
        {
            return this.Command.ExecuteBatchNonQuery(context, eType, commandText, values, refFunctions);
        }

        #endregion

        #region ExecuteBatchQuery

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, dtValue);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, values);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refFunctions)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, dtValue, refFunctions);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refFunctions)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, values, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, dtValue);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, values);
        }


        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refFunctions)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, dtValue, refFunctions);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refFunctions)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, values, refFunctions);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, values, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, values, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, dtValue, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="context">WorkspaceContext</param>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(context, eType, commandText, dtValue, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, values, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, values, refFunctions, userDefColumns);
        }

        /// <summary>
        /// [인터페이스] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, dtValue, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 일괄실행 메서드사용 X] SQL Query 일괄실행 메서드
        /// </summary>
        /// <param name="eType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="dtValue"></param>
        /// <param name="refFunctions">
        /// 인원사용 X 
        /// 업무로직에서 참조하는 함수명 리스트
        /// 또한 업무로직에서 사용하는 SAProcedure를 명시해 준다.
        /// </param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refFunctions, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteBatchQuery(eType, commandText, dtValue, refFunctions, userDefColumns);
        }



        #endregion


        #region ExecuteQuery

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteQuery(dbType, commandText, parameters);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteQuery(wc, dbType, commandText, parameters);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText)
        {
            // A null parameter array runs the text unchanged, so braces need no escaping in this
            // overload.
            return this.Command.ExecuteQuery(dbType, commandText, null);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
        {
            // Same as the overload without a workspace, but the query runs in the given workspace
            // context.
            return this.Command.ExecuteQuery(wc, dbType, commandText, null);
        }


        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="command">수행할 OleDbCommand 객체</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand command, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(wc, dbType, command, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="command">수행할 OleDbCommand 객체</param>
        /// <param name="saProcList">감사테이블의 함수명 참조 리스트</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, OleDbCommand command, string[] saProcList, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(wc, dbType, command, saProcList, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] values, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(wc, dbType, commandText, values, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="saProcList">감사테이블의 함수명 참조 리스트</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] values, string[] saProcList, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(wc, dbType, commandText, values, saProcList, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="command">수행할 OleDbCommand 객체</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, OleDbCommand command, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(dbType, command, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="command">수행할 OleDbCommand 객체</param>
        /// <param name="saProcList">감사테이블의 함수명 참조 리스트</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, OleDbCommand command, string[] saProcList, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(dbType, command, saProcList, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText, object[] values, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(dbType, commandText, values, userDefColumns);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="values">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <param name="saProcList">감사테이블의 함수명 참조 리스트</param>
        /// <param name="userDefColumns">사용자정의 컬럼명을 키로 한, 사용자정의 컬럼의 값에 해당하는 객체타입을 가진 컬럼사전</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText, object[] values, string[] saProcList, Dictionary<string, Type> userDefColumns)
        {
            return this.Command.ExecuteQuery(dbType, commandText, values, saProcList, userDefColumns);
        }

        #endregion

        #region Transaction

        /// <summary>
        /// [인터페이스] Transaction 시작
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        protected void BeginTransaction(DatabaseTypeEnum dbType)
        {
            // The transaction lives on the shared Command, so Commit or Rollback must be called
            // for the same target on this same instance.
            this.Command.BeginTransaction(dbType);
        }

        /// <summary>
        /// [인터페이스] Transaction 시작
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        protected void BeginTransaction(IWorkspaceContext wc, DatabaseTypeEnum dbType)
        {
            // Pairs with Commit(wc, dbType) or Rollback(wc, dbType) on the same workspace and
            // target.
            this.Command.BeginTransaction(wc, dbType);
        }

        /// <summary>
        /// [인터페이스] DB 반영
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        protected void Commit(DatabaseTypeEnum dbType)
        {
            // Commits only what was run through the shared Command; statements sent over direct
            // connections are outside it.
            this.Command.Commit(dbType);
        }

        /// <summary>
        /// [인터페이스] DB 반영
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        protected void Commit(IWorkspaceContext wc, DatabaseTypeEnum dbType)
        {
            this.Command.Commit(wc, dbType);
        }

        /// <summary>
        /// [인터페이스] DB 업무시작전으로 되돌리기
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        protected void Rollback(DatabaseTypeEnum dbType)
        {
            // Undoes the work run through the shared Command since BeginTransaction for this
            // target.
            this.Command.Rollback(dbType);
        }

        /// <summary>
        /// [인터페이스] DB 업무시작전으로 되돌리기
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        protected void Rollback(IWorkspaceContext wc, DatabaseTypeEnum dbType)
        {
            this.Command.Rollback(wc, dbType);
        }

        #endregion


        #region ExecuteScalar

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected object ExecuteScalar(DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteScalar(dbType, commandText, parameters);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <param name="parameters">포멧지정자가 포함된 쿼리에서 포멧에 해당하는 값을 반환하는 1개 이상의 객체를 가진 배열, 이 값이 null 이면 파라매터 치환을 수행하지 않음</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected object ExecuteScalar(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
        {
            return this.Command.ExecuteScalar(wc, dbType, commandText, parameters);
        }

        /// <summary>
        /// [인터페이스] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected object ExecuteScalar(DatabaseTypeEnum dbType, string commandText)
        {
            // Null parameters mean the text is run as written, with no substitution.
            return this.Command.ExecuteScalar(dbType, commandText, null);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected object ExecuteScalar(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
        {
            return this.Command.ExecuteScalar(wc, dbType, commandText, null);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum dbType, string commandText)
        {
            // Runs the text as written, with no substitution, and returns the count from the
            // shared Command.
            return this.Command.ExecuteNonQuery(dbType, commandText, null);
        }

        /// <summary>
        /// [인원인터페이스] SQL Query 실행 메서드사용 X] SQL Query 실행 메서드
        /// </summary>
        /// <param name="wc">WorkspaceContext</param>
        /// <param name="dbType">DatabaseTypeEnum: 쿼리를 실행하는 대상 DB</param>
        /// <param name="commandText">수행할 쿼리, 파라매터 지원 안됨</param>
        /// <returns>수행에 대한 Data결과 객체</returns>
        protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
        {
            return this.Command.ExecuteNonQuery(wc, dbType, commandText, null);
        }








        #endregion

        #region Override Members

        /// <summary>
        /// 클라이언트 요청 시 호출
        /// </summary>
        protected override void OnRequest()
        {
            
        }
        

        /// <summary>
        /// 사용하는 공용 자원을 해제합니다
        /// </summary>
        /// <param name="disposing"><c>true</c> 인 경우 관리되는 리소스, <c>false</c> 는 관리 되거나 관리 되지 않은 리소스</param>
        protected override void Dispose(bool disposing)
        {
            if (this.command != null)
            {
                // The reference is dropped but the command is not disposed here; a later access
                // through Command creates a new one.
                this.command = null;
            }

            // The base class runs its own cleanup after the field is cleared, whether disposing is
            // true or false.
            base.Dispose(disposing);
        }
        
        #endregion


        #region ExecuteLogic
        /// <summary>
        /// 업무로직을 실행시킵니다.
        /// </summary>
        /// <param name="strLogicName">실행시킬 로직 이름</param>
        /// <returns>로직 실행 결과 반환</returns>
        protected IDataResult ExcuteLogic(string strLogicName)
        {
            // The logic is looked up by name in BusinessLogics; what an unknown name does depends
            // on that collection's indexer.
            return this.BusinessLogics[strLogicName].Execute();
        }

        /// <summary>
        /// 업무로직을 실행시킵니다.
        /// </summary>
        /// <param name="strLogicName">실행시킬 로직 이름</param>
        /// <param name="row">업무로직에 넘겨줄 DataRow</param>
        /// <returns>로직 실행 결과 반환</returns>
        protected IDataResult ExcuteLogic(string strLogicName, DataRow row)
        {
            return this.BusinessLogics[strLogicName].Execute(row);
        }

        /// <summary>
        /// 업무로직을 실행시킵니다.
        /// </summary>
        /// <param name="strLogicName">실행시킬 로직 이름</param>
        /// <param name="table">업무로직에 넘겨줄 DataTable</param>
        /// <returns>로직 실행 결과 반환</returns>
        protected IDataResult ExcuteLogic(string strLogicName, DataTable table)
        {
            return this.BusinessLogics[strLogicName].Execute(table);
        }

        /// <summary>
        /// 업무로직을 실행시킵니다.
        /// </summary>
        /// <param name="strLogicName">실행시킬 로직 이름</param>
        /// <param name="Parameters">업무로직에 넘겨줄 인수</param>
        /// <returns>로직 실행 결과 반환</returns>
        protected IDataResult ExcuteLogic(string strLogicName, params object[] Parameters)
        {
            // Because of params, a call with only a name plus values binds here; an object[]
            // argument is passed as the whole argument list.
            return this.BusinessLogics[strLogicName].Execute(Parameters);
        }

        /// <summary>
        /// 업무로직을 실행시킵니다.
        /// </summary>
        /// <param name="strLogicName">실행시킬 로직 이름</param>
        /// <param name="parameters">업무로직에 넘겨줄 인수</param>
        /// <returns>로직 실행 결과 반환</returns>
        protected IDataResult ExcuteLogic(string strLogicName, params IDataParameter[] parameters)
        {
            // The parameters are passed to the logic as they are, with no quoting or formatting
            // done here.
            return this.BusinessLogics[strLogicName].Execute(parameters);
        }
        #endregion

    }
}

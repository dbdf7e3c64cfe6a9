using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Melralia PRCL에 사용할 DAL UC 클래스
    /// </summary>
    /// <remarks>
    /// PRCL 클래스의 구조를 최대한 그대로 유지 한다.
    /// </remarks>
    public class DzDBDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// 삭제 여부
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// DzDBDataAdapter 클래스의 기본 생성자
        /// </summary>
        public DzDBDataAdapter()
            : base()
        {
        }

        /// <summary>
        /// 지정된 Command와 Connection으로 DzDBDataAdapter 클래스의 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="commandText"> SelectCommand.CommandText의 값 </param>
        /// <param name="connection"> SelectCommand.Connection의 값 </param>
        public DzDBDataAdapter(string commandText, DzDBConnection connection)
            : base()
        {
            SelectCommand = new DzDBCommand(commandText, connection);
        }

        /// <summary>
        /// DzDBDataAdapter 생성사.
        /// </summary>
        /// <param name="command">DzDBCommand.</param>
        public DzDBDataAdapter(DzDBCommand command) 
        {
            SelectCommand = command;
        }

        /// <summary>
        /// 지정된 Command와 Connection으로 DzDBDataAdapter 클래스의 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="commandText"> SelectCommand.CommandText의 값 </param>
        /// <param name="connection"> SelectCommand.Connection의 값 </param>
        public DzDBDataAdapter(string commandText, IDbConnection connection)
            : base()
        {
            SelectCommand = new DzDBCommand(commandText, connection);
        }

        /// <summary>
        /// 지정된 Command로 DzDBDataAdapter 클래스의 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="command"> DzDBCommand </param>
        public DzDBDataAdapter(IDbCommand command)
            : base()
        {
            SelectCommand = (DzDBCommand)command;
        }

        /// <summary>
        /// 지정된 Command와 Connection으로 DzDBDataAdapter 클래스의 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="commandText"> SelectCommand.CommandText의 값 </param>
        /// <param name="connection"> SelectCommand.Connection의 값 </param>
        /// <param name="udfList"> UDF 리스트 </param>
        public DzDBDataAdapter(string commandText, DzDBConnection connection, string[] udfList)
            : base()
        {
            SelectCommand = new DzDBCommand(commandText, connection, udfList);
        }

        /// <summary>
        /// 지정된 Command와 Connection으로 DzDBDataAdapter 클래스의 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="commandText"> SelectCommand.CommandText의 값 </param>
        /// <param name="connection"> SelectCommand.Connection의 값 </param>
        /// <param name="udfList"> UDF 리스트 </param>
        public DzDBDataAdapter(string commandText, IDbConnection connection, string[] udfList)
            : base()
        {
            SelectCommand = new DzDBCommand(commandText, connection, udfList);
        }

        /// <summary>
        /// 데이터 소스의 행을 조회하거나 채우기 위해 사용하는 Command
        /// </summary>
        public new DzDBCommand SelectCommand
        {
            get
            {
                return ((DzDBCommand)base.SelectCommand);
            }
            set
            {
                base.SelectCommand = value;
            }
        }

        /// <summary>
        /// Checks the DzDBDataAdapter and if adapter is null, reports an error.
        /// </summary>
        /// <param name="adapter">The DzDBDataAdapter to check for null.</param>
        [Conditional("CHECK_STATE")]
        internal static void Check (DzDBDataAdapter adapter)
        {
            if (adapter == null)
                throw new DzDBException(1, "[SDB] The command is null");
        }

        /// <summary>
        /// Conditional 정보를 Debug
        /// </summary>
        [Conditional("CHECK_STATE")]
        private void CheckDisposed()
        {
            if (disposed)
                throw new DzDBException(1, "[SDB] The command is disposed");
        }

        public override int Fill(DataSet dataSet)
        {
            #region [DzDBTrace]

            DzDBTraceDebug.Title("[DzDBDataAdapter::Fill]");
            DzDBTraceDebug.Msg(String.Format("[SELECT COMMAND TEXT ]:\n {0}\n", SelectCommand.CommandText));

            #endregion            

            // 로컬 DataTable
            DataTable resultTable = new DataTable();
            
            // Catching and rethrowing adds nothing; errors from the command and the reader reach
            // the caller unchanged.
            try
            {
                MakeTable(resultTable);
            }
            catch
            {
                throw;
            }
            
            // resultTable was just created and is never null, so this always adds the table and
            // returns its row count.
            if (resultTable == null) 
                return 0;
            else
            {
                // The table has no name, so a second Fill into the same DataSet gets a generated
                // name.
                dataSet.Tables.Add(resultTable);

                return resultTable.Rows.Count;
            }
        }

        public int Fill(DataTable resultTable)
        {
            #region [DzDBTrace]

            DzDBTraceDebug.Title("[DzDBDataAdapter::Fill]");
            DzDBTraceDebug.Msg(String.Format("[SELECT COMMAND TEXT ]:\n {0}\n", SelectCommand.CommandText));

            #endregion            

            try
            {
                MakeTable(resultTable);
            }
            catch
            {
                throw;
            }

            if (resultTable == null)
                return 0;
            else
                return resultTable.Rows.Count;
        }

        private void MakeTable(DataTable resultTable)
        {
            using (DzDBDataReader reader = SelectCommand.ExecuteReader())
            {
                if (reader != null)
                {
                    // Columns are appended to whatever the table already holds. Filling a table
                    // that already has these columns throws a duplicate-name error.
                    reader.CreateTable(resultTable);

                    DataRow dataRow = null;

                    // BeginLoadData turns off notifications and constraint checks while rows are
                    // added; EndLoadData checks the constraints again once the loop ends.
                    resultTable.BeginLoadData();

                    while (reader.Read())
                    {
                        dataRow = resultTable.NewRow();
                        
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Null markers are stored as DBNull; every other value goes through
                            // GetValue, so the DataColumn gets the type from DotNetType.
                            if (reader.IsDBNull(i))
                                dataRow[i] = DBNull.Value;
                            else
                            {
                                dataRow[i] = reader.GetValue(i);
                            }
                        }

                        resultTable.Rows.Add(dataRow);
                    }

                    resultTable.EndLoadData();
                    // AcceptChanges marks every loaded row as Unchanged, so the rows do not show
                    // up as inserts in a later update.
                    resultTable.AcceptChanges();
                }
            }
        }

        private void Clear()
        {
            if (SelectCommand != null)
            {
                // The adapter disposes the select command, including one the caller passed in.
                SelectCommand.Dispose();
            }

            SelectCommand = null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(true);

            try
            {
                Clear();
            }
            finally
            {
                GC.SuppressFinalize(this);

                disposed = true;
            }

        }
    }
}

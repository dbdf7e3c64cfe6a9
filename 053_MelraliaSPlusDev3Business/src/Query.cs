namespace Melralia.SPlus.Dev3.Business
{
	/// <summary>
	/// 자주 사용되는 도우미 메소드 집합이다.
	/// SQL Helper : SQL 명령어 실행을 위함
	/// </summary>
	public class Query
	{

		#region DB 명령 실행 - ADO.NET (DataReader, ExecteNonQuery) 활용

		#region ExecuteSelectCommand

		/// <summary>
		/// SELECT를 실행한 결과 반환
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="param">파라메터 (SQL Server는 object[], Oracle는 OracleParameter[])</param>
		/// <returns></returns>
		public static Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, object[] param)
		{
			// No connection or command is cached in this class. Every helper creates its own
			// command from the given workspaceContext.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			return melraliaDirectCommand.ExecuteSelectCommand(dbType, strQuery, param);
		}

		/// <summary>
		/// SELECT를 실행한 결과 반환
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="param">파라메터 (SQL Server는 object[], Oracle는 OracleParameter[])</param>
		/// <param name="sProcedure">Procedure일경우 사용할 컬럼명</param>
		/// <returns></returns>
		public static Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, object[] param, string[] sProcedure)
		{
			// This matches the overload above, apart from the extra sProcedure column names.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			return melraliaDirectCommand.ExecuteSelectCommand(dbType, strQuery, param, sProcedure);
		}

		#endregion

		#region ExecuteNonQueryCommand

		/// <summary>
		/// INSERT,UPDATE,DELETE를 실행하는 메서드
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="param">파라메터 (SQL Server는 object[], Oracle는 OracleParameter[])</param>		
		/// <returns>처리 건수</returns>		
		public static Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, object[] param)
		{
			// A new command is created for every statement, so two calls are never grouped
			// together by this helper.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			// The param array goes through as object[] whichever dbType is given. The element
			// types must therefore already suit that database.
			return melraliaDirectCommand.ExecuteNonQueryCommand(dbType, strQuery, param);
		}

		/// <summary>
		/// INSERT,UPDATE,DELETE를 실행하는 메서드
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="param">파라메터 (SQL Server는 object[], Oracle는 OracleParameter[])</param>		
		/// <param name="sProcedure">Procedure일경우 사용할 컬럼명</param>
		/// <returns>처리 건수</returns>		
		public static Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, object[] param, string[] sProcedure)
		{
			// The short type name Fuzzy resolves through the enclosing Melralia namespace, so it
			// names the same type as the fully qualified form used elsewhere.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			// The sProcedure names are forwarded without a null or empty check.
			return melraliaDirectCommand.ExecuteNonQueryCommand(dbType, strQuery, param, sProcedure);

		}

		#endregion

		#region ExecuteBatchNonQuery

		/// <summary>
		/// 배치 처리 (INSERT,UPDATE,DELETE)
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="dtValue">명령 처리에 사용될 DataTable</param>
		/// <param name="sProcedure">procedure 명</param>
		/// <returns>처리 건수</returns>		
		public static Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, System.Data.DataTable dtValue, string[] sProcedure)
		{
			// Each call builds its own command object from workspaceContext. The helper holds no
			// connection or command between calls.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			// The DataTable is passed as it is. Which rows are applied, and in what order, is
			// decided by the command layer, not here.
			return melraliaDirectCommand.ExecuteBatchNonQuery(dbType, strQuery, dtValue, sProcedure);
		}

		/// <summary>
		/// 배치 처리 (INSERT,UPDATE,DELETE)
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="dtValue">명령 처리에 사용될 DataTable</param>
		/// <returns>처리 건수</returns>		
		public static Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, System.Data.DataTable dtValue)
		{
			// The same per-call construction as the other helpers. Only the sProcedure argument is
			// left out.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			return melraliaDirectCommand.ExecuteBatchNonQuery(dbType, strQuery, dtValue);
		}

		#endregion

		#region ExecuteBatchQuery

		/// <summary>
		/// 배치 처리 (INSERT,UPDATE,DELETE)
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="dtValue">명령 처리에 사용될 DataTable</param>
		/// <returns>처리 결과</returns>		
		public static Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, System.Data.DataTable dtValue)
		{
			// A fresh command object is built for each call, so nothing carries over from one
			// batch to the next. A caller that needs several batches to share state cannot rely on
			// this helper for that.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			// Unlike ExecuteBatchNonQuery, this returns an array of results rather than a single
			// result. Callers must read each element instead of expecting one combined count.
			return melraliaDirectCommand.ExecuteBatchQuery(dbType, strQuery, dtValue);
		}

		/// <summary>
		/// 배치 처리 (INSERT,UPDATE,DELETE)
		/// </summary>
		/// <param name="workspaceContext">서비스 ID</param>
		/// <param name="dbType">DB타입</param>		
		/// <param name="strQuery">쿼리문 (XML)</param>
		/// <param name="dtValue">명령 처리에 사용될 DataTable</param>
		/// <param name="sProcedure">procedure 명</param>
		/// <returns>처리 결과</returns>		
		public static Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext workspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, string strQuery, System.Data.DataTable dtValue, string[] sProcedure)
		{
			// This overload differs from the one above only by passing sProcedure through. Keep
			// the two in step when the shared argument list changes.
			Melralia.Fuzzy.Data.OleDb.DzDirectCommand melraliaDirectCommand = new Fuzzy.Data.OleDb.DzDirectCommand(workspaceContext);
			// The strQuery, dtValue and sProcedure arguments go to the command layer unchanged, so
			// any check on them is left to that layer.
			return melraliaDirectCommand.ExecuteBatchQuery(dbType, strQuery, dtValue, sProcedure);
		}
		#endregion

		#endregion
	}
}

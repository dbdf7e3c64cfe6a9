/*
 * Gives derived business objects one set of protected database helpers, each forwarding to a
 * single DzDirectCommand that is built on first use from the base WorkspaceContext and then
 * reused. Every operation has an overload that takes an explicit IWorkspaceContext and one that
 * leaves the context to the command. Overloads that take command text but no parameter array pass
 * null. Calls that come back as IDataResult are unwrapped to DataSet through ReturnResult or
 * ReturnResults, while ExecuteQuery, ExecuteScalar and ExecuteNonQuery hand back the command's
 * value as is. Transaction calls go through the same cached command as the statements between
 * them.
 */
using System;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Framework.Business.Impl.View;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business;
using System.Data;
using Melralia.Interface.Data;
using Melralia.Fuzzy.Framework;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
	public class DataProvider2 : BusinessObjectBase, IDisposable
	{
		/// <summary>
		/// Backing field for Command. It is null until the first access and is set back to null by
		/// Dispose, so every helper call in between shares one instance.
		/// </summary>
		private DzDirectCommand command;

		private DzDirectCommand Command
		{
			get
			{
				// Lazy creation captures base.WorkspaceContext once. Overloads taking wc pass
				// their own context to this same instance on each call, so they never replace the
				// cached command.
				if (command == null) command = new DzDirectCommand(base.WorkspaceContext);
				return command;
			}
		}

		/// <summary>
		/// Unwraps one result to its ResultDataSet. A null dataResult throws NullReferenceException
		/// here, since only ReturnResults checks for null.
		/// </summary>
		private DataSet ReturnResult(IDataResult dataResult)
		{
			return dataResult.ResultDataSet;
		}

		/// <summary>
		/// Maps results to data sets index by index. Null in gives null out, and an empty array
		/// gives an empty array. Three results give three DataSets in the same order, and a null
		/// element fails inside ReturnResult.
		/// </summary>
		private DataSet[] ReturnResults(IDataResult[] dataResults)
		{
			if (dataResults == null) return null;

			DataSet[] dataSets = new DataSet[dataResults.Length];
			for (int i = 0; i < dataResults.Length; i++)
				dataSets[i] = ReturnResult(dataResults[i]);

			return dataSets;
		}

		#region Select

		/// <summary>
		/// These overloads call the same ExecuteSelectCommand on the command as the
		/// ExecuteSelectCommand helpers below, so both groups return the same kind of DataSet for
		/// the same arguments.
		/// </summary>
		protected DataSet Select(DatabaseTypeEnum dbType, string commandText)
		{
			return ReturnResult(Command.ExecuteSelectCommand(dbType, commandText, null));
		}

		protected DataSet Select(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
		{
			return ReturnResult(Command.ExecuteSelectCommand(wc, dbType, commandText, null));
		}

		protected DataSet Select(DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return ReturnResult(Command.ExecuteSelectCommand(dbType, commandText, parameters));
		}

		protected DataSet Select(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return ReturnResult(Command.ExecuteSelectCommand(wc, dbType, commandText, parameters));
		}
		#endregion

		#region ExecuteSelectCommand

		/// <summary>
		/// Same forwarding as Select. The two-argument forms send a null parameter array.
		/// </summary>
		protected DataSet ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText)
		{
			return ReturnResult(Command.ExecuteSelectCommand(dbType, commandText, null));
		}

		protected DataSet ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
		{
			return ReturnResult(Command.ExecuteSelectCommand(wc, dbType, commandText, null));
		}

		protected DataSet ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return ReturnResult(Command.ExecuteSelectCommand(dbType, commandText, parameters));
		}

		protected DataSet ExecuteSelectCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return ReturnResult(Command.ExecuteSelectCommand(wc, dbType, commandText, parameters));
		}
		#endregion

		#region ExecuteNonQueryCommand

		/// <summary>
		/// Returns the DataSet carried by the non-query result rather than a count. ExecuteNonQuery
		/// further down returns the command's int directly.
		/// </summary>
		protected DataSet ExecuteNonQueryCommand(DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return ReturnResult(Command.ExecuteNonQueryCommand(dbType, commandText, parameters));
		}

		protected DataSet ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return ReturnResult(Command.ExecuteNonQueryCommand(wc, dbType, commandText, parameters));
		}
		#endregion

		#region ExecuteQuery
		/// <summary>
		/// Returns the command's DataSet directly, with no IDataResult unwrapping, unlike Select
		/// and ExecuteSelectCommand.
		/// </summary>
		protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return Command.ExecuteQuery(dbType, commandText, parameters);
		}

		protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return Command.ExecuteQuery(wc, dbType, commandText, parameters);
		}
		#endregion

		#region ExecuteBatchNonQuery
		/// <summary>
		/// DataTable form of the batch non-query. The single IDataResult for the whole batch is
		/// unwrapped to one DataSet.
		/// </summary>
		protected DataSet ExecuteBatchNonQuery(DatabaseTypeEnum dbType, string commandText, DataTable parameters)
		{
			return ReturnResult(Command.ExecuteBatchNonQuery(dbType, commandText, parameters));
		}

		/// <summary>
		/// 배치로 동작하는 쿼리 처리를 지원하기 위한 메서드입니다.
		/// 대상 쿼리는 SELECT 쿼리를 제외합니다.
		/// </summary>
		/// <param name="dbType"></param>
		/// <param name="commandText"></param>
		/// <param name="parameters">배치로 실행할 각 쿼리의 파라메터 목록입니다.</param>
		/// <returns></returns>
		protected DataSet ExecuteBatchNonQuery(DatabaseTypeEnum dbType, string commandText, object[][] parameters)
		{
			return ReturnResult(Command.ExecuteBatchNonQuery(dbType, commandText, parameters));
		}

		protected DataSet ExecuteBatchNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, DataTable parameters)
		{
			return ReturnResult(Command.ExecuteBatchNonQuery(wc, dbType, commandText, parameters));
		}

		protected DataSet ExecuteBatchNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[][] parameters)
		{
			return ReturnResult(Command.ExecuteBatchNonQuery(wc, dbType, commandText, parameters));
		}
		#endregion

		#region ExecuteBatchQuery

		/// <summary>
		/// Batch queries yield an array of results, converted by ReturnResults so that a null array
		/// from the command stays null.
		/// </summary>
		protected DataSet[] ExecuteBatchQuery(DatabaseTypeEnum dbType, string commandText, DataTable parameters)
		{
			return ReturnResults(Command.ExecuteBatchQuery(dbType, commandText, parameters));
		}

		protected DataSet[] ExecuteBatchQuery(DatabaseTypeEnum dbType, string commandText, object[][] parameters)
		{
			return ReturnResults(Command.ExecuteBatchQuery(dbType, commandText, parameters));
		}

		protected DataSet[] ExecuteBatchQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, DataTable parameters)
		{
			return ReturnResults(Command.ExecuteBatchQuery(wc, dbType, commandText, parameters));
		}

		protected DataSet[] ExecuteBatchQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[][] parameters)
		{
			return ReturnResults(Command.ExecuteBatchQuery(wc, dbType, commandText, parameters));
		}
		#endregion

		#region ExecuteNonQueryCommand

		protected DataSet ExecuteNonQueryCommand(DatabaseTypeEnum dbType, string commandText)
		{
			return ReturnResult(Command.ExecuteNonQueryCommand(dbType, commandText, null));
		}

		protected DataSet ExecuteNonQueryCommand(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
		{
			return ReturnResult(Command.ExecuteNonQueryCommand(wc, dbType, commandText, null));
		}
		#endregion

		#region ExecuteQuery
		protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText)
		{
			return Command.ExecuteQuery(dbType, commandText, null);
		}

		protected DataSet ExecuteQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
		{
			return Command.ExecuteQuery(wc, dbType, commandText, null);
		}
		#endregion

		#region Begin,Commit,Rollback
		/// <summary>
		/// Begin, Commit and Rollback take only dbType, plus wc in their overloads, and act through
		/// the cached command. Begin, the statements and commit or rollback issued from this object
		/// all reach the same command instance.
		/// </summary>
		protected void BeginTransaction(DatabaseTypeEnum dbType)
		{
			Command.BeginTransaction(dbType);
		}

		protected void BeginTransaction(IWorkspaceContext wc, DatabaseTypeEnum dbType)
		{
			Command.BeginTransaction(wc, dbType);
		}

		protected void Commit(DatabaseTypeEnum dbType)
		{
			Command.Commit(dbType);
		}

		protected void Commit(IWorkspaceContext wc, DatabaseTypeEnum dbType)
		{
			Command.Commit(wc, dbType);
		}

		protected void Rollback(DatabaseTypeEnum dbType)
		{
			Command.Rollback(dbType);
		}

		protected void Rollback(IWorkspaceContext wc, DatabaseTypeEnum dbType)
		{
			Command.Rollback(wc, dbType);
		}
		#endregion

		#region ExecuteScalar
		/// <summary>
		/// Returns the command's scalar as object, with no conversion or null check.
		/// </summary>
		protected object ExecuteScalar(DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return Command.ExecuteScalar(dbType, commandText, parameters);
		}

		protected object ExecuteScalar(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return Command.ExecuteScalar(wc, dbType, commandText, parameters);
		}

		protected int ExecuteNonQuery(DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return Command.ExecuteNonQuery(dbType, commandText, parameters);
		}

		protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText, object[] parameters)
		{
			return Command.ExecuteNonQuery(wc, dbType, commandText, parameters);
		}
		protected object ExecuteScalar(DatabaseTypeEnum dbType, string commandText)
		{
			return Command.ExecuteScalar(dbType, commandText, null);
		}

		protected object ExecuteScalar(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
		{
			return Command.ExecuteScalar(wc, dbType, commandText, null);
		}

		protected int ExecuteNonQuery(DatabaseTypeEnum dbType, string commandText)
		{
			return Command.ExecuteNonQuery(dbType, commandText, null);
		}

		protected int ExecuteNonQuery(IWorkspaceContext wc, DatabaseTypeEnum dbType, string commandText)
		{
			return Command.ExecuteNonQuery(wc, dbType, commandText, null);
		}
		#endregion

		/// <summary>
		/// Empty override, so this base adds no request handling of its own.
		/// </summary>
		protected override void OnRequest()
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Only drops the reference to the command, so a later Command access would build a
			// fresh one from WorkspaceContext. Base disposal runs afterward either way.
			if (command != null) command = null;
			base.Dispose(disposing);
		}
	}
}

using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using Melralia.Framework.Business.Impl.View;
using Melralia.Fuzzy.Data.OleDb;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// 비즈온 d-::SuperPlus 기반
    /// Fuzzy 폼을 상속받아 작성되는 폼은 반드시 아래 상속받은 네임스페이스를 포함해서 상속받아야 한다.
    /// 
    /// public class XXXX : Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm
    /// 
    /// </summary>
    public partial class SydaZaForm : Melralia.Framework.Business.Impl.View.BusinessFormBase
    {
        #region -> 데이터 실행 <-

		/// <summary>
		/// ExecuteQuery-1 쿼리 실행
		/// </summary>
		/// <param name="cmd">DB 명령</param>
		protected DataSet ExecuteQuery(IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			// Every wrapper in this region calls CreateDirectCommand first so that _databaseHelper
			// is set up before it is used. If a new overload skips this call, it can reach
			// _databaseHelper before any other wrapper has run.
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery( context, eType, cmd);
		}

		/// <summary>
		/// ExecuteQuery-2 쿼리 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns></returns>
		protected DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery(eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteQuery-3 쿼리 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns></returns>
		protected DataSet ExecuteQuery(IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery(context, eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteQuery-4 쿼리 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>dataset으로 리턴</returns>
		protected DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteQuery-5 쿼리 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <param name="refProcedure">PROCEDURE</param>
		/// <returns>dataset으로 리턴</returns>
		protected DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteQuery-6 쿼리 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>dataset으로 리턴</returns>
		protected DataSet ExecuteQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteQuery-7 쿼리 실행
		/// </summary>
		/// <param name="context">컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <param name="refProcedure">refProcedure</param>
		/// <returns>dataset으로 리턴</returns>
		protected DataSet ExecuteQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteQuery(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQuery-1 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(eType, cmd);
		}

		/// <summary>
		/// ExecuteNonQuery-2 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(context, eType, cmd);
		}

		/// <summary>
		/// ExecuteNonQuery-3 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQuery-4 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(context, eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQuery-5 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteNonQuery-6 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQuery-7 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteNonQuery-8 non-query 문장 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>생성, 변경, 삭제된 행수</returns>
		protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQuery(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteScalar-1 스칼라 값 가져오기
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(eType, cmd);
		}

		/// <summary>
		/// ExecuteScalar-2 스칼라 값 가져오기
		/// </summary>
		/// <param name="context">워크스페이스 컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(context, eType, cmd);
		}

		/// <summary>
		/// ExecuteScalar-3 스칼라 값 가져오기
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteScalar-4 스칼라 값 가져오기
		/// </summary>
		/// <param name="context">워크스페이스 컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(context, eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteScalar-5 스칼라 값 가져오기
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteScalar-6 스칼라 값 가져오기
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteScalar-7 스칼라 값 가져오기
		/// </summary>
		/// <param name="context">워크스페이스 컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteScalar-8 스칼라 값 가져오기
		/// </summary>
		/// <param name="context">워크스페이스 컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>결과값의 첫 자료</returns>
		protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteScalar(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteSelectCommand-1 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(eType, cmd);
		}

		/// <summary>
		/// ExecuteSelectCommand-2 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteSelectCommand-3 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(context, eType, cmd);
		}

		/// <summary>
		/// ExecuteSelectCommand-4 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(context, eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteSelectCommand-5 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteSelectCommand-6 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteSelectCommand-7 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteSelectCommand-8 SELECT문 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>IDataResult</returns>
		protected IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteSelectCommand(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-1 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>단순 실행문에 해당하는 문장 실행</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQueryCommand(eType, cmd);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-2 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			// ExecuteNonQueryCommand-2 passes refProcedure on to the helper together with eType
			// and cmd.
			return this._databaseHelper.ExecuteNonQueryCommand(eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-3 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQueryCommand(context, eType, cmd);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-4 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="cmd">DB 명령</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
		{
			CreateDirectCommand();
			// ExecuteNonQueryCommand-4 passes refProcedure on to the helper together with context,
			// eType and cmd.
			return this._databaseHelper.ExecuteNonQueryCommand(context, eType, cmd, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-5 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQueryCommand(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-6 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQueryCommand(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-7 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQueryCommand(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteNonQueryCommand-8 단순 실행
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>TRUE, FALSE</returns>
		protected IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteNonQueryCommand(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-1 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
		{
			// Each inner array of values is one execution of commandText, and its elements bind to
			// the placeholders in positional order. For example, two inner arrays run the
			// statement twice.
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-2 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-3 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteBatchNonQuery
		/// </summary>
		/// <param name="context">워크스페이스 컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-4 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="dtValue">데이타테이블</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue)
		{
			// This form takes its rows from dtValue, one execution per row, with the columns
			// standing in for the positional values of the object[][] overloads.
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, dtValue);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-2 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="Values">데이타테이블</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, dtValue, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-6 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="dtValue">데이타테이블</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, dtValue);
		}

		/// <summary>
		/// ExecuteBatchNonQuery-7 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="Values">데이타테이블</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, dtValue, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchQuery-1 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
		{
			// The returned array holds one IDataResult per value set, in the same order as values.
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(eType, commandText, values);
		}

		/// <summary>
		/// ExecuteBatchQuery-2 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchQuery-3 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, values);
		}

		/// <summary>
		/// ExecuteBatchQuery-4 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, values, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchQuery-5 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(eType, commandText, dtValue);
		}

		/// <summary>
		/// ExecuteBatchQuery-6 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(eType, commandText, dtValue, refProcedure);
		}

		/// <summary>
		/// ExecuteBatchQuery-7 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, dtValue);
		}

		/// <summary>
		/// ExecuteBatchQuery-8 SELECT 일괄처리
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		/// <param name="commandText">SQL문장</param>
		/// <param name="values">값</param>
		/// <returns>일괄처리된 결과</returns>
		protected IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
		{
			CreateDirectCommand();
			return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, dtValue, refProcedure);
		}

        #endregion

        #region -> 트랜잭션 <-
		
		/// <summary>
		/// 트랜잭션 시작
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		protected void BeginTransaction(Melralia.Interface.Business.DB.DatabaseTypeEnum eType)
		{
			// Begin, Commit and Rollback for one eType go through the same _databaseHelper. A
			// Commit or Rollback is therefore expected to follow a BeginTransaction with the same
			// eType, and with the same context in the overloads that take one.
			CreateDirectCommand();
			this._databaseHelper.BeginTransaction(eType);
		}

		/// <summary>
		/// 커밋한다.
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		protected void Commit(Melralia.Interface.Business.DB.DatabaseTypeEnum eType)
		{
			CreateDirectCommand();
			this._databaseHelper.Commit(eType);
		}

		/// <summary>
		/// 롤백한다.
		/// </summary>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		protected void Rollback(Melralia.Interface.Business.DB.DatabaseTypeEnum eType)
		{
			CreateDirectCommand();
			this._databaseHelper.Rollback(eType);
		}

		/// <summary>
		/// context 있는 트랜잭션 시작
		/// </summary>
		/// <param name="context">컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		protected void BeginTransaction(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType)
		{
			// The context overloads take the place of the eType-only ones and must not be mixed
			// with them in a single unit of work. Begin with a context and end with the matching
			// Commit or Rollback that also takes the context.
			CreateDirectCommand();
			this._databaseHelper.BeginTransaction(context, eType);
		}

		/// <summary>
		/// context 있는 커밋한다.
		/// </summary>
		/// <param name="context">컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		protected void Commit(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType)
		{
			CreateDirectCommand();
			this._databaseHelper.Commit(context, eType);
		}

		/// <summary>
		/// context 있는 롤백한다.
		/// </summary>
		/// <param name="context">컨텍스트</param>
		/// <param name="eType">DZ 데이터베이스 타입</param>
		protected void Rollback(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType)
		{
			CreateDirectCommand();
			this._databaseHelper.Rollback(context, eType);
		}

		/// <summary>
		/// ITransaction의 트랜잭션 얻어오기.
		/// (LOAD 여부에 상관없이 트랜잭션을 생성하고 트랜잭션을 넘겨준다.)
		/// </summary>
		/// <param name="strLogicClassID">ITransaction을 상속받은 BLL의 클래스 ID</param>
		/// <param name="strLogicAssemblyPath">BLL의 어셈블리 경로</param>
		/// <returns></returns>
		protected IMultiTransaction GetTransaction( string strLogicClassID, string strLogicAssemblyPath )
		{
			return ((IMultiTransactionSupportable)this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)]).CreateTransaction();
		}

		/// <summary>
		/// ITransaction의 트랜잭션에 트랜잭션 생성 후 BeginTransaction
		/// (LOAD 여부에 상관없이 트랜잭션을 생성하고 트랜잭션을 넘겨준다.)
		/// </summary>
		/// <param name="strLogicClassID">ITransaction을 상속받은 BLL의 클래스 ID</param>
		/// <param name="strLogicAssemblyPath">BLL의 어셈블리 경로</param>
		/// <returns></returns>
		protected IMultiTransaction BeginTransaction(string strLogicClassID, string strLogicAssemblyPath)
		{
			// This builds the same "classID@assemblyPath" key as GetTransaction, and the same cast
			// rule applies.
			IMultiTransaction tr = ((IMultiTransactionSupportable)this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)]).CreateTransaction();
			((ITransaction)tr).BeginTransaction();
			// The transaction is returned already begun. The caller owns it and must commit or
			// roll it back through the returned object, because this form keeps no reference to
			// it.
			return tr;
		}

        #endregion

        #region -> CreateOleDbCommand <-
		
		/// <summary>
		/// OleDbCommand를 생성한다.
		/// </summary>
		/// <param name="cmdType">Command Type</param>
		/// <param name="cmdText">Command Text</param>
		/// <returns>OleDbCommand</returns>
		protected OleDbCommand CreateOleDbCommand(System.Data.CommandType cmdType, string cmdText)
		{
			// The command is created through the helper, so it carries whatever setup
			// _databaseHelper applies. This is why callers use this method rather than
			// constructing an OleDbCommand themselves.
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbCommand(cmdType, cmdText);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="param">param</param>
		protected void AddParameter(OleDbCommand cmd, OleDbParameter param)
		{
			// The parameter is added through the helper instead of through cmd.Parameters
			// directly, so any conversion the helper does is applied. OLE DB binds parameters by
			// position, so the order of AddParameter calls must match the order of placeholders in
			// the command text.
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, param);
		}
		
		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="size">Parameter Size</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int size, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, size, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="size">Parameter Size</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int size, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, size, objValue);
		}
		
		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, paramLength, paramScale, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, paramLength, paramScale, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="dbType">지원 DB</param>
		/// <param name="domaitType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
		{
			// The OleDbType is chosen from the combination of dbType and domainType. The same
			// domain type can therefore produce a different parameter type on each
			// DatabaseTypeEnum.
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, dbType, domainType, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="dbType">지원 DB</param>
		/// <param name="domaitType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
		{
			// Use this overload for output and return-value parameters. After execution, read
			// their values back from cmd.Parameters.
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, dbType, domainType, paramDirection, objValue);
		}

        
		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramDirection">Parameter 방향</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, paramDirection, paramLength, paramScale, objValue);
		}

		/// <summary>
		/// DbCommand에 파라미터를 추가한다.
		/// Input parameter이다.
		/// </summary>
		/// <param name="cmd">DbCommand</param>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramDirection">Parameter 방향</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			this._databaseHelper.AddParameter(cmd, paramName, paramType, paramDirection, paramLength, paramScale, objValue);
		}

        #endregion

        #region -> CreateOleDbParameter <-
		
		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter()
		{
			// The parameter is created but not attached to any command. Pass it to
			// AddParameter(cmd, param) before execution, or it will not be sent.
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter();
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="size">Parameter Size</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int size, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, size, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="size">Parameter Size</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int size, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, size, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramLength, paramScale, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramLength, paramScale, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="dbType">지원 DB</param>
		/// <param name="domaitType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, dbType, domainType, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="dbType">지원 DB</param>
		/// <param name="domaitType">Parameter Type</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, dbType, domainType, paramDirection, objValue);
		}


		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramDirection">Parameter 방향</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramDirection, paramLength, paramScale, objValue);
		}

		/// <summary>
		/// OleDbParameter를 생성한다.
		/// </summary>
		/// <param name="paramName">Parameter명</param>
		/// <param name="paramType">Parameter Type</param>
		/// <param name="paramDirection">Parameter 방향</param>
		/// <param name="paramLength">Parameter Length</param>
		/// <param name="paramScale">Parameter Scale</param>
		/// <param name="objValue">Parameter Value</param>
		/// <returns>OleDbParameter</returns>
		protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
		{
			CreateDirectCommand();
			return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramDirection, paramLength, paramScale, objValue);
		}
        #endregion

        #region SHOW DIALOG STYLE

        /// <summary>
        /// A single static field shared by every SydaZaForm instance in the process, so it is not
        /// tied to any one form.
        /// </summary>
        private static SydaZaForm m_FocusForm = null;

        /// <summary>
        /// Hidden from the designer and the property grid, so the value is never written into
        /// designer code. It must be set in code, before the form is shown.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ShowDialogStyle
        {
            get
            {
                // The backing field m_ShowDialogStyle is declared in another part of this partial
                // class.
                return m_ShowDialogStyle;
            }
            set
            {
                m_ShowDialogStyle = value;
            }
        }

        #endregion

        #region -> 저장로직 <-

		/// <summary>
		/// OnSaveCor: (저장 전 호출되는 메서드) -Save 버튼 클릭시 저장전에 호출되는 메서드
		/// </summary>
		/// <returns>Yes/No</returns>
        public virtual DialogResult OnSaveCor()
        {
            // The default answer is No. A derived form overrides this to ask the user before
            // saving and to return Yes when the save should go ahead.
            return DialogResult.No;
        }

		/// <summary>
		/// The unsaved-changes flag. Forms set it when data is edited and clear it after a save.
		/// </summary>
        private bool isModified;

		public bool IsModified
		{ 
			get
            {
                return isModified; 
            }
			set
            {
                isModified = value; 
            }
		}

        #endregion

        #region -> 내부 형식 <-

        /// <summary>
        /// Each value is a position in the form's image list. Reordering or inserting entries
        /// shifts every later index, so the images must stay in this order. Buttons use four
        /// consecutive states: normal, over, click and disable. For example, top_cbtn_del starts at
        /// 32, so its disable image is 32 + 3 = 35.
        /// </summary>
        private enum IMAGELLIST : int
        {
            panel_기수_창_제어영역 = 0,
            panel_공동버튼영역 = 1,
            panel_창제어관련_버튼영역 = 2,
            panel_도움말_버튼영역 = 3,
            top_rbtn_default_normal = 4,
            top_rbtn_default_over = 5,
            top_rbtn_default_click = 6,
            top_rbtn_default_disable = 7,
            top_rbtn_mini_normal = 8,
            top_rbtn_mini_over = 9,
            top_rbtn_mini_click = 10,
            top_rbtn_mini_disable = 11,
            top_rbtn_max_normal = 12,
            top_rbtn_max_over = 13,
            top_rbtn_max_click = 14,
            top_rbtn_max_disable = 15,
            top_rbtn_close_normal = 16,
            top_rbtn_close_over = 17,
            top_rbtn_close_click = 18,
            top_rbtn_close_disable = 19,
            top_rbtn_help_normal = 20,
            top_rbtn_help_over = 21,
            top_rbtn_help_click = 22,
            top_rbtn_help_disable = 23,
            top_rbtn_division_normal = 24,
            top_rbtn_division_over = 25,
            top_rbtn_division_click = 26,
            top_rbtn_division_disable = 27,
            top_cbtn_code_normal = 28,
            top_cbtn_code_over = 29,
            top_cbtn_code_click = 30,
            top_cbtn_code_disable = 31,
            top_cbtn_del_normal = 32,
            top_cbtn_del_over = 33,
            top_cbtn_del_click = 34,
            top_cbtn_del_disable = 35,
            top_cbtn_search_normal = 36,
            top_cbtn_search_over = 37,
            top_cbtn_search_click = 38,
            top_cbtn_search_disable = 39,
            top_cbtn_print_normal = 40,
            top_cbtn_print_over = 41,
            top_cbtn_print_click = 42,
            top_cbtn_print_disable = 43,
            top_cbtn_condition_normal = 44,
            top_cbtn_condition_over = 45,
            top_cbtn_condition_click = 46,
            top_cbtn_condition_disable = 47,
            top_cbtn_close_normal = 48,
            top_cbtn_close_over = 49,
            top_cbtn_close_click = 50,
            top_cbtn_close_disable = 51,
            /// <summary>
            /// These icons follow right after the last button group, which ends at 51.
            /// </summary>
            icon_cs_business = 52,
            icon_cs_tax = 53,
            icon_taxos_tax = 54,
            icon_taxos_business = 55,
        }

        /// <summary>
        /// The values start at 2 and are given explicitly, so the numbers matter and must not be
        /// renumbered.
        /// </summary>
        private enum UIPattern : int
        {
            SmartA = 2,
            IU = 3,
        }

        /// <summary>
        /// Handlers receive the toolbar button category together with the name of the control that
        /// raised the event.
        /// </summary>
        public delegate void eventDelegate(CustomToolButtonCategory category, string controlName);

        #endregion
    }
}

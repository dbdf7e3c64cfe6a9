namespace Melralia.BravoVex.SuperBook.Business.Views
{
	using System;
	using System.Data;
	using System.Data.OleDb;

	using Melralia.Framework.Business.Impl.View;
	using Melralia.Interface.Business;
	using Melralia.Interface.Business.DB;
	using Melralia.Interface.Business.Object;
	using Melralia.Interface.Data;
	using Melralia.Interface.Data.DB;

	using Melralia.Fuzzy.Data.OleDb;

	/// <summary>
	/// 화면의 기본 object 입니다.
	/// </summary>
	public class SuperBookObjectBase : BusinessObjectBase
	{
		#region Data Access Object
		/// <summary>
		/// Backing field for Command; it stays null until the first call through Command and is
		/// then kept for the life of this object.
		/// </summary>
		DzDirectCommand command;
		
		/// <summary>
		/// Every wrapper below goes through this property, so parameter building, execution and
		/// Begin/Commit/Rollback issued from one business object all reach the same DzDirectCommand
		/// instance.
		/// </summary>
		private DzDirectCommand Command
		{
			get
			{
				// The command is built on first access rather than in a constructor, using
				// whatever base.WorkspaceContext returns at that moment. Later calls reuse that
				// instance and never read WorkspaceContext again here.
				if( this.command == null)
					this.command = new DzDirectCommand( base.WorkspaceContext);

				return this.command;
			}
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="parameter">매개변수</param>
		protected void AddParameter( OleDbCommand command, OleDbParameter parameter)
		{
			// Inside these overloads the name command means the OleDbCommand argument, which hides
			// the field of the same name. this.Command is the lazily built wrapper, so writing
			// command here would mean the argument, not the wrapper.
			this.Command.AddParameter( command, parameter);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, object value)
		{
			// For text commands the OLE DB provider binds parameters by position ('?'
			// placeholders), not by name. AddParameter calls must therefore come in the same order
			// as the placeholders in the SQL, and the name only labels the parameter.
			this.Command.AddParameter( command, name, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, DzDataType type, object value)
		{
			this.Command.AddParameter( command, name, type, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="dbType">매개변수 DB Type</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, OleDbType dbType, object value)
		{
			this.Command.AddParameter( command, name, dbType, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="dbType">매개변수 Database 타입</param>
		/// <param name="domainType">매개변수 Domain 타입</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, DatabaseTypeEnum dbType, DzDomainType domainType, object value)
		{
			this.Command.AddParameter( command, name, dbType, domainType, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="size">매개변수 사이즈</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, DzDataType type, int size, object value)
		{
			this.Command.AddParameter( command, name, type, size, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="dbType">매개변수 DB Type</param>
		/// <param name="size">매개변수 사이즈</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, OleDbType dbType, int size, object value)
		{
			this.Command.AddParameter( command, name, dbType, size, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="dbType">매개변수 Database 타입</param>
		/// <param name="domainType">매개변수 Domain 타입</param>
		/// <param name="direction">매개변수 전송방향</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection direction, object value)
		{
			this.Command.AddParameter( command, name, dbType, domainType, direction, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, DzDataType type, int length, int scale, object value)
		{
			this.Command.AddParameter( command, name, type, length, scale, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="dbType">매개변수 DB 타입</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, OleDbType dbType, int length, int scale, object value)
		{
			this.Command.AddParameter( command, name, dbType, length, scale, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="direction">매개변수 전송 방향</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, DzDataType type, ParameterDirection direction, int length, int scale, object value)
		{
			this.Command.AddParameter( command, name, type, direction, length, scale, value);
		}
		
		/// <summary>
		/// 매개변수들을 추가합니다.
		/// </summary>
		/// <param name="command">OleDbCommand</param>
		/// <param name="name">매개변수명</param>
		/// <param name="dbType">매개변수 데이타 타입</param>
		/// <param name="direction">매개변수 전송 방향</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수값</param>
		protected void AddParameter( OleDbCommand command, string name, OleDbType dbType, ParameterDirection direction, int length, int scale, object value)
		{
			this.Command.AddParameter( command, name, dbType, direction, length, scale, value);
		}
		
		/// <summary>
		/// Transaction을 시작합니다.
		/// <para>CommitTransaction, RollbackTransaction 메소드를 같이 사용하게 되며, Try-Catch-Finally 예외처리 구문에서 주로 사용됩니다.</para>
		/// </summary>
		/// <param name="dbType"></param>
		protected void BeginTransaction( DatabaseTypeEnum dbType)
		{
			// Begin, Commit and Rollback are forwarded to the same shared Command as the Execute
			// calls. The statements this object runs between them therefore all go through one
			// instance.
			this.Command.BeginTransaction( dbType);
		}
		
		/// <summary>
		/// Transaction을 시작합니다.
		/// <para>CommitTransaction, RollbackTransaction 메소드를 같이 사용하게 되며, Try-Catch-Finally 예외처리 구문에서 주로 사용됩니다.</para>
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType"></param>
		protected void BeginTransaction( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType)
		{
			// Overloads taking an IWorkspaceContext hand that context over per call. The shared
			// command itself was built with base.WorkspaceContext, and the two need not be the
			// same object.
			this.Command.BeginTransaction( workspaceContext, dbType);
		}

		/// <summary>
		/// 트랜잭션을 완료합니다.
		/// <para>CommitTransaction, RollbackTransaction 메소드를 같이 사용하게 되며, Try-Catch-Finally 예외처리 구문에서 Try 부분에서 사용됩니다.</para>
		/// </summary>
		protected void Commit( DatabaseTypeEnum dbType)
		{
			// dbType is passed through unchanged, and nothing here checks that a transaction was
			// begun for it.
			this.Command.Commit( dbType);
		}
		
		/// <summary>
		/// 트랜잭션을 완료합니다.
		/// <para>CommitTransaction, RollbackTransaction 메소드를 같이 사용하게 되며, Try-Catch-Finally 예외처리 구문에서 Try 부분에서 사용됩니다.</para>
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		protected void Commit( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType)
		{
			this.Command.Commit( workspaceContext, dbType);
		}

		/// <summary>
		/// OleDb System.Data.OleDb.OleDbCommand instance를 생성합니다.
		/// </summary>
		/// <param name="commandType">CommandType</param>
		/// <param name="commandText">Command Text</param>
		protected OleDbCommand CreateOleDbCommand( CommandType commandType, string commandText)
		{
			// The command is only created here. Its parameters are added with AddParameter, and it
			// is run through one of the Execute overloads that take an OleDbCommand.
			return this.Command.CreateOleDbCommand( commandType, commandText);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		protected OleDbParameter CreateOleDbParameter()
		{
			return this.Command.CreateOleDbParameter();
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수(파라미터)명</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, object value)
		{
			return this.Command.CreateOleDbParameter( name, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="type">매개변수 데이타 형식</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, DzDataType type, object value)
		{
			return this.Command.CreateOleDbParameter( name, type, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="dbType">매개변수 DB 타입</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, OleDbType dbType, object value)
		{
			return this.Command.CreateOleDbParameter( name, dbType, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="dbType">매개변수 Database 타입</param>
		/// <param name="domainType">매개변수 Domain 타입</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, DatabaseTypeEnum dbType, DzDomainType domainType, object value)
		{
			return this.Command.CreateOleDbParameter( name, dbType, domainType, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="size">매개변수 사이즈</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, DzDataType type, int size, object value)
		{
			return this.Command.CreateOleDbParameter( name, type, size, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="dbType">매개변수 DB 타입</param>
		/// <param name="size">매개변수 사이즈</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, OleDbType dbType, int size, object value)
		{
			return this.Command.CreateOleDbParameter( name, dbType, size, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="dbType">매개변수 Database 타입</param>
		/// <param name="domainType">매개변수 Domain 타입</param>
		/// <param name="direction">매개변수 전송방향</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection direction, object value)
		{
			return this.Command.CreateOleDbParameter( name, dbType, domainType, direction, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, DzDataType type, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter( name, type, length, scale, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터 명)</param>
		/// <param name="dbType">매개변수 DB 타입</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, OleDbType dbType, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter( name, dbType, length, scale, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터명)</param>
		/// <param name="type">매개변수 데이타 타입</param>
		/// <param name="direction">매개변수 전송방향</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, DzDataType type, ParameterDirection direction, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter( name, type, direction, length, scale, value);
		}
		
		/// <summary>
		/// 매개변수를 생성합니다.
		/// </summary>
		/// <param name="name">매개변수명(파라미터명)</param>
		/// <param name="dbType">매개변수 DB 타입</param>
		/// <param name="direction">매개변수 전송방향</param>
		/// <param name="length">매개변수 길이</param>
		/// <param name="scale">매개변수 자리수</param>
		/// <param name="value">매개변수 값</param>
		protected OleDbParameter CreateOleDbParameter( string name, OleDbType dbType, ParameterDirection direction, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter( name, dbType, direction, length, scale, value);
		}

		/// <summary>
		/// 일괄 Non-Query 문을 수행후 IDataResult 형으로 Return합니다.
		/// ex) CreateOleDbCommand()로 생성된 Command의 CommandText에 Non-Query로 사용되는 SQL Text가 할당됩니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="dtValue">일괄처리를 위한 데이터(AddTable로 Row Data 값 셋팅)</param>
		protected IDataResult ExecuteBatchNonQuery( DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			return this.Command.ExecuteBatchNonQuery( dbType, commandText, dtValue);
		}
		
		/// <summary>
		/// 일괄 Non-Query 문을 수행후 IDataResult 형으로 Return합니다.
		/// ex) CreateOleDbCommand()로 생성된 Command의 CommandText에 Non-Query로 사용되는 SQL Text가 할당됩니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="values">CommandText의 매개변수에 할당된 데이터값</param>
		protected IDataResult ExecuteBatchNonQuery( DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchNonQuery( dbType, commandText, values);
		}
		
		/// <summary>
		/// 일괄 Non-Query 문을 수행후 IDataResult 형으로 Return합니다.
		/// ex) CreateOleDbCommand()로 생성된 Command의 CommandText에 Non-Query로 사용되는 SQL Text가 할당됩니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="dtValue">일괄처리를 위한 데이터(AddTable로 Row Data 값 셋팅)</param>
		protected IDataResult ExecuteBatchNonQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			return this.Command.ExecuteBatchNonQuery( workspaceContext, dbType, commandText, dtValue);
		}
		
		/// <summary>
		/// 일괄 Non-Query 문을 수행후 IDataResult 형으로 Return합니다.
		/// ex) CreateOleDbCommand()로 생성된 Command의 CommandText에 Non-Query로 사용되는 SQL Text가 할당됩니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult ExecuteBatchNonQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchNonQuery( workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 일괄 Query Command 정보를 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="dtValue">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult[] ExecuteBatchQuery( DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			return this.Command.ExecuteBatchQuery( dbType, commandText, dtValue);
		}
		
		/// <summary>
		/// 일괄 Query Command 정보를 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult[] ExecuteBatchQuery( DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchQuery( dbType, commandText, values);
		}
		
		/// <summary>
		/// 일괄 Query Command 정보를 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="dtValue">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult[] ExecuteBatchQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			return this.Command.ExecuteBatchQuery( workspaceContext, dbType, commandText, dtValue);
		}

		/// <summary>
		/// 일괄 Query Command 정보를 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Non-Query로 사용되는 CommandText</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult[] ExecuteBatchQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchQuery( workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// ICommandCollection을 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandCollection">Icommand Collection</param>
		/// <param name="ds">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected int ExecuteCommandCollection( DatabaseTypeEnum dbType, ICommandCollection commandCollection, DataSet ds)
		{
			return Command.ExecuteCommandCollection(dbType, commandCollection, ds);
		}

		/// <summary>
		/// ICommandCollection을 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandCollection">ICommandCollection</param>
		/// <param name="ds">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected int ExecuteCommandCollection( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, ICommandCollection commandCollection, DataSet ds)
		{
			return Command.ExecuteCommandCollection( workspaceContext, dbType, commandCollection, ds);
		}

		/// <summary>
		/// DML문을 실행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 Row 수를 반환한다.</returns>
		protected int ExecuteNonQuery( DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// The int carries two meanings, so the caller must know which kind of statement it ran
			// before treating the result as a row count.
			return this.Command.ExecuteNonQuery( dbType, command);
		}

		/// <summary>
		/// DML문을 실행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 Row 수를 반환한다.</returns>
		protected int ExecuteNonQuery( DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQuery( dbType, commandText, values);
		}
		
		/// <summary>
		/// DML문을 실행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 Row 수를 반환한다.</returns>
		protected int ExecuteNonQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteNonQuery( workspaceContext, dbType, command);
		}
		
		/// <summary>
		/// DML문을 실행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 Row 수를 반환한다.</returns>
		protected int ExecuteNonQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQuery( workspaceContext, dbType, commandText, values);
		}
		
		/// <summary>
		/// DML문(Non-Query)을 실행하고 IDataResult 형으로 Command결과를 반환합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 RowCount를 반환한다.</returns>
		protected IDataResult ExecuteNonQueryCommand( DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteNonQueryCommand( dbType, command);
		}

		/// <summary>
		/// DML문(Non-Query)을 실행하고 IDataResult 형으로 Command결과를 반환합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 RowCount를 반환한다.</returns>
		protected IDataResult ExecuteNonQueryCommand( DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQueryCommand( dbType, commandText, values);
		}

		/// <summary>
		/// DML문(Non-Query)을 실행하고 IDataResult 형으로 Command결과를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 RowCount를 반환한다.</returns>
		protected IDataResult ExecuteNonQueryCommand( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteNonQueryCommand( workspaceContext, dbType, command);
		}
		
		/// <summary>
		/// DML문(Non-Query)을 실행하고 IDataResult 형으로 Command결과를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns> CommandType이 Insert인 경우 Identity 값을 Return 하며, 그 외에는 수정 또는 삭제된 RowCount를 반환한다.</returns>
		protected IDataResult ExecuteNonQueryCommand( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQueryCommand( workspaceContext, dbType, commandText, values);
		}
		
		/// <summary>
		/// DataSet을 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns>DataSet</returns>
		protected DataSet ExecuteQuery( DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteQuery( dbType, command);
		}

		/// <summary>
		/// DataSet을 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns>DataSet</returns>
		protected DataSet ExecuteQuery( DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteQuery( dbType, commandText, values);
		}
		
		/// <summary>
		/// DataSet을 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns>DataSet</returns>
		protected DataSet ExecuteQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteQuery( workspaceContext, dbType, command);
		}
		
		/// <summary>
		/// DataSet을 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns>DataSet</returns>
		protected DataSet ExecuteQuery( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteQuery( workspaceContext, dbType, commandText, values);
		}
		
		/// <summary>
		/// Retriving Data를 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns>IDataReader</returns>
		protected IDataReader ExecuteReader( DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// The returned IDataReader is open and owned by the caller, who must close or dispose
			// it. In ADO.NET an open reader keeps its connection busy until that happens.
			return this.Command.ExecuteReader( dbType, command);
		}

		/// <summary>
		/// Retriving Data를 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns>IDataReader</returns>
		protected IDataReader ExecuteReader( DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteReader( dbType, commandText, values);
		}
		
		/// <summary>
		/// Retriving Data를 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		/// <returns>IDataReader</returns>
		protected IDataReader ExecuteReader( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteReader( workspaceContext, dbType, command);
		}
		
		/// <summary>
		/// Retriving Data를 Return하는 실행문을 수행합니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		/// <returns>IDataReader</returns>
		protected IDataReader ExecuteReader( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteReader( workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// Aggregation Function(MAX, SUM, COUNT 등)을 수행할 때 실행하는 메소드입니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		protected object ExecuteScalar( DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// The result is typed as object. An aggregate such as SUM over no rows yields a
			// database NULL, so check for null and DBNull before casting.
			return this.Command.ExecuteScalar( dbType, command);
		}

		/// <summary>
		/// Aggregation Function(MAX, SUM, COUNT 등)을 수행할 때 실행하는 메소드입니다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected object ExecuteScalar( DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteScalar( dbType, commandText, values);
		}
		
		/// <summary>
		/// Aggregation Function(MAX, SUM, COUNT 등)을 수행할 때 실행하는 메소드입니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		protected object ExecuteScalar( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteScalar( workspaceContext, dbType, command);
		}
		
		/// <summary>
		/// Aggregation Function(MAX, SUM, COUNT 등)을 수행할 때 실행하는 메소드입니다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected object ExecuteScalar( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteScalar( workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 조회(Select Statement) 문을 수행하며 IDataResult 형으로 반환한다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		protected IDataResult ExecuteSelectCommand( DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteSelectCommand( dbType, command);
		}

		/// <summary>
		/// 조회(Select Statement) 문을 수행하며 IDataResult 형으로 반환한다.
		/// </summary>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult ExecuteSelectCommand( DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteSelectCommand( dbType, commandText, values);
		}
		
		/// <summary>
		/// 조회(Select Statement) 문을 수행하며 IDataResult 형으로 반환한다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="command">Command(OleDbCommand)</param>
		protected IDataResult ExecuteSelectCommand( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteSelectCommand( workspaceContext, dbType, command);
		}
		
		/// <summary>
		/// 조회(Select Statement) 문을 수행하며 IDataResult 형으로 반환한다.
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		/// <param name="dbType">dbType(DatabaseTypeEnum)</param>
		/// <param name="commandText">Command Text</param>
		/// <param name="values">CommandText의 매개변수(Parameter)에 할당된 데이터값</param>
		protected IDataResult ExecuteSelectCommand( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteSelectCommand( workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// Transaction을 Rollback합니다.
		/// <para>CommitTransaction, RollbackTransaction 메소드를 같이 사용하게 되며, Try-Catch-Finally 예외처리 구문에서 주로 Catch 부분에 사용됩니다.</para>
		/// </summary>
		protected void Rollback( DatabaseTypeEnum dbType)
		{
			// dbType is passed through unchanged, and nothing here checks that a transaction is
			// open.
			this.Command.Rollback( dbType);
		}
		
		/// <summary>
		/// Transaction을 Rollback합니다.
		/// <para>CommitTransaction, RollbackTransaction 메소드를 같이 사용하게 되며, Try-Catch-Finally 예외처리 구문에서 주로 Catch 부분에 사용됩니다.</para>
		/// </summary>
		/// <param name="workspaceContext">WorkspaceContext(ERP IWorkspaceContext)</param>
		protected void Rollback( IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType)
		{
			this.Command.Rollback( workspaceContext, dbType);
		}
		#endregion

		/// <summary>
		/// The entry is looked up by a fixed key on every access, and nothing is cached here.
		/// Because this is a direct cast, an entry of another type throws InvalidCastException,
		/// while a null entry comes back as null.
		/// </summary>
		protected I환경설정_회계 회계환경설정
		{
			get
			{
				return (I환경설정_회계) base.BusinessObjects[ "Object.환경설정_회계@OBJECT.BusinessContext.dll" ];
			}
		}


		/// <summary>
		/// Same lookup rule as 회계환경설정: a fixed key on every access, a direct cast, and no caching.
		/// </summary>
		protected I회사 회사
		{
			get
			{
				return (I회사)base.BusinessObjects["Object.회사@OBJECT.BusinessContext.dll"];
			}
		}
	}
}

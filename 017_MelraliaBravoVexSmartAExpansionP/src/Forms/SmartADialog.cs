namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Reflection;
	using System.Windows.Forms;

	using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
	using Melralia.Fuzzy.Framework;
	using Melralia.Fuzzy.Windows.UI.Forms;
	using Melralia.Interface.Data;
	using Melralia.Interface.Data.DB;
	using Melralia.Interface.Business;
	using Melralia.Interface.Business.DB;

	/// <summary>
	/// 스마트 A의 폼 다이얼로그 클래스입니다.
	/// 새로 만드는 폼은 스마트 A 폼 다이얼로그를 상속하여 작성합니다.
	/// </summary>
	public class SmartADialog : SydaZaDialog
	{
		private BusinessProcessLayerBase businessProcessLayerBase = null;

		public BusinessProcessLayerBase BusinessProcessLayer
		{
			get
			{
				// In the Windows Forms designer this returns null and caches nothing, so opening a
				// derived form in the designer never loads the business layer. A later read at run
				// time still loads it.
				if ( this.DesignMode == true )
					return null;

				// The layer is loaded on the first read outside design mode and kept in the field
				// for every later read. A null stored through the setter makes the next read load
				// it again.
				if ( this.businessProcessLayerBase == null )
				{
					// This stays empty if GetCallingAssembly or ManifestModule throws before the
					// assignment below. In that case the load in the finally block receives an
					// empty string as its last argument.
					string tempVersion = string.Empty;
					try
					{
						// GetCallingAssembly returns the assembly of the method that called this
						// getter, not SmartADialog's own assembly. The path is therefore built
						// from whichever assembly's code reads the property first. Because the
						// result is cached, later readers from other assemblies get the same
						// layer.
						Assembly callAssm = Assembly.GetCallingAssembly();

						// The manifest module's text, usually the file name of the calling
						// assembly, is the default last argument to LoadDirectly. It is passed
						// unchanged unless the test below rewrites it.
						tempVersion = callAssm.ManifestModule.ToString();

						// Only names that contain an underscore and also contain "FORM" in any
						// letter case are rewritten. For example, "Sample.dll" is passed on
						// exactly as it is.
						if ( tempVersion.Contains( "_" ) && tempVersion.ToUpper().Contains( "FORM" ) )
						{
							// The two characters after the first underscore are prefixed with
							// "20", and the whole name is put under that folder. For example,
							// "FORM_15A.dll" gives IndexOf('_') = 4, then Substring(5, 2) = "15",
							// which yields "2015\FORM_15A.dll". At least two characters must
							// follow the first underscore. Otherwise Substring throws
							// ArgumentOutOfRangeException, tempVersion keeps the unmodified module
							// name, and control moves to the catch block.
							tempVersion = "20" + tempVersion.Substring( tempVersion.IndexOf( '_' ) + 1, 2 ) + @"\" + tempVersion;
						}
					}
					catch ( Exception )
					{
						// The type name and file name come only from the workspace's BusinessID.
						// With a BusinessID of "ABC", this asks for
						// "FORM.ABC.Logics.BusinessProcessLayer" from "FORM.ABC.dll". The cast
						// throws InvalidCastException if the loaded Item is not a
						// BusinessProcessLayerBase.
						this.businessProcessLayerBase = (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.LoadDirectly(this, "FORM." + this.WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer", this.WorkspaceContext, "FORM." + this.WorkspaceContext.Business.BusinessID + ".dll").Item;
					}
					finally
					{
						// A finally block runs on every path out of the try, whether or not an
						// exception was thrown. This load runs unless the catch block already
						// loaded the layer, and uses tempVersion as it stands at that moment:
						// rewritten, unmodified, or empty. An exception
						// thrown here leaves the getter, and the next read tries again.
						if (this.businessProcessLayerBase == null)
							this.businessProcessLayerBase = (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.LoadDirectly(this, "FORM." + this.WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer", this.WorkspaceContext, tempVersion).Item;
					}
				}

				// This is null only in design mode, or if the loader's Item is null.
				return this.businessProcessLayerBase;
			}

			set
			{
				// No check is made on the value, so a derived form can supply its own layer before
				// the first read and no load will happen. Assigning null clears the cache.
				this.businessProcessLayerBase = value;
			}
		}

		/// <summary>
		/// 생성자 함수입니다.
		/// </summary>
		public SmartADialog() : base()
		{
		}

		/// <summary>
		/// 폼 키잠금을 실행시킨 사용자인지 확인합니다.
		/// </summary>
		protected bool IsExceptionalKeyLock
		{
			get
			{
				// This is evaluated again on every read and never cached, so it reflects the
				// key-lock state at the moment of the call.
				return ExceptionalKeyLock.IsExceptionalKeyLock( this.WorkspaceContext );
			}
		}

		#region SDB 및 UX를 지원하는 Obsolete 메서드

		#region 쿼리를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			// Obsolete with error set to true makes any call from source code fail to compile.
			// These bodies are reached only by assemblies already compiled against this signature,
			// or through reflection. Each overload in this group returns null and never touches
			// the command or the database.
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteSelectCommand( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		#endregion

		#region Scalar를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			// As with the query helpers, any source call fails to compile. Callers that are
			// already compiled always get null, which means the scalar result cannot tell "no row"
			// apart from "not supported".
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 Scalar 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected object ExecuteScalar( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		#endregion

		#region NonQuery를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			// The NonQuery helpers always return -1 and never a row count. Compiled callers that
			// treat a negative value as failure will take their failure path.
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return -1;
		}

		/// <summary>
		/// 지원하지 않는 NonQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 -1 (실행 실패)</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected int ExecuteNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return -1;
		}

		#endregion

		#region NonQueryCommand를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			// The NonQueryCommand helpers always return null. No command text or parameter is
			// read.
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		protected IDataResult ExecuteNonQueryCommand( DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 NonQueryCommand 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteNonQueryCommand( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		#endregion

		#region DataSet 반환을 통한 Select 쿼리를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			// The DataSet helpers always return null and never an empty DataSet. A caller that
			// reads Tables on the result gets a NullReferenceException.
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 DataSet 반환 Select 쿼리 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected DataSet ExecuteQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure )
		{
			return null;
		}

		#endregion

		#region BatchNoQuery를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( DatabaseTypeEnum eType, string commandText, DataTable dtValue )
		{
			// The batch non-query helpers ignore both the DataTable form and the object[][] form
			// of the parameters, and always return null.
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( DatabaseTypeEnum eType, string commandText, object[][] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchNoQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult ExecuteBatchNonQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure )
		{
			return null;
		}

		#endregion

		#region BatchQuery를 실행하는 메서드

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( DatabaseTypeEnum eType, string commandText, DataTable dtValue )
		{
			// The batch query helpers return null, not an empty array. A caller that reads Length
			// on the result gets a NullReferenceException.
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( DatabaseTypeEnum eType, string commandText, object[][] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="dtValue">테이블 파라미터 타입의 매개변수 DataTable</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 BatchQuery 실행 메서드입니다.
		/// </summary>
		/// <param name="context">IWorkspaceContext</param>
		/// <param name="eType">DB 종류</param>
		/// <param name="commandText">쿼리 구문</param>
		/// <param name="values">다중 매개변수 목록</param>
		/// <param name="refProcedure">참조 프로시저 목록</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected IDataResult[] ExecuteBatchQuery( IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure )
		{
			return null;
		}

		#endregion

		#region OleDbCommand를 사용하는 메서드

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="param">OLE DB 파라미터</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, OleDbParameter param )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, DzDataType paramType, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, OleDbType paramType, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="dbType">DB 종류</param>
		/// <param name="domainType">도메인 종류</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="size">사이즈</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, DzDataType paramType, int size, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="size">사이즈</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, OleDbType paramType, int size, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="dbType">DB 종류</param>
		/// <param name="domainType">도메인 종류</param>
		/// <param name="paramDirection">매개변수 방향</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramDirection">매개변수 방향</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 파라미터 추가 메서드로, 아무 작업도 하지 않습니다.
		/// </summary>
		/// <param name="cmd">OLE DB 커맨드</param>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramDirection">매개변수 방향</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected void AddParameter( OleDbCommand cmd, string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue )
		{
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 커맨드 생성 메서드입니다.
		/// </summary>
		/// <param name="cmdType">커맨드 타입</param>
		/// <param name="cmdText">커맨드 텍스트</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbCommand CreateOleDbCommand( CommandType cmdType, string cmdText )
		{
			// The command factory always returns null. An already-compiled caller that sets
			// properties on the result gets a NullReferenceException.
			return null;
		}


		#endregion

		#region OleDbParameter를 생성하는 메서드


		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter()
		{
			// Every parameter factory overload returns null. Passing that null to code that adds
			// it to a command is up to the receiving code.
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, DzDataType paramType, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, OleDbType paramType, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="dbType">DB 종류</param>
		/// <param name="domainType">도메인 종류</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="size">사이즈</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, DzDataType paramType, int size, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="size">사이즈</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, OleDbType paramType, int size, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="dbType">DB 종류</param>
		/// <param name="domainType">도메인 종류</param>
		/// <param name="paramDirection">매개변수 방향</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramDirection">매개변수 방향</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue )
		{
			return null;
		}

		/// <summary>
		/// 지원하지 않는 OLE DB 파라미터 생성 메서드입니다.
		/// </summary>
		/// <param name="paramName">매개변수 명</param>
		/// <param name="paramType">타입</param>
		/// <param name="paramDirection">매개변수 방향</param>
		/// <param name="paramLength">길이</param>
		/// <param name="paramScale">전체 사이즈 (길이와 소수점 길이 포함)</param>
		/// <param name="objValue">매개변수 값</param>
		/// <returns>항상 null</returns>
		[Obsolete( "본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true )]
		protected OleDbParameter CreateOleDbParameter( string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue )
		{
			return null;
		}

		#endregion

		/// <summary>
		/// 전달된 예외를 다시 발생시킵니다.
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="eventArgs">이벤트 인자</param>
		/// <param name="exception">예외 오류</param>
		protected void ReportException( object sender, EventArgs eventArgs, Exception exception )
		{
			// This never returns normally. Every call ends with an exception. A null exception
			// argument makes this throw a NullReferenceException in place of the intended
			// exception.
			throw exception;
		}

		#endregion

		#region 사용자 Obsolete 메서드

		/// <summary>
		/// Control + Shift + O를 누르면 기능을 호출합니다.
		/// </summary>
		/// <param name="e">키 이벤트 인자</param>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			// KeyData carries the modifier flags, so this matches only Ctrl+Shift+O exactly.
			// Ctrl+Alt+Shift+O and a plain O do not match. For keys pressed while a child control
			// has focus, the form receives this call only when KeyPreview is on.
			if ( e.KeyData == ( Keys.O | Keys.Shift | Keys.Control ) )
			{
				// The event is not marked as handled, so the same key press still goes on to the
				// base call and any KeyDown subscribers.
				CommonMethods.TesterFormShow();
			}

			// The base call comes after the check, and it raises the KeyDown event. Removing it
			// would stop KeyDown handlers on derived forms from firing for every key, not just
			// this combination.
			base.OnKeyDown( e );
		}

		#endregion

	}
}

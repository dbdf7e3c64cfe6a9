using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Interface;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;

using Melralia.Common.Windows.Forms;

using Melralia.BravoVex.SuperBook.Configuration;

using Melralia.Framework.Business.Impl.View;
using Melralia.Fuzzy.Data.OleDb;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	/// <summary>
	/// Description: Business Object View를 쉽게 구성하고 구현할 수 있게 하기 위한 Base Control
	/// </summary>
	public class SuperBookControlBase : BusinessUserControlBase
	{
		#region 필드..

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created lazily by CreateSplashWindows and kept for the life of the control.
		/// </summary>
		private SbSplashBar splashWindow;
		/// <summary>
		/// Cache behind the 비지니스설정 property. It stays null until the first read outside design
		/// mode.
		/// </summary>
		private BusinessSetting formConfiguration;

		/// <summary>
		/// Holds the one command helper shared by all the database helpers below. It stays null
		/// until the first database call.
		/// </summary>
		private DzDirectCommand command;

		#endregion

		/// <summary>
		/// Only the designer container is disposed here. base.Dispose runs in every case, whether
		/// or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) { components.Dispose(); }
			base.Dispose(disposing);
		}

		#region 컨트롤러 구성 코드.....

		/// <summary>
		/// The Name and the 200 by 50 size are only designer defaults. A derived screen sets its
		/// own size.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SuperBookControlBase
			// 
			this.Name = "SuperBookControlBase";
			this.Size = new System.Drawing.Size(200, 50);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// SuperBookControlBase 생성자
		/// </summary>
		/// <summary>디자이너가 적는 읽기 전용 표시</summary>
		public bool ReadOnly { get; set; }

		public SuperBookControlBase()
			: base()
		{
			// Runs the designer setup before anything else, so Name and Size are set before a
			// derived constructor continues.
			this.InitializeComponent();
		}

		#region OnLoad 이벤트 메소드..

		/// <summary>
		/// base.OnLoad runs first, so handlers attached to the Load event run before any of the
		/// three hooks. Controls are set up before data is bound, so the bindings attach to
		/// controls that are already configured. Focus comes last, so the control to focus already
		/// exists and holds its data.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// 컨트롤의 초기 설정 및 구성.
			this.OnInitializeControl();
			// 컨트롤에 대한 바인딩 작업 수행.
			this.OnInitializeData();
			// 포커스 초기화..
			this.OnInitializeFocus();
		}

		/// <summary>
		/// 컨트롤의 전반적인 초기설정을 한다.
		/// </summary>
		protected virtual void OnInitializeControl() { }

		/// <summary>
		/// Runs after OnInitializeControl. Overrides can rely on the controls set up there. The
		/// base does nothing, so an override does not need to call it.
		/// </summary>
		protected virtual void OnInitializeData() { }

		/// <summary>
		/// Runs last during load. The base does nothing, so an override does not need to call it.
		/// </summary>
		protected virtual void OnInitializeFocus() { }

		#endregion

        #region 기본 함수 {스플레시바 처리}
        /// <summary>
        /// 새로운 SplashBar를 생성합니다.
        /// </summary>
		private void CreateSplashWindows()
		{
			// One bar is created per control and reused by every later SplashShow call.
			if (this.splashWindow == null)
			{
				this.splashWindow = new SbSplashBar();
			}

			// ParentForm is null while the control is not on a form. The parent is set on every
			// call, not only at creation, so the bar follows whatever form holds the control when
			// it is shown.
			this.splashWindow.Parent = this.ParentForm;
		}

		/// <summary>
		/// 기본 메시지를 포함해 SplashBar를 보여줍니다.
		/// </summary>
		protected void SplashShow()
		{
			this.CreateSplashWindows();
			// Shows the fixed default wait message. Use the overload that takes a string to show
			// different text.
			this.splashWindow.Show("요청을 처리 중 입니다. 잠시만 기다려 주십시오.");
		}

		/// <summary>
		/// 지정된 메시지을 포함해 SplashBar를 보여줍니다.
		/// </summary>
		/// <param name="message">표시할 메시지</param>
		protected void SplashShow(string message)
		{
			this.CreateSplashWindows();
			this.splashWindow.Show(message);
		}

		/// <summary>
		/// SplashBar를 종료 합니다.
		/// </summary>
		protected void SplashClose()
		{
			// Calling this when no bar was ever shown does nothing. The bar is hidden before Close
			// is called.
			if (this.splashWindow != null)
			{
				this.splashWindow.Visible = false;
				// The field keeps the closed instance, so a later SplashShow calls Show on that
				// same object rather than creating a new one.
				this.splashWindow.Close();
			}
		}
		#endregion

		#region 비지니스매니져..
		
        /// <summary>
        /// 환경설정_회계 비지니스매니저
        /// </summary>
        protected I환경설정_회계 회계환경설정 {
            // The object is looked up by this key string on every read, and nothing is cached.
            // The indexer returns object. If the stored object does not implement the interface,
            // the cast fails at run time with InvalidCastException.
            get { return (I환경설정_회계)this.BusinessObjects["Object.환경설정_회계@OBJECT.BusinessContext.dll"]; }
        }

        /// <summary>
        /// 회사 비지니스메니저
        /// </summary>
        protected I회사 회사 {
            // The object is looked up again on every read, and cast the same way as the accounting
            // settings above.
            get { return (I회사)this.BusinessObjects["Object.회사@OBJECT.BusinessContext.dll"]; }
        }

		#endregion

		#region 설정파일 관련..
		/// <summary>
		/// 비지니스설정
		/// </summary>
		public BusinessSetting 비지니스설정
		{
			// The settings are built once per control and cached in formConfiguration. Later reads
			// return the same object, even if the WorkspaceContext business changes afterwards.
			get
			{
				// At design time this returns null before WorkspaceContext or the disk is touched.
				// This keeps the designer from creating folders or reading files, so callers must
				// allow for null here.
				if (this.DesignMode == true)
				{
					return null;
				}

				if (this.formConfiguration == null)
				{
					string businessId = string.Empty;

					// An empty or null BusinessID falls back to one fixed name. Every business
					// without an ID therefore reads and shares the same settings file.
					if (string.IsNullOrEmpty(this.WorkspaceContext.Business.BusinessID))
					{
						businessId = "비지니스아이디없음";
					}
					else
					{
						businessId = this.WorkspaceContext.Business.BusinessID;
					}

					// The file path is the program's base folder plus Config\Isolation\ plus the
					// ID plus .xml. For example, a base folder of C:\App\ and an ID of B01 give
					// C:\App\Config\Isolation\B01.xml. The ID goes into the file name as it is, so
					// an ID holding characters that are invalid in a path makes Path.Combine throw
					// ArgumentException.
					string fileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory
						, @"Config\Isolation\" + businessId + ".xml");

					// The Isolation folder is made before any read or write, so a later save to
					// FileName has a folder to write into. CreateDirectory also creates any
					// missing parent folders.
					if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileName)) == false)
					{
						System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
					}

					// An existing file is read as it is. Name and FileName then come from what
					// Read returns, not from the current business.
					if (System.IO.File.Exists(fileName))
					{
						this.formConfiguration = BusinessSetting.Read(fileName);
					}
					else
					{
						// A missing file gives a fresh, empty setting that exists only in memory.
						// Nothing is written here, so the file appears on disk only if some other
						// code saves it using the FileName set below.
						this.formConfiguration = new BusinessSetting();
						this.formConfiguration.FileName = fileName;
						// Name is filled from BusinessName only for a new setting. A file already
						// on disk keeps whatever name it stored.
						this.formConfiguration.Name = this.WorkspaceContext.Business.BusinessName;
					}
				}

				return this.formConfiguration;
			}
			// Setting this replaces the cached object. Setting null makes the next read build the
			// path again and reload from disk, or create a new setting.
			set { this.formConfiguration = value; }
		}

		#endregion

		#region DB 관련..

		/// <summary>
		/// The command helper is created on first use from the WorkspaceContext current at that
		/// moment. After that, every query, parameter and transaction helper in this class goes
		/// through this single instance.
		/// </summary>
		private DzDirectCommand Command
		{
			get
			{
				if (this.command == null)
				{
					this.command = new DzDirectCommand(this.WorkspaceContext);
				}

				return this.command;
			}
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="parameter">추가할 파라미터</param>
		protected void AddParameter(OleDbCommand command, OleDbParameter parameter)
		{
			// Every AddParameter overload hands its arguments unchanged to the shared Command
			// instance. Checks on name, type, size or value are left to that instance.
			this.Command.AddParameter(command, parameter);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, object value)
		{
			this.Command.AddParameter(command, name, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, DzDataType type, object value)
		{
			this.Command.AddParameter(command, name, type, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, OleDbType dbType, object value)
		{
			this.Command.AddParameter(command, name, dbType, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 데이터 베이스 형식</param>
		/// <param name="domainType">파라미터 도메인 형식</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, DatabaseTypeEnum dbType, DzDomainType domainType, object value)
		{
			this.Command.AddParameter(command, name, dbType, domainType, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="size">파라미터 크기</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, DzDataType type, int size, object value)
		{
			this.Command.AddParameter(command, name, type, size, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="size">파라미터 크기</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, OleDbType dbType, int size, object value)
		{
			this.Command.AddParameter(command, name, dbType, size, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 데이터 베이스 형식</param>
		/// <param name="domainType">파라미터 도메인 형식</param>
		/// <param name="direction">파라미터 방향</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection direction, object value)
		{
			this.Command.AddParameter(command, name, dbType, domainType, direction, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, DzDataType type, int length, int scale, object value)
		{
			this.Command.AddParameter(command, name, type, length, scale, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, OleDbType dbType, int length, int scale, object value)
		{
			this.Command.AddParameter(command, name, dbType, length, scale, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="direction">파라미터 방향</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, DzDataType type, ParameterDirection direction, int length, int scale, object value)
		{
			this.Command.AddParameter(command, name, type, direction, length, scale, value);
		}

		/// <summary>
		/// 지정명령에 파라미터를 추가합니다.
		/// </summary>
		/// <param name="command">파라미터를 추가할 명령</param>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="direction">파라미터 방향</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		protected void AddParameter(OleDbCommand command, string name, OleDbType dbType, ParameterDirection direction, int length, int scale, object value)
		{
			this.Command.AddParameter(command, name, dbType, direction, length, scale, value);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에에 트랜잭션을 시작합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		protected void BeginTransaction(DatabaseTypeEnum dbType)
		{
			// BeginTransaction, Commit and Rollback all reach the same shared Command instance. A
			// transaction begun through this control's helpers must therefore be ended through
			// this same control.
			this.Command.BeginTransaction(dbType);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 트랜잭션을 시작합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		protected void BeginTransaction(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType)
		{
			// The workspaceContext given here is passed on as it is. Overloads without this
			// argument leave the choice of context to the Command instance.
			this.Command.BeginTransaction(workspaceContext, dbType);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 현 트랜잭션을 커밋(데이터베이스에 기록)합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		protected void Commit(DatabaseTypeEnum dbType)
		{
			this.Command.Commit(dbType);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 현 트랜잭션을 커밋(데이터베이스에 기록)합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		protected void Commit(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType)
		{
			this.Command.Commit(workspaceContext, dbType);
		}

		/// <summary>
		/// OLE DB 명령을 생성합니다.
		/// </summary>
		/// <param name="commandType">명령 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <returns>생성된 OLE DB 명령</returns>
		protected OleDbCommand CreateOleDbCommand(CommandType commandType, string commandText)
		{
			// The command is built by the shared instance, not created directly, so it comes from
			// the same source used by the Execute helpers below.
			return this.Command.CreateOleDbCommand(commandType, commandText);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter()
		{
			// Parameters are created through the shared instance, matching the AddParameter
			// overloads above.
			return this.Command.CreateOleDbParameter();
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, object value)
		{
			return this.Command.CreateOleDbParameter(name, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, DzDataType type, object value)
		{
			return this.Command.CreateOleDbParameter(name, type, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, OleDbType dbType, object value)
		{
			return this.Command.CreateOleDbParameter(name, dbType, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 데이터 베이스 형식</param>
		/// <param name="domainType">파라미터 도메인 형식</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, DatabaseTypeEnum dbType, DzDomainType domainType, object value)
		{
			return this.Command.CreateOleDbParameter(name, dbType, domainType, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="size">파라미터 크기</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, DzDataType type, int size, object value)
		{
			return this.Command.CreateOleDbParameter(name, type, size, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="size">파라미터 크기</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, OleDbType dbType, int size, object value)
		{
			return this.Command.CreateOleDbParameter(name, dbType, size, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 데이터 베이스 형식</param>
		/// <param name="domainType">파라미터 도메인 형식</param>
		/// <param name="direction">파라미터 방향</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection direction, object value)
		{
			return this.Command.CreateOleDbParameter(name, dbType, domainType, direction, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, DzDataType type, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter(name, type, length, scale, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, OleDbType dbType, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter(name, dbType, length, scale, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="type">파라미터 형식</param>
		/// <param name="direction">파라미터 방향</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, DzDataType type, ParameterDirection direction, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter(name, type, direction, length, scale, value);
		}

		/// <summary>
		/// OLE DB 파라미터를 생성합니다.
		/// </summary>
		/// <param name="name">파라미터 이름</param>
		/// <param name="dbType">파라미터 형식</param>
		/// <param name="direction">파라미터 방향</param>
		/// <param name="length">파라미터 크기</param>
		/// <param name="scale">파라미터 정밀도</param>
		/// <param name="value">파라미터 값</param>
		/// <returns>생성된 OLE DB 파라미터</returns>
		protected OleDbParameter CreateOleDbParameter(string name, OleDbType dbType, ParameterDirection direction, int length, int scale, object value)
		{
			return this.Command.CreateOleDbParameter(name, dbType, direction, length, scale, value);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 데이터 테이블의 내용을 일괄 실행합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="dtValue">실행 데이터 테이블</param>
		/// <returns></returns>
		protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			// The batch overloads take the rows either as a DataTable or as an object[][], one
			// inner array per row. Both are forwarded unchanged.
			return this.Command.ExecuteBatchNonQuery(dbType, commandText, dtValue);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 지정값의 내용을 일괄 실행합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">실행 값</param>
		/// <returns></returns>
		protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchNonQuery(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에서 데이터 테이블의 내용을 일괄 실행합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="dtValue">실행 데이터 테이블</param>
		/// <returns></returns>
		protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			return this.Command.ExecuteBatchNonQuery(workspaceContext, dbType, commandText, dtValue);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에서 지정값의 내용을 일괄 실행합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">실행 값</param>
		/// <returns></returns>
		protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchNonQuery(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 데이터 테이블의 내용을 쿼리합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="dtValue">실행 데이터 테이블</param>
		/// <returns></returns>
		protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			// ExecuteBatchQuery returns an array of results, while ExecuteBatchNonQuery returns a
			// single result.
			return this.Command.ExecuteBatchQuery(dbType, commandText, dtValue);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 지정값의 내용을 쿼리합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">실행 값</param>
		/// <returns></returns>
		protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchQuery(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 데이터 테이블의 내용을 쿼리합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="dtValue">실행 데이터 테이블</param>
		/// <returns></returns>
		protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, DataTable dtValue)
		{
			return this.Command.ExecuteBatchQuery(workspaceContext, dbType, commandText, dtValue);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 지정값의 내용을 쿼리합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">실행 값</param>
		/// <returns></returns>
		protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[][] values)
		{
			return this.Command.ExecuteBatchQuery(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 명령 군의 내용을 업데이트합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandCollection">명령 군</param>
		/// <param name="ds">업데이트할 데이터 집합</param>
		/// <returns>업데이트된 행 개수</returns>
		protected int ExecuteCommandCollection(DatabaseTypeEnum dbType, ICommandCollection commandCollection, DataSet ds)
		{
			// Returns the row count reported by the shared instance for the commands applied to
			// ds.
			return this.Command.ExecuteCommandCollection(dbType, commandCollection, ds);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에서 명령 군의 내용을 업데이트합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandCollection">명령 군</param>
		/// <param name="ds">업데이트할 데이터 집합</param>
		/// <returns>업데이트된 행 개수</returns>
		protected int ExecuteCommandCollection(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, ICommandCollection commandCollection, DataSet ds)
		{
			return this.Command.ExecuteCommandCollection(workspaceContext, dbType, commandCollection, ds);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 명령을 실행하고 각 행별로 영향을 받은 행 개수를 반환합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="command">실행 명령</param>
		/// <returns>영향받은 행 개수</returns>
		protected int ExecuteNonQuery(DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// The int returned is the count passed back by the shared instance, unchanged.
			return this.Command.ExecuteNonQuery(dbType, command);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 명령을 실행하고 각 행별로 영향을 받은 행 개수를 반환합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">파라미터를 구성하는 배열</param>
		/// <returns>영향받은 행 개수</returns>
		protected int ExecuteNonQuery(DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQuery(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에서 명령을 실행하고 각 행별로 영향을 받은 행 개수를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="command">실행 명령</param>
		/// <returns>영향받은 행 개수</returns>
		protected int ExecuteNonQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteNonQuery(workspaceContext, dbType, command);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에서 명령을 실행하고 각 행별로 영향을 받은 행 개수를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">파라미터를 구성하는 배열</param>
		/// <returns>영향받은 행 개수</returns>
		protected int ExecuteNonQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQuery(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 명령을 실행하고 결과를 반환합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="command">실행 명령</param>
		/// <returns>실행결과</returns>
		protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// Returns an IDataResult instead of a bare count. Use this when the caller needs more
			// than the number of affected rows.
			return this.Command.ExecuteNonQueryCommand(dbType, command);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에서 명령을 실행하고 결과를 반환합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">파라미터를 구성하는 배열</param>
		/// <returns>실행결과</returns>
		protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQueryCommand(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업영역 및 데이터 베이스 형식에서 명령을 실행하고 결과를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="command">실행 명령</param>
		/// <returns>실행결과</returns>
		protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteNonQueryCommand(workspaceContext, dbType, command);
		}

		/// <summary>
		/// 지정 작업영역 및 데이터 베이스 형식에서 명령을 실행하고 결과를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">파라미터를 구성하는 배열</param>
		/// <returns>실행결과</returns>
		protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteNonQueryCommand(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 명령을 쿼리합니다.
		/// </summary>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="command">쿼리할 명령</param>
		/// <returns>쿼리된 내용을 구성하는 데이터집합</returns>
		protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// Returns the DataSet produced by the shared instance as it is.
			return this.Command.ExecuteQuery(dbType, command);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 명령을 쿼리합니다.
		/// </summary>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">파라미터를 구성하는 배열</param>
		/// <returns>쿼리된 내용을 구성하는 데이터집합</returns>
		protected DataSet ExecuteQuery(DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteQuery(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 명령을 쿼리합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="command">쿼리할 명령</param>
		/// <returns>쿼리된 내용을 구성하는 데이터집합</returns>
		protected DataSet ExecuteQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteQuery(workspaceContext, dbType, command);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 명령을 쿼리합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="commandText">명령 문자열</param>
		/// <param name="values">파라미터를 구성하는 배열</param>
		/// <returns>쿼리된 내용을 구성하는 데이터집합</returns>
		protected DataSet ExecuteQuery(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteQuery(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 명령을 실행하고 해당 데이터 리더를 반환합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="command">데이터 리더를 얻을 명령</param>
		/// <returns>데이터 리더</returns>
		protected IDataReader ExecuteReader(DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// The returned reader is IDisposable and nothing here closes it. The caller must close
			// or dispose it when done.
			return this.Command.ExecuteReader(dbType, command);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 명령을 실행하고 해당 데이터 리더를 반환합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">데이터 리더를 얻을 명령 문자열</param>
		/// <param name="values">파라미터 목록</param>
		/// <returns>데이터 리더</returns>
		protected IDataReader ExecuteReader(DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteReader(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 명령을 실행하고 해당 데이터 리더를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="command">데이터 리더를 얻을 명령</param>
		/// <returns>데이터 리더</returns>
		protected IDataReader ExecuteReader(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// Same as above. The caller closes the returned reader.
			return this.Command.ExecuteReader(workspaceContext, dbType, command);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 명령을 실행하고 해당 데이터 리더를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		/// <param name="commandText">데이터 리더를 얻을 명령 문자열</param>
		/// <param name="values">파라미터 목록</param>
		/// <returns>데이터 리더</returns>
		protected IDataReader ExecuteReader(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteReader(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 지정 명령의 스칼라 값을 실행하고 반환합니다.
		/// </summary>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="command">스칼라 값을 얻을 명령</param>
		/// <returns>스칼라 결과</returns>
		protected object ExecuteScalar(DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteScalar(dbType, command);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 지정 명령의 스칼라 값을 실행하고 반환합니다.
		/// </summary>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="commandText">스칼라 값을 얻을 명령 문자열</param>
		/// <param name="values">파라미터 목록</param>
		/// <returns>스칼라 결과</returns>
		protected object ExecuteScalar(DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteScalar(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 지정 명령의 스칼라 값을 실행하고 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="command">스칼라 값을 얻을 명령</param>
		/// <returns>스칼라 결과</returns>
		protected object ExecuteScalar(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteScalar(workspaceContext, dbType, command);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 지정 명령의 스칼라 값을 실행하고 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="commandText">스칼라 값을 얻을 명령 문자열</param>
		/// <param name="values">파라미터 목록</param>
		/// <returns>스칼라 결과</returns>
		protected object ExecuteScalar(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, params object[] values)
		{
			// Only this ExecuteScalar overload takes params. Values can be listed inline, and a
			// call with no values passes an empty array. Passing a single null as the only value
			// passes a null array, not an array holding one null.
			return this.Command.ExecuteScalar(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 지정 명령을 조회하고 결과를 반환합니다.
		/// </summary>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="command">조회할 명령</param>
		/// <returns>조회 결과</returns>
		protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, OleDbCommand command)
		{
			// Returns the query result wrapped in an IDataResult, not as a DataSet.
			return this.Command.ExecuteSelectCommand(dbType, command);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 따라 지정 명령을 조회하고 결과를 반환합니다.
		/// </summary>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="commandText">조회할 명령 문자열</param>
		/// <param name="values">파라미터 목록</param>
		/// <returns>조회 결과</returns>
		protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum dbType, string commandText, object[] values)
		{
			return this.Command.ExecuteSelectCommand(dbType, commandText, values);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 지정 명령을 조회하고 결과를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="command">조회할 명령</param>
		/// <returns>조회 결과</returns>
		protected IDataResult ExecuteSelectCommand(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, OleDbCommand command)
		{
			return this.Command.ExecuteSelectCommand(workspaceContext, dbType, command);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 따라 지정 명령을 조회하고 결과를 반환합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">지정 데이터 베이스 형식</param>
		/// <param name="commandText">조회할 명령 문자열</param>
		/// <param name="values">파라미터 목록</param>
		/// <returns>조회 결과</returns>
		protected IDataResult ExecuteSelectCommand(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, params object[] values)
		{
			return this.Command.ExecuteSelectCommand(workspaceContext, dbType, commandText, values);
		}

		/// <summary>
		/// 지정 데이터 베이스 형식에 트랜잭션 동작을 취소합니다.
		/// </summary>
		/// <param name="dbType">데이터 베이스 형식</param>
		protected void Rollback(DatabaseTypeEnum dbType)
		{
			// Rollback goes to the same shared instance as BeginTransaction and Commit. Use the
			// overload that matches the one used to begin.
			this.Command.Rollback(dbType);
		}

		/// <summary>
		/// 지정 작업 영역 및 데이터 베이스 형식에 트랜잭션 동작을 취소합니다.
		/// </summary>
		/// <param name="workspaceContext">작업 영역</param>
		/// <param name="dbType">데이터 베이스 형식</param>
		protected void Rollback(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType)
		{
			this.Command.Rollback(workspaceContext, dbType);
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// Base event data for the controls' cancellable events; a handler sets Cancel to true to ask
	/// the raising control to stop the action.
	/// </summary>
	public class DzEventArgs : EventArgs
	{
		/// <summary>
		/// Starts false, so an event is only cancelled when a handler sets it.
		/// </summary>
		private bool m_bCancel;

		public DzEventArgs()
		{
		}

		/// <summary>
		/// 이벤트 취소 여부 설정
		/// </summary>
		public bool Cancel
		{
			get { return m_bCancel; }
			set { m_bCancel = value; }
		}
	}
}
namespace Melralia.Framework.Windows.Interface.EventArgs
{
    /// <summary>
    /// Carries a menu launch request; it does not derive from System.EventArgs, so it cannot be
    /// used with the standard EventHandler&lt;T&gt;.
    /// </summary>
    public class DzMenuExecuteEventArgs
    {
        #region ▣ Field(s)

				/// <summary>
				/// String fields start as empty strings rather than null, so a launch made with
				/// only module and menu data still reads CompCode as empty.
				/// </summary>
				private string m_CompCode = string.Empty;
				/// <summary>
				/// None means no basic-information item was chosen; the constructors without dbType
				/// keep this default and leave DBValue at zero.
				/// </summary>
				private MenuExecuteDbTypeEnum m_DBType = MenuExecuteDbTypeEnum.None;
				private int m_DBValue;

				private string m_ModuleID = string.Empty;
				private string m_ModuleName = string.Empty;

				private string m_MenuID = string.Empty;
				private string m_MenuName = string.Empty;

				/// <summary>
				/// Null unless a constructor taking input or the setter supplies it; handlers must
				/// check for null before reading parameters.
				/// </summary>
				private IDictionary<string, object> m_Inputs;

        #endregion

        #region ▣ Property(ies)
				/// <summary>
				/// 기초정보 항목 CODE
				/// </summary>
				public string CompCode
				{
					get { return m_CompCode; }
					set { m_CompCode = value; }
				}
				/// <summary>
				/// 기초정보에서 선택된 ID
				/// </summary>
				public int DBValue
				{
					get { return m_DBValue; }
					set { m_DBValue = value; }
				}
				/// <summary>
				/// 기초정보 항목 TYPE
				/// </summary>
				public MenuExecuteDbTypeEnum DBType
				{
					get { return m_DBType; }
					set { m_DBType = value; }
				}
				/// <summary>
				/// 모듈 ID
				/// </summary>
				public string ModuleID
				{
					get { return m_ModuleID; }
					set { m_ModuleID = value; }
				}
				/// <summary>
				/// 모듈명
				/// </summary>
				public string ModuleName
				{
					get { return m_ModuleName; }
					set { m_ModuleName = value; }
				}
				/// <summary>
				/// 메뉴 ID
				/// </summary>
				public string MenuID
				{
					get { return m_MenuID; }
					set { m_MenuID = value; }
				}
				/// <summary>
				/// 메뉴명
				/// </summary>
				public string MenuName
				{
					get { return m_MenuName; }
					set { m_MenuName = value; }
				}
        /// <summary>
        /// 메뉴 실행 입력 파라메타 목록
        /// </summary>
        public IDictionary<string, object> Inputs
        {
            // Returns the same dictionary the caller passed in, so changes made by a handler are
            // seen by the caller too.
            get { return m_Inputs; }
            set { m_Inputs = value; }
        }

        #endregion

        /// <summary>
        /// Leaves every field at its default: empty strings, DBType None, DBValue zero and Inputs
        /// null.
        /// </summary>
        public DzMenuExecuteEventArgs ()
		{ }
		
		/// <summary>
		/// 기초 정보 코드가 회계로 대입
		/// </summary>
		/// <param name="moduleID">모듈 ID</param>
		/// <param name="moduleName">모듈명</param>
		/// <param name="memuID">메뉴 ID</param>
		/// <param name="menuName">메뉴명</param>
		public DzMenuExecuteEventArgs(string moduleID, string moduleName, string memuID, string menuName)
		{
			// Set through the properties, so a null argument replaces the empty-string default
			// with null.
			ModuleID = moduleID;
			ModuleName = moduleName;
			MenuID = memuID;
			MenuName = menuName;
		}

        /// <summary>
        /// 기초 정보 코드가 회계로 대입
        /// 화면에서 실행하는 메뉴 입력 파라메타를 전달한다.
        /// </summary>
        /// <param name="moduleID">모듈 ID</param>
        /// <param name="moduleName">모듈명</param>
        /// <param name="memuID">메뉴 ID</param>
        /// <param name="menuName">메뉴명</param>
        /// <param name="input">메뉴에 입력 파라메타</param>
        public DzMenuExecuteEventArgs(string moduleID, string moduleName, string memuID, string menuName, IDictionary<string, object> input)
        {
            ModuleID = moduleID;
            ModuleName = moduleName;
            MenuID = memuID;
            MenuName = menuName;
            // The dictionary reference is stored as given; it is not copied.
            Inputs = input;
        }

		/// <summary>
		/// 선택된 기초정보 코드, ID를 넘김
		/// </summary>
		/// <param name="compCode">기초정보 종류</param>
		/// <param name="dbValue">DB 내부 ID</param>
		/// <param name="dbType">DB 항목 종류</param>
		/// <param name="moduleID">모듈 ID</param>
		/// <param name="moduleName">모듈명</param>
		/// <param name="memuID">메뉴 ID</param>
		/// <param name="menuName">메뉴명</param>
		public DzMenuExecuteEventArgs(string compCode, int dbValue, MenuExecuteDbTypeEnum dbType, string moduleID, string moduleName, string memuID, string menuName)
		{
			CompCode = compCode;
			DBValue = dbValue;
			DBType = dbType;
			ModuleID = moduleID;
			ModuleName = moduleName;
			MenuID = memuID;
			MenuName = menuName;
		}

        /// <summary>
        /// 선택된 기초정보 코드, ID를 넘김
        /// 화면에서 실행하는 메뉴 입력 파라메타를 전달한다.
        /// </summary>
        /// <param name="compCode">기초정보 종류</param>
        /// <param name="dbValue">DB 내부 ID</param>
        /// <param name="dbType">DB 항목 종류</param>
        /// <param name="moduleID">모듈 ID</param>
        /// <param name="moduleName">모듈명</param>
        /// <param name="memuID">메뉴 ID</param>
        /// <param name="menuName">메뉴명</param>
        /// <param name="input">메뉴에 입력 파라메타</param>
        public DzMenuExecuteEventArgs(string compCode, int dbValue, MenuExecuteDbTypeEnum dbType, string moduleID, string moduleName, string memuID, string menuName, IDictionary<string, object> input)
        {
            // Same as the seven-argument constructor, plus Inputs stored by reference.
            CompCode = compCode;
            DBValue = dbValue;
            DBType = dbType;
            ModuleID = moduleID;
            ModuleName = moduleName;
            MenuID = memuID;
            MenuName = menuName;
            Inputs = input;
        }
    }
}

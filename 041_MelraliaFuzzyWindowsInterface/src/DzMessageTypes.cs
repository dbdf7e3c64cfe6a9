using System;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.Interface {
	#region Delegate
	/// <summary>
	/// Handler for messages passed between the main screen and the module screens.
	/// </summary>
	public delegate void DzMessageEventHandler(object sender, DzMessageEventArg e);
	#endregion

	#region Enumerator
	public enum DzMessageEnum {
		DM_NONE,

		DM_CLOSECHECK,		// 폼 닫히기 전에 Tab을 Close하라는 메시지
		DM_COMPINFOCHANGE,	// 로긴후 회사가 변경됬다는 메시지

		DM_MENUHELP,		// 각모듈의 Main화면이 도움말을 보라는 메시지
		DM_RUNMENU,			// 각모듈의 Main화면이 RunMenu하라는 메시지
		DM_QUICKMENU,		// 각모듈의 Main화면이 QuickMenu하라는 메시지
		DM_TOOLBUTTONENABLE,
		DM_FINDMENU,

		// Messages the screens send that this list lacked.
		WORKSPACE_EXECUTE_MENU,	// 셸에 메뉴를 열라는 메시지
		DTM_MENU,
		DZMESSAGE_SAVE,
		DZMESSAGE_APPLY,
		DZMESSAGE_UI_NOTIFY_ChangeButtonEnable
	}

	// 메시지바인드에 사용할 Enum
	public enum DzMessageBoundEnum {
		/// <summary>
		/// These are bit flags, so combined values are ORs, e.g. MODULE_FAB 0x0003 = FA|FB and
		/// MODULE_FHP 0x0060 = FH|FP.
		/// </summary>
		MODULE_NONE	= 0x0000,
		MODULE_FA	= 0x0001,
		MODULE_FB	= 0x0002,
		MODULE_FAB	= 0x0003,
		MODULE_FW	= 0x0004,
		MODULE_FL	= 0x0008,
		MODULE_FD	= 0x0010,
		MODULE_FH	= 0x0020,
		MODULE_FP	= 0x0040,
		MODULE_FHP	= 0x0060,
		MODULE_FT	= 0x0080,
		MODULE_FC	= 0x0100,
		MODULE_FR	= 0x0200,
		MODULE_FX	= 0x0400,
		MODULE_FM	= 0x0800,
		/// <summary>
		/// 0x0FFF sets all twelve module bits, from 0x0001 up to 0x0800.
		/// </summary>
		MODULE_ALL  = 0x0FFF
	}

	#endregion
}

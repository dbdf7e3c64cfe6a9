/*
 * Event argument for the message events. It carries a message kind, a module bound mask, a menu
 * name and five untyped parameter slots, all freely settable. The defaults are DM_NONE,
 * MODULE_ALL, an empty menu name and null parameters.
 */
using System;
using System.Windows.Forms;


namespace Melralia.Fuzzy.Windows.Interface {
	#region EventArgs
	/// <summary>
	/// DzMessageEvent에 전달되는 Argument,
	/// 전달 Message와 해당 관련된 변수들을 가지고 있음.
	/// </summary>
	public class DzMessageEventArg : EventArgs {
		DzMessageEnum m_eMessage = DzMessageEnum.DM_NONE;
		/// <summary>
		/// MODULE_ALL is 0x0FFF, which covers every flag bit defined in DzMessageBoundEnum. A
		/// message whose Bounds is never set therefore includes each module.
		/// </summary>
		DzMessageBoundEnum m_module = DzMessageBoundEnum.MODULE_ALL;
		string m_strMenuName = string.Empty;

		object m_oParam1 = null;
		object m_oParam2 = null;
		object m_oParam3 = null;
		object m_oParam4 = null;
		object m_oParam5 = null;


		/// <summary>
		/// Leaves Message at DM_NONE; the second constructor sets only Message.
		/// </summary>
		public DzMessageEventArg() { }
		public DzMessageEventArg(DzMessageEnum msg) {
			this.m_eMessage = msg;
		}

		#region Properties
		public DzMessageEnum Message {
			get {
				return this.m_eMessage;
			}
			set {
				this.m_eMessage = value;
			}
		}

		/// <summary>
		/// Bounds
		/// DzMessageBoundEnum에서 모듈을 설정
		/// </summary>
		public DzMessageBoundEnum Bounds {
			get {
				return this.m_module;
			}
			set {
				this.m_module = value;
			}
		}

		/// <summary>
		/// MenuName 메시지메뉴 관련 string저장.
		/// </summary>
		public string MenuName {
			get {
				return this.m_strMenuName;
			}
			set {
				this.m_strMenuName = value;
			}
		}

		/// <summary>
		/// Param1 to Param5 are plain objects. Sender and handler must agree on what each slot
		/// holds and cast it.
		/// </summary>
		public object Param1 {
			get {
				return this.m_oParam1;
			}
			set {
				this.m_oParam1 = value;
			}
		}
		public object Param2 {
			get {
				return this.m_oParam2;
			}
			set {
				this.m_oParam2 = value;
			}
		}
		public object Param3 {
			get {
				return this.m_oParam3;
			}
			set {
				this.m_oParam3 = value;
			}
		}
		public object Param4 {
			get {
				return this.m_oParam4;
			}
			set {
				this.m_oParam4 = value;
			}
		}
		public object Param5 {
			get {
				return this.m_oParam5;
			}
			set {
				this.m_oParam5 = value;
			}
		}
		#endregion
	}
	#endregion
}

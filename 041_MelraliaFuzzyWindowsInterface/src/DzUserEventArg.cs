/*
 * Delegates and event arguments for bound-control events, plus a code-help event argument that
 * resolves a workspace context and loads a business code-help object when built. The context is
 * either passed in or found by walking up a control's parent chain. CreateInstance loads code help
 * only in IPLUS mode, and only for a non-empty ID other than CUSTOM with a context present.
 * Otherwise CodeHelp is null. Setting CodeHelpID or WorkspaceContext reloads it.
 */
using System;
using System.Windows.Forms;

using Melralia.Interface.Business;
using Melralia.Interface.Business.View;


namespace Melralia.Fuzzy.Windows.Interface {
	#region Event Handler Delegate
	public delegate void DzCodeHelpEventHandler(object sender, DzCodeHelpEventArgs e);
	public delegate void DzBindTextChangeEventHandler(object sender, DzBindTextChangeEventArgs e);
	public delegate void DzBindDataChangeEventHandler(object sender, DzBindDataChangeEventArgs e);
	#endregion

	#region Event Args

	public class DzBindTextChangeEventArgs : EventArgs {
		string m_strOld;
		string m_strNew;

		public DzBindTextChangeEventArgs() { }
		/// <summary>
		/// Holds the text before and after the change. The parameterless constructor leaves both
		/// null.
		/// </summary>
		public DzBindTextChangeEventArgs(string OldText, string NewText) {
			this.m_strOld = OldText;
			this.m_strNew = NewText;
		}

		public string OldBindText {
			get {
				return this.m_strOld;
			}
			set {
				this.m_strOld = value;
			}
		}
		public string NewBindText {
			get {
				return this.m_strNew;
			}
			set {
				this.m_strNew = value;
			}
		}
	}

	public class DzBindDataChangeEventArgs : EventArgs {

		private object m_BindingData;

		public DzBindDataChangeEventArgs() { }
		public DzBindDataChangeEventArgs(object data) {
			this.m_BindingData = data;
		}

		/// <summary>
		/// 바인드 데이터
		/// </summary>
		public object BindData {
			get {
				return m_BindingData;
			}
			set {
				m_BindingData = value;
			}
		}
	}

	/// <summary>
	/// CodeHelp에서 발생하는 Event Handler에 사용되는 EventArgs
	/// </summary>
	public class DzCodeHelpEventArgs : EventArgs {

		#region Private Field
		private IWorkspaceContext m_WorkspaceContext;
		private IBusinessCodeHelp m_CodeHelp;

		private bool m_Cancel;

		private string m_strCodeHelpID;
		private string m_strCodeHelpClsID;
		private string m_strCodeHelpAssemblyPath;

		private string m_strSearchData;

		private UIModeEnum m_uiMode;

		#endregion

		#region Contructor
		/// <summary>
		/// CodeHelp에서 발생하는 Event Handler에 사용되는 EventArgs의 생성자
		/// </summary>
		/// <param name="ID">CodeHelp의 ID</param>
		/// <param name="CodeHelpClsID">CodeHelp의 Class ID</param>
		/// <param name="CodeHelpAssemblyPath">Codehelp의 Assembly Path</param>
		/// <param name="context">IWorkspaceContext</param>
		public DzCodeHelpEventArgs(string ID, string CodeHelpClsID, string CodeHelpAssemblyPath, IWorkspaceContext context) {
			this.m_strCodeHelpID = ID;
			this.m_strCodeHelpClsID = CodeHelpClsID;
			this.m_strCodeHelpAssemblyPath = CodeHelpAssemblyPath;
			this.m_WorkspaceContext = context;
			// The constructors without a mode default to IPLUS, so they always attempt the load.
			this.m_uiMode = UIModeEnum.IPLUS;
			CreateInstance();
		}

		public DzCodeHelpEventArgs(string ID, string CodeHelpClsID, string CodeHelpAssemblyPath, IWorkspaceContext context, UIModeEnum uiMode) {
			this.m_strCodeHelpID = ID;
			this.m_strCodeHelpClsID = CodeHelpClsID;
			this.m_strCodeHelpAssemblyPath = CodeHelpAssemblyPath;
			this.m_WorkspaceContext = context;
			this.m_uiMode = uiMode;
			// In any other mode CreateInstance is skipped, and CodeHelp stays null until
			// CodeHelpID or WorkspaceContext is set.
			if (uiMode == UIModeEnum.IPLUS) {
				CreateInstance();
			}
		}

		public DzCodeHelpEventArgs(string ID, string CodeHelpClsID, string CodeHelpAssemblyPath, Control c) {
			// Walks up from the control through its parents, and the first IBusinessItem found
			// supplies the context. That item is cast to IWorkspaceContextContainer, so it must
			// implement that interface too or the cast throws. If no such ancestor exists, the
			// context stays null and nothing loads.
			while (c != null) {
				if ((c is IBusinessItem)) {

					this.m_WorkspaceContext = ((IWorkspaceContextContainer)(IBusinessItem)c).WorkspaceContext;
					break;
				}
				c = c.Parent;
			}
			this.m_strCodeHelpID = ID;
			this.m_strCodeHelpClsID = CodeHelpClsID;
			this.m_strCodeHelpAssemblyPath = CodeHelpAssemblyPath;
			this.m_uiMode = UIModeEnum.IPLUS;
			// CreateInstance runs last because it reads the ID, class ID, path and context set
			// above.
			CreateInstance();
		}

		public DzCodeHelpEventArgs(string CodeHelpID, string CodeHelpClsID, string CodeHelpAssemblyPath, Control c, UIModeEnum uiMode) {
			while (c != null) {
				if ((c is IBusinessItem)) {
					this.m_WorkspaceContext = ((IWorkspaceContextContainer)(IBusinessItem)c).WorkspaceContext;
					break;
				}
				c = c.Parent;
			}
			this.m_strCodeHelpID = CodeHelpID;
			this.m_strCodeHelpClsID = CodeHelpClsID;
			this.m_strCodeHelpAssemblyPath = CodeHelpAssemblyPath;
			this.m_uiMode = uiMode;
			if (uiMode == UIModeEnum.IPLUS) {
				CreateInstance();
			}
		}

		private void CreateInstance() {
			// DEFAULT, FLAT and N_LAYER match no case here and leave m_CodeHelp unchanged.
			switch (this.m_uiMode) {
				case UIModeEnum.UIFRAMEWORK:
					this.m_CodeHelp = null;
					break;
				case UIModeEnum.IPLUS:
					string strID = string.Empty;
					// A null or empty ID, the literal CUSTOM, or a missing context means the
					// loader is not called.
					if (this.m_strCodeHelpID != null && this.m_strCodeHelpID.Length > 0 && this.m_strCodeHelpID != "CUSTOM" && this.m_WorkspaceContext != null) {
						strID = string.Empty;
						if (this.m_strCodeHelpClsID != null && this.m_strCodeHelpClsID != "" && this.m_strCodeHelpAssemblyPath != null && this.m_strCodeHelpAssemblyPath != "") strID = this.m_strCodeHelpClsID + "@" + this.m_strCodeHelpAssemblyPath;
						else strID = this.m_strCodeHelpID;
                        // The loader gets null as its first and last arguments, and its result
                        // becomes CodeHelp as returned.
                        this.m_CodeHelp = Fuzzy.Framework.FuzzyFramework.Loader.CodeHelpLoader.LoadDirectly( null, strID, this.m_WorkspaceContext, null);
					} else {
						this.m_CodeHelp = null;
					}
					break;
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// CodeHelp이벤트를 취소합니다.
		/// </summary>
		public bool Cancel {
			get {
				// Only stored here; nothing in this class acts on Cancel.
				return this.m_Cancel;
			}
			set {
				this.m_Cancel = value;
			}
		}

		/// <summary>
		/// CodeHelp ID를 나타냅니다.
		/// </summary>
		public string CodeHelpID {
			get {
				return this.m_strCodeHelpID;
			}
			set {
				// Reloads only when the ID actually changes, so assigning the same value keeps the
				// current CodeHelp.
				if (m_strCodeHelpID != value) {
					this.m_strCodeHelpID = value;
					this.CreateInstance();
				}
			}
		}

		/// <summary>
		/// CodeHelp에서 검색할 조건을 나타냅니다.
		/// </summary>
		public string SearchData {
			get {
				return this.m_strSearchData;
			}
			set {
				this.m_strSearchData = value;
			}
		}

		/// <summary>
		/// Workspace Context를 지정하고 정보를 가져옵니다.
		/// </summary>
		public IWorkspaceContext WorkspaceContext {
			get {
				return this.m_WorkspaceContext;
			}
			set {
				// Unlike CodeHelpID, every assignment reloads, even when the same context is
				// assigned again.
				this.m_WorkspaceContext = value;
				this.CreateInstance();
			}
		}

		/// <summary>
		/// CodeHelp
		/// </summary>
		public IBusinessCodeHelp CodeHelp {
			get {
				return this.m_CodeHelp;
			}
		}
		#endregion
	}

	#endregion

	#region Enumerator
	/// <summary>
	/// 데이타베이스의 종류,상위폼에서 설정
	/// </summary>
	public enum UsingDataBaseEnum {
		Corp = 0,  //고정자료INQ
		Work = 1,  //일별자료INQ
		Master = 2 //메타DB
	}

	//사용자 프레임웍과 i-Plus의 코드헬프 호출을 구분하기위한 모드
	public enum UIModeEnum {
		/// <summary>
		/// Only IPLUS makes DzCodeHelpEventArgs load code help. UIFRAMEWORK clears it, and the
		/// later values match no case there.
		/// </summary>
		IPLUS = 0,
		UIFRAMEWORK = 1,
		// Modes the quick header switches on.
		DEFAULT = 2,
		FLAT = 3,
		N_LAYER = 4
	}
	#endregion
}

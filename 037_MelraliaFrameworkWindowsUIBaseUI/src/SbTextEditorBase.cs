using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Melralia.Framework.Win32;

using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Windows.Interfaces;


namespace Melralia.Framework.Windows.UI.BaseUIElements {
	#region SbTextEditorBase
	/// <summary>
	/// 표준 텍스트 Editor 추상클래스
	/// </summary>
	public abstract class SbTextEditorBase : SbEditorBase, IContextMenu {
		#region Fields (5) 

		private ushort m_nMaxLength;
		private bool m_bDClick;
		private bool m_bFillZero;
		private bool m_bUsePlusZeroInput;
		private bool m_bPaste;

		private DzContextMenuItemClickEventHandler m_contextMenuItemClick;

		private string m_strInputChars = "";
		private string m_strRejectChars = "'";
		private string m_strPasteEdit = string.Empty;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// 생성자
		/// </summary>
		public SbTextEditorBase() {
		}
		#endregion Constructors 

		#region Methods (22) 


		// Protected Methods (6) 

		/// <summary>
		/// OnDoubleClick
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDoubleClick(EventArgs e) {
			m_bDClick = true;
			base.OnDoubleClick(e);
		}

		//Copy 버튼 Event
		private void MS_Copy(object sender, EventArgs e) {
			if (m_contextMenuItemClick != null) {
				DzContextMenuEventArgs ev = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
				m_contextMenuItemClick(this, ev);
				if (!ev.Cancel) { 
				    Copy();
				}
			} else {
				Copy();
			}
		}

		//Paste 버튼 Event
		private void MS_Paste(object sender, EventArgs e) {
			if (m_contextMenuItemClick != null) {
				DzContextMenuEventArgs ev = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
				m_contextMenuItemClick(this, ev);
				if (!ev.Cancel) { 
				    Paste();
				}
			} else {
				Paste();
			}
		}

		/// <summary>
		/// 텍스트 에디터의 상속된 컨트롤에서 변경된 텍스트를 Editor로 전가한다.
		/// </summary>
		/// <param name="bOk">변경된 text를 전가할 지 여부</param>
		/// <param name="bUseKeyPress">Key from Control이 발생하였으면 true</param>
		/// <param name="Direction">변경된 text를 전가한 후 closeup 되면 다음셀에 대한 처리 정보인 Direction</param>
		protected override void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse) {
			// Both old values are captured before anything changes so a rejected or cancelled edit
			// can restore the cell exactly as it was.
			string strOldViewText = m_strPrevEditText;

			string strCurText = m_strCurrentEditText;

			// A live inner text box takes priority over a pending paste; the pasted text is only
			// used when no editor control exists.
			if (Controls.Count > 0) {
				m_strPrevEditText = strCurText;
				// Zero padding is applied to the committed value, so the handlers and the stored
				// text always see the padded form, e.g. "42" with MaxLength 5 becomes "00042".
				m_strCurrentEditText = FillToZeroFunc(Controls[0].Text);

				DetachControl();
			} else if (m_bPaste) {
				m_strPrevEditText = strCurText;
				m_strCurrentEditText = FillToZeroFunc(m_strPasteEdit);
				// The paste flag is cleared here so a later commit without an editor does not
				// reuse stale pasted text.
				m_bPaste = false;
			}
		    this.m_bLostFocusByMouse = bLostFocusByMouse;

			// 변경된 text를 Editor로 전가후 DzEditEventArgs 처리 - 컨테이너 셀에서 이벤트를 검사를 한다.
			//변경전 텍스트 , 변경후 텍스트
			DzEditEventArgs ev = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);

			// 결과가 false 일 경우 : 이전 텍스트로 원상복귀하고 base.OnEnd(false, ...) 로 넘어감
			// 결과가 true 일 경우 : Editor에 변경된 텍스트를 전가한다.
			// OnDzFinishEdit 리턴값을 검사 한다.
			if (!bOk) {
				m_strPrevEditText = strOldViewText;
				ViewText = m_strCurrentEditText = strCurText;
				base.OnEnd(false, bUseKeyPress, Direction, bLostFocusByMouse);
			} else if (!OnDzFinishEdit(ev)) {
				m_strPrevEditText = strOldViewText;

				// IsRecover decides whether a rejected value rolls back to the pre-edit text or
				// clears the cell.
				if (ev.IsRecover) {
					ViewText = m_strCurrentEditText = strCurText;
				} else {
					ViewText = m_strCurrentEditText = string.Empty;
				}

				base.OnEnd(false, bUseKeyPress, Direction, bLostFocusByMouse);
			} else {
				base.OnEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
			}
		}

		private void DetachControl() {
			if (Controls.Count > 0) {
				Controls[0].Dispose();

				// With AutoFrontCursor set the disposed control is not cleared from the
				// collection, so Controls.Count stays above zero after detaching.
				if (!AutoFrontCursor) {
					Controls.Clear();
				}					
			}
		}

		private string FillToZeroFunc(string strCurText) {
			int iZeroCnt = 0;
			// Padding needs a non-empty string, the option switched on and a nonzero MaxLength
			// longer than the text; empty input stays empty and text at or over MaxLength is
			// unchanged.
			if (strCurText.Length > 0 && m_bFillZero && MaxLength > strCurText.Length) {
				iZeroCnt = MaxLength - strCurText.Length;

				for (int i = 0; i < iZeroCnt; i++) {
					strCurText = strCurText.Insert(0, "0");
				}
			}
			return strCurText;
		}

		/// <summary>
		/// Text 반환
		/// </summary>
		/// <param name="strText">Text</param>
		/// <returns>Text</returns>
		protected string AdmitPropertyText(string strText) {
			string strEditText = string.Empty;

			strEditText = PasswordText(strText);

			return strEditText;
		}

		private string PasswordText(string strPwdText) {
			// '\0' means no masking; otherwise the result keeps the length but every character is
			// replaced, e.g. "abc" becomes "***".
			if (PasswordChar == '\0') {
				return strPwdText;
			}

			string tmp = string.Empty;

			for (int i = 0; i < strPwdText.Length; i++) {
				tmp = tmp.Insert(0, PasswordChar.ToString());
			}

			return tmp;
		}

		/// <summary>
		/// 텍스트 박스의 변경된 텍스트에 대한 이벤트 핸들러 등록
		/// </summary>
		/// <returns>텍스트 박스</returns>
		protected override Control CreateInnerControl() {
			SbTextBoxBase sbTextBox = new SbTextBoxBase();
			sbTextBox.InputEnd += new InputEndHandler(OnEnd);
			sbTextBox.KeyDownEdit += new KeyDownEditHandler(OnKeyDownEdit);
			sbTextBox.KeyUpEdit += new KeyUpEditHandler(OnKeyUpEdit);
			sbTextBox.KeyPressEdit += new KeyPressEditHandler(OnKeyPressEdit);
			sbTextBox.MaxLength = m_nMaxLength;
			sbTextBox.InputChars = m_strInputChars;
			sbTextBox.RejectChars = m_strRejectChars;
			sbTextBox.AutoSkip = AutoSkip;
			sbTextBox.AutoFrontCursor = AutoFrontCursor;
			sbTextBox.PasswordChar = (char)base.PasswordChar;			
			sbTextBox.UsePlusKeyZeroInput = m_bUsePlusZeroInput;

			// Existing text is carried into the new box when TextRemain is set, on a double click
			// when no code help ID is set, or after Backspace; otherwise editing starts empty.
			if (TextRemain || (m_bDClick && string.IsNullOrEmpty(m_strCodeHelpID) || m_bBackSpaceKeyPress)) {
				// '&'문자 치환
				m_strCurrentEditText = m_strCurrentEditText.Replace("&&", "&");

				// 기존 텍스트 + 문자가 입력된 커서 위치에 추가 	-	- and & NG
				if (m_bBackSpaceKeyPress) {
					// Backspace opens the editor with the last character already removed, as if
					// the key had been applied to the old text; an empty text opens as an empty
					// box.
					if (m_strCurrentEditText.Length > 0) {
						sbTextBox.Text = m_strCurrentEditText.Substring(0, m_strCurrentEditText.Length - 1);
					}
				} else {
					sbTextBox.Text = m_strCurrentEditText;
				}
						
				sbTextBox.SelectionLength = 0;
				sbTextBox.SelectionStart = sbTextBox.Text.Length;
				// Home, End 키 전송
				User32.PostMessage(sbTextBox.Handle, (uint)(MessageConst.WM_KEYDOWN), (uint)Keys.Home, 0);
				User32.PostMessage(sbTextBox.Handle, (uint)(MessageConst.WM_KEYDOWN), (uint)Keys.End, 0);
				
				// The double-click flag is consumed so only the next editor opening keeps the
				// text.
				m_bDClick = false;
			} else {
				// 문자 앞에 커서가 위치
				sbTextBox.Text = "";
				sbTextBox.SelectionStart = 0;
			}


			// The cell's StringAlignment maps onto the text box: Near to Left, Center to Center,
			// Far to Right.
			if (HAlign == StringAlignment.Center) {
				sbTextBox.TextAlign = HorizontalAlignment.Center;
			} else if (HAlign == StringAlignment.Far) {
				sbTextBox.TextAlign = HorizontalAlignment.Right;
			} else {
				sbTextBox.TextAlign = HorizontalAlignment.Left;
			}


			return sbTextBox;
		}

		/// <summary>
		/// 텍스트 에디터에서 상속된 텍스트박스 컨트롤로 처리 내부필드 정보를 텍스트 박스로 적용
		/// </summary>
		/// <returns>인스턴스 생성 여부</returns>
		protected override bool ShowEditor() {
			if (base.ShowEditor()) {
				//생성된 텍스트 박스에 컨테인 이벤트 핸들러를 등록한다.
				SbTextBoxBase sbTextBox = CreateInnerControl() as SbTextBoxBase;		
				Controls.Add(sbTextBox);
				sbTextBox.Focus();
				
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Process Command Key
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (ControlUtil.IsControlPress()) {
				// Ctrl+C and Ctrl+V are handled here only while no inner editor is open; while
				// editing, the text box handles them itself.
				if (keyData == (Control.ModifierKeys & Keys.Control | Keys.C) && Controls.Count == 0) {
					Copy();
					return true;
				} else if (keyData == (Control.ModifierKeys & Keys.Control | Keys.V) && Controls.Count == 0) {
					Paste();
					return true;
				}
			} 

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void Copy() {
			// Nothing is placed on the clipboard for empty text.
			if (Text == string.Empty) return;

			// With a password character set, only the mask is copied, one mask character per text
			// character.
			if (PasswordChar != '\0') {
				string tmp = string.Empty;
				for (int i = 0; i < Text.Length; i++) {
					tmp = tmp + PasswordChar;
				}
				Clipboard.SetText(tmp);
				return;
			}
			Clipboard.SetText(Text);
		}

		private void Paste() {			
			// Pasting needs text on the clipboard and an enabled, writable cell; otherwise it does
			// nothing.
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text) && Enabled && !ReadOnly) {

				//MaxLength 체크
				string strPaste = Clipboard.GetText();
				// MaxLength 0 means unlimited, so truncation happens only for a positive limit,
				// e.g. "123456" with MaxLength 4 becomes "1234".
				if (strPaste.Length > MaxLength && MaxLength > 0) {
					strPaste = strPaste.Substring(0, MaxLength);
				}
				
				m_bPaste = true;
				m_strPasteEdit = strPaste;
				// The paste is committed immediately through the same path as a finished edit, so
				// finish-edit handlers can reject it.
				OnEnd(true, false, DirectionEnum.None, false);
			}
		}
		#endregion Methods 	
		#region Properties (5) 

		/// <summary>
		/// 입력 허용 문자셋 반환/설정
		/// </summary>
		[Category("_Melralia")]
		[Description("입력 허용 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
		[DefaultValue("")]
		public string InputChars {
			get { return m_strInputChars; }
			set { m_strInputChars = value; }
		}

		/// <summary>
		/// 입력 제한 문자셋 반환/설정
		/// </summary>
		[Description("입력 제한 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
		[Category("_Melralia")]
		[DefaultValue("'")]
		public string RejectChars {
			get { return m_strRejectChars; }
			set { m_strRejectChars = value; }
		}

		/// <summary>
		/// 에디터의 입력가능한 최대 문자수 반환/설정
		/// </summary>
		[Description("최대 입력문자수 0 = 최대")]
		[Category("_Melralia")]
		public ushort MaxLength {
			get { return m_nMaxLength; }
			set { m_nMaxLength = value; }
		}

		/// <summary>
		/// 텍스트 반환/설정
		/// </summary>
		public override string Text {
			get {
				if (Controls.Count > 0) {
					return Controls[0].Text;
				} else {
					return this.m_strCurrentEditText;
				}
			}
			set {
				// The raw value is stored for editing while the displayed text is masked when a
				// password character is set.
				base.Text = m_strCurrentEditText = value;
				ViewText = AdmitPropertyText(value);
			}
		}

		/// <summary>
		/// 최대값(0) 이 아닌경우만 약성의 '0'를 채움
		/// </summary>
		[Description("MaxLength가 최대값(0) 이 아닐경우 MaxLength만큼 '0'문자를 채웁니다.")]
		[DefaultValue(false)]
		[Category("_Melralia")]
		public bool IsFillToZero {
			get { return m_bFillZero; }
			set { m_bFillZero = value; }
		}

		/// <summary>
		/// 작은숫자에 "+"키입력시 큰 숫자로 자동변환기능을 사용할 것인지 유무
		/// </summary>
		[Category("_Melralia"), DefaultValue(false)]
		[Description("+키 입력시'000'문자를 채웁니다.")]
		public bool UsePlusKeyZeroInput {
			get { return m_bUsePlusZeroInput; }
			set { m_bUsePlusZeroInput = value; }
		}
		#endregion Properties 

		#region IContextMenu 멤버

		/// <summary>
		/// IContextMenu.getItemCount 구현
		/// </summary>
		/// <returns>아템 수</returns>
		public int GetItemCount() {
			// Must match the two items filled in by SetMenuItem.
			return 2;
		}

		/// <summary>
		/// 표준편집 Control에 컨텍스트 메뉴를 표시하기 위한 구현
		/// Copy, Paste
		/// </summary>
		/// <param name="menu">ContextMenu</param>
		/// <param name="items">ToolMenuItems</param>
		public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items) {

			// Both menu items share one ContextUserData marking the menu as shown from a grid.
			ContextUserData userData = new ContextUserData(ContextMenuWhere.Grid);

			//Copy
			items[0].Text = "복사";
			items[0].Tag = userData;
			items[0].Click += new System.EventHandler(MS_Copy);
			menu.Items.Add(items[0]);
			//Paste
			items[1].Text = "붙여넣기";
			items[1].Tag = userData;
			items[1].Click += new System.EventHandler(MS_Paste);
			menu.Items.Add(items[1]);
		}

		/// <summary>
		/// 표준편집 Control에 표시되는 컨텍스스 메뉴 클릭 이벤트
		/// </summary>
		public event DzContextMenuItemClickEventHandler ContextMenuItemClick {
			add {
				DzContextMenuItemClickEventHandler previousHandler = m_contextMenuItemClick;
				DzContextMenuItemClickEventHandler expectedHandler;
				do {
					expectedHandler = previousHandler;
					// Lock-free add: the handler list is swapped in only if no other thread
					// changed it meanwhile, retrying otherwise.
					previousHandler = System.Threading.Interlocked.CompareExchange<DzContextMenuItemClickEventHandler>(ref m_contextMenuItemClick, expectedHandler + value, expectedHandler);
				} while (previousHandler != expectedHandler);
			}
			remove {
				DzContextMenuItemClickEventHandler previousHandler = m_contextMenuItemClick;
				DzContextMenuItemClickEventHandler expectedHandler;
				do {
					expectedHandler = previousHandler;
					// Removal uses the same compare-and-retry loop as add so concurrent
					// subscriptions are not lost.
					previousHandler = System.Threading.Interlocked.CompareExchange<DzContextMenuItemClickEventHandler>(ref m_contextMenuItemClick, expectedHandler - value, expectedHandler);
				} while (previousHandler != expectedHandler);
			}
		}

		#endregion
	}
	#endregion
}

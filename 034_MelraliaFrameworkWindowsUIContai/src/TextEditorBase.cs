#region TextEditorBase
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	#region Using
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	#endregion
	
	/// <summary>
	/// TextEditor UI에 대한 기반 클래스입니다. 
	/// BizOne의그리드에 입력을 허용하는 TextBox 계열에 해당하는 TextEditor를 구현하고 싶을때 
	/// 이 클래스를 상속받아서 구현합니다. 
	/// 주요 상속 클래스로는 GeneralTextEditor, NumberTextEditor 등이 있습니다.
	/// </summary>  
	[ToolboxItem(false)]
	public abstract class TextEditorBase : TextBox, IC1EmbeddedEditor
	{
		#region 구현 특성 <필드>멤버 변수
		protected object	m_oldData		= null;
		private SpCellStartEditModeEnum	m_startEditMode	= SpCellStartEditModeEnum.Clear;
		private SpFlexGridControlBase	m_grid			= null;
		private char[]		m_allowInputChar= null;
		internal bool		m_bNeedAllSelectOnMouseDown	= false;
		private bool		expandWidth		= false;
		#endregion

		#region 생성자 <생성자>
		public TextEditorBase()
		{
			// Mouse Click에 의한 SetFocus 금지
			this.SetStyle (System.Windows.Forms.ControlStyles.Selectable, false);
		}
		#endregion

		#region 프로퍼티 <프로퍼티>
		internal SpFlexGridControlBase Grid
		{
			get
			{
				return this.m_grid;
			}

			set
			{
				this.m_grid = value;
			}
		}

		/// <summary>
		/// Cell이 포커스를 얻었을때 입력창의 상태를 결정하는 프로퍼티입니다.
		/// </summary>
		public SpCellStartEditModeEnum CellStartEditMode
		{
			get
			{
				return this.m_startEditMode;
			}

			set
			{
				this.m_startEditMode = value;
			}
		}

		/// <summary>
		/// 키보드 입력제한 기능이 Enable 된 경우 입력 가능한 문자 배열
		/// </summary>
		public char[] AllowInputChar
		{
			get { return this.m_allowInputChar; }
			set { this.m_allowInputChar = value; }
		}
		#endregion

		#region 함수 <기본 사용자함수>
		/// <summary>
		/// 사용자가 TextEditor를 사용하기 전에 필요한 준비과정을 처리합니다.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="attr"></param>
		protected virtual void InitializeEditor(object value, IDictionary attr)
		{
			this.m_oldData = value;

			// 전처리
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
			this.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
		}
		#endregion

		#region 헬퍼함수 <C1EditorKeyDownFinishEdit>
		/// <summary>
		/// 편집 데이터에 대해 편집 종료 결정을 처리합니다.
		/// </summary>
		/// <param name="e"></param>
		/// <returns>편집 종료 여부를 결정합니다. default는 false를 return합니다.</returns>
		protected virtual bool KeyDownFinishEdit(KeyEventArgs e)
		{
			bool result = false;

			// KeyData is compared exactly, so these keys end the edit only with no modifier held.
			// Keys.Return and Keys.Enter have the same value.
			if (e.KeyData == Keys.Return || e.KeyData == Keys.Enter 
				|| e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Escape)
			{	
				result = true;
			}

			return result;
		}
		#endregion

		#region 헬퍼함수 <C1EditorUpdateBounds>
		/// <summary>
		/// TextEditor의 Grid에 표시될 때의 크기를 결정하는 메서드 입니다.
		/// </summary>
		/// <param name="rc"></param>
		protected virtual void SetEditorUpdateBound(Rectangle rc)
		{
			// Border의 값에 따라 세로 위치 변경
			// Border가 None일경우 Height 먼저 조정
			int x = rc.X;
			int y = rc.Y;
			int width = rc.Width;
			int height = rc.Height;

			// Without a border, the box keeps its own height for centering. For example, a cell 24
			// high with an editor 20 high moves y down by 2, and the width loses 2.
			if (this.BorderStyle == BorderStyle.None)
			{
				int editHeight = (rc.Height - this.Size.Height);
				y += editHeight / 2;

				width -= 2; // 좌우 여백
			}

			this.Location = new Point(x, y);
			this.Size = new Size(width, height);
		}
		#endregion

		#region IC1EmbeddedEditor 멤버 <EmbeddedEditor 인터페이스 메서드 호출자>
		public string C1EditorFormat(object value, string mask)
		{
			return this.GetEditorFormat(value, mask);
		}

		public UITypeEditorEditStyle C1EditorGetStyle()
		{
			return UITypeEditorEditStyle.None;
		}

		public object C1EditorGetValue()
		{
			object result = this.GetEditorValue();
			
			return result;
		}

		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			this.InitializeEditor(value, editorAttributes);
		}

		public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
		{
			return this.KeyDownFinishEdit(e);
		}

		public void C1EditorUpdateBounds(Rectangle rc)
		{
			this.SetEditorUpdateBound(rc);
		}

		public bool C1EditorValueIsValid()
		{
			bool result = this.GetEditorValueIsValid();
			
			return result;
		}
		#endregion

		#region 추상함수 <에디터값 추출함수(추상함수)>
		/// <summary>
		/// TextEditor를 구현하는 클래스에 Text데이터 편집결과에 대한 처리방법을 구현합니다. 
		/// 즉 Text 결과값을 Grid에 어떻게 표시할지 결정해서 전해줍니다. 
		/// </summary>
		/// <param name="value"></param>
		/// <param name="mask"></param>
		/// <returns></returns>
		protected abstract string GetEditorFormat(object value, string mask);

		/// <summary>
		/// TextEditor(또는 NumberTextEditor)에 편집입력이 완료되면 
		/// 그 결과값을 해당 방식으로 처리해서 Grid에 전해주게 됩니다. 
		/// 즉 편집결과를 어떤 방식으로 처리해 Grid에 전해줄지 방식을 결정하면 됩니다. 
		/// 기본적으로는 입력된 문자열이 이미 확정된 값이기에 기본구현은 Text를 전해주며 
		/// NumberTextEditor의 경우 숫자 변환 로직을 추가한 Value를 전해줍니다. 
		/// </summary>
		/// <returns></returns>
		protected abstract object GetEditorValue();
		protected abstract bool GetEditorValueIsValid();
		#endregion

		#region 함수 <기본 이벤트 처리>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e); 
		}

		/// <summary>
		/// 문자열의 길이를 픽셀 단위로 측정합니다.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		protected virtual int GetMeasureString(string text)
		{
			int intResult	= 0;
			using (Graphics graphics = this.CreateGraphics())
			{
				intResult		= DrawUtility.MeasureString(graphics, text, this.Font).ToSize().Width;
			}

			return intResult;
		}

		protected override void WndProc(ref Message m)
		{
			// WM_CONTEXTMENU : 컨텍스트 메뉴 표시 안 함
			if (m.Msg == 0x007b) return; 

			// Skipping this message stops Windows from painting the non-client frame.
			if (m.Msg == 0x0085) // WM_NCPAINT 
			{ 
				return; 
			}

			// Only when bits 16–23 are nonzero, bits 0–7 move up to bits 8–15 and bits 16–23 move
			// down to bits 0–7, and all other bits are dropped. For example, 0x00AB00CD becomes
			// 0xCDAB.
			if (m.Msg == 0x010f)  // WM_IME_COMPOSITION
			{ 
				// 조합 문자 wParam의 바이트 순서를 재배치
				int wParam = (int)m.WParam;
				int lowByte = (wParam & 0xff) << 8;
				int highByte = (wParam & 0xff0000) >> 16;
				if (highByte != 0) m.WParam = (IntPtr)(lowByte + highByte);
			}
			else if (m.Msg == 0x0302) // WM_PASTE
			{
				// Returning without calling base stops the default TextBox paste, so only the
				// filtered text is inserted.
				ProcessWmPaste();
				return;
			}

			base.WndProc(ref m);            
		}

		private void ProcessWmPaste()
		{
			string sText = null; 

			IDataObject iData = Clipboard.GetDataObject(); 

			if (iData != null && iData.GetDataPresent(typeof(System.String)))
			{ 
				sText = (string) iData.GetData(typeof(System.String)); 
			}

			if (sText != null)
			{
				// Tabs and line breaks are removed so a multi-line or tabbed copy stays on one
				// line. For example, "X\tY\r\n" becomes "XY".
				sText = sText.Replace("\t", "");
				sText = sText.Replace("\r", "");
				sText = sText.Replace("\n", "");

				string sResult = string.Empty;

				// 기존 선택된 문자열이 있으면 잘라낸다
				if (this.SelectionLength > 0)
				{
					sResult = this.Text.Remove(this.SelectionStart, this.SelectionLength);
				}
				else sResult = this.Text;

				// 붙여넣을 문자열을 끼워 넣는다
				int nSel = this.SelectionStart;
				// The selection is removed first, then the text is inserted at the old start. For
				// example, with "abcd", start 1 and length 2, pasting "XY" gives "aXYd" and the
				// caret lands at 3.
				sResult = sResult.Insert(this.SelectionStart, sText);

				// The result is cut to MaxLength after insertion, so the end of the pasted text
				// can be lost.
				if (sResult.Length > this.MaxLength) sResult = sResult.Substring(0, this.MaxLength);
				this.Text = sResult;

				// 캐럿을 붙여넣은 문자열의 뒤로 이동한다
				this.SelectionStart = nSel + sText.Length;
			}
		}

		/// <summary>
		/// Carriage Return 과  Esc 는 입력 데이터 취급을 하지 않는다.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Enter and Esc still end the edit in KeyDownFinishEdit. Here they are only kept out
			// of the text.
			if (e.KeyChar  == (char)13 || e.KeyChar == (char)27) e.Handled = true;	// 엔터(carriage return),Esc 입력 금지 처리
			base.OnKeyPress (e);
		}

		/// <summary>
		/// Sample
		/// System.Windows.Forms.Keys.H
		/// System.Windows.Forms.Keys.Control   <- Control 누름 상태
		/// System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H <- Control 누름 + H 입력
		/// System.Windows.Forms.Keys.KeyCode (e.KeyData)   <- H 키값
		/// System.Windows.Forms.Keys.Modifiers (e.KeyData) <- Control 키값
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// 전체선택된 이후에 Right, Left 키를 누르면 커서가 위치해주는로직 추가
			if(this.SelectionLength == this.TextLength)
			{
				// This also runs on empty text, where 0 equals 0. A full selection is collapsed
				// before the arrow key is handled.
				if(e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
					this.SelectionLength = 0;
			}

			base.OnKeyDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			// This selects once after a mouse-started edit in Clear mode, then resets the flag so
			// later clicks place the caret normally.
			if (this.m_bNeedAllSelectOnMouseDown && this.m_startEditMode == SpCellStartEditModeEnum.Clear)
			{
				this.SelectAll();
				this.m_bNeedAllSelectOnMouseDown = false;
			}
		}
		#endregion

		#region 함수 <데이타 표시 여부 처리 함수>
		private void ApplyStartEditMode()
		{
			string strText = this.Text;

			switch ( this.m_startEditMode )
			{
				case SpCellStartEditModeEnum.Clear:
				// Clear and Select share this branch. The text is emptied unless a mouse-started
				// edit has set the select-all flag.
				case SpCellStartEditModeEnum.Select:
					if(this.m_bNeedAllSelectOnMouseDown == false)
						this.Text = string.Empty;
					break;
				case SpCellStartEditModeEnum.Remain:
					object result = this.GetEditorValue();
					if (result != null)
					{				
						// The caret goes to the end of the editor value's string form. It is left
						// unchanged when that value is null.
						this.SelectionStart		= result.ToString().Length;
						this.SelectionLength	= 0;
					}
					break;
				case SpCellStartEditModeEnum.Front:
					this.SelectionStart = 0;
					this.SelectionLength = 0;
					break;
			}
		}
		#endregion
			
		#region 함수 <기본 이벤트 처리(사용자 이벤트 처리 함수(virtual))>
		protected override void OnEnter( EventArgs e )
		{
			// The text is restored from the starting value before the start mode runs, so the mode
			// acts on that value.
			if(this.m_oldData != null)
				this.Text = m_oldData.ToString();

			this.ApplyStartEditMode();
			base.OnEnter (e);
		}
		

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
		}
		#endregion
		
		#region 함수 <텍스트 처리 함수>
		private void AutoSizeEditor()
		{
		}
		#endregion
	}
}
#endregion

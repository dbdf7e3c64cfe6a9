/*
 * Holds two grid pieces: a text editor that filters typed characters, and a style store for one
 * cell. The editor checks each WM_CHAR in ProcessKeyMessage against AllowInputChar or the input
 * mode. A rejected character leaves supressKeyPress set, and the following ProcessKeyEventArgs
 * call raises OnKeyPress itself and reports the message handled, so the character is never
 * inserted. InitializeEditor picks the input mode from cell attributes. CellStyle keeps every
 * property in a hashtable seeded with defaults in its constructor; setters only overwrite keys
 * already there, and getters cast the stored value back.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// 숫자 또는 알파벳만 입력 가능한 TextBox
    /// </summary>
    [ToolboxItem(false)]
    public class TextEditor : TextEditorBase
    {
        /// <summary>
        /// Compared against Number, Alphabet and the two OR'ed together; any other value turns
        /// filtering off in ProcessKeyMessage.
        /// </summary>
        protected InputModeEnum m_inputMode;
        /// <summary>
        /// Set by ProcessKeyMessage for a rejected character and cleared by the next
        /// ProcessKeyEventArgs, which swallows that message, so each set covers exactly one
        /// message.
        /// </summary>
        bool supressKeyPress = false;
        bool supressKeyDown = false; 
        bool m_isHangulInput = false;
                
        /// <summary>
        /// Bounds for CheckForMinMax; the full Int32 range means no number is out of range until
        /// they are changed.
        /// </summary>
        int m_minValue = Int32.MinValue;
        int m_maxValue = Int32.MaxValue;

        public TextEditor(OneGridControlBase grid)
            : base(grid)
        {
        }

        public InputModeEnum InputMode
        {
            get { return m_inputMode; }
            set { m_inputMode = value; }
        }

        public bool IsHangulInput
        {
            get { return m_isHangulInput; }
            set { m_isHangulInput = value; }
        }

        public int MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        public int MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        /// <summary>
        /// A non-null AllowInputChar is an exact whitelist scanned linearly: an empty array rejects
        /// every character, and the base check is skipped.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            if( AllowInputChar != null )
            {
                bool bValid = false;
                for( int i = 0; i < AllowInputChar.Length; i++ )
                {
                    if( charCode == AllowInputChar[i] )
                    {
                        bValid = true;
                        break;
                    }
                }

                return bValid;
            }
            return base.IsInputChar(charCode);
        }

        public string TextBoxText
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// OnKeyPress
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        /// <summary>
        /// ProcessKeyEventArgs
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyEventArgs( ref Message m )
        {
            if( supressKeyPress )
            {
                // ModifierKeys lives in the high bits (Shift is 0x10000), so the char cast drops
                // it: Shift+'a' gives 97 | 65536 = 65633, and (char)65633 is 97 again, while the
                // Keys value below keeps the modifier.
                int keyIntData = ( int )m.WParam | ( int )Control.ModifierKeys;
                supressKeyPress = false;
                OnKeyPress( new KeyPressEventArgs( ( char )keyIntData ) );
                // Returning true marks the message as processed, so the control's default handling
                // never sees it and the rejected character is not inserted, yet KeyPress handlers
                // still fire.
                m.Result = ( IntPtr )3;
                return true;
            }

            if( supressKeyDown )
            {
                int keyIntData = ( int )m.WParam | ( int )Control.ModifierKeys;
                supressKeyDown = false;
                OnKeyDown( new KeyEventArgs( ( Keys )keyIntData ) );
                m.Result = ( IntPtr )3;
                return true;
            }

            return base.ProcessKeyEventArgs( ref m );
        }

        /// <summary>
        /// 값이 올바른 입력값인지 판단합니다.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyMessage( ref Message m )
        {
            // Read-only editors need no filtering, so every key passes straight to the base
            // handling.
            if( base.ReadOnly )
            {
                return base.ProcessKeyMessage( ref m );
            }

            int keyIntData = ( int )m.WParam | ( int )Control.ModifierKeys;
            bool bValidata = true;

            // Only character messages are filtered; key-down and key-up messages fall through to
            // the base call at the end.
            if( m.Msg == NativeMethods.WM_CHAR )               // WM_CHAR
            {
                // Character code 8 is backspace, which is always let through so the user can
                // delete.
                if( keyIntData != 8 )
                {
                    // The flag starts set and each branch clears it only when the character
                    // passes, so a rejection needs no extra step.
                    supressKeyPress = true;

                    // AllowInputChar takes priority: when it is set the input mode is not
                    // consulted at all.
                    if( AllowInputChar != null )
                    {
                        bValidata = IsInputChar( ( char )keyIntData );
                        if( bValidata )
                        {
                            supressKeyPress = false;
                        }
                    }
                    else if( m_inputMode == InputModeEnum.Number )
                    {
                        bValidata = IsValidNumber( ( char )keyIntData );
                        if( bValidata )
                        {
                            supressKeyPress = false;
                        }
                    }
                    else if( m_inputMode == InputModeEnum.Alphabet )
                    {
                        bValidata = IsValidAlphabet( ( char )keyIntData );
                        if( bValidata )
                        {
                            supressKeyPress = false;
                        }
                    }
                    else if( m_inputMode == ( InputModeEnum.Alphabet | InputModeEnum.Number ) )
                    {
                        // Reached only for the exact combination of both flags; for example 'a'
                        // and '7' pass while '-' fails.
                        bValidata = ( IsValidNumber( ( char )keyIntData ) || IsValidAlphabet( ( char )keyIntData ) );
                        if( bValidata )
                        {
                            supressKeyPress = false;
                        }
                    }
                    else
                    {
                        // For None or any other mode nothing is filtered and the message goes
                        // straight to the base handling.
                        supressKeyPress = false;
                        return base.ProcessKeyMessage( ref m );
                    }
				}
				else
				{
					supressKeyPress = false;
				}

				if( bValidata )
				{
					// Valid characters get Result 3 and continue to the base call; rejected ones
					// reach it too, but the base path calls ProcessKeyEventArgs, which sees
					// supressKeyPress and swallows the message.
					m.Result	= ( IntPtr )3;
				}

			}

			return base.ProcessKeyMessage( ref m );		
		}
		
		/// <summary>
		/// InitializeEditor
		/// </summary>
		/// <param name="value"></param>
		/// <param name="attr"></param>
		protected override void InitializeEditor( object value, IDictionary attr)
		{
			base.InitializeEditor(value, attr);

            // Missing attributes fall back to false, so a cell without them gets unfiltered input.
            bool bNumOnly = ( bool )EmbeddedEditor.GetAttribute(attr, "IsNumberInputOnly", false);
            m_isHangulInput = ( bool )EmbeddedEditor.GetAttribute(attr, "IsHangulInput", false); 
            if( bNumOnly )
            {
                this.InputMode = InputModeEnum.Number;
                // Both branches apply the same maxLength; only the input mode differs.
                this.MaxLength = this.maxLength;
            }
            else
            {
                this.InputMode = InputModeEnum.None;
                this.MaxLength = this.maxLength;
            }
		}
		
		/// <summary>
		/// IsInputKey
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool IsInputKey(Keys keyData)
		{
            if( this.InputMode == InputModeEnum.Number )
            {
                // 96 to 105 are Keys.NumPad0 to Keys.NumPad9; any other key, including these with
                // a modifier held, returns false in Number mode instead of asking the base class.
                if( ( int )keyData >= 96 && ( int )keyData <= 105 )
                {
                    return true;
                }

                return false;
            }

			return base.IsInputKey( keyData );
		}
				
		/// <summary>
		/// GetEditorFormat
		/// </summary>
		/// <param name="value"></param>
		/// <param name="mask"></param>
		/// <returns></returns>
		protected override string GetEditorFormat(object value, string mask)
		{
			return "";
		}
		
		/// <summary>
		/// GetEditorValue
		/// </summary>
		/// <returns></returns>
		protected override object GetEditorValue()
		{
			// The raw Text is returned without parsing, so a numeric editor still yields a string.
			return Text;
		}
		
		/// <summary>
		/// GetEditorValueIsValid
		/// </summary>
		/// <returns></returns>
		protected override bool GetEditorValueIsValid()
		{
			return true;
		}
		
		/// <summary>
		/// OnImeModeChanged
		/// </summary>
		/// <param name="e"></param>
		protected override void OnImeModeChanged( EventArgs e )
		{
			base.OnImeModeChanged(e);
			
			// Copies the editor's IME mode to its form so both switch together; Disable is never
			// copied, and the equality check avoids re-setting a mode the form already has.
			Form form = this.FindForm();
			if( form != null && form.ImeMode != this.ImeMode && this.ImeMode != ImeMode.Disable )
			{
				form.ImeMode = this.ImeMode;
			}
		}

        /// <summary>
        /// IsValidNumberValue
        /// </summary>
        /// <param name="intString"></param>
        /// <returns></returns>
        private bool IsValidNumberValue( string intString )
        {
            // Only the part before the first '.' is parsed and any exception counts as invalid:
            // '123.45' parses '123' and passes, '-' fails, and '.5' leaves an empty string that
            // fails to parse.
            bool bRet = true;
            string strInt = intString;

            try
            {
                string dot = ".";
                int dotpos = -1;

                if( dot != null && dot != string.Empty )
                {
                    dotpos = intString.IndexOf( dot );

                    if( dotpos != -1 )
                    {
                        strInt = intString.Substring( 0, dotpos );
                    }
                }
                
                Int64.Parse( strInt );
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// GetNumberPartLength
        /// </summary>
        /// <param name="numberText"></param>
        /// <returns></returns>
        private int GetNumberPartLength( string numberText )
        {
            int len = 0;

            // Counts characters before the first '.', sign included: '-12.5' gives 3 and '42'
            // gives 2.
            int pos = numberText.IndexOf( "." );

            if( pos != -1 )
            {
                len = pos;
            }
            else
            {
                len = numberText.Length;
            }
            return len;
        }

        /// <summary>
        /// GetNumberPartLength
        /// </summary>
        /// <param name="numberValue"></param>
        /// <returns></returns>
        private int GetNumberPartLength( Int64 numberValue )
        {
            // Measures the decimal width of a value through its string form, so 2147483648 gives
            // 10.
            return GetNumberPartLength( numberValue.ToString() );
        }

        /// <summary>
        /// CheckForMinMax
        /// </summary>
        /// <param name="currentTextValue"></param>
        /// <param name="ignoreLength"></param>
        /// <returns></returns>
        private bool CheckForMinMax( string currentTextValue, bool ignoreLength )
        {
            // An empty editor is always accepted, so clearing the field is never blocked.
            if( currentTextValue == null || currentTextValue == string.Empty )
            {
                return true;
            }

            bool validate = true;
            string numberText = currentTextValue;

            // Convert.ToInt64 throws on text that is not a plain integer such as '12.5', so
            // callers must pass integer text.
            Int64 num = Convert.ToInt64( currentTextValue );

            // In length mode a bound is only enforced once the typed number has at least as many
            // characters as that bound, so partial entries survive: with MinValue 100 and MaxValue
            // 999, '5' and '50' pass, '500' passes, and '1000' fails against the three-digit
            // maximum.
            if( ignoreLength == false )
            {
                int userNumberLen = GetNumberPartLength( numberText );

                int minLen;
                int maxLen;

                // Bounds are measured by magnitude, widened to Int64 first so negating
                // Int32.MinValue gives 2147483648 instead of overflowing; MinValue -500 therefore
                // gives a length of 3.
                Int64 minOp = MinValue < 0 ? -( Int64 )MinValue : MinValue;
                Int64 maxOP = MaxValue < 0 ? -( Int64 )MaxValue : MaxValue;

                minLen = GetNumberPartLength( minOp );
                maxLen = GetNumberPartLength( maxOP );
                
                num = Convert.ToInt64( numberText );

                if( userNumberLen >= minLen && num < MinValue )
                {
                    validate = false;
                }

                if( userNumberLen >= maxLen && num > MaxValue )
                {
                    validate = false;
                }
            }
            else if( num < MinValue || num > MaxValue )
            {
                // Without length mode any value outside MinValue to MaxValue inclusive is
                // rejected.
                validate = false;
            }

            return validate;
        }

        /// <summary>
        /// GetTextBoxText
        /// </summary>
        /// <returns></returns>
        private string GetTextBoxText()
        {
            return base.Text;
        }

        /// <summary>
        /// SetTextBoxText
        /// </summary>
        private void SetTextBoxText( string text )
        {
            // Reading Handle creates the window if needed; the string is copied to unmanaged
            // memory for WM_SETTEXT and freed once SendMessage returns, since SendMessage waits
            // for the message to be handled.
            IntPtr hEdit = this.Handle;
            IntPtr lpsz = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto( text );
            NativeMethods.SendMessage( hEdit, ( int )EditItem.WM_SETTEXT, IntPtr.Zero, lpsz );
            System.Runtime.InteropServices.Marshal.FreeHGlobal( lpsz );
        }

        /// <summary>
        /// DeleteSelectedText
        /// </summary>
        /// <param name="formattedText"></param>
        /// <param name="startPosition"></param>
        /// <param name="endPosition"></param>
        private  string DeleteSelectedText( string formattedText, int startPosition, int endPosition )
        {
            // Removes characters from startPosition up to but not including endPosition: 'abcdef'
            // with 2 and 4 gives 'abef', while an empty or reversed range returns the text
            // unchanged.
            if( endPosition > startPosition )
            {                
                formattedText = formattedText.Substring( 0, startPosition ) + formattedText.Substring(  endPosition );
            }

            return formattedText;
        }

        private string ConcatModifiedText( string startCurrentText, string inputRawText, string endCurrentText )
        {
            return ( startCurrentText + inputRawText + endCurrentText );
        }

        /// <summary>
        /// 입력된 값이 숫자인지 판단.
        /// </summary>
        /// <param name="c"> 입력 문자코드 값</param>
        /// <returns>숫자 여부</returns>
        private bool IsValidNumber( char c )
        {
			// ASCII digits only, so full-width digits and sign or decimal characters are rejected
			// in Number mode.
			if( c >= 48 /* '0' */ && c <= 57 /* '9' */ )
			{
				return true;
			}			
			else
			{
                return false;
			}			
        }

        /// <summary>
        /// 입력된 값이 알파벳인지 판단
        /// </summary>
        /// <param name="c">입력 문자코드 값</param>
        /// <returns>알파벳 여부</returns>
        private bool IsValidAlphabet( char c )
        {
            // ASCII letters only; Hangul and other letters are rejected in Alphabet mode.
            if( ( c >= 65 /* 'A' */ && c <= 90 /* 'Z' */ ) || ( c >= 97 /* 'a' */ && c <= 122 /*'z'*/ ) )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

	/// <summary>
	/// 셀의 스타일 속성을 보관하는 클래스 입니다.
	/// </summary>
	public class CellStyle : ICloneable
	{
        /// <summary>
        /// Goes through Copy, so a clone refers to the same Cell.
        /// </summary>
        public object Clone()
        {
            return Copy();
        }

        /// <summary>
		/// CellStyle 생성자
		/// </summary>
        /// <param name="cell"></param>
        public CellStyle(Cell cell)
		{
			// _cell must be set before SetDefaultProperty, which reads the grid's font through it,
			// and items must exist before the defaults are added.
			_cell = cell;
			items = new Hashtable();
			SetDefaultProperty();
		}

        /// <summary>
		/// CellStyle ...
		/// </summary>
		public Cell Cell
		{
			get { return this._cell; }
		}

		#region 항목 관련 

		/// <summary>
		/// Its keys are fixed by SetDefaultProperty; SetItemValue never adds new ones.
		/// </summary>
		internal Hashtable items;
        private Cell _cell;

        internal CellStyle Copy()
        {
            // The new style first builds its own defaults, including a fresh Font and
            // HelpCodeButton, which are then replaced by a shallow clone of this table, so
            // reference values such as Font, ChoiceList and HelpCodeButton are shared with the
            // original.
            CellStyle copyStyle = new CellStyle(_cell);
            copyStyle.items = (Hashtable)items.Clone();
            return copyStyle;
        }

		/// <summary>
		/// SetDefaultProperty
		/// </summary>
		private void SetDefaultProperty()
		{
			// Every property getter casts one of these entries; Add throws on a duplicate key, and
			// a value-type getter whose key were absent would fail unboxing the null that
			// GetItemValue returns.
			items.Add( "Borders", CellBorders.Default );
			items.Add( "Font", new Font( "굴림", 10 ) );
			items.Add( "VerticalDirection", false);
            items.Add("TextHAlign", HAlignEnum.Left);
			items.Add( "TextVAlign", VAlignEnum.Middle );
			items.Add( "ForeColor", SystemColors.WindowText );
			items.Add( "BackColor", System.Drawing.Color.White );
			items.Add( "Clickable", false );
			items.Add( "ReadOnly", false );
			items.Add( "MultiLine", false );
            items.Add("AllowEditing", true);
			items.Add( "EditSkip", false );
			items.Add( "MaxLength", int.MaxValue );
			items.Add( "Format", string.Empty );
            items.Add( "NumberDigits", 17 );
			items.Add( "DecimalDigits", 0 );
			items.Add( "PasswordChar", " " );
			items.Add( "Trimming", StringTrimming.None );
			items.Add( "WordWrap", false );
			items.Add( "ChoiceList", new System.Collections.Specialized.StringCollection() );
			items.Add( "SelectedButtonIndex", -1 );
			items.Add( "TriState", false );
			items.Add( "CheckedValue", "1" );
			items.Add( "UncheckedValue", "0" );
			items.Add( "Linkable", false );

			HelpCodeButton button = new HelpCodeButton();
			// Needs the cell's grid and its UserFont to be set when the style is created.
			button.Font = _cell.grid.UserFont.DefaultHelpButtonFont;
			items.Add( "HelpCodeButton", button );
		}

		/// <summary>
		/// GetItemValue
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		internal object GetItemValue( string name )
		{
			// Unknown names give null rather than throwing.
			if( items.Contains( name ) )
			{
				return items[ name ];
			}

			return null;
		}

		/// <summary>
		/// SetItemValue
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		internal void SetItemValue( string name, object value)
		{
			// Unknown names are ignored silently, so a misspelt key leaves the style unchanged.
			if( items.Contains( name ) )
			{
				items[ name ] = value;
			}
		}
		#endregion

		/// <summary>
		/// HelpButton
		/// </summary>
		public HelpCodeButton HelpButton
		{
			get { return GetItemValue( "HelpCodeButton" ) as HelpCodeButton; }
			set { SetItemValue( "HelpCodeButton", value ); }
		}
		
		/// <summary>
		/// CheckedValue
		/// </summary>
		public string CheckedValue
		{
			get { return (string)GetItemValue( "CheckedValue" ); }
			set { SetItemValue( "CheckedValue", value ); }
		}
		
		/// <summary>
		/// UncheckedValue
		/// </summary>
		public string UncheckedValue
		{
			get { return (string)GetItemValue( "UncheckedValue" ); }
			set { SetItemValue( "UncheckedValue", value ); }
		}
        
        /// <summary>
        /// GetCulture
        /// </summary>
        /// <param name="useCurrentCultureIfNull"></param>
        /// <returns></returns>
        internal System.Globalization.CultureInfo GetCulture( bool useCurrentCultureIfNull )
        {
            // The result is always CultureInfo.CurrentCulture, which GetState uses for its
            // lower-case comparisons.
            System.Globalization.CultureInfo culture = null;

            if( culture == null )
            {
                culture = System.Globalization.CultureInfo.CurrentCulture;
            }

            return culture;
        }
        
        /// <summary>
        /// GetState
        /// </summary>
        /// <returns></returns>
        internal ButtonState GetState()
        {
            // Builds check-box flags from the cell text: disabled cells add Inactive, and an empty
            // CheckedValue or UncheckedValue falls back to '1' or '0'.
            ButtonState state = ButtonState.Normal;
            System.Globalization.CultureInfo culture = GetCulture( true );

            if( this.Cell.Enabled == false )
            {
                state |= ButtonState.Inactive;
            }

            string checkedValue = "";
            string uncheckedValue = "";

            if( CheckedValue != null )
            {
                checkedValue = CheckedValue;
            }

            if( GridUtil.IsEmpty( checkedValue ) )
            {
                checkedValue = "1";
            }

            if( this != null && UncheckedValue != null )
            {
                uncheckedValue = UncheckedValue;
            }

            if( GridUtil.IsEmpty( uncheckedValue ) )
            {
                uncheckedValue = "0";
            }

            bool triState = TriState;
            string v = Text;

            // The comparison ignores case, so cell text 'TRUE' matches a CheckedValue of 'true'.
            if( v.ToLower( culture ) == checkedValue.ToLower( culture ) )
            {
                state |= ButtonState.Checked;
            }
            else if( triState && v.ToLower( culture ) == uncheckedValue.ToLower( culture ) == false )
            {
                // Reached in tri-state mode when the text matches neither value: with the
                // defaults, '2' gives Checked plus Inactive, while '0' stays Normal.
                state |= ButtonState.Checked | ButtonState.Inactive;
            }

            return state;
        }

		/// <summary>
		/// TriState
		/// </summary>
		internal bool TriState
		{
			get { return (bool)GetItemValue( "TriState" ); }
			set { SetItemValue( "TriState", value ); }
		}
        
        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
             get 
             {
                // A null cell value reads as an empty string, so GetState can lower-case the text
                // without a null check.
                Object item = Cell.CellValue;
                if( item == null )
                {
                    return string.Empty;
                }
        
                return item.ToString();
             }
        }
        
		public bool Linkable
		{
			get { return (bool)GetItemValue( "Linkable" ); }
			set { SetItemValue( "Linkable", value ); }
		}
		
		/// <summary>
		/// SelectedButtonIndex
		/// </summary>
		internal int SelectedButtonIndex
		{
			// Defaults to -1 from SetDefaultProperty.
			get { return (int)GetItemValue( "SelectedButtonIndex" ); }
			set { SetItemValue( "SelectedButtonIndex", value ); }
		}
		
		/// <summary>
		/// ChoiceList
		/// </summary>
		public System.Collections.Specialized.StringCollection ChoiceList
		{
			get
			{
				return (System.Collections.Specialized.StringCollection)GetItemValue( "ChoiceList" );
			}
			set { SetItemValue( "ChoiceList", value); }
		}
        
        /// <summary>
        /// Borders
        /// </summary>
        public CellBorders Borders
        {
            get { return (CellBorders)GetItemValue("Borders"); }
            set { SetItemValue("Borders", value); }
        }
        
        /// <summary>
        /// 글꼴
        /// </summary>
        public Font Font
        {
            get { return (Font)GetItemValue("Font"); }
            set { SetItemValue("Font", value); }
        }

        /// <summary>
        /// 문자열을 수직으로 출력합니다.
        /// </summary>
        public bool VerticalDirection
        {
            get { return (bool)GetItemValue("VerticalDirection"); }
            set { SetItemValue("VerticalDirection", value); }
        }

        /// <summary>
        /// 문자열의 가로위치
        /// </summary>
        public HAlignEnum TextHAlign
        {
            get { return (HAlignEnum)GetItemValue("TextHAlign"); }
            set { SetItemValue("TextHAlign", value); }
        }
		
		/// <summary>
		/// TextVAlign
		/// </summary>
		public VAlignEnum TextVAlign
		{
			get { return (VAlignEnum)GetItemValue( "TextVAlign" ); }
			set { SetItemValue( "TextVAlign", value ); }
		}
		
		/// <summary>
		/// ForeColor
		/// </summary>
		public Color ForeColor
		{
			get { return (Color)GetItemValue( "ForeColor" ); }
			set { SetItemValue( "ForeColor", value ); }
		}
		
		/// <summary>
		/// BackColor
		/// </summary>
		public Color BackColor
		{
			get { return (Color)GetItemValue( "BackColor" ); }
			set { SetItemValue( "BackColor", value); }
		}
		
		/// <summary>
		/// Clickable
		/// </summary>
		public bool Clickable
		{
			get { return (bool)GetItemValue( "Clickable" ); }
			set { SetItemValue( "Clickable", value); }
		}
		
		/// <summary>
		/// ReadOnly
		/// </summary>
		public bool ReadOnly
		{
			get { return (bool)GetItemValue( "ReadOnly" ); }
			set { SetItemValue( "ReadOnly", value); }
		}
		
		/// <summary>
		/// MultiLine
		/// </summary>
		public bool MultiLine
		{
			get { return (bool)GetItemValue( "MultiLine" ); }
			set { SetItemValue( "MultiLine", value); }
		}

        /// <summary>
        /// 셀 수정 허용
        /// </summary>
        public bool AllowEditing
        {
            get { return (bool)GetItemValue("AllowEditing"); }
            set { SetItemValue("AllowEditing", value); }
        }
		
		/// <summary>
		/// EditSkip
		/// </summary>
		public bool EditSkip
		{
			get { return (bool)GetItemValue( "EditSkip" ); }
			set { SetItemValue( "EditSkip", value); }
		}
		
		/// <summary>
		/// MaxLength
		/// </summary>
		public int MaxLength
		{
			get { return (int)GetItemValue( "MaxLength" ); }
			set { SetItemValue( "MaxLength", value); }
		}
		
		/// <summary>
		/// Format
		/// </summary>
		public string Format
		{
			get { return (string)GetItemValue( "Format" ); }
			set { SetItemValue( "Format", value ); }
		}

        /// <summary>
        /// NumberDigits
        /// </summary>
        public int NumberDigits
        {
            get { return (int)GetItemValue( "NumberDigits" ); }
            set { SetItemValue( "NumberDigits", value ); }
        }

		/// <summary>
		/// DecimalDigits
		/// </summary>
		public int DecimalDigits
		{
            get { return (int)GetItemValue("DecimalDigits"); }
            set { SetItemValue( "DecimalDigits", value ); }
		}
		
		/// <summary>
		/// PasswordChar
		/// </summary>
		public string PasswordChar
		{
			get { return (string)GetItemValue( "PasswordChar" ); }
			set { SetItemValue( "PasswordChar", value ); }
		}

		/// <summary>
		/// Trimming
		/// </summary>
		public StringTrimming Trimming
		{
			get { return (StringTrimming)GetItemValue( "Trimming" ); }
			set { SetItemValue( "Trimming", value); }
		}

		/// <summary>
		/// WordWrap
		/// </summary>
		public bool WordWrap
		{
			get { return (bool)GetItemValue( "WordWrap" ); }
			set { SetItemValue( "WordWrap", value); }
		}
	}
}

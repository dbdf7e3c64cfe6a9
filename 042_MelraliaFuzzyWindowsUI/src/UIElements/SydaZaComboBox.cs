/*
 * An owner-drawn WinForms combo box that fills its list from one of three generated sources
 * (key/value Setting pairs from a designer-edited collection, a run of two-digit months, or the
 * days of a month) or from items added directly, and paints its own frame, face and drop-down
 * button. SetComboType drives SetAddRange, which rebuilds Items and MaxLength. Keystrokes pass
 * through ProcessCmdKey, OnKeyPress and OnKeyUp, and typed digits are matched to an item in
 * SetTextChange. OnSelectedIndexChanged keeps the previous and current selection keys, which are
 * used to restore the old item when OnDzStartEdit or OnDzFinishEdit refuses a change. Mouse and
 * enable events set a state from which WndProc picks one of four button images.
 */
namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	using System;
	using System.Data;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.IO;

	using Melralia.Framework.Win32;
	using Melralia.Framework.Windows.UI.BaseUIElements;
	using Melralia.Fuzzy.Windows.Drawing;
	using Melralia.Fuzzy.Windows.Interface;
	
	using Melralia.Framework.Windows.Interfaces;
	using Melralia.Framework.Windows.Shared.Common;

	/// <summary>
	/// 일종의 SuperComboBox 입니다. 실제로 DataSource의 값을 변경시키진 않지만 그렇습니다.
	/// 환경 셋팅하지 마세요
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
	public sealed class SydaZaComboBox : SpComboBoxBase, IDzControl, IGuideKey
	{
		public enum eComboBackColor
		{
			기본,
			선택
		}

		/// <summary>
		/// OwnerDrawFixed sends every list row through OnDrawItem. ItemHeight 15 also sizes the
		/// painted face, which WndProc, DrawBackColor and DrawBorder draw as ItemHeight + 6 = 21
		/// pixels tall. Turning IntegralHeight off stops the drop-down height from snapping to
		/// whole rows.
		/// </summary>
		public SydaZaComboBox()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.ItemHeight = 15;
			this.DoubleBuffered = true;
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.IntegralHeight = false;
		}

		#region ComboBox Event

		/// <summary>
		/// Sent from WndProc during WM_NCPAINT, with the window DC as wParam, before the custom
		/// border is drawn.
		/// </summary>
		public const int WM_ERASEBKGND = 0x0014;// The WM_ERASEBKGND message is sent when the window background must be erased (for example, when a window is resized). The message is sent to prepare an invalidated portion of a window for painting. 

		#region DllImport

		/// <summary>
		/// Returns a DC for the whole window, including the non-client frame, so WndProc can draw
		/// over the native frame; each DC obtained here is released with ReleaseDC.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);

		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Called only from OnCreateControl, and only when uxtheme.dll exists in the system folder
		/// and the OS major version is above 5.
		/// </summary>
		[DllImport("uxtheme", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public extern static Int32 SetWindowTheme(IntPtr hWnd, String textSubAppName, String textSubIdList);

		/// <summary>
		/// The caller must set cbSize in the structure before the call; the GetComboBoxInfo wrapper
		/// below does this.
		/// </summary>
		[DllImport("User32.dll")]
		internal static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

		#endregion
		/// <summary>
		/// Current look of the drop-down button. Its integer value (1 to 4) minus one indexes
		/// m_dropDownButtonImage in WndProc.
		/// </summary>
		private State _State = State.Normal;
		private ComboTypes m_ComboType;
		/// <summary>
		/// Set by OnKeyDown and cleared by OnKeyUp once a digit has triggered SetTextChange, so a
		/// key-up with no earlier key-down in this control starts no search.
		/// </summary>
		private bool m_downEventChk = false;

		private eComboBackColor m_eComboBackColor = eComboBackColor.기본;
		/// <summary>
		/// The setter only invalidates when the value changes; it does not call SetBackColor
		/// itself.
		/// </summary>
		[DefaultValue(eComboBackColor.기본), Category("_Melralia"), Description("배경색을 설정합니다.")]
		public eComboBackColor ComboBackColor
		{
			get { return m_eComboBackColor; }
			set
			{
				if (m_eComboBackColor == value)
					return;

				m_eComboBackColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Maps 기본 to the themed BackColor and 선택 to the themed Sel color. Any other value leaves
		/// BackColor as it is.
		/// </summary>
		private void SetBackColor()
		{
			if (this.ComboBackColor == eComboBackColor.기본)
			{
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.BackColor);
			}
			else if (this.ComboBackColor == eComboBackColor.선택)
			{
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.Sel);
			}
		}

		/// <summary>
		/// Ignored while a DataSource is set, so a bound list is never replaced. Any type other
		/// than TypeCombo clears DisplayMember and ValueMember, while SetAddRange sets them again
		/// for TypeCombo. Assigning the same value still rebuilds the list. IME input is disabled
		/// for the generated types because they accept digits only.
		/// </summary>
		[Category("_Melralia"), DefaultValue(ComboTypes.None), Description("콤보박스 타입을 설정합니다.")]
		public ComboTypes SetComboType
		{
			get { return this.m_ComboType; }
			set
			{
				if (this.DataSource != null)
					return;

				m_ComboType = value;

				if (value != ComboTypes.TypeCombo)
				{
					this.DisplayMember = null;
					this.ValueMember = null;
				}

				this.SetAddRange();
				if (this.m_ComboType != ComboTypes.None)
				{
					this.ImeMode = ImeMode.Disable;
				}
			}
		}
		private object m_OldItem = null;
		/// <summary>
		/// Designer-edited source list. SetAddRange copies it into Items for TypeCombo, and lookups
		/// such as FindObject read Items, so later edits to this collection show only after
		/// SetAddRange runs again.
		/// </summary>
		private SydaZaComboBox.SettingCollection m_CollectionItems = new SettingCollection();
		/// <summary>
		/// Four images filled in OnCreateControl, in the order of the State values Normal,
		/// MouseOver, DropDown and Disable.
		/// </summary>
		private Bitmap[] m_dropDownButtonImage;
		/// <summary>
		/// Null until OnCreateControl runs, and WndProc skips its WM_PAINT drawing while it is
		/// null. Afterwards it holds the button image drawn most recently.
		/// </summary>
		private Bitmap m_Imgs;
		private int _Count = 4;

		/// <summary>
		/// Key of the current selection: ItemKey for TypeCombo, and the item's ToString otherwise.
		/// OnSelectedIndexChanged shifts the old value into m_strPrevEditText.
		/// </summary>
		protected string m_strCurrentEditText = string.Empty;
		/// <summary>
		/// Key of the selection before the current one. Edit-refusal paths use it to put the
		/// earlier item back.
		/// </summary>
		protected string m_strPrevEditText = string.Empty;

		private int m_StartMon = 1;
		/// <summary>
		/// Values outside 1 to 12 are ignored and the previous value is kept. The new value takes
		/// effect only at the next SetAddRange.
		/// </summary>
		[DefaultValue(1), Category("_Melralia"), Description("시작월을 입력합니다.")]
		public int _StartMon
		{
			get { return m_StartMon; }
			set
			{
				if (value >= 1 && value <= 12)
					m_StartMon = value;
			}
		}
		/// <summary>
		/// Same 1 to 12 rule as _StartMon. The month list stops after adding this month.
		/// </summary>
		private int m_EndMon = 12;
		[Category("_Melralia"), DefaultValue(12), Description("종료월을 입력합니다.")]
		public int _EndMon
		{
			get { return m_EndMon; }
			set
			{
				if (value >= 1 && value <= 12)
				{
					m_EndMon = value;
				}
			}
		}
		/// <summary>
		/// When InputYear and InputMon are both non-zero, the DayCombo list ends at
		/// DateTime.DaysInMonth, for example 2024 and 2 give 29 days. If either is zero, the list
		/// has 31 days. Out-of-range values make DaysInMonth throw ArgumentOutOfRangeException
		/// inside SetAddRange.
		/// </summary>
		private int m_InputYear = 0;
		[DefaultValue(0), Category("_Melralia"), Description("마지막 일을 구하기 위한 년도를 입력합니다.")]
		public int InputYear
		{
			get { return m_InputYear; }
			set { m_InputYear = value; }
		}
		private int m_InputMon = 0;
		[Category("_Melralia"), DefaultValue(0), Description("마지막 일을 구하기 위한 월을 입력합니다.")]
		public int InputMon
		{
			get { return m_InputMon; }
			set { m_InputMon = value; }
		}

		/// <summary>
		/// When false, OnKeyPress marks every typed character as handled.
		/// </summary>
		private bool m_InputMode = true;
		[DefaultValue(true), Category("_Melralia"), Description("키보는 입력 여부를 설정합니다.")]
		public bool InputMode
		{
			get { return this.m_InputMode; }
			set { m_InputMode = value; }
		}

		private bool m_NotUseDisableColor = false;

		[Category("_Melralia"), DefaultValue(false), Description("비활성화 택스트를 검은색으로")]
		public bool NotUseDisableColor
		{
			get { return this.m_NotUseDisableColor; }
			set { this.m_NotUseDisableColor = value; }
		}

		/// <summary>
		/// Decides what SetTextChange does when typed text matches no item. True reselects the item
		/// for m_strCurrentEditText if there is one; false clears the text.
		/// </summary>
		private bool m_NotValueOldValue = false;

		[Category("_Melralia"), DefaultValue(false), Browsable(false), Description("해당항목이 없을경우에 이전값으로.")]
		public bool NotValueOldValue
		{
			get { return this.m_NotValueOldValue; }
			set { this.m_NotValueOldValue = value; }
		}

		/// <summary>
		/// Same collection as Items, under a second name.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComboBox.ObjectCollection DzItems { get { return this.Items; } }

		/// <summary>
		/// Recreated empty if it was set to null, for example by Dispose. Content serialization
		/// makes the designer write each Setting into the form's code.
		/// </summary>
		[Description("콤보박스의 (Key, Value) 항목입니다."), Category("_Melralia")
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		, Editor(typeof(SettingCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SettingCollection CollectionItems
		{
			get
			{
				if (this.m_CollectionItems == null)
					this.m_CollectionItems = new SettingCollection();

				return this.m_CollectionItems;
			}
		}

		#region 사용하지 않는 프라퍼티

		/// <summary>
		/// The members in this region hide their base members with new or override them mainly to
		/// change designer attributes. Apart from Font, each one passes straight through to the
		/// base.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.ComboBox.ObjectCollection Items { get { return base.Items; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Font Font
		{
			get { return base.Font; }
			// The assigned value is ignored, and the themed default font is always applied.
			set { base.Font = Melralia.Fuzzy.Windows.Drawing.MelraliaDesigns.GetControlDefaultFont(); }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor
		{
			// OnCreateControl overwrites this with the themed fore color.
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		[Browsable(false), DefaultValue(false)
		 , EditorBrowsable(EditorBrowsableState.Never)
		 , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool TabStop
		{
			// OnCreateControl sets this to false.
			get { return base.TabStop; }
			set { base.TabStop = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new int ItemHeight
		{
			get { return base.ItemHeight; }
			set { base.ItemHeight = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int TabIndex
		{
			get { return base.TabIndex; }
			set { base.TabIndex = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool FormattingEnabled
		{
			get { return base.FormattingEnabled; }
			set { base.FormattingEnabled = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, EditorBrowsable(EditorBrowsableState.Never)]
		public new ComboBoxStyle DropDownStyle
		{
			get { return base.DropDownStyle; }
			set { base.DropDownStyle = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
			, EditorBrowsable(EditorBrowsableState.Never)]
		public new FlatStyle FlatStyle
		{
			get { return base.FlatStyle; }
			set { base.FlatStyle = value; }
		}
		[Category("_Melralia")]
		public new bool Enabled
		{
			// Changing this runs OnEnabledChanged, which switches DropDownStyle and the button
			// state.
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
		[Category("_Melralia")]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set { base.Size = value; }
		}
		[Category("_Melralia")]
		public new System.Drawing.Point Location
		{
			get { return base.Location; }
			set { base.Location = value; }
		}
		[Category("_Melralia")]
		public new System.Windows.Forms.Padding Margin
		{
			get { return base.Margin; }
			set { base.Margin = value; }
		}
		[Category("_Melralia")]
		public new AnchorStyles Anchor
		{
			get { return base.Anchor; }
			set { base.Anchor = value; }
		}
		[Category("_Melralia")]
		public new DockStyle Dock
		{
			get { return base.Dock; }
			set { base.Dock = value; }
		}

		[Browsable(false)]
		public int DzItemCount { get { return Items.Count; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ValidateionField ValidatingField
		{
			get { return m_ValidationField; }
			set { m_ValidationField = value; }
		}
		#endregion
		/// <summary>
		/// Read-only is the same as disabled here, so it also switches to DropDownList and the
		/// disabled button image through OnEnabledChanged.
		/// </summary>
		public void SetReadOnly(bool bReadOnly)
		{
			Enabled = !bReadOnly;
		}


		ValidateionField m_ValidationField = default(ValidateionField);
		string m_strBindingText = string.Empty;	
		/// <summary>
		/// Besides naming the bound field, a non-empty BindText is what allows BindDataChange to be
		/// raised after a committed edit.
		/// </summary>
		[Category("_Melralia"), DefaultValue("")]
		public string BindText
		{
			get { return m_strBindingText; }
			set
			{
				// BindTextChange is raised with the old and new text before the value is stored,
				// so handlers still read the old value from the property.
				if (this.BindTextChange != null) this.BindTextChange(this, new DzBindTextChangeEventArgs(this.m_strBindingText, value));
				m_strBindingText = value;
			}
		}
		/// <summary>
		/// Selects the item that matches a bound value, or clears the selection when nothing
		/// matches. Only DBNull counts as empty; a null argument throws at GetType. TypeCombo
		/// matches by ItemKey through FindObject. Month and day types parse the value as an integer
		/// and pad it to two digits. Every other type tests Items.Contains on the raw object, which
		/// uses equality.
		/// </summary>
		public void SetBindData(object data)
		{
			string strData = string.Empty;
			if (data.GetType() != typeof(DBNull))
			{
				strData = data.ToString();
				if (this.SetComboType == ComboTypes.TypeCombo)
				{
					Setting _Setting = this.FindObject(strData);

					if (_Setting != null)
					{
						this.SelectedItem = _Setting;
					}
					else
					{
						this.SelectedIndex = -1;
					}
				}
				else if (this.SetComboType == ComboTypes.MonthCombo || this.SetComboType == ComboTypes.DayCombo)
				{
					int val;
					if (Int32.TryParse(strData, out val))
					{
						// For example, 3 or "3" becomes "03", which is the form SetAddRange
						// stores.
						strData = string.Format("{0:D2}", val);
						if (Items.Contains(strData))
						{
							this.SelectedItem = strData;
						}
						else
						{
							this.SelectedIndex = -1;
						}
					}
					else
						this.SelectedIndex = -1;
				}
				else
				{
					if (Items.Contains(data))
					{
						this.SelectedItem = data;
					}
					else
					{
						this.SelectedIndex = -1;
					}
				}
			}
			else
				this.SelectedIndex = -1;
		}
		public event DzBindDataChangeEventHandler BindDataChange;

		public event DzBindTextChangeEventHandler BindTextChange;

		/// <summary>
		/// Clears only the selection; Items are kept.
		/// </summary>
		public void Clear()
		{
			this.SelectedIndex = -1;
		}

		/// <summary>
		/// Runs after the base handler. For month and day types, a text of "0" is blanked and focus
		/// is taken back. A single character is padded, for example "7" becomes "07".
		/// </summary>
		protected override void OnLeave( EventArgs e )
		{
			base.OnLeave( e );

			if ( this.SetComboType == ComboTypes.MonthCombo || this.SetComboType == ComboTypes.DayCombo )
			{
				// 월 입력후 콤보박스를 빠져나가면 만약 0이면 공백으로 바꾸고 포커스 놓치지 않음
				if ( this.Text == "0" )
				{
					this.Text = "";
					this.Focus();
				}
				else if ( this.Text.Length == 1 )
				{
					int nValue = int.Parse( this.Text );
					string strText = string.Format( "{0:D2}", nValue );
					this.Text = strText;
				}
			}
		}

		/// <summary>
		/// Button images and the themed fore color are set up here rather than in the constructor.
		/// Until this runs, m_Imgs is null and WndProc does not paint the face.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			m_Imgs = new Bitmap( MelraliaGraphics.GetImage( ImageEnum.dz_spcombobtnoff));

			// 4개 받자
			m_dropDownButtonImage = new Bitmap[]
			{
				new Bitmap(MelraliaGraphics.GetImage(ImageEnum.dz_spcombobtnoff)),			//일반상태
				new Bitmap(MelraliaGraphics.GetImage(ImageEnum.dz_spcombobtnon)),			//마우스오버
				new Bitmap(MelraliaGraphics.GetImage(ImageEnum.dz_spcombobtndown)),		//드랍다운일때
				new Bitmap(MelraliaGraphics.GetImage(ImageEnum.dz_spcombobtndisable))		//비활성일때
			};

			this.ForeColor = MelraliaDesigns.GetControlColor( ControlType.SydaZaComboBox, PropertyType.Fore );
			this.TabStop = false;

			// 통합테스트용 UnivServer에서 처리 안될 수 있으니
			if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\uxtheme.dll"))
			{
				if (Environment.OSVersion.Version.Major > 5)
					SetWindowTheme(this.Handle, "", "");
			}
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );

			this.m_downEventChk = true;
		}

		protected override void OnKeyUp( KeyEventArgs e )
		{
			base.OnKeyUp( e );

			// 48 to 57 are the top-row digit keys (Keys.D0 to D9) and 96 to 105 are the numeric
			// keypad (NumPad0 to NumPad9). SetTextChange(true) searches only when the text length
			// equals MaxLength. With a month list, whose MaxLength is 2, typing "1" does nothing
			// and typing "12" searches.
			if (( e.KeyValue >= 48 && e.KeyValue <= 57 ) || ( e.KeyValue >= 96 && e.KeyValue <= 105 ))
			{
				if (this.m_downEventChk)
				{
					this.SetTextChange( true );
					this.m_downEventChk = false;
				}
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);

			if (!this.InputMode)
			{
				// InputMode false blocks every typed character; typed combos accept digits and Backspace only.
				e.Handled = true;
			}
			else if (this.m_ComboType != ComboTypes.None)
			{
				// Backspace stays allowed so typed digits can be corrected.
				if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Nulls the collection after clearing it, so a later read of CollectionItems gets a new
		/// empty collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.m_CollectionItems != null)
				{
					this.m_CollectionItems.Clear();
					this.m_CollectionItems = null;
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Runs when the user commits a pick from the list. A null selection returns at once. The
		/// edit is accepted only when OnDzStartEdit and then OnDzFinishEdit both return true;
		/// because of &amp;&amp;, the finish check is skipped if the start check refuses.
		/// </summary>
		protected override void OnSelectionChangeCommitted( EventArgs e )
		{
			base.OnSelectionChangeCommitted( e );

			string strKey = string.Empty;

			if (base.SelectedItem != null)
			{
				if( this.SetComboType == SydaZaComboBox.ComboTypes.TypeCombo )
					strKey = ((SydaZaComboBox.Setting)base.SelectedItem).ItemKey;
				else
					strKey = base.SelectedItem.ToString();
			}
			else
				return;

			// Passes the stored current key and the newly picked key as the edit's old and new
			// values.
			DzEditEventArgs de = new DzEditEventArgs( this.m_strCurrentEditText, strKey );

			if ( this.OnDzStartEdit( de ) && this.OnDzFinishEdit( de ) )
			{
				if (BindDataChange != null && BindText != null && BindText.Length > 0)
				{
					DzBindDataChangeEventArgs de2;

					if( this.SetComboType == ComboTypes.TypeCombo )
						de2 = new DzBindDataChangeEventArgs( ((SydaZaComboBox.Setting)base.SelectedItem).ItemKey );
					else
						de2 = new DzBindDataChangeEventArgs( base.SelectedItem );

					BindDataChange(this, de2);
				}

				// After an accepted pick, focus is asked to move right with the AutoComplete
				// actor.
				OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, FocusActorEnum.AutoComplete));
			}
			else
			{
				// On refusal, the item for m_strCurrentEditText is selected again, and the current
				// key is set back to the saved previous key.
				string strMem = this.m_strPrevEditText;

				if( this.SetComboType == ComboTypes.TypeCombo )
				{
					// TypeCombo items are Setting objects, so the key is resolved through
					// FindObject. Other types select the stored string directly.
					base.SelectedItem = FindObject( this.m_strCurrentEditText );
					this.m_strCurrentEditText = strMem;
				}
				else
				{
					base.SelectedItem = this.m_strCurrentEditText;
					this.m_strCurrentEditText = strMem;
				}
			}
		}

		/// <summary>
		/// 화살표 혹은 키보드 셀렉션 변경 시 이전 값과 선택된 값을 항상 대기 시킨다.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSelectedIndexChanged( EventArgs e )
		{
			string strKey = string.Empty;

			if ( base.SelectedItem != null)
			{
				if( this.SetComboType == SydaZaComboBox.ComboTypes.TypeCombo )
					strKey = ((SydaZaComboBox.Setting)base.SelectedItem).ItemKey;
				else
					strKey = base.SelectedItem.ToString();
			}

			this.m_strPrevEditText = this.m_strCurrentEditText;
			this.m_strCurrentEditText = strKey;

			base.OnSelectedIndexChanged( e );
		}

		/// <summary>
		/// Tab is swallowed while the list is open. The key read from WParam has no modifier bits,
		/// while keyData includes them.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Keys key = (Keys)(int)msg.WParam;
			if (key == Keys.Tab)
			{
				if (base.DroppedDown) return true;	
			}

			if (key != Keys.Tab && key != Keys.Escape && key != Keys.Return)
			{
				// When text is present, any key other than Tab, Escape or Enter first asks
				// OnDzStartEdit; a refusal swallows the key so the text cannot change.
				if (msg.Msg == User32.WM_KEYDOWN && !string.IsNullOrEmpty(this.Text))
				{
					if (!this.OnDzStartEdit(new DzEditEventArgs(this.m_strPrevEditText, this.m_strCurrentEditText)))
						return true;
				}
			}

			// With text present, Space, Delete and Backspace are swallowed when the control is
			// disabled, and otherwise only when OnDzStartEdit refuses.
			if (this.Text != "")
			{
				if (keyData == Keys.Space ||
					keyData == Keys.Delete ||
					keyData == Keys.Back)
				{
					if (!Enabled)
						return true;

					if (!OnDzStartEdit(new DzEditEventArgs(this.m_strPrevEditText, this.m_strCurrentEditText)))
						return true;
				}
			}

			// Enter is always consumed. With empty text it moves focus right. Otherwise it runs
			// SetTextChange(false), which takes the length as MaxLength so the match runs at any
			// text length.
			if (keyData == Keys.Return)
			{
				if (this.Text == "")
					OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, FocusActorEnum.Normal, keyData));
				else
					this.SetTextChange(false);

				return true;
			}
			else if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down)
			{
				// Unmodified arrow keys move focus in their direction instead of changing the
				// selection. With Ctrl, Shift or Alt held they fall through to the base.
				if (!ControlUtil.IsControlPress() && !ControlUtil.IsShiftPress() && !ControlUtil.IsAltPress())
				{
					if (keyData == Keys.Left)
					{
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Left, keyData));
					}
					else if (keyData == Keys.Up)
					{
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Up, keyData));
					}
					else if (keyData == Keys.Right)
					{
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
					}
					else if (keyData == Keys.Down)
					{
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
					}

					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);
		}

		/// <summary>
		/// Draws each list row. A selected row gets a fixed highlight fill and a fixed dark text
		/// color. A Setting shows its ItemValue, a DataRowView shows its DisplayMember column, and
		/// any other item shows its ToString. Text is offset 1 pixel right and 2 down. Index -1
		/// draws only the background and the focus rectangle.
		/// </summary>
		protected override void OnDrawItem( DrawItemEventArgs e )
		{
			Color color = MelraliaDesigns.GetControlColor( ControlType.SydaZaComboBox, PropertyType.Fore );

			Brush b = new System.Drawing.SolidBrush(color);
			Font f = MelraliaDesigns.GetControlDefaultFont();

			e.DrawBackground();

			if (e.Index >= 0)
			{
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					b = new System.Drawing.SolidBrush(Color.FromArgb(84, 77, 79));
					e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(219, 226, 238)), e.Bounds);
				}

				Rectangle rect;

				if(this.Items[e.Index].GetType() == typeof(Setting))
				{
					rect = e.Bounds;
					rect.X += 1;
					rect.Y += 2;
					e.Graphics.DrawString(((Setting)this.Items[e.Index]).ItemValue.ToString(), f, b, rect, StringFormat.GenericDefault);
				}
				else
				{ 
					DataRowView drv = this.Items[e.Index] as DataRowView;

					rect = e.Bounds;
					rect.X += 1;
					rect.Y += 2;
					if (drv != null)
					{
						e.Graphics.DrawString(drv[this.DisplayMember].ToString(), f, b, rect, StringFormat.GenericDefault);
					}
					else
					{
						e.Graphics.DrawString(this.Items[e.Index].ToString(), f, b, rect, StringFormat.GenericDefault);
					}
				}

			}

			b.Dispose();

			e.DrawFocusRectangle();

			base.OnDrawItem( e );
		}

		/// <summary>
		/// A right click assigns a new empty ContextMenu. Any click without the left button returns
		/// before the base handler, so MouseDown is not raised for it. A left click in the
		/// rightmost 21 pixels, the button area, shows the pressed state.
		/// </summary>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			if( e.Button == MouseButtons.Right )
			{
				ContextMenu mnu = new ContextMenu();
				this.ContextMenu = mnu;
			}

			if( ( e.Button & MouseButtons.Left ) != MouseButtons.Left )
				return;

			if( e.Location.X >= this.Width - 21 )
			{
				// mouse is over dropdown arrow button
				// show dropped state
				_State = State.DropDown;
				this.Invalidate();
			}

			base.OnMouseDown( e );
		}

		/// <summary>
		/// The hover state is set only when the pointer enters over the 21-pixel button area. The
		/// state does not change when the pointer later moves inside the control.
		/// </summary>
		protected override void OnMouseEnter( EventArgs e )
		{
			if ( this.PointToClient( Control.MousePosition ).X >= this.Width - 21 )
			{
				// mouse is over dropdown arrow button
				_State = State.MouseOver;
				this.Invalidate();
			}

			base.OnMouseEnter( e );
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			_State = State.Normal;

			this.Invalidate();

			base.OnMouseLeave(e);
		}

		/// <summary>
		/// After the list closes, the state is MouseOver if the pointer is still inside the client
		/// area, and Normal otherwise.
		/// </summary>
		protected override void OnDropDownClosed( EventArgs e )
		{
			base.OnDropDownClosed( e );

			Point pos = this.PointToClient( Control.MousePosition );

			if ( base.ClientRectangle.Contains( pos ) )
				_State = State.MouseOver;
			else
				_State = State.Normal;

			this.Invalidate();
		}

		/// <summary>
		/// Enabled uses the editable DropDown style. Disabled uses DropDownList and the Disable
		/// image. While focused, DrawBackColor draws its highlight only in DropDownList.
		/// </summary>
		protected override void OnEnabledChanged( EventArgs e )
		{
			if ( Enabled )
			{
				_State = State.Normal;
				base.DropDownStyle = ComboBoxStyle.DropDown;
			}
			else
			{
				_State = State.Disable;
				base.DropDownStyle = ComboBoxStyle.DropDownList;
			}

			base.OnEnabledChanged( e );
		}

		/// <summary>
		/// The base runs first so native painting is finished, then the frame and face are drawn
		/// over it on the window DC. Coordinates are relative to the window, not the client area.
		/// </summary>
		protected override void WndProc( ref Message msg )
		{
			base.WndProc( ref msg );
			// The custom frame and face are drawn through user32 window DCs, which exist only on Windows.
			if (!Melralia.Framework.Win32.Platform.IsWindows) return;

			IntPtr hDC = IntPtr.Zero;
			Graphics g = null;

			// The non-client paint is erased, the custom border is drawn, and a result of 1
			// reports the message as handled.
			if ( msg.Msg == 0x0085 /*WM_NCPAINT*/)
			{
				hDC = GetWindowDC(this.Handle);
				g = Graphics.FromHdc(hDC);

				// overpaint ugly windows standard border... 
				SendMessage(this.Handle, SydaZaComboBox.WM_ERASEBKGND, hDC, IntPtr.Zero);

				// draw own border ...
				DrawBorder(this, g);

				// paint is handled
				msg.Result = (IntPtr)1;

				SydaZaComboBox.ReleaseDC(msg.HWnd, hDC);

				g.Dispose();
			}
			else if ( msg.Msg == 15 /*WM_PAINT*/)
			{
				if ( m_Imgs == null ) 
					return;

				// Normal (1) selects image 0, and Disable (4) selects image 3.
				int cnt = (int)_State;
				hDC = GetWindowDC(this.Handle);
				g = Graphics.FromHdc(hDC);

				Rectangle rec = base.ClientRectangle;
				rec.Width -= 1;
				rec.Height -= 1;

				Rectangle rect = new Rectangle(0, 0, base.Width, this.ItemHeight + 6);
				DrawBackColor(rect, g, this.Text, base.Enabled);

				using (Pen p = new Pen( base.Enabled ? base.BackColor : SystemColors.Control, 1))
				{
					g.DrawRectangle(p, new Rectangle(0, 0, base.Width - 1, this.ItemHeight + 6));
				}

				// The 17 by 21 button image is drawn at Width - 17. For example, a control 100
				// pixels wide puts it at x = 83.
				int w = base.Width - 20;
				int h = 0;

				m_Imgs = m_dropDownButtonImage[cnt - 1];
				g.DrawImage(m_Imgs, w + 3, h + 0, 17, 21);

				// draw own border ...
				DrawBorder(this, g);

				SydaZaComboBox.ReleaseDC(msg.HWnd, hDC);
				g.Dispose();
			}
		}

		/// <summary>
		/// Paints the face as the Rectangle overload below does, but builds the rectangle from
		/// ctrl.Width and ItemHeight + 6.
		/// </summary>
		private void DrawBackColor(Control ctrl, Graphics g, string text, bool enabled)
		{
			int start = this.SelectionStart;
			int len = this.SelectionLength;
			PointF pf = new PointF(1, 3);
			ComboBoxInfo cb = GetComboBoxInfo();
			
			Rectangle rect = new Rectangle(0, 0, ctrl.Width, this.ItemHeight + 6);

			Color fillColor = MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.BackColor);
			Color disableColor = MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.DisBackColor);

			if (!enabled)
			{
				using (Brush b = new SolidBrush(disableColor))
				{
					if (b != null) g.FillRectangle(b, rect);
				}
			}
			else
			{
				using (Brush b = new SolidBrush(fillColor))
				{
					if (b != null) g.FillRectangle(b, rect);
				}
			}

			Color forecolor;

			if (this.Focused)
			{
				if (base.DropDownStyle == ComboBoxStyle.DropDownList)
				{
					forecolor = this.ForeColor;
					forecolor = Color.White;

					Rectangle rect1 = new Rectangle(cb.rcItem.Left - 1, cb.rcItem.Top - 1, cb.rcItem.Width + 2, cb.rcItem.Height + 2);
					using (Brush b = new SolidBrush(Color.FromArgb(255, 218, 170)))
					{
						g.FillRectangle(b, rect1);
					}
					using (Brush brush = new SolidBrush(forecolor))
					{
						g.DrawString(text, this.Font, brush, pf);
					}
				}
				else
				{
					forecolor = this.ForeColor;

					using (Brush brush = new SolidBrush(forecolor))
					{
						g.DrawString(text, this.Font, brush, pf);
					}
				}
			}
			else
			{
				forecolor = this.ForeColor;

				using (Brush brush = new SolidBrush(forecolor))
				{
					g.DrawString(text, this.Font, brush, pf);
				}
			}


			if (start < 0)
				return;

			if (len < 0)
			{

			}
			else
			{
				try
				{
					base.SelectionStart = start;
					base.SelectionLength = len;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Fills the face with the themed back color, or the disabled color, and draws the text at
		/// (1, 3). When focused in DropDownList, it first fills the item rectangle from
		/// GetComboBoxInfo, grown by one pixel on each side, with a fixed highlight color and draws
		/// white text.
		/// </summary>
		private void DrawBackColor(Rectangle rect, Graphics g, string text, bool enabled)
		{
			int start = base.SelectionStart;
			int len = base.SelectionLength;
			PointF pf = new PointF(1, 3);
			ComboBoxInfo cb = GetComboBoxInfo();


			Color fillColor = MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.BackColor);
			Color disableColor = MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.DisBackColor);

			if (!enabled)
			{
				using (Brush b = new SolidBrush(disableColor))
				{
					if (b != null) g.FillRectangle(b, rect);
				}
			}
			else
			{
				using (Brush b = new SolidBrush(fillColor))
				{
					if (b != null) g.FillRectangle(b, rect);
				}
			}

			if (this.Focused)
			{
				if (base.DropDownStyle == ComboBoxStyle.DropDownList)
				{
					Rectangle rect1 = new Rectangle(cb.rcItem.Left - 1, cb.rcItem.Top - 1, cb.rcItem.Width + 2, cb.rcItem.Height + 2);	
					using (Brush b = new SolidBrush(Color.FromArgb(255, 218, 170)))
					{
						g.FillRectangle(b, rect1);
					}
					using (Brush brush = new SolidBrush(Color.White))
					{
						g.DrawString(text, this.Font, brush, pf);
					}
				}
				else
				{
					using (Brush brush = new SolidBrush(base.ForeColor))
					{
						g.DrawString(text, this.Font, brush, pf);
					}
				}
			}
			else
			{
				using (Brush brush = new SolidBrush(base.ForeColor))
				{
					g.DrawString(text, this.Font, brush, pf);
				}
			}


			// Writes back the selection saved at the top of the method. A negative start skips
			// this, and any exception from the assignment is ignored so painting continues.
			if (start < 0)
				return;

			if (len < 0)
			{

			}
			else
			{
				try
				{
					base.SelectionStart = start;
					base.SelectionLength = len;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// cbSize must hold the structure size before the native call reads the structure. The
		/// call's return value is not checked.
		/// </summary>
		private ComboBoxInfo GetComboBoxInfo()
		{
			ComboBoxInfo cInfo = new ComboBoxInfo();
			cInfo.cbSize = Marshal.SizeOf(cInfo);

			GetComboBoxInfo(this.Handle, ref cInfo);

			return cInfo;
		}

		/// <summary>
		/// Draws a one-pixel solid line in the themed Line color around the face, which is Width by
		/// ItemHeight + 6.
		/// </summary>
		private void DrawBorder(Control ctrl, Graphics g)
		{
			Rectangle rect = new Rectangle(0, 0, ctrl.Width, this.ItemHeight + 6);
			ControlPaint.DrawBorder(g, rect, MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, PropertyType.Line), ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// Values start at 1 because WndProc subtracts one to index the image array.
		/// </summary>
		private enum State
		{
			Normal = 1,
			MouseOver = 2,
			DropDown = 3,
			Disable = 4,
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Matches typed text to an item. With fullText true the length is Text.Length; with false
		/// it is MaxLength, so the length check always passes. On a match, OnDzFinishEdit decides
		/// the outcome. Accepted: BindDataChange is raised when BindText is set, and focus moves
		/// right. Refused: the previous item is put back and focus is kept.
		/// </summary>
		public void SetTextChange(bool fullText)
		{
			int len;

			if ( fullText )
				len = this.Text.Length;
			else
				len = base.MaxLength;

			if (this.m_ComboType == ComboTypes.TypeCombo)
			{

				#region Search within Combo To.TypeCombo Numeric Type
				string strContent = this.Text;

				// Matching waits until the text fills MaxLength. For example, with keys "1", "20"
				// and "300" MaxLength is 3, so typing 1, 0, 0 searches on the third digit.
				if (len == base.MaxLength)
				{
					bool bValid = true;
					for (int i = 0; i < strContent.Length; i++)
					{
						if (char.IsNumber(strContent, i))
						{
							continue;
						}
						else
						{
							bValid = false;
							break;
						}
					}

					// Non-digit text is accepted only when an item is already selected.
					if (!bValid && this.SelectedIndex < 0)
						return;

					SydaZaComboBox.Setting item = null;

					// An existing selection is looked up by its own key; otherwise the raw text is
					// used as the key.
					if (this.SelectedIndex > -1)
						item = this.FindObject(((SydaZaComboBox.Setting)base.SelectedItem).ItemKey);
					else
						item = this.FindObject(this.Text);

					if (item == null)
					{
						item = this.FindObject(this.m_strCurrentEditText);
						if (NotValueOldValue)
						{
							if (item != null)
							{
								base.SelectedItem = item;
								this.Focus();
							}
							else
								this.Text = "";
						}
						else
							this.Text = "";
					}
					else if (item != null)
					{
						bValid = this.Items.Contains(item);

						if (bValid)
						{
							string strMem = this.m_strPrevEditText;

							// Assigning the item that is already selected raises no
							// SelectedIndexChanged, so the key pair is shifted here by hand.
							if (base.SelectedItem == item)
							{
								this.m_strPrevEditText = this.m_strCurrentEditText;
								this.m_strCurrentEditText = item.ItemKey;
							}

							base.SelectedItem = item;
							DzEditEventArgs editArgs = new DzEditEventArgs(this.m_strPrevEditText, this.m_strCurrentEditText);

							if (this.OnDzFinishEdit(editArgs))
							{
								if (BindDataChange != null && BindText != null && BindText.Length > 0)
								{
									DzBindDataChangeEventArgs eventArg = new DzBindDataChangeEventArgs(item.ItemKey);
									BindDataChange(this, eventArg);
								}
								OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, Keys.Return));
							}
							else
							{
								base.SelectedItem = this.FindObject(this.m_strPrevEditText);
								this.m_strPrevEditText = strMem;
								this.Focus();
							}
						}
						else
						{
							if (NotValueOldValue)
							{
								item = this.FindObject(this.m_strCurrentEditText);
								if (item != null)
								{
									base.SelectedItem = item;
									this.Focus();
								}
								else
									this.Text = "";
							}
							else
							{
								this.Text = "";
							}
						}
					}

				}

				#endregion

			}
			else if (m_ComboType == ComboTypes.MonthCombo || m_ComboType == ComboTypes.DayCombo)
			{

				#region Search within Combo To.TypeCombo Numeric Type
				string strContent = this.Text;

				if (len == base.MaxLength)
				{
					bool bValid = true;
					for (int i = 0; i < strContent.Length; i++)
					{
						if (char.IsNumber(strContent, i))
						{
							continue;
						}
						else
						{
							bValid = false;
							break;
						}
					}

					if (!bValid)
						return;

					// The text is all digits at this point. For example, "5" with fullText false
					// becomes "05" to match the stored month or day items.
					int mon = int.Parse(strContent);
					strContent = string.Format("{0:D2}", mon);

					bValid = this.Items.Contains(strContent);
					if (bValid)
					{
						string strMem = this.m_strPrevEditText;

						base.SelectedItem = strContent;
						DzEditEventArgs editArgs = new DzEditEventArgs(this.m_strPrevEditText, this.m_strCurrentEditText);


						if (this.OnDzFinishEdit(editArgs))
						{
							if (BindDataChange != null && BindText != null && BindText.Length > 0)
							{
								DzBindDataChangeEventArgs eventArg = new DzBindDataChangeEventArgs(strContent);
								BindDataChange(this, eventArg);
							}
							OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, Keys.Return));
						}
						else
						{
							// Month and day items are plain strings, so the previous key can be
							// selected directly.
							base.SelectedItem = this.m_strPrevEditText;
							this.m_strPrevEditText = strMem;
							this.Focus();
						}
					}
					else
					{
						if (NotValueOldValue)
						{
							if (this.m_strCurrentEditText.Length != 0)
							{
								base.SelectedItem = this.m_strCurrentEditText;
								this.Focus();
							}
							else
								this.Text = "";
						}
						else
							this.Text = "";
					}
				}
				#endregion

			}
			else if (SetComboType == ComboTypes.None)
			{
				string strKey = this.Text;

				bool bValid = true;
				// With no combo type, a selection must already exist. The current text is then
				// selected as the item and sent as the bound value.
				if (this.SelectedIndex < 0)
					return;

				bValid = this.Items.Contains(base.SelectedItem);
				if (bValid)
				{
					string strMem = this.m_strPrevEditText;

					base.SelectedItem = strKey;

					DzEditEventArgs editArgs = new DzEditEventArgs(this.m_strPrevEditText, this.m_strCurrentEditText);

					if (this.OnDzFinishEdit(editArgs))
					{
						if (BindDataChange != null && BindText != null && BindText.Length > 0)
						{
							DzBindDataChangeEventArgs eventArg = new DzBindDataChangeEventArgs(strKey);
							BindDataChange(this, eventArg);
						}
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, Keys.Return));
					}
					else
					{
						base.SelectedItem = this.m_strPrevEditText;
						this.m_strPrevEditText = strMem;

						this.Focus();
					}
				}
				else
				{
					if (NotValueOldValue)
					{
						if (this.m_strCurrentEditText.Length != 0)
						{
							base.SelectedItem = this.m_strCurrentEditText;
							this.Focus();
						}
						else
							this.Text = "";
					}
					else
					{
						this.Text = "";
					}
				}
			}
		}

		/// <summary>
		/// An empty key returns null, items whose ItemKey is empty are skipped, and the first exact
		/// string match wins. Every item is cast to Setting, so Items must hold only Setting
		/// objects; any other item throws InvalidCastException.
		/// </summary>
		public Setting FindObject(string key)
		{
			IEnumerator list = this.Items.GetEnumerator();

			if (key == "")
				return null;

			while (list.MoveNext())
			{
				Setting item = (Setting)list.Current;

				if (item.ItemKey == "")
				{
				}
				else if (item.ItemKey == key)
				{
					return item;
				}
			}

			return null;
		}

		/// <summary>
		/// Rebuilds Items for the current type. The None type leaves Items untouched and only
		/// recomputes MaxDropDownItems.
		/// </summary>
		public void SetAddRange()
		{
			if (SetComboType == ComboTypes.TypeCombo)
			{
				this.Items.Clear();
				// MaxLength starts at 1 and grows to the longest key, so an empty collection
				// leaves an empty list with MaxLength 1.
				base.MaxLength = 1;
				this.BeginUpdate();
				foreach (Setting item in m_CollectionItems)
				{
					base.Items.Add(item);
					if (base.MaxLength < item.ItemKey.ToString().Length)
						base.MaxLength = item.ItemKey.ToString().Length;

				}
				this.EndUpdate();

				base.DisplayMember = "ItemValue";
				base.ValueMember = "ItemKey";
			}
			else if (this.SetComboType == ComboTypes.MonthCombo)
			{
				this.Items.Clear();
				this.BeginUpdate();

				int i = 1;
				// Starts at _StartMon, wraps past 12 and stops after adding _EndMon, or after 12
				// entries. For example, 4 and 3 give 04 to 12 and then 01 to 03; 3 and 5 give 03,
				// 04, 05.
				for (int j = _StartMon; j < _StartMon + 12; j++)
				{
					i = j;
					if (i > 12) i -= 12;
				
					base.Items.Add(string.Format("{0:D2}", i));
					if (i == this.m_EndMon)
					{
						break;
					}
				}

				this.EndUpdate();
				base.MaxLength = 2;
			}
			else if (this.SetComboType == ComboTypes.DayCombo)
			{
				this.Items.Clear();
				base.MaxLength = 2;

				// 달(월)과 년도에 따라서 마지막 일자를 구해준다.
				int end_day = 31;

				if (InputYear != 0 && InputMon != 0)
				{
					end_day = DateTime.DaysInMonth(InputYear, InputMon);
				}

				this.BeginUpdate();
				for (int i = 1; i <= end_day; i++)
					base.Items.Add(string.Format("{0:D2}", i));

				this.EndUpdate();
			}

			if ( this.Items.Count > 0 )
			{
				// WinForms accepts at most 100 for MaxDropDownItems, so larger lists are capped.
				// An empty list leaves the old value.
				if ( this.Items.Count > 100 )
					base.MaxDropDownItems = 100;
				else
					base.MaxDropDownItems = this.Items.Count;
			}
		}

		/// <summary>
		/// For TypeCombo, a non-Setting item or a key already in Items shows a message box and is
		/// not added. Other types add the item without checks.
		/// </summary>
		public void DzItemAdd(object item)
		{
			if (this.SetComboType == ComboTypes.TypeCombo)
			{
				if (item is Setting)
				{
					Setting _item = null;

					_item = this.FindObject(((Setting)item).ItemKey);

					if (_item != null)
					{
						MessageBox.Show("아이템의 키값 = " + _item.ItemKey.ToString() + " 이 중복됩니다.");
					}
					else
						this.Items.Add(item);
				}
				else
				{
					MessageBox.Show("SetComboType이 TypeCombo일 경우에는 \"new Melralia.Fuzzy.Windows.UI.UIElements.DzComboBox.Setting(\"Key값\", \"value\"값)\n" +
									"타입으로 세팅해야합니다.");
				}
			}
			else
				this.Items.Add(item);
		}

		/// <summary>
		/// For TypeCombo, every item is checked against the keys already in Items before anything
		/// is added. The first non-Setting item or duplicate key shows a message and aborts the
		/// whole batch.
		/// </summary>
		public void DzItemAddRange(object[] items)
		{
			if (this.SetComboType == ComboTypes.TypeCombo)
			{
				foreach (object item in items)
				{
					if (item is Setting)
					{
						Setting _item = null;

						_item = this.FindObject(((Setting)item).ItemKey);

						if (_item != null)
						{
							MessageBox.Show("아이템에 중복되는 키값 = " + _item.ItemKey.ToString() + " 이 있습니다.");
							return;
						}
					}
					else
					{
						MessageBox.Show("SetComboType이 TypeCombo일 경우에는 \"new Melralia.Fuzzy.Windows.UI.UIElements.DzComboBox.Setting(\"Key값\", \"value\"값)\n" +
										"타입으로 세팅해야합니다.");
						return;
					}
				}

				this.Items.AddRange(items);
			}
			else
			{
				this.Items.AddRange(items);
			}
		}

		public bool DzItemContains(object value)
		{
			return this.Items.Contains(value);
		}

		/// <summary>
		/// Compares the collection object itself with Equals, not its contents.
		/// </summary>
		public bool DzItemEquals(object obj)
		{
			return this.Items.Equals(obj);
		}

		public IEnumerator DzItemGetEnumerator()
		{
			return this.Items.GetEnumerator();
		}

		public object DzIndexItemOf(int index)
		{
			return this.Items[index];
		}

		public int DzITemIndexOf(object value)
		{
			return this.Items.IndexOf(value);
		}

		/// <summary>
		/// For TypeCombo, only Setting items are inserted; any other item shows a message box
		/// instead.
		/// </summary>
		public void DzItemInsert(int index, object item)
		{
			if (this.SetComboType == ComboTypes.TypeCombo)
			{
				if (item is Setting)
				{
					this.Items.Insert(index, item);
				}
				else
				{
					MessageBox.Show("SetComboType이 TypeCombo일 경우에는 \"new Melralia.Fuzzy.Windows.UI.UIElements.DzComboBox.Setting(\"Key값\", \"value\"값)\n" +
									"타입으로 세팅해야합니다.");
				}
			}
			else
			{
				this.Items.Insert(index, item);
			}
		}

		public void DzItemRemove(object value)
		{
			this.Items.Remove(value);
		}

		public void DzItemClear()
		{
			this.Items.Clear();
		}

		public void DzItemRemoveAt(int index)
		{
			this.Items.RemoveAt(index);
		}
		#endregion

		#region public Enum
		/// <summary>
		/// The aliases share values: Normal and NumberComboBox equal MonthCombo, and Code_Name
		/// equals TypeCombo, so an alias behaves exactly like that type. None is 0, TypeCombo 1,
		/// MonthCombo 2 and DayCombo 3.
		/// </summary>
		public enum ComboTypes
		{ None = 0, TypeCombo, MonthCombo, DayCombo,
		  Normal = MonthCombo, Code_Name = TypeCombo, NumberComboBox = MonthCombo, }
		#endregion

		#region Public class

		/// <summary>
		/// A key/value pair. ToString returns ItemValue, so the edit text and the list show the
		/// value while lookups use the key. The parameterless constructor lets the collection
		/// editor create new entries.
		/// </summary>
		public class Setting
		{
			private string Key = "";
			private string Value = "";

			public Setting()
			{
			}

			public Setting(string k, string v)
			{
				Key = k;
				Value = v;
			}

			[Category("Items")]
			public string ItemKey
			{
				get { return Key; }
				set { Key = value; }
			}

			[Category("Items")]
			public string ItemValue
			{
				get { return Value; }
				set { Value = value; }
			}

			public override string ToString()
			{
				return ItemValue;
			}
		}

		public class SettingCollection : CollectionBase
		{
			#region Public Methods
			public SettingCollection()
			{

			}

			public Setting this[int index]
			{
				get { return this.List[index] as Setting; }
				set { this.List[index] = value; }
			}

			/// <summary>
			/// Returns the item's position, or -1 when it is absent.
			/// </summary>
			public int this[Setting item]
			{
				get { return this.List.IndexOf(item); }
			}

			public int Add(Setting item)
			{
				return this.List.Add(item);
			}

			public void AddRange(Setting[] items)
			{
				// Adds the items in order while holding the list's SyncRoot.
				lock (this.List.SyncRoot)
				{
					for (int i = 0; i < items.Length; i++)
					{
						this.List.Add(items[i]);
					}
				}
			}

			public void Remove(Setting item)
			{
				this.List.Remove(item);
			}

			public void Clear()
			{
				this.List.Clear();
			}

			public int IndexOf(Setting item)
			{
				return List.IndexOf(item);
			}

			#endregion
			/// <summary>
			/// Unlike FindObject, this compares keys as integers, so "01" and "1" match and a
			/// non-numeric key throws FormatException. An empty key returns null, and items with an
			/// empty ItemKey are skipped.
			/// </summary>
			public Setting FindItem(string key)
			{
				IEnumerator such_ = this.GetEnumerator();

				if (key == "")
					return null;

				while (such_.MoveNext())
				{
					Setting item = (Setting)such_.Current;

					if (item.ItemKey == "")
					{
					}
					else if (int.Parse(item.ItemKey) == int.Parse(key))
					{
						return item;
					}
				}

				return null;
			}
		}	//Class - SettingCollection

		/// <summary>
		/// Wraps the standard collection editor and warns about duplicate keys after each edit.
		/// </summary>
		internal class SettingCollectionEditor : CollectionEditor
		{
			public SettingCollectionEditor(Type type)
				: base(type)
			{

			}
			protected override object CreateInstance(Type itemType)
			{
				if (itemType == typeof(Setting))
				{
					Setting it = (Setting)base.CreateInstance(itemType);
					return it;
				}
				else
					return base.CreateInstance(itemType);
			}


			/// <summary>
			/// For each item, FindItem returns the first item with a numerically equal key, and a
			/// different object is reported with both indexes. For example, with equal keys at 0
			/// and 1, visiting item 0 finds itself, and visiting item 1 reports "0 … 1". The
			/// warning never blocks the edited value from being returned.
			/// </summary>
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				object ret = base.EditValue(context, provider, value);

				SettingCollection controls = value as SettingCollection;
				string check = string.Empty;

				foreach (Setting set in controls)
				{
					Setting other = controls.FindItem(set.ItemKey);

					if ((other != null) && (!set.Equals(other)))
					{
						check = check + "" + controls.IndexOf(other) + " 번째 멤버와 " + controls.IndexOf(set) +
							" 번째 멤버의 ItemKey (" + set.ItemKey + ")이 중복됩니다.\n\n";
					}
				}

				if (check != string.Empty)
					MessageBox.Show(check, "ItemKey 중복 경고메시지", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

				return ret;
			}
		}
		#endregion

		#region IGuideKey 멤버

		/// <summary>
		/// Stored and returned as given.
		/// </summary>
		private object _guideKey = null;

		[Category("_Melralia"), Description("GuideKey를 설정 합니다.")]
		public object GuideKey
		{
			get { return this._guideKey; }
			set { this._guideKey = value; }
		}

		#endregion
	}
}

/*
 * Builds and configures the form's shell. The constructor reads the UI pattern code from AppDomain
 * data and resets the inherited flags. It then runs InitializeComponent, sets the paint styles,
 * and may create a splash bar. Next it calls InitForm and InitializeTitle, creates the custom tool
 * button controller and hooks the panel and option-click handlers. The properties either pass
 * values through to child controls and the status strip or fetch context objects from
 * BusinessObjects, throwing when those are absent. The option-click handler adds or removes a
 * button in panel_MenuButton, relocates the buttons and rewrites the button configuration file so
 * the choice persists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Melralia.BravoVex.NewsTicker;
using Melralia.Digital.Diagnostics;
using Melralia.Framework;
using Melralia.Framework.Business.Impl.View;
using Melralia.Framework.Windows.Interface;
using Melralia.Framework.Windows.Shared;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.Resources.Controls;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Interface;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Business.Object.Resources;
using Melralia.Interface.Resources;
using System.IO;
using Melralia.BravoVex.AppVirtualzation;
using DzUpdater.LocalComm.Interface;


namespace Melralia.Fuzzy.Windows.UI.Forms
{
	/// <summary>
	/// New BaseForm.
	/// 
	/// 사용자의 화면을 자유롭게 디자인할 수 있게 하였으며 기존의 BaseForm의 기능을 적용함과 동시에 
	/// 사용자의 Local 정보 저장공간 기능, Local 설정 정보 Form 설정 기능을 적용하였다.  
	/// 
	/// New BaseForm.
	/// Provided BaseForm with user design capabilities and applies the features of the existing BaseForm and it is also 
	/// enables local data conservation space functions, and local configuration information functions.
	/// </summary>
	public partial class SydaZaForm : BusinessFormBase
	{
        /// <summary>
        /// 화면에 표시된 기능모음 기능버튼을 눌렀을 때 'ToolbarButtonClick' 이벤트를 유발하는 이벤트 대리자.
        /// <para></para>
        /// eventDelegate to fire the 'ToolbarButtonClick' event when the user clicks
        /// on the functional buttons of the Buttons of Functions appeared on the screen.
        /// </summary>
		new public event eventDelegate CustomToolButtonClick;

		#region PRIVATE FIELDS
        /// <summary>
        /// 해당 컴포넌트의 컨테이너.
        /// <para></para>
        /// The container for the component.
        /// </summary>
		private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// UI Pattern 종류.
        /// <para></para>
        /// The kind of UI Pattern
        /// </summary>
        UIPattern m_progType = UIPattern.SmartA;
        /// <summary>
        /// SmartA+ 확장 기능 설치 여부.
        /// <para></para>
        /// SmartA+ installation status for Expansion capabilities.
        /// </summary>
		private bool bSmartAPlus설치여부 = false;
        /// <summary>
        /// 메뉴명(타이틀 버튼) 클릭했는지 여부.
        /// <para></para>
        /// Determines whether clicked on menu name (title button).
        /// </summary>
		bool isTitlePressed = false;
        /// <summary>
        /// 폼의 크기 재조정 버튼 클릭 했는지 여부.
        /// <para></para>
        /// Determines whether clicked on resize button.
        /// <para></para>
        /// True '폼이 최대 크기인지 여부.
        /// <para></para>
        /// True 'whether the form is maximum size.
        /// </summary>
        bool _isSizePressed = false, isActivated = true, isMaxWindow = false;

        /// <summary>
        /// 폼 LocalData가 생성했는지 여부를 나타내는 변수.
        /// <para></para>
        /// Variables that indicate whether the data has been generated form LocalData.
        /// </summary>
		bool isConstruct = false;
        /// <summary>
        /// wmv 다운로드 여부.
        /// <para></para>
        /// Determine the DownloadWmv.
        /// </summary>
        bool isDownLoadingWmv = false;

        /// <summary>
        /// 화면에 나타나는 형태.
        /// <para></para>
        /// False -> ADM System;
        /// <para></para>
        /// True  -> ERP 9.0 System(기존).
        /// False -> ADM System;
        /// <para></para>
        /// True  -> ERP 9.0 System(earlier).
        /// </summary>
        bool _isShowDialog = false;
        /// <summary>
        /// EAF 계열에 대한 예외 승인 처리.
        /// <para></para>
        /// Exceptions to approve system of EAF.
        /// </summary>
		public bool _isEAF=false , _isException=false;

        /// <summary>
        /// TitleMenu과 FormMenu를 출력하는 PopupMenu.
        /// <para></para>
        /// PopupMenu displayed TitleMenu and FormMenu.
        /// </summary>
		private SydaZaContextMenuStrip m_ContextMenu_Title = new SydaZaContextMenuStrip();

        /// <summary>
        /// 자동계산기 사용 여부.
        /// <para></para>
        /// Whether the automatic calculator is allowed.
        /// </summary>
		bool _allowCalculator = true;
        /// <summary>
        /// 자동계산기로 값을 실행시키기 위한 최초의 Control을 설정.
        /// <para></para>
        /// Initial Settings to run the values ​​as an automatic calculator Control.
        /// </summary>
        Control m_LastControl = null;
        /// <summary>
        /// OleDb에 대한 데이터 베이스 연결 및 SQL문 실행자 객체를 나타내는 변수.
        /// <para></para>
        /// Variables that represent SQL query executor objects and objects associated database for the OleDb.
        /// </summary>
        DzDirectCommand _databaseHelper = null;
        /// <summary>
        /// Local 정보 저장공간.
        /// <para></para>
        /// Local information storage space.
        /// </summary>
        SydaZaLocalData m_LocalData = null;
        /// <summary>
        /// ToolStrip 컨트롤.
        /// <para></para>
        /// ToolStrip control.
        /// </summary>
        SydaZaToolStripCmn dzToolStripCmn1 = new SydaZaToolStripCmn();
        ILocalComm localComm = null;

        int margin_x = 4;
        int margin_y_up = 5;
        int margin_y_bot = 4;
        
        int minSize_x = 200;
        int minSize_y = 100;
        int baseSize_x = 1024;
        int baseSize_y = 713;

		/// <summary>
		/// Starts as Binding and is read and changed only through the LoadDataType property.
		/// </summary>
		private LoadSpDataType _loadDataType = LoadSpDataType.Binding;

        /// <summary>
        /// eHappy 열 주소.
        /// <para></para>
        /// eHappy URL.
        /// </summary>
        string _HappyURL = "";

        /// <summary>
        /// Both paths start empty, not null.
        /// </summary>
        string wmvPath= "";
        string xmlPath ="";
        //외부에서 웹브라우져로 실행시킨 프로세스명을 플래그로 사용
        //plProcess.ProcessName 과 비교
        string wmvPrcssName = null;

        /// <summary>
        /// UX_know URL.
        /// <para></para>
        /// UX_know URL.
        /// </summary>
        string _KnowURL = "";

        /// <summary>
        /// Created in the constructor, after the inherited flags are reset and before
        /// InitializeComponent.
        /// </summary>
        ToolTip tTip = null;

        /// <summary>
        /// Holds the last line WriteLog actually wrote, timestamp included, so an identical line
        /// within the same millisecond is skipped.
        /// </summary>
        string PreStrMessage = "";

        IMAGELLIST m_ImageList = IMAGELLIST.panel_기수_창_제어영역;

        bool 사업자등록번호표시 = false;

        ImeMode _preImeMode = ImeMode.Alpha;

        /// <summary>
        /// When true, InitializePanel builds nothing, and the option-click handler relocates
        /// buttons without checking the form width.
        /// </summary>
        bool m_ShowDialogStyle = false;

        #endregion [END][PRIVATE FIELDS]

        #region CONTROLS
        /// <summary>
        /// Title과 FormMenu를 출력하는 ContextMenu.
        /// <para></para>
        /// ContextMenu displayed Title and FormMenu.
        /// </summary>
        SydaZaContextMenuStrip m_ContextMenu_Form = new SydaZaContextMenuStrip();
        /// <summary>
        /// 등록된 Control 정보를 관리하는 컬렉션.
        /// <para></para>
        /// The collection that manages the registered control info.
        /// </summary>
        protected SortedDictionary<string, Control> m_RegisterControls = new SortedDictionary<string, Control>();

        /// <summary>
        /// 상태 버튼 컨트롤.
        /// <para></para>
        /// Status Button controls.
        /// </summary>
        protected SydaZaStatusStrip dzStatusStrip1 = new SydaZaStatusStrip();
        #endregion [END][CONTROLS]

        #region ENUMERATIONS
        #endregion [END][ENUMERATIONS]
        /// <summary>
        /// 이 폼(Form)의 기본 생성자.
        /// <para></para>
        /// The default constructor of this form (Form).
        /// </summary>
        public SydaZaForm()
		{
			// The whole construction runs inside one named Scope, which is disposed when the using
			// block ends.
			using (Scope.New("SydaZaForm_Constructor"))
			{
                #region 패턴정보 읽어들이기
                // Null data leaves m_progType at its field default, SmartA.
                object code = AppDomain.CurrentDomain.GetData("UI Pattern Code");
                if (code != null)
                {
                    // Compares through ToString, so a boxed 2 and the string "2" both match. For
                    // example "3" selects IU, and any other value keeps SmartA.
                    if (code.ToString() == "2")
                    {
                        m_progType = SydaZaForm.UIPattern.SmartA;    //스마트패턴 A
                    }
                    else if (code.ToString() == "3")
                    {
                        m_progType = SydaZaForm.UIPattern.IU;        //UI패턴 1.0
                    }
                }
                #endregion 패턴정보 읽어들이기
				
				// These assignments run before InitializeComponent, so any values set during it
				// take precedence over these defaults.
				_hasDettachedPanel			= false;
				_isMenuButtonActivated		= false;
				_isAttached					= false;
				_isResizable				= true;
				_autoSizeButtons			= true;
				_openDeletePanel			= false; 
				_toolButton_Code_Enable		= true; 
				_toolButton_Close_Enable	= true;
				_toolButton_Delete_Enable	= true; //Initialize deleteButtonEnable
				_toolButton_Print_Enable	= true;
				_toolButton_Help_Enable		= true;
				_toolButton_Search_Enable	= true;
				_toolButton_ConditionSearch_Enable = true;
				_customToolButtonVisible	= true;
				_enableDeletePanel			= false;
				_platformNo					= 0;
                _businessPlatformNo         = 0;
				_productInfo				= 0;
				_isDecription				= false;
				_allowDescription			= false;
				_decriptionContextMenuString = "주민번호 별표 사용안함";
				_decriptionFileName			= string.Empty;
				_buttonConfigFileName		= string.Empty;
                // The platform picture box and the tooltip are created here, before the designer
                // code runs.
                _pbPlatform = new PictureBox();
                tTip = new ToolTip();

				_compony					= "";
				_gisu						= "";
				_year						= "";

				// 기능모음 버튼 선언
				_기능모음_openMenu			= CustomButtonState.Close;
				_currentPosition			= new Point(0, 0);
				_tempMenuSize				= new Size();

               // True when the framework's GlobalObjects is null. In that case the splash bar
               // block below is skipped, because it reads from GlobalObjects.
               bool isIndependRunning = Melralia.Framework.MelraliaFramework.GlobalObjects == null ? true : false;
                this.DoubleBuffered = true;
                // KeyPreview lets the form receive key events before the focused child control
                // does.
                this.KeyPreview = true;
				InitializeComponent();

                // Together these styles make the form paint everything itself in WM_PAINT through
                // a back buffer and repaint fully on every resize.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                
				if (!isIndependRunning)
				{
					// The comparison ignores case. A splash bar is created only when the entry is
					// not "true" and none exists yet.
					string isVirturalProgram = FuzzyFramework.GlobalObjects["가상메뉴실행"].ToString();
					if (string.Compare(isVirturalProgram, "true", true) != 0)
					{
						if (splashBar == null) splashBar = new Melralia.Common.Windows.Forms.SpSplashBar(); 
					}
				}
				
				// InitForm runs before InitializeTitle. Setting SS_Text then clears the status
				// strip text through the property.
				InitForm();
				InitializeTitle();
				SS_Text = "";

				((IIdentificated)this.BusinessItemContainer).ID = CONTAINER_ID;
				
				// Marks construction as finished. It is set only after the form, title and
				// container ID are initialized.
				isConstruct = true;

				// AutoSizeButtons, CustomToolButtonVisible and the option-click handler all call
				// this controller, so it must exist before they are used.
				_customToolButtonControler = new SydaZaButtonControler(SydaZaButtonControler.FormType.SydaZaForm);

				// Handlers attached here see only controls added or removed after this point, not
				// those added during InitializeComponent.
				this.panel_MenuButton.ControlAdded +=new ControlEventHandler(panel_MenuButton_ControlAdded);
				this.panel_MenuButton.ControlRemoved +=new ControlEventHandler(panel_MenuButton_ControlRemoved);

			
				m_ContextMenu_Title.Name = "연관메뉴";

				// Routes option clicks from the function panel to
				// _기능모음버튼_Panel_FuncButtonOptionClick, which adds or removes the matching button.
				this._기능모음버튼_Panel.FuncButtonOptionClick +=new SydaZaCustomTool.eventOptionDelegate(_기능모음버튼_Panel_FuncButtonOptionClick);
			}            
        }

        /// <summary>
        /// 현재 포커스를 가진 폼.
        /// <para></para>
        /// The form that currently has the focus.
        /// </summary>
        public static SydaZaForm FocusForm
        {
            // Backed by a static field, so one value is shared by every SydaZaForm instance. The
            // setter stores whatever it gets, null included.
            get
            {
                return m_FocusForm;
            }
            set
            {
                m_FocusForm = value;
            }
        }

        [Browsable(false)]
        public bool Attach
        {
            get
            {
                return _isAttached;
            }
            set
            {
                _isAttached = value;
            }
        }

        [DefaultValue(true)]
        [Description("기능 모음 버튼 옆의 SydaZaButton 의 크기를 자동 설정 합니다. 글자크기에 비례하게 설정됩니다.")]
        [Category("_Melralia")]
        public bool AutoSizeButtons
        {
            get
            {
                return _autoSizeButtons;
            }
            // Pushes the value into the button controller before storing it, so the controller and
            // the field stay in step.
            set
            {
                _customToolButtonControler.IsSizeAuto = value;
                _autoSizeButtons = value;
            }
        }

        public bool AllowCalculator
        {
            get
            {
                return _allowCalculator;
            }
            set
            {
                _allowCalculator = value;
            }
        }

        public bool AllowDescription
        {
            get
            {
                return _allowDescription;
            }
            set
            {
                _allowDescription = value;
            }
        }

        [DefaultValue(true)]
        public bool CustomToolButtonVisible
        {
            get
            {
                return _customToolButtonVisible;
            }
            // The x position passed to the controller depends on visibility. For example, with the
            // button at Left 900 and width 60, showing passes 900 and hiding passes 960 (its
            // Right).
            set
            {
                int left = 0;
                _customToolButtonVisible = value;
                _기능모음버튼.Visible = _customToolButtonVisible;
                if (value)
                {
                    left = _기능모음버튼.Left;
                }
                else
                {
                    left = _기능모음버튼.Right;
                }
                _customToolButtonControler.RelocateButton(left);
            }
        }

        [Category("_Melralia")]
        [DefaultValue(true)]
        [Description("삭제 버튼을 눌렀을 경우 일괄 삭제 패널이 보이")]
        public bool EnableDeletePanel
        {
            get
            {
                return _enableDeletePanel;
            }
            set
            {
                _enableDeletePanel = value;
            }
        }

        [Browsable(false)]
        public bool IsDecription
        {
            get
            {
                return _isDecription;
            }
        }

        [Browsable(false)]
        public bool IsEAF
        {
            get
            {
                return _isEAF;
            }
            // The steps run in order. First the flag is stored and the exception status is
            // recomputed from the workspace module and business IDs. Then SetVisibleMagam runs
            // unless the menu is an exception, and then OnEAF. If the handler sets Cancel,
            // EAFEvent is not raised. WorkspaceContext.Business must be available before this
            // setter runs.
            set
            {
                _isEAF = value;
                _isException = EAFChecker.IsExceptionMenu(this.WorkspaceContext.Business.ModuleID, this.WorkspaceContext.Business.BusinessID);
                if (!_isException) SetVisibleMagam(_isEAF);

                EAFEventArgs args = new EAFEventArgs(_isEAF);
                OnEAF(args);
                if (args.Cancel) return;

                if (EAFEvent != null)
                {
                    EAFEvent(this, args);
                }
            }
        }

        [Browsable(false)]
        public bool IsSDBConverted
        {
            get
            {
                // Always returns false, whatever the form's state.
                return false;
            }
        }

        [Browsable(false)]
        public bool IsEditEnable
        {
            get
            {
                // Editing is refused only when IsEAF is true and the menu is not an exception. For
                // example, IsEAF true with _isException false gives false, and every other
                // combination gives true.
                if (IsEAF && !_isException) return false;
                return true;
            }
        }

        [Browsable(false)]
        public SydaZaFormConfiguration FormConfig
        {
            get
            {
                return m_Config;
            }
        }

        [Browsable(false)]
        public SydaZaToolStripCmn SystemToolbar
        {
            get
            {
                return dzToolStripCmn1;
            }
        }

        [Browsable(false)]
        public SydaZaLocalData LocalData
        {
            get
            {
                return m_LocalData;
            }
        }

        [Browsable(false)]
        public LoadSpDataType LoadDataType
        {
            get
            {
                return _loadDataType;
            }
            set
            {
                _loadDataType = value;
            }
        }

        [Browsable(false)]
        public IMessageResources MessageResources
        {
            get
            {
                // Throws when BusinessObjects or its message resources entry is missing. The
                // exception text says this object does not exist yet while a business item is
                // being created, so this must not be read that early.
                if (BusinessObjects == null || BusinessObjects["Object.Resources.MessageResources@Object.Resources.dll"] == null)
                    throw new Melralia.Exceptions.ApplicationException("'BusinessObjects' 객체가 존재하지 않습니다." + "\r\n" + "비즈니스 항목의 생성시에는 아직 이 객체가 존재하지 않습니다.");
                return (IMessageResources)BusinessObjects["Object.Resources.MessageResources@Object.Resources.dll"];
            }
        }

        [Browsable(false)]
        public IResources GraphicResources
        {
            get
            {
                // Any exception from FuzzyFramework.Resources is swallowed, and null is returned
                // instead.
                try
                {
                    return FuzzyFramework.Resources;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Hides the base property with new. Calls made through a SydaZaForm reference ignore
        /// assignments and read the base value, while calls through a Form reference still reach
        /// the base setter.
        /// </summary>
        public new Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
            }
        }

		/// <summary>
		/// Adds a button to panel_MenuButton when the option asks for one, and otherwise removes
		/// the button with that name. It then relocates the buttons and records the choice in
		/// _buttonConfigFileName.
		/// </summary>
		private void _기능모음버튼_Panel_FuncButtonOptionClick(SydaZaCustomToolButtonEventArgs s)
		{
			// Layout stays suspended while buttons are added, removed and relocated, and resumes
			// without an immediate layout pass further down.
			this.SuspendLayout();
			if (s.HasdzButton)
			{
				// The new button takes its name, text, category, enabled state and hot key from
				// the event arguments, and its clicks go to dzButton_Click.
				SydaZaCustomToolDzButton _dzButton = new SydaZaCustomToolDzButton();
				_dzButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _dzButton.BackColor = Color.Transparent;
				_dzButton.Category = s.ResultCategory;
				_dzButton.Enabled = s.Enable;
				_dzButton.Focusable = false;
				_dzButton.GuideKey = null;
				_dzButton.Margin = new Padding(0);
				_dzButton.Name = s.ControlName;
				_dzButton.NowButtonStyle = SydaZaButton.ButtonStyle.Normal;
				_dzButton.TabIndex = 0;
				_dzButton.TabStop = false;
				_dzButton.Text = s.BottonText;
				_dzButton.SourceText = s.BottonText;
				_dzButton.TextAlign = ContentAlignment.MiddleCenter;
                _dzButton.TextKey = "";
				_dzButton.UseVisualStyleBackColor = false;
				_dzButton.Click += new DzMouseEventHandler(dzButton_Click);
				_dzButton.HotKey = s.KeysString;

				// Marks the button as shown on the task bar in the function panel, which matches
				// the button just created.
				_기능모음버튼_Panel.SetButtonProperty(s.ResultCategory, s.ControlName, CustomToolButtonProperty.작업표시줄, true);

				int left = _customToolButtonControler.FirstButtonLeft();

				// A left value above -2000 places the new button 3 pixels left of the current
				// first button. For example, left 800 with a 60-pixel button gives x 737.
				// Otherwise it goes 3 pixels left of _기능모음버튼.
				if (left > -2000)
				{
					_dzButton.Location = new Point(left - 3 - _dzButton.Width, 2);
				}
				else
				{
					_dzButton.Location = new Point(_기능모음버튼.Left - 3 - _dzButton.Width, 2);
				}
				panel_MenuButton.Controls.Add(_dzButton);
                _dzButton.SendToBack();
            }
            else
			{
                // Looks the button up by name. When nothing matches, nothing is removed, but the
                // configuration file is still rewritten below.
                Control ctrl = FindControlInPanel_MenuButton(s.ControlName);

                if (ctrl != null)
				{
					_기능모음버튼_Panel.SetButtonProperty(s.ResultCategory, s.ControlName, CustomToolButtonProperty.작업표시줄, false);

					panel_MenuButton.Controls.Remove(ctrl);

					_customToolButtonControler.IsCustomSizeAuto = true;
				}
			}

            // In dialog style the buttons are always relocated. Otherwise they are relocated, and
            // SetButtons is called, only when the form is at least 1000 pixels wide.
            if (m_ShowDialogStyle)
            {
                _customToolButtonControler.RelocateButton();
            }
            else
            {
                if (this.Width > 999)
                {
                    _customToolButtonControler.RelocateButton();

                    SetButtons();
                }
            }

            this.ResumeLayout(false);

			// The choice is persisted only when a configuration file name has been set.
			if (_buttonConfigFileName != string.Empty)
			{
				// Each entry is the control name, a fixed suffix and CRLF. For example, a button
				// named btnA yields one line that starts with btnA.
				string strWriteOption = s.ControlName + ":-)T;\r\n";

				string strRW = string.Empty;
				if (File.Exists(_buttonConfigFileName))
				{
					strRW = string.Empty;
					using (FileStream fs = new FileStream(_buttonConfigFileName, FileMode.Open, FileAccess.Read))
					using (StreamReader sr = new StreamReader(fs, Encoding.Default))
					{
						strRW = sr.ReadToEnd();
						sr.Close();
						fs.Close();
					}

					// Every existing entry for this control is removed first, so shown buttons are
					// never listed twice.
					if (strRW.IndexOf(strWriteOption) > -1)
					{
						strRW = strRW.Replace(strWriteOption, "");
					}

					// FileMode.Create truncates the file. The whole text is rewritten in the
					// system default ANSI encoding, with the entry appended only when the button
					// is shown.
					if (s.HasdzButton)
					{
						using (FileStream fs = new FileStream(_buttonConfigFileName, FileMode.Create, FileAccess.Write))
						using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
						{
                            sw.Write(strRW + strWriteOption);
							sw.Close();
							fs.Close();
						}
					}
					else
					{
						using (FileStream fs = new FileStream(_buttonConfigFileName, FileMode.Create, FileAccess.Write))
						using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
						{
                            sw.Write(strRW);
							sw.Close();
							fs.Close();
						}
					}
				}
				else
				{
					// With no file yet, one is created that holds the entry when the button was
					// added, or nothing when it was removed.
					using (FileStream fs = new FileStream(_buttonConfigFileName, FileMode.Create, FileAccess.Write))
					using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
					{
                        sw.Write(s.HasdzButton ? strWriteOption : string.Empty);
						sw.Close();
						fs.Close();
					}
				}
			}
		}

		/// <summary>
		/// 기능 모음 판넬로 부터 버튼을 Find한다.
		/// </summary>
		/// <param name="controlName"></param>
		/// <returns></returns>
		private Control FindControlInPanel_MenuButton(string controlName)
		{
			// Searches only the panel's direct children and returns the first one whose Name
			// matches exactly. Returns null when none matches.
			foreach (Control ctrl in panel_MenuButton.Controls)
			{
				if (ctrl.Name == controlName)
				{
					return ctrl;
				}
			}
			return null;
		}

		private void _delete_Panel_DeleteClick(object sender, EventArgs e)
		{
			// Deletes through OnSysDelete, then hides the delete panel, sends it behind other
			// controls and clears the open flag.
			this.OnSysDelete(1);
			_delete_Panel.Visible = false;
			_delete_Panel.SendToBack();
			_openDeletePanel = false;
		}

		private void _delete_Panel_AllDeleteClick(object sender, EventArgs e)
		{
            // A DeletePanel_AllDelete_Click subscriber replaces the default OnSysAllDelete call
            // rather than running alongside it. The panel is closed in both cases.
            if (DeletePanel_AllDelete_Click != null)
            {
                DeletePanel_AllDelete_Click(this, new EventArgs());
            }
            else
            {
                this.OnSysAllDelete(1);
            }
			_delete_Panel.Visible = false;
			_delete_Panel.SendToBack();
			_openDeletePanel = false;
		}

		private void ComponyInfo_Change(object sender, EventArgs e)
        {
            // The company, 기수 and year labels are laid out left to right from x 29 with 7-pixel
            // gaps. Each is centred vertically using lbTitle's height, so a 30-pixel area with a
            // 14-pixel title gives y 8.
            if (lbCompony != null)
            {
                lbCompony.Location = new Point(29, (_panel_기수_창_제어영역_Height - lbTitle.Height) / 2);
            }

            if (lbGisu != null)
            {
                lbGisu.Location = new Point(lbCompony.Right + 7, (_panel_기수_창_제어영역_Height - lbTitle.Height) / 2);
            }

            if (lbYear != null)
            {
                lbYear.Location = new Point(lbGisu.Right + 7, (_panel_기수_창_제어영역_Height - lbTitle.Height) / 2);
            }
        }        
        

        private void Calculator_Click(object sender, EventArgs e)
        {
            this.ExecuteAutomaticCalculator();
        }

        /// <summary>
        /// Each call creates a new Bitmap, so every panel that uses it owns its own image instance.
        /// </summary>
        private Image ImageManager(IMAGELLIST name)
        {
            // Every name gets a blank 16x16 image, like the placeholder MelraliaGraphics gives for
            // its images.
            return new Bitmap(16, 16);
        }

        private void InitializePanel()
        {
            // In dialog style no header panels are built.
            if (m_ShowDialogStyle) return;

            // Builds four panels. The header spans the top and the common button area sits
            // directly below it, both anchored left and right. The help and window-control areas
            // sit inside the header, anchored right.
            panel_기수_창_제어영역 = new Panel();
            panel_공동버튼영역 = new Panel();
            panel_도움말_버튼영역 = new Panel();
            panel_창제어관련_버튼영역 = new Panel();

            Panel header = panel_기수_창_제어영역;
            header.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            header.Location = new Point(0, 0);
            header.Margin = new Padding(0);
            header.Name = "panel_기수_창_제어영역";
            header.Size = new Size(panel_Header.Width, _panel_기수_창_제어영역_Height);
            header.BackgroundImage = ImageManager(IMAGELLIST.panel_기수_창_제어영역);
            header.MouseDown += new MouseEventHandler(panel_기수_창_제어영역_MouseDown);
            header.MouseMove += new MouseEventHandler(panel_기수_창_제어영역_MouseMove);
            header.MouseDoubleClick += new MouseEventHandler(panel_기수_창_제어영역_MouseDoubleClick);

            Panel commonButtons = panel_공동버튼영역;
            commonButtons.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            commonButtons.Location = new Point(0, _panel_기수_창_제어영역_Height);
            commonButtons.Margin = new Padding(0);
            commonButtons.Name = "panel_공동버튼영역";
            commonButtons.Size = new Size(1016, _panel_공동버튼영역_Height);
            commonButtons.BackgroundImage = ImageManager(IMAGELLIST.panel_공동버튼영역);

            Panel windowButtons = panel_창제어관련_버튼영역;
            windowButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The window-control area is right-aligned 4 pixels from the header's right edge. The
            // help area starts 102 pixels from that edge, for example at x 914 when the header is
            // 1016 wide.
            windowButtons.Location = new Point(header.Size.Width - _panel_창제어관련_버튼영역_Width - 4, 0);
            windowButtons.Margin = new Padding(0);
            windowButtons.Name = "panel_창제어관련_버튼영역";
            windowButtons.Size = new Size(_panel_창제어관련_버튼영역_Width, _panel_기수_창_제어영역_Height);
            windowButtons.BackgroundImage = ImageManager(IMAGELLIST.panel_창제어관련_버튼영역);

            Panel helpButtons = panel_도움말_버튼영역;
            helpButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            helpButtons.BackgroundImage = ImageManager(IMAGELLIST.panel_도움말_버튼영역);
            helpButtons.Location = new Point(header.Size.Width - 72 - 30, 0);
            helpButtons.Margin = new Padding(0);
            helpButtons.Name = "도움말_버튼영역";
            helpButtons.Size = new Size(_panel_도움말_버튼영역_Width, _panel_기수_창_제어영역_Height);

            // Child panels are added to the header before the header is added to panel_Header.
            header.Controls.Add(helpButtons);
            header.Controls.Add(windowButtons);
            panel_Header.Controls.Add(commonButtons);
            panel_Header.Controls.Add(header);
        }

        /// <summary>
        /// Appends one timestamped line to an hourly file named yyyyMMdd_HH.txt in the log folder
        /// under the startup path. It writes only when that folder already exists and never creates
        /// it. Any exception is swallowed.
        /// </summary>
        private void WriteLog(string strMessage)
        {
            // Skips the call when the same message would carry the same millisecond timestamp as
            // the last line written. The same message in a later millisecond is written again.
            if (PreStrMessage == String.Format("[ {0} ]    {1}", DateTime.Now.ToString("HH:mm:ss fff"), strMessage))
                return;

            string strLogFullLine = "";
            string strLogFileName = String.Format("{0}.txt", DateTime.Now.ToString("yyyyMMdd_HH"));
            string strLogFileFullName = "";
            string strLogFilePath = "";

            try
            {
                strLogFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "log");

                strLogFileFullName = Path.Combine(strLogFilePath, strLogFileName);

                if (Directory.Exists(strLogFilePath))
                {
                    using (StreamWriter wr = new StreamWriter(strLogFileFullName, true))
                    {
                        PreStrMessage = strLogFullLine = String.Format("[ {0} ]    {1}", DateTime.Now.ToString("HH:mm:ss fff"), strMessage);
                        wr.WriteLine(strLogFullLine);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 읽기전용 AuthInfo.
        /// <para></para>
        /// ready only AuthInfo
        /// </summary>
        [Browsable(false)]
		protected I권한 AuthInfo
		{
			// Throws the same exception as MessageResources when BusinessObjects or the 권한 entry
			// is missing. Otherwise it returns that entry cast to I권한.
			get
			{
				if (BusinessObjects == null || BusinessObjects["Object.권한@Object.BusinessContext.dll"] == null)
                    throw new Melralia.Exceptions.ApplicationException("'BusinessObjects' 객체가 존재하지 않습니다." + "\r\n" + "비즈니스 항목의 생성시에는 아직 이 객체가 존재하지 않습니다.");
                return (I권한)BusinessObjects["Object.권한@Object.BusinessContext.dll"];
			}
		}

        /// <summary>
        /// 읽기전용 UserInfo.
        /// <para></para>
        /// ready only UserInfo.
        /// </summary>
        [Browsable(false)]
        protected I사용자 UserInfo
		{
			// Same rule as AuthInfo, but for the 사용자 entry cast to I사용자.
			get
			{
				if (BusinessObjects == null || BusinessObjects["Object.사용자@Object.BusinessContext.dll"] == null)
                    throw new Melralia.Exceptions.ApplicationException("'BusinessObjects' 객체가 존재하지 않습니다." + "\r\n" + "비즈니스 항목의 생성시에는 아직 이 객체가 존재하지 않습니다.");
                return (I사용자)BusinessObjects["Object.사용자@Object.BusinessContext.dll"];
			}
		}

        /// <summary>
        /// 읽기전용 EnvInfo.
        /// <para></para>
        /// ready only EnvInfo.
        /// </summary>
        [Browsable(false)]
		protected I환경설정 EnvInfo
		{
			get
			{
                // Module IDs FW, FL and FD read the 환경설정_원천 entry, and every other module reads
                // 환경설정_회계. Both paths throw when their entry is missing.
                if (this.WorkspaceContext.Business.ModuleID == "FW" || this.WorkspaceContext.Business.ModuleID == "FL" || this.WorkspaceContext.Business.ModuleID == "FD")
                {
                    if (BusinessObjects == null || BusinessObjects["Object.환경설정_원천@Object.BusinessContext.dll"] == null)
                        throw new Melralia.Exceptions.ApplicationException("'BusinessObjects' 객체가 존재하지 않습니다." + "\r\n" + "비즈니스 항목의 생성시에는 아직 이 객체가 존재하지 않습니다.");
                    return (I환경설정)BusinessObjects["Object.환경설정_원천@Object.BusinessContext.dll"];
                }
                else
                {
                    if (BusinessObjects == null || BusinessObjects["Object.환경설정_회계@Object.BusinessContext.dll"] == null)
                        throw new Melralia.Exceptions.ApplicationException("'BusinessObjects' 객체가 존재하지 않습니다." + "\r\n" + "비즈니스 항목의 생성시에는 아직 이 객체가 존재하지 않습니다.");
                    return (I환경설정)BusinessObjects["Object.환경설정_회계@Object.BusinessContext.dll"];
                }
			}
		}

        /// <summary>
        /// 읽기전용 CompInfo.
        /// <para></para>
        /// ready only CompInfo.
        /// </summary>
        [Browsable(false)]
		protected I회사 CompInfo
		{
			// Same rule as AuthInfo, but for the 회사 entry cast to I회사.
			get
			{
				if (this.BusinessObjects == null || this.BusinessObjects["Object.회사@Object.BusinessContext.dll"] == null)
                    throw new Melralia.Exceptions.ApplicationException("'BusinessObjects' 객체가 존재하지 않습니다." + "\r\n" + "비즈니스 항목의 생성시에는 아직 이 객체가 존재하지 않습니다.");
                return (I회사)this.BusinessObjects["Object.회사@Object.BusinessContext.dll"];
			}
		}

        [DescriptionAttribute("메뉴명(타이틀)을 설정합니다.")]
        [CategoryAttribute("_DzForm")]
        [Browsable(false)]
		public string _DzTitle
		{
			set
			{
				// With lbTitle present, the value sets the form Text and the label, and lbCompInfo
				// moves 5 pixels right of the title. The title field is stored in both cases.
				if (lbTitle != null)
				{
					Text = value;
					lbTitle.Text = value;
                    lbCompInfo.Left = lbTitle.Right + 5;
					title = value;
				}
				else
				{
					title = value;
				}
			}
			get
			{
				// Reading has a side effect: the form Text is copied into lbTitle and the title
				// field.
				if (lbTitle != null)
				{
					title = lbTitle.Text = this.Text;
				}
				else
				{
					title = this.Text;
				}
				return title; 
			}
		}

        [DefaultValue(false)]
        [CategoryAttribute("_DzForm"), Description("기능모음 버튼의 Enable 을 설정합니다.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool 기능모음_Enable
        {
            set
            {
                // Passes straight through to the enabled state of _기능모음버튼, with no field of its
                // own.
                this._기능모음버튼.Enabled = value;
            }
            get
            {
                return this._기능모음버튼.Enabled;
            }
        }

        [Browsable(false)]
		public string ExcutePath
		{
			get
			{
				// Falls back to AppDomain.CurrentDomain.BaseDirectory when the cached path is null
				// or empty, and keeps the result for later reads.
				if (m_strExcutePath == null || m_strExcutePath == string.Empty)
					m_strExcutePath = AppDomain.CurrentDomain.BaseDirectory;
				return m_strExcutePath;
			}
		}

        /// <summary>
        /// eHappy URL.
        /// <para></para>
        /// eHappy URL.
        /// </summary>
        [Browsable(false)]
        public string HappyURL
        {
            set
            {
                // A null value is stored as an empty string, so the getter never returns null.
                _HappyURL = value == null ? "" : value;
            }
            get
            {
                return _HappyURL;
            }
        }

        /// <summary>
        /// UX_know URL.
        /// </summary>
        [Browsable(false)]
        public string KnowURL
        {
            set
            {
                // A null value is stored as an empty string, as with HappyURL.
                _KnowURL = value == null ? "" : value;
            }
            get
            {
                return _KnowURL;
            }
        }

		/// <summary>
		/// 권한
		/// </summary>
        [DescriptionAttribute("권한 Text를 연결합니다."), CategoryAttribute("_DzStatusStrip")]
		public string SS_Athority
		{
			// Reading copies the status strip value into m_SS_Athority, and writing sets both. The
			// SS_Text and SS_MsgOrMsgAdmin properties below follow the same pattern.
			get{return m_SS_Athority = this.dzStatusStrip1.SS_Athority;}
			set{this.dzStatusStrip1.SS_Athority = m_SS_Athority = value;}
		}

		/// <summary>
		/// 현재 표시되는 text
		/// </summary>
        [CategoryAttribute("_DzStatusStrip"), DescriptionAttribute("StatusStrip.Text를 연결합니다.")]
		public string SS_Text
		{
			get{return m_SS_Text = this.dzStatusStrip1.Text;}
			set{this.dzStatusStrip1.Text = m_SS_Text = value;}
		}
		
		/// <summary>
		/// The current spmsgoradmin.
		/// </summary>
		[CategoryAttribute("_DzStatusStrip"),DescriptionAttribute("Message는 Message Text만.. MessageAdmin는 Message Text와 Admin Text를 모두 보여줍니다."), DefaultValue(SpMsgOrMsgAdmin.Message)]
		public SpMsgOrMsgAdmin SS_MsgOrMsgAdmin
		{
			get{return m_SS_MsgOrMsgAdmin = this.dzStatusStrip1.SS_MsgOrMsgAdmin;}
			set{this.dzStatusStrip1.SS_MsgOrMsgAdmin = m_SS_MsgOrMsgAdmin=value;}
		}
	}

		
}

/*
 * Base form for the module's screens. OnLoad runs the base handler, seeds the static
 * GlobalWorkspaceContext from this form's WorkspaceContext when none is set, then calls
 * OnInitializeControl, OnInitializeData and OnInitializeToolbar in that order. OnShown then calls
 * OnInitializeFocus. The class also offers lazily created splash and progress windows parented to
 * the hosting form, properties that load business objects or a per-business XML settings file, and
 * an execute mode read from the repository. ModuleType and GlobalWorkspaceContext are static, so a
 * value set through one form is seen by every form.
 */
using System;
using System.Windows.Forms;
using Melralia.BravoVex.SuperBook.Configuration;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	public class SuperBookFormBase : Melralia.BravoVex.Windows.Forms.FormBase
	{
		#region [	속성							]
		/// <summary>
		/// Static: setting ModuleType on any instance changes it for all forms, including which
		/// colours SuperBookDialogBase paints.
		/// </summary>
		private static ModuleType moduleType = ModuleType.SPBB;
		private Melralia.Common.Windows.Forms.SbSplashBar splashWindow = null;
		private	Melralia.Common.Windows.Forms.SbProgressBar progressWindow = null;
		/// <summary>
		/// These flags record whether a Create method has run since the last Close. SplashMessage
		/// and the Progress setters set them to true even without a Show call, and only SplashClose
		/// or ProgressClose sets them back to false.
		/// </summary>
		private bool isSplashVisible = false;
		private bool isProgressVisible = false;
		#endregion

		#region [	시스템 코드 영역				]
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region [	생성자, 초기화					]
		public SuperBookFormBase()
		{
			// 윈도우 디자이너 지원에 필요합니다.
			this.InitializeComponent();
		}
		#endregion

		#region [	Splash(글로벌 함수)				]
        /// <summary>
        /// One SbSplashBar is kept per form and reused. Its Parent is reassigned on every call:
        /// ParentForm when this form is hosted inside another, otherwise this form.
        /// </summary>
        private void CreateSplashWindows()
        {
            if (null == this.splashWindow)
            {
                this.splashWindow = new Melralia.Common.Windows.Forms.SbSplashBar();
            }

            if (ParentForm == null)
            {
                this.splashWindow.Parent = this;
            }
            else
            {
                this.splashWindow.Parent = this.ParentForm;
            }

            this.isSplashVisible = true;
        }

        protected void SplashShow()
        {
            CreateSplashWindows();

            this.splashWindow.Show("요청을 처리 중 입니다. 잠시만 기다려 주십시오.");
        }

        protected void SplashShow(string message)
        {
            CreateSplashWindows();

            this.splashWindow.Show(message);
        }

        protected void SplashMessage(string message)
        {
            CreateSplashWindows();

            this.splashWindow.Message = message;
        }

        public bool IsSplashVisible
        {
            get
            {
                return this.isSplashVisible;
            }
        }

        /// <summary>
        /// This can be called when no splash was ever created, and then it only clears the flag.
        /// The field keeps the closed window, and the next CreateSplashWindows reuses that object.
        /// </summary>
        protected void SplashClose()
        {
            if (this.splashWindow != null)
            {
                this.splashWindow.Visible = false;
                this.splashWindow.Close();
            }

            this.isSplashVisible = false;
        }
        #endregion

        #region [	Progress(글로벌 함수)				]
        /// <summary>
        /// Works like CreateSplashWindows, but with an SbProgressBar.
        /// </summary>
        private void CreateProgressWindows()
        {
            if (null == this.progressWindow)
            {
                this.progressWindow = new Melralia.Common.Windows.Forms.SbProgressBar();
            }

            if (ParentForm == null)
            {
                this.progressWindow.Parent = this;
            }
            else
            {
                this.progressWindow.Parent = this.ParentForm;
            }

            this.isProgressVisible = true;
        }

        /// <summary>
        /// totalCount is passed to the bar. ProgressCompletedCount later reports progress against
        /// it.
        /// </summary>
        protected void ProgressShow(string title, string message, int totalCount)
        {
            CreateProgressWindows();

            this.progressWindow.Show(title, message, totalCount);
        }

        protected void ProgressTitle(string title)
        {
            CreateProgressWindows();

            this.progressWindow.Title = title;
        }

        protected void ProgressMessage(string message)
        {
            CreateProgressWindows();

            this.progressWindow.Message = message;
        }

        protected void ProgressCompletedCount(int completedCount)
        {
            CreateProgressWindows();

            this.progressWindow.CompletedCount = completedCount;
        }

        public bool IsProgressVisible
        {
            get
            {
                return this.isProgressVisible;
            }
        }

        protected void ProgressClose()
        {
            if (this.progressWindow != null)
            {
                this.progressWindow.Visible = false;
                this.progressWindow.Close();
            }

            this.isProgressVisible = false;
        }
        #endregion

		#region [	OnInitializeXXX 구현부			]
		/// <summary>
		/// These are empty hooks. OnLoad calls OnInitializeControl, OnInitializeData and
		/// OnInitializeToolbar in that order, and OnShown calls OnInitializeFocus last.
		/// </summary>
		protected virtual void OnInitializeControl()
		{
			
		}

		protected virtual void OnInitializeData()
		{
			
		}

        protected virtual void OnInitializeFocus()
        {
        }

        protected virtual void OnInitializeToolbar()
        {
        }
		
		/// <summary>
		/// Returning false makes SuperBookDialogBase.ShowContextMenu show nothing. The default true
		/// lets the built menu through.
		/// </summary>
		protected virtual bool OnSetContextMenu(Melralia.Fuzzy.Windows.UI.UIElements.DzSbContextMenuStrip menu,Control actionControl)
		{
			return true;
		}
		
		#endregion

        #region [	속성											]
        public Melralia.BravoVex.SuperBook.Business.ModuleType ModuleType
        {
            get
            {
                return moduleType;
            }
            set
            {
                moduleType = value;
            }
        }
        
        /// <summary>
        /// Every read goes to the repository. A missing path or "Mode" item is created with "1", so
        /// the first read on a fresh install yields (ExecuteMode)1. A stored value that is not an
        /// integer makes int.Parse throw.
        /// </summary>
        public ExecuteMode ExecuteMode
        {
            get
            {
                if (false == Melralia.BravoVex.Windows.Forms.Repository.IsExistPath("Melralia/Digital/Install/SuperBook"))
                {
                    Melralia.BravoVex.Windows.Forms.Repository.CreatePath("Melralia/Digital/Install/SuperBook");
                }

                if (false == Melralia.BravoVex.Windows.Forms.Repository.IsExistItem("Melralia/Digital/Install/SuperBook", "Mode"))
                {
                    Melralia.BravoVex.Windows.Forms.Repository.CreateItem("Melralia/Digital/Install/SuperBook", "Mode");
                    Melralia.BravoVex.Windows.Forms.Repository.SetItemValue("Melralia/Digital/Install/SuperBook", "Mode", "1");
                }

                int value = int.Parse(Melralia.BravoVex.Windows.Forms.Repository.GetItemValue("Melralia/Digital/Install/SuperBook", "Mode"));

                return (ExecuteMode)value;
            }
        }
        #endregion

        #region [	글로벌 함수						]
        /// <summary>
        /// Returns the focused control, or null when no window has focus or no control owns that
        /// handle. FromChildHandle catches handles that belong to a child window of a control. When
        /// the focused control's parent is an SbFlexGrid or a subclass of it, the grid is returned
        /// instead of the inner control.
        /// </summary>
        public Control GetFocusControl()
        {
            int nHandle = Melralia.Framework.Win32.User32.GetFocus();

            if (nHandle != 0)
            {
                Control control = Control.FromHandle((IntPtr)nHandle);

                if (control == null)
                {
                    control = Control.FromChildHandle((IntPtr)nHandle);
                }

                if (control != null && control.Parent != null &&
                    control.Parent is Melralia.Framework.Windows.UI.Containers.FlexGrids.SbFlexGrid)
                {
                    return control.Parent;
                }
                else
                {
                    return control;
                }
            }

            return null;
        }
        #endregion

        #region [ 환경설정_회계]
        /// <summary>
        /// Each read loads a new business object with a fresh clone of GlobalWorkspaceContext, so
        /// GlobalWorkspaceContext must be non-null first; otherwise the Clone call fails.
        /// </summary>
        protected Melralia.Interface.Business.Object.I환경설정_회계 회계환경설정
        {
            get
            {
                Melralia.Interface.Business.Object.I환경설정_회계 업무폼 = (Melralia.Interface.Business.Object.I환경설정_회계)Melralia.Fuzzy.Framework.FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(this,
                    "Object.환경설정_회계",
                    GlobalWorkspaceContext.Clone(),
                    "OBJECT.BusinessContext.dll");

                return (Melralia.Interface.Business.Object.I환경설정_회계)업무폼;
            }
        }
        #endregion 환경설정_회계 끝

        #region [ GlobalWorkspaceContext ]
        private static Melralia.Interface.Business.IWorkspaceContext globalWorkspaceContext = null;
        /// <summary>
        /// The getter falls back to SuperBookFormBase2's context while this class's own field is
        /// null, but the setter writes only this class's field. While that fallback is non-null,
        /// the null check in OnLoad does not seed the field.
        /// </summary>
        public static Melralia.Interface.Business.IWorkspaceContext GlobalWorkspaceContext
        {
            get
            {
                if (globalWorkspaceContext == null && NewDesign.SuperBookFormBase2.GlobalWorkspaceContext != null)
                {
                    return Melralia.BravoVex.SuperBook.Business.NewDesign.SuperBookFormBase2.GlobalWorkspaceContext;
                }

                return globalWorkspaceContext;
            }
            set
            {
                globalWorkspaceContext = value;
            }
        }
        #endregion

        #region [	회사정보 오브젝트 호출을 위한 속성	]
        /// <summary>
        /// This uses the same pattern as the accounting settings above: a new object and a new
        /// context clone on every read.
        /// </summary>
        protected Melralia.Interface.Business.Object.I회사 회사
        {
            get
            {
                Melralia.Interface.Business.Object.I회사 업무폼 = (Melralia.Interface.Business.Object.I회사)Melralia.Fuzzy.Framework.FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(this,
                    "Object.회사",
                    GlobalWorkspaceContext.Clone(),
                    "OBJECT.BusinessContext.dll");

                return (Melralia.Interface.Business.Object.I회사)업무폼;
            }
        }
        #endregion

        #region [	업무설정정보 ]

        public string BusinessID = string.Empty;
        public string BusinessName = string.Empty;

        private Melralia.BravoVex.SuperBook.Configuration.BusinessSetting formConfiguration;
        /// <summary>
        /// Returns null in design mode, otherwise the cached setting after the first read. The file
        /// is Config\Isolation\&lt;BusinessID&gt;.xml under the application base directory; for
        /// BusinessID "A01" that is BaseDirectory\Config\Isolation\A01.xml. The folder is created
        /// if missing. When the file does not exist, a new setting is returned holding only
        /// FileName and Name, and nothing is written here.
        /// </summary>
        public Melralia.BravoVex.SuperBook.Configuration.BusinessSetting 비지니스설정
        {
            get
            {
                //디자이너모드에서는 설정을 읽을 수 없습니다.
                if (this.DesignMode)
                    return null;

                if (this.formConfiguration == null)
                {
                    string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config\\Isolation\\" + this.WorkspaceContext.Business.BusinessID + ".xml");

                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filePath)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath));
                    }

                    if (System.IO.File.Exists(filePath))
                    {
                        this.formConfiguration = BusinessSetting.Read(filePath);
                    }
                    else
                    {
                        this.formConfiguration = new BusinessSetting();

                        formConfiguration.FileName = filePath;

                        formConfiguration.Name = this.WorkspaceContext.Business.BusinessName;
                    }
                }

                return this.formConfiguration;
            }
            set
            {
                this.formConfiguration = value;
            }
        }
        #endregion

		#region [	화면이벤트 처리부				]
        /// <summary>
        /// base.OnLoad runs first, so a derived OnLoad such as SuperBookDialogBase's has already
        /// set WorkspaceContext before it is cloned into GlobalWorkspaceContext and before the
        /// hooks run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
                       
            if (GlobalWorkspaceContext == null && WorkspaceContext != null)
            {
                GlobalWorkspaceContext = WorkspaceContext.Clone();
            }

            OnInitializeControl();

			OnInitializeData();

			OnInitializeToolbar();
        }
		
		/// <summary>
		/// Focus is set only after the form is shown, because a control can take focus only once it
		/// is visible.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			OnInitializeFocus();
		}


		#endregion
        #region [ 컴포넌트 디자이너에서 생성한 코드 ]
		/// <summary>
		/// KeyPreview lets the form receive key events before the focused control does.
		/// </summary>
		private void InitializeComponent(){
            this.SuspendLayout();
            // 
            // SuperBookFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.KeyPreview = true;
            this.Name = "SuperBookFormBase";
            this.Text = "SuperBookFormBase";
            this.ResumeLayout(false);

		}
		#endregion
	}
}

namespace Melralia.BravoVex.SuperBook.Business.NewDesign
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using System.ComponentModel;

	using Melralia.BravoVex.SuperBook.Business;
	using Melralia.BravoVex.SuperBook.Business.Views;
	using Melralia.Fuzzy.Windows.UI.UIElements;
	using Melralia.Common.Windows.Forms;
    using Melralia.Interface.Business;
    using Melralia.Interface.Business.Object;
    using Melralia.Framework.Win32;
    using Melralia.Framework.Windows.UI.Containers.FlexGrids;
    using Melralia.BravoVex.SuperBook.Configuration;
    using Melralia.BravoVex.Windows.Forms;
    using Melralia.Fuzzy.Framework;
    using System.IO;
    using ButtonState = Melralia.BravoVex.SuperBook.Business.NewDesign.Controls.ButtonState;


    /// <summary>
    /// 개편된 버전의 프레임 폼으로 Form(System.Windows.Forms.Form) 을 상속받고, SuperBook UI 일부와 결합된 내용을 제공합니다.
    /// </summary>
    public class SuperBookFormBase2 : FormBase
    {
        /// <summary>
        /// 스케쥴러 폴더명
        /// </summary>
        public static readonly string SCHEDULER_FOLDER_NAME = "SBookScheduler";

        /// <summary>
        /// 회계 환경설정 
        /// </summary>
        static I환경설정_회계 p회계환경설정 = null;

        /// <summary>
        /// 회사 
        /// </summary>
        static I회사 p회사 = null;

        /// <summary>
        /// 전역 워크스페이스 컨텍스트:로그인 사용자의 컨텍스트
        /// </summary>
        static IWorkspaceContext pGlobalWorkspaceContext = null;

        /// <summary>
        /// 컴퍼넌트
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposing 처리
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 컴퍼넌트 초기화
        /// </summary>
        private void InitializeComponent()
        {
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

        /// <summary>
        /// 신규프로그램 사용시 주요기능 안내 기능 사용 유무
        /// </summary>
        public bool 신규주요기능안내 { get { return true; } }

        /// <summary>
        /// 생성자
        /// </summary>
        public SuperBookFormBase2()
        {
            // The ButtonStates are created here so SetToolbarProperty always has a state to update
            // for the six known types.
            InitializeComponent();
            코드도움 = new ButtonState();
            삭제 = new ButtonState();
            인쇄 = new ButtonState();
            조건검색 = new ButtonState();
            조회 = new ButtonState();
            종료 = new ButtonState();
            // Double buffering reduces flicker when the overlays are drawn over this form.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// BusinessID
        /// </summary>
        public string BusinessID = string.Empty;

        /// <summary>
        /// BusinessName
        /// </summary>
        public string BusinessName = string.Empty;

        /// <summary>
        /// 스플래쉬 윈도우를 생성
        /// </summary>
        private void CreateSplashWindows()
        {
            // One splash bar is created per form and reused by every later show or message call.
            if (null == splashWindow)
            {
                splashWindow = new SbSplashBar();
            }
            // When this form is hosted inside another form, the overlay is parented to that form
            // so it covers the whole container.
            if (this.ParentForm == null)
            {
                splashWindow.Parent = this;
            }
            else
            {
                splashWindow.Parent = this.ParentForm;
            }
            // The flag is set by every call that goes through here, including SplashMessage, not
            // only by SplashShow.
            isSplashVisible = true;
        }

        /// <summary>
        /// 스플래쉬 윈도우를 보이기
        /// </summary>
        protected void SplashShow()
        {
            this.CreateSplashWindows();
            splashWindow.Show("요청을 처리 중 입니다. 잠시만 기다려 주십시오.");
        }

        /// <summary>
        /// 스플래쉬 윈도우를 보이기
        /// </summary>
        protected void SplashShow(string message)
        {
            this.CreateSplashWindows();
            splashWindow.Show(message);
        }

        /// <summary>
        /// 스플래쉬 윈도우를 메시지 변경
        /// </summary>
        protected void SplashMessage(string message)
        {
            this.CreateSplashWindows();
            splashWindow.Message = message;
        }

        /// <summary>
        /// 스플래쉬 윈도우 보이기 여부
        /// </summary>
        public bool IsSplashVisible
        {
            get
            {
                return this.isSplashVisible;
            }
        }

        /// <summary>
        /// 스플래쉬 윈도우를 닫기
        /// </summary>
        protected void SplashClose()
        {
            // The bar is hidden before Close. The reference is kept and reused by the next show.
            if (null != splashWindow)
            {
                splashWindow.Visible = false;
                splashWindow.Close();
            }
            // Cleared even when no splash bar was ever created.
            isSplashVisible = false;
        }

        /// <summary>
        /// 프로그레스바 생성
        /// </summary>
        private void CreateProgressWindows()
        {
            // One progress bar is created per form and reused. Title, message and count changes
            // all go through here.
            if (null == progressWindow)
            {
                progressWindow = new SbProgressBar();
            }
            // Same parenting rule as the splash bar, so the progress bar covers the hosting form.
            if (this.ParentForm == null)
            {
                progressWindow.Parent = this;
            }
            else
            {
                progressWindow.Parent = this.ParentForm;
            }
            isProgressVisible = true;
        }

        /// <summary>
        /// 프로그레스바 시작
        /// </summary>
        protected void ProgressShow(string title, string message, int totalCount)
        {
            this.CreateProgressWindows();

            // totalCount is the total against which CompletedCount is reported.
            progressWindow.Show(title, message, totalCount);
        }

        /// <summary>
        /// 진행 중 title 변경
        /// </summary>
        protected void ProgressTitle(string title)
        {
            this.CreateProgressWindows();

            progressWindow.Title = title;
        }

        /// <summary>
        /// 진행 중 message 변경
        /// </summary>
        protected void ProgressMessage(string message)
        {
            this.CreateProgressWindows();

            progressWindow.Message = message;
        }

        /// <summary>
        /// 진행 중 진행된 count 수 변경
        /// </summary>
        protected void ProgressCompletedCount(int completedCount)
        {
            this.CreateProgressWindows();

            progressWindow.CompletedCount = completedCount;
        }

        /// <summary>
        /// 프로그레스바 보이기 여부
        /// </summary>
        public bool IsProgressVisible
        {
            get
            {
                return this.isProgressVisible;
            }
        }

        /// <summary>
        /// 프로그레스바를 닫기
        /// </summary>
        protected void ProgressClose()
        {
            // Hidden before Close. The reference is kept for the next ProgressShow.
            if (null != progressWindow)
            {
                progressWindow.Visible = false;
                progressWindow.Close();
            }
            // Cleared even when no progress bar was ever created.
            isProgressVisible = false;
        }

        /// <summary>
        /// 제어정보를 초기화 하는 함수
        /// </summary>
        protected virtual void OnInitializeControl() { }

        /// <summary>
        /// 데이타 정보를 초기화 하는 함수
        /// </summary>
        protected virtual void OnInitializeData() { }

        /// <summary>
        /// 포커스 정보를 초기화 하는 함수
        /// </summary>
        protected virtual void OnInitializeFocus() { }

        /// <summary>
        /// 툴바 정보를 초기화 하는 함수
        /// </summary>
        protected virtual void OnInitializeToolbar() { }

        /// <summary>
        /// 적용 컨텍스트 메뉴를 초기화 하는 함수
        /// </summary>
        protected virtual bool OnSetContextMenu(DzSbContextMenuStrip menu, Control actionControl) { return true; }

        /// <summary>
        /// 폼 툴바의 코드도움 키
        /// </summary>
        public ButtonState 코드도움 { get; set; }

        /// <summary>
        /// 폼 툴바의 삭제 키
        /// </summary>
        public ButtonState 삭제 { get; set; }

        /// <summary>
        /// 폼 툴바의 인쇄 키
        /// </summary>
        public ButtonState 인쇄 { get; set; }

        /// <summary>
        /// 폼 툴바의 조건검색 키
        /// </summary>
        public ButtonState 조건검색 { get; set; }

        /// <summary>
        /// 폼 툴바의 조회 키
        /// </summary>
        public ButtonState 조회 { get; set; }

        /// <summary>
        /// 폼 툴바의 종료 키
        /// </summary>
        public ButtonState 종료 { get; set; }

        /// <summary>
        /// 폼 툴바의 속성을 설정한다.
        /// </summary>
        /// <param name="toolbar">툴바 항목</param>
        /// <param name="peoperty">설정 대상</param>
        /// <param name="value">설정 값</param>
        protected void SetToolbarProperty(ToolbarType toolbar, ToolbarProperty peoperty, bool value)
        {
            if (this.Owner != null)
            {
                ((SuperBookViewContainerBase2)this.Owner).SetToolbarProperty(toolbar, peoperty, value);
            }

            // The owner is told first, then this form's own ButtonState copy is updated too. Owner
            // must be a SuperBookViewContainerBase2 or the cast throws InvalidCastException.
            ButtonState state = null;
            // Only these six toolbar types map to a ButtonState. Any other type leaves state null.
            if (toolbar == ToolbarType.삭제) { state = this.삭제; }
            if (toolbar == ToolbarType.코드도움) { state = this.코드도움; }
            if (toolbar == ToolbarType.인쇄) { state = this.인쇄; }
            if (toolbar == ToolbarType.조건검색) { state = this.조건검색; }
            if (toolbar == ToolbarType.조회) { state = this.조회; }
            if (toolbar == ToolbarType.종료) { state = this.종료; }

            if (state == null)
            {
                return;
            }

            // Any property other than Visible is treated as Enable.
            if (peoperty == ToolbarProperty.Visible)
            {
                state.Visible = value;
            }
            else
            {
                state.Enable = value;
            }
        }

        /// <summary>
        /// 실행 모드 설정
        /// </summary>
        public ExecuteMode ExecuteMode
        {
            get
            {
                // Reading this property writes to the repository: on first use it creates the path
                // and a Mode item defaulting to "1".
                if (!Repository.IsExistPath("Melralia/Digital/Install/SuperBook"))
                {
                    Repository.CreatePath("Melralia/Digital/Install/SuperBook");
                }

                if (!Repository.IsExistItem("Melralia/Digital/Install/SuperBook", "Mode"))
                {
                    Repository.CreateItem("Melralia/Digital/Install/SuperBook", "Mode");
                    Repository.SetItemValue("Melralia/Digital/Install/SuperBook", "Mode", "1");
                }

                // A stored value that is not an integer makes Int32.Parse throw FormatException.
                // Any integer is cast, even one with no matching ExecuteMode member.
                int nMode = Int32.Parse(Repository.GetItemValue("Melralia/Digital/Install/SuperBook", "Mode"));
                return (ExecuteMode)nMode;
            }
        }

        /// <summary>
        /// 포커스가 가진 컨트롤을 가져온다
        /// </summary>
        /// <returns></returns>
        public Control GetFocusControl()
        {
            // GetFocus returns 0 when no window in this thread has focus, and then null is
            // returned.
            int handle = User32.GetFocus();
            if (handle != 0)
            {
                Control control = Control.FromHandle((IntPtr)handle);

                // FromHandle finds only windows that are Controls themselves. FromChildHandle
                // walks up the parent chain to the nearest owning Control.
                if (control == null)
                    control = Control.FromChildHandle((IntPtr)handle);

                // An editor inside an SbFlexGrid is reported as the grid, so callers see the grid
                // rather than its in-cell editor.
                if (control != null && control.Parent != null && control.Parent is SbFlexGrid)
                    return control.Parent;

                return control;
            }
            return null;
        }

        /// <summary>
        /// 회계 환경설정 주제를 반환한다.
        /// </summary>
        protected I환경설정_회계 회계환경설정
        {
            get
            {
                // A new object is loaded on every read. GlobalWorkspaceContext must already be
                // set, normally by OnLoad, or Clone throws NullReferenceException.
                p회계환경설정 = (I환경설정_회계)FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(this, "Object.환경설정_회계", SuperBookFormBase2.GlobalWorkspaceContext.Clone(), "OBJECT.BusinessContext.dll");
                return p회계환경설정;
            }
        }

        /// <summary>
        /// 로그인 사용자의 컨텍스트
        /// </summary>
        public static IWorkspaceContext GlobalWorkspaceContext
        {
            get { return pGlobalWorkspaceContext; }
            set
            {
                // Changing the login context drops the cached company and accounting objects so
                // none loaded for the previous context remain.
                p회계환경설정 = null;
                p회사 = null;
                pGlobalWorkspaceContext = value;
            }
        }


        /// <summary>
        /// 회사 객체 생성하여 리턴
        /// </summary>
        protected I회사 회사
        {
            get
            {
                // Like the accounting settings, this loads on every read and needs
                // GlobalWorkspaceContext set.
                p회사 = (I회사)FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(this, "Object.회사", SuperBookFormBase2.GlobalWorkspaceContext.Clone(), "OBJECT.BusinessContext.dll");
                return p회사;
            }
        }

        /// <summary>
        /// 비지니스 설정
        /// </summary>
        public BusinessSetting 비지니스설정
        {
            get
            {
                // Returns null in the designer so design time never touches the file system or
                // WorkspaceContext.
                if (this.DesignMode)
                { return null; }

                // The setting is read once per form instance and cached. The setter replaces the
                // cache.
                if (formConfiguration == null)
                {
                    string fileName = string.Empty;
                    // For BusinessID "A01" this gives <BaseDirectory>\Config\Isolation\A01.xml.
                    fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config\\Isolation\\" + this.WorkspaceContext.Business.BusinessID + ".xml");

                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    }

                    if (File.Exists(fileName))
                    {
                        FileInfo fi = new FileInfo(fileName);
                        // A zero-byte file is deleted and handled like a missing file, with a
                        // fresh setting named after the business. Nothing is written to disk here.
                        if (fi.Length == 0)
                        {
                            fi.Delete();

                            formConfiguration = new BusinessSetting();
                            formConfiguration.FileName = fileName;
                            formConfiguration.Name = this.WorkspaceContext.Business.BusinessName;
                        }
                        else
                        {
                            formConfiguration = BusinessSetting.Read(fileName);
                        }
                    }
                    else
                    {
                        formConfiguration = new BusinessSetting();
                        formConfiguration.FileName = fileName;
                        formConfiguration.Name = this.WorkspaceContext.Business.BusinessName;
                    }
                }
                return formConfiguration;
            }
            set
            {
                formConfiguration = value;
            }
        }

        /// <summary>
        /// Fires OnLoad event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the first form to load with a WorkspaceContext sets the global context. Later
            // forms keep the existing one.
            if (null == GlobalWorkspaceContext && this.WorkspaceContext != null)
                GlobalWorkspaceContext = this.WorkspaceContext.Clone();
            // The hooks run after base.OnLoad has raised Load. Focus comes last so the controls,
            // data and toolbar it may depend on already exist.
            OnInitializeControl();
            OnInitializeData();
            OnInitializeToolbar();
            OnInitializeFocus();
        }

        #region << 멤버 변수 >>
        /// <summary>
        /// 스플래쉬 윈도우
        /// </summary>
        private SbSplashBar splashWindow;

        /// <summary>
        /// 프로그레스 윈도우
        /// </summary>
        private SbProgressBar progressWindow;

        /// <summary>
        /// 스플래쉬 윈도우가 보여지는지 여부
        /// </summary>
        private bool isSplashVisible = false;

        /// <summary>
        /// 프로그레스바가 보여지는지 여부
        /// </summary>
        private bool isProgressVisible = false;

        /// <summary>
        /// 비지니스 설정
        /// </summary>
        private BusinessSetting formConfiguration = null;
        #endregion
    }
}

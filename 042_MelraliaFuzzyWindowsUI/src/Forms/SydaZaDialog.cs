using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Text;

using Melralia.Common.Windows.Forms;

using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interface;
using Melralia.Framework.Windows.Interface.EventArgs;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI;
using Melralia.Framework.Windows.UI.Containers;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Windows.UI.Containers.OneGrid;

using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.UIElements;

using Melralia.Framework.Business.Impl;
using Melralia.Framework.Business.Impl.View;

using Melralia.Interface;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.Object.Resources;
using Melralia.Interface.Business.View;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using Melralia.Interface.Resources;

using Melralia.Digital.SystemRepository;
using Melralia.Digital.Diagnostics;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// DzDialog에 대한 요약 설명입니다.
    /// </summary>
    public class SydaZaDialog : BusinessFormBase
    {
        private const string CONTAINER_ID = "BICT0002";
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_PARENTNOTIFY = 0x0210;
        #region root components
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;
        #endregion
        #region VARIABLES
        /// <summary> 가상파일(메이플) 인지 여부 </summary>
        private bool _isVirtual = false;
        bool _isException = false;

        /// <summary>
        /// 비즈니스 버튼을 자동으로 센터 정렬할지 해당 Flag이다.
        /// </summary>
        private bool _autoCenterButtons = true;

        /// <summary>
        /// 비즈니스 버튼영역의 표시여부를 저장하는 Flag 이다.
        /// </summary>
        private bool _hasButtonArea = false;

        /// <summary>
        /// 타이틀바의 닫기버튼 표시 여부
        /// </summary>
        bool m_bCloseShow = true;
        /// <summary>
        /// 팝업창의 크게 보여주기 버튼의 표시여부
        /// </summary>
        bool m_bLargeShow = false;
        /// <summary>
        /// 팝업창의 작게 보여주기 버튼의 표시여부
        /// </summary>
        bool m_bSmallShow = false;
        /// <summary>
        /// 창의 폼을 보여줄지의 여부 -> 권한에 따라 버튼을 비활성화 시킬수 있다.
        /// </summary>
        bool m_bFormState = true; // App
        /// <summary>
        /// 창을 움직일수 이쓴지를 알려줌
        /// </summary>
        bool m_bMove = true;
        /// <summary>
        /// 그리드에서 마우스의 오른쪽 버튼을 클릭했을대 팝업 메뉴를 보여줌.
        /// </summary>
        bool m_bPopupMenuOnGrid = false;
        /// <summary>
        /// 그리드의 팝업 메뉴에서 계산기를 포함할지 여부
        /// </summary>
        bool m_bAllowCalculator = true;
        /// <summary> Titlebar 표시 여부
        /// </summary>
        [Description("Title Bar를 보여줄지 여부를 지정하거나 가져옵니다"), Category("_Melralia")]
        public bool ShowTitlebar
        {
            get { return _bShowTitlebar; }
            set
            {
                _bShowTitlebar = value;
            }
        }
        bool _bShowTitlebar = true;

        /// <summary>
        /// EAF 적용 여부
        /// </summary>
        bool _isEAF = false;
        /// <summary>
        /// 최고화면표시여부
        /// </summary>
        bool _isMax = false;
        
        System.Drawing.Icon m_Icon = null;
        /// <summary>
        /// 다이얼로그의 로컬데이터를 설정한다.
        /// </summary>
        private SydaZaLocalData m_LocalData = null;
        /// <summary>
        /// 마우스가 다운된 위치 -> 창을 이동시키기 위해
        /// </summary>
        System.Drawing.Point m_mousePoint = Point.Empty;

        private System.Drawing.Region _rgnOldInit = null;
        #endregion

        #region Class for Melralia
        private string m_TItle;
        

        System.Drawing.Image m_CloseImage = null;
        System.Drawing.Image m_LargeImage = null;
        System.Drawing.Image m_SmallImage = null;

        System.Drawing.Image m_CloseImage_over = null;
        System.Drawing.Image m_LargeImage_over = null;
        System.Drawing.Image m_SmallImage_over = null;

        System.Drawing.Image m_CloseImage_click = null;
        System.Drawing.Image m_LargeImage_click = null;
        System.Drawing.Image m_SmallImage_click = null;

        System.Drawing.Image m_CloseImage_disable = null;
        System.Drawing.Image m_LargeImage_disable = null;
        System.Drawing.Image m_SmallImage_disable = null;

        System.Drawing.Image dialogue_bottom_bg = null;

        public System.Windows.Forms.Panel panel_비즈니스버튼영역;

        private Pen _border;

        private Pen _buttonAreaLine1 = null;
        private Pen _buttonAreaLine2 = null;

        private System.Windows.Forms.Label _title;
        private System.Windows.Forms.Panel _TopImgCenter;
        private Point _currentPosition;

        System.Windows.Forms.PictureBox dialogbg_rbtn_mini;
        System.Windows.Forms.PictureBox dialogbg_rbtn_max;
        System.Windows.Forms.PictureBox dialogbg_rbtn_close;

        System.Drawing.Image dialog_rbtn_mini_normal;
        System.Drawing.Image dialog_rbtn_mini_over;
        System.Drawing.Image dialog_rbtn_mini_click;
        System.Drawing.Image dialog_rbtn_mini_disable;

        System.Drawing.Image dialog_rbtn_max_normal;
        System.Drawing.Image dialog_rbtn_max_over;
        System.Drawing.Image dialog_rbtn_max_click;
        System.Drawing.Image dialog_rbtn_max_disable;

        System.Drawing.Image dialog_rbtn_close_normal;
        System.Drawing.Image dialog_rbtn_close_over;
        System.Drawing.Image dialog_rbtn_close_click;
        System.Drawing.Image dialog_rbtn_close_disable;

        /// <summary>
        /// 팝업창에서 클라이언트영역의 Size 및 ClientSize 및 Location 을 구할 수 있다.
        /// <para>단, SuperPlus 버전에서는 폼타이틀바의 높이가 상수이다.</para>
        /// </summary>
        private Rectangle m_ClientRectangle;

        /// <summary>
        /// 작업데이터베이스 관리를 위한 객체
        /// </summary> 
        private DzDirectCommand _databaseHelper = null;

        /// <summary>
        /// 비즈니스 버튼 자동정렬을 위한 클래스 선언
        /// </summary>
        private SydaZaButtonControler _sydaZaButtonControler;

        /// <summary>
        /// Dialog 설정값을 읽고 쓰는 Configuration Handler 객체
        /// </summary>
        protected SydaZaFormConfiguration _config;

        #region SplashBar
        private SpSplashBar splashBar = null;
        #endregion

        #region Properties
        /// <summary>
        /// 메시지 캡쳐
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            Point coords;

            //마우스 우측버튼 클릭시 컨텍스트 올라오는 문제 해결
            if (m.Msg == WM_RBUTTONDOWN && !DesignMode)
            {
                coords = new Point();
                coords.X = Win32Macro.LOWORD(m.LParam);
                coords.Y = Win32Macro.HIWORD(m.LParam);
                this.ShowContextMenuStrip(coords, null, this);
                return;
            }

            //기본컨텍스트 감추기 및 커스텀 컨텍스트 보이기
            if (m.Msg == WM_PARENTNOTIFY)
            {
                if ((int)m.WParam == WM_RBUTTONDOWN)
                {
                    coords = new Point();
                    coords.X = Win32Macro.LOWORD(m.LParam);
                    coords.Y = Win32Macro.HIWORD(m.LParam);
                }
                if ((int)m.WParam == WM_RBUTTONDOWN && !DesignMode)
                {
                    coords = new Point();
                    coords.X = (int)Win32Macro.LOWORD(m.LParam);
                    coords.Y = (int)Win32Macro.HIWORD(m.LParam);

                    // pt keeps the original form-client point for placing the menu, because coords
                    // is rewritten on every step of the descent below.
                    Point pt = new Point();
                    pt = coords;
                    Control child = GetChildAtPoint(coords);
                    Control parent = child;
                    // A click that lands on the form itself (no child) opens no menu here.
                    if (child == null) return;
                    // Without grid popups the walk goes down to the deepest child under the
                    // cursor.
                    if (m_bPopupMenuOnGrid == false)
                    {
                        while (child != null)
                        {
                            // Each step moves the point from the parent's parent's client space
                            // through the screen into the parent's own client space. On the first
                            // pass parent.Parent is this form, which matches the space coords
                            // starts in. On each later pass the previous parent becomes the new
                            // parent's Parent, so the chain stays consistent.
                            coords = parent.Parent.PointToScreen(coords);
                            coords = parent.PointToClient(coords);
                            child = parent.GetChildAtPoint(coords);
                            // parent is only replaced when a deeper child exists, so after the
                            // loop it holds the innermost control under the point, never null.
                            if (child != null) parent = child;

                        }
                    }
                    else
                    {
                        // Grid의 자식컨트롤도 찾아갈 수 있도록 수정
                        while (child != null && (child.GetType() != typeof(SpFlexGrid) && child.GetType() != typeof(SbFlexGrid)))
                        {
                            coords = parent.Parent.PointToScreen(coords);
                            coords = parent.PointToClient(coords);
                            child = parent.GetChildAtPoint(coords, GetChildAtPointSkip.Invisible);
                            if (child != null)
                            {
                                parent = child;
                            }
                        }
                    }

                    // Only a control that implements IContextMenu adds its own items. A disabled
                    // control still gets the dialog's shared items but none of its own.
                    IContextMenu contextIF = parent as IContextMenu;
                    if (!parent.Enabled) contextIF = null;
                    // Result 1 marks the notification as handled only when a menu was actually
                    // shown. base.WndProc still runs in both cases.
                    if (ShowContextMenuStrip(pt, contextIF, parent))
                        m.Result = (IntPtr)1;
                }
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// EAF 적용 여부를 지정 및 반환
        /// </summary>
        public bool IsEAF
        {
            // Setting the flag first looks up whether this module and business are listed as an
            // exception to the closed-period lock, and then notifies listeners. OnEAF runs before
            // EAFEvent, and when a subclass sets Cancel the event is not raised.
            set
            {
                this._isEAF = value;

                this._isException = EAFChecker.IsExceptionMenu(this.WorkspaceContext.Business.ModuleID, this.WorkspaceContext.Business.BusinessID);

                EAFEventArgs eafArgs = new EAFEventArgs(this._isEAF);
                this.OnEAF(eafArgs);
                if (eafArgs.Cancel == true)
                    return;
                if (EAFEvent != null)
                    EAFEvent(this, eafArgs);
            }
            get { return _isEAF; }
        }

        /// <summary>
        /// 창을 설정할 때 사용
        /// </summary>
        [Browsable(false)]
        public SydaZaFormConfiguration DialogConfig
        {
            get { return _config; }
        }

        /// <summary>
        /// 화면주기를 편집 할 수 있는지 여부 가져옴
        /// </summary>
        public bool IsEditEnable
        {
            // Editing is blocked only when the period is closed and the screen is not an
            // exception. Exception screens stay editable while closed.
            get
            {
                if (IsEAF && !_isException)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// 메뉴 아이디
        /// </summary>
        protected string MenuID
        {
            get { return this.ID; }
        }

        /// <summary>
        /// 메시지 리소스 [resource/Controls/message.XX-XX]
        /// </summary>
        public IMessageResources MessageResources
        {
            // The dialog's own business objects are preferred. The global object is used only when
            // this dialog has no message resources registered under that key.
            get
            {
                if (BusinessObjects["Object.Resources.MessageResources@Object.Resources.dll"] != null)
                    return (IMessageResources)BusinessObjects["Object.Resources.MessageResources@Object.Resources.dll"];
                else
                    return (IMessageResources)FuzzyFramework.GlobalObjects["Object.Resources.MessageResources@Object.Resources.dll"];
            }
        }

        /// <summary>
        /// 화면에 이미지를 뿌릴 때 사용하는 이미지 리소스 [resource/Controls/image.dat]
        /// </summary>
        public IResources GraphicResources
        {
            get
            {
                // Any failure to reach the framework resources yields null rather than an
                // exception, so callers must handle null.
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

        #region 현업 부문서 사용할 1개업 1개 화면 관련 private member변수, property
        private bool _isDecription = false;
        private string _decriptionFileName = string.Empty;

        /// <summary>
        /// 현업 부문서 1개업을 위한 해당 화면에 decription 존재 여부
        /// </summary>
        [Browsable(false)]
        public bool IsDecription
        {
            get
            {
                return this._isDecription;
            }
        }
        #endregion

        #region 스타크랩용
        /// <summary>
        /// 회사정보 객체 가져옴
        /// </summary>
        protected Melralia.Interface.Business.Object.I회사 CompInfo
        {
            get { return (Melralia.Interface.Business.Object.I회사)BusinessObjects["Object.회사@Object.BusinessContext.dll"]; }
        }

        /// <summary>
        /// 권한정보 객체 가져옴
        /// </summary>
        protected Melralia.Interface.Business.Object.I권한 AuthInfo
        {
            get { return (Melralia.Interface.Business.Object.I권한)BusinessObjects["Object.권한@Object.BusinessContext.dll"]; }
        }

        /// <summary>
        /// 유저환경정보 객체 가져옴
        /// </summary>
        protected Melralia.Interface.Business.Object.I사용자 UserInfo
        {
            get { return (Melralia.Interface.Business.Object.I사용자)BusinessObjects["Object.사용자@Object.BusinessContext.dll"]; }
        }

        /// <summary>
        /// 시스템환경 설정정보 객체 가져옴 - ModuleID별 EnvInfo분기처리
        /// </summary>
        protected Melralia.Interface.Business.Object.I환경설정 EnvInfo
        {
            // Modules FW, FL and FD read the 원천 settings object. Every other module, including an
            // unknown one, reads the 회계 settings object.
            get
            {
                if (WorkspaceContext.Business.ModuleID == "FW" || WorkspaceContext.Business.ModuleID == "FL" || WorkspaceContext.Business.ModuleID == "FD")
                    return (Melralia.Interface.Business.Object.I환경설정)BusinessObjects["Object.환경설정_원천@Object.BusinessContext.dll"];
                else
                    return (Melralia.Interface.Business.Object.I환경설정)BusinessObjects["Object.환경설정_회계@Object.BusinessContext.dll"];
            }
        }
        #endregion

        /// <summary>
        /// 로컬 데이터 관리자
        /// </summary>
        public SydaZaLocalData LocalData
        {
            get
            {
                return this.m_LocalData;
            }
        }
        #endregion

        #endregion

        #region etc
        /// <summary>
        /// Dialog의 Client 영역을 나타냅니다
        /// </summary>
        [Description("Dialog의 Client 영역을 나타냅니다"), Category("_Melralia")]
        public Rectangle ClientRect
        {
            get { return this.m_ClientRectangle; }
        }

        /// <summary>
        /// Dialog의 Title을 지정합니다
        /// </summary>
        [Description("Dialog의 Title을 지정합니다"), Category("_Melralia")]
        public string Title
        {
            get { return m_TItle; }
            set
            {
                m_TItle = value;
                // The title text is stored even before the label exists, but the label is updated
                // only when it is present.
                if (_title != null)
                {
                    _title.Text = value;
                }
            }
        }

        /// <summary>
        /// Dialog의 Text
        /// </summary>
        public new string Text
        {
            // A blank or whitespace-only caption is replaced by a default name on read.
            get
            {
                if (base.Text.Trim() == "")
                {
                    base.Text = "SydaZaDialog";
                    return "SydaZaDialog1";
                }
                else
                {
                    return base.Text;
                }
            }
            set
            {
                base.Text = value;
            }
        }
        #endregion

        #region user define proerty

        /// <summary> Title Bar의 종료버튼을 보여줄지를 결정합니다
        /// <para>Title Bar의 종료버튼을 보여줄지를 결정합니다</para>
        /// <para>크게(최대화)버튼이 보여지고 있다면 종료버튼의 위치가 좌측으로 밀렸다가 다시 오른쪽으로 이동됩니다.</para>
        /// </summary>
        [Description("Title Bar의 종료버튼을 보여줄지를 결정합니다"), Category("_Melralia")]
        public bool CloseShow
        {
            get { return m_bCloseShow; }
            set
            {
                m_bCloseShow = value;
                if (dialogbg_rbtn_close != null)
                {
                    // With the close button hidden, the maximize and minimize boxes shift right to
                    // fill its slot.
                    if (m_bCloseShow)
                    {
                        dialogbg_rbtn_close.Visible = true;
                    }
                    else
                    {
                        dialogbg_rbtn_close.Visible = false;
                    }
                    ReLocateItemButton();
                }
            }
        }

        /// <summary> Title Bar의 최소화버튼을 보여줄지를 결정합니다
        /// <para>Title Bar의 종료버튼을 보여줄지를 결정합니다</para>
        /// </summary>
        /// 
        [Description("Title Bar의 최소화버튼을 보여줄지를 결정합니다"), Category("_Melralia")]
        public bool MinimizeShow
        {
            get { return m_bSmallShow; }
            set
            {
                m_bSmallShow = value;
                if (dialogbg_rbtn_mini != null)
                {
                    if (m_bSmallShow)
                    {
                        dialogbg_rbtn_mini.Visible = true;
                    }
                    else
                    {
                        dialogbg_rbtn_mini.Visible = false;
                    }
                    ReLocateItemButton();
                }
            }
        }

        /// <summary> Title Bar의 최소화버튼을 보여줄지를 결정합니다
        /// <para>Title Bar의 종료버튼을 보여줄지를 결정합니다</para>
        /// </summary>
        /// 
        [Description("Title Bar의 최소화버튼을 보여줄지를 결정합니다"), Category("_Melralia")]
        public bool MaxmizeShow
        {
            get { return m_bLargeShow; }
            set
            {
                m_bLargeShow = value;
                if (dialogbg_rbtn_max != null)
                {
                    if (m_bLargeShow)
                    {
                        dialogbg_rbtn_max.Visible = true;
                    }
                    else
                    {
                        dialogbg_rbtn_max.Visible = false;
                    }
                    ReLocateItemButton();
                }
            }
        }

        
        /// <summary>
        /// Dialog의 버튼 자동 정렬 여부를 지정하거나 가져옵니다.
        /// </summary>
        [Description("버튼영역의 SydaZaButton 을 자동 정렬 합니다. SydaZaButton 이 아닌 경우 적용되지 않습니다."),
            Category("_Melralia"),
            DefaultValue(true)]
        public bool AutoCenterButtons
        {
            get
            {
                return this._autoCenterButtons;
            }
            // The controller flag is set before the field. Both hold the same value afterwards,
            // and OnSizeChanged and OnShown read the field.
            set
            {
                this._sydaZaButtonControler.IsAlignAuto = value;
                this._autoCenterButtons = value;
            }
        }

        /// <summary>
        /// Dialog의 버튼영역 표시 여부를 설정하거나 가져옵니다.
        /// </summary>
        [Description("Dialog의 버튼영역 표시 여부를 설정하거나 가져옵니다."), Category("_Melralia")]
		public bool HasButtonArea
		{
			get
			{
				return this._hasButtonArea;
			}
			set
			{
                // Showing the area recomputes its bounds from the current form size, with the same
                // geometry as OnSizeChanged. SendToBack puts it behind other controls in z-order.
                // The flag is stored even when the panel does not exist yet, and InitializePanel
                // and OnLoad apply it later.
                if (value && this.panel_비즈니스버튼영역 != null)
                {
                    this.panel_비즈니스버튼영역.Visible = true;

                    this.panel_비즈니스버튼영역.Size = new Size(this.Width - 2 - 2, 41);
                    this.panel_비즈니스버튼영역.Location = new Point(2, this.Height - 2 - 41);
                    this.panel_비즈니스버튼영역.SendToBack();
                }
                else if (!value && this.panel_비즈니스버튼영역 != null)
                {
                    this.panel_비즈니스버튼영역.Visible = false;
                }

				this._hasButtonArea = value;
                // Invalidate is needed because OnPaint draws the two divider lines only while
                // HasButtonArea is true.
                this.Invalidate();
			}
		}

        private bool m_beforeChecker = false;
        
        /// <summary>
        /// 사전검토불러오기 다이얼로그창 디자인 사용 여부를 지정합니다.
        /// </summary>
        [Description("사전검토불러오기 다이얼로그창 디자인으로 설정합니다."), Category("_Melralia")]
        public bool UseBeforeChecker
        {
            get
            {
                return this.m_beforeChecker;
            }
            set
            {
                this.m_beforeChecker = value;
                if (this.m_beforeChecker)
                {
                    
                }
                else
                {
                    // The before-checker branch assigns no images of its own. The normal
                    // background is restored only when the flag is turned off.
                    this._TopImgCenter.BackgroundImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Body_Bg);
                }

                // Images are reloaded and the normal state is applied to all three title buttons,
                // so a hover or press image does not remain after the switch.
                this.SetButtonImage();
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_normal;
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_normal;
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_normal;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Dialog의 Icon을 지정합니다
        /// </summary>
        [Description("Dialog의 Icon을 지정합니다"), Category("_Melralia")]
        public new System.Drawing.Icon Icon
        {
            set
            {
                m_Icon = value;
                base.Icon = value;
                // Only the designer is repainted here. At run time the change appears on the next
                // paint.
                if (this.DesignMode)
                    this.Invalidate();
            }
        }
        /// <summary>
        /// Dialog의 이동가능여부를 지정합니다
        /// </summary>
        [DefaultValue(true), Description("Dialog의 이동가능여부를 지정합니다"), Category("_Melralia")]
        public bool Movable
        {
            set
            {
                m_bMove = value;
            }
        }
        /// <summary>
        /// 그리드에서 팝업메뉴를 실행할지 여부를 지정합니다
        /// </summary>
        [DefaultValue(false), Description("그리드에서 팝업메뉴를 실행할지 여부를 지정합니다"), Category("_Melralia")]
        public bool GridPopupMenu
        {
            get
            {
                return m_bPopupMenuOnGrid;
            }
            set
            {
                this.m_bPopupMenuOnGrid = value;
            }
        }
        /// <summary>
        /// 그리드에서 팝업메뉴가 보여질 때 계산기 메뉴를 추가할지 여부를 지정합니다
        /// </summary>
        [DefaultValue(true), Category("_Melralia"), Description("그리드에서 팝업메뉴가 보여질 때 계산기 메뉴를 추가할지 여부를 지정합니다")]
        public bool AllowCalculator
        {
            get
            {
                return this.m_bAllowCalculator;
            }
            set
            {
                this.m_bAllowCalculator = value;
            }
        }

        /// <summary>
        /// 다이얼로그의 타이틀 색상을 변경합니다.
        /// </summary>
        [Description("다이얼로그의 타이틀 색상을 변경합니다."), Category("_Melralia")]
        public Color TitleColor
        {
            get
            {
                return this._title.ForeColor;
            }
            set
            {
                // The setter ignores values while the label does not exist yet. The getter has no
                // such guard.
                if (this._title != null)
                {
                    this._title.ForeColor = value;
                }
            }
        }

        /// <summary>
        /// 다이얼로그의 타이틀 폰트 스타일을 변경합니다.
        /// </summary>
        [Description("다이얼로그의 타이틀 폰트 스타일을 변경합니다."), Category("_Melralia")]
        public Font TitleFont
        {
            get
            {
                return this._title.Font;
            }
            set
            {
                if (this._title != null)
                {
                    this._title.Font = value;
                }
            }
        }
        #endregion

        #region inital need

        /// <summary>
        /// Construction order matters. The title panel must exist before the title buttons, which
        /// are placed relative to its width. InitialStyle assigns the button images, so it runs
        /// after they are created. The visibility setters come last so their null checks find the
        /// controls in place.
        /// </summary>
        public SydaZaDialog()
        {
            using (Scope.New("SydaZaDialog_Constructor"))
            {
                _border = new Pen(Color.FromArgb(78, 92, 119), 2);

                this._buttonAreaLine1 = new Pen(Color.FromArgb(198, 198, 205), 1);
                this._buttonAreaLine2 = new Pen(Color.FromArgb(255, 255, 255), 1);

                this._currentPosition = new Point(0, 0);

                // The button controller exists from here on, so the AutoCenterButtons setter and
                // the panel's add and remove handlers can use it at any time.
                this._sydaZaButtonControler = new SydaZaButtonControler(SydaZaButtonControler.FormType.SydaZaDialog);

                InitializeDialog();
                this.InitializeBorder();
                this.InitializeItemButton();
                this.InitializePanel();

                InitialStyle();

                this.ShowInTaskbar = false;

                ((IIdentificated)this.BusinessItemContainer).ID = CONTAINER_ID;
                this.CloseShow = true;
                this.MinimizeShow = false;
                this.MaxmizeShow = false;
                this.HasButtonArea = true;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(292, 266);
            this.Name = "DzDialog";
            this.ResumeLayout(false);
        }

		private void InitializeDialog()
		{
			this.AutoScaleMode = AutoScaleMode.None;
            this.ControlBox = false;
            this.ClientSize = new Size(300, 200);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "DzDialog";
            this.BackColor = Color.White;
            this.Text = "DzDialog";
			this.ResumeLayout(false);
		}

        private void InitializeBorder()
        {            
            this._TopImgCenter = new Panel();

            if (this.m_beforeChecker)
            {

            }
            else
            {
                this._TopImgCenter.BackgroundImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Body_Bg);
            }

            this.dialogue_bottom_bg = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.control_body_bottom_bg);

            // The initial width is replaced with Width-4 on the first size change.
            this._TopImgCenter.Size = new Size(this.Width, 26);
            this._TopImgCenter.Location = new Point(2, 2);
            // The title panel and the label both forward the same drag handlers, so dragging on
            // the title text moves the window as well. The label's coordinates are local to the
            // label, so a press and move on the label stay consistent with each other.
            this._TopImgCenter.MouseDown += new MouseEventHandler(_Top_MouseDown);
            this._TopImgCenter.MouseMove += new MouseEventHandler(_Top_MouseMove);

            this.Controls.Add(this._TopImgCenter);

            this._title = new Label();
            // The title uses a fixed 9-pt font independent of the dialog font. TitleFont can
            // replace it afterwards.
            this._title.Font = new Font("굴림체", 9f, FontStyle.Regular);
            this._title.AutoSize = true;
            this._title.ForeColor = Color.White;
            this._title.BackColor = Color.Transparent;
            this._title.Text = this.Text;
            this._title.Location = new Point(12, 8);
            this._title.MouseDown += new MouseEventHandler(_Top_MouseDown);
            this._title.MouseMove += new MouseEventHandler(_Top_MouseMove);
            this._TopImgCenter.Controls.Add(this._title);            

            this._TopImgCenter.SendToBack();
        }

        /// <summary>
        /// Drag of the title area. _currentPosition holds the negated press offset, so each move
        /// shifts the form by (current point - press point). For example, a press at (10,5)
        /// followed by a move event at (14,7) shifts Location by (4,2). Because the panel moves
        /// with the form, the next event is again measured against the same press point.
        /// </summary>
        private void _Top_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + (this._currentPosition.X + e.X), this.Location.Y + (this._currentPosition.Y + e.Y));
            }
        }

        /// <summary>
        /// The offset is stored negated so the move handler can add it. Only the left button starts
        /// a drag, and other buttons leave the stored offset unchanged.
        /// </summary>
        private void _Top_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._currentPosition = new Point(-1*e.X,-1*e.Y);
            }
        }

        private void InitializeItemButton()
        {
            this.dialogbg_rbtn_close = new PictureBox();
            this.dialogbg_rbtn_mini = new PictureBox();
            this.dialogbg_rbtn_max = new PictureBox();

            this.dialogbg_rbtn_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dialogbg_rbtn_close.BackColor = Color.Transparent;
            this.dialogbg_rbtn_close.Margin = new Padding(0);
            this.dialogbg_rbtn_close.Name = "cmdClose";
            this.dialogbg_rbtn_close.Size = new System.Drawing.Size(41, 22);
            this.dialogbg_rbtn_close.TabIndex = 0;
            this.dialogbg_rbtn_close.TabStop = false;
            this.dialogbg_rbtn_close.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
            this.dialogbg_rbtn_close.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            this.dialogbg_rbtn_close.MouseEnter += new EventHandler(pictureBox1_MouseHover);
            this.dialogbg_rbtn_close.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);

            this.dialogbg_rbtn_max.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dialogbg_rbtn_max.BackColor = Color.Transparent;
            this.dialogbg_rbtn_max.Margin = new Padding(0);
            this.dialogbg_rbtn_max.Name = "cmdClose";
            this.dialogbg_rbtn_max.Size = new System.Drawing.Size(36, 22);
            this.dialogbg_rbtn_max.TabIndex = 0;
            this.dialogbg_rbtn_max.TabStop = false;
            // Maximize and minimize start hidden, and only close is visible by default.
            this.dialogbg_rbtn_max.Visible = false;
            this.dialogbg_rbtn_max.MouseLeave += new EventHandler(cmdmax_MouseLeave);
            this.dialogbg_rbtn_max.MouseDown += new MouseEventHandler(cmdmax_MouseDown);
            this.dialogbg_rbtn_max.MouseEnter += new EventHandler(cmdmax_MouseHover);
            this.dialogbg_rbtn_max.MouseUp += new MouseEventHandler(cmdmax_MouseUp);

            this.dialogbg_rbtn_mini.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dialogbg_rbtn_mini.BackColor = Color.Transparent;
            this.dialogbg_rbtn_mini.Margin = new Padding(0);
            this.dialogbg_rbtn_mini.Size = new System.Drawing.Size(36, 22);
            this.dialogbg_rbtn_mini.Visible = false;
            this.dialogbg_rbtn_mini.MouseLeave += new EventHandler(cmdSmall_MouseLeave);
            this.dialogbg_rbtn_mini.MouseDown += new MouseEventHandler(cmdSmall_MouseDown);
            this.dialogbg_rbtn_mini.MouseEnter += new EventHandler(cmdSmall_MouseHover);
            this.dialogbg_rbtn_mini.MouseUp += new MouseEventHandler(cmdSmall_MouseUp);           
                                    
            this.SetButtonImage();
            
            // These are the starting positions for close, maximize and minimize, at 43, 79 and 115
            // px from the right of the title panel. ReLocateItemButton recomputes them whenever
            // visibility or size changes.
            this.dialogbg_rbtn_close.Location = new System.Drawing.Point(this._TopImgCenter.Width - 43, 2);
            this.dialogbg_rbtn_max.Location = new System.Drawing.Point(this._TopImgCenter.Width - 79, 2);
            this.dialogbg_rbtn_mini.Location = new System.Drawing.Point(this._TopImgCenter.Width - 115, 2);

            this._TopImgCenter.Controls.Add(this.dialogbg_rbtn_close);
            this._TopImgCenter.Controls.Add(this.dialogbg_rbtn_max);
            this._TopImgCenter.Controls.Add(this.dialogbg_rbtn_mini);
        }

        private void SetButtonImage()
        {
            if (this.m_beforeChecker)
            {
            }
            else
            {
                this.dialog_rbtn_mini_normal = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Esc_Small);
                this.dialog_rbtn_mini_over = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_OverSmall);
                this.dialog_rbtn_mini_click = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_ClickSmall);
                this.dialog_rbtn_mini_disable = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Esc_Small_Disable);

                this.dialog_rbtn_max_normal = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Esc_Zoom);
                this.dialog_rbtn_max_over = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_OverZoom);
                this.dialog_rbtn_max_click = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_ClickZoom);
                this.dialog_rbtn_max_disable = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Esc_Zoom_Disable);

                this.dialog_rbtn_close_normal = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Esc);
                this.dialog_rbtn_close_over = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Over);
                this.dialog_rbtn_close_click = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Click);
                this.dialog_rbtn_close_disable = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Control_Esc_Disable);
            }
        }

        /// <summary>
        /// Every hover, press and leave handler shows the disabled image while m_bFormState is
        /// false, so the button never looks active in that state.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, System.EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_over;
            }
            else
            {
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_disable;
            }
        }

        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_click;
            }
            else
            {
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_disable;
            }
        }

        private void cmdSmall_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_click;
            }
            else
            {
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_disable;
            }
        }

        private void cmdSmall_MouseHover(object sender, EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_over;
            }
            else
            {
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_disable;
            }
        }

        private void cmdSmall_MouseLeave(object sender, EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_normal;
            }
            else
            {
                this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_disable;
            }
        }

        /// <summary>
        /// A release outside the button's bounds is ignored, so pressing and dragging off the
        /// button cancels the minimize.
        /// </summary>
        private void cmdSmall_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.X > this.dialogbg_rbtn_mini.Width || e.X < 0) return;
            if (e.Y > this.dialogbg_rbtn_mini.Height || e.Y < 0) return;
            this.WindowState = FormWindowState.Minimized;
        }

        private void cmdmax_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_click;
            }
            else
            {
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_disable;
            }
        }

        private void cmdmax_MouseHover(object sender, EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_over;
            }
            else
            {
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_disable;
            }
        }

        private void cmdmax_MouseLeave(object sender, EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_normal;
            }
            else
            {
                this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_disable;
            }
        }

        /// <summary>
        /// Maximize toggles between maximized and normal using its own flag rather than reading
        /// WindowState.
        /// </summary>
        private void cmdmax_MouseUp(object sender, MouseEventArgs e)
        {
            if (this._isMax)
            {
                this.WindowState = FormWindowState.Normal;
                this._isMax = false;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this._isMax = true;
            }
        }

        /// <summary>
        /// Same rule as minimize: the dialog closes only when the release is inside the close box.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.X > this.dialogbg_rbtn_close.Width || e.X < 0) return;
            if (e.Y > this.dialogbg_rbtn_close.Height || e.Y < 0) return;
            this.Close();
        }

        private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_normal;
            }
            else
            {
                this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_disable;
            }
        }

        private void InitializePanel()
        {
            // The area is anchored to the bottom, left and right, so it follows resizes between
            // explicit relayouts. It starts hidden and is shown only when HasButtonArea is already
            // true.
            this.panel_비즈니스버튼영역 = new Panel();
            this.panel_비즈니스버튼영역.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_비즈니스버튼영역.Size = new Size(this.Width - 2 - 2, 41);
            this.panel_비즈니스버튼영역.Location = new Point(2, this.Height - 2 - 41);
            this.panel_비즈니스버튼영역.BackColor = Color.FromArgb(241, 241, 240);
            this.panel_비즈니스버튼영역.Visible = false;
            this.panel_비즈니스버튼영역.ControlAdded += new ControlEventHandler(panel_비즈니스버튼영역_ControlAdded);
            this.panel_비즈니스버튼영역.ControlRemoved += new ControlEventHandler(panel_비즈니스버튼영역_ControlRemoved);

            this.Controls.Add(this.panel_비즈니스버튼영역);
            // BringToFront keeps the button area above the content on creation. The HasButtonArea
            // setter later sends it to the back.
            this.panel_비즈니스버튼영역.BringToFront();

            if (this._hasButtonArea)
            {
                this.panel_비즈니스버튼영역.Visible = true;
            }
        }

        /// <summary>
        /// Removal mirrors the add rule, so the controller stops laying out a button once it leaves
        /// the area.
        /// </summary>
        private void panel_비즈니스버튼영역_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is SydaZaButton)
            {
                this._sydaZaButtonControler.RemoveSydaZaButton(e.Control as SydaZaButton);
            }
        }

        /// <summary>
        /// Only SydaZaButton children are handed to the controller for alignment. Other controls
        /// added to the area keep their own positions.
        /// </summary>
        private void panel_비즈니스버튼영역_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is SydaZaButton)
            {
                this._sydaZaButtonControler.AddSydaZaButton(e.Control as SydaZaButton, this.Width);
            }
        }

        /// <summary>
        /// 버튼종류에 따른 버튼 Location 조정을 수행한다.
        /// </summary>
        private void ReLocateItemButton()
        {
            // Close sits 43 px in from the right edge of the title panel. Maximize goes directly
            // to its left when close is visible, and otherwise takes close's slot. Minimize
            // repeats the same rule against maximize. With a 300-wide form the title panel is 296
            // wide, so close is at x=253, maximize at 217 and minimize at 181. Hidden buttons
            // collapse toward the right.
            if (dialogbg_rbtn_close != null)
            {
                dialogbg_rbtn_close.Location = new System.Drawing.Point(this._TopImgCenter.Width - 43, 2);

                // This relies on the maximize and minimize boxes existing whenever close exists.
                // All three are created together in InitializeItemButton.
                dialogbg_rbtn_max.Location = dialogbg_rbtn_close.Visible ? new Point(dialogbg_rbtn_close.Left - dialogbg_rbtn_max.Width, 2) : dialogbg_rbtn_close.Location;
                dialogbg_rbtn_mini.Location = dialogbg_rbtn_max.Visible ? new Point(dialogbg_rbtn_max.Left - dialogbg_rbtn_mini.Width, 2) : dialogbg_rbtn_max.Location;
            }
        }
        #endregion

        private void InitialStyle()
        {
            // The class-type name is static, so it is recorded once per process from the first
            // dialog type constructed, and later dialogs keep that value.
            if (string.IsNullOrEmpty(m_strClassType))
            {
                m_strClassType = this.GetType().ToString();
            }
            // Centred on the parent by default. In the virtual setup OnShown centres the dialog
            // again over SystemForm.
            this.StartPosition = FormStartPosition.CenterParent;
            base.KeyPreview = true;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // InitializeComponent runs here, after InitializeDialog, and its ClientSize of 292x266
            // replaces the 300x200 set earlier.
            InitializeComponent();
            this.Font = MelraliaDesigns.GetControlDefaultFont();
            this.DoubleBuffered = true;

            this.dialogbg_rbtn_close.Image = this.dialog_rbtn_close_normal;
            this.dialogbg_rbtn_max.Image = this.dialog_rbtn_max_normal;
            this.dialogbg_rbtn_mini.Image = this.dialog_rbtn_mini_normal;                        
        }

        #region User define function
        /// <summary>
        /// 스플래쉬창 띄움
        /// </summary>
        /// <param name="message">메시지</param>
        public void SplashShow(string message)
        {
            // This variant shows no window and only switches to the wait cursor. SplashClose
            // restores the arrow.
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// 스플레쉬 창을 숨기거나 보이게 함
        /// </summary>
        /// <param name="visible">여부</param>
        public void SplashVisible(bool visible)
        {
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// 스플래쉬창에 메시지 설정
        /// </summary>
        /// <param name="message">메시지</param>
        public void SplashMessage(string message)
        {
        }

        /// <summary>
        /// 스플래쉬 창을 닫음
        /// </summary>
        public void SplashClose()
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 스플래쉬창 띄움 (splashbar 런타임 에러시 무시)
        /// </summary>        
        /// <param name="message"></param>
        public void SplashWindowShow(string message)
        {
            // Any failure while creating or showing the splash bar is swallowed, and the bar is
            // closed if it exists, so the calling operation continues. Nothing is created at
            // design time.
            try
            {
                if (!this.DesignMode)
                {
                    // The splash bar is created once per dialog and reused on later calls.
                    if (this.splashBar == null)
                    {
                        this.splashBar = new Melralia.Common.Windows.Forms.SpSplashBar();
                        this.splashBar.Parent = this;
                    }
                    if (this.splashBar != null)
                        this.splashBar.Show(this, message);
                }
            }
            catch
            {
                if (this.splashBar != null)
                    this.splashBar.Close();
            }
        }

        /// <summary>
        /// 스플래쉬창에 메시지 설정
        /// </summary>
        /// <param name="message">메시지</param>
        public void SplashWindowMessage(string message)
        {
            if (this.splashBar != null)
                this.splashBar.Message = message;
        }
        /// <summary>
        /// 스플레쉬 창을 숨기거나 보이게 함
        /// </summary>
        /// <param name="visible">여부</param>
        public void SplashWindowVisible(bool visible)
        {
            if (this.splashBar != null)
                this.splashBar.Visible = visible;
        }
        /// <summary>
        /// 스플래쉬 창을 닫음
        /// </summary>        
        public void SplashWindowClose()
        {
            if (this.splashBar != null)
                this.splashBar.Close();
        }

        /// <summary>
        /// 마감 여부를 리턴합니다.
        /// </summary>
        /// <param name="bMessageBox">마감 메시지 표시 여부</param>
        /// <returns></returns>
        public bool GetEAF(bool bMessageBox)
        {
            // This reports the raw closed flag and ignores the exception list. A caller that needs
            // exception screens to stay editable should use GetEditEnable instead.
            if (this.IsEAF)
            {
                if (bMessageBox)
                    SydaZaMessageBox.Show("[마감] 되어 있습니다. [마감 취소] 후 작업하여 주시기 바랍니다.");
                return true;
            }
            return false;
        }
        #endregion

        #region Overide
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The splash bar is closed and released on every Dispose call, whatever the disposing
            // flag says.
            if (this.splashBar != null)
            {
                this.splashBar.Close();
                this.splashBar.Dispose();
                this.splashBar = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This runs only when an earlier handler has already cancelled the close. By default, and
        /// whenever the setting is missing or fails to read, the cancel is overridden and the
        /// dialog closes. When ConfirmOnFormClosing is true, the user is asked, and answering No
        /// also overrides the cancel. Only a Yes keeps the dialog open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.Cancel)
            {
                bool useQuestWhenClose = false;
                // Any repository or conversion failure leaves useQuestWhenClose at false, which
                // means the close goes ahead without a question.
                try
                {
                    using (IRepository repo = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.OpenOrCreate))
                    {
                        useQuestWhenClose = Convert.ToBoolean(repo.Get("Melralia/Digital/Control/Melralia.Fuzzy.Windows.UI.Forms.DzDialog", "ConfirmOnFormClosing", useQuestWhenClose.ToString()));
                    }
                }
                catch
                {
                }

                if (!useQuestWhenClose || (SydaZaMessageBox.Show("창 닫기가 취소되었습니다. 맞습니까?", System.Windows.Forms.Application.ProductName, SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Question, SydaZaMessageBoxDefaultButton.Button1) 
                    == DialogResult.No))
                    e.Cancel = false;
            }
            
            base.OnFormClosing(e);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Two 1-px lines are drawn just above the button area, a grey one at panel Y-2 and a
            // white one at Y-1, to give an etched divider. They are painted on the form, so they
            // move only when the panel is relocated and the form repaints.
            if (this.HasButtonArea)
            {
                e.Graphics.DrawLine(this._buttonAreaLine1, this.panel_비즈니스버튼영역.Location.X, this.panel_비즈니스버튼영역.Location.Y - 2, this.panel_비즈니스버튼영역.Width + 1, this.panel_비즈니스버튼영역.Location.Y - 2);
                e.Graphics.DrawLine(this._buttonAreaLine2, this.panel_비즈니스버튼영역.Location.X, this.panel_비즈니스버튼영역.Location.Y - 1, this.panel_비즈니스버튼영역.Width + 1, this.panel_비즈니스버튼영역.Location.Y - 1);
            }

            if (this.m_beforeChecker)
            {
                using (Pen border = new Pen(Color.FromArgb(103, 65, 146), 2f))
                {
                    // The border rectangle starts at (1,1) with size (Width-2, Height-2). With a
                    // 2-px pen centred on that path, it covers the outermost two pixels on every
                    // side, which matches the 2-px insets used for the title and button panels.
                    e.Graphics.DrawRectangle(border, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
                }
            }
            else
            {
                e.Graphics.DrawRectangle(_border, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
            }
            
            base.OnPaint(e);
        }

        /// <summary>
        /// F1, F3, F4 and F6 to F12 go to OnFunctionKeyDown first. Setting Cancel there stops base
        /// key handling. F2 is not in this list and falls through to base.OnKeyDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1
                || e.KeyCode == Keys.F3
                || e.KeyCode == Keys.F4
                || e.KeyCode == Keys.F6
                || e.KeyCode == Keys.F7
                || e.KeyCode == Keys.F8
                || e.KeyCode == Keys.F9
                || e.KeyCode == Keys.F10
                || e.KeyCode == Keys.F11
                || e.KeyCode == Keys.F12)
            {
                DzKeyEventArgs args = new DzKeyEventArgs(e);
                OnFunctionKeyDown(args);
                if (args.Cancel)
                    return;
            }
            else if (e.KeyCode == Keys.F5)
            {
                // KeyCode equals KeyData only when no modifier is held. Plain F5 is routed to
                // OnSysDelete with id 3000, and F5 with Shift, Ctrl or Alt goes to
                // OnFunctionKeyDown. Both paths return before base.OnKeyDown whatever Cancel
                // holds.
                if (e.KeyCode == e.KeyData)
                {
                    this.OnSysDelete(3000);
                    return;
                }
                else
                {
                    DzKeyEventArgs args = new DzKeyEventArgs(e);
                    OnFunctionKeyDown(args);
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 프레임의 SizeChange Event
        /// </summary>
        /// <see cref="System.Windows.Forms.Form.OnSizeChanged"/>
        /// <param name="e">EventArgs</param>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Base runs first so the size is final before the children are laid out.
            base.OnSizeChanged(e);

            this.ReLocateItemButton();


            this.Invalidate();
            // The width never drops below 62. Assigning Width raises this handler again, and that
            // second call redoes the layout at 62.
            if (this.Width < 62)
            {
                this.Width = 62;
            }
            // ClientRect is a fixed inset from the form size: 6 on the left and right, 25 at the
            // top, and 6 at the bottom. With a 300x200 form it is (6,25,288,169).
            m_ClientRectangle.X = 6;
            m_ClientRectangle.Y = 25;
            m_ClientRectangle.Width = this.Width - 12;
            m_ClientRectangle.Height = this.Height - 31;

            if (this.panel_비즈니스버튼영역 != null)
            {
                // The button area is the form width minus 2 px of border on each side, 41 px high,
                // and 2 px above the bottom edge. With 300x200 it becomes 296x41 at (2,157).
                this.panel_비즈니스버튼영역.Size = new Size(this.Width - 2 - 2, 41);
                this.panel_비즈니스버튼영역.Location = new Point(2, this.Height - 2 - 41);
                
                // Buttons are re-centred against the new panel width only when auto-centring is
                // on. Otherwise their positions are left to the anchors.
                if (this._sydaZaButtonControler != null && this.AutoCenterButtons)
                {
                    this._sydaZaButtonControler.RelocateButton(this.panel_비즈니스버튼영역.Width);
                }
            }

            if (this._TopImgCenter != null)
            {
                // The title panel width stays 4 less than the form, 2 px of border on each side.
                // Its height is fixed at 26.
                this._TopImgCenter.Size = new Size(this.Width - 4, 26);
            }
        }

        /// <summary>
        /// DzMessageBox[의뢰사항을 통해 구현됩니다]
        /// </summary>
        /// <param name="arg"></param>
        /// <see cref="Melralia.Fuzzy.Windows.UI.UIElements.DzMessageBox.Show"/>
        public void SendDzMessage(DzMessageEventArg arg)
        {
            // Without a subscriber the message is silently dropped.
            if (DzMessage != null)
                DzMessage(this, arg);
        }

        /// <summary>
        /// Reads the install platform from the system repository. Only the exact string "2" counts
        /// as virtual. A missing entry or any other value means non-virtual.
        /// </summary>
        private bool CheckVirtureFromRepository()
        {
            bool isVirtual = false;

            using (Melralia.Digital.SystemRepository.Repository repo = new Melralia.Digital.SystemRepository.Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", Melralia.Digital.SystemRepository.OpenTypeEnum.OpenOrCreate))
            {
                if (repo.Exists("Melralia/Digital/Install/iPlus", "Platform"))
                {
                    string value = repo.Get("Melralia/Digital/Install/iPlus", "Platform");
                    if (value == "2")
                    {
                        isVirtual = true;
                    }
                }
            }

            return isVirtual;
        }

        /// <summary>
        /// Load order matters. The platform mode is settled first, because it picks the
        /// configuration folders. The configuration and description file are read next, then text
        /// keys and local data. The closed-period (EAF) state is set before the OnInit* hooks run,
        /// so subclasses see it while they build grids and load data.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            using (Scope.New("SydaZaDialog_OnLoad"))
            {
                this._sydaZaButtonControler.AddEvent();

                if (!this.DesignMode)
                {
                    // The global "Platform" entry takes priority over the system repository. The
                    // repository is read only when the entry is absent or no global objects exist.
                    // In both sources the value "2" means the virtual (isolated) setup.
                    if (FuzzyFramework.GlobalObjects != null)
                    {   
                        if (FuzzyFramework.GlobalObjects.Exists("Platform"))
                        {
                            if ("2".Equals(FuzzyFramework.GlobalObjects["Platform"]))
                            {
                                this._isVirtual = true;
                            }
                        }
                        else
                        {
                            this._isVirtual = CheckVirtureFromRepository();
                        }
                    }
                    else
                    {
                        this._isVirtual = CheckVirtureFromRepository();
                    }
                }
                if (this._isVirtual)
                {
                    Text = "계산기";
                }
                // The scale mode is forced to None again at load, so a designer setting cannot
                // rescale the fixed pixel layout.
                this.AutoScaleMode = AutoScaleMode.None;
                // A modal dialog takes the IME mode of the focused main form when opened.
                // OnClosing copies it back, so that input-mode changes made in the dialog carry
                // over to that form.
                if (SydaZaForm.FocusForm != null && base.Modal)
                {
                    if (SydaZaForm.FocusForm.IsDisposed == false)
                    {
                        if (SydaZaForm.FocusForm.ImeMode != this.ImeMode) this.ImeMode = SydaZaForm.FocusForm.ImeMode;
                    }
                }

                CreateDirectCommand();

                #region Configuration Object(1.5.0)
                //Load Dialog size and position Information
                string sConfigurationPath = MelraliaFramework.StartupPath;
                string sConfigurationFile = null;
                // The virtual setup keeps configuration under Config\Isolation. For example, with
                // StartupPath C:\App and an assembly named Foo, the path is
                // C:\App\Config\Isolation\Foo.config, and otherwise it is
                // C:\App\Config\Foo.config. The name comes from the assembly of the concrete
                // subclass, not of this base type.
                if (this._isVirtual)
                {
                    sConfigurationFile = sConfigurationPath + "\\Config\\Isolation\\"
                        + Assembly.GetAssembly(this.GetType()).GetName().Name + ".config";
                }
                else
                {
                    sConfigurationFile = sConfigurationPath + "\\Config\\"
                        + Assembly.GetAssembly(this.GetType()).GetName().Name + ".config";
                }
                // The configuration is read on every load, so DialogConfig is null until OnLoad
                // has run.
                this._config = SydaZaFormConfiguration.Read(sConfigurationFile);
                #endregion
                
                if (!this.DesignMode)
                {
                    // The description file name is built from the business ID only when a
                    // workspace and business exist. Otherwise it stays empty and the check below
                    // marks the description as absent.
                    if (this.WorkspaceContext != null && this.WorkspaceContext.Business != null)
                    {
                        #region Configuration Object(1.5.0)
                        if (this._isVirtual)
                        {
                            this._decriptionFileName = sConfigurationPath + "\\Config\\Isolation\\" + this.WorkspaceContext.Business.BusinessID + "_Description.config";
                        }
                        else
                        {
                            this._decriptionFileName = sConfigurationPath + "\\Config\\" + this.WorkspaceContext.Business.BusinessID + "_Description.config";
                        }
                        #endregion
                    }

                    if (!string.IsNullOrEmpty(this._decriptionFileName) && File.Exists(this._decriptionFileName))
                    {
                        // The description file is only parsed when company information is
                        // available. Otherwise the dialog is treated as having no description.
                        if (this.CompInfo != null && this.WorkspaceContext != null)
                        {
                            if (this.ReadDecription(this._decriptionFileName))
                            {
                                this._isDecription = true;
                            }
                            else
                            {
                                this._isDecription = false;
                            }
                        }
                        else
                        {
                            this._isDecription = false;
                        }
                    }
                    else
                    {
                        this._isDecription = false;                        
                    }
                }

                // Text keys are resolved only at run time, so the designer shows the raw
                // design-time text.
                if (!this.DesignMode)
                    this.FindTextKeyControl(this.Controls);

                // Local data is keyed by the workspace context and the concrete dialog type, so
                // each derived dialog has its own store.
                this.m_LocalData = new SydaZaLocalData(this.WorkspaceContext, this.GetType());

                // The setter runs only when the period is closed. For an open period the setter is
                // never called, so neither OnEAF nor EAFEvent fires and _isException stays false.
                bool isEAF = EAFChecker.GetValue(this.WorkspaceContext);
                if (isEAF)
                    this.IsEAF = isEAF;

                this.OnInitGrid();                
                this.OnInitContainer();
                this.OnInitLoadData();

                // Visibility of the title buttons and the button area is reapplied after the
                // subclass hooks, so values those hooks set take effect and the buttons are laid
                // out against the final size.
                this.ReLocateItemButton();
                this.panel_비즈니스버튼영역.Visible = this._hasButtonArea;
                
                this.CloseShow = this.m_bCloseShow;
                this.MinimizeShow = this.m_bSmallShow;
                this.MaxmizeShow = this.m_bLargeShow;

                base.OnLoad(e);
            }
        }

        /// <summary>
        /// Form Shown
        /// </summary>
        /// <remarks>
        /// - 최초 Form이 로딩되었을 시 Form ClientRectangle 정보를 저장함<para/>
        /// - Store Form ClientRectangle informatom 
        /// </remarks>
        protected override void OnShown(EventArgs e)
        {
            // At design time the shown state follows the stored flags directly, because OnLoad's
            // reapplication does not cover the designer view.
            if (this.DesignMode)
            {
                this.dialogbg_rbtn_max.Visible = this.m_bLargeShow;
                this.dialogbg_rbtn_mini.Visible = this.m_bSmallShow;
                this.ReLocateItemButton();
            }

            base.OnShown(e);

            using (Scope.New("SydaZaDialog_OnShown"))
            {
                // Buttons are centred after the first show because the panel width is final only
                // once layout has completed.
                if (this.AutoCenterButtons)
                {
                    this._sydaZaButtonControler.RelocateButton(this.panel_비즈니스버튼영역.Width);
                }

                Rectangle rect = this.ClientRectangle;
                if (this._isVirtual)
                {
                    // In the virtual setup the dialog is centred over SystemForm. For example, a
                    // 400x300 form with a 200x100 dialog at (0,0) gives (100,100).
                    this.Location = new Point(SystemForm.Left + ((SystemForm.Width - this.Width) / 2), SystemForm.Top + ((SystemForm.Height - this.Height) / 2));
                }

                OnSetInitFocus();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // Failures while copying the IME mode back are swallowed so that closing is never
                // blocked.
                if (SydaZaForm.FocusForm != null && base.Modal)
                {
                    if (SydaZaForm.FocusForm.IsDisposed == false)
                    {
                        if (SydaZaForm.FocusForm.ImeMode != this.ImeMode) SydaZaForm.FocusForm.ImeMode = this.ImeMode;
                    }
                }
            }
            catch
            {
            }
            base.OnClosing(e);
        }
        #endregion

        #region Event Handler
        public event EventHandler<CalculateSpCompletedEventArgs> CalculateCompleted;
        public event EventHandler<EAFEventArgs> EAFEvent;
        /// <summary>
        /// DzMessageBox[의뢰사항을 통해 구현됩니다]
        /// </summary>
        /// <see cref="Melralia.Fuzzy.Windows.UI.UIElements.DzMessageBox.Show"/>
        public event DzMessageEventHandler DzMessage;
        #endregion

        #region Virtual Method
        private void CallExecuteMenu(DzMenuExecuteEventArgs args)
        {
            // Menu execution is not done here. It is sent as a DTM_MENU message with the arguments
            // in Param1, for whoever subscribes to DzMessage.
            DzMessageEventArg arg = new DzMessageEventArg();
            arg.Message = DzMessageEnum.DTM_MENU;
            arg.Param1 = args;
            this.SendDzMessage(arg);
        }
        #endregion

        #region Protected Method (New)
        /// <summary>
        /// 다른 메뉴(비즈니스폼)를 실행함
        /// <para>(실행시킬 메뉴(비즈니스폼)의 모듈ID, 이름, 메뉴아이디, 한글명 만 적어주면 됩니다[입력변수없이])</para>
        /// </summary>
        protected void ExecuteMenu(string ModuleID, string ModuleName, string MenuID, string MenuName, IDictionary<string, object> inputs)
        {
            this.CallExecuteMenu(new DzMenuExecuteEventArgs(ModuleID, ModuleName, MenuID, MenuName, inputs));
        }
		#endregion

		#region Virtual Method
        /// <summary>
        /// 마감 상태에 대한 정보 설정
        /// </summary>
        /// <param name="e">마감여부</param>
        protected virtual void OnEAF(EAFEventArgs e)
        {
        }
        /// <summary>
        /// 폼의 내부 초기화 작업이 끝난 후 데이터 로딩 처리
        /// </summary>
        protected virtual void OnInitLoadData()
        {
        }
        /// <summary>
        /// 폼의 init시 그리드 초기화
        /// </summary>
        protected virtual void OnInitGrid()
        {
        }

        /// <summary>
        /// 폼의 init시 컨테이너 초기화
        /// </summary>
        protected virtual void OnInitContainer()
        {
        }
        /// <summary>
        /// Init시 창이 TextBox인 경우 초기 포커스 설정
        /// <para>Init시 창이 Grid인 경우 FixRow 마지막 Row로 포커스 설정</para>
        /// </summary>
        protected virtual void OnSetInitFocus()
        {
        }
        /// <summary>
        /// 시스템 버튼 처리
        /// </summary>
        /// <param name="nID">버튼 아이디 ID</param>
        protected virtual void OnSysCode(int nID)
        {
            // id 2000 forwards a WM_KEYDOWN (0x100) for F2 to the focused control. KeyPreview is
            // turned off for the send so the form's own key handling does not intercept it, and is
            // then restored.
            if (2000 == nID)
            {
                Control c = this.GetFocusControl();
                // Only an enabled focused control receives the key. When no control has focus,
                // nothing is sent.
                if (c != null && c.Enabled == true)
                {
                    this.KeyPreview = false;
                    User32.SendMessage(c.Handle, User32.WM_KEYDOWN, (int)Keys.F2, IntPtr.Zero);
                    this.KeyPreview = true;
                }
            }
        }
        /// <summary>
        /// 시스템 버튼 처리
        /// </summary>
        /// <param name="nID">버튼 아이디 ID</param>
        protected virtual void OnSysDelete(int nID)
        {
        }
        /// <summary>
        /// 펑션키 이벤트 처리
        /// </summary>
        /// <param name="e">키 이벤트 인자</param>
        protected virtual void OnFunctionKeyDown(DzKeyEventArgs e) { }
        /// <summary>
        /// 그리드에서 팝업메뉴가 정상적으로 표시될 수 있는지 여부
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="actionControl"></param>
        /// <returns></returns>
        protected virtual bool OnSetContextMenuItem(SydaZaContextMenuStrip menu, Control actionControl)
        {
            // The default lets the menu be shown. Subclasses return false to stop it, or add items
            // to the menu before returning.
            return true;
        }

        #endregion

        #region Private Method
        private void SetImage()
        {
        }
        #endregion

        #region 라운딩 처리(Region)
        /// <summary>
        /// 창의 모서리를 라운드 처리 
        /// </summary>
        private void DrawRounding()
        {
            Rectangle clRt = base.ClientRectangle;
            Rectangle frRt = clRt;
            using (System.Drawing.Drawing2D.GraphicsPath gpath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // Without a title bar the region is a plain rectangle. With one, the top 4 px are
                // narrowed by 4 on each side, and two quarter pies of size 8 fill the top corners
                // to round them.
                if (!_bShowTitlebar)
                    gpath.AddRectangle(frRt); // 상단 (코너가 라운드 처리가 안되도록 참)
                else
                {
                    frRt.Y = clRt.Y + 4;
                    frRt.Height = clRt.Height - 4;

                    Rectangle frRt_Up = clRt;
                    frRt_Up.X = clRt.X + 4;
                    frRt_Up.Width = clRt.Width - 8;
                    frRt_Up.Height = clRt.Height - frRt.Height;
                    gpath.AddRectangle(frRt_Up);

                    // 하단 (라운드 처리)
                    gpath.AddRectangle(frRt);//사각 하단 
                    gpath.AddPie(0, 0, 8, 8, 180, 90);//좌측상단 
                    gpath.AddPie(frRt.Width - 8, 0, 7, 8, 270, 90);//우측상단 
                }
                if (!_bShowTitlebar)
                    gpath.ClearMarkers();
                base.Region = new Region(gpath);
            }
        }
        #endregion

        #region 창의 움직임 처리 (Move Event..)

        /// <summary>
        /// 창을 움직일 시작 위치 알려줌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyDialog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (m_bMove)
            {
                if (!_bShowTitlebar)
                    m_mousePoint = new Point(e.X, e.Y);
                else
                {
                    // When the title bar is shown, only presses within the top 22 px start a
                    // window drag. Point.Empty is used as the no-drag marker.
                    if (e.Y < 22)
                    {
                        m_mousePoint = new Point(e.X, e.Y);

                    }
                    else m_mousePoint = Point.Empty;
                }
            }
            else m_mousePoint = Point.Empty;
        }


        /// <summary>
        /// 창을 움직일때 마우스의 위치 알려줌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyDialog_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_mousePoint == Point.Empty) return;
            // The form moves by the cursor's offset from the press point, the same way as the
            // title-panel drag.
            Point pt = new Point((base.Left + e.X - m_mousePoint.X), (base.Top + e.Y - m_mousePoint.Y));
            base.Location = pt;

        }

        /// <summary>
        /// 창을 움직일 때 멈추는 위치 알려줌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyDialog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            m_mousePoint = Point.Empty;
        }
        #endregion

        #region 포커스를 가지는 컨트롤 강제로 가져옴
        /// <summary>
        /// 포커스를 가지는 컨트롤 강제로 가져옴
        /// </summary>
        /// <returns></returns>
        protected Control GetFocusControl()
        {
            // Focus is read from the Win32 API so that focus held by a child window without a
            // managed wrapper is also seen. In that case FromHandle returns null.
            int nControl = User32.GetFocus();

            //Control
            if (nControl != 0)
            {
                return Control.FromHandle((IntPtr)nControl);
            }
            return null;
        }
        #endregion

        #region OnMenuItem_SetDsp_Click
        /// <summary>
        /// 화면설정 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMenuItem_SetDsp_Click(object sender, EventArgs e)
        {
            SydaZaMessageBox.Show("환경설정 Dlg 개발중");
        }
        #endregion

        #region ContextMenu
        /// <summary>
        /// 커스텀 ContextMenu 보이기
        /// </summary>
        /// <param name="pt">마우스위치</param>
        /// <param name="iContext">Grid</param>
        /// <param name="actionControl">활성화컨트롤</param>
        /// <returns></returns>
        private bool ShowContextMenuStrip(Point pt, IContextMenu iContext, Control actionControl)
        {
            // Builds the right-click menu in this order: items from the control, then the
            // calculator, then a trailing separator, then whatever the subclass adds, and finally
            // the outer separators are trimmed. The method returns true only when a menu was
            // shown.
            SydaZaContextMenuStrip menu = new SydaZaContextMenuStrip();
            SydaZaToolStripMenuItem item = new SydaZaToolStripMenuItem();
            ContextUserData userData = new ContextUserData(ContextMenuWhere.SearchArea);
            item.Text = "화면설정";
            item.Tag = userData;
            menu.BringToFront();
            item.Click += new EventHandler(this.OnMenuItem_SetDsp_Click);

            if (iContext != null)
            {
                // GetItemCount must be above zero. The control receives exactly that many fresh
                // items to fill in through SetMenuItem, and with zero nothing is asked of it.
                int nCount = iContext.GetItemCount();//0보다 커야함
                if (nCount > 0)
                {
                    SydaZaToolStripMenuItem[] newItems = new SydaZaToolStripMenuItem[nCount];
                    for (int i = 0; i < nCount; i++)
                        newItems[i] = new SydaZaToolStripMenuItem();

                    iContext.SetMenuItem(menu, newItems);
                }
            }

            // 계산기
            if (this.m_bAllowCalculator && this.m_bPopupMenuOnGrid)
            {
                SydaZaToolStripMenuItem item2 = new SydaZaToolStripMenuItem();
                item2.Text = "계산기";
                menu.Items.Add(item2);
                item2.Click += new EventHandler(Calculator_Click);
            }

            // A separator is added after the base items so that subclass items appear as a
            // separate group. If nothing follows, it is removed again below.
            if (menu.Items.Count > 0)
            {
                if (!(menu.Items[menu.Items.Count - 1] is ToolStripSeparator))
                    menu.Items.Add(new ToolStripSeparator());
            }

            // ContextMenu에 추가 내용
            if (this.OnSetContextMenuItem(menu, actionControl))
            {
                // Leading and trailing separators are removed so the menu never starts or ends
                // with a divider. A menu that ends up empty is not shown.
                if (menu.Items.Count > 0 && menu.Items[0] is ToolStripSeparator)
                    menu.Items.RemoveAt(0);

                if (menu.Items.Count > 0 && menu.Items[menu.Items.Count - 1] is ToolStripSeparator)
                    menu.Items.RemoveAt(menu.Items.Count - 1);

                if (menu.Items.Count > 0)
                {
                    menu.Show(this, pt.X, pt.Y);
                    return true;
                }
            }
             
            return false;
        }

        private void Calculator_Click(object sender, EventArgs e)
        {
            this.ExecuteAutomaticCalculator();
        }

        /// <summary> 자동계산기 실행
        /// </summary>
        private void ExecuteAutomaticCalculator()
        {
            // The calculator dialog is loaded directly by class and assembly name with this
            // dialog's workspace context. The USE_CALCULATECOMPLETED_EVENT input tells it whether
            // anyone is listening for the result.
            IBusinessForm frm = FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(null, "Form.Calculator.SuperPlus.BusinessDialog", this.WorkspaceContext, "Form.Calculator.SuperPlus.dll");
            (frm.Inputs as IDictionary<string, object>)["USE_CALCULATECOMPLETED_EVENT"] = (this.CalculateCompleted == null ? false : true);

            Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid grid = null;

            // Grid inputs are passed only when the focused control is an SpFlexGrid. Otherwise
            // grid stays null and the completion event carries a null grid.
            if (this.GetFocusControl() is Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid)
            {
                grid = this.GetFocusControl() as Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid;
                (frm.Inputs as IDictionary<string, object>)["ControlObject"] = grid;
                (frm.Inputs as IDictionary<string, object>)["ColumnName"] = grid.Cols[grid.Col].Name;

                #region 체크된 Row 있으면 체크된 Row만 Sum
                // Only the first column that has a checkbox is considered. Its name is passed only
                // when at least one row is checked, so with no checks the calculator works on the
                // whole column.
                string strCheckedColumn = string.Empty;
                foreach (Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridColumn col in grid.Cols)
                {
                    if (col.HasCheckBox)
                    {
                        strCheckedColumn = col.Name;
                        break;
                    }
                }

                if (strCheckedColumn != string.Empty)
                {
                    if (grid.GetCheckedRowCount(strCheckedColumn) > 0)
                        (frm.Inputs as IDictionary<string, object>)["CheckColumnName"] = strCheckedColumn;
                }
                #endregion
            }

            // The result is read and the event is raised only when the calculator closes with OK.
            // Outputs["Result"] is unboxed straight to double, so the calculator must put a double
            // there.
            if (System.Windows.Forms.DialogResult.OK == frm.SystemForm.ShowDialog())
            {
                if (this.CalculateCompleted != null)
                {
                    this.CalculateCompleted(this, new CalculateSpCompletedEventArgs(grid, (double)((frm.Outputs as IDictionary<string, object>)["Result"])));
                }
            }
        }
        #endregion

        #region 팝업창 너머(코드로 정의된 텍스트 가져옴)
        /// <summary>
        /// 팝업창 너머(코드로 정의된 텍스트 가져옴)
        /// </summary>
        /// <param name="controls">Control Collections</param>
        private void FindTextKeyControl(Control.ControlCollection controls)
        {
            // Walks the whole control tree depth-first. Any IText control with a non-empty key
            // gets its Text replaced by the resource message. The key is trimmed before lookup, so
            // surrounding spaces in the designer do not matter.
            foreach (Control c in controls)
            {
                IText text = c as IText;
                if (text != null && text.TextKey != null && text.TextKey.Length > 0)
                    c.Text = ((IMessageResources)BusinessObjects["Object.Resources.MessageResources@Object.Resources.dll"])[text.TextKey.Trim()].Message;

                if (c.Controls != null)
                    FindTextKeyControl(c.Controls);
            }
        }
        #endregion

        #region 체크 펜 목록(엑셀컬럼정보 Generator에서 사용)
        /// <summary>
        /// 체크 펜 목록 가져옴
        /// </summary>
        /// <returns></returns>
        protected SpCheckPenInfo[] GetCheckPenInfo()
        {
            SpCheckPenInfo[] penInfos = new SpCheckPenInfo[4];
            penInfos[0] = new SpCheckPenInfo();
            penInfos[0].UserData = (int)CheckPenColorIndexInfo.Yellow;
            // The four entries always come in this order: yellow, green, orange, then a "none"
            // entry that clears the pen. The fixed labels are used only when message resources are
            // unavailable.
            if (this.MessageResources != null)
                penInfos[0].Text = this.MessageResources["COMM_06_0457"].Message;//펜색 노란색
            else
                penInfos[0].Text = "노란색";
            penInfos[0].Color = SpGridDesigns.GetBackColor(SpGridItemEnum.dYellow);
            penInfos[0].CheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Yellow);
            penInfos[0].UnCheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Yellow_Disable);

            penInfos[1] = new SpCheckPenInfo();
            penInfos[1].UserData = (int)CheckPenColorIndexInfo.Green;
            if (this.MessageResources != null)
                penInfos[1].Text = this.MessageResources["COMM_06_0458"].Message;//펜색 연두색
            else
                penInfos[1].Text = "초록색";
            penInfos[1].Color = SpGridDesigns.GetBackColor(SpGridItemEnum.dGreen);
            penInfos[1].CheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Green);
            penInfos[1].UnCheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Green_Disable);

            penInfos[2] = new SpCheckPenInfo();
            penInfos[2].UserData = (int)CheckPenColorIndexInfo.Orange;
            if (this.MessageResources != null)
                penInfos[2].Text = this.MessageResources["COMM_06_0459"].Message;//펜색 주황색
            else
                penInfos[2].Text = "주황색";
            penInfos[2].Color = SpGridDesigns.GetBackColor(SpGridItemEnum.dOrange);
            penInfos[2].CheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Orange);
            penInfos[2].UnCheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Orange_Disable);

            penInfos[3] = new SpCheckPenInfo();
            penInfos[3].UserData = (int)CheckPenColorIndexInfo.None;
            if (this.MessageResources != null)
                penInfos[3].Text = this.MessageResources["COMM_06_0460"].Message;//펜색 취소
            else
                penInfos[3].Text = "취소";
            // The clearing entry has no colour and uses the same image for its checked and
            // unchecked states.
            penInfos[3].Color = System.Drawing.Color.Empty;
            penInfos[3].CheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Del);
            penInfos[3].UnCheckedImage = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.Pen_Del);

            return penInfos;
        }
        #endregion
        
        #region virtualcommerce

        /// <summary>
        /// 마감 여부를 리턴합니다.
        /// </summary>
        /// <param name="bMessageBox">마감 메시지 표시 여부</param>
        /// <returns></returns>
        public bool GetEditEnable(bool bMessageBox)
        {
            // Unlike GetEAF, this honours the exception list. It returns false only for a closed
            // period on a screen that is not an exception, and shows the message only in that
            // case.
            if (this.IsEAF && !_isException)
            {
                if (bMessageBox)
                    SydaZaMessageBox.Show("[마감] 되어 있습니다. [마감 취소] 후 작업하여 주시기 바랍니다.");
                return false;
            }
            return true;
        }
        #endregion

        private static string m_strClassType = "";

        #region Data(FireBird) Method
        /// <summary>
        /// 직접 데이터 조회/입력/수정/삭제에 대해 각 제품별 공통적으로 사용하는 ConnectionString 을 하드코딩하지 않도록 하기 위해 추가한 기능
        /// </summary>
        private void CreateDirectCommand()
        {
            // The database helper is created lazily from the current workspace context and then
            // kept. Every data method calls this first, so they work even before OnLoad has run.
            if (this._databaseHelper == null)
            {
                this._databaseHelper = new DzDirectCommand(this.WorkspaceContext);
            }
        }

        #region 스타크랩용
        /// <summary>
        /// 현업 부문서 1개업을 위한 decription 읽기
        /// </summary>
        /// <param name="filePath">decription 파일 경로</param>
        /// <returns>성공여부</returns>
        /// <remarks>
        /// 원천 : 회사기수 미사용(회사, 년도는 사용, 기수는 0 으로 형식만 맞추어 줌)
        /// 회계 : 0051_2005_0051: [0,1] - 1: 해당 화면 1개업, 0: 해당화면 1개업 아님.
        /// </remarks>        
        private bool ReadDecription(string filePath)
        {
            // The description file holds entries of the form company_year_term: followed by a flag
            // character. With company 0051, year 2005 and term 0051, the key is "0051_2005_0051:",
            // and only a '1' immediately after it turns the flag on. The whole file is searched as
            // text, so the first occurrence of the key wins.
            Boolean result = false;
            if (File.Exists(filePath))
            {
                string findKey = null;
                findKey = this.WorkspaceContext.Connection.회사 + "_" + this.WorkspaceContext.Connection.년도 + "_" + this.WorkspaceContext.Connection.기수 + ":";
                string content = "\n" + File.ReadAllText(filePath, Encoding.Default);

                int contentCode = content.IndexOf("\n" + findKey);
                if (contentCode > -1)
                {
                    // The key already includes the colon, so adding its length points at the flag
                    // character itself.
                    contentCode = contentCode + findKey.Length + 1; // findKey 문자열이 ":" 까지 포함하므로 해당 길이만큼 더해줌
                    if (content[contentCode] == '1')
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;                
            }                

            return result;
        }
        #endregion

        #region Event Method
        private void cmdLarge_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_max.Image = m_LargeImage_click;
            }
            else
            {
                this.dialogbg_rbtn_max.Image = m_LargeImage_disable;
            }
        }

        private void cmdLarge_MouseHover(object sender, System.EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_max.Image = m_LargeImage_over;
            }
            else
            {
                this.dialogbg_rbtn_max.Image = m_LargeImage_disable;
            }
        }

        private void cmdLarge_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_max.Image = m_LargeImage;
            }
            else
            {
                this.dialogbg_rbtn_max.Image = m_LargeImage_disable;
            }
        }

        private void cmdLarge_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

        }

        private void cmdClose_MouseHover(object sender, EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_close.Image = m_CloseImage_over;
            }
            else
            {
                this.dialogbg_rbtn_close.Image = m_CloseImage_disable;
            }
        }

        private void cmdClose_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_close.Image = m_CloseImage_click;
            }
            else
            {
                this.dialogbg_rbtn_close.Image = m_CloseImage_disable;
            }
        }

        private void cmdClose_MouseLeave(object sender, EventArgs e)
        {
            if (m_bFormState)
            {
                this.dialogbg_rbtn_close.Image = m_CloseImage;
            }
            else
            {
                this.dialogbg_rbtn_close.Image = m_CloseImage_disable;
            }
        }

        private void cmdClose_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.X > this.dialogbg_rbtn_close.Width || e.X < 0) return;
            if (e.Y > this.dialogbg_rbtn_close.Height || e.Y < 0) return;
            this.Close();
        }
        #endregion

        #region Host Application Interface
        /// <summary>
        /// OleDbCommand 클래스 객체를 생성하여 반환한다.
        /// </summary>
        /// <param name="cmdType">OleDbCommand의 CommandType 값</param>
        /// <param name="cmdText">OleBdCommand에 설정될  CommandText 값</param>
        /// <returns>DB에 접속하는 OleDbCommand 객체</returns>
        protected System.Data.OleDb.OleDbCommand CreateOleDbCommand(CommandType cmdType, string cmdText)
        {
            // Each wrapper below first makes sure the helper exists and then passes its arguments
            // through unchanged. The helper performs the actual database work.
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbCommand(cmdType, cmdText);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="param">Parameter</param>
        protected void AddParameter(OleDbCommand cmd, OleDbParameter param)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, param);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 OleDbType</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, object objValue)
        {
			this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 DzDataType</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 OleDbType</param>
        /// <param name="size">Parameter의 컬럼 사이즈</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int size, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, size, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 DzDataType</param>
        /// <param name="size">Parameter의 컬럼 사이즈</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int size, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, size, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 OleDbType</param>
        /// <param name="paramLength">Parameter의 컬럼 길이</param>
        /// <param name="paramScale">Parameter의 컬럼 실수부 자릿수</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 DzDataType</param>
        /// <param name="paramLength">Parameter의 컬럼 길이</param>
        /// <param name="paramScale">Parameter의 컬럼 실수부 자릿수</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 객체에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="dbType">DB 종류</param>
        /// <param name="domainType">도메인 타입</param>
        /// <param name="objValue">Parameter의 Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, dbType, domainType, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 객체에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="dbType">DB 종류</param>
        /// <param name="domainType">도메인 타입</param>
        /// <param name="paramDirection">Parameter의 Direction</param>
        /// <param name="objValue">Parameter의 Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, dbType, domainType, paramDirection, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 OleDbType</param>
        /// <param name="paramDirection">Parameter의 Direction</param>
        /// <param name="paramLength">Parameter의 컬럼 길이</param>
        /// <param name="paramScale">Parameter의 컬럼 실수부 자릿수</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, paramDirection, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// 해당 OleDbCommand 에 대해 파라미터를 설정한다.
        /// </summary>
        /// <param name="cmd">OleDbCommand</param>
        /// <param name="paramName">Parameter 명</param>
        /// <param name="paramType">Parameter의 DzDataType</param>
        /// <param name="paramDirection">Parameter의 Direction</param>
        /// <param name="paramLength">Parameter의 컬럼 길이</param>
        /// <param name="paramScale">Parameter의 컬럼 실수부 자릿수</param>
        /// <param name="objValue">Parameter Value</param>
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Data.DB.DzDataType paramType, System.Data.ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            this._databaseHelper.AddParameter(cmd, paramName, paramType, paramDirection, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter()
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter();
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="size">생성할 Parameter 컬럼의 Size</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int size, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, size, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="size">생성할 Parameter 컬럼의 Size</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int size, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, size, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="paramLength">Parameter의 컬럼 길이</param>
        /// <param name="paramScale">Parameter의 컬럼 실수부 자릿수</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="paramLength">Parameter의 컬럼 길이</param>
        /// <param name="paramScale">Parameter의 컬럼 실수부 자릿수</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="dbType">DB 종류</param>
        /// <param name="domainType">DB 타입</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, dbType, domainType, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="dbType">DB 종류</param>
        /// <param name="domainType">DB 타입</param>
        /// <param name="paramDirection">생성할 Parameter의 Direction</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, dbType, domainType, paramDirection, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="paramDirection">생성할 Parameter의 Direction</param>
        /// <param name="paramLength">생성할 Parameter의 파라미터의 크기</param>
        /// <param name="paramScale">생성할 Parameter의 소수점 이하 크기</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramDirection, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// IDataParameter 클래스 객체(Parameter)를 생성하여 반환한다.
        /// </summary>
        /// <param name="paramName">생성할 Parameter의 Name</param>
        /// <param name="paramType">생성할 Parameter의 dataType</param>
        /// <param name="paramDirection">생성할 Parameter의 Direction</param>
        /// <param name="paramLength">생성할 Parameter의 파라미터의 크기</param>
        /// <param name="paramScale">생성할 Parameter의 소수점 이하 크기</param>
        /// <param name="objValue">생성할 Parameter의 Value</param>
        /// <returns>IDataParameter 객체</returns>
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.CreateOleDbParameter(paramName, paramType, paramDirection, paramLength, paramScale, objValue);
        }

        /// <summary>
        /// 해당 비지니스로직을 실행하는 메소드
        /// </summary>
        /// <param name="strLogicClassID">실행 비지니스로직 비지니스 클래스 ID</param>
        /// <param name="strLogicAssemblyPath">실행 비지니스로직 비지니스 어셈블리 위치</param>
        /// <param name="row">비지니스 로직에 넘길 파라미터값을 가진 데이터 로우 객체</param>
        /// <returns>비지니스 로직을 실행한 결과 객체</returns>
        protected IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, DataRow row)
        {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(row);
        }

        /// <summary>
        /// 해당 비지니스로직을 실행하는 메소드
        /// </summary>
        /// <param name="strLogicClassID">실행 비지니스로직 비지니스 클래스 ID</param>
        /// <param name="strLogicAssemblyPath">실행 비지니스로직 비지니스 어셈블리 위치</param>
        /// <param name="Parameters">비지니스 로직에 넘길 파라미터 객체</param>
        /// <returns>비지니스 로직을 실행한 결과 객체</returns>
        protected IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, params object[] Parameters)
        {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(Parameters);
        }

        /// <summary>
        /// 해당 비지니스로직을 실행하는 메소드
        /// </summary>
        /// <param name="strLogicClassID">실행 비지니스로직 비지니스 클래스 ID</param>
        /// <param name="strLogicAssemblyPath">실행 비지니스로직 비지니스 어셈블리 위치</param>
        /// <param name="table">비지니스 로직에 넘길 파라미터값을 가진 테이블 객체</param>
        /// <returns>비지니스 로직을 실행한 결과 객체</returns>
        protected IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, DataTable table)
        {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(table);
        }

        /// <summary>
        /// 해당 비지니스로직을 실행하는 메소드
        /// </summary>
        /// <param name="strLogicClassID">실행 비지니스로직 비지니스 클래스 ID</param>
        /// <param name="strLogicAssemblyPath">실행 비지니스로직 비지니스 어셈블리 위치</param>
        /// <param name="parameters">비지니스 로직에 넘길 IDataParameter 객체 배열</param>
        /// <returns>비지니스 로직을 실행한 결과 객체</returns>
        protected IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, params IDataParameter[] parameters)
        {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(parameters);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para/>
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>Query 결과 Dataset</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para/>
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>Query 결과 Dataset</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(context, eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para/>
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 Dataset</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para/>
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 Dataset</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(context, eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>Query 결과 Dataset</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 DataTable</returns>
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>Query 결과 DataTable</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 DataTable</returns>
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteQuery(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(context, eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(context, eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>명령 실행된 행 수</returns>
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQuery(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para />
        /// Data 검색ㅣ 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para />
        /// Data 검색ㅣ 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(context, eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para />
        /// Data 검색 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.<para />
        /// Data 검색 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(context, eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.<para />
        /// Data 검색 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.<para />
        /// Data 검색 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.<para />
        /// Data 검색 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.<para />
        /// Data 검색 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>Query 결과 객체</returns>
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteScalar(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(context, eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(context, eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 조회
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteSelectCommand(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(context, eType, cmd);
        }

        /// <summary>
        /// 지정된 OleDbCommand 객체를 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="cmd">질의 수행과 연결하여 연계될 Parameter</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(context, eType, cmd, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteNonQueryCommand(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, dtValue);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(eType, commandText, dtValue, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, dtValue);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchNonQuery(context, eType, commandText, dtValue, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, values);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="values">질의 수행할 SQL문에 연결되는 values</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, values, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(eType, commandText, dtValue);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(eType, commandText, dtValue, refProcedure);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, dtValue);
        }

        /// <summary>
        /// 지정된 SQL문을 통해 Batch 질의를 수행한다.
        /// Data 입력
        /// </summary>
        /// <param name="context">질의 수행과 연결된 IWorkspaceContext 객체</param>
        /// <param name="eType">DB 종류</param>
        /// <param name="commandText">질의 수행할 SQL문</param>
        /// <param name="dtValue">질의 수행할 SQL문에 연결되는 values DataTable</param>
        /// <param name="refProcedure">질의 수행에 참조되는 프로시저</param>
        /// <returns>IDataResult 객체</returns>
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            this.CreateDirectCommand();
            return this._databaseHelper.ExecuteBatchQuery(context, eType, commandText, dtValue, refProcedure);
        }


        /// <summary>
        /// 하나의 트랜젝션 단위 안에서 DBServer에 대한 Transaction 작업을 시작한다.<para/>
        /// 각각 업체별 개별 Business Assembly를 참조하도록 하기 위해서 독립적인 메소드로 구현됨
        /// </summary>
        /// <param name="eType">DB Server Type</param>
        protected void BeginTransaction(DatabaseTypeEnum eType)
        {
            // Transaction calls go through the same shared helper, so Begin, Commit and Rollback
            // for one database type must be made on the same dialog.
            this.CreateDirectCommand();
            this._databaseHelper.BeginTransaction(eType);
        }

        /// <summary>
        /// 하나의 트랜젝션 단위 안에서 DBServer에 대한 Transaction 작업을 완료한다.<para/>
        /// 각각 업체별 개별 Business Assembly를 참조하도록 하기 위해서 독립적인 메소드로 구현됨
        /// </summary>
        /// <param name="eType">DB Server Type</param>
        protected void Commit(DatabaseTypeEnum eType)
        {
            this.CreateDirectCommand();
            this._databaseHelper.Commit(eType);
        }

        /// <summary>
        /// 하나의 트랜젝션 단위 안에서 DBServer에 대한 Transaction 작업을 취소한다.<para/>
        /// 각각 업체별 개별 Business Assembly를 참조하도록 하기 위해서 독립적인 메소드로 구현됨
        /// </summary>
        /// <param name="eType">DB Server Type</param>
        protected void Rollback(DatabaseTypeEnum eType)
        {
            this.CreateDirectCommand();
            this._databaseHelper.Rollback(eType);
        }

        /// <summary>
        /// 하나의 트랜젝션 단위 안에서 DBServer에 대한 Transaction 작업을 시작한다.<para/>
        /// 각각 업체별 개별 Business Assembly를 참조하도록 하기 위해서 독립적인 메소드로 구현됨
        /// </summary>
        /// <param name="context">트랜잭션을 시작하고자하는 비즈니스의 정보를 담은 IWorkspaceContext 객체</param>
        /// <param name="eType">DB Server Type</param>
        protected void BeginTransaction(IWorkspaceContext context, DatabaseTypeEnum eType)
        {
            this.CreateDirectCommand();
            this._databaseHelper.BeginTransaction(context, eType);
        }

        /// <summary>
        /// /// 하나의 트랜젝션 단위 안에서 DBServer에 대한 Transaction 작업을 완료한다.<para/>
        /// 각각 업체별 개별 Business Assembly를 참조하도록 하기 위해서 독립적인 메소드로 구현됨
        /// </summary>
        /// <param name="context">트랜잭션을 완료하고자하는 비즈니스의 정보를 담은 IWorkspaceContext 객체</param>
        /// <param name="eType">DB Server Type</param>
        protected void Commit(IWorkspaceContext context, DatabaseTypeEnum eType)
        {
            this.CreateDirectCommand();
            this._databaseHelper.Commit(context, eType);
        }

        /// <summary>
        /// /// 하나의 트랜젝션 단위 안에서 DBServer에 대한 Transaction 작업을 취소한다.<para/>
        /// 각각 업체별 개별 Business Assembly를 참조하도록 하기 위해서 독립적인 메소드로 구현됨
        /// </summary>
        /// <param name="context">트랜잭션을 취소하고자하는 비즈니스의 정보를 담은 IWorkspaceContext 객체</param>
        /// <param name="eType">DB Server Type</param>
        protected void Rollback(IWorkspaceContext context, DatabaseTypeEnum eType)
        {
            this.CreateDirectCommand();
            this._databaseHelper.Rollback(context, eType);
        }
        #endregion

        #region 다국어에서 var IMultiTransaction을 유지하는 방법
        protected IMultiTransaction GetTransaction(string strLogicClassID, string strLogicAssemblyPath)
        {
            // This returns a transaction that has not been started. The caller must begin it.
            return ((IMultiTransactionSupportable)this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)]).CreateTransaction();
        }

        /// <summary>
        /// Same lookup as GetTransaction, but the transaction is already begun when it is returned.
        /// </summary>
        protected IMultiTransaction BeginTransaction(string strLogicClassID, string strLogicAssemblyPath)
        {
            IMultiTransaction mt = null;
            mt = ((IMultiTransactionSupportable)this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)]).CreateTransaction();
            mt.BeginTransaction();
            return mt;
        }
        #endregion
        #endregion
    }
}

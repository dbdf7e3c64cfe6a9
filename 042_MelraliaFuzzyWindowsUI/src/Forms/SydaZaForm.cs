/*
 * Defines part of a borderless WinForms business form built on BusinessFormBase: layout constants,
 * fields for the header, menu strip, border panels, buttons and their images, state flags,
 * teardown, the designer-style layout, a menu-state property and public events.
 * InitializeComponent builds a header panel of 1024 by 25, sized from _detachWidth and
 * _panel_MenuButton_Height. Inside it sits a menu-button strip holding four hidden labels, a
 * hidden business-number label and a disabled 기능모음 button. A news ticker is anchored to the
 * bottom-right corner of a 1024 by 713 client area. Dispose reverses this by releasing child
 * controls, menus, configuration and event subscribers, then nulling each reference. The
 * _기능모음_openMenu property mirrors the menu's open or closed state into the form's Tag string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Diagnostics;

using Melralia.Framework.Windows.UI;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Framework.Windows.Interfaces;


using Melralia.Framework.Win32;


using Melralia.Framework.Business.Impl.View;


using Melralia.Fuzzy.Windows.UI.Configure;

using Melralia.Digital.Diagnostics;


using System.Resources;
using Melralia.Framework.Windows.Shared;

using Melralia.BravoVex.NewsTicker;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// 윈도우폼의 기본 화면
    /// </summary>
    public partial class SydaZaForm : BusinessFormBase
    {
        #region 사용상수
        /// <summary>테두리 두께</summary>
        private const int _테두리_두께 = 2;
        /// <summary>클라이언트 영역 Location X</summary>
        private const int _client_Location_X = 1;
        /// <summary>클라이언트 영역 Location Y</summary>
        private const int _client_Location_Y = 27;
        /// <summary>기수, 창 제어영역의 Height</summary>
        private const int _panel_기수_창_제어영역_Height = 24;
        /// <summary>공동버튼영역의 Height</summary>
        private const int _panel_공동버튼영역_Height = 46;
        /// <summary>MenuButton의 Height</summary>
        private const int _panel_MenuButton_Height = 25;
        /// <summary>detach시 폼의 너비</summary>
        private const int _detachWidth = 1024;
        /// <summary>detach시 폼의 높이</summary>
        private const int _detachHeight = 713;
        /// <summary>attach시 폼의 너비</summary>
        private const int _attachWidth = 1020;
        /// <summary>attach시 폼의 높이</summary>
        private const int _attachHeight = 643;
        /// <summary>StatusBar 영역의 Height</summary>
        private const int _dzStatusStrip1_Height = 20;
        /// <summary>비즈니스메뉴영역의 Width</summary>
        private const int _panel_비즈니스메뉴영역_Width = 1020;
        /// <summary>비즈니스메뉴영역의 Height</summary>
        private const int _panel_비즈니스메뉴영역_Height = 594;
        /// <summary>도움말_버튼영역_버튼의 Width</summary>
        private const int _panel_도움말_버튼영역_Width = 22;
        /// <summary>창제어영역_버튼의 Width</summary>
        private const int _panel_창제어관련_버튼영역_Width = 68;
        /// <summary>도움말_버튼영역_버튼 Count</summary>
        private const int _도움말_버튼영역_버튼_Count = 1;
        /// <summary>창제어관련_버튼영역_버튼  Count</summary>
        private const int _창제어관련_버튼영역_버튼_Count = 4;
        /// <summary>기능모음 메뉴의 Width</summary>
        private const int _menuWidth = 412;
        /// <summary>Container ID : 비즈니스 폼</summary>
        private const string CONTAINER_ID = "BICT0001";
        /// <summary>추가버튼영역의 Width</summary>
        private const int _panel_추가버튼영역_Width = 700;
        #endregion
        #region 내부 컨트롤 정의
        /// <summary>titlebar 및 여백을 표시하기 위한 컨트롤</summary>
        private Label lbTitle;
        /// <summary>
        /// Title 영역
        /// </summary>
        protected Panel panel_title;
        /// <summary>
        /// 상단 툴바(여러 줄)
        /// </summary>
        protected Panel panel_toolbar;
        /// <summary>
        /// 상단 툴바의 사용자 버튼영역 (여러 줄)전체 부분을 채우는 버튼인 경우 사용
        /// </summary>
        protected Panel panel_tooluser;
        /// <summary>
        /// 상단 툴바의 공통 버튼영역 (여러 줄)
        /// </summary>
        protected Panel panel_toolcmn;

        /// <summary>라벨</summary>
        private System.Windows.Forms.Label lbMagam;
        /// <summary>라벨</summary>
        private System.Windows.Forms.Label lbJunja;
        /// <summary>라벨</summary>
        private System.Windows.Forms.Label lbGaejung;
        /// <summary>
        /// Controller for the custom tool buttons; Dispose disposes it and clears the reference.
        /// </summary>
        private SydaZaButtonControler _customToolButtonControler;
        /// <summary>SplashBar</summary>
        private Melralia.Common.Windows.Forms.SpSplashBar splashBar;
        /// <summary>기능모음imageButton</summary>
        private SydaZaButton _기능모음버튼;
        /// <summary>기능모음Openbutton 영역</summary>
        private SydaZaCustomTool _기능모음버튼_Panel;
        /// <summary>MenuButton 영역</summary>
        public Panel panel_MenuButton;
        /// <summary>
        /// Header 영역 : 상단타이틀바, 상단 Etching, 상단기능 버튼등의 영역
        /// </summary>
        public Panel panel_Header;
        
        /// <summary>
        /// Created in InitializeComponent at (525, 680) with size 499 by 31, so its right edge is
        /// 525 + 499 = 1024 and its bottom is 680 + 31 = 711 in the 1024 by 713 client. Its
        /// Bottom|Right anchor keeps it in that corner when the form is resized.
        /// </summary>
        private NewsTickerControl newsTicker;

        /// <summary>
        /// Placed in panel_MenuButton at x = 182 with a bold font and the same light-blue back
        /// color as the strip; it starts hidden.
        /// </summary>
        private System.Windows.Forms.Label lb사업자등록번호;

        /// <summary>
        /// Placed in panel_MenuButton at x = 126, between lbMagam, which ends at 83 + 39 = 122, and
        /// the business-number label at 182; it starts hidden.
        /// </summary>
        private System.Windows.Forms.Label lbConvert;

        /// <summary>
        /// InitializeComponent does not create these label fields, so they stay null until
        /// something else assigns them; only lbCompInfo is disposed in Dispose.
        /// </summary>
        private System.Windows.Forms.Label lbCompony;
        private System.Windows.Forms.Label lbGisu;
        private System.Windows.Forms.Label lbYear;
        private System.Windows.Forms.Label lbCompInfo;
        private System.Windows.Forms.Label lbDetachMenu;

        /// <summary>
        /// Area panels whose sizes match the constants above: heights of 24 and 46, and button-area
        /// widths of 22 for one help button and 68 for four window-control buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel_기수_창_제어영역;
        private System.Windows.Forms.Panel panel_공동버튼영역;
        private System.Windows.Forms.Panel panel_도움말_버튼영역;
        private System.Windows.Forms.Panel panel_창제어관련_버튼영역;

        /// <summary>
        /// Eight edge and corner panels; Dispose disposes each one that is non-null and then clears
        /// its field.
        /// </summary>
        private System.Windows.Forms.Panel panel_borderLeft;
        private System.Windows.Forms.Panel panel_borderRight;
        private System.Windows.Forms.Panel panel_borderTop;
        private System.Windows.Forms.Panel panel_borderBottom;
        private System.Windows.Forms.Panel panel_borderTopLeft;
        private System.Windows.Forms.Panel panel_borderTopRight;
        private System.Windows.Forms.Panel panel_borderBottomLeft;
        private System.Windows.Forms.Panel panel_borderBottomRight;

        /// <summary>
        /// Picture boxes for the common toolbar buttons and the help button; each is paired with
        /// the four-state image sets declared below.
        /// </summary>
        private System.Windows.Forms.PictureBox top_cbtn_code;
        private System.Windows.Forms.PictureBox top_cbtn_del;
        private System.Windows.Forms.PictureBox top_cbtn_condition;
        private System.Windows.Forms.PictureBox top_cbtn_print;
        private System.Windows.Forms.PictureBox top_cbtn_search;
        private System.Windows.Forms.PictureBox top_cbtn_close;
        private System.Windows.Forms.PictureBox top_rbtn_help;
        private System.Windows.Forms.PictureBox _pbPlatform;
        /// <summary>
        /// Window-control picture boxes for close, maximize, minimize and attach; together they
        /// match the count of four in _창제어관련_버튼영역_버튼_Count.
        /// </summary>
        private System.Windows.Forms.PictureBox pbox_Close;
        private System.Windows.Forms.PictureBox pbox_max;
        private System.Windows.Forms.PictureBox pbox_min;
        private System.Windows.Forms.PictureBox pbox_attach;

        /// <summary>
        /// Panel for the delete tool; its open and enabled state are tracked by _openDeletePanel
        /// and _enableDeletePanel.
        /// </summary>
        private ToolDeleteButtonPanel _delete_Panel;

        #endregion
        #region 내부 변수 정의
        /// <summary>
        /// 기능모음버튼 Button Click이벤트를 일으킬 때 변경되는 State     
        /// _기능모음버튼_Click 이벤트에서 State는  1번만 변경이 가능한데,
        /// 기능모음버튼 Click이벤트에서 State가 Open으로 바뀌는 순간 Leave 이벤트가 발생하여
        /// _기능모음_openMenu Property 값은 CLOSE로 변한다.
        /// 그 상황에서 기능모음버튼 Click이벤트에서 State를 Close로 바꾸지 않는다면
        /// 다시 Open 상태가 되므로 State를 CLOSE로 바꾸어 주도록 하였다.
        /// </summary>
        private bool _isMenuButtonActivated = false;

        /// <summary>
        /// Form이 Client에 Attach 되었는가를 Check 하는 property 
        /// </summary>
        private bool _isAttached = true;

        /// <summary>
        /// Form의 Resizable 가능여부를 지정하는 property 
        /// </summary>
        private bool _isResizable = true;

        /// <summary>
        /// Dettached 옵션 설정
        /// </summary>
        private bool _hasDettachedPanel = true;

        /// <summary>
        /// 사용자 정의 버튼영역 Show여부 옵션 설정
        /// </summary>
        private bool _customToolButtonVisible = true;

        /// <summary>
        /// PanelToolMain 버튼의 AutoSizeButtons 옵션 설정
        /// </summary>
        private bool _autoSizeButtons = false;

        /// <summary>
        /// 공통버튼영역에 사용자 정의 버튼영역이 확장이 되었는지를 Check하기 위한 속성
        /// </summary>
        private bool _openDeletePanel = false;

        /// <summary>
        /// 삭제 버튼 Enable 설정 ON/OFF
        /// </summary>
        private bool _enableDeletePanel = false;

        /// <summary>
        /// 삭제버튼의 Description Check 부분
        /// </summary>
        private bool _isDecription = false;

        /// <summary>
        /// 공동버튼영역 버튼 상세 설명은 PuzzleClinet환경설정에서 체크 한다.
        /// 그 정보를 얻어 편리하게 조건 체크
        /// 상세설명을 보여줄 지 판단
        /// </summary>
        private bool _allowDescription = false;

        /// <summary>
        /// 공동버튼의 코드도움 버튼을 제어합니다. Default : false
        /// </summary>
        private bool _toolButton_Code_Enable = false;

        /// <summary>
        /// 공동버튼의 닫기 버튼을 제어합니다. Default : false
        /// </summary>
        private bool _toolButton_Close_Enable = false;

        /// <summary>
        /// 공동버튼의 삭제 버튼을 제어합니다. Default : false
        /// </summary>
        private bool _toolButton_Delete_Enable = false;

        /// <summary>
        /// 공동버튼의 출력 버튼을 제어합니다. Default : false
        /// </summary>
        private bool _toolButton_Print_Enable = false;

        /// <summary>
        /// 공동버튼의 도움말 버튼을 제어합니다. Default : false
        /// </summary>
        private bool _toolButton_Help_Enable = false;

        /// <summary>
        /// 공동버튼의 조회 버튼을 제어합니다. Default : false
        /// </summary>
        private bool _toolButton_Search_Enable = false;

        /// <summary>공동버튼의 조검조회 버튼을 제어합니다. Default : false</summary>
        private bool _toolButton_ConditionSearch_Enable = false;

        private int _cursorPosition;
        private int _platformNo;
        private int _businessPlatformNo;
        private int _productInfo;

        /// <summary>
        /// Images come in sets of four per button, for the normal, mouse-over, pressed and disabled
        /// looks; these sets cover minimize, maximize, close and restore.
        /// </summary>
        private System.Drawing.Image top_rbtn_mini_normal;
        private System.Drawing.Image top_rbtn_mini_over;
        private System.Drawing.Image top_rbtn_mini_click;
        private System.Drawing.Image top_rbtn_mini_disable;
        private System.Drawing.Image top_rbtn_max_normal;
        private System.Drawing.Image top_rbtn_max_over;
        private System.Drawing.Image top_rbtn_max_click;
        private System.Drawing.Image top_rbtn_max_disable;
        private System.Drawing.Image top_rbtn_close_normal;
        private System.Drawing.Image top_rbtn_close_over;
        private System.Drawing.Image top_rbtn_close_click;
        private System.Drawing.Image top_rbtn_close_disable;
        private System.Drawing.Image top_rbtn_restore_normal;
        private System.Drawing.Image top_rbtn_restore_over;
        private System.Drawing.Image top_rbtn_restore_click;
        private System.Drawing.Image top_rbtn_restore_disable;
        /// <summary>
        /// Four-state image sets for the common toolbar buttons, in the order code help, delete,
        /// condition search, print, search and close, matching the top_cbtn_ picture boxes.
        /// </summary>
        private System.Drawing.Image top_cbtn_code_normal;
        private System.Drawing.Image top_cbtn_code_over;
        private System.Drawing.Image top_cbtn_code_click;
        private System.Drawing.Image top_cbtn_code_disable;
        private System.Drawing.Image top_cbtn_del_normal;
        private System.Drawing.Image top_cbtn_del_over;
        private System.Drawing.Image top_cbtn_del_click;
        private System.Drawing.Image top_cbtn_del_disable;
        private System.Drawing.Image top_cbtn_condition_normal;
        private System.Drawing.Image top_cbtn_condition_over;
        private System.Drawing.Image top_cbtn_condition_click;
        private System.Drawing.Image top_cbtn_condition_disable;
        private System.Drawing.Image top_cbtn_print_normal;
        private System.Drawing.Image top_cbtn_print_over;
        private System.Drawing.Image top_cbtn_print_click;
        private System.Drawing.Image top_cbtn_print_disable;
        private System.Drawing.Image top_cbtn_search_normal;
        private System.Drawing.Image top_cbtn_search_over;
        private System.Drawing.Image top_cbtn_search_click;
        private System.Drawing.Image top_cbtn_search_disable;
        private System.Drawing.Image top_cbtn_close_normal;
        private System.Drawing.Image top_cbtn_close_over;
        private System.Drawing.Image top_cbtn_close_click;
        private System.Drawing.Image top_cbtn_close_disable;
        /// <summary>
        /// Four-state image sets for the division and help buttons on the right side.
        /// </summary>
        private System.Drawing.Image top_rbtn_division_normal;
        private System.Drawing.Image top_rbtn_division_over;
        private System.Drawing.Image top_rbtn_division_click;
        private System.Drawing.Image top_rbtn_division_disable;
        private System.Drawing.Image top_rbtn_help_normal;
        private System.Drawing.Image top_rbtn_help_over;
        private System.Drawing.Image top_rbtn_help_click;
        private System.Drawing.Image top_rbtn_help_disable;

        /// <summary>
        /// Point pair used to hold an old and a new position; both start at Point.Empty.
        /// </summary>
        private System.Drawing.Point _currentPosition;
        private System.Drawing.Point OldPos;
        private System.Drawing.Point NewPos;
        /// <summary>
        /// Holds an external process handle; it is not set or released in Dispose.
        /// </summary>
        private System.Diagnostics.Process wmvPrcss;
        private System.Drawing.Rectangle m_recSelect;
        private System.Drawing.Size _tempMenuSize;

        /// <summary>
        /// String settings for this form; each one starts null until assigned.
        /// </summary>
        private string m_strExcutePath;
        private string m_SS_Text;
        private string m_SS_Athority;
        private string title;
        private string _compony;
        private string _gisu;
        private string _year;
        private string _decriptionFileName;
        private string _decriptionContextMenuString;
        private string _buttonConfigFileName;

        private SpMsgOrMsgAdmin m_SS_MsgOrMsgAdmin;

        /// <summary>
        /// Protected so derived forms can read the form configuration; Dispose disposes it and sets
        /// it to null.
        /// </summary>
        protected SydaZaFormConfiguration m_Config;

        /// <summary>
        /// Handler typed by the nested delegate SydaZaForm.eventDelegate, kept next to the message
        /// handler below.
        /// </summary>
        private SydaZaForm.eventDelegate _eventDelegateHandler;
        private DzMessageEventHandler _messageEventHandler;
        private bool _stateFlag;
        #endregion
        #region 내부 함수 재 정의 grop
        /// <summary>
        /// Resource 파일 Dispose
        /// 
        /// 리소스 사용하는 이미지들의 Dispose() 불필요, 대부분의 비즈온 왹면에서 리소스 공유해서 사용하므로 쓰지않는게 베스트
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed teardown runs only on the disposing path; on the finalizer path (disposing
            // false) nothing here runs, including base.Dispose.
            if (disposing)
            {

                // The base class disposes first; the blocks below then release this form's own
                // members, and each block checks for null so a member that is already cleared is
                // skipped.
                base.Dispose(disposing);

                #region Controls

                // RemoveAll drops every tooltip association with controls before the tooltip
                // component itself is disposed.
                if (tTip != null)
                {
                    tTip.RemoveAll();
                    tTip.Dispose();
                    tTip = null;
                }
                if (panel_MenuButton != null)
                {
                    // Controls.Clear detaches the labels and the 기능모음 button without disposing
                    // them; lbGaejung, lbMagam, lbJunja and the 기능모음 button are disposed
                    // individually below.
                    panel_MenuButton.Controls.Clear();
                    panel_MenuButton.Dispose();
                    panel_MenuButton = null;
                }

                // Each label is disposed and then nulled, so a second Dispose call finds null and
                // skips it.
                if (lbGaejung != null)
                {
                    lbGaejung.Dispose();
                    lbGaejung = null;
                }
                if (lbMagam != null)
                {
                    lbMagam.Dispose();
                    lbMagam = null;
                }
                if (lbJunja != null)
                {
                    lbJunja.Dispose();
                    lbJunja = null;
                }
                if (this.lbCompInfo != null)
                {
                    lbCompInfo.Dispose();
                    lbCompInfo = null;
                }

                if (lbTitle != null)
                {
                    lbTitle.Dispose();
                    lbTitle = null;
                }

                // The 기능모음 button and its open-button panel are released here, after
                // panel_MenuButton has already detached them.
                if (_기능모음버튼 != null)
                {
                    _기능모음버튼.Dispose();
                    _기능모음버튼 = null;
                }

                if (_기능모음버튼_Panel != null)
                {
                    _기능모음버튼_Panel.Dispose();
                    _기능모음버튼_Panel = null;
                }

                if (panel_title != null)
                {
                    // Title, toolbar, user and common tool panels each drop their children before
                    // disposal, so those children are no longer parented to a disposed panel.
                    panel_title.Controls.Clear();
                    panel_title.Dispose();
                    panel_title = null;
                }
                if (panel_toolbar != null)
                {
                    panel_toolbar.Controls.Clear();
                    panel_toolbar.Dispose();
                    panel_toolbar = null;
                }
                if (panel_tooluser != null)
                {
                    panel_tooluser.Controls.Clear();
                    panel_tooluser.Dispose();
                    panel_tooluser = null;
                }
                if (panel_toolcmn != null)
                {
                    panel_toolcmn.Controls.Clear();
                    panel_toolcmn.Dispose();
                    panel_toolcmn = null;
                }
                // panel_Header held panel_MenuButton, which was already disposed and nulled above,
                // so Clear only removes what remains.
                if (panel_Header != null)
                {
                    panel_Header.Controls.Clear();
                    panel_Header.Dispose();
                    panel_Header = null;
                }
                // Both context menus have their items cleared first, which empties each menu's
                // item collection before the menu is disposed.
                if (m_ContextMenu_Title != null)
                {
                    m_ContextMenu_Title.Items.Clear();
                    m_ContextMenu_Title.Dispose();
                    m_ContextMenu_Title = null;
                }
                if (m_ContextMenu_Form != null)
                {
                    m_ContextMenu_Form.Items.Clear();
                    m_ContextMenu_Form.Dispose();
                    m_ContextMenu_Form = null;
                }
                // The status strip is emptied of items, then disposed.
                if (dzStatusStrip1 != null)
                {
                    dzStatusStrip1.Items.Clear();
                    dzStatusStrip1.Dispose();
                    dzStatusStrip1 = null;
                }
                // The registered-control collection is only emptied and dropped; the controls in
                // it are not disposed here.
                if (m_RegisterControls != null)
                {
                    m_RegisterControls.Clear();
                    m_RegisterControls = null;
                }
                if (m_Config != null)
                {
                    m_Config.Dispose();
                    m_Config = null;
                }
                #endregion
                #region Events
                // Setting an event field to null inside the class drops every subscriber delegate,
                // so this form no longer holds references to the listeners' objects.
                if (this.OnCallMenu != null)
                {
                    this.OnCallMenu = null;
                }
                if (this.EAFEvent != null)
                {
                    this.EAFEvent = null;
                }
                if (this.CalculateCompleted != null)
                {
                    this.CalculateCompleted = null;
                }
                if (this.MinWindow != null)
                {
                    this.MinWindow = null;
                }
                if (this.MaxWindow != null)
                {
                    this.MaxWindow = null;
                }
                if (this.DeletePanel_AllDelete_Click != null)
                {
                    this.DeletePanel_AllDelete_Click = null;
                }
                #endregion

                // Border panels are released in this order: left, right, top, top-left, top-right,
                // bottom-right, bottom-left, bottom.
                if (panel_borderLeft != null)
                {
                    panel_borderLeft.Dispose();
                    panel_borderLeft = null;
                }
                if (panel_borderRight != null)
                {
                    panel_borderRight.Dispose();
                    panel_borderRight = null;
                }
                if (panel_borderTop != null)
                {
                    panel_borderTop.Dispose();
                    panel_borderTop = null;
                }
                if (panel_borderTopLeft != null)
                {
                    panel_borderTopLeft.Dispose();
                    panel_borderTopLeft = null;
                }

                if (panel_borderTopRight != null)
                {
                    panel_borderTopRight.Dispose();
                    panel_borderTopRight = null;
                }
                if (panel_borderBottomRight != null)
                {
                    panel_borderBottomRight.Dispose();
                    panel_borderBottomRight = null;
                }
                if (panel_borderBottomLeft != null)
                {
                    panel_borderBottomLeft.Dispose();
                    panel_borderBottomLeft = null;
                }
                if (panel_borderBottom != null)
                {
                    panel_borderBottom.Dispose();
                    panel_borderBottom = null;
                }

                // The ticker reference is cleared here without a Dispose call.
                if (this.newsTicker != null)
                {
                    this.newsTicker = null;
                }

                // The tool-button controller and the common tool strip are disposed last, then
                // their fields are nulled.
                if(this._customToolButtonControler != null)
                {
                    this._customToolButtonControler.Dispose();
                    this._customToolButtonControler = null;
                }

                if (this.dzToolStripCmn1 != null)
                {
                    this.dzToolStripCmn1.Dispose();
                    this.dzToolStripCmn1 = null;
                }
            }
        }

        /// <summary>
        /// Initialize Form dyanmic visual component.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SydaZaForm));
            this.lbTitle = new Label();
            this.panel_MenuButton = new Panel();
            this.lbConvert = new Label();
            this.lb사업자등록번호 = new Label();
            this.lbGaejung = new Label();
            this.lbMagam = new Label();
            this.lbJunja = new Label();
            this.panel_toolbar = new Panel();
            this.panel_tooluser = new Panel();
            this.panel_toolcmn = new Panel();
            this.panel_title = new Panel();
            this.panel_Header = new Panel();
            this.newsTicker = new NewsTickerControl();
            this._기능모음버튼 = new SydaZaButton();
            this.panel_MenuButton.SuspendLayout();
            this.panel_Header.SuspendLayout();
            this.SuspendLayout();

            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbTitle.ForeColor = System.Drawing.Color.Red;
            this.lbTitle.Location = new System.Drawing.Point(7, 8);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(44, 12);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "TITLE";



            // 
            // panel_MenuButton
            // 
            this.panel_MenuButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_MenuButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(251)))));
            this.panel_MenuButton.Controls.Add(this.lbConvert);
            this.panel_MenuButton.Controls.Add(this.lb사업자등록번호);
            this.panel_MenuButton.Controls.Add(this.lbGaejung);
            this.panel_MenuButton.Controls.Add(this.lbMagam);
            this.panel_MenuButton.Controls.Add(this.lbJunja);
            this.panel_MenuButton.Controls.Add(this._기능모음버튼);
            this.panel_MenuButton.Location = new System.Drawing.Point(0, 0);
            this.panel_MenuButton.Margin = new Padding(0, 0, 0, 0);
            this.panel_MenuButton.Name = "panel_MenuButton";
            this.panel_MenuButton.Size = new System.Drawing.Size(_detachWidth, _panel_MenuButton_Height);
            this.panel_MenuButton.TabIndex = 0;

            // 
            // lbConvert
            // 
            this.lbConvert.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbConvert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbConvert.Location = new System.Drawing.Point(126, 2);
            this.lbConvert.Margin = new Padding(0, 0, 0, 0);
            this.lbConvert.Name = "lbConvert";
            this.lbConvert.Padding = new Padding(2, 2, 2, 1);
            this.lbConvert.Size = new System.Drawing.Size(51, 21);
            this.lbConvert.TabIndex = 11;
            this.lbConvert.Visible = false;

            // 
            // lb사업자등록번호
            // 
            this.lb사업자등록번호.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(251)))));
            this.lb사업자등록번호.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lb사업자등록번호.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb사업자등록번호.Location = new System.Drawing.Point(182, 2);
            this.lb사업자등록번호.Margin = new Padding(0, 0, 0, 0);
            this.lb사업자등록번호.Name = "lb사업자등록번호";
            this.lb사업자등록번호.Padding = new Padding(2, 2, 2, 1);
            this.lb사업자등록번호.Size = new System.Drawing.Size(103, 15);
            this.lb사업자등록번호.TabIndex = 10;
            this.lb사업자등록번호.Visible = false;

            // 
            // lbGaejung
            // 
            this.lbGaejung.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbGaejung.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbGaejung.Location = new System.Drawing.Point(44, 2);
            this.lbGaejung.Margin = new Padding(0, 0, 0, 0);
            this.lbGaejung.Name = "lbGaejung";
            this.lbGaejung.Padding = new Padding(2, 2, 2, 1);
            this.lbGaejung.Size = new System.Drawing.Size(39, 21);
            this.lbGaejung.TabIndex = 9;
            this.lbGaejung.Visible = false;

            // 
            // lbMagam
            // 
            this.lbMagam.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbMagam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMagam.Location = new System.Drawing.Point(83, 2);
            this.lbMagam.Margin = new Padding(0, 0, 0, 0);
            this.lbMagam.Name = "lbMagam";
            this.lbMagam.Padding = new Padding(2, 2, 2, 1);
            this.lbMagam.Size = new System.Drawing.Size(39, 21);
            this.lbMagam.TabIndex = 7;
            this.lbMagam.Visible = false;
            // 
            // lbJunja
            // 
            this.lbJunja.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbJunja.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbJunja.Location = new System.Drawing.Point(5, 2);
            this.lbJunja.Margin = new Padding(0, 0, 0, 0);
            this.lbJunja.Name = "lbJunja";
            this.lbJunja.Padding = new Padding(2, 2, 2, 1);
            this.lbJunja.Size = new System.Drawing.Size(39, 21);
            this.lbJunja.TabIndex = 8;
            this.lbJunja.Visible = false;

            // 
            // panel_toolbar
            // 
            this.panel_toolbar.Location = new System.Drawing.Point(0, 0);
            this.panel_toolbar.Name = "panel_toolbar";
            this.panel_toolbar.Size = new System.Drawing.Size(0, 0);
            this.panel_toolbar.TabIndex = 0;
            this.panel_toolbar.Visible = false;
            // 
            // panel_tooluser
            // 
            this.panel_tooluser.Location = new System.Drawing.Point(0, 0);
            this.panel_tooluser.Name = "panel_tooluser";
            this.panel_tooluser.Size = new System.Drawing.Size(0, 0);
            this.panel_tooluser.TabIndex = 0;
            // 
            // panel_toolcmn
            // 
            this.panel_toolcmn.Location = new System.Drawing.Point(0, 0);
            this.panel_toolcmn.Name = "panel_toolcmn";
            this.panel_toolcmn.Size = new System.Drawing.Size(0, 0);
            this.panel_toolcmn.TabIndex = 0;
            // 
            // panel_title
            // 
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(0, 0);
            this.panel_title.TabIndex = 0;
            this.panel_title.Visible = false;


            // 
            // panel_Header
            // 
            this.panel_Header.Controls.Add(this.panel_MenuButton);
            this.panel_Header.Location = new System.Drawing.Point(0, 0);
            this.panel_Header.Name = "panel_Header";
            this.panel_Header.Size = new System.Drawing.Size(_detachWidth, _panel_MenuButton_Height);
            this.panel_Header.TabIndex = 1;
            
            // 
            // newsTicker
            // 
            this.newsTicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.newsTicker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(159)))), ((int)(((byte)(231)))));
            this.newsTicker.Location = new System.Drawing.Point(525, 680);
            this.newsTicker.Name = "newsTicker";
            this.newsTicker.ProductType = Melralia.BravoVex.NewsTicker.ProductType.FruzonE;
            this.newsTicker.Size = new System.Drawing.Size(499, 31);
            this.newsTicker.TabIndex = 10;

            
            //
            // _기능모음버튼
            //
            this._기능모음버튼.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._기능모음버튼.BackColor = System.Drawing.Color.Transparent;
            this._기능모음버튼.Enabled = false;
            this._기능모음버튼.Focusable = false;
            this._기능모음버튼.ForeColor = System.Drawing.Color.Black;
            this._기능모음버튼.GuideKey = null;
            this._기능모음버튼.Location = new System.Drawing.Point(905, 2);
            this._기능모음버튼.Margin = new Padding(0, 0, 0, 0);
            this._기능모음버튼.Name = "_기능모음버튼";
            this._기능모음버튼.NowButtonStyle = SydaZaButton.ButtonStyle.MenuButton;
            this._기능모음버튼.Size = new System.Drawing.Size(104, _panel_도움말_버튼영역_Width);
            this._기능모음버튼.TabIndex = 0;
            this._기능모음버튼.TabStop = false;
            this._기능모음버튼.Text = " 기능모음(F11)";
            this._기능모음버튼.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._기능모음버튼.TextKey = "";
            this._기능모음버튼.UseVisualStyleBackColor = false;
            // 
            // SydaZaForm
            // 

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ControlBox = false;
            this.ClientSize = new System.Drawing.Size(_detachWidth, _detachHeight);
            this.Controls.Add(this.newsTicker);
            this.Controls.Add(this.panel_Header);
            this.Controls.Add(this.panel_title);
            this.Controls.Add(this.panel_toolbar);

            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SydaZaForm";
            this.Text = "0,0,0,0";
            this.panel_MenuButton.ResumeLayout(false);
            this.panel_Header.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region 프로퍼티 초기화
        /// <summary>
        /// 기능모음_openMenu Property에 값을 입력하면,
        /// 폼의 Tag 값을 변경해 준다.
        /// 기능모음_openMenu.CLOSE =  "SydaZaForm|CustomButton|CLOSE"
        /// 기능모음_openMenu.OPEN =  "SydaZaForm|CustomButton|OPEN"
        /// </summary>
        private CustomButtonState _기능모음_openMenu
        {
            // Returns the backing field only; reading it does not touch Tag.
            get { return this.__기능모음_openMenu; }
            set
            {
                // Close writes the tag "SydaZaForm|CustomButton|CLOSE", replacing whatever object
                // Tag held before.
                if (value == CustomButtonState.Close)
                {
                    this.Tag = "SydaZaForm|CustomButton|CLOSE";
                }
                else if (value == CustomButtonState.Open)
                {
                    // Open writes "SydaZaForm|CustomButton|OPEN"; any other enum value leaves Tag
                    // as it was.
                    this.Tag = "SydaZaForm|CustomButton|OPEN";
                }

                // The backing field is updated for every value, including ones that did not change
                // Tag, so the field and Tag can differ after such a value is assigned.
                this.__기능모음_openMenu = value;
            }
        }
        /// <summary>
        /// Backing field for the menu state; it starts at the enum's default, and Tag is not
        /// written until the property is first assigned.
        /// </summary>
        private CustomButtonState __기능모음_openMenu;
        #endregion Property 초기화 group
        #region Events

        #region BusinessFormBase_expand_events
        /// <summary>
        /// 비즈니스 폼을 상속주는 상위 Class에게 전달 마법사 실행에 대한 이벤트
        /// </summary>
        public event DzMenuExecuteEventHandler OnCallMenu;
        /// <summary>
        /// EAF에 대한 이벤트 EAF되어진다는 것을 상속 주는 상위 Class에게 전달
        /// </summary>
        public event System.EventHandler<EAFEventArgs> EAFEvent;
        /// <summary>
        /// 계산기 계산 끝났다는 것을 넘김
        /// </summary>
        public event System.EventHandler<CalculateSpCompletedEventArgs> CalculateCompleted;
        /// <summary>
        /// 윈도우 창 최소화하라는 이벤트를 상속 주는 상위 Class에게 전달
        /// </summary>
        public event System.EventHandler MinWindow;
        /// <summary>
        /// 윈도우 창 최대화하라는 이벤트를 상속 주는 상위 Class에게 전달
        /// </summary>
        public event System.EventHandler MaxWindow;
        /// <summary>
        /// 전체삭제 버튼 클릭 이벤트를 상속 주는 상위 Class에게 전달
        /// </summary>
        public event System.EventHandler DeletePanel_AllDelete_Click;
        #endregion BusinessFormBase_expand_events
        #endregion Events
    }
}

/*
 * Initializes the business form when it loads and finishes its layout when it is first shown.
 * OnLoad reads platform and product values from a system repository, chooses normal or isolation
 * mode, reads the form configuration, and then calls the overridable init hooks in a fixed order
 * before calling base.OnLoad. Depending on the workspace year, modal state, business ID and dialog
 * flags, it then lays the form out in one of several arrangements. The fields _platformNo,
 * _productInfo and _businessPlatformNo are set in OnLoad and later choose the platform icon in
 * OnShown. OnShown then fixes the z-order and positions of the menu buttons, status strip, news
 * ticker and border panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Framework.Business.Impl.View;
using System.Drawing;
using Melralia.Fuzzy.Windows.UI.UIElements;
using System.Reflection;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Framework.Windows.UI.Containers.FlexGrids; 
using System.IO;
using System.Text;
using System.Resources;
using System.ComponentModel;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object;
using Melralia.BravoVex.NewsTicker;
using Melralia.Fuzzy.Framework;
using Melralia.BravoVex.AppVirtualzation; 
using Melralia.BravoVex.AppVirtualzation.IO;
using Melralia.Digital.Diagnostics;
using Melralia.Interface.Business.DB;
using System.Data;
using Melralia.Fuzzy.Windows.Drawing;
using System.IO.Compression;

using Melralia.Digital.SystemRepository;
using Microsoft.Win32;
using Melralia.Fuzzy.Data.OleDb;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Linq;
using Melralia.Interface.Resources;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	//[launching] 업무 별 상속에 의한 부모폼 생성
	public partial class SydaZaForm : BusinessFormBase
	{
        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Each load phase runs inside its own named Scope, and that scope is disposed when its
            // using block exits.
            using (Scope.New("SydaZaForm_OnLoad"))
            {
                // This runs first, so the custom tool button controller is wired before
                // SetMenuCustomDzButton and OnShown call RelocateButton on the same controller.
                _customToolButtonControler.AddEvent();
                // This flag is set only when the repository's Platform value is "2". It later
                // selects the Isolation config folder and isolation file paths, and it skips the
                // LoadBase scope.
                bool bIsolationMode = false;

                if (this.DesignMode == false)
                {
                    // These defaults stay in use when the repository lacks an entry, so a missing
                    // Platform value takes the "1" branch below.
                    string platform = "1";
                    string businessPlatform = "1";
                    string productInfo = "4";

                    try
                    {
                        // 상위 플랫폼
                        using (var repo = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.Sys))
                        {
                            // The value is read only when Exists reports it, so a missing entry
                            // never reaches Get.
                            if (repo.Exists("Melralia/Digital/Install/iPlus", "Platform"))
                            {
                                platform = repo.Get("Melralia/Digital/Install/iPlus", "Platform");
                            }
                        }

                        // For Platform "2", a second repository read supplies BusinessPlatform.
                        // Only "1" or "2" change _businessPlatformNo, and any other value leaves
                        // the field as it was.
                        if (platform == "2")
                        {
                            using (var repo = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.Sys))
                            {
                                if (repo.Exists("Melralia/Digital/Install/iPlus", "BusinessPlatform"))
                                {
                                    businessPlatform = repo.Get("Melralia/Digital/Install/iPlus", "BusinessPlatform");
                                }
                            }

                            // OnShown later uses _businessPlatformNo to pick the icon when
                            // _platformNo is 2.
                            if (businessPlatform == "1")
                            {
                                _businessPlatformNo = 1;
                            }
                            else if (businessPlatform == "2")
                            {
                                _businessPlatformNo = 2;
                            }

                            // Isolation mode is switched on here, and the window title is
                            // replaced. Any later code that reads Text, such as the _DzTitle
                            // assignments in the dialog branches, sees the new title.
                            bIsolationMode = true;
                            _platformNo = 2;
                            // 격리모드에서만 타이틀 변경
                            this.Text = "계산기";
                        }
                        else if (platform == "1")
                        {
                            // For Platform "1", the ProductInfo value under MainBrowser is read.
                            // Only "4" or "8" are mapped into _productInfo. A Platform value other
                            // than "1" or "2" leaves all three platform fields untouched.
                            _platformNo = 1;
                            // 업무 플랫폼
                            using (var repo = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.Sys))
                            {
                                if (repo.Exists("Melralia/Digital/Application/iPlus/MainBrowser", "ProductInfo"))
                                {
                                    productInfo = repo.Get("Melralia/Digital/Application/iPlus/MainBrowser", "ProductInfo");
                                }
                            }

                            if (productInfo == "4")
                            {
                                _productInfo = 4;
                            }
                            else if (productInfo == "8")
                            {
                                _productInfo = 8;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        throw;
                    }
                }

                //EAF환경인지 체크
                if (!this.DesignMode)
                {
                    try
                    {
                        // Reading BusinessName can throw, so the title falls back to the literal
                        // text "null" instead of failing the load.
                        _DzTitle = this.BusinessName;
                    }
                    catch
                    {
                        _DzTitle = "null";
                    }

                    // IsEAF is only ever set to true here. A false result leaves whatever value it
                    // already held.
                    bool eaf = EAFChecker.GetValue(this.WorkspaceContext);
                    if (eaf) IsEAF = eaf;
                }

                if (bIsolationMode == false)
                {
                    using (Scope.New("SydaZaForm_OnLoad_LoadBase")) { 
                    }
                }

                // This is an exact string comparison, so a product code of "96" does not match,
                // even though it contains the 32 bit that is tested later with bitwise AND.
                if (this.WorkspaceContext != null && (this.WorkspaceContext.제품코드 == "16" || this.WorkspaceContext.제품코드 == "32" || this.WorkspaceContext.제품코드 == "64"))
                {
                    RemoveMenuItem(SpToolButtonEnum.PRINT, 4002);
                    SetEnableSysToolBar(SpToolButtonEnum.HELP, false);
                }

                try
                {
                    // The local data object is keyed by the workspace and the concrete subclass
                    // type, so each derived form gets its own data.
                    m_LocalData = new SydaZaLocalData(this.WorkspaceContext, this.GetType());
                    m_strExcutePath = this.ExcutePath;
                    string strXmlFile = null;

                    if (bIsolationMode == true)
                    {
                        // The config file is named after the assembly that defines the concrete
                        // form type. For example, an assembly named Foo.Biz resolves to
                        // ExcutePath\Config\Isolation\Foo.Biz.config in isolation mode, or to
                        // ExcutePath\Config\Foo.Biz.config otherwise.
                        strXmlFile = m_strExcutePath + "\\Config\\Isolation\\" + Assembly.GetAssembly(this.GetType()).GetName().Name + ".config";
                    }
                    else
                    {
                        strXmlFile = m_strExcutePath + "\\Config\\" + Assembly.GetAssembly(this.GetType()).GetName().Name + ".config";
                    }

                    // m_Config must be loaded before the hooks below run, because they run after
                    // it and may rely on it.
                    m_Config = SydaZaFormConfiguration.Read(strXmlFile);

                    // Direct commands, the special-character filter on text controls, and control
                    // registration all run only at run time. They happen before the toolbar, grid
                    // and container hooks.
                    if (this.DesignMode == false)
                    {
                        // Direct Function Command 정보 가져오기
                        CreateDirectCommand();                    
                    }

                    if (this.DesignMode == false)
                    {
                        //특수문자 필터
                        FindTextKeyControl(this.Controls);
                    }

                    // OnRegisterControl runs again near the end of the attached-layout branch,
                    // after controls have been moved, so overrides should tolerate being called
                    // twice.
                    if (this.DesignMode == false) OnRegisterControl();

                    // The hooks run in a fixed order: toolbar, grid, container, user config, then
                    // initial data. Each one can rely on what the earlier ones set up.
                    using (Scope.New("SydaZaForm_OnLoad_OnInitToolBar")) { 
                        this.OnInitToolBar();
                    }

                    // GRID 초기화
                    using (Scope.New("SydaZaForm_OnLoad_InitGrid")) { 
                      this.OnInitGrid();
                    }

                    // 컨테이너 초기화
                    using (Scope.New("SydaZaForm_OnLoad_InitContainer")) { 
                       this.OnInitContainer();
                    }

                    // 사용자의 폼환경 설정
                    using (Scope.New("SydaZaForm_OnLoad_SetUserConfig")) { 
                       this.OnSetUserConfig();
                    }

                    // 초기 데이터셋팅
                    using (Scope.New("SydaZaForm_OnLoad_InitLoadData")) { 
                       this.OnInitLoadData();
                    }

                    // The header and menu-button panels are both sized to _detachWidth by
                    // _panel_MenuButton_Height before the company and button setup below.
                    this.panel_Header.Size = new System.Drawing.Size(_detachWidth, _panel_MenuButton_Height);
                    this.panel_MenuButton.Size = new System.Drawing.Size(_detachWidth, _panel_MenuButton_Height);

                    if (this.DesignMode == false)
                    {
                        // -----------------------데이터 처리영역 ( basic 정보 및 버튼셋팅 )

                        using (Scope.New("SydaZaForm_OnLoad_BusinessObjects"))
                        { 
                           // A missing BusinessObjects or WorkspaceContext only shows a message
                           // box. Loading continues to the next steps.
                           if (this.BusinessObjects == null)
                               SydaZaMessageBox.Show("BusinessObjects 가 null 입니다.");
                           else if (this.WorkspaceContext == null)
                               SydaZaMessageBox.Show("WorkspaceContext 가 null 입니다.");
                           else if (this.CompInfo != null && !string.IsNullOrEmpty(this.WorkspaceContext.Connection.회사))
                           {
                               if (!string.IsNullOrEmpty(this.WorkspaceContext.Connection.년도))
                               {
                                   // The company text, year and period labels are built only when
                                   // the connection has both a company and a year.
                                   _compony = "[" + this.CompInfo.회사코드 + "] " + this.CompInfo.회사명;

                                   _year = "(" + this.WorkspaceContext.Connection.년도 + "년도)";

                                   // Both period dates must be at least eight characters long in
                                   // year-month-day digit order, or Substring throws. For example,
                                   // a 3rd-term start of YYYYMMDD and end of YYYYMMDD become "3기
                                   // YYYY.MM.DD-YYYY.MM.DD".
                                   _gisu = this.CompInfo.기수 + "기 " +
                                       this.CompInfo.회계기간시작년월일.Substring(0, 4) + "." + this.CompInfo.회계기간시작년월일.Substring(4, 2) + "." + this.CompInfo.회계기간시작년월일.Substring(6, 2)
                                       +
                                       "-" +
                                       this.CompInfo.회계기간종료년월일.Substring(0, 4) + "." + this.CompInfo.회계기간종료년월일.Substring(4, 2) + "." + this.CompInfo.회계기간종료년월일.Substring(6, 2);
                               }
                           }
                        }

                        // Both per-business file names are built from BusinessID, so every form
                        // for the same business shares one description file and one button file.
                        _decriptionFileName = m_strExcutePath + "\\Config\\" + this.WorkspaceContext.Business.BusinessID + "_Description.config";
                        _buttonConfigFileName = m_strExcutePath + "\\Config\\" + this.WorkspaceContext.Business.BusinessID + "_MenuButtonSetting.config";

                        // In isolation mode, both paths are remapped through
                        // FileSystem.GetIsolationPath before any existence check.
                        if (bIsolationMode == true)
                        {
                            _decriptionFileName = FileSystem.GetIsolationPath(_decriptionFileName);
                            _buttonConfigFileName = FileSystem.GetIsolationPath(_buttonConfigFileName);
                        }

                        // All three branches end with the same menu text and with _isDecription
                        // set to false. When the stored flag reads true, it is also rewritten to
                        // false in the file.
                        if (File.Exists(_decriptionFileName) == true)
                        {
                            if (this.ReadDecription(_decriptionFileName) == true)
                            {
                                this._decriptionContextMenuString = "주민번호 별표 사용안함";
                                this.WriteDecription(_decriptionFileName, false);
                                _isDecription = false;
                            }
                            else
                            {
                                this._decriptionContextMenuString = "주민번호 별표 사용안함";
                                _isDecription = false;
                            }
                        }
                        else
                        {
                            this._decriptionContextMenuString = "주민번호 별표 사용안함";
                            _isDecription = false;
                        }
                    }

                    // This uses _buttonConfigFileName from just above. In design mode that name is
                    // not built here, and the method then does nothing if the file does not exist.
                    SetMenuCustomDzButton();

                    // In design mode, SetNewsTicker is still called, but its own DesignMode check
                    // makes it load no XML.
                    if (this.DesignMode)
                        SetNewsTicker();
                    else
                    {
                        if (this.WorkspaceContext != null)
                        {
                            string strBussinessPlatform = "";

                            // The product code is treated as bit flags. For example, 96 contains
                            // both 32 and 64, so the ticker is hidden. int.Parse throws if the
                            // code is not an integer string.
                            strBussinessPlatform = this.WorkspaceContext.제품코드.ToString();

                            if (!string.IsNullOrEmpty(strBussinessPlatform))
                            {
                                //FX 물류네트워서버 , TaxOs 업무 플랫폼, FX 아웃바운드서버 일때
                                if ((int.Parse(strBussinessPlatform) & 32) == 32
                                    || (int.Parse(strBussinessPlatform) & 64) == 64
                                    || (int.Parse(strBussinessPlatform) & 128) == 128)
                                {
                                    // When any of bits 32, 64 or 128 is set, the ticker is only
                                    // hidden and SetNewsTicker is skipped.
                                    this.newsTicker.Visible = false;
                                }
                                else
                                {
                                    SetNewsTicker();
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    // This finally block closes the splash bar and calls base.OnLoad even when a
                    // step above throws. The exception still propagates afterwards.
                    if (this.DesignMode == false)
                        if(splashBar != null)
                            splashBar.Close();      // splashBar 아직 사용중... 

                    // base.OnLoad runs after all the init hooks, so Load event subscribers see the
                    // form fully initialized.
                    base.OnLoad(e);
                }
            }

            // The layout below runs after base.OnLoad. In design mode the form is marked attached
            // and then detached through DetachWindow.
            if (this.DesignMode)
            {
                _isAttached = true;
                using (Scope.New("SydaZaForm_OnLoad_DetachWindow"))
                {
                    this.DetachWindow();
                }
            }
            else
            {
                // 텍스트가 잘리는 문제 수정
                if ((this.WorkspaceContext != null && !String.IsNullOrEmpty(this.WorkspaceContext.Connection.년도))
                    && (this.Modal == false) && this._isShowDialog == false)
                {
                    int nRealWidth = this.Width;
                    int nRealHeight = this.Height;
                          
                    // The form's own layout is used only when a year is set, the form is not
                    // modal, and it was not opened as a dialog. In that case the top 70 pixels of
                    // chrome are removed. Controls anchored both top and bottom first grow by 70,
                    // and controls anchored only to the bottom move down by 70.
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        if ((this.Controls[i].Anchor & AnchorStyles.Top) == AnchorStyles.Top)
                        {
                            if ((this.Controls[i].Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                            {
                                // Combined with the later 70-pixel upward shift, a top-and-bottom
                                // grid at Y 120 with height 300 ends at Y 50 with height 370, so
                                // its bottom edge stays at 420.
                                this.Controls[i].Height += 70;
                            }
                        }
                        else
                        {
                            if ((this.Controls[i].Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                            {
                                // A bottom-only control at Y 500 moves to 570 here and back to 500
                                // in the shift below, so its net position is unchanged.
                                this.Controls[i].Top += 70;
                            }
                        }
                    }

                    // An attached form is fixed in size. The term and window-control panel and the
                    // shared button panel are hidden because they do not apply in this layout.
                    this._isAttached = true;
                    this._isResizable = false;

                    // 컨트롤제거
                    if (this.panel_기수_창_제어영역 != null)
                    {
                        this.panel_기수_창_제어영역.Visible = false;
                    }
                    if (this.panel_공동버튼영역 != null)
                    {
                        this.panel_공동버튼영역.Visible = false;
                    }

                    // 배경
                    if (this.panel_MenuButton != null)
                    {
                        this.panel_MenuButton.BackgroundImage = null;
                    }

                    // 컨트롤 재배치
                    foreach (Control ctrl in this.Controls)
                    {
                        // The header, status strip, delete panel and ticker keep their positions.
                        // Every other control, including those adjusted above, moves up by 70.
                        if (ctrl == null) continue;
                        if (ctrl.Name == "panel_Header") continue;
                        if (ctrl.Name == "dzStatusStrip1") continue;
                        if (ctrl.Name == "_delete_Panel") continue;
                        if (ctrl.Name == "newsTicker") continue;  // Modal 구분

                        ctrl.Location = new Point(ctrl.Location.X, ctrl.Location.Y - 70);
                    }

                    // 크기
                    if (this.Parent != null)
                    {
                        // The form is resized to fill its parent when it has one, otherwise it
                        // keeps its current size.
                        this.Size = new Size(this.Parent.Width, this.Parent.Height);
                    }

                    // Modal 컨트롤 위치
                    this.OnRegisterControl();
                }
                else if (this.WorkspaceContext != null && this.WorkspaceContext.Business != null && this.WorkspaceContext.Business.BusinessID == "SABC0102")
                {
                    // The SABC0102 business always gets the detached, resizable layout with its
                    // own panel, window buttons, company info and sharing button, plus a 95-pixel
                    // header.
                    this._isAttached = false;
                    this._isResizable = true;

                    this.InitializePanel();
                    this.InitWindowControlButton();
                    this.InitializeComponyInfo();
                    this.InitializeSharingButton();

                    this._DzTitle = this.Text;
                    this._hasDettachedPanel = true;
                    this.panel_Header.Height = 95;
                    // Calling OnSizeChanged with null forces the size-dependent layout to rerun
                    // after the header height changes.
                    this.OnSizeChanged(null);   // 창 크기 조정시 상태바, 뉴스바가 사라지는 문제 수정
                }
                else if (this._isShowDialog)
                {
                    // A form opened as a dialog gets the same detached setup. When
                    // m_ShowDialogStyle is set, it switches to a normal sizable window with
                    // caption buttons, hides the ticker and status strip, and shrinks the header
                    // to the menu-button height.
                    this._isAttached = false;
                    this._isResizable = true;

                    this.InitializePanel();
                    this.InitWindowControlButton();
                    this.InitializeComponyInfo();
                    this.InitializeSharingButton();

                    this._DzTitle = this.Text;
                    this._hasDettachedPanel = true;

                    if (this.m_ShowDialogStyle)
                    {
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                        this.ControlBox = true;
                        this.MaximizeBox = true;
                        this.MinimizeBox = true;
                        this.newsTicker.Visible = false;
                        this.dzStatusStrip1.Visible = false;
                        this.panel_Header.Height = _panel_MenuButton_Height;
                    }
                    else
                    {
                        this.panel_Header.Height = 95;
                    }

                    this.OnSizeChanged(null); // 창 크기 조정시 상태바, 뉴스바가 사라지는 문제 수정
                }
            }

            // The function-collection panel is parked at 2,2 and hidden on every load, whichever
            // layout branch ran.
            this._기능모음버튼_Panel.Location = new Point(2, 2);
            this._기능모음버튼_Panel.Visible = false;
            //격리모드 일때는 StatusBar를 숨김 : 테스트 실행시 배치작업이 되어 있으면 StatusBar를 숨김
            var isIsolationMode = Convert.ToBoolean(AppDomain.CurrentDomain.GetData("603F0AC3-32E4-455B-A8BB-5C86E58C83B7_HideStatusBar"));
            // Convert.ToBoolean returns false for an unset AppDomain slot, so the status strip and
            // ticker are hidden only when that slot was explicitly set to true.
            if (isIsolationMode)
            {
                if (dzStatusStrip1 != null && !dzStatusStrip1.IsDisposed) dzStatusStrip1.Visible = false;
                if (newsTicker != null && !newsTicker.IsDisposed) newsTicker.Visible = false;
            }
        }

        //2011.04.06 FlexGrid 타입별 - extract, filter 체크
        public void FindFlexGrid(Control c)
        {
            // Only direct SpFlexGrid children of c are collected at this level. Child containers
            // are searched first by recursive calls, which may set m_LastControl on their own.
            List<Control> spFlexGrids = new List<Control>();

            foreach (Control control in c.Controls)
            {
                // A recursive call can set m_LastControl, but any grids found at this level are
                // processed afterwards and overwrite that choice.
                if (control.Controls.Count > 0)
                {
                    FindFlexGrid(control);
                }

                if (control is SpFlexGrid)
                {
                    spFlexGrids.Add(control as SpFlexGrid);
                }
            }

            // When this level has no grids, m_LastControl keeps whatever a nested call or an
            // earlier caller left in it.
            if (spFlexGrids.Count == 0) return;

            if (spFlexGrids.Count > 0)
            {
                for (int i = 0; i < spFlexGrids.Count; i++)
                {
                    // A later grid replaces the current choice only when it is at or above and at
                    // or left of it. For example, grids at (10,200) then (10,50) pick (10,50),
                    // while (300,10) then (10,200) keep the first grid because neither point
                    // dominates the other.
                    if (i == 0)
                        this.m_LastControl = spFlexGrids[i];
                    else
                        this.m_LastControl = (this.m_LastControl.Location.X >= spFlexGrids[i].Location.X &&
                                            this.m_LastControl.Location.Y >= spFlexGrids[i].Location.Y) ? spFlexGrids[i] : this.m_LastControl;
                }
            }
            else
            {
                this.m_LastControl = spFlexGrids[0];
            }
        }

        public void SetLastControl()
        {
            // The last control is set to whichever control GetFocusControl reports, replacing any
            // grid chosen by FindFlexGrid.
            m_LastControl = this.GetFocusControl();
        }

        //2011.11.17 버튼메뉴 Dz버튼으로 표시함.
        private void SetMenuCustomDzButton()
        {
            // Nothing is done when the button file is missing, including when
            // _buttonConfigFileName was never set.
            if (File.Exists(_buttonConfigFileName) == true)
            {
                string strXmlcirtext = string.Empty;

                // The whole file is read with Encoding.Default, which is the system's ANSI code
                // page. The text is then handed to the function panel, which parses it into button
                // definitions.
                using (FileStream fs = new FileStream(_buttonConfigFileName, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default))
                    {
                        strXmlcirtext = sr.ReadToEnd();
                        sr.Close();
                    }

                    fs.Close();
                }

                // One toolbar button is created for each definition that InitailizeDzButton
                // returns. If the list is empty, no buttons are created, but RelocateButton and
                // SetButtons still run.
                List<SydaZaCustomToolButton> dzbuttons = _기능모음버튼_Panel.InitailizeDzButton(strXmlcirtext);

                int dzbuttoncount = dzbuttons.Count;

                foreach (SydaZaCustomToolButton dzcustombutton in dzbuttons)
                {
                    // Each button copies its category, enabled state, control name and display
                    // text from its definition. It is anchored top-right so it follows the right
                    // edge when the form is resized.
                    SydaZaCustomToolDzButton dzbutton = new SydaZaCustomToolDzButton();
                    dzbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    dzbutton.BackColor = System.Drawing.Color.Transparent;
                    dzbutton.Category = dzcustombutton.Category;
                    dzbutton.Enabled = dzcustombutton.Enabled;
                    dzbutton.Focusable = false;
                    dzbutton.GuideKey = null;
                    dzbutton.Location = new System.Drawing.Point(0, 0);
                    dzbutton.Margin = new System.Windows.Forms.Padding(0);
                    dzbutton.Name = dzcustombutton.ControlName;
                    dzbutton.NowButtonStyle = SydaZaButton.ButtonStyle.Normal;
                    dzbutton.TabIndex = (0);
                    dzbutton.TabStop = (false);
                    dzbutton.Text = dzcustombutton.DisplayName;
                    dzbutton.SourceText = dzcustombutton.DisplayName;
                    dzbutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    dzbutton.TextKey = "";
                    dzbutton.UseVisualStyleBackColor = false;
                    dzbutton.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(dzButton_Click);

                    // An explicit key string takes precedence, and GetHotKeysString supplies the
                    // hotkey only when KeysString is empty.
                    if (dzcustombutton.KeysString != string.Empty)
                    {
                        dzbutton.HotKey = dzcustombutton.KeysString;
                    }
                    else
                    {
                        dzbutton.HotKey = dzcustombutton.GetHotKeysString();
                    }
                    // The definition is flagged as having a visible button, and that flag stays on
                    // the object owned by the function panel.
                    dzcustombutton.HasDzButton = true;

                    // Left receives a count that decreases by one for each button, such as 3, 2, 1
                    // for three buttons. RelocateButton runs after all buttons have been added.
                    dzbutton.Left = dzbuttoncount;

                    this.panel_MenuButton.Controls.Add(dzbutton);
                    dzbuttoncount--;
                }

                // SetButtons runs after relocation, once every generated button is already in
                // panel_MenuButton.
                this._customToolButtonControler.RelocateButton();
                this.SetButtons();
            }
        }

        private void dzButton_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // Clicks from any other sender type are ignored.
            SydaZaCustomToolDzButton dzbutton = sender as SydaZaCustomToolDzButton;

            if (dzbutton != null)
            {
                // The button's Name is the definition's ControlName set at creation, so category
                // plus name routes the click back to the matching function-panel entry.
                this._기능모음버튼_Panel.ExecCustomToolButton2(dzbutton.Category.ToString(), dzbutton.Name);
            }
        }

        #region newsticker
        /// <summary> 
        /// 뉴스 틱커 데이타 적용 (XML 파일에서 읽어오기)
        /// </summary> 

        private void SetNewsTicker()
        {
            // The ticker data file is looked up relative to the current working directory, not
            // ExcutePath.
            if (this.DesignMode == false && File.Exists("newstickerdata.xml") == true)
            {
                try
                {

                    //스트링 테이블은 클라이언트로컬에서 작동..
                    newsTicker.Parent = this;
                    // The ticker gets a cloned workspace context with its DBType switched, so the
                    // form's own connection settings stay unchanged.
                    IWorkspaceContext newswsc = WorkspaceContext.Clone();
                    newswsc.Connection.DBType = DatabaseTypeEnum.SQLServe; // string 테이블 조회는 SqlServer DataBase.Mdb
                    newsTicker.NewsWorkSpaceContext = newswsc;

                    // Any failure while loading or binding the XML falls back to an empty data
                    // source instead of propagating.
                    newsTicker.SetDataSource(newsTicker.GetXmlData("newstickerdata.xml"));
                }
                catch (System.Exception)
                {
                    // The DataTable cast selects the overload that takes a table, interval
                    // arguments, and the same values used in the no-file branch.
                    newsTicker.SetDataSource((DataTable)null, 10000, 100);
                }
            }
            else
            {
                // This branch runs in design mode and when the XML file is absent, leaving the
                // ticker with no data.
                newsTicker.SetDataSource(null, 10000, 100);
            }

            // The ticker is right-aligned on the status strip's row. For example, a 1000-pixel
            // form with a 300-pixel ticker places it at X 700 when attached, or at X 698 when
            // detached to leave a 2-pixel border.
            if (Attach)
            {
                this.newsTicker.Location = new System.Drawing.Point(base.Width - this.newsTicker.Width, this.dzStatusStrip1.Location.Y);
            }
            else
            {
                this.newsTicker.Location = new System.Drawing.Point(base.Width - this.newsTicker.Width - 2, this.dzStatusStrip1.Location.Y);
            }
        }
        #endregion newsticker

        /// <summary>
        /// OnShown ( OnLoad 후  return 값에 의한 폼 보여질 때 )
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // AutoSize때문에 버튼이 숨겨지는 현상 방지
            if (this.panel_MenuButton != null)
            {
                // AutoSize is turned off on every SydaZaButton before base.OnShown, so buttons
                // keep their set sizes when the form first appears.
                foreach (Control ctrl in this.panel_MenuButton.Controls)
                {
                    if (ctrl is SydaZaButton)
                    {
                        (ctrl as SydaZaButton).AutoSize = false;
                    }
                }
            }

            // Shown event subscribers run here, before the icon, focus and layout work below.
            base.OnShown(e);

            using (Scope.New("SydaZaForm_OnShown"))
            {
                // In design mode, the function button and the closing, electronic, correction and
                // conversion items are disabled or hidden, and the bottom border is placed 2
                // pixels above the form's bottom edge.
                if (this.DesignMode)
                {
                    this._기능모음버튼.Enabled = false;

                    this.SetVisibleMagam(false);
                    this.SetVisibleJunja(false);
                    this.SetVisibleGaejung(false);
                    this.SetVisibleConvert(false);

                    // 이동 옵션 설정
                    panel_borderBottom.Top = this.Height - 2;
                }

                #region 전자신고
                // plan & platform에 따라 아이콘 변경.
                if (DesignMode)
                {
                    //디자인모드
                    _pbPlatform.Image = ImageManager(IMAGELLIST.icon_cs_business);
                    // The icon defaults to the business icon and is then refined by the platform
                    // fields set in OnLoad. For example, _platformNo 1 with _productInfo 4 shows
                    // the tax icon.
                    if (_platformNo == 1)
                    {
                        if (_productInfo == 4)
                        {
                            _pbPlatform.Image = ImageManager(IMAGELLIST.icon_cs_tax);
                        }
                        else if (_productInfo == 8)
                        {
                            _pbPlatform.Image = ImageManager(IMAGELLIST.icon_cs_business);
                        }
                    }
                    else if (_platformNo == 2)
                    {
                        if (_businessPlatformNo == 1)
                        {
                            _pbPlatform.Image = ImageManager(IMAGELLIST.icon_taxos_tax);
                        }
                        else if (_businessPlatformNo == 2)
                        {
                            _pbPlatform.Image = ImageManager(IMAGELLIST.icon_taxos_business);
                        }
                    }
                }
                else
                {
                    //개발모드
                    string strBussinessPlatform = "";

                    if (this.WorkspaceContext != null)
                    {
                        // int.Parse throws here if the product code is not an integer string,
                        // because this path has no empty-string check.
                        strBussinessPlatform = this.WorkspaceContext.제품코드.ToString();

                        // FX 업무 플랫폼
                        if ((int.Parse(strBussinessPlatform) & 32) == 32)
                        {
                            // Bit 32 selects the FX platform image and a fixed 17 by 17 size at
                            // 4,3, and it bypasses the repository-based choice below.
                            this._pbPlatform.Image = MelraliaGraphics.GetImage(ImageEnum.FX플랫폼);
                            
                            // FX업무플랫폼 이미지 세로 비율 수정
                            _pbPlatform.Location = new Point(4, 3);
                            _pbPlatform.Size = new Size(17, 17);
                        }
                        else
                        {
                            // This is the same repository-driven icon choice as in the design-mode
                            // branch, used when bit 32 is not set.
                            _pbPlatform.Image = ImageManager(IMAGELLIST.icon_cs_business);
                            if (_platformNo == 1)
                            {
                                if (_productInfo == 4)
                                {
                                    _pbPlatform.Image = ImageManager(IMAGELLIST.icon_cs_tax);
                                }
                                else if (_productInfo == 8)
                                {
                                    _pbPlatform.Image = ImageManager(IMAGELLIST.icon_cs_business);
                                }
                            }
                            else if (_platformNo == 2)
                            {
                                if (_businessPlatformNo == 1)
                                {
                                    _pbPlatform.Image = ImageManager(IMAGELLIST.icon_taxos_tax);
                                }
                                else if (_businessPlatformNo == 2)
                                {
                                    _pbPlatform.Image = ImageManager(IMAGELLIST.icon_taxos_business);
                                }
                            }
                        }

                        // Bits 128 and 64 override any icon chosen above. For example, a product
                        // code of 160 (128 plus 32) first gets the FX platform image and ends with
                        // the FX web server image, while keeping the 17 by 17 size set for bit 32.
                        if ((int.Parse(WorkspaceContext.제품코드.ToString()) & 128) == 128)          // 네트웍서버만 표시함
                            _pbPlatform.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.FXWEB서버);
                        else if ((int.Parse(WorkspaceContext.제품코드.ToString()) & 64) == 64)
                            _pbPlatform.Image = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.FXWEB서버);
                    }
                }
                #endregion 전자신고

                // Buttons are relocated again after the background image is cleared and AutoSize
                // has been turned off.
                panel_MenuButton.BackgroundImage = null;
                this._customToolButtonControler.RelocateButton();

                // FormKey 설정
                using (Scope.New("SydaZaForm_OnShown_OnSetInitFocus"))
                {
                    // Initial focus is set before OnRemoteCall, so remote input handling sees the
                    // focused control already in place.
                    this.OnSetInitFocus();
                }

                // Forms opened with inputs first receive them through OnRemoteCall. An IsPrevMenu
                // key then colors the company, term and year labels red, but only when a company
                // object and a company connection exist.
                if (this.Inputs != null)
                {
                    using (Scope.New("SydaZaForm_OnShown_OnRemoteCall")) { 
                        this.OnRemoteCall(this.Inputs);
                    }
                    using (Scope.New("SydaZaForm_OnShown_BusinessObjects"))
                    { 
                        if (Inputs.Count > 0 && Inputs.ContainsKey("IsPrevMenu") == true)
                        {
                            if (BusinessObjects.ContainsKey("Object.회사"))
                            {
                                if (this.CompInfo != null && !string.IsNullOrEmpty(this.WorkspaceContext.Connection.회사))
                                {
                                    string strYear = "";

                                    if (!string.IsNullOrEmpty(this.WorkspaceContext.Connection.년도))
                                        strYear = this.WorkspaceContext.Connection.년도;

                                    // 전진폼에서 이전 버튼을 클릭하였을 때 빨간색으로 한번 바꾸어준다.
                                    this.lbCompony.ForeColor = System.Drawing.Color.Red;
                                    this.lbGisu.ForeColor = System.Drawing.Color.Red;
                                    this.lbYear.ForeColor = System.Drawing.Color.Red;
                                }
                            }
                        }
                    }
                }

                // Attached forms span the full width with the status strip flush to the bottom.
                // Detached forms inset it by 2 pixels on each side, so a 1000 by 700 form with a
                // 22-pixel strip gets width 996 at (2, 676).
                if (this.Attach)
                {
                    if (this.dzStatusStrip1 != null)
                    {
                        this.dzStatusStrip1.Width = base.Width;
                        this.dzStatusStrip1.Location = new System.Drawing.Point(0, base.Height - this.dzStatusStrip1.Height);
                    }

                    if (this.newsTicker != null && this.dzStatusStrip1 != null)
                    {
                        this.newsTicker.Location = new System.Drawing.Point(base.Width - this.newsTicker.Width, this.dzStatusStrip1.Location.Y);
                    }
                }
                else
                {

                    // dzStatusStrip이 SpForm크기에 맞추어 알맞은 위치로 배치 되도록 수정
                    if (this.dzStatusStrip1 != null)
                    {
                        this.dzStatusStrip1.Width = base.Width - 4;  // 가로픽셀수정
                        this.dzStatusStrip1.Location = new System.Drawing.Point(2, base.Height - this.dzStatusStrip1.Height - 2);
                    }

                    // newsTicker이 SpForm크기에 맞추어 알맞은 위치로 배치 되도록 수정
                    if (this.newsTicker != null && this.dzStatusStrip1 != null)
                    {
                        this.newsTicker.Location = new System.Drawing.Point(base.Width - this.newsTicker.Width - 2, this.dzStatusStrip1.Location.Y);
                    }
                }

                if (this.panel_MenuButton != null)
                {
                    // Every SydaZaButton in the menu panel is re-anchored top-right, including
                    // buttons created from the design file.
                    for (int i = 0; i < this.panel_MenuButton.Controls.Count; i++)
                    {
                        if (this.panel_MenuButton.Controls[i] is SydaZaButton)
                        {
                            this.panel_MenuButton.Controls[i].Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                        }
                    }
                }
                else
                {
                    // Without a menu panel, the method returns here and skips the search toggle,
                    // the z-order changes and the MinimumSize reset below.
                    return;
                }

                // 법조정,개조정 조회버튼 비활성화
                if (!this.DesignMode)
                {
                    // Forms whose module name contains either adjustment keyword have the
                    // condition-search button disabled, except for SABC0102, which keeps it
                    // enabled.
                    if (this.ModuleName != null)
                    {
                        if (this.ModuleName.Contains("법인조정") || this.ModuleName.Contains("개인조정"))
                        {
                            if (this.WorkspaceContext != null && this.WorkspaceContext.Business != null && this.WorkspaceContext.Business.BusinessID == "SABC0102")
                            {
                                // 1603 버전으로 발생
                            }
                            else
                            {
                                this.SetEnableSysToolBar(SpToolButtonEnum.CONDITIONSEARCH, false);
                            }
                        }
                    }
                }
                if (this.dzStatusStrip1 != null)
                {
                    // In dialog style, the status strip and ticker are sent behind other controls.
                    // Otherwise they are brought to the front so the form's content does not cover
                    // them.
                    if (this.m_ShowDialogStyle == true)
                    {
                        this.dzStatusStrip1.SendToBack();
                    }
                    else
                    {
                        this.dzStatusStrip1.BringToFront();
                    }
                }
                if (this.newsTicker != null)
                {
                    if (this.m_ShowDialogStyle == true)
                    {
                        this.newsTicker.SendToBack();
                    }
                    else
                    {
                        this.newsTicker.BringToFront();
                    }
                }

                // TabControl 축소가 최소설정가로픽셀수에 영향을 받지 않도록
                base.MinimumSize = new System.Drawing.Size(0, 0);

                // The title label is brought to the front after the status strip and ticker, so it
                // stays on top of both.
                if (this.lbTitle != null)
                    this.lbTitle.BringToFront();
                // The eight border panels follow the same z-order rule as the status strip. They
                // go to the back in dialog style, where the system window frame is used instead.
                if (this.m_ShowDialogStyle == true)
                {
                    if (this.panel_borderLeft != null) this.panel_borderLeft.SendToBack();
                    if (this.panel_borderTop != null) this.panel_borderTop.SendToBack();
                    if (this.panel_borderBottom != null) this.panel_borderBottom.SendToBack();
                    if (this.panel_borderRight != null) this.panel_borderRight.SendToBack();
                    if (this.panel_borderBottomLeft != null) this.panel_borderBottomLeft.SendToBack();
                    if (this.panel_borderBottomRight != null) this.panel_borderBottomRight.SendToBack();
                    if (this.panel_borderTopLeft != null) this.panel_borderTopLeft.SendToBack();
                    if (this.panel_borderTopRight != null) this.panel_borderTopRight.SendToBack();
                }
                else
                {
                    // In the detached, borderless layout, the border panels are brought to the
                    // front so they stay on top of every content control.
                    if (this.panel_borderLeft != null) this.panel_borderLeft.BringToFront();
                    if (this.panel_borderTop != null) this.panel_borderTop.BringToFront();
                    if (this.panel_borderBottom != null) this.panel_borderBottom.BringToFront();
                    if (this.panel_borderRight != null) this.panel_borderRight.BringToFront();
                    if (this.panel_borderBottomLeft != null) this.panel_borderBottomLeft.BringToFront();
                    if (this.panel_borderBottomRight != null) this.panel_borderBottomRight.BringToFront();
                    if (this.panel_borderTopLeft != null) this.panel_borderTopLeft.BringToFront();
                    if (this.panel_borderTopRight != null) this.panel_borderTopRight.BringToFront();
                }
            }
        }
    }
}

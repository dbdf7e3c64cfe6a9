/*
 * Gives a business form its window behaviour, its extra buttons and its menu calls. WndProc turns
 * right clicks into context menus and closes the open feature-collection dropdown or delete panel
 * when a click lands elsewhere. The feature-collection panel (_기능모음버튼_Panel) holds the button
 * definitions, and panel_MenuButton holds the buttons copied onto the title bar. Both must be kept
 * in step through the SetCustomToolButtonProperty overloads. Attach and detach switch between an
 * embedded layout and a floating one by moving controls through a 70-pixel band at the top.
 * DetachWindow builds the floating chrome the first time it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Melralia.Framework.Business.Impl.View;
using Melralia.Framework.Windows.Interface.EventArgs;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Interface;
using Melralia.Fuzzy.Windows.Resources.Controls;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Win32;
using System.ComponentModel;
using Melralia.Interface.Business.Object.Resources;
using System.IO;

using ImageEnum = Melralia.Fuzzy.Windows.Drawing.ImageEnum;
namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// Gemstudio SP를 이용하여작성하는 Fuzzy New Form을  위하여 기본 Class이다.
    /// &lt;p&gt;&lt;/p&gt;
    /// 최상단부의 TitleBar를 갖으며 주요버튼을 상위에 배치하여 표현할수있다.
    /// 기본적으로 Fuzzy New에서 많이 사용되는 버튼은 SydaZaForm에서 정의되어 있으며 별도  버튼의 기능을 정의할수있다.&lt;p&gt;&lt;/p&gt;
    /// 기능모음(기타버튼)은 기본적으로 숨기는 구조이며 버튼옆의 화살표를 클릭(확장)할경우 버튼리스트를 보여준다.
    /// </summary>
    public partial class SydaZaForm : BusinessFormBase
    {
        #region 오버라이딩 메소드
        /// <summary>
        /// Hooks mouse messages before normal processing to show context menus and dismiss popups.
        /// Every path still reaches base.WndProc, so default handling is never suppressed. In
        /// design mode nothing extra is done.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!this.DesignMode)
            {
                Point pt;

                // A right click on the form's own client area uses the click position packed in
                // LParam (x in the low word, y in the high word). It passes no menu and the form
                // as the target. It then returns early, so the popup-closing checks below do not
                // run for this click.
                if (m.Msg == Win32Macro.WM_RBUTTONDOWN && !this.DesignMode)
                {
                    pt = new Point();
                    pt.X = Win32Macro.LOWORD((int)m.LParam);
                    pt.Y = Win32Macro.HIWORD((int)m.LParam);
                    this.ShowContextMenuStrip(pt, null, this);

                    base.WndProc(ref m);
                    return;
                }

                //팝업 메뉴가 있으면서 다른 곳을 마우스 클릭 했을 때는 열려 있는 팝업 메뉴를 닫아준다.
                Control ctrl;
                // The click test accepts a button-down either as the message itself or carried in
                // WParam, as WM_PARENTNOTIFY does when a click lands on a child control.
                if (this._기능모음_openMenu == CustomButtonState.Open && !this.DesignMode && (((int)m.WParam == Win32Macro.WM_LBUTTONDOWN || (int)m.WParam == Win32Macro.WM_RBUTTONDOWN) || (m.Msg == Win32Macro.WM_LBUTTONDOWN || m.Msg == Win32Macro.WM_RBUTTONDOWN)))
                {
                    pt = new Point();
                    pt.X = Win32Macro.LOWORD((int)m.LParam);
                    pt.Y = Win32Macro.HIWORD((int)m.LParam);
                    ctrl = GetChildAtPoint(pt);

                    // A click inside the dropdown tool itself must not close it.
                    if (!(ctrl is SydaZaCustomTool))
                    {
                        string controlName = string.Empty;
                        // Walks down to the deepest control under the point, converting the point
                        // into each child's coordinates by subtracting its Left and Top. The name
                        // of the last control found is kept. For example, a click at (120, 40)
                        // over a panel at (100, 30) is tested again as (20, 10) inside that panel.
                        while (ctrl != null)
                        {
                            controlName = ctrl.Name;
                            pt = new Point(pt.X - ctrl.Left, pt.Y - ctrl.Top);
                            ctrl = ctrl.GetChildAtPoint(pt);
                        }


                        // The dropdown stays open only when the click landed on the
                        // feature-collection toggle button, which opens and closes the dropdown
                        // itself. Any other control, or empty space (empty name), closes it.
                        if (controlName != "기능모음")
                        {
                            CloseCustomMenu();
                        }
                    }
                }

                if (this._openDeletePanel && !this.DesignMode && (((int)m.WParam == Win32Macro.WM_LBUTTONDOWN || (int)m.WParam == Win32Macro.WM_RBUTTONDOWN) || (m.Msg == Win32Macro.WM_LBUTTONDOWN || m.Msg == Win32Macro.WM_RBUTTONDOWN)))
                {
                    pt = new Point();
                    pt.X = Win32Macro.LOWORD((int)m.LParam);
                    pt.Y = Win32Macro.HIWORD((int)m.LParam);
                    ctrl = GetChildAtPoint(pt);

                    // Only a click that misses the delete panel hides it. The panel is also sent
                    // to the back so it no longer covers other controls.
                    if (!(ctrl is ToolDeleteButtonPanel))
                    {
                        this._openDeletePanel = false;
                        this._delete_Panel.Visible = false;
                        this._delete_Panel.SendToBack();
                    }
                }


                // A right click on a child control arrives at the form as WM_PARENTNOTIFY, with
                // the child's message in WParam and a form-relative point in LParam.
                if (m.Msg == Win32Macro.WM_PARENTNOTIFY)
                {
                    if ((int)m.WParam == Win32Macro.WM_RBUTTONDOWN && !this.DesignMode)
                    {

                        pt = new Point();
                        Point ptTemp = new Point();
                        pt.X = Win32Macro.LOWORD((int)m.LParam);
                        pt.Y = Win32Macro.HIWORD((int)m.LParam);

                        // ptTemp keeps the form-relative point for showing the menu, while pt is
                        // rewritten into each nested control's coordinates during the descent.
                        ptTemp = pt;

                        ctrl = GetChildAtPoint(pt, GetChildAtPointSkip.Invisible);
                        // No visible child lies under the click, so default handling runs and
                        // nothing is shown.
                        if (ctrl == null)
                        {
                            base.WndProc(ref m);
                            return;
                        }

                        Control oldCtrl = ctrl;
                        // Descends through visible children until it reaches an SpFlexGrid or
                        // SbFlexGrid, or a control with no child under the point. oldCtrl is left
                        // as the deepest control found. At each step the point goes from the
                        // parent's client coordinates to screen coordinates and then into
                        // oldCtrl's own client coordinates.
                        while (ctrl != null && (ctrl.GetType() != typeof(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid) && ctrl.GetType() != typeof(SbFlexGrid)))
                        {
                            pt = oldCtrl.Parent.PointToScreen(pt);
                            pt = oldCtrl.PointToClient(pt);

                            ctrl = oldCtrl.GetChildAtPoint(pt, GetChildAtPointSkip.Invisible);

                            if (ctrl != null)
                            {
                                oldCtrl = ctrl;
                            }
                        }

                        IContextMenu contextMenu = oldCtrl as IContextMenu;

                        // A disabled control gets no menu of its own, even if it implements
                        // IContextMenu.
                        if (!oldCtrl.Enabled) contextMenu = null;

                        // A result of 1 marks the message as handled when the menu was actually
                        // shown.
                        if (this.ShowContextMenuStrip(ptTemp, contextMenu, oldCtrl)) m.Result = (IntPtr)1;
                    }
                }
            }

            base.WndProc(ref m);
        }

        protected override void OnRequest()
        {
            // Forwards the form's current Inputs to the remote-call handling.
            OnRemoteCall(this.Inputs);
        }

        /// <summary>
        /// 기능모음버튼에 있는 CustomToolButton이 클릭 되었을 때 실행된다. 오버라이딩해서 이벤트를 구현해주어야한다.
        /// </summary>
        /// <param name="category"> CustomToolButtonCategory </param>
        /// <param name="controlName"> 버튼의 컨트롤 명 </param>
        protected virtual void OnClickCustomToolButton(CustomToolButtonCategory category, string controlName)
        {
        }
        #endregion

        #region 기타 메서드
        /// <summary>
        /// TextBox 또는 SpFlexGrid 클래스중에서 포커스를 가지고 있는 컨트롤을 반환한다.
        /// </summary>
        protected Control GetFocusControl()
        {
            // GetFocus returns the focused window handle as an int, and 0 means no window in this
            // thread has focus.
            int targetHandle = User32.GetFocus();
            if (targetHandle != 0)
            {
                Control targetControl = Control.FromHandle((System.IntPtr)targetHandle);
                // If the handle is not itself a control, FromChildHandle looks for a control that
                // owns it, such as a composite control's inner edit window.
                if (targetControl == null) targetControl = Control.FromChildHandle((System.IntPtr)targetHandle);

                if (targetControl != null)
                {
                    // When focus sits in an editor hosted inside an SpFlexGrid, the grid is
                    // returned instead of the editor. Callers therefore see the grid as the
                    // focused control.
                    if (targetControl.Parent != null && targetControl.Parent is SpFlexGrid)
                    {
                        return targetControl.Parent;
                    }
                }

                return targetControl;
            }
            else
                return null;
        }
        #endregion

        #region 사용자 컨트롤 등록 하기
        /// <summary>
        /// 팝업 메뉴 등 다른 폼에서 사용하는 컨트롤(SpNumberBox, SpDateBox 등)은
        /// (시작시) 여기에 등록해 두어야
        /// 언어 변경 등 적용이 쉬워집니다.
        /// 예) ResisterControl(sbIJulrye);
        ///     ResisterControl(txtCdSfile, txtNmSfile, txtIjulGbn, txtNoSfile, txtSsubeKyoungLmt);
        /// </summary>
        protected void ResisterControl(System.Windows.Forms.Control c)
        {
            // Controls are stored keyed by their Name, so each control needs a distinct, set Name.
            this.m_RegisterControls.Add(c.Name, c);
        }

        /// <summary>
        /// 팝업 메뉴 등 다른 폼에서 사용하는(SpNumberBox, SpDateBox 등)은
        /// (시작시) 여기에 등록해 두어야
        /// 언어 변경 등 적용이 쉬워집니다.
        /// 예) ResisterControl(sbIJulrye);
        ///     ResisterControl(txtCdSfile, txtNmSfile, txtIjulGbn, txtNoSfile, txtSsubeKyoungLmt);
        /// </summary>
        protected void ResisterControl(params System.Windows.Forms.Control[] param)
        {
            // Registers each control in order, under the same keying rule as the single-control
            // overload.
            foreach (System.Windows.Forms.Control c in param)
            {
                this.m_RegisterControls.Add(c.Name, c);
            }
        }

        #endregion

        #region 도움 처리를 위한 메소드
        /// <summary>
        /// 그리드의 CheckBox 기능을 통해서 표시 상태를 표숙할 수 있도록 도와주는 메소드
        /// </summary>
        protected SpCheckPenInfo[] GetCheckPenInfo()
        {
            // Builds four pen choices for grid check marking. UserData 1, 2 and 3 are the coloured
            // pens, and 0 is the cancel entry, which has no colour. Each text comes from
            // MessageResources when they are loaded, otherwise from the fixed fallback text.
            SpCheckPenInfo[] penInfos = new SpCheckPenInfo[4];

            penInfos[0] = new SpCheckPenInfo();
            penInfos[0].UserData = 1;
            if (this.MessageResources != null) penInfos[0].Text = this.MessageResources["COMM_06_0457"].Message; else penInfos[0].Text = "노란색";
            penInfos[0].Color = SpGridDesigns.GetBackColor(SpGridItemEnum.CheckPenYellow);
            penInfos[0].CheckedImage = MelraliaGraphics.GetImage(ImageEnum.EraserChecked);
            penInfos[0].UnCheckedImage = MelraliaGraphics.GetImage(ImageEnum.EraserUnChecked);

            penInfos[1] = new SpCheckPenInfo();
            penInfos[1].UserData = 2;
            if (this.MessageResources != null) penInfos[1].Text = this.MessageResources["COMM_06_0458"].Message; else penInfos[1].Text = "초록색";
            penInfos[1].Color = SpGridDesigns.GetBackColor(SpGridItemEnum.CheckPenGreen);
            penInfos[1].CheckedImage = MelraliaGraphics.GetImage(ImageEnum.GreenChecked);
            penInfos[1].UnCheckedImage = MelraliaGraphics.GetImage(ImageEnum.GreenUnChecked);

            penInfos[2] = new SpCheckPenInfo();
            penInfos[2].UserData = 3;
            if (this.MessageResources != null) penInfos[2].Text = this.MessageResources["COMM_06_0459"].Message; else penInfos[2].Text = "주황색";
            penInfos[2].Color = SpGridDesigns.GetBackColor(SpGridItemEnum.CheckPenOrange2);
            penInfos[2].CheckedImage = MelraliaGraphics.GetImage(ImageEnum.OrangeChecked);
            penInfos[2].UnCheckedImage = MelraliaGraphics.GetImage(ImageEnum.OrangeUnChecked);

            penInfos[3] = new SpCheckPenInfo();
            penInfos[3].UserData = 0;
            if (this.MessageResources != null) penInfos[3].Text = this.MessageResources["COMM_06_0460"].Message; else penInfos[3].Text = "취소";
            // The cancel entry uses Color.Empty and the same unchecked image for both states, so
            // selecting it shows no colour.
            penInfos[3].Color = Color.Empty;
            penInfos[3].CheckedImage = MelraliaGraphics.GetImage(ImageEnum.CheckBoxUnChecked);
            penInfos[3].UnCheckedImage = MelraliaGraphics.GetImage(ImageEnum.CheckBoxUnChecked);

            return penInfos;
        }
        #endregion

        #region 메뉴 실행하기.
        /// <summary>
        /// Menu execution is not done here. It is posted to the workspace as a
        /// WORKSPACE_EXECUTE_MENU message carrying the arguments in Param1.
        /// </summary>
        private void CallExecuteMenu(DzMenuExecuteEventArgs args)
        {
            DzMessageEventArg msg = new DzMessageEventArg();

            msg.Message = DzMessageEnum.WORKSPACE_EXECUTE_MENU;
            msg.Param1 = args;
            this.SendDzMessage(msg);
        }

        /// <summary>
        /// 아이디, 메뉴를 호출하여 신규 팝업 폼을 오픈하는 메서드
        /// </summary>
        /// <param name="ModuleID">모듈 아이디</param>
        /// <param name="ModuleName">모듈 이름</param>
        /// <param name="MenuID">메뉴 아이디</param>
        /// <param name="MenuName">메뉴 이름</param>
        protected void ExecuteMenu(string ModuleID, string ModuleName, string MenuID, string MenuName)
        {
            // Passes null inputs directly, so the OnExecuteMenu hook is not consulted in this
            // overload.
            CallExecuteMenu(new DzMenuExecuteEventArgs(ModuleID, ModuleName, MenuID, MenuName, null));
        }

        /// <summary>
        /// Same as the four-argument form, but it also names the company code and database target
        /// to open the menu against. Inputs are passed as null and no hook is called.
        /// </summary>
        protected void ExecuteMenu(string compCode, int dbValue, MenuExecuteDbTypeEnum dbType, string ModuleID, string ModuleName, string MenuID, string MenuName)
        {
            CallExecuteMenu(new DzMenuExecuteEventArgs(compCode, dbValue, dbType, ModuleID, ModuleName, MenuID, MenuName, null));
        }

        protected void ExecuteMenu(string ModuleID, string ModuleName, string MenuID, string MenuName, System.Collections.Generic.IDictionary<string, object> inputs)
        {
            // Only when the caller passes no inputs does OnExecuteMenu get a fresh dictionary to
            // fill. If it adds nothing, null is sent, so an empty dictionary never reaches the
            // workspace. Inputs given by the caller are sent unchanged and the hook is skipped.
            if (inputs == null)
            {
                inputs = new Dictionary<string, object>();
                this.OnExecuteMenu(ModuleID, ModuleName, MenuID, MenuName, inputs);

                if (inputs.Count == 0) inputs = null;
            }

            CallExecuteMenu(new DzMenuExecuteEventArgs(ModuleID, ModuleName, MenuID, MenuName, inputs));
        }

        protected void ExecuteMenu(string compCode, int dbValue, MenuExecuteDbTypeEnum dbType, string ModuleID, string ModuleName, string MenuID, string MenuName, System.Collections.Generic.IDictionary<string, object> inputs)
        {
            // Same input rule as the overload without company and database arguments: a null
            // dictionary is filled by OnExecuteMenu, and it is sent only if the hook added
            // entries.
            if (inputs == null)
            {
                inputs = new Dictionary<string, object>();
                this.OnExecuteMenu(ModuleID, ModuleName, MenuID, MenuName, inputs);

                if (inputs.Count == 0) inputs = null;
            }

            CallExecuteMenu(new DzMenuExecuteEventArgs(compCode, dbValue, dbType, ModuleID, ModuleName, MenuID, MenuName, inputs));
        }
        #endregion

        #region 메뉴 버튼 제어 처리
        protected void AddToolMenuItem(SpToolButtonEnum bt, System.Drawing.Image img, string strText, int id)
        {
            return;
        }

        protected void RemoveMenuItem(SpToolButtonEnum bt, int id)
        {
            return;
        }

        protected void EnableMenuItem(SpToolButtonEnum bt, int id, bool enable)
        {
            return;
        }
        #endregion

        #region 연관메뉴 추가
        /// <summary>
        /// The row must have ID_MENU and NM_MENU columns, which become the button's control name
        /// and display text. The button is added enabled and visible under the related-menu
        /// category.
        /// </summary>
        protected void AddLinkMenuItem(System.Data.DataRow row)
        {
            this.AddCustomToolButton(CustomToolButtonCategory.연관메뉴, row["ID_MENU"].ToString(), row["NM_MENU"].ToString(), true, true);
        }
        #endregion

        #region 주민번호 별표 처리
        /// <summary>
        /// Toggles between the two context-menu captions and flips _isDecription to match. The new
        /// value is saved to the settings file, and then subclasses are told through
        /// OnSysChangeDecription.
        /// </summary>
        private void DeSctription_Click(object sender, EventArgs e)
        {
            if (this._decriptionContextMenuString == "주민번호 별표 사용")
            {
                this._decriptionContextMenuString = "주민번호 별표 사용안함";
                this._isDecription = false;
            }
            else
            {
                this._decriptionContextMenuString = "주민번호 별표 사용";
                this._isDecription = true;
            }
            WriteDecription(this._decriptionFileName, this._isDecription);
            this.OnSysChangeDecription(this._isDecription);
        }

        /// <summary>
        /// SydaZaBizForm에서 DzBaseForm의 OnDeSctription()를 상속.
        /// 자식 창에서 주민번호 Pattern을 Number에서 EncryptNumber로 바꿔줌.
        /// </summary>
        protected virtual void OnSysChangeDecription(bool value)
        {
        }

        /// <summary>
        /// 별표 처리 파일 경로에 주민번호 별표 설정을 Text파일에 저장시킴. * 테스트 중
        /// </summary>
        /// <param name="filePath">Exe파일 경로</param>
        private void WriteDecription(string filePath, bool value)
        {
            // Settings are stored one line per company, year and period, as "company_year_period:"
            // followed by 1 or 0, so each connection keeps its own value.
            string tempValue;
            string tempKey = this.WorkspaceContext.Connection.회사 + "_" + this.WorkspaceContext.Connection.년도 + "_" + this.WorkspaceContext.Connection.기수 + ":";
            string tempSettingKey = tempKey + (value == true ? "1" : "0");

            if (File.Exists(filePath))
            {
                // tempEmbeddedKey is the same key carrying the opposite value, that is, the line
                // that would need changing.
                string tempEmbeddedKey = tempKey + (value == false ? "1" : "0");
                // A leading newline is prepended so that a key on the first line can also be
                // matched as "\n" + key. Substring(1) strips it again before writing.
                string tempSetting = "\n" + File.ReadAllText(filePath, Encoding.Default);

                // Example with key "C_Y_K:" and value true: a line "C_Y_K:0" is rewritten to
                // "C_Y_K:1". A line already reading "C_Y_K:1" is left as it is. If neither line
                // exists, "C_Y_K:1" is appended on a new line.
                if (tempSetting.IndexOf("\n" + tempEmbeddedKey) > -1)
                {
                    tempSetting = tempSetting.Replace("\n" + tempEmbeddedKey, "\n" + tempSettingKey);
                }
                else
                {
                    if (tempSetting.IndexOf("\n" + tempSettingKey) < 0)
                    {
                        tempSetting += (Environment.NewLine + tempSettingKey);
                    }
                }

                File.WriteAllText(filePath, tempSetting.Substring(1), Encoding.Default);
            }
            else
            {
                // With no file yet, the file is created holding only this connection's line.
                File.WriteAllText(filePath, tempSettingKey, Encoding.Default);
            }
        }

        /// <summary>
        /// 별표 처리 파일 경로에 주민번호 별표 설정을 Text파일을 읽어들임. * 테스트 중
        /// </summary>
        /// <param name="filePath">Exe파일 경로</param>
        private bool ReadDecription(string filePath)
        {
            bool result = false;

            if (File.Exists(filePath))
            {
                string tempKey = this.WorkspaceContext.Connection.회사 + "_" + this.WorkspaceContext.Connection.년도 + "_" + this.WorkspaceContext.Connection.기수 + ":";
                string tempData = "\n" + File.ReadAllText(filePath, Encoding.Default);

                // The key is matched only at the start of a line, via the prepended newline, so a
                // key appearing inside another line's text is not taken.
                int valueIndex = tempData.IndexOf("\n" + tempKey);

                if (valueIndex > -1)
                {
                    // Skips the newline plus the key, leaving the index on the character after the
                    // colon. For example, with "\nC_Y_K:1" found at 0 and a key length of 6, the
                    // index becomes 7, which is '1', so the result is true.
                    valueIndex += tempKey.Length + 1;

                    // Any character other than '1' reads as false, as do a missing file and a
                    // missing key.
                    if (tempData[valueIndex] == '1')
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

        #region SydaZaChildForm의 함수

        public override Rectangle DisplayRectangle
        {
            get
            {
                // Detached, the usable area is inset by margin_x on each side and by margin_y_up
                // and margin_y_bot at the top and bottom.
                Rectangle rect = new Rectangle(base.DisplayRectangle.Left + margin_x, base.DisplayRectangle.Top + margin_y_up, base.DisplayRectangle.Width - (margin_x * 2), base.DisplayRectangle.Height - (margin_y_up + margin_y_bot));
                // Attached, the area is shifted right by 1 pixel with the same width and is 1
                // pixel shorter, so the margins used for the floating frame do not apply.
                Rectangle rect1 = new Rectangle(base.DisplayRectangle.Left + 1, base.DisplayRectangle.Top + 0, base.DisplayRectangle.Width - 0, base.DisplayRectangle.Height - 1);

                if (this.Attach) return rect1;
                else return rect;
            }
        }

        public override void FloatWindow(bool bFloat)
        {
            // true makes the form a floating window and false docks it back; both go through the
            // guarded DetachWindow and AttachWindow.
            if (bFloat)
            {
                DetachWindow();
            }
            else
            {
                AttachWindow();
            }
        }

        /// <summary>
        /// 생성자 이후 OnLoad() 전에 호출하는 메서드 
        /// </summary>
        public void callOnLoad()
        {
            // Runs the Load logic directly with a null EventArgs, so OnLoad overrides must
            // tolerate e being null.
            this.OnLoad(null);
        }

        /// <summary>
        /// KeysString과 Keys[]조합 중 어느 하나로 단축키를 지정했다면 작동. (키보드 삭제버튼에는 적용이 안됨, 폼의 최상위 Control에서만 가능)
        /// </summary>
        public bool CheckCustomToolButtonHotKey(Keys[] keys)
        {
            // Delegates the key combination to the feature-collection panel. True means a button's
            // hot key matched.
            if (this._기능모음버튼_Panel.ClickHotKey(keys))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 메뉴 버튼을 추가. USER_PATTERN이 인 자식 폼에서 ProcessCmdKey를 구현해줌.
        /// </summary>
        public void AddCustomToolButton(CustomToolButtonCategory category, string controlName, string diplayName, bool enable, bool visible)
        {
            // Adding any button marks the feature-collection menu as active and enables its toggle
            // button, so the dropdown can open once it has content.
            this._기능모음버튼_Panel.AddButton(category, controlName, diplayName, enable, visible);

            this._isMenuButtonActivated = true;
            this._기능모음버튼.Enabled = true;

        }

        public void AddCustomToolButton(CustomToolButtonCategory category, string controlName, string diplayName, Keys[] keys, bool enable, bool visible)
        {
            // Overload that also assigns a key combination the panel can match in
            // CheckCustomToolButtonHotKey.
            this._기능모음버튼_Panel.AddButton(category, controlName, diplayName, keys, enable, visible);

            this._isMenuButtonActivated = true;
            this._기능모음버튼.Enabled = true;
        }

        public void AddCustomToolButton(CustomToolButtonCategory category, string controlName, string diplayName, string keysString, Keys[] keys, bool enable, bool visible)
        {
            // Overload that also gives the hot key as display text alongside the key combination.
            this._기능모음버튼_Panel.AddButton(category, controlName, diplayName, keysString, keys, enable, visible);

            this._isMenuButtonActivated = true;
            this._기능모음버튼.Enabled = true;
        }

        /// <summary>
        /// CustomToolButton의 Enable와 Visible 속성을 boolean값으로 설정하는 메소드
        /// </summary>
        /// <param name="category"> CustomToolButtonCategory </param>
        /// <param name="controlName"> 버튼의 컨트롤 명 </param>
        /// <param name="property"> Enable or Visible을 입력하는 enum</param>
        /// <param name="value"> 설정할 boolean값</param>
        public void SetCustomToolButtonProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property, bool value)
        {
            // Text cannot be set through the bool overload. Any other property is first stored on
            // the panel's definition and then mirrored onto a title-bar copy with the same name,
            // if one exists.
            if (property != CustomToolButtonProperty.Text)
            {
                this._기능모음버튼_Panel.SetButtonProperty(category, controlName, property, value);

                Control control;

                if (property == CustomToolButtonProperty.Enable)
                {
                    control = this.FindControlInPanel_MenuButton(controlName);

                    if (control != null)
                    {
                        control.Enabled = value;
                    }
                }
                else if (property == CustomToolButtonProperty.Visible)
                {
                    control = this.FindControlInPanel_MenuButton(controlName);

                    if (control != null)
                    {
                        control.Visible = value;
                        // Hiding or showing a title-bar copy changes the row's layout, so the
                        // buttons are laid out again.
                        this.SetButtons();
                    }
                }
                else if (property == CustomToolButtonProperty.작업표시줄)
                {
                    // 작업표시줄에 버튼 추가
                    if(value == true)
                    {
                        // Setting the taskbar property to true creates a title-bar copy of the
                        // panel button. Setting it to false only updates the panel's stored value
                        // and removes no existing copy.
                        SydaZaCustomToolButton btn = this._기능모음버튼_Panel.FindButtonUseControlName(controlName);

                        // 읽어들일 config 파일에 해당 버튼 명이 있으면 작업표시줄에 추가하지 않는다.
                        #region

                        // controlName = btn.ControlName + ":-)" 
                        string controlNameToCompare = btn.ControlName + ":-)";
                        // config 파일에 뒤에 붙는 확장자
                        string fileName = string.Format("{0}_MenuButtonSetting.config", this.WorkspaceContext.Business.BusinessID.ToString());
                        // The settings file lives in a config folder under the application
                        // start-up path and is named after the current business ID.
                        string configDirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, "config");
                        // 작업표시줄에 포함될 버튼을 기록해 둘 config 경로
                        string config = Path.Combine(configDirectory, fileName);

                        // 현재 Config 폴더에 해당 비즈온 메뉴 설정 파일이 존재하면 파일의 내용을 읽어드린다.
                        if(!string.IsNullOrEmpty(config))
                        {
                            if(File.Exists(config))
                            {
                                string configContent = string.Empty;

                                using (FileStream fs = new FileStream(config, FileMode.Open, FileAccess.Read))
                                {
                                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default))
                                    {
                                        configContent = sr.ReadToEnd();
                                        sr.Close();
                                    }
                                    fs.Close();
                                }

                                // 컨트롤명을 포함하고 있으면 그냥 끝낸다.
                                if(configContent.Contains(controlNameToCompare))
                                {
                                    return;
                                }
                            }
                        }

                        #endregion

                        // The copy mirrors the panel button's category, enabled state, name, text
                        // and hot key text. It takes no focus or tab stop and is anchored
                        // top-right so it follows the right edge.
                        SydaZaCustomToolDzButton dzButton = new SydaZaCustomToolDzButton();
                        dzButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                        dzButton.BackColor = System.Drawing.Color.Transparent;
                        dzButton.Category = btn.Category;
                        dzButton.Enabled = btn.Enabled;
                        dzButton.Focusable = false;
                        dzButton.GuideKey = null;
                        dzButton.Margin = new System.Windows.Forms.Padding(0);
                        dzButton.Name = btn.ControlName;
                        dzButton.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Normal;
                        dzButton.TabIndex = 0;
                        dzButton.TabStop = false;
                        dzButton.Text = btn.DisplayName;
                        dzButton.SourceText = btn.DisplayName;
                        dzButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        dzButton.TextKey = "";
                        dzButton.UseVisualStyleBackColor = false;
                        dzButton.Click += new DzMouseEventHandler(this.dzButton_Click);
                        dzButton.HotKey = btn.KeysString;

                        // The copy is placed 3 pixels to the left of the leftmost existing copy.
                        // If the controller reports -2000 or less, the copy is placed 3 pixels to
                        // the left of the feature-collection button. For example, a first left of
                        // 500 and a width of 60 give x = 437.
                        int firstButtonLeft = this._customToolButtonControler.FirstButtonLeft();

                        if (firstButtonLeft > -2000)
                        {
                            dzButton.Location = new System.Drawing.Point(firstButtonLeft - 3 - dzButton.Width, 2);
                        }
                        else
                        {
                            dzButton.Location = new System.Drawing.Point(this._기능모음버튼.Left - 3 - dzButton.Width, 2);
                        }

                        this.panel_MenuButton.Controls.Add(dzButton);
                        // Sending the copy to the back puts it last in panel_MenuButton's z-order,
                        // behind any control it overlaps.
                        dzButton.SendToBack();
                    }
                }
            }
            else
            {
                throw new Exception("TEXT를 BOOLEAN으로 대체 할 수 없습니다.");
            }
        }

        /// <summary>
        /// CustomToolButton의 Text를 string값으로 설정하는 메소드
        /// </summary>
        /// <param name="category"> CustomToolButtonCategory </param>
        /// <param name="controlName"> 버튼의 컨트롤 명 </param>
        /// <param name="property"> Text를 입력하는 enum</param>
        /// <param name="name"> 설정할 string값</param>
        public void SetCustomToolButtonProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property, string name)
        {
            // Only Text and HotKeysText take a string value, and they are stored on the panel
            // definition only, not on title-bar copies.
            if (property == CustomToolButtonProperty.Text || property == CustomToolButtonProperty.HotKeysText)
            {
                this._기능모음버튼_Panel.SetButtonProperty(category, controlName, property, name);
                return;
            }
            throw new Exception("ENABLE과 VISIBLE를 STRING으로 대체 할 수 없습니다.");
        }

        /// <summary>
        /// CustomToolButton의 Enable와 Visible 속성값을 반환하는 메소드.
        /// </summary>
        /// <param name="category"> CustomToolButtonCategory </param>
        /// <param name="controlName"> 버튼의 컨트롤 명 </param>
        /// <param name="property"> Enable or Visible을 입력하는 enum</param>
        /// <returns> boolean값으로 Enable or Visible을 반환 </returns>
        public bool GetCustomToolButtonProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property)
        {
            // Reads the value from the panel's definition, not from any title-bar copy.
            return this._기능모음버튼_Panel.GetButtonProperty(category, controlName, property);
        }

        /// <summary>
        /// CustomToolButton의 Text 속성값을 반환하는 메소드.
        /// </summary>
        /// <param name="category"> CustomToolButtonCategory </param>
        /// <param name="controlName"> 버튼의 컨트롤 명 </param>
        /// <param name="property"> Text를 입력하는 enum</param>
        /// <returns> string값으로 Text를 반환 </returns>
        public string GetCustomToolButtonTextProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property)
        {
            return this._기능모음버튼_Panel.GetButtonTextProperty(category, controlName, property);
        }

        public bool GetEAF(bool bMessageBox)
        {
            // Returns true when the form is closed (IsEAF), optionally telling the user to cancel
            // the closing first.
            if (this.IsEAF)
            {
                if (bMessageBox) SydaZaMessageBox.Show("[마감] 되어 있습니다. [마감 취소] 후 작업하여 주시기 바랍니다.");
                return true;
            }

            return false;
        }

        public bool GetEditEnable(bool bMessageBox)
        {
            // The inverse test: editing is refused when the form is closed, unless _isException
            // allows editing anyway.
            if (this.IsEAF && !_isException)
            {
                if (bMessageBox) SydaZaMessageBox.Show("[마감] 되어 있습니다. [마감 취소] 후 작업하여 주시기 바랍니다.");
                return false;
            }

            return true;
        }

        public void DetachWindow()
        {
            // Nothing changes unless the form is currently attached, but OnRegisterControl is
            // called in every case.
            if (this.Attach)
            {
                lbTitle.Visible = false;
                _isAttached = false;
                _isResizable = true;

                // The floating-window chrome (panels, window buttons, company info, sharing
                // button, border) is built only on the first detach, and later detaches reuse it.
                if (!_hasDettachedPanel)
                {
                    this.InitializePanel();
                    this.InitWindowControlButton();
                    this.InitializeComponyInfo();
                    this.InitializeSharingButton();

                    // 외곽 Border 그림
                    this.InitBorder();

                    _hasDettachedPanel = true;
                }


                this.SetWindow(this.Left, this.Top, this.Width, this.Height);

                // Controls anchored both top and bottom lose 70 pixels of height, and controls
                // anchored only to the bottom move up 70. With the shift down below, a
                // top-and-bottom control at Top 100 and Height 300 becomes Top 170 and Height 230,
                // so its bottom edge stays at 400.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if ((this.Controls[i].Anchor & AnchorStyles.Top) == AnchorStyles.Top)
                    {
                        if ((this.Controls[i].Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                        {
                            this.Controls[i].Height = this.Controls[i].Height - 70;
                        }
                    }
                    else
                    {
                        if ((this.Controls[i].Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                        {
                            this.Controls[i].Top = this.Controls[i].Top - 70;
                        }
                    }
                }

                // The floating size comes from the shared _detachWidth and _detachHeight values.
                this.Size = new Size(SydaZaForm._detachWidth, SydaZaForm._detachHeight);

                if (this.panel_기수_창_제어영역 != null)
                {
                    this.panel_기수_창_제어영역.Visible = true;
                }

                if (this.panel_공동버튼영역 != null)
                {
                    this.panel_공동버튼영역.Visible = true;
                }

                if (this.panel_MenuButton != null)
                {
                    this.panel_MenuButton.BackgroundImage = null;
                }

                // Every control except the header, status strip and delete panel moves down 70
                // pixels to make room for the floating title area. These three keep their
                // positions.
                foreach (Control ctl in this.Controls)
                {
                    if (ctl == null)
                    {
                        continue;
                    }

                    if (ctl.Name == "panel_Header")//참조|판넬
                        continue;

                    if (ctl.Name == "dzStatusStrip1")//참조|판넬
                        continue;

                    if (ctl.Name == "_delete_Panel")
                        continue;

                    ctl.Location = new Point(ctl.Location.X, ctl.Location.Y + 70);
                }

                if (this.WorkspaceContext != null)
                {
                    string tempProdCodeValue = this.WorkspaceContext.제품코드.ToString();
                    // When the product code has bit value 32 set, the platform image is moved to
                    // (4, 3) and sized 17 by 17.
                    if ((int.Parse(tempProdCodeValue) & 32) == 32)
                    {
                        this._pbPlatform.Location = new System.Drawing.Point(4, 3);
                        this._pbPlatform.Size = new System.Drawing.Size(17, 17);
                    }
                }

                // Raises size handling and a repaint so the floating layout is applied at once.
                this.OnSizeChanged(null);
                this.Invalidate();
            }

            this.OnRegisterControl();
        }

        /// <summary>
        /// Docks the form at the given bounds, hides the floating-only panels and moves the movable
        /// controls up 70 pixels. Unlike the parameterless overload, it does not change control
        /// heights or anchored-bottom positions and does not call OnRegisterControl.
        /// </summary>
        public void AttachWindow(int x, int y, int width, int height)
        {
            if (!this.Attach)
            {
                _isAttached = true;
                _isResizable = false;

                this.SetWindow(x, y, width, height);

                // The form is first sized to 1020 by _attachHeight, then to its parent's full size
                // when a parent exists.
                this.Size = new Size(1020, SydaZaForm._attachHeight);

                if (this.panel_기수_창_제어영역 != null)
                {
                    this.panel_기수_창_제어영역.Visible = false;
                }

                if (this.panel_공동버튼영역 != null)
                {
                    this.panel_공동버튼영역.Visible = false;
                }

                if (this.panel_MenuButton != null)
                {
                    this.panel_MenuButton.BackgroundImage = null;
                }

                foreach (Control ctl in this.Controls)
                {
                    if (ctl == null)
                    {
                        continue;
                    }

                    if (ctl.Name == "panel_Header")//참조|판넬
                        continue;

                    if (ctl.Name == "dzStatusStrip1")//참조|판넬
                        continue;

                    if (ctl.Name == "_delete_Panel")
                        continue;

                    ctl.Location = new Point(ctl.Location.X, ctl.Location.Y - 70);
                }

                if (this.Parent != null)
                {
                    this.Size = new Size(this.Parent.Width, this.Parent.Height);
                }

                this.lbTitle.Text = lbDetachMenu.Text;
                this.lbTitle.Visible = true;
            }
        }

        public void AttachWindow()
        {
            if (!this.Attach)
            {
                _isAttached = true;
                _isResizable = false;

                // Undoes DetachWindow's downward shift for all controls except the header, status
                // strip and delete panel.
                foreach (Control ctl in this.Controls)
                {
                    if (ctl == null)
                    {
                        continue;
                    }

                    if (ctl.Name == "panel_Header")//참조|판넬
                        continue;

                    if (ctl.Name == "dzStatusStrip1")//참조|판넬
                        continue;

                    if (ctl.Name == "_delete_Panel")
                        continue;

                    ctl.Location = new Point(ctl.Location.X, ctl.Location.Y - 70);
                }

                if (this.panel_기수_창_제어영역 != null)
                {
                    this.panel_기수_창_제어영역.Visible = false;
                }

                if (this.panel_공동버튼영역 != null)
                {
                    this.panel_공동버튼영역.Visible = false;
                }

                if (this.panel_MenuButton != null)
                {
                    this.panel_MenuButton.BackgroundImage = null;
                }

                // Reverses DetachWindow's anchor pass: top-and-bottom controls gain 70 pixels of
                // height, and bottom-only controls move down 70.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    // 맨 위이면서 맨 아래 인가
                    if ((this.Controls[i].Anchor & AnchorStyles.Top) == AnchorStyles.Top)
                    {
                        if ((this.Controls[i].Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                        {
                            this.Controls[i].Height = this.Controls[i].Height + 70;
                        }
                    }
                    else
                    {
                        if ((this.Controls[i].Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                        {
                            this.Controls[i].Top = this.Controls[i].Top + 70;
                        }
                    }
                }

                // When attached, the form's own title label shows the menu name taken from
                // lbDetachMenu.
                this.lbTitle.Text = lbDetachMenu.Text;
                this.lbTitle.Visible = true;

                this.Size = new Size(1020, SydaZaForm._attachHeight);
            }

            // Attach때도 매번 RegisterControl이 되도록 한다.
            this.OnRegisterControl();
        }
        #endregion

        #region 연결
        /// <summary>
        /// 타이틀바에 준개별 구조를 표현합니다.
        /// </summary>
        public void SetVisibleJunja(bool b)
        {
            // The label's position depends on the UI pattern. SmartA places it right after the
            // title, while IU leaves a 5-pixel gap and sizes it 34 by 23. Other patterns only
            // change its visibility.
            this.lbJunja.Visible = b;

            if (m_progType == SydaZaForm.UIPattern.SmartA)
            {
                this.lbJunja.Location = new Point(this.lbTitle.Right, 2);
            }
            else if (m_progType == SydaZaForm.UIPattern.IU)
            {
                int white = 5;
                int BtnJ = lbTitle.Right + white;

                this.lbJunja.Size = new Size(34, 23);
                this.lbJunja.Location = new Point(BtnJ, 1);
            }

            // The title-bar buttons are set to size automatically and laid out again, since the
            // labels share the title bar with them.
            this._customToolButtonControler.IsCustomSizeAuto = true;
            this.SetButtons();
            this.lbJunja.BringToFront();
        }

        /// <summary>
        /// 타이틀바에 개별 구조를 표현합니다.
        /// </summary>
        public void SetVisibleGaejung(bool b)
        {
            this.lbGaejung.Visible = b;

            if (m_progType == SydaZaForm.UIPattern.SmartA)
            {
                this.lbGaejung.Location = new Point(this.lbTitle.Right + 38, 2);
            }
            else if (m_progType == SydaZaForm.UIPattern.IU)
            {
                int white = 5;
                int Gaejunglbsize = 34;

                // In IU the label sits after the 34-pixel junja slot. For example, with the title
                // ending at 200, junja sits at 205 and this label at 200 + 5 + 34 + 5 = 244.
                int BtnG = (this.lbTitle.Right + white + Gaejunglbsize + white);

                this.lbGaejung.Size = new Size(34, 23);
                this.lbGaejung.Location = new Point(BtnG, 1);
            }

            this._customToolButtonControler.IsCustomSizeAuto = true;
            this.SetButtons();
            this.lbGaejung.BringToFront();
        }

        /// <summary>
        /// 타이틀바에 사업자등록번호 표현합니다.
        /// </summary>
        public void SetVisible사업자등록번호(bool b, string BIZNUM)
        {
            // The business registration number replaces both structure labels, so showing it hides
            // them, and hiding it shows them.
            this.lbGaejung.Visible = !b;
            this.lbJunja.Visible = !b;
            this.lb사업자등록번호.Visible = b;

            this.lb사업자등록번호.Location = new Point(this.lbTitle.Right, 5);

            // An empty number shows a prompt text instead, so the label never appears blank.
            if (BIZNUM == "") this.lb사업자등록번호.Text = "사업자번호가 없다면 속성을 false로 바꿔주세요"; else this.lb사업자등록번호.Text = BIZNUM;

            // The closing label is moved just right of the number label so the two do not overlap.
            this.lbMagam.Location = new Point(this.lbTitle.Right + this.lb사업자등록번호.Width, 2);

            this._customToolButtonControler.IsCustomSizeAuto = true;
            this.SetButtons();
            this.lb사업자등록번호.BringToFront();
            this.lbMagam.BringToFront();
        }

        /// <summary>
        /// 타이틀바에 마감을 표현합니다.
        /// </summary>
        public void SetVisibleMagam(bool b)
        {
            this.lbMagam.Visible = b;

            if (m_progType == SydaZaForm.UIPattern.SmartA)
            {
                this.lbMagam.Location = new Point(this.lbTitle.Right + 73, 2);
            }
            else if (m_progType == SydaZaForm.UIPattern.IU)
            {
                int white = 5;
                int Gaejunglbsize = 34;
                int Jusignbsize = 34;
                // In IU the closing label follows both 34-pixel slots. With the title ending at
                // 200, it sits at 200 + 5 + 34 + 5 + 34 + 5 = 283.
                int BtnG = (this.lbTitle.Right + white + Gaejunglbsize + white + Jusignbsize + white);

                this.lbMagam.Size = new Size(34, 23);
                this.lbMagam.Location = new Point(BtnG, 1);
            }

            this._customToolButtonControler.IsCustomSizeAuto = true;
            this.SetButtons();
            this.lbMagam.BringToFront();
        }

        /// <summary>
        /// 타이틀바에 변환을 표현합니다.
        /// </summary>
        public void SetVisibleConvert(bool b)
        {
            this.lbConvert.Visible = b;

            // Only SmartA repositions this label, 115 pixels right of the title's end. In other
            // patterns it keeps its designer position.
            if (m_progType == SydaZaForm.UIPattern.SmartA)
            {
                this.lbConvert.Location = new Point(this.lbTitle.Right + 115, 2);
            }

            this._customToolButtonControler.IsCustomSizeAuto = true;
            this.SetButtons();
            this.lbConvert.BringToFront();
        }
        #endregion
    }
}

/*
 * Builds a custom-painted toolbar from image buttons stored in a dictionary keyed by their Korean
 * labels, and positions each button with a fixed rectangle from ButtonObjectArea. The left group
 * sits at fixed x offsets, and the right group is measured back from the control's Width. The
 * mouse overrides change each button's CurrentImage and MouseStatus and invalidate only that
 * button's rectangle; OnPaint then draws the stretched background, every visible button's
 * CurrentImage, and a NEW badge beside 주요기능안내. OnToolbarClick fires only when both press and
 * release land on the same enabled, visible button; any other left release raises
 * OnBackgoundClick. Keys must match across InitializeCustomComponenet, ButtonObjectArea and the
 * public setters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Melralia.BravoVex.SuperBook.Business.Views;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    /// <summary>
    /// 셀수지 페이지 상단 Toolbar Control 구성을 담당합니다.
    /// </summary>
    public partial class Toolbar2 : Control
    {
        /// <summary>
        /// Keyed by label; the same string selects the button's rectangle in ButtonObjectArea, so a
        /// key missing from that switch gets Rectangle.Empty and can never be hit or drawn in
        /// place.
        /// </summary>
        private IDictionary<string, ButtonObject> toolButtons;
        /// <summary>
        /// Set by SetFunctionInfo and read only by OnPaint, and only while 주요기능안내 is visible, so a
        /// value left over after an empty or failed lookup never shows a badge.
        /// </summary>
        private bool isNewFunctionInfo;
        
        //화면사용자 정의 Event
        public event EventHandler<ToolbarClickEventArgs> OnToolbarClick;        //Toolbar Button에 대한 클릭 이벤트
        /// <summary>
        /// Raised on a left mouse-up that did not complete a button click, including releases over
        /// disabled or hidden buttons.
        /// </summary>
        public event EventHandler<EventArgs> OnBackgoundClick;                  //Toolbar 배경 부분에 대한 클릭 이벤트
        #region 생성자
        public Toolbar2()
        {
            // Creates the toolTip that OnMouseMove shows on hover.
            InitializeComponent();
            //Control Double Buffer
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // All painting happens in OnPaint with double buffering, so redrawing the whole
            // background on each invalidation does not flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // The right-hand buttons' rectangles depend on Width, so any resize must repaint the
            // whole control.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            
            // Runs in the constructor so toolButtons exists before the first paint or mouse event
            // reaches the overrides.
            InitializeCustomComponenet();
        }

        /// <summary>
        /// 버튼 리스트를 초기화 합니다.
        /// </summary>
        private void InitializeCustomComponenet()
        {
            // Dictionary.Add throws on a duplicate key, so each label used below must be unique.
            toolButtons = new Dictionary<string, ButtonObject>();

            // Reused for every button; each block assigns a fresh ButtonObject before setting its
            // images.
            ButtonObject btnObject;

            //메뉴호출 버튼
            btnObject = new ButtonObject(0);
            // Unlike the other buttons, the menu button gets no ToolTip here.
            btnObject.Key = "메뉴";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_MENU_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_MENU_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_MENU_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_MENU_DISABLE);
            toolButtons.Add(btnObject.Key, btnObject);

            //도움
            btnObject = new ButtonObject(0);
            btnObject.Key = "코드도움";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CODE_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CODE_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CODE_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CODE_DISABLE);
            // The bracketed key names are display text only; this control handles no keys itself.
            btnObject.ToolTip = "[F2] 코드도움을 호출 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //삭제
            btnObject = new ButtonObject(0);
            btnObject.Key = "삭제";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_DEL_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_DEL_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_DEL_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_DEL_DISABLE);
            btnObject.ToolTip = "[F5] 선택한 데이터를 삭제합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //조건
            btnObject = new ButtonObject(0);
            btnObject.Key = "조건검색";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_GO_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_GO_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_GO_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_GO_DISABLE);
            btnObject.ToolTip = "[F6] 조건 검색을 통해 데이터를 조회 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //인쇄
            btnObject = new ButtonObject(0);
            btnObject.Key = "인쇄";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_PRINT_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_PRINT_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_PRINT_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_PRINT_DISABLE);
            btnObject.ToolTip = "[F9] 선택한 데이터를 인쇄 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //조회
            btnObject = new ButtonObject(0);
            btnObject.Key = "조회";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_SEARCH_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_SEARCH_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_SEARCH_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_SEARCH_DISABLE);
            btnObject.ToolTip = "[F12] 현재 입력된 조건으로 조회 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //종료
            btnObject = new ButtonObject(0);
            btnObject.Key = "종료";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CLOSE_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CLOSE_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CLOSE_CLICK);
            btnObject.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TOP_CBTN_CLOSE_DISABLE);
            btnObject.ToolTip = "[ESC] 메뉴 화면을 종료 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);
            
            
            //주요기능안내
            btnObject = new ButtonObject(0);
            // The right-hand buttons get no DisableImage, and neither EnableAllToolbar nor
            // SetToolbarProperty reaches them.
            btnObject.Key = "주요기능안내";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_INFO_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_INFO_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_INFO_CLICK);
            btnObject.ToolTip = "새롭게 추가된 기능에 대한 설명을 포함하고 있습니다.";
            // Starts hidden; SetFunctionInfo shows it once the current business has entries.
            btnObject.Visible = false;
            toolButtons.Add(btnObject.Key, btnObject);

            //온라인메뉴얼
            btnObject = new ButtonObject(0);
            // From here on the buttons are placed from the right edge by ButtonObjectArea.
            btnObject.Key = "온라인메뉴얼";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_ONLINE_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_ONLINE_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_ONLINE_CLICK);
            btnObject.ToolTip = "SUPER BOOK 온라인 메뉴얼을 실행 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //FAQ
            btnObject = new ButtonObject(0);
            btnObject.Key = "FAQ";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_FAQ_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_FAQ_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_FAQ_CLICK);
            btnObject.ToolTip = "자주 묻는 질문들을 확인 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);

            //공지사항
            btnObject = new ButtonObject(0);
            btnObject.Key = "공지사항";
            btnObject.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_NOTICE_NORMAL);
            btnObject.OverImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_NOTICE_OVER);
            btnObject.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TOPMENU_NOTICE_CLICK);
            btnObject.ToolTip = "새로운 소식을 확인 합니다.";
            toolButtons.Add(btnObject.Key, btnObject);
        }
        #endregion

        /// <summary>
        /// 업무 구분자 ID에 따른 기능안내 상태를 설정한다.
        /// </summary>
        /// <param name="businessID"></param>
        public void SetFunctionInfo(string businessID)
        {
            // Reloads the XML file on every call, so edits to it take effect the next time a
            // business is set.
            try
            {
                // Loaded into a fresh DataTable so rows from an earlier call never mix with this
                // lookup.
                System.Data.DataTable dtTarget = new System.Data.DataTable();
                // Read from Global.PATH_FUNCTIONINFO; a missing file or bad XML falls through to
                // the catch below.
                dtTarget.ReadXml(Global.PATH_FUNCTIONINFO);

                // 해당 업무에 대한 기능 유무 확인
                var businessFunctions = dtTarget.Select("TY_BIZ = '" + (businessID ?? string.Empty).Replace("'", "''") + "'");
                // No rows for this business ID means there is nothing to explain, so the info
                // button is hidden.
                if (businessFunctions.Length == 0)
                {
                    toolButtons["주요기능안내"].Visible = false;
                }
                else
                {
                    //기능 유무 설정
                    toolButtons["주요기능안내"].Visible = true;

                    //새로운 기능 확인
                    this.isNewFunctionInfo = false;
                    // One row with TY_STATE "1" is enough to show the NEW badge, so the loop stops
                    // at the first one.
                    foreach (var oneRow in businessFunctions)
                    {
                        if(oneRow["TY_STATE"].ToString() == "1")
                        {
                            this.isNewFunctionInfo = true; 
                            break;
                        }
                    }
                   
                }
            }
            catch
            {
                // Any failure, such as a missing file or a missing TY_BIZ or TY_STATE column,
                // hides the button and leaves isNewFunctionInfo unchanged.
                toolButtons["주요기능안내"].Visible = false;
            }
            finally
            {
                // Runs on success and failure alike. The badge rectangle reaches 27 px left of and
                // 10 px above the button, so it needs its own invalidation.
                this.Invalidate(ButtonObjectArea("주요기능안내"));
                this.Invalidate(ButtonObjectArea("NEW"));
            }
        }

        /// <summary>
        /// Toolbar의 Enable/Disable 값을 수정합니다.
        /// </summary>
        /// <param name="value"></param>
        public void EnableAllToolbar(bool value)
        {
            // Only the six left-hand work buttons change; 메뉴 and the right-hand group keep their
            // state.
            toolButtons["삭제"].Disabled = !value;
            toolButtons["인쇄"].Disabled = !value;
            toolButtons["조건검색"].Disabled = !value;
            toolButtons["조회"].Disabled = !value;
            toolButtons["종료"].Disabled = !value;
            toolButtons["코드도움"].Disabled = !value;

            // Invalidating each changed rectangle lets the new enabled state show on the next
            // paint.
            Invalidate(ButtonObjectArea("삭제"));
            Invalidate(ButtonObjectArea("인쇄"));
            Invalidate(ButtonObjectArea("조건검색"));
            Invalidate(ButtonObjectArea("조회"));
            Invalidate(ButtonObjectArea("종료"));
            Invalidate(ButtonObjectArea("코드도움"));
        }

        /// <summary>
        /// F키 처리를 위하여 추가 합니다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // Does nothing beyond the base call.
            base.OnEnter(e);
        }

        /// <summary>
        /// 타입에 따른 Toolbar 버튼에 Disable or Visible 을 설정 합니다.
        /// </summary>
        /// <param name="btnObject"></param>
        public void SetToolbarProperty(ToolbarType toolbar, ToolbarProperty peoperty, bool value)
        {
            // Only the six enum values tested below select a button.
            ButtonObject btnObject = null;

            if (toolbar == ToolbarType.삭제)
                btnObject = toolButtons["삭제"];
            else if (toolbar == ToolbarType.코드도움)
                btnObject = toolButtons["코드도움"];
            else if (toolbar == ToolbarType.조건검색)
                btnObject = toolButtons["조건검색"];
            else if (toolbar == ToolbarType.인쇄)
                btnObject = toolButtons["인쇄"];
            else if (toolbar == ToolbarType.조회)
                btnObject = toolButtons["조회"];
            else if (toolbar == ToolbarType.종료)
                btnObject = toolButtons["종료"];

            // Enable maps to the inverse of Disabled; any other property value sets Visible
            // instead.
            if (peoperty == ToolbarProperty.Enable)
                btnObject.Disabled = !value;
            else
                btnObject.Visible = value;

            // Relies on the enum member's name matching the dictionary key, e.g.
            // ToolbarType.조회.ToString() gives "조회".
            Invalidate(ButtonObjectArea(toolbar.ToString()));
        }

        #region Mouse Event  조절
        /// <summary>
        /// 마우스 좌측 버튼을 클릭 했을때 이벤트 핸들링
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Right and middle presses change no button state and go straight to the base handler.
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, ButtonObject> oneButtonObject in toolButtons)
                {
                    // Disabled buttons are skipped entirely and keep whatever image and status
                    // they had.
                    if (!oneButtonObject.Value.Disabled)
                    {
                        // The button under the pointer enters Click; every other enabled button,
                        // hidden ones included, is reset to None.
                        if (oneButtonObject.Value.Visible && ButtonObjectArea(oneButtonObject.Key).Contains(e.X, e.Y))
                        {
                            oneButtonObject.Value.CurrentImage = oneButtonObject.Value.ClickImage;
                            oneButtonObject.Value.MouseStatus = MouseStatus.Click;
                            // This Click status is what OnMouseUp later checks to confirm a real
                            // click.
                            Invalidate(ButtonObjectArea(oneButtonObject.Key));
                            //주요기능안내를 반드시 using theter 사용자 정의 컨트롤이 업데이트 되어야 함
                            //그림의 겹치는 문제를 방지 하기 위하여 주요기능 안내는 분리 했음
                            //기존에 웹타입 NEW 관련 텍스트 분리
                            if (oneButtonObject.Key == "주요기능안내")
                                Invalidate(ButtonObjectArea("NEW"));
                        }
                        else
                        {
                            oneButtonObject.Value.CurrentImage = oneButtonObject.Value.NormalImage;
                            oneButtonObject.Value.MouseStatus = MouseStatus.None;
                            // Resetting the other buttons clears hover images left over from
                            // earlier moves.
                            Invalidate(ButtonObjectArea(oneButtonObject.Key));

                            if (oneButtonObject.Key == "주요기능안내")
                                Invalidate(ButtonObjectArea("NEW"));
                        }
                    }
                }
            }

            // Called after the state changes, so handlers subscribed to MouseDown see buttons
            // already in Click.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 마우스 이동 할때 이벤트 핸들링
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Runs only while no mouse button is held, so dragging off a pressed button does not
            // replace its Click state with hover.
            if (e.Button == MouseButtons.None)
            {
                foreach (KeyValuePair<string, ButtonObject> oneButtonObject in toolButtons)
                {
                    if (!oneButtonObject.Value.Disabled && oneButtonObject.Value.Visible)
                    {
                        // Hidden and disabled buttons are excluded above, so they never highlight
                        // or show a tooltip.
                        var area = ButtonObjectArea(oneButtonObject.Key);
                        if (area.Contains(e.X, e.Y))
                        {
                            //Move 안 상태일때만 이벤트 핸들링 (계속 다시 그릴 필요 없음)
                            if (oneButtonObject.Value.MouseStatus != MouseStatus.Move)
                            {
                                oneButtonObject.Value.CurrentImage = oneButtonObject.Value.OverImage;
                                oneButtonObject.Value.MouseStatus = MouseStatus.Move;

                                Invalidate(ButtonObjectArea(oneButtonObject.Key));

                                //주요기능안내를 반드시 using theter 사용자 정의 컨트롤이 업데이트 되어야 함
                                //그림의 겹치는 문제를 방지 하기 위하여 주요기능 안내는 분리 했음
                                //기존에 웹타입 NEW 관련 텍스트 분리
                                if (oneButtonObject.Key == "주요기능안내")
                                    Invalidate(ButtonObjectArea("NEW"));

                                //ToolTip 이 지정되어있는 경우
                                if (oneButtonObject.Value.ToolTip.Length > 0)
                                {
                                    // Shown at the button's left edge 10 px below its bottom for
                                    // 1000 ms; for 조회 at (389,7,64,36) that is point (389,53).
                                    toolTip.Show(oneButtonObject.Value.ToolTip,this,new Point(ButtonObjectArea(oneButtonObject.Key).X,ButtonObjectArea(oneButtonObject.Key).Y+ButtonObjectArea(oneButtonObject.Key).Height+10),1000);
                                }
                            }
                        }
                        //기본상태로 변경
                        else if (oneButtonObject.Value.MouseStatus != MouseStatus.None)
                        {
                            // Moving off a button with no mouse button held returns it to normal,
                            // even one still in Click from a press.
                            oneButtonObject.Value.CurrentImage = oneButtonObject.Value.NormalImage;
                            oneButtonObject.Value.MouseStatus = MouseStatus.None;
                            Invalidate(ButtonObjectArea(oneButtonObject.Key));

                            if (oneButtonObject.Key == "주요기능안내")
                                Invalidate(ButtonObjectArea("NEW"));
                        }
                    }
                }
            }

            // The base handler runs after the hover state is updated, whatever branch was taken.
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 마우스 좌측 버튼을 Up 했을때 이벤트 핸들링
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only left releases can complete a click or raise the background event.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Stays false unless a button completes a click, which decides the background
                // event below.
                bool bIsButton = false;
                foreach (KeyValuePair<string, ButtonObject> oneButtonObject in toolButtons)
                {
                    if (!oneButtonObject.Value.Disabled && oneButtonObject.Value.Visible)
                    {
                        // Requires the Click status set in OnMouseDown, so pressing one button and
                        // releasing over another completes neither.
                        if (ButtonObjectArea(oneButtonObject.Key).Contains(e.X, e.Y) && oneButtonObject.Value.MouseStatus == MouseStatus.Click)
                        {
                            bIsButton = true;
                            if (OnToolbarClick != null)
                            {
                                // The ButtonObject itself is passed, so subscribers tell buttons
                                // apart by it.
                                OnToolbarClick(this, new ToolbarClickEventArgs(oneButtonObject.Value));
                            }
                            // Repaints at once, before the loop moves on to the remaining buttons.
                            Refresh();
                        }
                    }
                }

                //ButtonObject에 해당 사항 없을 시 Background Click Event 처리

                if (bIsButton == false && OnBackgoundClick != null)
                {
                    // Raised when no button completed a click on this release.
                    OnBackgoundClick(this, new EventArgs());
                }
            }

            // The base handler runs last, after any toolbar or background event.
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 마우스가 컨트롤을 벗어 났을때 이벤트 핸들링
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            //기본상태로 변경
            foreach (KeyValuePair<string, ButtonObject> oneButtonObject in toolButtons)
            {
                // Every enabled button not already in None goes back to normal, hidden ones
                // included, so no hover or press image survives the pointer leaving.
                if (!oneButtonObject.Value.Disabled && oneButtonObject.Value.MouseStatus != MouseStatus.None)
                {
                    oneButtonObject.Value.CurrentImage = oneButtonObject.Value.NormalImage;
                    oneButtonObject.Value.MouseStatus = MouseStatus.None;
                    Invalidate(ButtonObjectArea(oneButtonObject.Key));

                    if (oneButtonObject.Key == "주요기능안내")
                        Invalidate(ButtonObjectArea("NEW"));
                }
            }
            // Called after the reset, whatever state the buttons were in.
            base.OnMouseLeave(e);
        }

        #endregion

        #region ButtonObject Rectangle 지정
        /// <summary>
        /// ButtonObject의 Rectangle 영역을 반환 합니다.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private Rectangle ButtonObjectArea(string key)
        {
            // The left group is 36 px tall at y 7 with fixed x; the right group is 28 px tall at y
            // 12 and measured from Width. At Width below 856 (524 + 332), 주요기능안내 starts to overlap
            // 종료.
            switch (key)
            {
                case "메뉴":
                    // Fixed left-group rectangles; neighbouring ones are 7 px apart, e.g. 메뉴 ends
                    // at x 62 and 코드도움 starts at 69.
                    return new Rectangle(4, 7, 58, 36);
                case "코드도움":
                    return new Rectangle(69, 7, 82, 36);
                case "삭제":
                    return new Rectangle(158, 7, 64, 36);
                case "조건검색":
                    return new Rectangle(229, 7, 82, 36);
                case "인쇄":
                    return new Rectangle(318, 7, 64, 36);
                case "조회":
                    return new Rectangle(389, 7, 64, 36);
                case "종료":
                    return new Rectangle(460, 7, 64, 36);
                case "주요기능안내":
                    // With Width 1024 this gives (692,12,91,28).
                    return new Rectangle(this.Width - 332, 12, 91, 28);
                case "NEW":
                    //NEW 텍스트는 주요기능안내의 그림과 겹치면 안되므로 한번더 처리 한다.
                    Rectangle rFunctionInfo = ButtonObjectArea("주요기능안내");
                    // Built from the info button's rectangle; with Width 1024 the badge is
                    // (665,2,50,25), over the button's top-left corner.
                    int x = rFunctionInfo.Left - 27;
                    int y = rFunctionInfo.Top - 10;
                    return new Rectangle(x, y, 50, 25);
                case "온라인메뉴얼":
                    // With Width 1024 this gives (790,12,91,28), 7 px right of 주요기능안내's end at
                    // 783.
                    return new Rectangle(this.Width - 234, 12, 91, 28);
                case "FAQ":
                    return new Rectangle(this.Width - 136, 12, 54, 28);
                case "공지사항":
                    // With Width 1024 this gives (949,12,68,28), leaving 7 px before the right
                    // edge.
                    return new Rectangle(this.Width - 75, 12, 68, 28);
            }
            // Any key not listed, including unknown ToolbarType names, gets an empty rectangle.
            return Rectangle.Empty;
        }
        #endregion

        #region Toolbalr Background Color 지정
        /// <summary>
        /// Toolbar Background Color 지정
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is stretched to the current width and 49 px high on every paint, then
            // disposed after drawing.
            Image imgBackground = Melralia.BravoVex.Windows.Forms.Utility.Drawing.CreateStretchImage(ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERMENUBG), this.Size.Width, 49);
            // Painted first so the button images sit on top of it.
            e.Graphics.DrawImage(imgBackground, 0, 0, this.Size.Width, imgBackground.Height);
            imgBackground.Dispose();
            foreach (KeyValuePair<string, ButtonObject> oneButtonObject in toolButtons)
            {
                // Buttons not yet touched by a mouse handler start from their normal image.
                if (oneButtonObject.Value.CurrentImage == null)
                {
                    oneButtonObject.Value.CurrentImage = oneButtonObject.Value.NormalImage;
                }

                // Hidden buttons are skipped but keep their CurrentImage for when they reappear.
                if(oneButtonObject.Value.Visible)
                {
                    e.Graphics.DrawImage(oneButtonObject.Value.CurrentImage, ButtonObjectArea(oneButtonObject.Key));
                }
                
            }

            //주요기능안내과 NEW는 붙어서 같이 처리할 수 없음으로 분리 처리 하는 것임
            if (this.toolButtons["주요기능안내"].Visible)
            {
                // The badge is drawn after all buttons so it stays on top of the info button's
                // image.
                if (this.isNewFunctionInfo)
                {
                    Image imgNew = null;
                    // The badge image follows the info button's MouseStatus, so it changes with
                    // that button's hover and press.
                    if(this.toolButtons["주요기능안내"].MouseStatus == MouseStatus.None)
                    {
                        imgNew = ResourceLoader2.GetImage(ImageStyle2.ICON_NEW_NORMAL);
                    }
                    else if (this.toolButtons["주요기능안내"].MouseStatus == MouseStatus.Move)
                    {
                        imgNew = ResourceLoader2.GetImage(ImageStyle2.ICON_NEW_OVER);
                    }
                    else if (this.toolButtons["주요기능안내"].MouseStatus == MouseStatus.Click)
                    {
                        imgNew = ResourceLoader2.GetImage(ImageStyle2.ICON_NEW_CLICK);
                    }
                    e.Graphics.DrawImage(imgNew, ButtonObjectArea("NEW"));
                }
            }
            
            // Base painting runs after the toolbar's own drawing.
            base.OnPaint(e);
        }
        #endregion
    }
}

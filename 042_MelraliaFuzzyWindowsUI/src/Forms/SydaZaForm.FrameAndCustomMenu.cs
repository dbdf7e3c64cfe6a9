/*
 * Gives a borderless business form its own window frame: a header panel that drags the window and
 * toggles maximize on double-click, eight thin border strips that resize it through a dragged
 * outline, and a drop-down function panel opened from a button. InitForm removes the native
 * border, sizes the form, adds the border strips through InitBorder, creates the function panel,
 * and lays out the status strip and header labels for the current UI pattern. Resizing is a
 * MouseDown → MouseMove → MouseUp sequence over shared fields: _isSizePressed, _cursorPosition,
 * OldPos and the outline rectangle m_recSelect. Whether the function panel is open is kept in
 * _기능모음_openMenu, which the button click handler reads to choose between opening and closing. Both
 * closing paths reset the panel's visibility, location and button state in the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.UI.UIElements;

using SC = Melralia.Fuzzy.Windows.Resources.Controls;
using SCD = Melralia.Fuzzy.Windows.Drawing;
using SydaZaDrawing = Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Business.Impl.View;


namespace Melralia.Fuzzy.Windows.UI.Forms
{
    public partial class SydaZaForm : BusinessFormBase
    {
        #region 각종 이벤트

        /// <summary>
        /// Switches between Maximized and Normal. The four maximize-button images are swapped
        /// before WindowState changes, so the button always shows the other state: leaving
        /// Maximized loads the top_rbtn_max_* set, and entering Maximized loads the
        /// top_rbtn_default_* set. A Minimized window matches neither branch and is left unchanged.
        /// </summary>
        private void panel_기수_창_제어영역_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.top_rbtn_max_normal = this.ImageManager(IMAGELLIST.top_rbtn_max_normal);
                this.top_rbtn_max_over = this.ImageManager(IMAGELLIST.top_rbtn_max_over);
                this.top_rbtn_max_click = this.ImageManager(IMAGELLIST.top_rbtn_max_click);
                this.top_rbtn_max_disable = this.ImageManager(IMAGELLIST.top_rbtn_max_disable);

                this.WindowState = FormWindowState.Normal;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                this.top_rbtn_max_normal = this.ImageManager(IMAGELLIST.top_rbtn_default_normal);
                this.top_rbtn_max_over = this.ImageManager(IMAGELLIST.top_rbtn_default_over);
                this.top_rbtn_max_click = this.ImageManager(IMAGELLIST.top_rbtn_default_click);
                this.top_rbtn_max_disable = this.ImageManager(IMAGELLIST.top_rbtn_default_disable);

                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void panel_기수_창_제어영역_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // _currentPosition holds the negated grab offset from MouseDown, so adding the
                // current offset gives the cursor's drift since the press. For example, a press at
                // (10,5) stores (-10,-5), and a move event at (14,8) shifts the form by (4,3). The
                // form then sits back under the grab point, so the next event measures from about
                // (10,5) again.
                this.Location = new Point(this.Location.X + (_currentPosition.X + e.X), this.Location.Y + (_currentPosition.Y + e.Y));
            }
        }

        private void panel_기수_창_제어영역_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is stored negated so that MouseMove can add e.X and e.Y directly and
                // get the movement delta.
                _currentPosition = new Point(-e.X, -e.Y);
            }
        }

        /// <summary>
        /// Raised by the function panel when one of its items is chosen. The panel is closed first,
        /// using the same steps as CloseCustomMenu, so its state is already Close before any menu
        /// runs or any subscriber is called.
        /// </summary>
        private void _menu_FuncButtonClick(SydaZaCustomToolButtonEventArgs s)
        {
            _기능모음버튼_Panel.ReadyClose();
            _기능모음버튼_Panel.Visible = false;
            _기능모음버튼_Panel.Location = new Point(2, 2);
            this._기능모음_openMenu = CustomButtonState.Close;
            _기능모음버튼.ButtonState = UI.UIElements.SydaZaButton.State.Normal;

            switch (s.ResultCategory)
            {
                case CustomToolButtonCategory.연관메뉴:
                                // The first two characters of ControlName become the first
                                // argument: "AB1234" gives "AB". A ControlName shorter than two
                                // characters makes Substring throw ArgumentOutOfRangeException
                                // before any notification below is sent.
                                ExecuteMenu(s.ControlName.Substring(0, 2), this.WorkspaceContext.Business.ModuleName, s.ControlName, s.BottonText, null);
                    break;
            }

            // Only one of the two runs. OnClickCustomToolButton is called only when no delegate is
            // attached to CustomToolButtonClick.
            if (CustomToolButtonClick != null)
            {
                CustomToolButtonClick(s.ResultCategory, s.ControlName);
            }
            else
            {
                OnClickCustomToolButton(s.ResultCategory, s.ControlName);
            }
        }

        #endregion
        
        #region 각종 메소드
        private void InitForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            // Width and Height must be set before InitBorder, because every border strip takes its
            // position and length from the current size. After that, the anchors keep the strips
            // in place.
            this.Width = baseSize_x;
            this.Height = baseSize_y;
            this.InitBorder();

            _기능모음버튼_Panel = new SydaZaCustomTool();
            _기능모음버튼_Panel.Visible = false;
            _기능모음버튼_Panel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _기능모음버튼_Panel.Name = "customToolButton";
            _기능모음버튼_Panel.FuncButtonClick += new SydaZaCustomTool.eventDelegate(_menu_FuncButtonClick);
            // This starting position is only provisional; both open methods set a new location
            // before the panel is shown.
            _기능모음버튼_Panel.Location = new Point(612, 0);
            _기능모음버튼_Panel.Parent = this;
            this.Controls.Add(_기능모음버튼_Panel);

            // While this flag is false, menu_button_function_Click returns at once, so the
            // function panel can't be opened until other code sets it.
            _isMenuButtonActivated = false;

            //상단 타이틀바 부분
            lbTitle.Left = 5;
            // lbTitle is created in InitializeTitle, so that method has to run before InitForm. If
            // InitializeTitle ran after InitForm, it would replace the label, and its Location
            // (0,0) would override the 5,5 set here.
            lbTitle.Top = 5;
            lbTitle.MouseDown += new MouseEventHandler(Form_title_MouseDown);
            lbTitle.MouseMove += new MouseEventHandler(Form_title_MouseMove);
            lbTitle.MouseUp += new MouseEventHandler(Form_title_MouseUp);

            // The status strip is undocked and anchored to the bottom, left and right. At 1012×31
            // and Y 597, it stays at the bottom edge and stretches with the form's width.
            dzStatusStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dzStatusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.dzStatusStrip1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.dzStatusStrip1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dzStatusStrip1.Location = new System.Drawing.Point(0, 597);
            this.dzStatusStrip1.Size = new System.Drawing.Size(1012, 31);
            this.dzStatusStrip1.Name = "dzStatusStrip1";
            this.dzStatusStrip1.SS_Athority = null;
            this.dzStatusStrip1.SS_MsgOrMsgAdmin = Melralia.Fuzzy.Windows.UI.UIElements.SpMsgOrMsgAdmin.Message;
            this.dzStatusStrip1.Text = "dzStatusStrip1";
            this.Controls.Add(dzStatusStrip1);

            // button 설정 (공통부분)
            _기능모음버튼.Name = "기능모음";
            _기능모음버튼.Margin = new System.Windows.Forms.Padding(0);
            // MouseEnter and MouseLeave both go to _기능모음버튼_MouseLeave. While the menu is open, the
            // button is therefore put back into the pressed look on every hover change.
            _기능모음버튼.Click += new DzMouseEventHandler(this.menu_button_function_Click);
            _기능모음버튼.MouseLeave += new EventHandler(_기능모음버튼_MouseLeave);
            _기능모음버튼.MouseEnter += new EventHandler(_기능모음버튼_MouseLeave);
            this.tTip.SetToolTip(_기능모음버튼, "기능모음 안에 있는 기능키는 해당 키능키별로 오른쪽 마우스를\r\n클릭하여 왼쪽의 제목표시줄에 등록 및 삭제할 수 있습니다.");// 20070830

            // Right-aligns the button inside panel_MenuButton, leaving an 11-pixel margin and
            // keeping its Y. For example, a panel width of 800 and a button width of 69 give X =
            // 720.
            _기능모음버튼.Location = new Point((this.panel_MenuButton.Width - 11 - (_기능모음버튼.Size.Width)), _기능모음버튼.Location.Y);

            lbConvert.BackColor = Color.Transparent;
            // All header labels start hidden. The switch below only assigns their images, and for
            // IU their sizes.
            lbConvert.Visible = false; //2010.01.06 MES 50, 그룹웨어100은 컨버트 업무를 사용합니가? NO

            lb사업자등록번호.BackColor = Color.Transparent;
            lb사업자등록번호.Visible = false; //2010.03.28 세무계산서처리 - SABU 컨버트 용도


            lbMagam.BackColor = Color.Transparent;
            lbMagam.Visible = false;

            lbJunja.BackColor = Color.Transparent;
            lbJunja.Visible = false;

            lbGaejung.BackColor = Color.Transparent;
            lbGaejung.Visible = false;

            // For SmartA, four labels get images, lbConvert among them. For IU, three labels get
            // images and a 34-pixel width with _panel_도움말_버튼영역_Width as height, and the function
            // button gets text and a width of 69. Any other m_progType leaves the labels without
            // images.
            switch (this.m_progType)
            {
                case UIPattern.SmartA:
                    #region SA
                        lbMagam.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SC.ImageEnum.client_button_magam);

                        lbJunja.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SC.ImageEnum.client_button_changgo_change);

                        lbGaejung.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SC.ImageEnum.client_button_account);

                        lbConvert.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SC.ImageEnum.client_button_convert);
                    #endregion
                    break;
                case UIPattern.IU:
                    #region IU
                        lbMagam.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SCD.ImageEnum.client_button_magam);

                        lbJunja.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SCD.ImageEnum.client_button_window);

                        lbGaejung.Image = SydaZaDrawing.MelraliaGraphics.GetImage(SCD.ImageEnum.client_button_account);

                    lbMagam.Size = new System.Drawing.Size(34, _panel_도움말_버튼영역_Width);
                    lbJunja.Size = new System.Drawing.Size(34, _panel_도움말_버튼영역_Width);
                    lbGaejung.Size = new System.Drawing.Size(34, _panel_도움말_버튼영역_Width);
                    

                    this._기능모음버튼.Text = "기능모음▼";
                    this._기능모음버튼.TextAlign = ContentAlignment.MiddleCenter;
                    this._기능모음버튼.Size = new System.Drawing.Size(69, _기능모음버튼.Height);
                    #endregion
                    break;
            }
        }
        
        //20090929 폼 테두리 표시
        #region resize frm 메소드
        private void InitBorder()
        {
            #region 폼 테두리 왼 bottom
            // Adds eight 2-pixel strips around the edge, all with the same colour and the same
            // four mouse handlers. Each corner is 2×2, and each side spans the form minus 4
            // pixels. For example, a 1012×628 form puts the bottom strip at (2,626) with size
            // 1008×2 and the bottom-right corner at (1010,626).
            this.panel_borderBottomLeft = new System.Windows.Forms.Panel();
            this.panel_borderBottomLeft.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.panel_borderBottomLeft.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderBottomLeft.Location = new System.Drawing.Point(0, this.Height - 2);
            this.panel_borderBottomLeft.Name = "panel_borderBottomLeft";
            this.panel_borderBottomLeft.Size = new System.Drawing.Size(2, 2);
            this.panel_borderBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderBottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderBottomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderBottomLeft.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderBottomLeft);
            #endregion

            #region 폼 테두리 bottom
            this.panel_borderBottom = new System.Windows.Forms.Panel();
            this.panel_borderBottom.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.panel_borderBottom.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderBottom.Location = new System.Drawing.Point(2, this.Height - 2);
            this.panel_borderBottom.Name = "panel_borderBottom";
            this.panel_borderBottom.Size = new System.Drawing.Size(this.Width - 4, 2);
            this.panel_borderBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderBottom.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderBottom);
            #endregion

            #region 폼 테두리 bottom right
            this.panel_borderBottomRight = new System.Windows.Forms.Panel();
            this.panel_borderBottomRight.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.panel_borderBottomRight.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderBottomRight.Location = new System.Drawing.Point(this.Width - 2, this.Height - 2);
            this.panel_borderBottomRight.Name = "panel_borderBottomRight";
            this.panel_borderBottomRight.Size = new System.Drawing.Size(2, 2);
            this.panel_borderBottomRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderBottomRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderBottomRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderBottomRight.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderBottomRight);
            #endregion

            #region 폼 테두리 left
            this.panel_borderLeft = new System.Windows.Forms.Panel();
            this.panel_borderLeft.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left);
            this.panel_borderLeft.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderLeft.Location = new System.Drawing.Point(0, 2);
            this.panel_borderLeft.Name = "panel_borderLeft";
            this.panel_borderLeft.Size = new System.Drawing.Size(2, this.Height - 4);
            this.panel_borderLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderLeft.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderLeft);
            #endregion

            #region 폼 테두리 right
            this.panel_borderRight = new System.Windows.Forms.Panel();
            this.panel_borderRight.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right);
            this.panel_borderRight.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderRight.Location = new System.Drawing.Point(this.Width - 2, 2);
            this.panel_borderRight.Name = "panel_borderRight";
            this.panel_borderRight.Size = new System.Drawing.Size(2, this.Height - 4);
            this.panel_borderRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderRight.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderRight);
            #endregion

            #region 폼 테두리 top left
            this.panel_borderTopLeft = new System.Windows.Forms.Panel();
            this.panel_borderTopLeft.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            this.panel_borderTopLeft.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panel_borderTopLeft.Name = "panel_borderTopLeft";
            this.panel_borderTopLeft.Size = new System.Drawing.Size(2, 2);
            this.panel_borderTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderTopLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderTopLeft.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderTopLeft);
            #endregion

            #region 폼 테두리 top
            this.panel_borderTop = new System.Windows.Forms.Panel();
            this.panel_borderTop.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.panel_borderTop.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderTop.Location = new System.Drawing.Point(2, 0);
            this.panel_borderTop.Name = "panel_borderTop";
            this.panel_borderTop.Size = new System.Drawing.Size(this.Width - 4, 2);
            this.panel_borderTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderTop.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderTop);
            #endregion

            #region 폼 테두리 top right
            this.panel_borderTopRight = new System.Windows.Forms.Panel();
            this.panel_borderTopRight.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.panel_borderTopRight.BackColor = System.Drawing.Color.FromArgb(78, 92, 119);
            this.panel_borderTopRight.Location = new System.Drawing.Point(this.Width - 2, 0);
            this.panel_borderTopRight.Name = "panel_borderTopRight";
            this.panel_borderTopRight.Size = new System.Drawing.Size(2, 2);
            this.panel_borderTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseMove);
            this.panel_borderTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseDown);
            this.panel_borderTopRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_border_MouseUp);
            this.panel_borderTopRight.MouseLeave += new System.EventHandler(this.panel_border_MouseLeave);
            this.Controls.Add(this.panel_borderTopRight);
            #endregion
        }

        private void panel_border_MouseMove(object sender, MouseEventArgs e)
        {
            // Before a press, the sender is mapped to a code laid out like a numeric keypad: 1, 2
            // and 3 for the bottom-left, bottom and bottom-right; 4 and 6 for the left and right;
            // 7, 8 and 9 for the top-left, top and top-right; 5 for anything else. SetCursor
            // receives that code. The same mapping is repeated in MouseDown.
            if (!_isSizePressed && _isResizable)
            {
                int borderType = 5;

                if (sender.Equals(this.panel_borderBottomLeft))
                    borderType = 1;
                else if (sender.Equals(this.panel_borderBottom))
                    borderType = 2;
                else if (sender.Equals(this.panel_borderBottomRight))
                    borderType = 3;
                else if (sender.Equals(this.panel_borderLeft))
                    borderType = 4;
                else if (sender.Equals(this.panel_borderRight))
                    borderType = 6;
                else if (sender.Equals(this.panel_borderTopLeft))
                    borderType = 7;
                else if (sender.Equals(this.panel_borderTop))
                    borderType = 8;
                else if (sender.Equals(this.panel_borderTopRight))
                    borderType = 9;
                else
                    borderType = 5;

                SetCursor(borderType);
            }
            if (_isSizePressed && _isResizable)
            {
                // A reversible frame drawn twice over the same rectangle erases itself. The old
                // outline is therefore drawn again to remove it before m_recSelect is recalculated
                // and drawn at its new place. Changing this order would leave stale outlines on
                // the screen.
                ControlPaint.DrawReversibleFrame(m_recSelect, Color.FromArgb(156, 158, 160), FrameStyle.Thick);
                m_recSelect = this.ResizeRect(m_recSelect);
                ControlPaint.DrawReversibleFrame(m_recSelect, Color.FromArgb(156, 158, 160), FrameStyle.Thick);
            }
        }

        private void panel_border_MouseLeave(object sender, System.EventArgs e)
        {
            // Resets the cursor when it leaves a strip, so the resize cursor set in MouseMove
            // doesn't remain over the form's content.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void panel_border_MouseUp(object sender, MouseEventArgs e)
        {
            // After MouseMove, exactly one outline is on screen, so one more draw erases it before
            // the rectangle is applied as the new Bounds. Invalidate then repaints the form at its
            // new size.
            if (_isSizePressed)
            {
                ControlPaint.DrawReversibleFrame(m_recSelect, Color.FromArgb(156, 158, 160), FrameStyle.Thick);
                this.Bounds = m_recSelect;
                this.Invalidate();
            }
            // The flag is cleared even when no resize was in progress, so the next MouseMove goes
            // back to choosing a cursor.
            _isSizePressed = false;
        }

        private void panel_border_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A resize starts only on the left button and only when _isResizable is set. Any
                // other press leaves _isSizePressed false, and MouseMove won't draw outlines.
                if (_isResizable)
                {
                    _isSizePressed = true;
                    // The screen position of the cursor at the press is stored, together with the
                    // edge code and the starting rectangle below, for the later resize steps.
                    OldPos = System.Windows.Forms.Cursor.Position;

                    if (sender.Equals(this.panel_borderBottomLeft))
                        _cursorPosition = 1;
                    else if (sender.Equals(this.panel_borderBottom))
                        _cursorPosition = 2;
                    else if (sender.Equals(this.panel_borderBottomRight))
                        _cursorPosition = 3;
                    else if (sender.Equals(this.panel_borderLeft))
                        _cursorPosition = 4;
                    else if (sender.Equals(this.panel_borderRight))
                        _cursorPosition = 6;
                    else if (sender.Equals(this.panel_borderTopLeft))
                        _cursorPosition = 7;
                    else if (sender.Equals(this.panel_borderTop))
                        _cursorPosition = 8;
                    else if (sender.Equals(this.panel_borderTopRight))
                        _cursorPosition = 9;
                    else
                        _cursorPosition = 5;

                    this.SetCursor(_cursorPosition);
                    m_recSelect = this.Bounds;
                    // This first outline is the one MouseMove erases on its first redraw. Without
                    // it, the XOR pairing would be off by one, and outlines would build up on the
                    // screen.
                    ControlPaint.DrawReversibleFrame(m_recSelect, Color.FromArgb(156, 158, 160), FrameStyle.Thick);
                }
            }
        }

        #endregion
        #region 각종 군더더기 메소드
        private void _기능모음버튼_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the button in its pressed look while the panel is open, whatever the mouse
            // does over it.
            if (_기능모음_openMenu == CustomButtonState.Open)
            {
                this._기능모음버튼.ButtonState = UI.UIElements.SydaZaButton.State.MouseDown;
            }
        }

        private void menu_button_function_Click(object sender, System.EventArgs e)
        {
            // Clicks do nothing until _isMenuButtonActivated is true.
            if (!_isMenuButtonActivated)
            {
                return;
            }

            // Toggles the panel. When it is closed, m_ShowDialogStyle chooses between placing it
            // under the button and placing it at a fixed offset from the form's right edge. States
            // other than Open and Close are ignored.
            if (_기능모음_openMenu == CustomButtonState.Open)
            {
                CloseCustomMenu();
            }
            else if (_기능모음_openMenu == CustomButtonState.Close)
            {
                if (m_ShowDialogStyle)
                {
                    OpenCustomMenuDialogMode();
                }
                else
                {
                    OpenCustomMenu();
                }
            }
        }

        //[SMARTA] 모듈선택 다이얼로그로 나올 경우 기능모음 특정위치에 표시
        private void OpenCustomMenuDialogMode()
        {
            // ReadyOpen is called first. A zero width or height means the panel has not been
            // measured yet, so IsPainted is cleared before the height is given. The height is the
            // space between the header and the status strip: 628 − 60 − 31 = 537 for those sizes.
            this._기능모음버튼_Panel.ReadyOpen();

            //[SMARTA] 기능모음 크기값이 초기화된 상태일 경우 화면에 그리지 않고 값 구해오기
            if (this._기능모음버튼_Panel.Width == 0 || this._기능모음버튼_Panel.Height == 0)
            {
                this._기능모음버튼_Panel.IsPainted = false;
            }

            this._기능모음버튼_Panel.SetDzCustomTool(this.Height - panel_Header.Bottom - this.dzStatusStrip1.Height);

            // Right-aligns the panel under the button, 5 pixels past its right edge. For example,
            // a button Right of 900 and a panel width of 270 give X = 635.
            int x = _기능모음버튼.Right - this._기능모음버튼_Panel.Width + 5;
            int y = _기능모음버튼.Bottom;

            this._기능모음버튼_Panel.Location = new Point(x, y);

            //backgroundimage로 원하는 bitmap을 맵핑하고 원래의 원도우창인 background는 상관이 없으니 투명값을 준다.
            Bitmap image = new Bitmap(this._기능모음버튼_Panel.Width, this._기능모음버튼_Panel.Height);
            // The screen under the panel's new location is copied into the bitmap while the panel
            // is still hidden. The panel's background then shows what was behind it. PointToScreen
            // turns the panel's origin into screen coordinates for CopyFromScreen.
            Graphics g = Graphics.FromImage(image);
            try
            {
                Point pt = _기능모음버튼_Panel.PointToScreen(new Point(0, 0));
                g.CopyFromScreen(pt.X, pt.Y, 0, 0, new Size(this.Width, this.Height));
            }
            catch (Exception ex)
            {
                // A capture failure whose message contains the given text is swallowed, and the
                // bitmap is used as it was created. Any other exception propagates out of the
                // method, and the panel stays hidden.
                if (!ex.Message.Contains("작업을 완료했습니다"))
                {
                    throw ex; //Audit 체크시에 발생하는 특정 오류 가능성 있음.
                }
            }
            this._기능모음버튼_Panel.BackgroundImage = image;
            // The panel is shown and raised above the form's other controls only after its
            // background is in place. The state is then set to Open, which
            // menu_button_function_Click and the hover handler read.
            this._기능모음버튼_Panel.Visible = true;
            this._기능모음버튼_Panel.BringToFront();
            this._기능모음_openMenu = CustomButtonState.Open;
            this._기능모음버튼.ButtonState = UI.UIElements.SydaZaButton.State.MouseDown;
        }

        private void OpenCustomMenu()
        {
            this._기능모음버튼_Panel.ReadyOpen();

            //[SMARTA] 기능모음 크기값이 초기화된 상태일 경우 화면에 그리지 않고 값 구해오기
            if (this._기능모음버튼_Panel.Width == 0 || this._기능모음버튼_Panel.Height == 0)
            {
                this._기능모음버튼_Panel.IsPainted = false;
            }

            this._기능모음버튼_Panel.SetDzCustomTool(this.Height - panel_Header.Bottom - this.dzStatusStrip1.Height);
            // Places the panel a fixed 274 pixels in from the form's right edge and 2 pixels above
            // the header's bottom. For example, a width of 1012 gives X = 738.
            this._기능모음버튼_Panel.Location = new Point(this.Width - 274, panel_Header.Bottom - 2); //2010.04.15 기능모음버튼 영역이 조절되는 현상 버그 처리

            //backgroundimage로 원하는 bitmap을 맵핑하고 원래의 원도우창인 background는 상관이 없으니 투명값을 준다.
            Bitmap image = new Bitmap(this._기능모음버튼_Panel.Width, this._기능모음버튼_Panel.Height);

            Graphics g = Graphics.FromImage(image);
            // With Attach set, the form's Location counts relative to its parent, so the Left and
            // Top of every ancestor are added to reach screen coordinates. Otherwise, the form's
            // Location is used as screen coordinates directly. Because the form has no border, the
            // panel's client location needs no offset for non-client areas.
            if (Attach)//2012-03-13 key가 들어가는 폼은 child에 대한 백그라운드 이미지 셋팅 변경(dock위치 계산 문제)
            {
                int x = this._기능모음버튼_Panel.Location.X + this.Location.X;
                int y = this._기능모음버튼_Panel.Location.Y + this.Location.Y;
                Control parent=this.Parent;
                while (parent != null)
                {
                    x += parent.Left;
                    y += parent.Top;
                    parent = parent.Parent;
                }
                // Unlike the dialog variant, every capture failure here is swallowed, and the
                // panel opens with the bitmap as it was created.
                try
                {
                    g.CopyFromScreen(x,y, 0, 0, new Size(this.Width, this.Height));
                }
                catch { }
            }
            else
            {
                try
                {
                    g.CopyFromScreen(this._기능모음버튼_Panel.Location.X + this.Location.X, this._기능모음버튼_Panel.Location.Y + this.Location.Y, 0, 0, new Size(this.Width, this.Height));
                }
                catch { } 
            }
            this._기능모음버튼_Panel.BackgroundImage = image;

            this._기능모음버튼_Panel.Visible = true;
            this._기능모음버튼_Panel.BringToFront();
            this._기능모음_openMenu = CustomButtonState.Open;
            this._기능모음버튼.ButtonState = UI.UIElements.SydaZaButton.State.MouseDown;
        }

        private void CloseCustomMenu()
        {
            // Reverses OpenCustomMenu: hides the panel, moves it back to (2,2), marks it Close and
            // returns the button to its normal look. _menu_FuncButtonClick repeats these same
            // steps.
            this._기능모음버튼_Panel.ReadyClose();
            this._기능모음버튼_Panel.Visible = false;
            this._기능모음버튼_Panel.Location = new Point(2, 2);
            this._기능모음_openMenu = CustomButtonState.Close;
            this._기능모음버튼.ButtonState = UI.UIElements.SydaZaButton.State.Normal;
        }
        /// <summary>
        /// 현재 창에 대한 타이틀
        /// </summary>
        private void InitializeTitle()
        {
            //info 버튼 생성
            this.lbDetachMenu = new Label();

            // Of the labels created here, only lbTitle and lbCompInfo are added to
            // panel_MenuButton. The others are only created and coloured. panel_MenuButton must
            // already exist.
            this.lbCompony = new Label();
            this.lbCompony.ForeColor = Color.White;

            this.lbGisu = new Label(); //☆2010.03.30 회기 집어 넣음
            this.lbGisu.ForeColor = Color.FromArgb(255, 255, 255);

            this.lbYear = new Label(); //☆2010.03.30 년도 집어 넣음
            this.lbYear.ForeColor = Color.FromArgb(255, 255, 255);
            

            //상단라벨 생성
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));

            // 9-point bold with an explicit GDI character set. Together with AutoSize and the
            // padding below, this sets lbTitle.Height, which the lbCompInfo position depends on.
            this.lbTitle.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(129)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(29, 82, 171);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "TITLE";
            this.lbTitle.Padding = new Padding(12, 7, 8, 6);
            this.panel_MenuButton.Controls.Add(this.lbTitle);
            this.lbTitle.Location = new Point(0, 0);

            //회사정보 버튼 생성
            this.lbCompInfo = new System.Windows.Forms.Label();
            this.lbCompInfo.AutoSize = false;
            this.lbCompInfo.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(129)));
            this.lbCompInfo.ForeColor = System.Drawing.Color.Red;
            this.lbCompInfo.Name = "lbCompInfo";
            this.lbCompInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCompInfo.Text = "";
            // Centres lbCompInfo against lbTitle's height, plus one pixel. For example, a panel
            // height of 40 and a title height of 29 give (40 − 29) / 2 + 1 = 5 + 1 = 6, using
            // integer division.
            this.lbCompInfo.Location = new Point(12, (this.panel_MenuButton.Height - this.lbTitle.Height) / 2 + 1);
            // With AutoSize off, empty text and zero width, the label takes no space until other
            // code gives it a width.
            this.lbCompInfo.Width = 0;
            this.panel_MenuButton.Controls.Add(this.lbCompInfo);
        }
        #endregion
        #endregion
    }
}

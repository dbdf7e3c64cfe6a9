/*
 * Lays out, tracks focus for, closes and routes keys on a SydaZaForm. OnSizeChanged places the
 * header, menu, status strip, border and label controls for three layouts: attached, dialog style,
 * or framed with a 2-pixel border. OnLostFocus and OnLeave store the focused child in
 * m_LastControl, and OnGotFocus gives focus back to it. FocusForm is set to this form on
 * activation, focus and IME changes, and m_FocusForm is cleared on close. OnKeyDown, fed also by
 * ProcessCmdKey, sends keys to hotkeys on _기능모음버튼_Panel, to toolbar actions gated by the flags
 * SetEnableSysToolBar keeps, and to DzMessage events.
 */
using System;
using System.Data;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.Forms;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using System.Windows.Forms;
using Melralia.Framework.Windows.Shared.Common;
using System.Drawing;
using System.ComponentModel;
using Melralia.Framework.Win32;
using Melralia.Framework;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Digital.SystemRepository;
using Melralia.Digital.Diagnostics;
using Melralia.Interface.Business.View;

namespace Melralia.Fuzzy.Windows.UI.Forms {
    public partial class SydaZaForm : Melralia.Framework.Business.Impl.View.BusinessFormBase {

        /// <summary>
        /// Runs the base handler first, then lays out the chrome for one of three modes: Attach,
        /// dialog style (m_ShowDialogStyle) or the framed window. Every control is checked for null
        /// before use, because the handler can fire before all of them exist. The custom tool
        /// buttons are repositioned at the end in every mode.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);

            // In attached mode the header is a fixed 26-pixel band and the menu panel both start
            // at the origin. No 2-pixel frame is left.
            if (Attach) {
                if (panel_Header != null) {
                    panel_Header.Size = new Size(this.Width, 26);
                    panel_Header.Location = new Point(0, 0);
                }
                if (panel_MenuButton != null) {
                    panel_MenuButton.Size = new Size(this.Width, _panel_MenuButton_Height);
                    panel_MenuButton.Location = new Point(0, 0);
                }
                if (dzStatusStrip1 != null) {
                    dzStatusStrip1.Width = this.Width;
                    // Pins the status strip to the bottom edge. For example, a 600-pixel-high form
                    // with a 22-pixel strip puts the strip at y = 578.
                    dzStatusStrip1.Location = new Point(0, this.Height - dzStatusStrip1.Height);
                }
                if (newsTicker != null) {
                    // Right-aligns the news ticker on the same row as the status strip. This reads
                    // dzStatusStrip1's position, so the strip has to be placed first.
                    newsTicker.Location = new Point(this.Width - newsTicker.Width, dzStatusStrip1.Location.Y);
                }
                if (_기능모음버튼 != null) {
                    // Keeps the button 11 pixels in from the menu panel's right edge. For example,
                    // a panel 800 wide and a button 30 wide give x = 800 - (11 + 30) = 759. The Y
                    // position is kept.
                    _기능모음버튼.Location = new Point(panel_MenuButton.Width - (11 + _기능모음버튼.Size.Width), _기능모음버튼.Location.Y);
                }
            }
            else {
                if (panel_Header != null) {
                    // A dialog-style form has no frame, so the header starts at the origin and
                    // takes the menu-panel height. Otherwise the header sits inside the 2-pixel
                    // frame: for a 1024-wide form it becomes 1020 × 96 at (2, 2).
                    if (m_ShowDialogStyle) {
                        panel_Header.Size = new Size(this.Width, _panel_MenuButton_Height);
                        panel_Header.Location = new Point(0, 0);
                    }
                    else {
                        panel_Header.Size = new Size(this.Width - 2 - 2, 96);
                        panel_Header.Location = new Point(2, 2);
                    }
                    // panel_기수_창_제어영역 and panel_공동버튼영역 are stacked from the header's top. The
                    // second one starts at y equal to the first one's height, so their heights
                    // must add up to no more than the space above the menu panel.
                    if (panel_기수_창_제어영역 != null) {
                        panel_기수_창_제어영역.Size = new Size(panel_Header.Width, _panel_기수_창_제어영역_Height);
                        panel_기수_창_제어영역.Location = new Point(0, 0);
                    }
                    if (panel_공동버튼영역 != null) {
                        panel_공동버튼영역.Size = new Size(panel_Header.Width, _panel_공동버튼영역_Height);
                        panel_공동버튼영역.Location = new Point(0, _panel_기수_창_제어영역_Height);
                    }
                    if (panel_MenuButton != null) {
                        // In dialog style the menu panel sits at the header's top and is 15 pixels
                        // narrower than the header. In framed mode it spans the full header width
                        // at y = 70, below the stacked panels.
                        if (m_ShowDialogStyle) {
                            panel_MenuButton.Size = new Size(panel_Header.Width - 15, _panel_MenuButton_Height);
                            panel_MenuButton.Location = new Point(0, 0);
                        } else {
                            panel_MenuButton.Size = new Size(panel_Header.Width, _panel_MenuButton_Height);
                            panel_MenuButton.Location = new Point(0, 70);
                        }
                        if (_기능모음버튼 != null) {
                            _기능모음버튼.Location = new Point(panel_MenuButton.Width - (11 + _기능모음버튼.Size.Width), _기능모음버튼.Location.Y);
                        }
                    }
                }

                if (dzStatusStrip1 != null) {
                    // The status strip and news ticker are moved only while visible. Inside the
                    // frame the strip is 4 pixels narrower than the form and sits 2 pixels above
                    // the bottom edge.
                    if (dzStatusStrip1.Visible) {
                        dzStatusStrip1.Width = this.Width - 4;
                        dzStatusStrip1.Location = new Point(2, this.Height - dzStatusStrip1.Height - 2);
                    }
                }
                if (newsTicker != null) {
                    if (newsTicker.Visible)
                        newsTicker.Location = new Point(this.Width - newsTicker.Width - 2, dzStatusStrip1.Location.Y);
                }

                // The eight border panels form the 2-pixel frame, and all eight are hidden in
                // dialog style. Only panel_borderBottom is checked for null, so the other seven
                // are expected whenever it exists.
                if (panel_borderBottom != null) {
                    if (m_ShowDialogStyle) {
                        panel_borderBottomLeft.Visible = false;
                        panel_borderBottom.Visible = false;
                        panel_borderBottomRight.Visible = false;
                        panel_borderLeft.Visible = false;
                        panel_borderRight.Visible = false;
                        panel_borderTopLeft.Visible = false;
                        panel_borderTop.Visible = false;
                        panel_borderTopRight.Visible = false;
                    }
                    else {
                        // Corners are 2×2 at each corner, and edges fill the gaps between them.
                        // For an 800×600 form, the bottom edge is at (2, 598) and 796 wide, and
                        // the left edge is at (0, 2) and 596 high.
                        panel_borderBottomLeft.Location = new Point(0, this.Height - 2);
                        panel_borderBottom.Location = new Point(2, this.Height - 2);
                        panel_borderBottomRight.Location = new Point(this.Width - 2, this.Height - 2);
                        panel_borderLeft.Location = new Point(0, 2);
                        panel_borderRight.Location = new Point(this.Width - 2, 2);
                        panel_borderTopLeft.Location = new Point(0, 0);
                        panel_borderTop.Location = new Point(2, 0);
                        panel_borderTopRight.Location = new Point(this.Width - 2, 0);

                        panel_borderBottomLeft.Size = new Size(2, 2);
                        panel_borderBottom.Size = new Size(this.Width - 4, 2);
                        panel_borderBottomRight.Size = new Size(2, 2);
                        panel_borderLeft.Size = new Size(2, this.Height - 4);
                        panel_borderRight.Size = new Size(2, this.Height - 4);
                        panel_borderTopLeft.Size = new Size(2, 2);
                        panel_borderTop.Size = new Size(this.Width - 4, 2);
                        panel_borderTopRight.Size = new Size(2, 2);
                    }
                }
                // Chains three labels right to left. lbYear ends 4 pixels left of the help-button
                // panel. lbGisu ends where lbYear starts, and lbCompony ends where lbGisu starts.
                // Each label's width is kept and only X changes.
                if (this.Inputs != null && panel_도움말_버튼영역 != null) {
                    int nPoint_x = panel_도움말_버튼영역.Left - 4 - lbYear.Width;
                    lbYear.Location = new Point(nPoint_x, lbYear.Location.Y);
                    int nPoint_currentGisu = lbYear.Left - lbGisu.Width;
                    lbGisu.Location = new Point(nPoint_currentGisu, lbGisu.Location.Y);
                    int nPoint_ClintCode = lbGisu.Left - lbCompony.Width;
                    lbCompony.Location = new Point(nPoint_ClintCode, lbCompony.Location.Y);
                }

                // Skipped in the designer, where WorkspaceContext is not meaningful. 제품코드 must
                // render as a decimal integer for int.Parse; when bit 32 is set in the parsed
                // value, _pbPlatform is placed at (4, 3) as a 17×17 box.
                string pvs_WorkCode = "";
                if (!this.DesignMode) {
                    if (this.WorkspaceContext != null) {
                        pvs_WorkCode = this.WorkspaceContext.제품코드.ToString();
                        if (!string.IsNullOrEmpty(pvs_WorkCode)) {
                            int wCode = int.Parse(pvs_WorkCode);
                            if ((wCode & 32) == 32) {
                                _pbPlatform.Location = new Point(4, 3);
                                _pbPlatform.Size = new Size(17, 17);
                            }
                        }
                    }
                }
            }

			// The custom tool buttons are relocated in three cases: dialog style, a menu panel
			// wider than 1000 pixels, or program type UIPattern.IU. The anchor is _기능모음버튼's left
			// edge while the custom button is visible and its right edge otherwise. SetButtons is
			// then run after each relocation.
			if (_customToolButtonControler != null) {
	            if (m_ShowDialogStyle) {
	                _customToolButtonControler.IsCustomSizeAuto = true;
	                _customToolButtonControler.RelocateButton(CustomToolButtonVisible ? _기능모음버튼.Left : _기능모음버튼.Right);
	                SetButtons();
	            }
	            else {
	            	if(panel_MenuButton.Width > 1000) {
	            		_customToolButtonControler.IsCustomSizeAuto = true;
	            		_customToolButtonControler.RelocateButton(CustomToolButtonVisible?_기능모음버튼.Left:_기능모음버튼.Right);
	            		SetButtons();	            		
	            	} else if(m_progType == UIPattern.IU) {
	            		_customToolButtonControler.IsCustomSizeAuto = true;
	            		_customToolButtonControler.RelocateButton(CustomToolButtonVisible?_기능모음버튼.Left:_기능모음버튼.Right);
	            		SetButtons();
	            	}
	            }
			}
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            // Marks the form active when it becomes the active control in its container;
            // OnActivated sets the same flag.
            isActivated = true;
        }
        protected override void OnGotFocus(EventArgs e) {
            // Gives focus back to the child remembered by OnLostFocus or OnLeave. It is skipped
            // when that child is the form itself or has been disposed.
            if (m_LastControl != null && m_LastControl != this && !m_LastControl.IsDisposed) {
                m_LastControl.Focus();
            }
            FocusForm = this;
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Searches the control tree depth first for the focused control, checking children before
        /// their parent. The form itself is never returned. The result is null when nothing under
        /// cp has focus.
        /// </summary>
        private Control FocusedChildControl(Control cp) {
            for (int i = 0; i < cp.Controls.Count; i++) {
                Control control = this.FocusedChildControl(cp.Controls[i]);
                if (control != null) {
                    return control;
                }
            }
            if (this != cp && cp.Focused) {
                return cp;
            }
            return null;
        }
        protected override void OnLostFocus(EventArgs e) {
            // Stores the focused child only when no control is remembered yet, so a control
            // recorded earlier by OnLeave is not overwritten here.
            if (m_LastControl == null) {
                Control FocusedControl = this.FocusedChildControl(this);
                if (FocusedControl != null) {
                    m_LastControl = FocusedControl;
                }
            }
        }
        protected override void OnImeModeChanged(EventArgs e) {
            FocusForm = this;
            base.OnImeModeChanged(e);
        }

        protected override void OnLeave(EventArgs e) {
            // When focus has gone to a control named "MenuToolBar", the form calls FindFlexGrid,
            // runs the base handler and returns early, so m_LastControl is not updated. The focus
            // returned by GetFocusControl before leaving is kept for the next OnGotFocus.
            Control focusControl = this.GetFocusControl();
            if (focusControl != null) {
                if (!string.IsNullOrEmpty(focusControl.Name) && focusControl.Name == "MenuToolBar") {
                    this.FindFlexGrid(this);
                    base.OnLeave(e);
                    //모든메모리의 초기화 
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                    return;
                }
            }

            // A null focusControl passes this test but skips the loop, so flag stays false and
            // nothing is stored.
            if (focusControl != this) {
                Control DZ_Form = focusControl;
                bool flag = false;
                int num = 0;
                while (DZ_Form != null) {
                    // The walk up the parent chain stops at the first SydaZaForm or after 50 steps;
                    // reaching 50 steps also counts as found, so a very deep control is still
                    // remembered.
                    if (DZ_Form is SydaZaForm || num >= 50) {
                        flag = true;
                        break;
                    }
                    DZ_Form = DZ_Form.Parent;
                    num++;
                }
                if (flag) {
                    if (focusControl != this) {
                        this.m_LastControl = focusControl;
                    }
                }
            }
            base.OnLeave(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            // Acts only when an earlier handler has already set Cancel. The ConfirmOnFormClosing
            // setting is read from the repository with "False" as its default. A failed read is
            // swallowed and leaves the flag false.
            if (e.Cancel) {
                bool ConfirmOnFormClosing = false;
                try {
                    using (IRepository rep = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.Read))
                        ConfirmOnFormClosing = Convert.ToBoolean(rep.Get("Melralia/Digital/Control/Melralia.Fuzzy.Windows.UI.Forms.DzForm", "ConfirmOnFormClosing", ConfirmOnFormClosing.ToString()));
                }
                catch { }

                // With the setting off, Cancel is cleared and the form closes. With the setting
                // on, the user is asked; answering No clears Cancel, and answering Yes keeps the
                // close cancelled.
                if (!ConfirmOnFormClosing || SydaZaMessageBox.Show("창 닫기가 취소되었습니다. 맞습니까?", System.Windows.Forms.Application.ProductName, SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Question, SydaZaMessageBoxDefaultButton.Button1) == DialogResult.No)
                    e.Cancel = false;
            }
            base.OnFormClosing(e);
        }
        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);
            // Runs after the base handler has raised FormClosed, and drops the m_FocusForm
            // reference to this form.
            m_FocusForm = null;
        }
        protected override void OnActivated(EventArgs e) {
            this.isActivated = true;
            FocusForm = this;
            base.OnActivated(e);
        }
        protected override void OnDeactivate(EventArgs e) {
            // Adds nothing beyond the base handler.
            base.OnDeactivate(e);
        }

        public void ShowCalculator() {
            // Public entry point for the same calculator path that Ctrl+Q uses in OnKeyDown.
            this.ExecuteAutomaticCalculator();
        }

        private void ExecuteAutomaticCalculator() {
            // An open form with exactly this title is reused: it is restored if minimized, then
            // brought to the front and focused, and no new calculator is loaded.
            if (System.Windows.Forms.Application.OpenForms != null && System.Windows.Forms.Application.OpenForms.Count > 0) {
                foreach (Form frm in System.Windows.Forms.Application.OpenForms) {
                    if (frm.Text == "계산기 (단축키 : Ctrl+Q)") {
                        if (frm.WindowState == FormWindowState.Minimized) frm.WindowState = FormWindowState.Normal;
                        frm.BringToFront();
                        frm.Focus();
                        return;
                    }
                }
            }

            // Otherwise the calculator dialog is loaded from its assembly with this form's
            // WorkspaceContext. USE_CALCULATECOMPLETED_EVENT tells it whether any handler is
            // subscribed to CalculateCompleted.
            IBusinessForm calc = Framework.FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(null, "Form.Calculator.SuperPlus.BusinessDialog", base.WorkspaceContext, "Form.Calculator.SuperPlus.dll");
            calc.Inputs["USE_CALCULATECOMPLETED_EVENT"] = (CalculateCompleted != null) ? true : false;

            // When a grid has focus, the calculator receives the grid and the name of its current
            // column. CheckColumnName is added only when the first column with a check box has at
            // least one checked row.
            if (GetFocusControl() is Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid) {
                SpFlexGrid grid = GetFocusControl() as SpFlexGrid;
                calc.Inputs["ControlObject"] = grid;
                calc.Inputs["ColumnName"] = grid.Cols[grid.Col].Name;

                string checkColumnName = string.Empty;
                foreach (SpGridColumn g in grid.Cols) {
                    if (g.HasCheckBox) {
                        checkColumnName = g.Name;
                        break;
                    }
                }
                if (checkColumnName != string.Empty) {
                    if (grid.GetCheckedRowCount(checkColumnName) > 0)
                        calc.Inputs["CheckColumnName"] = checkColumnName;
                }
            }

            // Saves the current ImeMode in _preImeMode before the calculator is shown.
            this._preImeMode = this.ImeMode;
            // The calculator is shown modeless and on top of other windows. Its result comes back
            // through SystemForm_FormClosed, not through a return value.
            calc.SystemForm.TopMost = true;
            calc.SystemForm.FormClosed += new FormClosedEventHandler(SystemForm_FormClosed);
            calc.SystemForm.Show();
        }

        void SystemForm_FormClosed(object sender, FormClosedEventArgs e) {
            // The event fires only for an OK close, when CalculateCompleted has subscribers, and
            // when both ControlObject and Result are present. Result must be a boxed double for
            // the cast to succeed.
            if (((Form)sender).DialogResult == DialogResult.OK) {
                if (CalculateCompleted != null) {
                    IDataView calc = (IDataView)sender;
                    if (calc.Inputs.ContainsKey("ControlObject") && calc.Outputs.ContainsKey("Result"))
                        CalculateCompleted(this, new CalculateSpCompletedEventArgs(calc.Inputs["ControlObject"], (double)calc.Outputs["Result"]));
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            // The whole handler runs inside a diagnostics Scope. Ctrl+Q and Ctrl+W are checked
            // first and return at once. Ctrl+W sends DZMESSAGE_SAVE through SendDzMessage.
            using (Scope.New("SydaZaForm_OnKeyDown")) {
                DzMessageEventArg arg;
                if (e.Control) {
                    if (e.KeyCode == Keys.Q) {
                        this.ExecuteAutomaticCalculator();
                        return;
                    }
                    if (e.KeyCode == Keys.W) {
                        arg = new DzMessageEventArg();
                        arg.Message = DzMessageEnum.DZMESSAGE_SAVE;
                        this.SendDzMessage(arg);
                        return;
                    }
                }

                bool bHandle = false;
                // Hotkey lookup on _기능모음버튼_Panel depends on the modifier: Alt, Control without
                // Shift, Shift without Control, or the bare key. Ctrl+Shift falls into the last
                // branch and is looked up as the bare key. Alt+F also sends DZMESSAGE_APPLY, even
                // when the hotkey lookup has handled it.
                if (e.Alt) {
                    if (_기능모음버튼_Panel.ClickHotKey(new Keys[] { Keys.Alt, e.KeyCode })) {
                        bHandle = true;
                    }

                    if (e.KeyCode == Keys.F) {
                        arg = new DzMessageEventArg();
                        arg.Message = DzMessageEnum.DZMESSAGE_APPLY;
                        this.SendDzMessage(arg);
                    }
                }
                else if (e.Control && !e.Shift) {
                    if (_기능모음버튼_Panel.ClickHotKey(new Keys[] { Keys.ControlKey, e.KeyCode })) {
                        bHandle = true;
                    }
                }
                else if (e.Shift && !e.Control) {
                    if (_기능모음버튼_Panel.ClickHotKey(new Keys[] { Keys.Shift, e.KeyCode })) {
                        bHandle = true;
                    }
                }
                else {
                    if (this._기능모음버튼_Panel != null) if (_기능모음버튼_Panel.ClickHotKey(new Keys[] { e.KeyCode })) {
                            bHandle = true;
                        }
                }

                // A key taken by a hotkey stops here, so neither the function-key handling nor
                // base.OnKeyDown sees it.
                if (bHandle) {
                    return;
                }

                DzKeyEventArgs de;
                // These keys go straight to OnFunctionKeyDown. If the handler sets Cancel, the
                // method returns. If not, control falls through to base.OnKeyDown.
                if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.F7 || e.KeyCode == Keys.F3 || e.KeyCode == Keys.F8 ||
                    e.KeyCode == Keys.F10) {
                    de = new DzKeyEventArgs(e);
                    this.OnFunctionKeyDown(de);
                    if (de.Cancel) return;
                }
                else if (e.KeyCode == Keys.F5) {
                    // Each system key is ignored while its toolbar flag is off. KeyCode equals
                    // KeyData only when no modifier is held. So plain F5 calls OnSysDelete(3000),
                    // while a modified F5 goes to OnFunctionKeyDown, and both paths return without
                    // calling the base handler.
                    if (!GetEnableSysToolBar(SpToolButtonEnum.DELETE)) return;

                    if (e.KeyCode == e.KeyData) {
                        this.OnSysDelete(3000);
                        return;
                    }
                    de = new DzKeyEventArgs(e);
                    this.OnFunctionKeyDown(de);
                    return;
                }
                else if (e.KeyCode == Keys.F6) {
                    // Forms whose Name starts with "SC" or "SR" hand F6 to OnFunctionKeyDown
                    // before the condition-search flag is checked. Plain F6 on other forms calls
                    // OnSysConditionSearch(7000).
                    if (base.Name != null && (base.Name.Substring(0, 2) == "SC" || base.Name.Substring(0, 2) == "SR")) {
                        de = new DzKeyEventArgs(e);
                        this.OnFunctionKeyDown(de);
                        return;
                    }
                    if (!GetEnableSysToolBar(SpToolButtonEnum.CONDITIONSEARCH)) return;

                    if (e.KeyCode == e.KeyData) {
                        this.OnSysConditionSearch(7000);
                        return;
                    }
                    de = new DzKeyEventArgs(e);
                    this.OnFunctionKeyDown(de);
                    return;
                }
                else if (e.KeyCode == Keys.F9) {
                    if (!GetEnableSysToolBar(SpToolButtonEnum.PRINT)) return;

                    // Plain F9 prints with 4000. With Ctrl held and Shift and Alt not held, it
                    // prints with 4001, checked through ControlUtil's key-state calls. Any other
                    // modifier mix goes to OnFunctionKeyDown.
                    if (e.KeyCode == e.KeyData) {
                        this.ForceSysPrint(4000);
                        return;
                    }
                    if (ControlUtil.IsControlPress() && !ControlUtil.IsShiftPress() && !ControlUtil.IsAltPress()) {
                        this.ForceSysPrint(4001);
                        return;
                    }
                    de = new DzKeyEventArgs(e);
                    this.OnFunctionKeyDown(de);
                    if (de.Cancel) return;
                }
                else if (e.KeyCode == Keys.F12) {
                    if (!GetEnableSysToolBar(SpToolButtonEnum.SEARCH)) return;

                    // Plain F12 calls OnSysSearch(6000). A modified F12 goes to OnFunctionKeyDown,
                    // and the base handler still runs unless Cancel is set.
                    if (e.KeyCode == e.KeyData) {
                        this.OnSysSearch(6000);
                        return;
                    }
                    de = new DzKeyEventArgs(e);
                    this.OnFunctionKeyDown(de);
                    if (de.Cancel) return;
                }
                else if (e.KeyCode == Keys.F11 && !e.Control && !e.Shift && !e.Alt) {
                    // Plain F11 toggles the custom menu, but only while the custom button is
                    // visible and enabled. The dialog-style open variant is used when
                    // m_ShowDialogStyle is set. Any other menu state does nothing.
                    if (CustomToolButtonVisible && _기능모음버튼.Enabled) {
                        if (_기능모음_openMenu == CustomButtonState.Open) {
                            CloseCustomMenu();
                        } else if (_기능모음_openMenu == CustomButtonState.Close) {
                            if (m_ShowDialogStyle) {
                                OpenCustomMenuDialogMode();
                            } else {
                                OpenCustomMenu();
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.F2) {
                    if (!GetEnableSysToolBar(SpToolButtonEnum.CODE)) return;

                    // Only plain F2 and plain F1 act, and both mark the event handled. Modified F2
                    // or F1 reaches the base handler with no extra action.
                    if (e.KeyCode == e.KeyData) {
                        this.OnSysCode(2000);
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.F1) {
                    if (e.KeyCode == e.KeyData) {
                        this.OnSysHelp(5000);
                        e.Handled = true;
                    }
                }
                // Every key not returned above reaches the base handler here, inside its own
                // Scope.
                using (Scope.New("SydaZaForm_OnKeyDown_Base")) {
                    base.OnKeyDown(e);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Clears the Shift and Control bits to find the key, so Ctrl+F10 (F10 | Control) gives
            // F10. Alt is not cleared, so Alt+F10 does not match the case below.
            Keys keyCode = keyData & ~(Keys.Shift | Keys.Control);

            switch (keyCode) {
                case Keys.F10:
                    // Ctrl+F10 and Shift+F10 are sent to OnKeyDown with a new KeyEventArgs and
                    // reported as handled, so normal command-key processing skips them. Plain F10
                    // goes to the base method.
                    if ((keyData & Keys.Control) != Keys.None) {
                        KeyEventArgs de = new KeyEventArgs(keyData);
                        OnKeyDown(de);
                        return true;
                    }
                    if ((keyData & Keys.Shift) != Keys.None) {
                        KeyEventArgs de = new KeyEventArgs(keyData);
                        OnKeyDown(de);
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void SetEnableSysToolBar(object ButtonID, bool bEnable) {
            try {
                // The object must unbox to int before the enum cast. Any exception, from the cast
                // or from the update, is swallowed.
                this.SetEnableSysToolBar((SpToolButtonEnum)(int)ButtonID, bEnable);
            }
            catch { }
        }

        /// <summary>
        /// For each known button, the picture is switched between its normal and disabled images
        /// and Enabled is set. The stored flag is set even when the control is null, so
        /// GetEnableSysToolBar and the key handlers follow the request anyway.
        /// </summary>
        protected void SetEnableSysToolBar(SpToolButtonEnum ButtonID, bool bEnable) {
            switch (ButtonID) {

                case SpToolButtonEnum.QUIT:
                    if (pbox_Close != null) {
                        if (bEnable == true) {
                            pbox_Close.Image = top_rbtn_close_normal;
                            top_cbtn_close.Image = top_cbtn_close_normal;
                        }
                        else {
                            pbox_Close.Image = top_rbtn_close_disable;
                            top_cbtn_close.Image = top_cbtn_close_disable;
                        }
                        // The close picture box's image, its enabled state and the stored flag
                        // follow bEnable.
                        pbox_Close.Enabled = bEnable;
                    }
                    _toolButton_Close_Enable = bEnable;
                    break;
                case SpToolButtonEnum.DELETE:
                    if (top_cbtn_del != null) {
                        if (bEnable == true) {
                            top_cbtn_del.Image = top_cbtn_del_normal;
                        }
                        else {
                            top_cbtn_del.Image = top_cbtn_del_disable;
                        }
                        top_cbtn_del.Enabled = bEnable;
                    }
                    _toolButton_Delete_Enable = bEnable;
                    break;

                case SpToolButtonEnum.PRINT:
                    if (top_cbtn_print != null) {
                        if (bEnable == true) {
                            top_cbtn_print.Image = top_cbtn_print_normal;
                        }
                        else {
                            top_cbtn_print.Image = top_cbtn_print_disable;
                        }
                        top_cbtn_print.Enabled = bEnable;
                    }
                    _toolButton_Print_Enable = bEnable;
                    break;
                case SpToolButtonEnum.HELP:
                    if (top_rbtn_help != null) {
                        if (bEnable == true) {
                            top_rbtn_help.Image = top_rbtn_help_normal;
                        }
                        else {
                            top_rbtn_help.Image = top_rbtn_help_disable;
                        }
                        top_rbtn_help.Enabled = bEnable;
                    }
                    _toolButton_Help_Enable = bEnable;
                    break;

                case SpToolButtonEnum.SEARCH:
                    if (top_cbtn_search != null) {
                        if (bEnable == true) {
                            top_cbtn_search.Image = top_cbtn_search_normal;
                        }
                        else {
                            top_cbtn_search.Image = top_cbtn_search_disable;
                        }
                        top_cbtn_search.Enabled = bEnable;
                    }
                    _toolButton_Search_Enable = bEnable;
                    break;
                case SpToolButtonEnum.CONDITIONSEARCH:
                    if (top_cbtn_condition != null) {
                        if (bEnable == true) {
                            top_cbtn_condition.Image = top_cbtn_condition_normal;
                        }
                        else {
                            top_cbtn_condition.Image = top_cbtn_condition_disable;
                        }
                        top_cbtn_condition.Enabled = bEnable;
                    }
                    _toolButton_ConditionSearch_Enable = bEnable;
                    break;

                case SpToolButtonEnum.CODE:
                    if (top_cbtn_code != null) {
                        if (bEnable == true) {
                            top_cbtn_code.Image = top_cbtn_code_normal;
                        }
                        else {
                            top_cbtn_code.Image = top_cbtn_code_disable;
                        }
                        top_cbtn_code.Enabled = bEnable;
                    }
                    _toolButton_Code_Enable = bEnable;
                    break;
            }

            // The change message is sent for every ButtonID, including ones with no case above. It
            // carries the business name and both arguments to DzMessage subscribers, and it reads
            // WorkspaceContext, which must be non-null.
            DzMessageEventArg arg = new DzMessageEventArg();
            arg.MenuName = this.WorkspaceContext.Business.BusinessName;
            arg.Message = DzMessageEnum.DZMESSAGE_UI_NOTIFY_ChangeButtonEnable;
            arg.Param1 = ButtonID;
            arg.Param2 = bEnable;
            this.SendDzMessage(arg);
        }

        protected void SetEnableSysToolBar(SpToolButtonEnum ButtonID, string strID, bool bEnable) {
            // strID is ignored; only the button ID and flag are used.
            SetEnableSysToolBar(ButtonID, bEnable);
        }

        protected bool GetEnableSysToolBar(object ButtonID) {
            // ButtonID must unbox to int. Unlike the setter, a failed cast here is not caught.
            return this.GetEnableSysToolBar((SpToolButtonEnum)(int)ButtonID);
        }
        public bool GetEnableSysToolBar(SpToolButtonEnum ButtonID) {
            // Reads the flag stored by SetEnableSysToolBar. A button not listed below counts as
            // enabled.
            bool bCheck = true;
            switch (ButtonID) {
                case SpToolButtonEnum.CODE:
                    bCheck = _toolButton_Code_Enable;
                    break;
                case SpToolButtonEnum.QUIT:
                    bCheck = _toolButton_Close_Enable;
                    break;
                case SpToolButtonEnum.DELETE:
                    bCheck = _toolButton_Delete_Enable;
                    break;
                case SpToolButtonEnum.PRINT:
                    bCheck = _toolButton_Print_Enable;
                    break;
                case SpToolButtonEnum.HELP:
                    bCheck = _toolButton_Help_Enable;
                    break;
                case SpToolButtonEnum.SEARCH:
                    bCheck = _toolButton_Search_Enable;
                    break;
                case SpToolButtonEnum.CONDITIONSEARCH:
                    bCheck = _toolButton_ConditionSearch_Enable;
                    break;
            }
            return bCheck;
        }

        protected bool GetEnableSysToolBar(SpToolButtonEnum ButtonID, string strID) {
            return GetEnableSysToolBar(ButtonID);
        }

        protected SydaZaToolStripSplitButton GetSysToolBarButton(SpToolButtonEnum ButtonID) {
            SydaZaToolStripSplitButton rtn = null;

            return rtn;
        }

        public event DzMessageEventHandler DzMessage;

        /// <summary>
        /// Raises DzMessage synchronously on the caller's thread. With no subscribers the message
        /// is dropped.
        /// </summary>
        public void SendDzMessage(DzMessageEventArg arg) {
            if (DzMessage != null) DzMessage(this, arg);
        }
        /// <summary>
        /// Does nothing unless overridden.
        /// </summary>
        public virtual void DzProc(DzMessageEventArg e) {
        }

        /// <summary>
        /// The three properties read WorkspaceContext.Business on every access. Browsable(false)
        /// keeps them out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        protected string MenuID { get { return this.WorkspaceContext.Business.BusinessID; } }
        [Browsable(false)]
        public string BusinessName { get { return this.WorkspaceContext.Business.BusinessName; } }
        [Browsable(false)]
        public string ModuleName { get { return this.WorkspaceContext.Business.ModuleName; } }

        protected Melralia.Interface.Data.IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath) {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute();
        }

        protected Melralia.Interface.Data.IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, DataRow row) {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(row);
        }
        protected Melralia.Interface.Data.IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, DataTable table) {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(table);
        }
        protected Melralia.Interface.Data.IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, params object[] Parameters) {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(Parameters);
        }
        protected Melralia.Interface.Data.IDataResult ExcuteLogic(string strLogicClassID, string strLogicAssemblyPath, params System.Data.IDataParameter[] parameters) {
            return this.BusinessLogics[string.Format("{0}@{1}", strLogicClassID, strLogicAssemblyPath)].Execute(parameters);
        }
        protected DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd) {
            // CreateDirectCommand runs before every query, ahead of the call on _databaseHelper.
            this.CreateDirectCommand();
            return _databaseHelper.ExecuteQuery(eType, cmd);
        }

    }
}

/*
 * A borderless WinForms base form for business screens that paints its own 30-pixel header, white
 * content area and 20-pixel footer, where the footer holds the footer text and right-aligned
 * legends. OnLoad hooks GotFocus on every child control so LastFocusControl tracks the working
 * control, and focus returns to that control whenever the form, or the hidden function-gather menu
 * strip, gives focus back. Function groups live in a dictionary that the F11 key or the gather
 * button shows through the menu strip, and OnKeyDown also runs any enabled function whose Shortcut
 * matches the key. Function keys raise OnToolbarClick. WndProc intercepts right-button clicks to
 * build context menus. Other views are found by form Name, or loaded by business ID through the
 * framework loader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Melralia.BravoVex.SuperBook.Business;
using Melralia.BravoVex.SuperBook.Business.Views;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Melralia.BravoVex.SuperBook.Tools;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Win32;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.View;
using System.Drawing.Drawing2D;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign
{
    /// <summary>
    /// NewUI SuperBook 업무 클래스
    /// </summary>
    public class SuperBookViewBase2 : SuperBookFormBase2
    {
        /// <summary>
        /// Win32 entry points declared on this class; ShowCodeHelp sends its key message through
        /// User32.SendMessage instead.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
        private static extern bool SetCursorPos(int X, int Y);
        /// <summary>
        /// Disposes the designer container, which owns the ToolTip, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer container; only the ToolTip is registered in it, because the gather button and
        /// menu strip are owned through Controls.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip;
        /// <summary>
        /// Hidden by default; its Visible and Enabled states are what AllowFunctionGather and
        /// EnableFunctionGather read and write.
        /// </summary>
        FuntionGatherButton funtionGatherButton;
        /// <summary>
        /// Popup strip listing the function groups; it is toggled by the gather button and hidden
        /// again when it loses focus or is left.
        /// </summary>
        FuntionGatherMenuStrip funtionGatherMenuStrip;

        /// <summary>
        /// Designer layout for a 1020x631 client area. The gather button is anchored top-right
        /// inside the 30-pixel header, and the 2-pixel-high strip sits at y 28, just on the
        /// header's lower edge. Both are added hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperBookViewBase2));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.funtionGatherButton = new Melralia.BravoVex.SuperBook.Business.Views.FuntionGatherButton();
            this.funtionGatherMenuStrip = new Melralia.BravoVex.SuperBook.Business.Views.FuntionGatherMenuStrip();
            this.SuspendLayout();
            // 
            // funtionGatherButton
            // 
            this.funtionGatherButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.funtionGatherButton.ImageClick = ((System.Drawing.Image)(resources.GetObject("funtionGatherButton.ImageClick")));
            this.funtionGatherButton.ImageDisable = ((System.Drawing.Image)(resources.GetObject("funtionGatherButton.ImageDisable")));
            this.funtionGatherButton.ImageHover = ((System.Drawing.Image)(resources.GetObject("funtionGatherButton.ImageHover")));
            this.funtionGatherButton.ImageNormal = ((System.Drawing.Image)(resources.GetObject("funtionGatherButton.ImageNormal")));
            this.funtionGatherButton.Location = new System.Drawing.Point(908, 3);
            this.funtionGatherButton.Name = "funtionGatherButton";
            this.funtionGatherButton.Size = new System.Drawing.Size(104, 24);
            this.funtionGatherButton.TabIndex = 0;
            this.funtionGatherButton.Text = "funtionGatherButton1";
            this.funtionGatherButton.Visible = false;
            // 
            // funtionGatherMenuStrip
            // 
            this.funtionGatherMenuStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.funtionGatherMenuStrip.FunctionGroups = null;
            this.funtionGatherMenuStrip.Location = new System.Drawing.Point(730, 28);
            this.funtionGatherMenuStrip.Name = "funtionGatherMenuStrip";
            this.funtionGatherMenuStrip.ShowMouseRightMenuItem = false;
            this.funtionGatherMenuStrip.Size = new System.Drawing.Size(282, 2);
            this.funtionGatherMenuStrip.TabIndex = 1;
            this.funtionGatherMenuStrip.Text = "funtionGatherMenuStrip1";
            this.funtionGatherMenuStrip.Visible = false;
            // 
            // SuperBookViewBase2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 631);
            this.Controls.Add(this.funtionGatherMenuStrip);
            this.Controls.Add(this.funtionGatherButton);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SuperBookViewBase2";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Raised by RaiseToolbarEvent and by the F5, F12, F9, F2 and F6 keys in OnKeyDown, each
        /// key carrying its own ToolbarType.
        /// </summary>
        public event EventHandler<ToolbarEventArgs> OnToolbarClick;
        /// <summary>
        /// Keyed by FunctionGroup.Key. It stays null until AddFunctionGroup or AddFunction creates
        /// it, and every reader here checks for null first.
        /// </summary>
        Dictionary<string, FunctionGroup> functionGroups { get; set; }
        /// <summary>
        /// If no group was registered before this runs, the gather button is disabled, but only
        /// while AllowFunctionGather reads true. Because Control.Visible reads false while any
        /// parent is hidden, that check depends on whether the form is already shown. The strip
        /// then gets its event handlers, the current dictionary reference and a back reference to
        /// this view.
        /// </summary>
        protected override void OnInitializeControl()
        {
            if (functionGroups == null || functionGroups.Count == 0)
            {
                if (this.AllowFunctionGather)
                {
                    this.funtionGatherButton.Enabled = false;
                }
            }

            this.funtionGatherButton.Click += new EventHandler(funtionGatherButton_Click);
            this.funtionGatherMenuStrip.LostFocus += new EventHandler(funtionGatherMenuStrip_LostFocus);
            this.funtionGatherMenuStrip.Leave += new EventHandler(funtionGatherMenuStrip_Leave);
            this.funtionGatherMenuStrip.VisibleChanged += new EventHandler(funtionGatherMenuStrip_VisibleChanged);
            this.funtionGatherMenuStrip.FunctionGroups = this.functionGroups;
            this.funtionGatherMenuStrip.SuperBookViewBase2 = this;

            base.OnInitializeControl();
        }

        /// <summary>
        /// Re-hands the dictionary to the strip after a group or function is replaced, so the strip
        /// sees the new objects.
        /// </summary>
        private void SetFuntionGatherMenuStrip()
        {
            this.funtionGatherMenuStrip.FunctionGroups = this.functionGroups;
        }

        /// <summary>
        /// Any hide of the strip, including the ones done by Leave and LostFocus below, sends focus
        /// back to the last working control.
        /// </summary>
        private void funtionGatherMenuStrip_VisibleChanged(object sender, EventArgs e)
        {
            if (funtionGatherMenuStrip.Visible == false)
            {
                LastFocusControl.Focus();
            }
        }
        /// <summary>
        /// Hiding the strip here also fires VisibleChanged, so the last working control is focused
        /// twice; the second call repeats the first.
        /// </summary>
        private void funtionGatherMenuStrip_Leave(object sender, EventArgs e)
        {
            funtionGatherMenuStrip.Visible = false;
            LastFocusControl.Focus();
        }

        private void funtionGatherMenuStrip_LostFocus(object sender, EventArgs e)
        {
            funtionGatherMenuStrip.Visible = false;
            LastFocusControl.Focus();
        }

        /// <summary>
        /// Toggles the strip only when the gather button is shown. If the last working control sits
        /// inside an SbFlexGrid, the strip gets that grid and the current cell's rectangle, which
        /// is moved from grid client coordinates to screen coordinates and then to this form's
        /// client coordinates so it can be placed over the cell. Otherwise the grid-only right-menu
        /// item is turned off and the grid and rectangle are cleared.
        /// </summary>
        private void funtionGatherButton_Click(object sender, EventArgs e)
        {
            if (this.AllowFunctionGather)
            {
                if (this.LastFocusControl != null && this.LastFocusControl.Parent != null && this.LastFocusControl.Parent is SbFlexGrid)
                {
                    this.funtionGatherMenuStrip.ShowMouseRightMenuItem = true;
                    this.funtionGatherMenuStrip.FlexGrid = ((SbFlexGrid)(LastFocusControl.Parent));
                    int cellRow = ((SbFlexGrid)(LastFocusControl.Parent)).Row;
                    int cellCol = ((SbFlexGrid)(LastFocusControl.Parent)).Col;
                    Rectangle rect = ((SbFlexGrid)(LastFocusControl.Parent)).GetCellRectDisplay(cellRow, cellCol);
                    rect = ((SbFlexGrid)(LastFocusControl.Parent)).RectangleToScreen(rect);
                    this.funtionGatherMenuStrip.CellRectagle = this.RectangleToClient(rect);
                }
                else
                {
                    this.funtionGatherMenuStrip.ShowMouseRightMenuItem = false;
                    this.funtionGatherMenuStrip.FlexGrid = null;
                    this.funtionGatherMenuStrip.CellRectagle = Rectangle.Empty;
                }
                // Showing the strip brings it above the other controls and focuses it, so that a
                // later LostFocus or Leave closes it again.
                this.funtionGatherMenuStrip.Visible = !this.funtionGatherMenuStrip.Visible;
                if (this.funtionGatherMenuStrip.Visible)
                {
                    this.funtionGatherMenuStrip.BringToFront();
                    this.funtionGatherMenuStrip.Focus();
                }
            }
        }

        /// <summary>
        /// A click on the bare form closes an open strip before the normal click handling runs.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.AllowFunctionGather)
            {
                if (funtionGatherMenuStrip.Visible)
                    funtionGatherMenuStrip.Visible = false;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// The form never keeps focus itself: it closes the strip and passes focus on to the last
        /// working control when one is recorded.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (this.AllowFunctionGather)
            {
                if (funtionGatherMenuStrip.Visible)
                    funtionGatherMenuStrip.Visible = false;
            }
            if (this.LastFocusControl != null)
            {
                this.LastFocusControl.Focus();
            }

            base.OnGotFocus(e);
        }

        /// <summary>
        /// Replaces an existing function that has the same Key, in place, inside the group that
        /// holds it, and rebinds the new object's Group to that group. An unknown key throws
        /// NullReferenceException. A null dictionary also leads there, because GetFunction then
        /// returns null.
        /// </summary>
        public void SetFunction(Function function)
        {
            Function item = GetFunction(function.Key);

            if (item == null)
            {
                throw new NullReferenceException("지정한 Key 의 Function 이 없습니다.");
            }
            else
            {
                foreach (FunctionGroup group in this.functionGroups.Values)
                {
                    // IndexOf finds the exact object that GetFunction returned, so only the first
                    // group holding it is changed.
                    int index = group.Functions.IndexOf(item);
                    if (index >= 0)
                    {
                        function.Group = group;
                        group.Functions[index] = function;
                        break;
                    }
                }
                this.SetFuntionGatherMenuStrip();
            }
        }

        /// <summary>
        /// Replaces a group only when its key is already registered; an unknown key is silently
        /// ignored and does not add the group.
        /// </summary>
        public void SetFunctionGroup(FunctionGroup group)
        {
            if (this.functionGroups.ContainsKey(group.Key))
            {
                this.functionGroups[group.Key] = group;
                this.SetFuntionGatherMenuStrip();
            }

        }

        /// <summary>
        /// Returns null both when no group has been added yet and when the key is absent, so
        /// callers cannot tell these two cases apart.
        /// </summary>
        public FunctionGroup GetFunctionGroup(string key)
        {
            if (this.functionGroups == null)
                return null;
            else if (!this.functionGroups.ContainsKey(key))
                return null;
            return this.functionGroups[key];
        }

        /// <summary>
        /// Linear scan over every group in dictionary enumeration order. If two groups hold the
        /// same function key, the first one enumerated wins.
        /// </summary>
        public Function GetFunction(string key)
        {
            if (this.functionGroups == null)
                return null;

            foreach (KeyValuePair<string, FunctionGroup> keyValue in this.functionGroups)
            {
                foreach (Function info in keyValue.Value.Functions)
                {
                    if (info.Key == key)
                    {
                        return info;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// On the first call the dictionary is created and handed to the strip while still empty,
        /// so later additions reach the strip through that same reference. A duplicate group key is
        /// ignored. A null Functions collection is replaced with an empty one so that AddFunction
        /// can append to it.
        /// </summary>
        public void AddFunctionGroup(FunctionGroup group)
        {
            if (this.functionGroups == null)
            {
                this.functionGroups = new Dictionary<string, FunctionGroup>();
                this.SetFuntionGatherMenuStrip();
            }


            if (!this.functionGroups.ContainsKey(group.Key))
            {
                if (group.Functions == null)
                    group.Functions = new Collection<Function>();

                this.functionGroups.Add(group.Key, group);
            }
        }

        /// <summary>
        /// Resolves the group by key; an unknown key yields null, which the overload below turns
        /// into a NullReferenceException.
        /// </summary>
        public void AddFunction(string groupKey, Function function)
        {
            FunctionGroup group = this.GetFunctionGroup(groupKey);
            this.AddFunction(group, function);

        }

        /// <summary>
        /// Appends the function and sets its Group, unless the group already holds a function with
        /// the same Key, in which case the call does nothing. Unlike AddFunctionGroup, this does
        /// not register the group in the dictionary; it only creates the dictionary if it is still
        /// null.
        /// </summary>
        public void AddFunction(FunctionGroup functionGroup, Function function)
        {
            if (functionGroups == null)
            {
                functionGroups = new Dictionary<string, FunctionGroup>();
            }

            if (functionGroup == null)
            {
                throw new NullReferenceException("FunctionGroup 에 등록된 아이템이 없습니다.");
            }
            else
            {
                // True when a function with the same key is already present; the loop keeps
                // scanning after a match, but the result is the same.
                bool isValid = false;

                foreach (Function info in functionGroup.Functions)
                {
                    if (info.Key == function.Key)
                    {
                        isValid = true;
                    }
                }

                if (!isValid)
                {
                    function.Group = functionGroup;
                    functionGroup.Functions.Add(function);
                }
            }
        }

        /// <summary>
        /// 기능모음 버튼의 표시여부를 설정합니다.
        /// </summary>
        public bool AllowFunctionGather
        {
            get
            {
                return this.funtionGatherButton.Visible;
            }
            set
            {
                this.funtionGatherButton.Visible = value;
            }
        }

        /// <summary>
        /// 기능모음 버튼의 활성여부를 설정합니다.
        /// </summary>
        public bool EnableFunctionGather
        {
            get
            {
                return this.funtionGatherButton.Enabled;
            }
            set
            {
                this.funtionGatherButton.Enabled = value;
            }
        }

        BusinessCommandArgument argument;
        /// <summary>
        /// 업무 실행 인수를 설정합니다.
        /// </summary>
        public BusinessCommandArgument Argument
        {
            get
            {
                return this.argument;
            }
            set
            {
                this.argument = value;
            }
        }

        string footerText = string.Empty;
        /// <summary>
        /// 화면 Footer에 있는 텍스트 값을 설정합니다.
        /// </summary>
        public string FooterText
        {
            get
            {
                return this.footerText;
            }
            set
            {
                this.footerText = value;
                this.Invalidate(FooterContainerArea);
            }
        }

        /// <summary>
        /// Runs a scalar query against the ADMIN database on every read, with no caching. The
        /// unboxing cast throws if the query returns null, DBNull or a non-boolean value.
        /// </summary>
        public bool IsEAF
        {
            get
            {
                string sql = "SELECT TY_EAF FROM FTS_EAF WHERE ID_MODULE='FA' AND ID_GROUP=0";

                object obj = this.ExecuteScalar(SuperBookViewBase2.GlobalWorkspaceContext, DatabaseTypeEnum.ADMIN, sql);
                return (bool)obj;
            }
        }

        /// <summary>
        /// Ordered list of footer legends; the last item is painted rightmost, and earlier items
        /// are placed to its left.
        /// </summary>
        private ButtonObjectDictionary buttonObejectDictionary = new ButtonObjectDictionary();
        Collection<Legend> legends = new Collection<Legend>();
        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and double buffering makes OnPaint draw the whole
        /// surface without flicker, and ResizeRedraw repaints on every resize so the right-aligned
        /// footer legends move with the width.
        /// </summary>
        public SuperBookViewBase2()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Matches open forms by Name. CreateView sets each loaded view's Name to its business ID,
        /// which is what makes this lookup work.
        /// </summary>
        public bool IsCreatedView(string businessID)
        {
            foreach (Form f in System.Windows.Forms.Application.OpenForms)
            {
                if (f.Name == businessID)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The cast throws InvalidCastException if some other kind of open form happens to carry
        /// the same Name.
        /// </summary>
        public SuperBookViewBase2 GetCreatedView(string businessID)
        {
            foreach (Form f in System.Windows.Forms.Application.OpenForms)
            {
                if (f.Name == businessID)
                    return (SuperBookViewBase2)f;
            }

            return null;
        }

        /// <summary>
        /// Loads the business form from an assembly named after the ID; for example, ID AB100 gives
        /// SuperBook.AB100.dll. The form gets a cloned workspace context and becomes owned by this
        /// view. Its Name and BusinessID are set to the ID so that IsCreatedView and GetCreatedView
        /// can find it later.
        /// </summary>
        public SuperBookViewBase2 CreateView(string businessID)
        {
            SuperBookViewBase2 view = null;

            IBusinessForm form = (IBusinessForm)FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(this, businessID, SuperBookFormBase2.GlobalWorkspaceContext.Clone(), "SuperBook." + businessID + ".dll");
            form.SystemForm.Owner = this;
            form.SystemForm.Name = businessID;
            view = (SuperBookViewBase2)form.SystemForm;
            view.BusinessID = businessID;
            return view;
        }

        /// <summary>
        /// Delegates to the owning container; the view must be owned by a
        /// SuperBookViewContainerBase2, or the cast throws.
        /// </summary>
        public void RunBusinessView(string businessID)
        {
            ((SuperBookViewContainerBase2)this.Owner).RunBusinessView(businessID, null);
        }

        public void RunBusinessView(string businessID, BusinessCommandArgument argument)
        {
            ((SuperBookViewContainerBase2)this.Owner).RunBusinessView(businessID, argument);
        }

        /// <summary>
        /// Shows a notice when the focused control offers no code help: a grid column without
        /// HasCodeHelp, an IDzCodeHelpable with an empty CodeHelpID, or any other control. Focus is
        /// then read again, since the message box can move it. Unless the form itself now holds
        /// focus, F2 is sent straight to that control.
        /// </summary>
        public void ShowCodeHelp()
        {
            Control ctrl = GetFocusControl();
            if (ctrl != null && ctrl.Enabled)
            {
                SbFlexGrid grid = ctrl as SbFlexGrid;
                IDzCodeHelpable codeHelpable = ctrl as IDzCodeHelpable;
                bool isValid = false;

                if (grid != null)
                {
                    if (grid.Cols[grid.Col].HasCodeHelp == false)
                    {
                        isValid = true;
                    }
                }
                else if (codeHelpable != null)
                {
                    if (string.IsNullOrEmpty(codeHelpable.CodeHelpID))
                    {
                        isValid = true;
                    }
                }
                else if (grid == null && codeHelpable == null)
                {
                    isValid = true;
                }

                if (isValid)
                {
                    Melralia.BravoVex.SuperBook.Business.Views.SBMessageBox.Show("해당 코드도움이 없습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                ctrl = GetFocusControl();
                if (ctrl != null && ctrl is SuperBookViewBase2)
                {
                    return;
                }

                // KeyPreview is off while the F2 message is sent so that this form's OnKeyDown
                // does not also see it and raise the 코드도움 toolbar event again.
                this.KeyPreview = false;
                User32.SendMessage(ctrl.Handle, User32.WM_KEYDOWN, (int)Keys.F2, (IntPtr)(0));
                this.KeyPreview = true;
            }
        }

        /// <summary>
        /// 화면이 가지고 있는 Data를 갱신 한다.
        /// </summary>
        public virtual void Reload()
        {
        }

        /// <summary>
        /// Footer Area의 Rectange 정보를 가져옵니다.
        /// </summary>
        private Rectangle FooterContainerArea
        {
            get
            {
                return new Rectangle(0, this.ClientRectangle.Height - 20, this.ClientRectangle.Width, 20);
            }
        }

        /// <summary>
        /// Paints the header band with the form Name, the white content area, and the footer with
        /// its title image, divider line, text and legends. Any exception raised while painting is
        /// swallowed, so drawing stops at that point without an error.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Client Area
                Rectangle rc = this.ClientRectangle;

                // Header
                Brush headerBrush = new SolidBrush(Color.FromArgb(244, 238, 233));
                e.Graphics.FillRectangle(headerBrush, 0, 0, rc.Width, 30);
                headerBrush.Dispose();

                Brush headerTextBrush = new SolidBrush(Color.Black);
                e.Graphics.DrawString(this.Name, ResourceLoader2.GetFont(FontStyle2.굴림9PTBOLD), headerTextBrush, 10, 10);
                headerTextBrush.Dispose();

                // Content
                Brush contentBrush = new SolidBrush(Color.White);
                e.Graphics.FillRectangle(contentBrush, new Rectangle(0, 30, rc.Width, rc.Height - 30));
                contentBrush.Dispose();

                // Footer
                e.Graphics.FillRectangle(ResourceLoader.GetBrush(BrushStyle.VIEW_FOOTER_CONTAINER), FooterContainerArea);
                e.Graphics.DrawImage(ResourceLoader.GetImage(ImageStyle.VIEW_FOOTER_TITLE), FooterContainerArea.X, FooterContainerArea.Y - 1, 84, 20);
                e.Graphics.DrawLine(ResourceLoader.GetPen(PenStyle.VIEW_FOOTER_LINE), FooterContainerArea.X, FooterContainerArea.Y - 1, FooterContainerArea.X + FooterContainerArea.Width, FooterContainerArea.Y - 1);

                if (string.IsNullOrEmpty(this.FooterText) == false)
                {
                    // Drawn at x 85, just right of the 84-pixel footer title image, and 16 pixels
                    // above the bottom edge.
                    e.Graphics.DrawString(this.FooterText, ResourceLoader.GetFont(Melralia.BravoVex.SuperBook.Tools.FontStyle.VIEW_FOOTER_TEXT), ResourceLoader.GetBrush(BrushStyle.VIEW_FOOTER_TEXT), 85, rc.Height - 16);
                }

                // Legends are laid out from right to left. The last one ends 12 pixels before the
                // right edge, and each earlier one ends 12 pixels before the one to its right.
                // Each takes its text width plus an 8-pixel gap plus a 14-pixel icon. Example:
                // width 1020 and a 50-pixel message give 1008 − 50 − 8 − 14 = 936, so the icon is
                // drawn at 936 and the text at 958, and the next legend ends at 924.
                if (legends.Count > 0)
                {
                    int leftX = 0;
                    for (int i = (legends.Count - 1); i > -1; i--)
                    {
                        Legend legend = legends[i];

                        if (i == (legends.Count - 1))
                        {
                            legend.X = rc.Width - 12;
                        }
                        else
                        {
                            legend.X = leftX - 12;
                        }
                        legend.Y = rc.Height - 16;

                        SizeF stringSize = e.Graphics.MeasureString(legend.Message, ResourceLoader.GetFont(Melralia.BravoVex.SuperBook.Tools.FontStyle.VIEW_FOOTER_TEXT));

                        legend.X = legend.X - (int)stringSize.Width;
                        legend.X = legend.X - 8;
                        legend.X = legend.X - 14;

                        leftX = legend.X;

                        // The legend color value plus 1000 selects the ImageStyle used for the
                        // 14x10 icon, so the two enums have to stay aligned on that offset.
                        ImageStyle imageStyle = (ImageStyle)((int)legend.Color + 1000);
                        e.Graphics.DrawImage(ResourceLoader.GetImage(imageStyle), legend.X, legend.Y, 14, 10);
                        e.Graphics.DrawString(legend.Message, ResourceLoader.GetFont(Melralia.BravoVex.SuperBook.Tools.FontStyle.VIEW_FOOTER_TEXT), ResourceLoader.GetBrush(BrushStyle.VIEW_FOOTER_TEXT), (float)(legend.X + 14 + 8),(float)legend.Y);
                    }
                }


                // Designer-only guides: a border inset 10 pixels from the sides and running from y
                // 40 to 30 pixels above the bottom, dashed lines every 20 pixels inside it, and a
                // size readout. With 1020x631 the design area is 1000x561.
                if (this.DesignMode)
                {
                    Pen borderPen = new Pen(Color.Blue);
                    SolidBrush textBrush = new SolidBrush(Color.Blue);
                    Rectangle brdRect = new Rectangle(10, 40, rc.Width - 20, rc.Height - 70);
                    System.Drawing.Font textFont = new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular);

                    Brush lineBrush = new SolidBrush(Color.SkyBlue);
                    Pen guideLinePen = new Pen(lineBrush, 1);
                    guideLinePen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawRectangle(borderPen, brdRect);

                    // Draw Grid
                    System.Drawing.Point startPoint = brdRect.Location;
                    // The first line on each axis is skipped because it would coincide with the
                    // border rectangle.
                    for (int x = startPoint.X; x < startPoint.X + brdRect.Width; x += 20)
                    {
                        if (x == startPoint.X)
                        {
                            continue;
                        }

                        e.Graphics.DrawLine(guideLinePen, x, startPoint.Y, x, (startPoint.Y + brdRect.Height));
                    }

                    for (int y = startPoint.Y; y < startPoint.Y + brdRect.Height; y += 20)
                    {
                        if (y == startPoint.Y)
                        {
                            continue;
                        }

                        e.Graphics.DrawLine(guideLinePen, startPoint.X, y, startPoint.X + brdRect.Width, y);
                    }

                    // 표시 문자열
                    e.Graphics.DrawString("Super Book Design Area", textFont, textBrush, 20f, 45f);
                    e.Graphics.DrawString("    - [윈도우영역]  / Width : " + ClientRectangle.Width + " px , Height : " + ClientRectangle.Height + " px", textFont, textBrush, 20f, 65f);
                    e.Graphics.DrawString("    - [디자인영역]  / Width : " + brdRect.Width + " px , Height : " + brdRect.Height + " px", textFont, textBrush, 20f, 85f);

                    Rectangle borderRect = rc;
                    borderRect.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(borderPen, borderRect);

                    borderPen.Dispose();
                    textBrush.Dispose();
                    textFont.Dispose();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Lets other code, such as a toolbar, raise the same event that the function keys raise;
        /// it does nothing when there are no subscribers.
        /// </summary>
        public void RaiseToolbarEvent(ToolbarType toolbar)
        {
            if (OnToolbarClick != null)
            {
                OnToolbarClick(this, new ToolbarEventArgs(toolbar));
            }
        }

        /// <summary>
        /// F5, F12, F9, F2 and F6 map to the ToolbarTypes 삭제, 조회, 인쇄, 코드도움 and 조건검색, and only when
        /// there is a subscriber. When the gather button is shown and enabled, F11 toggles the
        /// strip, and the first enabled, visible function in an enabled, visible group whose
        /// Shortcut matches the key is executed. That match returns early, so base.OnKeyDown is
        /// skipped.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5 && OnToolbarClick != null)
            {
                OnToolbarClick(this, new ToolbarEventArgs(ToolbarType.삭제));
            }
            else if (e.KeyData == Keys.F12 && OnToolbarClick != null)
            {
                OnToolbarClick(this, new ToolbarEventArgs(ToolbarType.조회));
            }
            else if (e.KeyData == Keys.F9 && OnToolbarClick != null)
            {
                OnToolbarClick(this, new ToolbarEventArgs(ToolbarType.인쇄));
            }
            else if (e.KeyData == Keys.F2 && OnToolbarClick != null)
            {
                OnToolbarClick(this, new ToolbarEventArgs(ToolbarType.코드도움));
            }
            else if (e.KeyData == Keys.F6 && OnToolbarClick != null)
            {
                OnToolbarClick(this, new ToolbarEventArgs(ToolbarType.조건검색));
            }

            if (this.AllowFunctionGather && this.funtionGatherButton.Enabled)
            {
                if (e.KeyData == Keys.F11)
                {
                    this.funtionGatherButton_Click(this.funtionGatherButton, new EventArgs());
                }

                if (this.functionGroups != null)
                foreach (KeyValuePair<string, FunctionGroup> keyValue in this.functionGroups)
                {
                    if (keyValue.Value.Enable && keyValue.Value.Visible)
                    {
                        foreach (Function info in keyValue.Value.Functions)
                        {
                            if (info.Enable && info.Visible && info.Shortcut == (e.Modifiers | e.KeyData))
                            {
                                info.Execute();
                                return;
                            }
                        }
                    }
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Focus tracking is wired before the base load runs, so only controls that exist at this
        /// point report to LastFocusControl.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.FocusEvent(this.Controls);
            base.OnLoad(e);
        }

        public virtual bool OnCallCreateReport(params object[] parameters)
        {
            return true;
        }

        /// <summary>
        /// Recurses through nested containers so that controls inside panels and grids also update
        /// LastFocusControl.
        /// </summary>
        private void FocusEvent(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                ctrl.GotFocus += new EventHandler(control_GotFocus);
                if (ctrl.Controls != null && ctrl.Controls.Count > 0)
                {
                    this.FocusEvent(ctrl.Controls);
                }
            }
        }

        /// <summary>
        /// The gather button and menu strip are excluded, so opening the strip does not replace the
        /// working control that focus should return to.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {
            if (sender is Views.FuntionGatherButton)
            {
                return;
            }
            else if (sender is Views.FuntionGatherMenuStrip)
            {
                return;
            }

            this.LastFocusControl = (Control)sender;
        }

        /// <summary>
        /// Most recently focused working control, or null before any child has taken focus; it is
        /// restored on OnEnter, OnGotFocus and when the strip closes.
        /// </summary>
        Control LastFocusControl;

        protected override void OnEnter(EventArgs e)
        {
            if (this.LastFocusControl != null)
            {
                this.LastFocusControl.Focus();
            }
            base.OnEnter(e);
        }

        /// <summary>
        /// 컨텍스트메뉴를 표시합니다.
        /// </summary>
        public bool ShowContextMenu(Point point, IContextMenu context, Control actionControl)
        {
            DzSbContextMenuStrip menu = new DzSbContextMenuStrip();
            menu.Items.Add(new ToolStripSeparator());

            if (context != null)
            {
                int itemCount = context.GetItemCount();
                if (itemCount > 0)
                {
                    DzSbToolStripMenuItem[] items = new DzSbToolStripMenuItem[itemCount];
                    for (int i = 0; i < itemCount; i++)
                    {
                        items[i] = new DzSbToolStripMenuItem();
                    }
                    context.SetMenuItem(menu, items);
                }
            }

            if (this.OnSetContextMenu(menu, actionControl))
            {
                if (menu.Items.Count > 0 && menu.Items[0] is ToolStripSeparator)
                {
                    menu.Items.RemoveAt(0);
                }

                if (menu.Items.Count > 0 && menu.Items[menu.Items.Count - 1] is ToolStripSeparator)
                {
                    menu.Items.RemoveAt(menu.Items.Count - 1);
                }
                if (menu.Items.Count > 0)
                {
                    menu.Show(this, point.X, point.Y);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Passes everything straight through in design mode. A right-button-down on the form
        /// itself opens a menu for the form. A right-button-down reported by a child through
        /// WM_PARENTNOTIFY is traced down to the deepest control under the cursor.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (base.DesignMode == true)
            {
                base.WndProc(ref m);
                return;
            }
            else if (m.Msg == Win32Macro.WM_RBUTTONDOWN)      // Open context menu
            {
                Point p = new Point();
                // The low and high words of lParam hold the client x and y of the click.
                p.X = Win32Macro.LOWORD((int)m.LParam);
                p.Y = Win32Macro.HIWORD((int)m.LParam);
                this.ShowContextMenu(p, null, this);
            }
            else if (m.Msg == Win32Macro.WM_PARENTNOTIFY && (int)m.WParam == Win32Macro.WM_RBUTTONDOWN)
            {
                Point p = new Point();
                Point p2 = new Point();
                p.X = Win32Macro.LOWORD((int)m.LParam);
                p.Y = Win32Macro.HIWORD((int)m.LParam);
                p2 = p;

                // Descends one level at a time, converting the point from the parent's client
                // coordinates to the child's. The descent stops at an SbFlexGrid or when no deeper
                // visible child exists, and originCtrl is left on the last control found.
                Control childCtrl = this.GetChildAtPoint(p, GetChildAtPointSkip.Invisible);
                if (childCtrl == null)
                {
                    base.WndProc(ref m);
                    return;
                }
                Control originCtrl = childCtrl;

                while (childCtrl != null)
                {
                    if (childCtrl.GetType() == typeof(SbFlexGrid))
                    {
                        break;
                    }

                    p = childCtrl.Parent.PointToScreen(p);
                    p = childCtrl.PointToClient(p);
                    childCtrl = childCtrl.GetChildAtPoint(p, GetChildAtPointSkip.Invisible);

                    if (childCtrl != null)
                    {
                        originCtrl = childCtrl;
                    }
                }

                // A disabled control still gets a menu from OnSetContextMenu, but its own
                // IContextMenu items are left out.
                IContextMenu context = originCtrl as IContextMenu;
                if (!originCtrl.Enabled)
                {
                    context = null;
                }

                // p2 keeps the original form-client point, because p has been moved into the
                // target control's coordinates. A result of 1 marks the click as handled before
                // the base WndProc still runs.
                if (this.ShowContextMenu(p2, context, originCtrl))
                {
                    m.Result = (IntPtr)1;
                }
            }

            base.WndProc(ref m);
        }


        /// <summary>
        /// Footer Area에 범례 하나 삭제
        /// </summary>
        /// <param name="legendColor">범례를 지정합니다.</param>
        public void RemoveLegendAt(LegendColor legendColor)
        {
            Legend selectedLegend = null;
            if (legends != null)
            {
                foreach (Legend legend in this.legends)
                {
                    if (legend.Color == legendColor)
                    {
                        selectedLegend = legend;
                    }
                }

                if (selectedLegend != null)
                {
                    this.legends.Remove(selectedLegend);
                }
            }

            this.Invalidate(FooterContainerArea);
        }

        /// <summary>
        /// Footer Area에 범례 전부삭제
        /// </summary>
        public void RemoveLegendAll()
        {
            if (legends != null)
            {
                this.legends.Clear();
            }

            this.Invalidate(FooterContainerArea);
        }

        /// <summary>
        /// Footer Area에 범례 추가
        /// </summary>
        /// <param name="legendColor">범례 색상</param>
        /// <param name="message">범례 메시지</param>
        public void AddLegend(LegendColor legendColor, string message)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(message))
                msg = "미정의";
            else
                msg = message;

            this.legends.Add(new Legend(legendColor, msg));
        }
    }
}

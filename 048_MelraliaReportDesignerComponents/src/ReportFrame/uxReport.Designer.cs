namespace Melralia.ReportDesigner.Components.ReportFrame 
{
    partial class uxReport 
    {
        private void InitializeComponent() 
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxReport));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuEditScript = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuGoUp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuGoDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuAddBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDataHeaderBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuGroupBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDummyHeader = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDummyFooterBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDataFooter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuAlign = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuRight = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuTop = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuMiddle = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuAlignInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuLeftInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuCenterInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuRightInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuTopInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuMiddleInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuBottomInBand = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuSameSize = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuSameWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuSameHeight = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuSameGap = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuSameGapWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuSameGapHeight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuZOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuFirst = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuFront = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuBack = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuLast = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuGroupNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuGroupHor = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuGroupVer = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuGroupClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuRectStyle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuAddCell = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuAddLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuAddRight = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuAddUp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuAddDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuRemoveCell = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuRemoveCol = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuRemoveRow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuMergeCell = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDivideCell = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuChangeCell = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuChangeCellData = new System.Windows.Forms.ToolStripMenuItem();
			this.차트ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.연결테이블ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.요약ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.요약합계ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.SetRelateTableTSMI = new System.Windows.Forms.ToolStripMenuItem();
			this.ReleaseRelateTableTSMI = new System.Windows.Forms.ToolStripMenuItem();
			this.크로스탭마법서ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.타이틀라벨값라벨ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.동적테이블로변환ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuShowProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuEditScript,
            this.toolStripSeparator1,
            this.ToolStripMenuDelete,
            this.ToolStripMenuCut,
            this.ToolStripMenuCopy,
            this.ToolStripMenuPaste,
            this.toolStripSeparator2,
            this.ToolStripMenuGoUp,
            this.ToolStripMenuGoDown,
            this.toolStripSeparator3,
            this.ToolStripMenuAddBand,
            this.toolStripSeparator4,
            this.ToolStripMenuAlign,
            this.ToolStripMenuAlignInBand,
            this.toolStripSeparator8,
            this.ToolStripMenuSameSize,
            this.ToolStripMenuSameGap,
            this.toolStripSeparator9,
            this.ToolStripMenuZOrder,
            this.toolStripSeparator10,
            this.ToolStripMenuGroup,
            this.toolStripSeparator11,
            this.ToolStripMenuRectStyle,
            this.toolStripSeparator5,
            this.ToolStripMenuAddCell,
            this.toolStripSeparator6,
            this.ToolStripMenuRemoveCell,
            this.toolStripSeparator7,
            this.ToolStripMenuMergeCell,
            this.ToolStripMenuDivideCell,
            this.ToolStripMenuChangeCell,
            this.ToolStripMenuChangeCellData,
            this.차트ToolStripMenuItem,
            this.연결테이블ToolStripMenuItem,
            this.크로스탭마법서ToolStripMenuItem,
            this.타이틀라벨값라벨ToolStripMenuItem,
            this.동적테이블로변환ToolStripMenuItem,
            this.toolStripSeparator13,
            this.toolStripMenuShowProperty});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// ToolStripMenuEditScript
			// 
			this.ToolStripMenuEditScript.Name = "ToolStripMenuEditScript";
			resources.ApplyResources(this.ToolStripMenuEditScript, "ToolStripMenuEditScript");
			this.ToolStripMenuEditScript.Tag = ((object)(ContextMenuTypes.CanEditScript));
			this.ToolStripMenuEditScript.Click += new System.EventHandler(this.ToolStripMenuEditScript_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Tag = ((object)(ContextMenuTypes.CanCutPaste));
			// 
			// ToolStripMenuDelete
			// 
			this.ToolStripMenuDelete.Name = "ToolStripMenuDelete";
			resources.ApplyResources(this.ToolStripMenuDelete, "ToolStripMenuDelete");
			this.ToolStripMenuDelete.Tag = ((object)(ContextMenuTypes.CanCutPaste));
			this.ToolStripMenuDelete.Click += new System.EventHandler(this.ToolStripMenuDelete_Click);
			// 
			// ToolStripMenuCut
			// 
			this.ToolStripMenuCut.Name = "ToolStripMenuCut";
			resources.ApplyResources(this.ToolStripMenuCut, "ToolStripMenuCut");
			this.ToolStripMenuCut.Tag = ((object)(ContextMenuTypes.CanCutPaste));
			this.ToolStripMenuCut.Click += new System.EventHandler(this.ToolStripMenuCut_Click);
			// 
			// ToolStripMenuCopy
			// 
			this.ToolStripMenuCopy.Name = "ToolStripMenuCopy";
			resources.ApplyResources(this.ToolStripMenuCopy, "ToolStripMenuCopy");
			this.ToolStripMenuCopy.Tag = ((object)(ContextMenuTypes.CanCutPaste));
			this.ToolStripMenuCopy.Click += new System.EventHandler(this.ToolStripMenuCopy_Click);
			// 
			// ToolStripMenuPaste
			// 
			this.ToolStripMenuPaste.Name = "ToolStripMenuPaste";
			resources.ApplyResources(this.ToolStripMenuPaste, "ToolStripMenuPaste");
			this.ToolStripMenuPaste.Tag = ((object)(ContextMenuTypes.CanCutPaste));
			this.ToolStripMenuPaste.Click += new System.EventHandler(this.ToolStripMenuPaste_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Tag = ((object)(ContextMenuTypes.CanEditBandYOrder));
			// 
			// ToolStripMenuGoUp
			// 
			this.ToolStripMenuGoUp.Name = "ToolStripMenuGoUp";
			resources.ApplyResources(this.ToolStripMenuGoUp, "ToolStripMenuGoUp");
			this.ToolStripMenuGoUp.Tag = ((object)(ContextMenuTypes.CanEditBandYOrder));
			this.ToolStripMenuGoUp.Click += new System.EventHandler(this.ToolStripMenuGoUp_Click);
			// 
			// ToolStripMenuGoDown
			// 
			this.ToolStripMenuGoDown.Name = "ToolStripMenuGoDown";
			resources.ApplyResources(this.ToolStripMenuGoDown, "ToolStripMenuGoDown");
			this.ToolStripMenuGoDown.Tag = ((object)(ContextMenuTypes.CanEditBandYOrder));
			this.ToolStripMenuGoDown.Click += new System.EventHandler(this.ToolStripMenuGoDown_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Tag = ((object)(ContextMenuTypes.CanAddSubBand));
			// 
			// ToolStripMenuAddBand
			// 
			this.ToolStripMenuAddBand.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuDataHeaderBand,
            this.ToolStripMenuGroupBand,
            this.ToolStripMenuDummyHeader,
            this.ToolStripMenuDummyFooterBand,
            this.ToolStripMenuDataFooter});
			this.ToolStripMenuAddBand.Name = "ToolStripMenuAddBand";
			resources.ApplyResources(this.ToolStripMenuAddBand, "ToolStripMenuAddBand");
			this.ToolStripMenuAddBand.Tag = ((object)(ContextMenuTypes.CanAddSubBand));
			this.ToolStripMenuAddBand.DropDownOpening += new System.EventHandler(this.ToolStripMenuAddBand_DropDownOpening);
			// 
			// ToolStripMenuDataHeaderBand
			// 
			this.ToolStripMenuDataHeaderBand.Name = "ToolStripMenuDataHeaderBand";
			resources.ApplyResources(this.ToolStripMenuDataHeaderBand, "ToolStripMenuDataHeaderBand");
			this.ToolStripMenuDataHeaderBand.Tag = ((object)(ContextMenuTypes.CanAddDataSub));
			this.ToolStripMenuDataHeaderBand.Click += new System.EventHandler(this.ToolStripMenuDataHeaderBand_Click);
			// 
			// ToolStripMenuGroupBand
			// 
			this.ToolStripMenuGroupBand.Name = "ToolStripMenuGroupBand";
			resources.ApplyResources(this.ToolStripMenuGroupBand, "ToolStripMenuGroupBand");
			this.ToolStripMenuGroupBand.Tag = ((object)(ContextMenuTypes.CanAddDataSub));
			this.ToolStripMenuGroupBand.Click += new System.EventHandler(this.ToolStripMenuGroupBand_Click);
			// 
			// ToolStripMenuDummyHeader
			// 
			this.ToolStripMenuDummyHeader.Name = "ToolStripMenuDummyHeader";
			resources.ApplyResources(this.ToolStripMenuDummyHeader, "ToolStripMenuDummyHeader");
			this.ToolStripMenuDummyHeader.Tag = ((object)(ContextMenuTypes.CanAddSubBand));
			this.ToolStripMenuDummyHeader.Click += new System.EventHandler(this.ToolStripMenuDummyHeader_Click);
			// 
			// ToolStripMenuDummyFooterBand
			// 
			this.ToolStripMenuDummyFooterBand.Name = "ToolStripMenuDummyFooterBand";
			resources.ApplyResources(this.ToolStripMenuDummyFooterBand, "ToolStripMenuDummyFooterBand");
			this.ToolStripMenuDummyFooterBand.Tag = ((object)(ContextMenuTypes.CanAddSubBand));
			this.ToolStripMenuDummyFooterBand.Click += new System.EventHandler(this.ToolStripMenuDummyFooterBand_Click);
			// 
			// ToolStripMenuDataFooter
			// 
			this.ToolStripMenuDataFooter.Name = "ToolStripMenuDataFooter";
			resources.ApplyResources(this.ToolStripMenuDataFooter, "ToolStripMenuDataFooter");
			this.ToolStripMenuDataFooter.Tag = ((object)(ContextMenuTypes.CanAddDataSub));
			this.ToolStripMenuDataFooter.Click += new System.EventHandler(this.ToolStripMenuDataFooter_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Tag = ((object)(ContextMenuTypes.CanAlign));
			// 
			// ToolStripMenuAlign
			// 
			this.ToolStripMenuAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuLeft,
            this.ToolStripMenuCenter,
            this.ToolStripMenuRight,
            this.ToolStripMenuTop,
            this.ToolStripMenuMiddle,
            this.ToolStripMenuBottom});
			this.ToolStripMenuAlign.Name = "ToolStripMenuAlign";
			resources.ApplyResources(this.ToolStripMenuAlign, "ToolStripMenuAlign");
			this.ToolStripMenuAlign.Tag = ((object)(ContextMenuTypes.CanAlign));
			// 
			// ToolStripMenuLeft
			// 
			this.ToolStripMenuLeft.Name = "ToolStripMenuLeft";
			resources.ApplyResources(this.ToolStripMenuLeft, "ToolStripMenuLeft");
			this.ToolStripMenuLeft.Click += new System.EventHandler(this.ToolStripMenuLeft_Click);
			// 
			// ToolStripMenuCenter
			// 
			this.ToolStripMenuCenter.Name = "ToolStripMenuCenter";
			resources.ApplyResources(this.ToolStripMenuCenter, "ToolStripMenuCenter");
			this.ToolStripMenuCenter.Click += new System.EventHandler(this.ToolStripMenuCenter_Click);
			// 
			// ToolStripMenuRight
			// 
			this.ToolStripMenuRight.Name = "ToolStripMenuRight";
			resources.ApplyResources(this.ToolStripMenuRight, "ToolStripMenuRight");
			this.ToolStripMenuRight.Click += new System.EventHandler(this.ToolStripMenuRight_Click);
			// 
			// ToolStripMenuTop
			// 
			this.ToolStripMenuTop.Name = "ToolStripMenuTop";
			resources.ApplyResources(this.ToolStripMenuTop, "ToolStripMenuTop");
			this.ToolStripMenuTop.Click += new System.EventHandler(this.ToolStripMenuTop_Click);
			// 
			// ToolStripMenuMiddle
			// 
			this.ToolStripMenuMiddle.Name = "ToolStripMenuMiddle";
			resources.ApplyResources(this.ToolStripMenuMiddle, "ToolStripMenuMiddle");
			this.ToolStripMenuMiddle.Click += new System.EventHandler(this.ToolStripMenuMiddle_Click);
			// 
			// ToolStripMenuBottom
			// 
			this.ToolStripMenuBottom.Name = "ToolStripMenuBottom";
			resources.ApplyResources(this.ToolStripMenuBottom, "ToolStripMenuBottom");
			this.ToolStripMenuBottom.Click += new System.EventHandler(this.ToolStripMenuBottom_Click);
			// 
			// ToolStripMenuAlignInBand
			// 
			this.ToolStripMenuAlignInBand.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuLeftInBand,
            this.ToolStripMenuCenterInBand,
            this.ToolStripMenuRightInBand,
            this.ToolStripMenuTopInBand,
            this.ToolStripMenuMiddleInBand,
            this.ToolStripMenuBottomInBand});
			this.ToolStripMenuAlignInBand.Name = "ToolStripMenuAlignInBand";
			resources.ApplyResources(this.ToolStripMenuAlignInBand, "ToolStripMenuAlignInBand");
			this.ToolStripMenuAlignInBand.Tag = ((object)(ContextMenuTypes.CanAlignInBand));
			// 
			// ToolStripMenuLeftInBand
			// 
			this.ToolStripMenuLeftInBand.Name = "ToolStripMenuLeftInBand";
			resources.ApplyResources(this.ToolStripMenuLeftInBand, "ToolStripMenuLeftInBand");
			this.ToolStripMenuLeftInBand.Click += new System.EventHandler(this.ToolStripMenuLeftInBand_Click);
			// 
			// ToolStripMenuCenterInBand
			// 
			this.ToolStripMenuCenterInBand.Name = "ToolStripMenuCenterInBand";
			resources.ApplyResources(this.ToolStripMenuCenterInBand, "ToolStripMenuCenterInBand");
			this.ToolStripMenuCenterInBand.Click += new System.EventHandler(this.ToolStripMenuCenterInBand_Click);
			// 
			// ToolStripMenuRightInBand
			// 
			this.ToolStripMenuRightInBand.Name = "ToolStripMenuRightInBand";
			resources.ApplyResources(this.ToolStripMenuRightInBand, "ToolStripMenuRightInBand");
			this.ToolStripMenuRightInBand.Click += new System.EventHandler(this.ToolStripMenuRightInBand_Click);
			// 
			// ToolStripMenuTopInBand
			// 
			this.ToolStripMenuTopInBand.Name = "ToolStripMenuTopInBand";
			resources.ApplyResources(this.ToolStripMenuTopInBand, "ToolStripMenuTopInBand");
			this.ToolStripMenuTopInBand.Click += new System.EventHandler(this.ToolStripMenuTopInBand_Click);
			// 
			// ToolStripMenuMiddleInBand
			// 
			this.ToolStripMenuMiddleInBand.Name = "ToolStripMenuMiddleInBand";
			resources.ApplyResources(this.ToolStripMenuMiddleInBand, "ToolStripMenuMiddleInBand");
			this.ToolStripMenuMiddleInBand.Click += new System.EventHandler(this.ToolStripMenuMiddleInBand_Click);
			// 
			// ToolStripMenuBottomInBand
			// 
			this.ToolStripMenuBottomInBand.Name = "ToolStripMenuBottomInBand";
			resources.ApplyResources(this.ToolStripMenuBottomInBand, "ToolStripMenuBottomInBand");
			this.ToolStripMenuBottomInBand.Click += new System.EventHandler(this.ToolStripMenuBottomInBand_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			this.toolStripSeparator8.Tag = ((object)(ContextMenuTypes.CanSameSize));
			// 
			// ToolStripMenuSameSize
			// 
			this.ToolStripMenuSameSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuSameWidth,
            this.ToolStripMenuSameHeight});
			this.ToolStripMenuSameSize.Name = "ToolStripMenuSameSize";
			resources.ApplyResources(this.ToolStripMenuSameSize, "ToolStripMenuSameSize");
			this.ToolStripMenuSameSize.Tag = ((object)(ContextMenuTypes.CanSameSize));
			// 
			// ToolStripMenuSameWidth
			// 
			this.ToolStripMenuSameWidth.Name = "ToolStripMenuSameWidth";
			resources.ApplyResources(this.ToolStripMenuSameWidth, "ToolStripMenuSameWidth");
			this.ToolStripMenuSameWidth.Click += new System.EventHandler(this.ToolStripMenuSameWidth_Click);
			// 
			// ToolStripMenuSameHeight
			// 
			this.ToolStripMenuSameHeight.Name = "ToolStripMenuSameHeight";
			resources.ApplyResources(this.ToolStripMenuSameHeight, "ToolStripMenuSameHeight");
			this.ToolStripMenuSameHeight.Click += new System.EventHandler(this.ToolStripMenuSameHeight_Click);
			// 
			// ToolStripMenuSameGap
			// 
			this.ToolStripMenuSameGap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuSameGapWidth,
            this.ToolStripMenuSameGapHeight});
			this.ToolStripMenuSameGap.Name = "ToolStripMenuSameGap";
			resources.ApplyResources(this.ToolStripMenuSameGap, "ToolStripMenuSameGap");
			this.ToolStripMenuSameGap.Tag = ((object)(ContextMenuTypes.CanSameGap));
			// 
			// ToolStripMenuSameGapWidth
			// 
			this.ToolStripMenuSameGapWidth.Name = "ToolStripMenuSameGapWidth";
			resources.ApplyResources(this.ToolStripMenuSameGapWidth, "ToolStripMenuSameGapWidth");
			this.ToolStripMenuSameGapWidth.Click += new System.EventHandler(this.ToolStripMenuSameGapWidth_Click);
			// 
			// ToolStripMenuSameGapHeight
			// 
			this.ToolStripMenuSameGapHeight.Name = "ToolStripMenuSameGapHeight";
			resources.ApplyResources(this.ToolStripMenuSameGapHeight, "ToolStripMenuSameGapHeight");
			this.ToolStripMenuSameGapHeight.Click += new System.EventHandler(this.ToolStripMenuSameGapHeight_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			this.toolStripSeparator9.Tag = ((object)(ContextMenuTypes.CanEditZorder));
			// 
			// ToolStripMenuZOrder
			// 
			this.ToolStripMenuZOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuFirst,
            this.ToolStripMenuFront,
            this.ToolStripMenuBack,
            this.ToolStripMenuLast});
			this.ToolStripMenuZOrder.Name = "ToolStripMenuZOrder";
			resources.ApplyResources(this.ToolStripMenuZOrder, "ToolStripMenuZOrder");
			this.ToolStripMenuZOrder.Tag = ((object)(ContextMenuTypes.CanEditZorder));
			// 
			// ToolStripMenuFirst
			// 
			this.ToolStripMenuFirst.Name = "ToolStripMenuFirst";
			resources.ApplyResources(this.ToolStripMenuFirst, "ToolStripMenuFirst");
			this.ToolStripMenuFirst.Click += new System.EventHandler(this.ToolStripMenuFirst_Click);
			// 
			// ToolStripMenuFront
			// 
			this.ToolStripMenuFront.Name = "ToolStripMenuFront";
			resources.ApplyResources(this.ToolStripMenuFront, "ToolStripMenuFront");
			this.ToolStripMenuFront.Click += new System.EventHandler(this.ToolStripMenuFront_Click);
			// 
			// ToolStripMenuBack
			// 
			this.ToolStripMenuBack.Name = "ToolStripMenuBack";
			resources.ApplyResources(this.ToolStripMenuBack, "ToolStripMenuBack");
			this.ToolStripMenuBack.Click += new System.EventHandler(this.ToolStripMenuBack_Click);
			// 
			// ToolStripMenuLast
			// 
			this.ToolStripMenuLast.Name = "ToolStripMenuLast";
			resources.ApplyResources(this.ToolStripMenuLast, "ToolStripMenuLast");
			this.ToolStripMenuLast.Click += new System.EventHandler(this.ToolStripMenuLast_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			this.toolStripSeparator10.Tag = ((object)(ContextMenuTypes.CanGroup));
			// 
			// ToolStripMenuGroup
			// 
			this.ToolStripMenuGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuGroupNormal,
            this.ToolStripMenuGroupHor,
            this.ToolStripMenuGroupVer,
            this.ToolStripMenuGroupClear});
			this.ToolStripMenuGroup.Name = "ToolStripMenuGroup";
			resources.ApplyResources(this.ToolStripMenuGroup, "ToolStripMenuGroup");
			this.ToolStripMenuGroup.Tag = ((object)(ContextMenuTypes.CanGroup));
			// 
			// ToolStripMenuGroupNormal
			// 
			this.ToolStripMenuGroupNormal.Name = "ToolStripMenuGroupNormal";
			resources.ApplyResources(this.ToolStripMenuGroupNormal, "ToolStripMenuGroupNormal");
			this.ToolStripMenuGroupNormal.Click += new System.EventHandler(this.ToolStripMenuGroupNormal_Click);
			// 
			// ToolStripMenuGroupHor
			// 
			this.ToolStripMenuGroupHor.Name = "ToolStripMenuGroupHor";
			resources.ApplyResources(this.ToolStripMenuGroupHor, "ToolStripMenuGroupHor");
			this.ToolStripMenuGroupHor.Click += new System.EventHandler(this.ToolStripMenuGroupHor_Click);
			// 
			// ToolStripMenuGroupVer
			// 
			this.ToolStripMenuGroupVer.Name = "ToolStripMenuGroupVer";
			resources.ApplyResources(this.ToolStripMenuGroupVer, "ToolStripMenuGroupVer");
			this.ToolStripMenuGroupVer.Click += new System.EventHandler(this.ToolStripMenuGroupVer_Click);
			// 
			// ToolStripMenuGroupClear
			// 
			this.ToolStripMenuGroupClear.Name = "ToolStripMenuGroupClear";
			resources.ApplyResources(this.ToolStripMenuGroupClear, "ToolStripMenuGroupClear");
			this.ToolStripMenuGroupClear.Click += new System.EventHandler(this.ToolStripMenuGroupClear_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			this.toolStripSeparator11.Tag = ((object)(ContextMenuTypes.CanRectStyle));
			// 
			// ToolStripMenuRectStyle
			// 
			this.ToolStripMenuRectStyle.Name = "ToolStripMenuRectStyle";
			resources.ApplyResources(this.ToolStripMenuRectStyle, "ToolStripMenuRectStyle");
			this.ToolStripMenuRectStyle.Tag = ((object)(ContextMenuTypes.CanRectStyle));
			this.ToolStripMenuRectStyle.Click += new System.EventHandler(this.ToolStripMenuRectStyle_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Tag = ((object)(ContextMenuTypes.CanEditCell));
			// 
			// ToolStripMenuAddCell
			// 
			this.ToolStripMenuAddCell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuAddLeft,
            this.ToolStripMenuAddRight,
            this.ToolStripMenuAddUp,
            this.ToolStripMenuAddDown});
			this.ToolStripMenuAddCell.Name = "ToolStripMenuAddCell";
			resources.ApplyResources(this.ToolStripMenuAddCell, "ToolStripMenuAddCell");
			this.ToolStripMenuAddCell.Tag = ((object)(ContextMenuTypes.CanEditCell));
			// 
			// ToolStripMenuAddLeft
			// 
			this.ToolStripMenuAddLeft.Name = "ToolStripMenuAddLeft";
			resources.ApplyResources(this.ToolStripMenuAddLeft, "ToolStripMenuAddLeft");
			this.ToolStripMenuAddLeft.Click += new System.EventHandler(this.ToolStripMenuAddLeft_Click);
			// 
			// ToolStripMenuAddRight
			// 
			this.ToolStripMenuAddRight.Name = "ToolStripMenuAddRight";
			resources.ApplyResources(this.ToolStripMenuAddRight, "ToolStripMenuAddRight");
			this.ToolStripMenuAddRight.Click += new System.EventHandler(this.ToolStripMenuAddRight_Click);
			// 
			// ToolStripMenuAddUp
			// 
			this.ToolStripMenuAddUp.Name = "ToolStripMenuAddUp";
			resources.ApplyResources(this.ToolStripMenuAddUp, "ToolStripMenuAddUp");
			this.ToolStripMenuAddUp.Click += new System.EventHandler(this.ToolStripMenuAddUp_Click);
			// 
			// ToolStripMenuAddDown
			// 
			this.ToolStripMenuAddDown.Name = "ToolStripMenuAddDown";
			resources.ApplyResources(this.ToolStripMenuAddDown, "ToolStripMenuAddDown");
			this.ToolStripMenuAddDown.Click += new System.EventHandler(this.ToolStripMenuAddDown_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Tag = ((object)(ContextMenuTypes.CanEditCell));
			// 
			// ToolStripMenuRemoveCell
			// 
			this.ToolStripMenuRemoveCell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuRemoveCol,
            this.ToolStripMenuRemoveRow});
			this.ToolStripMenuRemoveCell.Name = "ToolStripMenuRemoveCell";
			resources.ApplyResources(this.ToolStripMenuRemoveCell, "ToolStripMenuRemoveCell");
			this.ToolStripMenuRemoveCell.Tag = ((object)(ContextMenuTypes.CanEditCell));
			// 
			// ToolStripMenuRemoveCol
			// 
			this.ToolStripMenuRemoveCol.Name = "ToolStripMenuRemoveCol";
			resources.ApplyResources(this.ToolStripMenuRemoveCol, "ToolStripMenuRemoveCol");
			this.ToolStripMenuRemoveCol.Click += new System.EventHandler(this.ToolStripMenuRemoveCol_Click);
			// 
			// ToolStripMenuRemoveRow
			// 
			this.ToolStripMenuRemoveRow.Name = "ToolStripMenuRemoveRow";
			resources.ApplyResources(this.ToolStripMenuRemoveRow, "ToolStripMenuRemoveRow");
			this.ToolStripMenuRemoveRow.Click += new System.EventHandler(this.ToolStripMenuRemoveRow_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			this.toolStripSeparator7.Tag = ((object)(ContextMenuTypes.CanEditCell));
			// 
			// ToolStripMenuMergeCell
			// 
			this.ToolStripMenuMergeCell.Name = "ToolStripMenuMergeCell";
			resources.ApplyResources(this.ToolStripMenuMergeCell, "ToolStripMenuMergeCell");
			this.ToolStripMenuMergeCell.Tag = ((object)(ContextMenuTypes.CanEditCell));
			this.ToolStripMenuMergeCell.Click += new System.EventHandler(this.ToolStripMenuMergeCell_Click);
			// 
			// ToolStripMenuDivideCell
			// 
			this.ToolStripMenuDivideCell.Name = "ToolStripMenuDivideCell";
			resources.ApplyResources(this.ToolStripMenuDivideCell, "ToolStripMenuDivideCell");
			this.ToolStripMenuDivideCell.Tag = ((object)(ContextMenuTypes.CanEditCell));
			this.ToolStripMenuDivideCell.Click += new System.EventHandler(this.ToolStripMenuDivideCell_Click);
			// 
			// ToolStripMenuChangeCell
			// 
			this.ToolStripMenuChangeCell.Name = "ToolStripMenuChangeCell";
			resources.ApplyResources(this.ToolStripMenuChangeCell, "ToolStripMenuChangeCell");
			this.ToolStripMenuChangeCell.Tag = ((object)(ContextMenuTypes.CanEditCell));
			this.ToolStripMenuChangeCell.Click += new System.EventHandler(this.ToolStripMenuChangeCell_Click);
			// 
			// ToolStripMenuChangeCellData
			// 
			this.ToolStripMenuChangeCellData.Name = "ToolStripMenuChangeCellData";
			resources.ApplyResources(this.ToolStripMenuChangeCellData, "ToolStripMenuChangeCellData");
			this.ToolStripMenuChangeCellData.Tag = ((object)(ContextMenuTypes.CanEditCell));
			this.ToolStripMenuChangeCellData.Click += new System.EventHandler(this.ToolStripMenuChangeCellData_Click);
			// 
			// 차트ToolStripMenuItem
			// 
			this.차트ToolStripMenuItem.Name = "차트ToolStripMenuItem";
			resources.ApplyResources(this.차트ToolStripMenuItem, "차트ToolStripMenuItem");
			this.차트ToolStripMenuItem.Tag = ((object)(ContextMenuTypes.CanChart));
			this.차트ToolStripMenuItem.Click += new System.EventHandler(this.차트ToolStripMenuItem_Click);
			// 
			// 연결테이블ToolStripMenuItem
			// 
			this.연결테이블ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.요약ToolStripMenuItem,
            this.요약합계ToolStripMenuItem,
            this.toolStripSeparator12,
            this.SetRelateTableTSMI,
            this.ReleaseRelateTableTSMI});
			this.연결테이블ToolStripMenuItem.Name = "연결테이블ToolStripMenuItem";
			resources.ApplyResources(this.연결테이블ToolStripMenuItem, "연결테이블ToolStripMenuItem");
			this.연결테이블ToolStripMenuItem.Tag = ((object)(ContextMenuTypes.CanMakeRelateTable));
			// 
			// 요약ToolStripMenuItem
			// 
			this.요약ToolStripMenuItem.Name = "요약ToolStripMenuItem";
			resources.ApplyResources(this.요약ToolStripMenuItem, "요약ToolStripMenuItem");
			this.요약ToolStripMenuItem.Click += new System.EventHandler(this.요약ToolStripMenuItem_Click);
			// 
			// 요약합계ToolStripMenuItem
			// 
			this.요약합계ToolStripMenuItem.Name = "요약합계ToolStripMenuItem";
			resources.ApplyResources(this.요약합계ToolStripMenuItem, "요약합계ToolStripMenuItem");
			this.요약합계ToolStripMenuItem.Click += new System.EventHandler(this.요약합계ToolStripMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// SetRelateTableTSMI
			// 
			this.SetRelateTableTSMI.Name = "SetRelateTableTSMI";
			resources.ApplyResources(this.SetRelateTableTSMI, "SetRelateTableTSMI");
			this.SetRelateTableTSMI.Click += new System.EventHandler(this.SetRelateTableTSMI_Click);
			// 
			// ReleaseRelateTableTSMI
			// 
			this.ReleaseRelateTableTSMI.Name = "ReleaseRelateTableTSMI";
			resources.ApplyResources(this.ReleaseRelateTableTSMI, "ReleaseRelateTableTSMI");
			this.ReleaseRelateTableTSMI.Click += new System.EventHandler(this.ReleaseRelateTableTSMI_Click);
			// 
			// 크로스탭마법서ToolStripMenuItem
			// 
			this.크로스탭마법서ToolStripMenuItem.Name = "크로스탭마법서ToolStripMenuItem";
			resources.ApplyResources(this.크로스탭마법서ToolStripMenuItem, "크로스탭마법서ToolStripMenuItem");
			this.크로스탭마법서ToolStripMenuItem.Tag = ((object)(ContextMenuTypes.CanCrossTab));
			this.크로스탭마법서ToolStripMenuItem.Click += new System.EventHandler(this.크로스탭마법사ToolStripMenuItem_Click);
			// 
			// 타이틀라벨값라벨ToolStripMenuItem
			// 
			this.타이틀라벨값라벨ToolStripMenuItem.Name = "타이틀라벨값라벨ToolStripMenuItem";
			resources.ApplyResources(this.타이틀라벨값라벨ToolStripMenuItem, "타이틀라벨값라벨ToolStripMenuItem");
			this.타이틀라벨값라벨ToolStripMenuItem.Tag = ((object)(ContextMenuTypes.CanChangeTitletoValue));
			this.타이틀라벨값라벨ToolStripMenuItem.Click += new System.EventHandler(this.타이틀라벨값라벨ToolStripMenuItem_Click);
			// 
			// 동적테이블로변환ToolStripMenuItem
			// 
			this.동적테이블로변환ToolStripMenuItem.Name = "동적테이블로변환ToolStripMenuItem";
			resources.ApplyResources(this.동적테이블로변환ToolStripMenuItem, "동적테이블로변환ToolStripMenuItem");
			this.동적테이블로변환ToolStripMenuItem.Tag = ((object)(ContextMenuTypes.CanChangeFixedoDynamic));
			this.동적테이블로변환ToolStripMenuItem.Click += new System.EventHandler(this.동적테이블로변환ToolStripMenuItem_Click);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.CausesValidation = false;
			resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
			this.hScrollBar1.Name = "hScrollBar1";
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.CausesValidation = false;
			resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
			this.vScrollBar1.Name = "vScrollBar1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Name = "label1";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.vScrollBar1);
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.hScrollBar1);
			this.panel2.Name = "panel2";
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			this.toolStripSeparator13.Tag = ((object)(ContextMenuTypes.CanShowPorperty));
			// 
			// toolStripMenuShowProperty
			// 
			this.toolStripMenuShowProperty.Name = "toolStripMenuShowProperty";
			resources.ApplyResources(this.toolStripMenuShowProperty, "toolStripMenuShowProperty");
			this.toolStripMenuShowProperty.Tag = ((object)(ContextMenuTypes.CanShowPorperty));
			this.toolStripMenuShowProperty.Click += new System.EventHandler(this.toolStripMenuShowProperty_Click);
			// 
			// uxReport
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.DimGray;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			resources.ApplyResources(this, "$this");
			this.Name = "uxReport";
			this.DoubleClick += new System.EventHandler(this.uxReport_DoubleClick);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Report_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Report_MouseMove);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.uxReport_DragDrop);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Report_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Report_MouseUp);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.uxReport_DragEnter);
			this.SizeChanged += new System.EventHandler(this.uxReport_SizeChanged);
			this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.uxReport_ControlRemoved);
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}

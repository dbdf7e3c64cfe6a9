/*
 * Builds the grid's right-click menu. CreateContextMenuItem reads the owning SpFlexGrid's feature
 * flags and the workspace context, fills the caller's ToolStripMenuItem slots and appends them to
 * the ContextMenuStrip. Every entry gets a fixed Name, and its Click (or each child's) goes to the
 * grid's OnContextMenuClick, so the grid tells choices apart by name, or by Tag for check pens.
 * The memo builder calls GetIsActivate, which stores the row under the mouse in m_mouseRow, before
 * IsExistMemo reads that row, so the two must run in that order. GetMenuItemCount tells callers
 * how many slots are needed.
 */
#region USING

using System;

using System.Windows.Forms;
using System.Drawing;


#endregion

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// Owns no menu items itself: the caller supplies the strip and the item slots, and each call
    /// rebuilds entries from the grid's current state.
    /// </summary>
    internal class ContextMenuItemExt
    {
        #region 멤버변수

        /// <summary>
        /// The items array passed to CreateContextMenuItem must hold at least this many entries,
        /// because fixed slots 1 to 7 are indexed directly.
        /// </summary>
        internal const int DEFAULT_ITEM_COUNT = 8;
        /// <summary>
        /// Source of every flag, row and column read here; set once in the constructor and
        /// dereferenced without a null check by every builder.
        /// </summary>
        private SpFlexGrid m_grid = null;
        /// <summary>
        /// Nothing in this class changes it after initialization, so GetMenuItemCount returns
        /// either 0 or DEFAULT_ITEM_COUNT.
        /// </summary>
        private int m_menuItemCount = DEFAULT_ITEM_COUNT;
        /// <summary>
        /// Written by GetIsActivate and read later by IsExistMemo; it stays -1 until GetIsActivate
        /// passes its fixed-cell and node checks.
        /// </summary>
        private int m_mouseRow = -1;

        #endregion

        #region 생성자

        /// <summary>
        /// Only keeps the grid; nothing is built until CreateContextMenuItem is called.
        /// </summary>
        public ContextMenuItemExt(SpFlexGrid grid)
        {
            this.m_grid = grid;
        }

        #endregion

        #region 메뉴 아이템 카운트를 리턴한다.

        public int GetMenuItemCount()
        {
            // Zero when the context menu is turned off or the inner grid has no data source;
            // otherwise the full slot count, even though only some slots may be used.
            if (!this.m_grid.UseContextMenu || !this.m_grid.InnerGridControl.HasDataSource)
                return 0;
            else
                return this.m_menuItemCount;				 
        }

        #endregion

        #region 컨텍스트 메뉴 아이템 생성

        /// <summary>
        /// The ref parameters are never reassigned, only their contents change. Slot 0 is not
        /// touched; slots map 1 zoom, 2 data conversion, 3 memo, 4 frozen, 5 find, 6 link, 7 check
        /// pen. Entries are appended in call order, not slot order: data conversion, memo, frozen,
        /// find, zoom, link, check pen.
        /// </summary>
        public void CreateContextMenuItem(ref ContextMenuStrip menu, ref ToolStripMenuItem[] items, 
                                   Melralia.Interface.Business.IWorkspaceContext context)
        {
            bool bAcademy = false;
            // A null context, or a product code outside these four values, leaves bAcademy false
            // and keeps data conversion possible.
            if (null != context && (context.제품코드 == "16" || context.제품코드 == "64" || context.제품코드 == "32" || context.제품코드 == "128"))
                bAcademy = true;
            // Overrides the product-code check so export stays available, but also clears the
            // grid's CSV-total flag; that change stays on the grid after this call, so the CSV
            // child is left out now and on later builds.
            if (this.m_grid.UseContextMenuWithDataExportForAcademy)
            {
                bAcademy = false;
                this.m_grid.UseContextMenuWithCSVTotal = false;
            }

            if (!bAcademy && this.m_grid.UseContextMenuWithDataExport)
            {
                // With no context the module ID is empty, which is not one of the excluded IDs, so
                // the data conversion entry is still built.
                string ModuleID = null != context ? context.Business.ModuleID : string.Empty;
                
                // These four module IDs never get the data conversion entry, whatever the other
                // flags say.
                if (!(ModuleID == "FC" || ModuleID == "FR" || ModuleID == "SC" || ModuleID == "SR"))
                {
                    //  데이터 변환
                    CreateContextMenuItemData(menu, items[2]);
                }
            }

            //  메모 관련
            if (this.m_grid.UseContextMenuWithMemo)
                CreateContextMenuItemMemo(menu, items[3]);

            //  틀고정
            if (this.m_grid.UseContextMenuWithFrozen)
                this.CreateContextMenuItemFrozon(menu, items[4]);

            //  찾기
            if (this.m_grid.UseContextMenuWithFind)
                this.CreateContextMenuItemFind(menu, items[5]);

            //  셀 확대 보기
            this.CreateContextMenuItemZoom(menu, items[1]);

            //  조세법전
            if (this.m_grid.UseLink)
                this.CreateContextMenuItemLink(menu, items[6]);

            //  체크펜
            if (this.m_grid.UseCheckPen)
                this.CreateContextMenuItemCheckPen(menu, items[7]);
        }

        #endregion

        #region 컨텍스트 메뉴 아이템 생성 (테마)

        #region 1. 메뉴 아이템 - Theme

        private void CreateContextMenuItemTheme(ContextMenuStrip menu, ToolStripMenuItem parent)
        { 
        }

        #endregion

        #endregion 

        #region 컨텍스트 메뉴 아이템 생성 (체크펜)

        #region 2. 메뉴 아이템 - 체크펜

        private void CreateContextMenuItemCheckPen(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            // Uses the grid's current Row (the cursor), not the row under the mouse as the memo
            // menu does; node rows get no check-pen menu at all.
            if (null == this.m_grid.Rows[this.m_grid.Row] ||
                this.m_grid.Rows[this.m_grid.Row].IsNode)
                return;
            
            // 부모 생성..
            parent.Name = "mnuCheckPen";
            parent.Text = "체크펜";            
            parent.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_12;
            menu.Items.Add(parent);

            SpCheckPens pens = this.m_grid.GetCheckPens();
            if (null != pens)
            {
                SpCheckPenInfo pen = null;
                SpToolStripMenuItemExt item = null;
                // The current row's color picks which pen looks checked: with pens red and blue
                // and the row colored blue, red shows its UnCheckedImage and blue its
                // CheckedImage. A pen without the matching image shows none.
                Color curColor = this.m_grid.GetCheckPenColor(this.m_grid.Row);
                // Names use the index into pens, so a null entry leaves a gap: with pen 1 null the
                // items are mnuCheckPen_0 and mnuCheckPen_2.
                for (int i = 0; i < pens.Count; i++)
                {
                    pen = pens[i];
                    if (null != pen)
                    {
                        item = new SpToolStripMenuItemExt();
                        item.Name = string.Format("mnuCheckPen_{0}", i);
                        item.Text = pen.Text;
                        item.BackColor = System.Drawing.Color.White;
                        item.TextAlign = ContentAlignment.BottomLeft;

                        if (pen.Color == curColor)
                        {
                            if (null != pen.CheckedImage)
                                item.Image = pen.CheckedImage;
                        }
                        else
                        {
                            if (null != pen.UnCheckedImage)
                                item.Image = pen.UnCheckedImage;
                        }

                        // 메뉴 클릭시 넘기는 Image의 Tag로 처리.
                        item.Tag = pen;

                        // 이벤트 연결..
                        item.Click += new EventHandler(this.m_grid.OnContextMenuClick);
                        // All children share the grid's handler; the clicked pen can be recovered
                        // from the item's Tag.
                        parent.DropDown.Items.Add(item);                        
                    }
                }    
            }
        }

        #endregion

        #endregion

        #region 컨텍스트 메뉴 아이템 생성 (조세법전)

        #region 3. 메뉴 아이템 - 조세법전

        private void CreateContextMenuItemLink(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            // 부모 생성..
            parent.Name = "mnuLink";
            parent.Text = "조세법전 조회";
            // Single entry with no submenu, present only when the grid's UseLink is set.
            parent.Click += new EventHandler(this.m_grid.OnContextMenuClick);
            menu.Items.Add(parent);
        }

        #endregion

        #endregion


        #region 컨텍스트 메뉴 아이템 생성 (줌)

        #region 4. 메뉴 아이템 - Zoom

        /// <summary>
        /// Zoom has no enabling flag, so every call to CreateContextMenuItem adds this entry.
        /// </summary>
        private void CreateContextMenuItemZoom(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            // 부모 생성..
            parent.Name = "mnuZoom";
            parent.Text = "셀 확대 보기";
            parent.Click += new EventHandler(this.m_grid.OnContextMenuClick);
            menu.Items.Add(parent);
        }

        private void CreateContextMenuItemSort(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
        }

        #endregion



        #endregion

        #region 컨텍스트 메뉴 아이템 생성 (메모)

        #region 7. 메뉴 아이템 - 메모

        /// <summary>
        /// True only when the mouse is over a non-fixed cell of a non-node row and the grid has at
        /// least one note column. The fixed checks run first so Rows[MouseRow] is indexed only for
        /// a row past the fixed ones.
        /// </summary>
        private bool GetIsActivate()
        {
            if (this.m_grid.MouseCol < this.m_grid.Cols.Fixed
                || this.m_grid.MouseRow < this.m_grid.Rows.Fixed)
                return false;
            else if (this.m_grid.Rows[this.m_grid.MouseRow].IsNode)
                return false;
            else
            {
                // Stored before the column scan, so m_mouseRow is updated even when no note column
                // exists and the method returns false.
                this.m_mouseRow = this.m_grid.MouseRow;

                for (int i = 0; i < this.m_grid.Cols.Count; i++)
                {
                    if (this.m_grid.Cols[i].IsNoteCol)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Reports whether the row saved in m_mouseRow already holds memo text; null, DBNull and
        /// whitespace-only text all count as no memo.
        /// </summary>
        private bool IsExistMemo()
        {
            try
            {
                if (!this.m_grid.Rows[this.m_mouseRow].IsNode)
                {
                    int sourceCol = -1;

                    for (int i = 0; i < this.m_grid.Cols.Count; i++)
                    {
                        if (this.m_grid.Cols[i].IsNoteCol)
                        {
                            sourceCol = i;
                            break;
                        }
                    }

                    // Only the first note column found is consulted; its NoteSourceCol names the
                    // field read from the bound data row. When reached after GetIsActivate
                    // returned true a note column exists, so sourceCol is set.
                    object val = this.m_grid.GetDataRow(this.m_mouseRow)[this.m_grid.Cols[sourceCol].NoteSourceCol];

                    if ((null != val)
                        && (DBNull.Value != val)
                        && (string.Empty != val.ToString().Trim()))
                        return true;
                }
            }
            catch (ArgumentOutOfRangeException e1)
            {
                // Rebuilds the exception with the stored row and the grid's row count so an
                // out-of-range row can be traced; the original is kept as the inner exception.
                string message = string.Format("{0}\nm__mouseRow->{1}\nthis.m_grid.Rows.Count->{2}\n"
                                        , e1.Message
                                        , this.m_mouseRow
                                        , this.m_grid.Rows.Count);

                throw new ArgumentOutOfRangeException(message, e1);
            }
            catch (Exception e2)
            {
                throw e2;
            }

            return false;
        }

        private void CreateContextMenuItemMemo(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            // When this fails nothing is added, so slot 3 stays out of the menu.
            if (this.GetIsActivate())
            {
                // 부모 생성..
                parent.Name = "mnuMemo";
                parent.Text = "메모";

                parent.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_11;

                // The parent carries its own Click handler as well as its children's.
                parent.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                menu.Items.Add(parent);

                // 자식 생성..
                SpToolStripMenuItemExt item = null;
                // Exactly one branch below runs: no memo gives only mnuMemo_Add, an existing memo
                // gives mnuMemo_Mod and mnuMemo_Del.
                bool bExistMemo = IsExistMemo();

                // 생성
                if (!bExistMemo)
                {
                    item = new SpToolStripMenuItemExt();
                    item.Name = "mnuMemo_Add";
                    item.Text = "추가";
                    item.BackColor = Color.White;

                    item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.context_menu_add;


                    item.TextAlign = ContentAlignment.BottomLeft;
                    item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                    parent.DropDown.Items.Add(item);
                }

                // 수정, 삭제
                if (bExistMemo)
                {
                    item = new SpToolStripMenuItemExt();
                    item.Name = "mnuMemo_Mod";
                    item.Text = "편집";
                    item.BackColor = Color.White;

                    item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.context_memo_mod;

                    item.TextAlign = ContentAlignment.BottomLeft;
                    item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                    parent.DropDown.Items.Add(item);

                    item = new SpToolStripMenuItemExt();
                    item.Name = "mnuMemo_Del";
                    item.Text = "삭제";
                    item.BackColor = Color.White;

                    item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.context_memo_del;

                    item.TextAlign = ContentAlignment.BottomLeft;
                    item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                    parent.DropDown.Items.Add(item);
                }
            }
        }

        #endregion

        #endregion

        #region 컨텍스트 메뉴 아이템 생성 (틀고정)

        #region 8. 메뉴 아이템 - 틀고정

        private void CreateContextMenuItemFrozon(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            // 부모 생성..
            parent.Name = "mnuFrozon";
            parent.Text = "틀고정";
            menu.Items.Add(parent);
            parent.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_02;

            // 자식 생성..
            SpToolStripMenuItemExt item = null;

            item = new SpToolStripMenuItemExt();
            item.Name = "mnuFrozenCol";
            // The text flips with the grid's current frozen-column state while the name stays
            // mnuFrozenCol, so the name alone does not say whether freeze or release was shown.
            if (!this.m_grid.bFrozenCol)
                item.Text = "열고정";
            else
                item.Text = "열해제";
            item.BackColor = Color.White;
            item.TextAlign = ContentAlignment.BottomLeft;
            item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

            item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_08;

            parent.DropDown.Items.Add(item);

            item = new SpToolStripMenuItemExt();
            item.Name = "mnuFrozenRow";
            // Same scheme for rows: the text follows bFrozenRow and the name stays mnuFrozenRow.
            if (!this.m_grid.bFrozenRow)
                item.Text = "행고정";
            else
                item.Text = "행해제";
            item.BackColor = Color.White;
            item.TextAlign = ContentAlignment.BottomLeft;
            item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

            item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_09;

            parent.DropDown.Items.Add(item);
        }

        #endregion

        #endregion

        #region 컨텍스트 메뉴 아이템 생성 (찾기)

        #region 9. 메뉴 아이템 - 찾기

        private void CreateContextMenuItemFind(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            // 부모 생성..
            parent.Name = "mnuFind";
            // The shortcut in the text is only a label; no ShortcutKeys value is set on this item.
            parent.Text = "찾기(Ctrl+F)";

            parent.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_03;

            parent.Click += new EventHandler(this.m_grid.OnContextMenuClick);

            menu.Items.Add(parent);
        }



        #endregion

        #endregion


        #region 컨텍스트 메뉴 아이템 생성 (데이터 변환)
        #region 19.메뉴 아이템 - 데이터 변환

        /// <summary>
        /// Builds the data conversion submenu from up to four optional children, counting them in
        /// nCount. The parent is added first and removed again at the end if no child was enabled.
        /// </summary>
        private void CreateContextMenuItemData(ContextMenuStrip menu, ToolStripMenuItem parent)
        {
            ToolStripSeparator sepContext = null;
            SpToolStripMenuItemExt item = null;

            parent.Name = "mnuDataConvert";
            parent.Text = "데이터변환";

            parent.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_01;

            parent.Click += new EventHandler(this.m_grid.OnContextMenuClick);

            menu.Items.Add(parent);

            int nCount = 0;

            if (this.m_grid.UseContextMenuWithExcelDisplay)
            {
                item = new SpToolStripMenuItemExt();
                item.Name = "mnuExcel_Display";
                item.Text = "엑셀변환";
                item.BackColor = Color.White;

                item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_06;

                item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                parent.DropDown.Items.Add(item);

                nCount += 1;
            }

            if (this.m_grid.UseContextMenuWithExcelTotal)
            {
                item = new SpToolStripMenuItemExt();
                item.Name = "mnuExcel_Total";
                item.Text = "엑셀변환(전체)";
                item.BackColor = Color.White;

                item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_06;

                item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                parent.DropDown.Items.Add(item);

                nCount += 1;
            }

            if (this.m_grid.UseContextMenuWithExcelUserDefine)
            {
                item = new SpToolStripMenuItemExt();
                item.Name = "mnuExcel_UserDefine";
                item.Text = "엑셀변환(사용자정의)";
                item.BackColor = Color.White;

                item.Image = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Resources.TooStripResx.rclick_icon_06;

                item.Click += new EventHandler(this.m_grid.OnContextMenuClick);

                parent.DropDown.Items.Add(item);

                nCount += 1;
            }

            // This flag may already have been cleared by CreateContextMenuItem. Unlike the Excel
            // children this one gets no image.
            if (this.m_grid.UseContextMenuWithCSVTotal)
            {
                item = new SpToolStripMenuItemExt();
                item.Name = "mnuCsv_Total";
                item.Text = "CSV변환(전체)";
                item.BackColor = Color.White;
                item.Click += new EventHandler(this.m_grid.OnContextMenuClick);
                parent.DropDown.Items.Add(item);
                nCount += 1;
            }

            // Example: all four flags false leaves nCount at 0, so the parent is taken back out of
            // the menu; its Click handler stays attached to the slot item.
            if (!(nCount > 0))
                menu.Items.Remove(parent);
        }
        #endregion
        #endregion
    }
}

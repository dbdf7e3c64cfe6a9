/*
 * Configures an SpFlexGridControlBase grid in a set order and binds data to it.
 * SetDefaultGridSetting and SetDefaultControlStyle give the base look. SetStart then clears and
 * sizes the grid, and the SetColStyle family, together with the button, code-help, note and option
 * setters, describes each column through SpGridColumn wrappers held in the shared columns
 * collection. SetEnd applies a layout mode and marks setup complete; the m_init flag that
 * SetColStyle checks is raised by SetStart and lowered by SetEnd. SetDataSource and AddDataSource
 * bind or merge a DataTable while its change events are detached, then reattach them, and
 * DataSource_Initialized forwards the table's Initialized event to DataSourceChange subscribers.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    #region Using..
	using System;
	using System.Data;
    using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Threading;
    using System.Reflection;

	using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Util;

    #endregion

	public partial class SpFlexGridControlBase : C1FlexGrid
	{
        #region PROTECTED METHODS

        /// <summary>
        /// <b><paramref name="control"/> 인스턴스의 
        /// Style 의 기본값을 설정합니다</b> 
        /// </summary>
        /// 스타일에 대한 접근은
        /// <seealso cref="C1.Win.C1FlexGrid.Util.BaseControls" />
        /// <seealso cref="Styles">Style</seealso>
        /// 을(를) 참고해주세요.
        /// <remarks>
        /// 공통 사용되는 기본 Style을 정의하고, 각각의 Grid에 따른 상세 Style은 각각의 OnLoad()에서 별도로 Override 및 추가됩니다.
        /// </remarks>
        /// <example>
        /// <code lang="CS">
        /// 
        /// BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
        /// 
        /// </code>
        /// </example>
        protected virtual void SetDefaultGridSetting()
        {            
            // SuspendLayout is paired with ResumeLayout at the end of the method, so the many
            // property changes below do not each trigger their own layout pass.
            SuspendLayout();
            this.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.ShowThemedHeaders = ShowThemedHeadersEnum.Rows;
            this.AutoResize = false;
            this.DragMode = DragModeEnum.Manual;
            this.DropMode = DropModeEnum.None;
            this.AllowFreezing = AllowFreezingEnum.None;
            this.AllowSorting = AllowSortingEnum.None;
            this.AllowResizing = AllowResizingEnum.Columns;
            this.AllowDragging = AllowDraggingEnum.None;
            this.AllowMerging = AllowMergingEnum.None;
            this.AutoGenerateColumns = false;
            this.KeyActionEnter = KeyActionEnum.None;
            this.KeyActionTab = KeyActionEnum.None;
            // Owner drawing is switched on here, so cell painting goes through the grid's
            // owner-draw path rather than plain default rendering.
            this.DrawMode = DrawModeEnum.OwnerDraw;
            this.ShowButtons = ShowButtonsEnum.Always;
            // Default, minimum and maximum row size are all DefaultRowHeight, so every row keeps
            // one fixed height; AllowResizing above already limits user resizing to columns.
            this.Rows.DefaultSize = DefaultRowHeight;
            this.Rows.MinSize = DefaultRowHeight;
            this.Rows.MaxSize = DefaultRowHeight;
            // Columns can never be made narrower than 2 pixels.
            this.Cols.MinSize = 2;
            this.ForeColor = SpGridColors.ForeColor;
            this.BackColor = SpGridColors.BackColor;
            this.Font = GridFonts.Default;
            this.Styles.Frozen.Font = GridFonts.Frozen;
            this.Styles.Fixed.TextAlign = TextAlignEnum.CenterCenter;
            this.Styles.Fixed.Trimming = StringTrimming.EllipsisCharacter;
            this.Styles.Fixed.WordWrap = true;
            this.Styles.Fixed.BackColor = SpGridColors.FixedBackColor;
            this.Styles.Fixed.ForeColor = SpGridColors.FixedForeColor;            
            this.Styles.Fixed.Border.Color = SpGridColors.FixedBorderColor;
            this.Styles.Fixed.Border.Style = BorderStyleEnum.Flat;
            this.Styles.Fixed.Border.Direction = BorderDirEnum.Both;
            this.Styles.Fixed.DefinedElements = StyleElementFlags.All;
            this.Styles.Fixed.Display = DisplayEnum.Overlay;
            this.Styles.Fixed.Font = GridFonts.Fixed;
            this.HighLight = HighLightEnum.Always;
            this.Styles.EmptyArea.BackColor = SpGridColors.EmptyAreaBackColor;
            this.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;            
            this.Styles.Normal.BackColor = SpGridColors.NormalBackColor;
            this.Styles.Normal.ForeColor = SpGridColors.NormalForeColor;
            this.Styles.Normal.Border.Color = SpGridColors.NormalBorderColor;
            this.Styles.Normal.Border.Style = BorderStyleEnum.Flat;
            this.Styles.Normal.Font = GridFonts.Normal;
            this.Styles.Normal.Display = DisplayEnum.TextOnly;
            this.Styles.Editor.BackColor = SpGridColors.EditorBackcolor;
            this.Styles.Editor.ForeColor = SpGridColors.EditorForeColor;
            this.Styles.Editor.Border.Color = SpGridColors.EditorBorderColor;
            this.Styles.Editor.Border.Direction = BorderDirEnum.Both;
            this.Styles.Editor.Border.Style = BorderStyleEnum.Flat;
            this.Styles.Editor.Font = GridFonts.Editor;
            // The two custom styles are kept in fields so Dispose can drop them. The "#,###"
            // format groups thousands: 1234567 shows as 1,234,567, and 0 shows as an empty string
            // because no digit position is mandatory.
            SubTotal_00 = this.Styles.Add("SubTotal_00");
            SubTotal_00.BackColor = SpGridColors.SubTotal00BackColor;
            SubTotal_00.ForeColor = SpGridColors.SubTotal00ForeColor;
            SubTotal_00.Format = "#,###";            
            SubTotal_01 = this.Styles.Add("SubTotal_01");
            SubTotal_01.BackColor = SpGridColors.SubTotal01BackColor;
            SubTotal_01.ForeColor = SpGridColors.SubTotal01ForeColor;
            SubTotal_01.Format = "#,###";
            // SubTotal_10 is only a local alias of the built-in Subtotal2 style, so these
            // assignments change that built-in style itself.
            CellStyle SubTotal_10 = this.Styles[CellStyleEnum.Subtotal2];
            SubTotal_10.BackColor = SpGridColors.SubTotal10BackColor;
            SubTotal_10.ForeColor = SpGridColors.SubTotal10ForeColor;            
            SubTotal_10.Border.Style = BorderStyleEnum.Raised;
            // The grid's checkbox and sort-direction glyphs are replaced with images from the
            // assembly's resources.
            Glyphs[GlyphEnum.Checked] = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties.Resources.chkbox2_click;
            Glyphs[GlyphEnum.Unchecked] = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties.Resources.chkbox2_normal;            
            Glyphs[GlyphEnum.Ascending] = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties.Resources.gridheader_up_16;
            Glyphs[GlyphEnum.Descending] = global::Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties.Resources.gridheader_down_16;
            ResumeLayout();
        }

        /// <summary>
        /// Component 내에서 등록된 자원을 해제합니다.
        /// </summary>
        protected override void Dispose(bool disposing) {

            // Owned objects are released only when disposing is true; base.Dispose runs in both
            // cases and comes last.
            if(disposing){
                if (findDlg != null) {
                    // The FormClosed handler is detached before the dialog is disposed, so the
                    // dialog keeps no delegate pointing back into this grid.
                    this.findDlg.FormClosed -= new FormClosedEventHandler(FindDlgClosed);
                    findDlg.Dispose();
                    findDlg = null;
                }
                
                if(m_cellNote != null){
                    // The note control's child controls are removed before the control itself is
                    // disposed.
                    m_cellNote.Controls.Clear();
                    m_cellNote.Dispose();
                    m_cellNote = null;
                }

                if(this.columns != null){
                    // Each SpGridColumn wrapper is disposed, then the collection reference is
                    // dropped; SetStart builds a fresh collection on the next setup.
                    for (int i = 0; i < this.columns.Count; i++)
                    {
                        this.columns[i].Dispose();
                    }
                    this.columns = null;
                }

                // Only the field references are cleared; the styles stay registered in the grid's
                // Styles collection.
                if(SubTotal_00 != null){
                    SubTotal_00 = null;
                }

                if(SubTotal_01 != null){
                    SubTotal_01 = null;
                }
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Grid 의 ControlStyle 을 정의합니다.
        /// </summary>
        protected virtual void SetDefaultControlStyle()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes all painting
            // happen during WM_PAINT into an off-screen buffer, which reduces flicker; Selectable
            // lets the control take focus.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable , true);
        }
        #endregion

        #region Public Method

        /// <summary>
        /// 그리드의 시작 함수.
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="rowFixed"></param>
        /// <param name="colCount"></param>
        /// <param name="colFixed"></param>
        internal virtual void SetStart(int rowCount, int rowFixed, int colCount, int colFixed)
        {
            // The numbering column is shown by default.
            SetStart(rowCount, rowFixed, colCount, colFixed, true);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="rowFixed"></param>
        /// <param name="colCount"></param>
        /// <param name="colFixed"></param>
        /// <param name="numVisible"></param>
        internal void SetStart(int rowCount, int rowFixed, int colCount, int colFixed, bool numVisible)
        {
            // m_init opens the setup window that SetColStyle checks; m_initComplete stays false
            // until SetEnd finishes.
            m_initComplete = false;
            m_init = true;
            // Redraw stays off for the whole setup and is turned back on by SetEnd.
            this.Redraw = false;
            this.Clear();
            // Counts are set after Clear. Example: SetStart(1, 1, 6, 1) gives one fixed header row
            // and no data rows, and six columns of which column 0 is fixed.
            this.Cols.Count = colCount;
            this.Cols.Fixed = colFixed;
            this.Rows.Count = rowCount;
            this.Rows.Fixed = rowFixed;
            // Column 0 is the numbering column; when it is hidden its width is also forced to 0,
            // and m_allowNumbering records the same choice.
            this.Cols[0].Visible = numVisible;
            this.Cols[0].Width = numVisible ? CHECKBOXCELL_WIDTH : 0;
            this.Cols[0].Name = "NO_AUTOCREATE_COLUMN";
            this.m_allowNumbering = numVisible;

            if(this.columns != null) this.columns = null;
            // A new wrapper collection is created and column 0's wrapper is added first, so
            // wrappers added later by SetColStyle follow it in call order.
            this.columns = new SpGridColumnsCollection(this, colCount);
            SpGridColumn newcol = new SpGridColumn(this.Cols[0]);
            this.columns.Add(newcol);
        }

        /// <summary>
        ///  컬럼 해더명 세팅..
        /// </summary>
        internal void SetColHeadName(params string[] names)
        {
            // A null array changes nothing. names[0] lands in column 1 of header row 0 because
            // column 0 is the numbering column; for example ("Code", "Name") fills columns 1 and
            // 2. The array is kept in m_headnames.
            if (names != null)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    this[0, i+1] = names[i];
                }
                m_headnames = names;
            }
        }

        /// <summary>
        /// 편집이 가능한 컬럼을 만들기위해서.......
        /// </summary>
        internal virtual void SetColStyle(int index, string mappingname, int width, bool allowEditing
            , System.Type dataType, TextAlignEnum textAlign, int maxLength, string format)
        {
            // Failures are traced and swallowed, not rethrown: calling before SetStart, or with
            // index >= Cols.Count, leaves the column unchanged and adds no wrapper.
            try
            {
                if(!m_init) throw new System.ApplicationException("그리드가 초기화 되지 않았습니다.");
                if (index >= this.Cols.Count) throw new IndexOutOfRangeException("컬럼 인덱스가 컬럼 갯수의 범위를 벗어났습니다.");
                // The mapping name is stored both as the column Name and as its UserData.
                this.Cols[index].Name = mappingname;
                this.Cols[index].UserData = mappingname;
                this.Cols[index].Width = width;
                // A width of 0 hides the column; a nonzero width does not re-show a column that
                // was hidden before.
                if (width == 0) this.Cols[index].Visible = false;
                // A null dataType keeps the column's current type.
                if (dataType != null)this.Cols[index].DataType = dataType;
                this.Cols[index].TextAlign = textAlign;
                this.Cols[index].AllowEditing = allowEditing;
                // One string serves as both display format and edit mask; null leaves both
                // unchanged.
                if(format != null){
                    this.Cols[index].Format = format;
                    this.Cols[index].EditMask = format;
                }
                
                // The wrapper records the requested width and editing flag next to MaxLength; the
                // shorter overloads pass -1 for maxLength when no length is given.
                SpGridColumn col = new SpGridColumn(this.Cols[index]);
                col.MaxLength = maxLength;
                col.OriginWidth = width;
                col.OrginAllowEditing = allowEditing;
                this.columns.Add(col);
            }
            catch (Exception ex)
            {
                TraceUtil.TraceExceptionCatched(ex);
            }
        }

        /// <summary>
        /// Overload chain example: SetColStyle(2, "AMT", 80) becomes editable, then String type,
        /// then the maxLength overload with -1, which finally supplies LeftCenter alignment and no
        /// format.
        /// </summary>
        internal virtual void SetColStyle(int index, string mappingname, int width){
            SetColStyle(index, mappingname, width, true);
        }

		internal virtual void SetColStyle(int index, string mappingname, int width, bool allowEditing)
		{
			SetColStyle(index, mappingname, width, allowEditing, typeof(System.String));
		}

		internal virtual void SetColStyle(int index, string mappingname, int width, System.Type dataType)
		{
            SetColStyle(index, mappingname, width, true, dataType);
		}

        internal virtual void SetColStyle(int index, string mappingname, int width, bool allowEditing, System.Type dataType)
        {
            // The literal -1 is an int, so this resolves to the maxLength overload rather than the
            // TextAlignEnum one, which is where LeftCenter alignment and a null format come from.
            SetColStyle(index, mappingname, width, allowEditing, dataType, -1);
        }
        
        internal virtual void SetColStyle(int index, string mappingname, int width, bool allowEditing, System.Type dataType, TextAlignEnum textAlign)
        {
            // The caller's alignment is kept, with no length and no format.
            SetColStyle(index, mappingname, width, allowEditing, dataType, textAlign, -1, null);
        }

        internal void SetColStyle(int index, string mappingname, int width, bool allowEditing, System.Type dataType, int maxLength)
        {
            // Alignment is fixed to LeftCenter for every caller of this overload.
            SetColStyle(index, mappingname, width, allowEditing, dataType, TextAlignEnum.LeftCenter, maxLength, null);
        }
        
        internal virtual void SetColStyle(int index, string mappingname, int width, System.Type dataType, TextAlignEnum textAlign, int maxLength, string format)
        {
            // This variant always makes the column editable.
            SetColStyle(index, mappingname, width, true, dataType, textAlign, maxLength, format);
        }
       
        #region CheckBox

        /// <summary>
        /// 그리드 체크박스 설정.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="checkBox"></param>
        /// <param name="format"></param>
        internal void SetColStyle(int index, bool checkBox, string format){
            // Mapping name "S", width CHECKBOXCELL_WIDTH and String type are fixed here; only the
            // index, flag and format come from the caller.
            SetColStyle(index, "S", checkBox, CHECKBOXCELL_WIDTH, format, typeof(System.String));
        }

        internal void SetColStyle(int index, string mappingname, bool checkBox)
        {
            // The checkbox width and the format "Y;N" are used for this column.
            SetColStyle(index, mappingname, true, CHECKBOXCELL_WIDTH, "Y;N", typeof(System.String));
        }

        internal void SetColStyle(int index, string mappingname, bool checkBox, bool headText, int width, string format, Type dataType)
        {
            SetColStyle(index, mappingname, checkBox, width, format, dataType);

            // The "CheckboxAndText" header marker is set only when both the checkbox and headText
            // flags are true.
            if( checkBox && headText )
            {
                Columns[index].HeadText = "CheckboxAndText";
            }
        }
        
        internal void SetColStyle(int index, string mappingname, bool checkBox, int width, string format, Type dataType)
        {
            // The grid column is first described as an editable, centered String-style column with
            // no length or format; the checkbox settings, including its format, are then set on
            // the wrapper rather than on the grid column.
            SetColStyle(index, mappingname, width, true, dataType, TextAlignEnum.CenterCenter, -1, null);
            if (checkBox)
            {
                Columns[index].EditorType = SpEditorTypeEnum.CheckBox;
                Columns[index].Format = format;
                Columns[index].ImageAlign = ImageAlignEnum.CenterCenter;
                Columns[index].ImageAndText = false;
                // HeaderClickable is enabled on checkbox columns along with centered image-only
                // display.
                Columns[index].HeaderClickable = true;
            }
        }
        #endregion

        #region CommandButton..
        internal void SetColStyleButton(int index, string mappingname, int width, string text)
        {
            // Index 0, the numbering column, and indices past the last column are ignored without
            // an error.
            if (index > 0 && this.Cols.Count > index)
            {
                SpGridColumn column = this.Columns[index];
                // A wrapper is created only if the column has not been described yet; an existing
                // wrapper keeps its settings and is turned into a button column.
                if (column == null) this.SetColStyle(index, mappingname, width, true, typeof(System.String), TextAlignEnum.CenterCenter, -1, null);
                this.Columns[index].EditorType = SpEditorTypeEnum.Button;
                this.Columns[index].ButtonText = text;
                // Button columns are made read-only, and m_useButton records that the grid has at
                // least one button column.
                this.Columns[index].AllowEditing = false;
                m_useButton = true;
            }
        }
        #endregion

        #region CodeHelp..
        internal void SetCodeHelp(int index, string HelpID)
        {
            // Fixed columns and out-of-range indices are ignored without an error.
            if (index >= this.Cols.Fixed && index < this.Cols.Count)
            {
                SpGridColumn col = this.Columns[index];
                col.HelpCol = new HelpColumn(HelpID);
            }
        }

        internal void SetCodeHelp(string colname, string HelpID)
        {
            // The name is resolved through the wrapper collection before delegating to the index
            // overload.
            int index = this.Columns[colname].Index;
            this.SetCodeHelp(index, HelpID);
        }

        internal void SetCodeHelp(int index, string HelpID, string ClsID, string AssemblyPath)
        {
            if (index >= this.Cols.Fixed && index < this.Cols.Count)
            {
                SpGridColumn col = this.Columns[index];
                // This form of HelpColumn also carries a class id and an assembly path.
                col.HelpCol = new HelpColumn(HelpID, ClsID, AssemblyPath);
            }
        }

        internal void SetCodeHelp(string colname, string HelpID, string ClsID, string AssemblyPath)
        {
            int index = this.Columns[colname].Index;
            this.SetCodeHelp(index, HelpID, ClsID, AssemblyPath);
        }

        #endregion

        #region Note..
        internal virtual void SetColStyleNote(int index, string noteSourceCol)
        {
            // Unlike SetCodeHelp, a fixed or out-of-range index throws here instead of being
            // ignored.
            if (index >= this.Cols.Fixed && index < this.Cols.Count)
            {
                this.columns[index].IsNoteCol = true;
                this.columns[index].NoteSourceCol = noteSourceCol;
            }
            else throw new IndexOutOfRangeException("컬럼인덱스가 범위를 벗어났습니다.");
        }

        internal virtual void SetColStyleNote(string colname, string noteSourceCol)
        {
            // The name is resolved through the grid's own Cols, not the wrapper collection.
            int index = this.Cols[colname].Index;
            this.SetColStyleNote(index, noteSourceCol);
        }
        #endregion
        
        #region SpGridColumns..
        internal virtual void SetColStyleOption(string colname, string propertyname, object value){
            int index = this.Cols[colname].Index;
            this.SetColStyleOption(index, propertyname, value);
        }

        internal virtual void SetColStyleOption(int index, string propertyname, object value)
        {
            try
            {
                // Sets a public property of the column wrapper by name through reflection, only if
                // it exists, is writable and the value's runtime type equals the property type
                // exactly. Passing (short)5 for an Int32 property, or a boxed int for an int?
                // property, is skipped silently; a null value throws on GetType and is only
                // traced.
                SpGridColumn column = this.Columns[index];
                Type sptype = column.GetType();
                System.Reflection.PropertyInfo propType = sptype.GetProperty(propertyname);
                if (propType != null)
                {
                    if (propType.CanWrite)
                    {
                        if (value.GetType() == propType.PropertyType)
                        {
                            System.Reflection.MethodInfo method = propType.GetSetMethod();
                            if (method != null) method.Invoke(column, new object[] { value });
                        }
                    }
                }
            }
            catch(Exception e){
                TraceUtil.TraceExceptionCatched(e);
            }
        }
        #endregion


        /// <summary>
        /// 
        /// </summary>
        internal virtual void SetEnd()
        {
            // Finishes setup without choosing a layout mode.
            SetEnd(SpGridLayoutModeEnum.None);
        }

        /// <summary>
        /// 초기 클라이언트 영역.
        /// </summary>
        internal Rectangle InitClientRectangle
        {
            // The rectangle is captured once by SetEnd at the end of setup.
            get { return this.m_initClientRectangle; }
        }

        /// <summary>
        /// 스프록스 레이아웃 스타일 설정
        /// </summary>
        /// <param name="layout">편집모드인지 리스트모드인지</param>
        internal void SetLayoutStyleMode(SpGridLayoutModeEnum layout)
        {
            // A mode equal to the stored one returns at once, so styles are not reapplied. Edit
            // gives cell selection; List gives row selection; both flags give row selection where
            // the focused cell uses the cell colors and the rest of the row uses the row colors.
            // Any other value, including None, only stores the mode.
            if (m_layoutMode == layout) return;
            this.Redraw = false;
            m_layoutMode = layout;
            switch (m_layoutMode)
            {
                case SpGridLayoutModeEnum.Edit:
                    this.FocusRect = FocusRectEnum.None;
                    this.SelectionMode = SelectionModeEnum.Cell;
                    this.Styles.Highlight.BackColor = SpGridColors.CellSelectionBackColor;
                    this.Styles.Highlight.ForeColor = SpGridColors.CellSelectionForeColor;
                    break;
                case SpGridLayoutModeEnum.List:
                    this.FocusRect = FocusRectEnum.None;
                    this.SelectionMode = SelectionModeEnum.Row;
                    this.Styles.Highlight.BackColor = SpGridColors.CellSelectionBackColor;
                    this.Styles.Highlight.ForeColor = SpGridColors.CellSelectionForeColor;
                    break;
                case SpGridLayoutModeEnum.List | SpGridLayoutModeEnum.Edit:
                    this.FocusRect = FocusRectEnum.None;
                    this.SelectionMode = SelectionModeEnum.Row;
                    this.Styles.Focus.BackColor = SpGridColors.CellSelectionBackColor;
                    this.Styles.Focus.ForeColor = SpGridColors.CellSelectionForeColor;
                    this.Styles.Highlight.BackColor = SpGridColors.RowSelectionBackColor;
                    this.Styles.Highlight.ForeColor = SpGridColors.RowSelectionForeColor;
                    break;
            }
            // Redraw is switched on at the end whatever its state was before the call.
            this.Redraw = true;
        }

        /// <summary>
        /// SPROX 레이아웃 설정
        /// </summary>
        /// <param name="layout"></param>
        internal void SetLayoutStyleModeNoRedraw(SpGridLayoutModeEnum layout){
            // Same mode handling as SetLayoutStyleMode, but Redraw is left as it is, for callers
            // that control redraw themselves.
            if(m_layoutMode == layout) return;
            m_layoutMode = layout;
            switch(m_layoutMode){
            case SpGridLayoutModeEnum.Edit:                    
                this.FocusRect = FocusRectEnum.None;
                this.SelectionMode = SelectionModeEnum.Cell;
                this.Styles.Highlight.BackColor = SpGridColors.CellSelectionBackColor;
                this.Styles.Highlight.ForeColor = SpGridColors.CellSelectionForeColor;
                break;
            case SpGridLayoutModeEnum.List:
                this.FocusRect = FocusRectEnum.None;
                this.SelectionMode = SelectionModeEnum.Row;
                this.Styles.Highlight.BackColor = SpGridColors.CellSelectionBackColor;
                this.Styles.Highlight.ForeColor = SpGridColors.CellSelectionForeColor;
                break;
            case SpGridLayoutModeEnum.List | SpGridLayoutModeEnum.Edit:
                this.FocusRect = FocusRectEnum.None;
                this.SelectionMode = SelectionModeEnum.Row;
                this.Styles.Focus.BackColor = SpGridColors.CellSelectionBackColor;
                this.Styles.Focus.ForeColor = SpGridColors.CellSelectionForeColor;
                this.Styles.Highlight.BackColor = SpGridColors.RowSelectionBackColor;
                this.Styles.Highlight.ForeColor = SpGridColors.RowSelectionForeColor;
                break;
            }                
        }
        #endregion

        #region GridLayoutMode
        /// <summary>
        /// 스프록스 레이아웃 스타일 모드 설정.
        /// </summary>
        /// <param name="layout"></param>
        internal virtual void SetEnd(SpGridLayoutModeEnum layout)
        {
            try
            {
                // The finally block makes sure the completion flags and Redraw are restored even
                // if applying the mode throws.
                SetLayoutStyleMode(layout);
            }
            finally
            {
                // The client area at the end of setup is saved and exposed through
                // InitClientRectangle.
                m_initClientRectangle = base.ClientRectangle;
                // The wrapper collection is linked to the grid's current column collection.
                columns.BaseCols = this.Cols;
                m_layoutMode = layout;
                // The mode is also saved as the initial layout mode.
                m_initLayoutMode = layout;
                // This closes the setup window: later SetColStyle calls fail and are only traced
                // until the next SetStart.
                m_init = false;
                m_initComplete = true;
                // Turns drawing back on if it is still off from SetStart.
                if(base.Redraw == false) base.Redraw = true;                
            }
        }
        #endregion

        #region Initializing..
        /// <summary>
        /// 
        /// </summary>
        public override void BeginInit()
        {
            // The flag is raised before base initialization and cleared only after base.EndInit,
            // so it covers the whole base initialization span.
            m_initializing = true;
            base.BeginInit();
        }

        /// <summary>
        /// 
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            m_initializing = false;
        }
        #endregion

        #region Col Hidden
        /// <summary>
        /// 컬럼의 숨김 여부를 반환합니다.
        /// </summary>
        /// <param name="col">컬럼인덱스</param>
        /// <returns>컬럼이 숨김되어있는지</returns>
        internal bool GetColHidden(int col)
        {
            // A column counts as hidden only by its Visible flag; SetColStyle with width 0 also
            // clears that flag.
            return (this.Cols[col].Visible == false);
        }

        #endregion

        #region SET DATA..
        private void SetDefaultColumn(ref DataTable table){
            try{
                // A null table is left alone.
                if(table != null){
                    // With UseCheckPen, an Int32 column defaulting to DBNull is added once and
                    // kept if it already exists.
                    if(this.UseCheckPen){
                        if(table.Columns.Contains(CHECK_PEN_COLOR) == false){
                            DataColumn column = new DataColumn(CHECK_PEN_COLOR);
                            column.DataType = typeof(System.Int32);
                            column.DefaultValue = DBNull.Value;
                            table.Columns.Add(column);
                        }
                    }

                    // ROW_STATE is always dropped and re-added, so any earlier values are
                    // discarded and every existing row gets UnChanged from the column's
                    // DefaultValue.
                    if(table.Columns.Contains(ROW_STATE)) table.Columns.Remove(ROW_STATE);
                    DataColumn column1 = new DataColumn(ROW_STATE);
                    column1.DataType = typeof(SpRowStateEnum);
                    column1.DefaultValue = SpRowStateEnum.UnChanged;
                    table.Columns.Add(column1);
                    // AcceptChanges commits every pending change in the caller's table, so all
                    // rows, including ones edited before binding, start out as
                    // DataRowState.Unchanged.
                    table.AcceptChanges();
                }
            }
            catch(Exception e){
                // Unlike the SetColStyle methods, errors here are traced and then rethrown to the
                // caller.
                TraceUtil.TraceExceptionCatched(e);
                throw e;
            }
        }

        internal object GetDataSource() {
            // Returns the raw bound source exactly as the base grid holds it.
            return base.DataSource;
        }

        #region BindingCheck..
        /// <summary>
        /// For each checkbox column from Cols.Fixed + 1 that has a checked string, every data row
        /// not marked Added whose cell text equals that string gets its check set. For example,
        /// with a checked string "Y", a cell holding "Y" is checked; "N" or null is left untouched
        /// and is not unchecked.
        /// </summary>
        private void SetBindingCheck()
        {
            string checkstr = string.Empty;
            object checkValue = null;
            for (int colIndex = this.Cols.Fixed + 1; colIndex < this.Cols.Count; colIndex++)
            {
                if (this.Columns[colIndex].HasCheckBox)
                {
                    checkstr = this.Columns[colIndex].GetCheckedString(CheckEnum.Checked);
                    if (checkstr != null)
                    {
                        for (int rowIndex = this.Rows.Fixed; rowIndex < this.Rows.Count; rowIndex++)
                        {
                            if (colIndex != this.Cols.Fixed)
                            {
                                // Rows added in the grid are skipped.
                                if (GetDataRowState(rowIndex) != SpRowStateEnum.Added)
                                {
                                    checkValue = this.GetData(rowIndex, colIndex);
                                    if (checkValue != null && checkValue.ToString() == checkstr) this.SetCellCheck(rowIndex, colIndex, CheckEnum.Checked);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        internal void SetDataSource(object source) {
            // Forwards with isLastRowSelect set to true.
            SetDataSource(source, true);
        }

        internal void SetDataSource(object source, bool isLastRowSelect) {
            SetDataSource(source, IsLastCol, true);
        }
        
        internal void SetDataSource(object source, bool isLastRowSelect, bool isClear) {

            // m_isCellMoving is raised before anything else in the binding.
            this.m_isCellMoving = true;

            // Null, IList and IListSource sources pass this check, and DataTable is an
            // IListSource; the binding below uses the DataTable cast of the source.
            if (source != null && !(source is IList) && !(source is IListSource)) throw new Exception("올바르지 않은 데이터 소스입니다.");
            DataTable table = source as DataTable;
            try {
                // Default columns are added before any grouping sort, so the sorted table is built
                // from a table that already has them.
                if (table != null) SetDefaultColumn(ref table);
                #region 그룹화
                if (table != null) {
                    if (this.AllowSubTotal || this.AllowAccTotal) {
                        // With subtotals or accumulated totals enabled, the table is replaced by
                        // the result of GetSortedDataTable for the current sort expression.
                        table = GetSortedDataTable(table, this.GetSortExpression());
                    }
                }
                #endregion 그룹화
                if(source != null ){
                    // Header captions are refreshed only when a non-null source is given.
                    GetColHeaderCaption();
                }
                if (this.DataSource != null) {
                    // With isClear, rows of the currently bound table are cleared before a different
                    // one is bound; this raises the clearing events on the old table while its
                    // handlers are still attached.
                    if (isClear && !object.ReferenceEquals(this.DataSource, table)) ((DataTable)this.DataSource).Rows.Clear();                    
                }
                if (this.Enabled == false) this.Enabled = true;

                // Order matters: UnWireDataSourceEvent must run while DataSource still refers to
                // the old table, and WireDataSourceEvent only after the new table is bound, so the
                // handlers move to the new table. The two flags are raised for this span and
                // lowered afterwards.
                m_bPreserveGridChangeEvent = true;
                UnWireDataSourceEvent();
                this.m_isRaiseRowColChangeEvent = false;
                // Without an add row, the current row is reset to -1 before rebinding.
                if (this.AllowAddRow == false) base.Row = -1;
                // BeginInit/EndInit and BindingStart/BindingEnd bracket the DataSource assignment.
                base.BeginInit();

                BindingStart();
                base.DataSource = table;
                BindingEnd();                

                base.EndInit();
                this.m_isRaiseRowColChangeEvent = true;
                WireDataSourceEvent();
                m_bPreserveGridChangeEvent = false;

                // With AllowAddRow, a blank row is appended after binding, with m_isLastRowFocus
                // raised only during that call.
                if(AllowAddRow){
                    m_isLastRowFocus = true;
                    AddDataRow(true, -1);
                    m_isLastRowFocus = false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally {
                if (table != null) {
                    table = null;
                }
            }
        }

        /// <summary>
        /// Merges rows into the currently bound table, which must already be a DataTable. Unlike
        /// SetDataSource, it adds no default columns, refreshes no header captions and clears no
        /// rows.
        /// </summary>
        internal void AddDataSource(object source) {

            this.m_isCellMoving = true;

            if (source != null && !(source is IList) && !(source is IListSource)) throw new Exception("올바르지 않은 데이터 소스입니다.");
            DataTable table = source as DataTable;
            try
            {
                #region 그룹화
                if (table != null) {
                    if (this.AllowSubTotal || this.AllowAccTotal) {
                        table = GetSortedDataTable(table, this.GetSortExpression());
                    }
                }
                #endregion 그룹화
                if (this.Enabled == false) this.Enabled = true;

                m_bPreserveGridChangeEvent = true;
                // Here unwiring and rewiring target the same table, because DataSource does not
                // change during a merge.
                UnWireDataSourceEvent();
                this.m_isRaiseRowColChangeEvent = false;
                if (this.AllowAddRow == false) base.Row = -1;
                base.BeginInit();

                BindingStart();
                // The inner finally restores binding, initialization, events and flags even if
                // Merge throws, and the exception then propagates to the caller.
                try {
                    ((DataTable)this.DataSource).Merge(table);
                }
                finally {
                    BindingEnd();

                    base.EndInit();
                    this.m_isRaiseRowColChangeEvent = true;
                    WireDataSourceEvent();
                    m_bPreserveGridChangeEvent = false;
                }

                // As in SetDataSource, a blank add row is appended after the merge when
                // AllowAddRow is set.
                if(AllowAddRow){
                    m_isLastRowFocus = true;
                    AddDataRow(true, -1);
                    m_isLastRowFocus = false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally {
                if (table != null) {
                    table = null;
                }
            }
        }

        private void WireDataSourceEvent() {
            // Ten handlers are attached only when the bound source is a DataTable; each call adds
            // another subscription, so it is always paired after UnWireDataSourceEvent.
            if (this.DataSource != null && this.DataSource is DataTable) {
                ((DataTable)this.DataSource).Initialized += new EventHandler(DataSource_Initialized);
                ((DataTable)this.DataSource).ColumnChanging += new DataColumnChangeEventHandler(DataSource_ColumnChanging);
                ((DataTable)this.DataSource).ColumnChanged += new DataColumnChangeEventHandler(DataSource_ColumnChanged);
                ((DataTable)this.DataSource).TableNewRow += new DataTableNewRowEventHandler(DataSource_TableNewRow);
                ((DataTable)this.DataSource).RowDeleting += new DataRowChangeEventHandler(DataSource_RowDeleting);
                ((DataTable)this.DataSource).RowDeleted += new DataRowChangeEventHandler(DataSource_RowDeleted);
                ((DataTable)this.DataSource).RowChanged += new DataRowChangeEventHandler(DataSource_RowChanged);
                ((DataTable)this.DataSource).RowChanging += new DataRowChangeEventHandler(DataSource_RowChanging);
                ((DataTable)this.DataSource).TableCleared += new DataTableClearEventHandler(DataSource_TableCleared);
                ((DataTable)this.DataSource).TableClearing += new DataTableClearEventHandler(DataSource_TableClearing);
            }
        }

        private void UnWireDataSourceEvent() {
            // Removing with new delegate instances works because delegates compare equal by target
            // and method.
            if (this.DataSource != null && this.DataSource is DataTable) {
                ((DataTable)this.DataSource).Initialized -= new EventHandler(DataSource_Initialized);
                ((DataTable)this.DataSource).ColumnChanging -= new DataColumnChangeEventHandler(DataSource_ColumnChanging);
                ((DataTable)this.DataSource).ColumnChanged -= new DataColumnChangeEventHandler(DataSource_ColumnChanged);
                ((DataTable)this.DataSource).TableNewRow -= new DataTableNewRowEventHandler(DataSource_TableNewRow);
                ((DataTable)this.DataSource).RowDeleting -= new DataRowChangeEventHandler(DataSource_RowDeleting);
                ((DataTable)this.DataSource).RowDeleted -= new DataRowChangeEventHandler(DataSource_RowDeleted);
                ((DataTable)this.DataSource).RowChanged -= new DataRowChangeEventHandler(DataSource_RowChanged);
                ((DataTable)this.DataSource).RowChanging -= new DataRowChangeEventHandler(DataSource_RowChanging);
                ((DataTable)this.DataSource).TableCleared -= new DataTableClearEventHandler(DataSource_TableCleared);
                ((DataTable)this.DataSource).TableClearing -= new DataTableClearEventHandler(DataSource_TableClearing);
            }
        }

        #endregion

        #region  DataSourceChange관련
        /// <summary>
        /// 데이터 소스가 변경될때 발생.
        /// </summary>
        public event SpDataSourceChangeEventHandler DataSourceChange;

        /// <summary>
        /// OnDataSourceChange
        /// </summary>
        protected virtual void OnDataSourceChange(SpDataSourceChangeEventArgs e) {
            // On TableClearing, an open find dialog is detached and disposed before subscribers
            // are notified.
            if (e.DataChangeType == SpDataSourceChangeType.TableClearing) {
                if (this.findDlg != null && isFindDlgShow) {
                    this.findDlg.FormClosed -= new FormClosedEventHandler(FindDlgClosed);
                    findDlg.Dispose();
                    findDlg = null;
                    isFindDlgShow = false;
                }
            }
            // Subscribers are called after the dialog handling, and only if any are attached.
            if (DataSourceChange != null) {
                DataSourceChange(this, e);
            }
        }

        private void DataSource_Initialized(object sender, EventArgs e) {
            // The event arguments carry the grid's current Row and Col at the time of the event,
            // along with the original EventArgs.
            SpDataSourceChangeEventArgs evt = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.Initialized, base.Row, base.Col);
            evt.OrginEventArgs = e;
            OnDataSourceChange(evt);
        }
        #endregion

    }
}

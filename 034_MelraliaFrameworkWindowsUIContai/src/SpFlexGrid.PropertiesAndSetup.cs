/*
 * Wraps an inner flex grid control and an optional footer in one outer scroll control, and exposes
 * most grid settings as pass-through properties that read and write the inner grid directly. Setup
 * runs in order: SetStart, then the SetColStyle, SetCodeHelp and layout calls, then SetEnd. SetEnd
 * syncs the footer's column count, sizes the grid, records frozen rows and columns, may load saved
 * column styles and spreads spare width over auto-size columns. Data arrives through SetDataSource
 * or AddDataSource with redraw suspended. Auto-size widths are recomputed whenever the client size
 * changes, and two private helpers encrypt and decrypt one XML element with a symmetric key.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Xml;
	using System.Linq;
	using Melralia.Framework.Windows.UI.Containers.FlexGrids;
	using Melralia.Framework.Windows.Interfaces;


	using Melralia.Fuzzy.Windows.Interface;

	public partial class SpFlexGrid : SpScrollControl, System.ComponentModel.ISupportInitialize, IContextMenu, IGuideKey
	{
		/// <summary>
		/// Like most properties here, this one is hidden from the property grid and not serialized
		/// by the designer, so it is set only from code. The footer is created lazily on the first
		/// assignment, whether the value is true or false.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool ShowFooter
		{
			get
			{
				return this.showFooter;
			}
			set
			{
				if (this.m_footerControl == null)
				{
					// The footer starts at the top-left corner and hidden. Setting ShowFooter to
					// true only binds it to the inner grid and does not make it visible here.
					this.m_footerControl = new SpFooter();
					m_footerControl.Location = new System.Drawing.Point(0, 0);
					this.m_footerControl.Visible = false;
					this.Controls.Add(m_footerControl);
				}
				this.showFooter = value;
				if (value)
				{
					// Binding the footer to the grid is the only step taken when the value is
					// true.
					m_footerControl.Grid = m_gridControl;
				}
				else
				{
					m_footerControl.Visible = false;
				}
			}
		}

		/// <summary>
		/// Returns null until ShowFooter has been assigned at least once, because the footer is
		/// created only in that setter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SpFooter SpFooter
		{
			get { return m_footerControl; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AllowMergingEnum AllowMerging
		{
			get
			{
				return this.m_gridControl.AllowMerging;
			}
			set
			{
				this.m_gridControl.AllowMerging = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public AllowDraggingEnum AllowDragging
		{
			get
			{
				return this.m_gridControl.AllowDragging;
			}
			set
			{
				this.m_gridControl.AllowDragging = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Boolean VisibleColLine
		{
			get
			{
				return m_gridControl.VisibleColLine;
			}
			set
			{
				// The repaint only happens on a real change, so setting the same value again costs
				// nothing.
				if (m_gridControl.VisibleColLine != value)
				{
					m_gridControl.VisibleColLine = value;
					// Invalidate is called only on controls whose window handles exist, so setting
					// this during construction just stores the flag.
					if (IsHandleCreated)
					{
						if (this.m_gridControl.IsHandleCreated) { m_gridControl.Invalidate(); }
						// The footer draws column lines too, so it is repainted together with the
						// grid when it exists.
						if (this.m_footerControl != null && this.m_footerControl.IsHandleCreated) { m_footerControl.Invalidate(); }
					}
				}
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowSubTotal
		{
			get
			{
				return m_gridControl.AllowSubTotal;
			}
			set
			{
				m_gridControl.AllowSubTotal = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowAccTotal
		{
			get
			{
				return m_gridControl.AllowAccTotal;
			}
			set
			{
				m_gridControl.AllowAccTotal = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool AllowAddRow
		{
			get
			{
				return m_gridControl.AllowAddRow;
			}
			set
			{
				m_gridControl.AllowAddRow = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool AllowDeleteRow
		{
			get
			{
				return m_gridControl.AllowDeleteRow;
			}
			set
			{
				m_gridControl.AllowDeleteRow = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool AllowEditing
		{
			get
			{
				return m_gridControl.AllowEditing;
			}
			set
			{
				m_gridControl.AllowEditing = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AllowFreezingEnum AllowFreezing
		{
			get
			{
				return this.m_gridControl.AllowFreezing;
			}
			set
			{
				this.m_gridControl.AllowFreezing = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public C1.Win.C1FlexGrid.AllowSortingEnum AllowSorting
		{
			get
			{
				return this.m_gridControl.AllowSorting;
			}
			set
			{
				this.m_gridControl.AllowSorting = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public AllowResizingEnum AllowResizing
		{
			get
			{
				return this.m_gridControl.AllowResizing;
			}
			set
			{
				m_gridControl.AllowResizing = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool AutoResize
		{
			get
			{
				return this.m_gridControl.AutoResize;
			}
			set
			{
				this.m_gridControl.AutoResize = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int LeftCol
		{
			get
			{
				return m_gridControl.LeftCol;
			}
			set
			{
				m_gridControl.LeftCol = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int RightCol
		{
			get
			{
				return m_gridControl.RightCol;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TopRow
		{
			get
			{
				return m_gridControl.TopRow;
			}
			set
			{
				m_gridControl.TopRow = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int BottomRow
		{
			get
			{
				return m_gridControl.BottomRow;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SpNumberingModeEnum NumberingMode
		{
			get
			{
				return m_gridControl.NumberingMode;
			}
			set
			{
				this.m_gridControl.NumberingMode = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal DrawModeEnum DrawMode
		{
			get
			{
				return this.m_gridControl.DrawMode;
			}
			set
			{
				this.m_gridControl.DrawMode = value;
			}
		}

		public Control Editor
		{
			get
			{
				return this.m_gridControl.Editor;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal ShowButtonsEnum ShowButtons
		{
			get
			{
				return this.m_gridControl.ShowButtons;
			}
			set
			{
				this.m_gridControl.ShowButtons = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.Color BorderColor
		{
			get
			{
				return this.m_bordercolor;
			}
			set
			{
				// The border colour belongs to the outer control, so the outer control is
				// repainted rather than the inner grid.
				this.m_bordercolor = value;
				this.Invalidate();
			}
		}

		public SpFlexGridControlBase InnerGridControl
		{
			get
			{
				return this.m_gridControl;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public object DataSource
		{
			get
			{
				return m_gridControl.DataSource;
			}
			set
			{
				// Routes through SetDataSource, so assigning this property also selects the last
				// row and rebuilds the sorted view.
				SetDataSource(value);
			}
		}

		public DataTable GetDataSourceWithSubTotal()
		{
			return m_gridControl.GetDataSourceWithSubTotal();
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool IsRaiseRowColChange
		{
			get
			{
				return m_gridControl.IsRaiseRowColChange;
			}
			set
			{
				m_gridControl.IsRaiseRowColChange = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SpGridColumnsCollection Cols
		{
			get
			{
				return m_gridControl.Columns;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public RowCollection Rows
		{
			get
			{
				return m_gridControl.Rows;
			}
		}

		/// <summary>
		/// Write-only. Browsable(true) shows it in the property grid, but the Hidden serialization
		/// setting keeps the designer from persisting it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true)]
		public SpProductTypeEnum ProductType
		{
			set
			{
				this.m_gridControl.ProductType = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Font UserFont
		{
			set
			{
				// Compatible text rendering is switched off before the font is applied, so text is
				// drawn with the new font through the non-compatible renderer.
				m_gridControl.UseCompatibleTextRendering = false;
				m_gridControl.Font = value;
				// The same font is copied into the frozen, fixed, normal and editor cell styles.
				// Without this, those styles would keep their own fonts and headers or the editor
				// would not match.
				m_gridControl.Styles.Frozen.Font = value;
				m_gridControl.Styles.Fixed.Font = value;
				m_gridControl.Styles.Normal.Font = value;
				m_gridControl.Styles.Editor.Font = value;
				// The error font is a shared static value on GridFonts, so it changes for every
				// grid that reads it, not just this one.
				GridFonts.Error = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int Col
		{
			get
			{
				return m_gridControl.Col;
			}
			set
			{
				m_gridControl.Col = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int Row
		{
			get
			{
				return m_gridControl.Row;
			}
			set
			{
				m_gridControl.Row = value;
			}
		}

		public Boolean IsSorted
		{
			get
			{
				return m_gridControl.IsSorted;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Boolean IsEditing
		{
			get
			{
				return m_gridControl.IsEditing;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Boolean IsLastCol
		{
			get
			{
				return m_gridControl.IsLastCol;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Boolean IsLastRow
		{
			get
			{
				return m_gridControl.IsLastRow;
			}
		}

		public Object this[string colname]
		{
			get
			{
				return m_gridControl[colname];
			}
			set
			{
				m_gridControl[colname] = value;
			}
		}

		public Object this[int row, int col]
		{
			get
			{
				return m_gridControl[row, col];
			}
			set
			{
				m_gridControl[row, col] = value;
			}
		}

		public Object this[int row, string colname]
		{
			get
			{
				return m_gridControl[row, colname];
			}
			set
			{
				m_gridControl[row, colname] = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CellStyleCollection Styles
		{
			get
			{
				return this.m_gridControl.Styles;
			}
			internal set
			{
				this.m_gridControl.Styles = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		internal SelectionModeEnum SelectionMode
		{
			get
			{
				return this.m_gridControl.SelectionMode;
			}
			set
			{
				this.m_gridControl.SelectionMode = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool Redraw
		{
			get
			{
				return m_gridControl.Redraw;
			}
			set
			{
				m_gridControl.Redraw = value;
			}
		}

		public string GridSortOption
		{

			// Write-only. The stored string is later used as the DataView sort expression in
			// SetDataSource.
			set
			{
				m_gridsortoption = value;
				// The m_속도개선 flags on this control and on the footer are set only when the footer
				// is shown and exists.
				if (ShowFooter && m_footerControl != null)
				{
					m_속도개선 = true;
					m_footerControl.속도개선 = true;
				}
			}
		}

		public new string Name
		{
			get { return base.Name; }
			// Hides the base Name so the inner grid always carries the same name as the wrapper.
			// The null check covers assignments made before the inner grid exists.
			set { base.Name = value; if (m_gridControl != null) m_gridControl.Name = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool UseLink
		{
			get { return m_useLink; }
			set { if (m_useLink != value)m_useLink = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SpUIModeEnum UIMode
		{
			get
			{
				return m_gridControl.UIMode;
			}
			set
			{
				m_gridControl.UIMode = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Keys SCKey_HelpWindow
		{
			get { return m_gridControl.SCKey_HelpWindow; }
			set { m_gridControl.SCKey_HelpWindow = value; }
		}

		internal bool PreventModifiedKeyMove
		{
			get { return m_gridControl.PreventModifiedKeyMove; }
			set { m_gridControl.PreventModifiedKeyMove = value; }
		}

		/// <summary>
		/// Write-only shortcut that forwards to the inherited VerticalScrollTips property.
		/// </summary>
		public bool UseVerticalScrollTips { set { this.VerticalScrollTips = value; } }

        /// <summary>
        /// 컬럼스타일을 불러옴
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(true)]
        public bool UseLoadColumnStyles
        {
            // SetEnd reads this to decide whether LoadColumnStyles runs. The DefaultValue
            // attribute only affects the designer, not the field's initial value.
            get { return m_useLoadColumnStyles; }
            set { m_useLoadColumnStyles = value; }
        }

		/// <summary>
		/// Convenience overload that always passes true for numVisible.
		/// </summary>
		public virtual void SetStart(int rowCount, int rowFixed, int colCount, int colFixed)
		{
			SetStart(rowCount, rowFixed, colCount, colFixed, true);
		}

		public void SetStart(int rowCount, int rowFixed, int colCount, int colFixed, bool numVisible)
		{
			// Marks the grid as initialising until SetEnd clears the flag, so SetStart must always
			// be paired with SetEnd.
			m_initialzing = true;
			// Check pens are cleared before the grid is rebuilt, so marks from a previous layout
			// do not carry over.
			m_gridControl.ClearCheckPens();
			m_gridControl.SetStart(rowCount, rowFixed, colCount, colFixed, numVisible);
			// Column 0 gets an origin width of 30 when numVisible is true and 0 otherwise.
			// InternalAdjustmentAutoSizeCol adds this width into its fixed-width total.
			Cols[0].OriginWidth = numVisible ? 30 : 0;
		}

		public void SetColHeadName(params string[] names)
		{
			m_gridControl.SetColHeadName(names);
		}

		/// <summary>
		/// 진리체크 형식의 컬럼을 정의
		/// </summary>
		public void SetColStyle(int index, Boolean checkBox, string format)
		{
			m_gridControl.SetColStyle(index, checkBox, format);
		}

		/// <summary>
		/// 컬럼스타일의 종류가 흩어져있어서 1개 제네릭 메서드 대체
		/// </summary>
		public void SetColStyle(int index, string mappingname,
			Boolean checkBox, int width, string format, Type dataType)
		{
			m_gridControl.SetColStyle(index, mappingname, checkBox, width, format, dataType);
		}

		/// <param name="checkBox">이름 고침 : 진리체크 여부, headText 는 "진리"체크시 헤드 텍스트 표시 여부</param>
		public void SetColStyle(int index, string mappingname,
			Boolean checkBox, Boolean headText, int width, string format, Type dataType)
		{
			m_gridControl.SetColStyle(index, mappingname, checkBox, headText, width, format, dataType);
		}

		/// <summary>
		/// 일반 컬럼
		/// </summary>
		public void SetColStyle(int index, string mappingname, int width, Type dataType)
		{
			m_gridControl.SetColStyle(index, mappingname, width, dataType);
		}

		public void SetColStyle(int index, string mappingname, int width, bool allowEditing)
		{
			m_gridControl.SetColStyle(index, mappingname, width, allowEditing);
		}
		public void SetColStyle(int index, string mappingname, int width, bool allowEditing, Type dataType)
		{
			m_gridControl.SetColStyle(index, mappingname, width, allowEditing, dataType);
		}
		public void SetColStyle(int index, string mappingname, int width, bool allowEditing, Type dataType, TextAlignEnum textAlign)
		{
			m_gridControl.SetColStyle(index, mappingname, width, allowEditing, dataType, textAlign);
		}

		/// <summary>
		/// 보충입력과 텍스트 또는 코드도움을 겸한 컬럼설정
		/// </summary>
		public void SetColStyleButton(int index, string mappingname, int width,
		string text)
		{
			m_gridControl.SetColStyleButton(index, mappingname, width, text);
		}


		/// <summary>
		/// 리플렉션을 통해 코드도움을 얻어옴 : 리플렉션을 통해 바로 텍스트 값가져옴.
		/// 예시 : index = GridLine, HelpID = P_MA_MENU_G, ClsID = MenuHelperBiz, AssemblyPath=Melralia.IU.BravoVex.Help.exe
		/// </summary>
		/// <param name="index">컬럼 인덱스</param>
		/// <param name="HelpID">ID</param>
		/// <param name="ClsID">biz클래스 명</param>
		/// <param name="AssemblyPath">biz 클래스가 존재하는 어셈블리</param>
		public void SetCodeHelp(int index, string HelpID, string ClsID, string AssemblyPath)
		{
			m_gridControl.SetCodeHelp(index, HelpID, ClsID, AssemblyPath);
		}

		public void SetCodeHelp(string colname, string HelpID, string ClsID, string AssemblyPath)
		{
			// Resolves the column name to its index on the inner grid and then uses the
			// index-based overload.
			int index = m_gridControl.Cols[colname].Index;
			m_gridControl.SetCodeHelp(index, HelpID, ClsID, AssemblyPath);
		}

		/// <summary>
		/// 코드 도움 컬럼 스타일을 지정
		/// </summary>
		/// <param name="index">컬럼 인덱스</param>
		/// <param name="helpId">도움창 ID</param>
		public void SetCodeHelp(int index, string helpId)
		{
			m_gridControl.SetCodeHelp(index, helpId);
		}

		public void SetCodeHelp(string colname, string helpId)
		{
			// Uses the same name-to-index lookup as the four-argument name overload.
			int index = m_gridControl.Cols[colname].Index;
			m_gridControl.SetCodeHelp(index, helpId);
		}

		public void SetColStyleOption(string colname, string propertyname, object value)
		{
			m_gridControl.SetColStyleOption(colname, propertyname, value);
		}

		public void SetColStyleNote(string colname, string noteSourceCol)
		{
			m_gridControl.SetColStyleNote(colname, noteSourceCol);
		}

		public Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum GridLayoutMode
		{
			get
			{
				return m_gridControl.LayoutMode;
			}
		}

		public void SetLayoutStyleMode(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum layout)
		{
			m_gridControl.SetLayoutStyleMode(layout);
		}

		public void SetLayoutStyleModeNoRedraw(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum layout)
		{
			m_gridControl.SetLayoutStyleModeNoRedraw(layout);
		}

		public void SetEnd()
		{
			// Passes the None layout mode, so the default finishing steps run without a specific
			// layout.
			SetEnd(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum.None);
		}

		public virtual void SetEnd(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpGridLayoutModeEnum layout)
		{
			m_gridControl.SetEnd(layout);
			// The footer's column count follows the final column set, and it is updated only if a
			// footer has been created.
			if (this.m_footerControl != null)
				this.m_footerControl.ColCount = Cols.Count;

			AdjustmentGridSize();

			// Both scrollbars of the outer control are switched off after sizing.
			HScroll = false;
			VScroll = false;

			// Frozen columns or rows are recorded in flags. These flags are only ever set to true
			// here and are not reset when the counts drop to zero.
			if (Cols.Frozen > 0)
				bFrozenCol = true;

			if (Rows.Frozen > 0)
				bFrozenRow = true;

			// Saved column styles are loaded before auto-sizing, so their widths become the basis
			// for spreading spare space.
			if (m_useLoadColumnStyles)
				LoadColumnStyles();

			AdjustmentAutoSizeCol();
			// Initialisation ends last, so every step above still sees m_initialzing as true.
			m_initialzing = false;
		}

		public void SetStyleObject(Dictionary<String, Color> styleObject)
		{
			m_gridControl.SetStyleObject(styleObject);
		}

		public Object GetDataSource()
		{
			return m_gridControl.GetDataSource();
		}

		public Point GetRowColWithPoint(int x, int y)
		{
			return m_gridControl.GetRowColWithPoint(x, y);
		}

		public void UpdateScrollView()
		{
			// Does nothing in the designer, while initialisation is pending, or when no data
			// source is bound.
			if (DesignMode) return;
			if (m_init && !m_gridControl.m_initComplete) return;
			if (m_gridControl == null) return;
			if (!m_gridControl.HasDataSource) return;

			int curRow = m_gridControl.Row;

			// Redraw and the row/col change event flag are turned off so that the two row moves
			// below neither flicker nor notify handlers.
			m_gridControl.Redraw = false;
			m_gridControl.m_isRaiseRowColChangeEvent = false; ;

			// Jumping to TopRow and back to the saved row makes the grid re-evaluate its scroll
			// position while the current row stays the same.
			m_gridControl.Row = m_gridControl.TopRow;
			m_gridControl.Row = curRow;

			m_gridControl.m_isRaiseRowColChangeEvent = true;
			m_gridControl.Redraw = true;
		}

		internal int GetAutoSizeColCount()
		{
			if (m_gridControl.Columns == null) return 0;
			int count = 0;

			for (int i = 0; i < m_gridControl.Columns.Count; i++)
			{
				// Counts a column only if it is visible, has a width above zero and is marked
				// AutoSize. For example, visible AutoSize columns with widths 80 and 0 give a
				// count of 1.
				if (m_gridControl.Cols[i].Visible && m_gridControl.Cols[i].Width > 0 && m_gridControl.Columns[i].AutoSize)
					count++;
			}
			return count;
		}

		internal int GetEmptyAreaWidth()
		{
			int result = 0;
			Rectangle r = this.ClientRectangle;
			// Takes the displayed rectangle of the cell in the last row at RightCol and measures
			// from its right edge to the control's right edge. For example, a client right of 800
			// and a cell right of 650 gives 150, and a cell reaching past the edge gives a
			// negative result.
			Rectangle r0 = m_gridControl.GetCellRectDisplay(m_gridControl.Rows.Count - 1, m_gridControl.RightCol);
			result = r.Right - r0.Right;
			return result;
		}

		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);
			// Auto-size widths are recomputed after every client resize, subject to the early
			// exits in InternalAdjustmentAutoSizeCol.
			AdjustmentAutoSizeCol();
		}

		private void InternalAdjustmentAutoSizeCol()
		{
			// The caller's Redraw setting is saved so the finally block restores it even on the
			// early returns below.
			Boolean redraw = this.Redraw;
			try
			{
				// Skips the pass only while the handle exists, m_init is set and the inner grid
				// has not finished initialising.
				if (IsHandleCreated && m_init && !m_gridControl.m_initComplete) return;

				int autoSizeCount = GetAutoSizeColCount();
				if (!(autoSizeCount > 0)) return;

				int i = 0;
				// The available width is the client width less 3.
				int WA = this.ClientRectangle.Width - 3;
				int WB = 0;

				for (i = 0; i < Cols.Count; i++)
				{
					// WB sums OriginWidth of every visible column with a positive origin width,
					// whether or not it auto-sizes.
					if (Cols[i].Visible && Cols[i].OriginWidth > 0)
					{
						WB += Cols[i].OriginWidth;
					}
				}

				int t2 = WA - WB;
				int result = 0;
				// Spare width is split evenly with integer division. For example, WA 600 with
				// origin widths 30+100+150 gives t2 320, and two auto-size columns get 160 each;
				// with t2 321 the leftover pixel is dropped.
				result = t2 / autoSizeCount;

				this.Redraw = false;

				for (i = 0; i < Cols.Count; i++)
				{

					// Columns are resized only when WA is positive, so a collapsed control leaves
					// widths untouched.
					if (Cols[i].Visible && WA > 0)
					{
						// When result is zero or negative because the columns already fill the
						// space, every visible column goes back to its OriginWidth and nothing
						// shrinks below it.
						if (Cols[i].AutoSize && result > 0)
						{
							Cols[i].SetWidth(Cols[i].OriginWidth + result);
						}
						else
						{
							Cols[i].SetWidth(Cols[i].OriginWidth);
						}
					}
				}
			}
			finally
			{
				this.Redraw = redraw;
			}
		}

		internal void AdjustmentAutoSizeCol()
		{
			InternalAdjustmentAutoSizeCol();
		}

		public void SetDataSource(Object source)
		{
			// Default overload that selects the last row.
			SetDataSource(source, true);
		}

		private void Encrypt(
			System.Xml.XmlDocument Doc,
			string ElementName,
			SymmetricAlgorithm Key)
		{
			// Each argument is checked for null before use, and the first check that fails throws.
			if (Doc == null)
				throw new ArgumentNullException("Doc");
			if (ElementName == null)
				throw new ArgumentNullException("ElementToEncrypt");
			if (Key == null)
				throw new ArgumentNullException("Alg");
			// Find the specified element in the XmlDocument
			// object and create a new XmlElemnt object.
			XmlElement elementToEncrypt = Doc.GetElementsByTagName(ElementName)[0] as XmlElement;
			// Throw an XmlException if the element was not found.
			if (elementToEncrypt == null)
			{
				throw new XmlException("The specified element was not found");
			}

			// Create a new EncryptedXml object.
			EncryptedXml exml = new EncryptedXml();

			// Encrypt the element using the symmetric key.
			byte[] encryptedElement = exml.EncryptData(elementToEncrypt, Key, false);

			// Construct an EncryptedData object and populate
			// it with the desired encryption information.


			EncryptedData edElement = new EncryptedData();
			edElement.Type = EncryptedXml.XmlEncElementUrl;


			// Create an EncryptionMethod element so that the
			// receiver knows which algorithm to use for decryption.

			string encryptionMethod = null;

			// The EncryptionMethod URI is chosen from the key's runtime type, and for Rijndael
			// also from KeySize. Any key that is not TripleDES, DES or Rijndael throws before the
			// document is changed.
			if (Key is TripleDES)
			{
				encryptionMethod = EncryptedXml.XmlEncTripleDESUrl;
			}
			else if (Key is DES)
			{
				encryptionMethod = EncryptedXml.XmlEncDESUrl;
			}
			else if (Key is Rijndael)
			{
				switch (Key.KeySize)
				{
					case 128:
						encryptionMethod = EncryptedXml.XmlEncAES128Url;
						break;
					case 192:
						encryptionMethod = EncryptedXml.XmlEncAES192Url;
						break;
					case 256:
						encryptionMethod = EncryptedXml.XmlEncAES256Url;
						break;
				}
			}
			else
			{
				// Throw an exception if the transform is not in the previous categories
				throw new CryptographicException("The specified algorithm is not supported for XML Encryption.");
			}

			edElement.EncryptionMethod = new EncryptionMethod(encryptionMethod);

			// Add the encrypted element data to the
			// EncryptedData object.
			edElement.CipherData.CipherValue = encryptedElement;

			// Replace the element from the original XmlDocument
			// object with the EncryptedData element.
			EncryptedXml.ReplaceElement(elementToEncrypt, edElement, false);
		}

		private void Decrypt(System.Xml.XmlDocument Doc, SymmetricAlgorithm Alg)
		{
			if (Doc == null)
				throw new ArgumentNullException("Doc");
			if (Alg == null)
				throw new ArgumentNullException("Alg");

			// Find the EncryptedData element in the XmlDocument.
			XmlElement encryptedElement = Doc.GetElementsByTagName("EncryptedData")[0] as XmlElement;

			// If the EncryptedData element was not found, throw an exception.
			if (encryptedElement == null)
			{
				throw new XmlException("The EncryptedData element was not found.");
			}

			// Create an EncryptedData object and populate it.
			EncryptedData edElement = new EncryptedData();
			edElement.LoadXml(encryptedElement);

			// Create a new EncryptedXml object.
			EncryptedXml exml = new EncryptedXml();

			// Decrypt the element using the symmetric key.
			byte[] rgbOutput = exml.DecryptData(edElement, Alg);

			// Replace the encryptedData element with the plaintext XML element.
			exml.ReplaceData(encryptedElement, rgbOutput);
		}

		public void SetDataSource(Object source, Boolean isLastRowSelect)
		{

			// The source goes through SetRfgData first, and the value it returns is what gets
			// bound.
			source = SetRfgData(source);

			try
			{
				SetDataSource(source, isLastRowSelect, true);

				// A sort view is built only when a source was given and a sort option is set. The
				// view wraps the table the grid actually holds after binding, not the raw source.
				if (source != null && this.m_gridsortoption != "")
				{
					if (__DV != null)
					{
						// Any previous view is disposed before the new one is created, so only one
						// view exists at a time.
						__DV.Dispose();
						__DV = null;
					}
					__DV = new System.Data.DataView(m_gridControl.GetDataSource() as DataTable);
					__DV.Sort = this.m_gridsortoption;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void AddDataSource(Object source)
		{
			DataTable basedt = null;
			// Returns without doing anything when the inner grid is missing or disposed.
			if (m_gridControl != null && !m_gridControl.IsDisposed)
			{
				basedt = m_gridControl.DataSource as DataTable;
			}
			else
			{
				return;
			}

			// When neither the new source nor the bound data is a table, only the outer scrollbars
			// are switched off.
			if (source == null && basedt == null)		// 두개다 데이터 소스가 null 일때 초기화만 시킴
			{
				VScroll = false;
				HScroll = false;
			}
			else
			{
				if (basedt != null)						// 초기화 하고 새로 넣을때를 위해
					basedt = null;



				DataTable dt = null;



				Boolean redraw = this.Redraw;
				try
				{
					// m_isbinding is true while rows are appended, and redraw is switched off only
					// if it was on, so the finally block restores the caller's setting.
					m_isbinding = true;

					if (redraw)
						this.Redraw = false;

					// Sources that are not a DataTable become null through the as cast before
					// being passed to the inner grid.
					dt = source as DataTable;
					m_gridControl.AddDataSource(dt);

					// The inner grid is enabled after a successful append.
					m_gridControl.Enabled = true;
					m_isbinding = false;

				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					this.Redraw = redraw;
				}
			}
		}
	}
}

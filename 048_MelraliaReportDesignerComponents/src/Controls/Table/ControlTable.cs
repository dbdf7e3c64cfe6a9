/*
 * Holds a table as a collection of TableLabel cells in _labels, with the picked cells in
 * _selectedLabels, and edits that grid for the report designer. Mouse input arrives through
 * IntersectsWith, HitTest and MoveHandleTo. When the table itself is Selected, a handle drag
 * rescales every cell; otherwise the last selected cell is reshaped, with CheckCellSize clamping
 * the move and TableLabel.GetRelation finding shared edges. Merge, divide, swap, insert and delete
 * commands rewrite cell rectangles, recompute the size from the first row and column, sort, and
 * call NomalRizeAllLabel. Tables named in RelateTableList receive the horizontal part of moves,
 * resizes and column deletions, one level deep.
 */
namespace Melralia.ReportDesigner.Components.Controls.Table
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Melralia.ReportDesigner.Components;
    using Melralia.ReportDesigner.Components.Controls.CrossTab;
    using Melralia.ReportDesigner.Components.Controls.DynamicTable;
    using Melralia.ReportDesigner.Components.Controls.FixedTable;
    using Melralia.ReportDesigner.Components.Drawing;
    using Melralia.ReportDesigner.Components.Environment;
    using Localization;

    /// <summary>
    /// Base Class For 고정테이블, 동적테이블, CrossTab
    /// </summary>
    public abstract class ControlTable : ControlObject
    {
        /// <summary>
        ///  아래쪽 반복 컬럼여부
        /// </summary>
        private bool _isRepeatToPageBottom;

        /// <summary>
        /// Set once Dispose(bool) has run, so a second call skips releasing the label collections
        /// and goes straight on to the base class.
        /// </summary>
        private bool _disposed;

        #region 추상 멤버들
        /// <summary>
        /// 디폴트 Table Label들을 만들어 낸다.
        /// </summary>
        public abstract void MakeDefaultTableLabels();
        #endregion 추상 멤버들

        #region Public 프로퍼티
        /// <summary>
        /// Gets or sets IsRepeatToPageBottom.
        /// </summary>
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [LocalizationDescription("DESCRIPTION_ISREPEATTOPAGEBOTTOM")]
        [LocalizationDisplayName("DISPLAYNAME_ISREPEATTOPAGEBOTTOM")]
        [TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
        public bool IsRepeatToPageBottom
        {
            // Plain backing-field access with no validation; the attributes above only shape how
            // the property grid presents and names the value.
            get
            {
                return this._isRepeatToPageBottom;
            }

            set
            {
                this._isRepeatToPageBottom = value;
            }
        }

        /// <summary>
        ///  하단페이지 반복 컬럼여부  
        /// </summary>
        [TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [LocalizationDisplayName("DISPLAYNAME_ISSHOWATCOLUMNSELECT")]
        [LocalizationDescription("DESCRIPTION_ISSHOWATCOLUMNSELECT")]
        public bool IsShowAtColumnSelect
        {
            // Backed by _isShowAtColumnSelect, which starts as true, so a new table reports Yes
            // until the property is changed.
            get
            {
                return this._isShowAtColumnSelect;
            }

            set
            {
                this._isShowAtColumnSelect = value;
            }
        }
        #endregion Public 프로퍼티

        /// <summary>
        ///  Table Label을 개체를 모두 참조한다.
        /// </summary>
        protected TableLabelCollection _labels = new TableLabelCollection();
        
        /// <summary>
        /// CrossTab 테이블 피벗 컬럼
        /// </summary>
        protected TableLabelCollection _PivotColumns = new TableLabelCollection();

        /// <summary>
        /// CrossTab 테이블 피벗 로우
        /// </summary>
        protected TableLabelCollection _PivotLabels = new TableLabelCollection();

        /// <summary>
        /// 선택된 Table Label을 개체를 모두 참조한다.
        /// </summary>
        protected TableLabelCollection _selectedLabels = new TableLabelCollection();

        /// <summary>
        /// 종속시킬 고정테이블 이름
        /// </summary>
        protected List<string> _relateTableList = new List<string>();
        
        /// <summary>
        /// 하단 페이지 반복 컬럼 여부
        /// </summary>
        bool _isShowAtColumnSelect = true;

        /// <summary>
        ///  
        /// </summary>
        protected ControlTable()
            : base()
        {
            // OR-ing keeps whatever context-menu flags the base constructor set and adds
            // CanMakeRelateTable on top of them.
            this.ContextMenuType |= ContextMenuTypes.CanMakeRelateTable;
            // Set here so that a table built through either constructor carries the flag, since
            // the params constructor chains to this one.
            this.IsComplexControl = true;
        }

        /// <summary>
        /// 
        /// </summary>
        protected ControlTable(params object[] arguments)
            : this()
        {
        }

        #region Public 프로퍼티
        /// <summary>
        /// Gets or sets size.
        /// </summary>
        [XmlIgnore]
        public override DzSize Size
        {
            // Reading is passed straight to the base class; only the setter adds behaviour.
            get
            {
                return base.Size;
            }

            set
            {
                // Deltas are taken against the current size and rounded to
                // DzDrawing.DECIMAL_FRACTION_LIMIT decimal places, so float noise from the
                // subtraction does not become a tiny resize; e.g. going from 100x50 to 120x60
                // gives deltas of 20 and 10.
                float deltaWidth = (float)Math.Round(value.Width - Size.Width, DzDrawing.DECIMAL_FRACTION_LIMIT);
                float deltaHeight = (float)Math.Round(value.Height - Size.Height, DzDrawing.DECIMAL_FRACTION_LIMIT);

                // Handle 5 is the bottom-right corner in MoveHandleTo's numbering, so the change
                // lands on the right and bottom edges, with snapping ignored and isFirst true, so
                // related tables get the width change too. The call comes before base.Size, so any
                // cell rescaling reads the old rectangle; the base setter then assigns the
                // requested size.
                this.MoveHandleTo(deltaWidth, deltaHeight, 5, true, true);
                base.Size = value;
            }
        }

        /// <summary>
        /// 열 개수
        /// </summary>
        [Browsable(false)]
        public int ColumnCount { get; set; }

        /// <summary>
        /// 행 개수
        /// </summary>
        [Browsable(false)]
        public int RowCount { get; set; }

        /// <summary>
        /// Table Label을 개체를 모두 참조한다.
        /// </summary>
        [Browsable(false)]
        public TableLabelCollection Labels
        {
            // Returns the live collection, not a copy, so callers that add or remove cells change
            // the table directly. Unlike SelectedLabels it carries no XmlIgnore, so XmlSerializer
            // writes it out with the table.
            get
            {
                return _labels;
            }

            set
            {
                _labels = value;
            }
        }

        /// <summary>
        /// 선택된 Table Label들을 개체를 모두 참조한다.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public TableLabelCollection SelectedLabels
        {
            // Marked XmlIgnore, so the cell selection is not saved with the table. Its entries are
            // taken from Labels by the SelectLabel methods, and several commands act on its last
            // element as the current cell.
            get
            {
                return _selectedLabels;
            }

            set
            {
                _selectedLabels = value;
            }
        }

        /// <summary>
        /// 종속 시킬 고정테이블 이름
        /// </summary>
        public List<string> RelateTableList
        {
            // Each entry is a string resolved with Common.GetComponentFromId(this, entry); every
            // caller in this class skips entries that do not resolve to a ControlTable. It is
            // serialized with the table because it has no XmlIgnore.
            get
            {
                return _relateTableList;
            }

            set
            {
                _relateTableList = value;
            }
        }

        /// <summary>
        /// Row 나 Column으로 선택된 표의 당사이즈
        /// </summary>
        [Browsable(false)]
        public DzRectangle SelectedRectangle
        {
            get
            {
                // An empty selection yields null rather than an empty rectangle, so callers must
                // check the result.
                if (_selectedLabels.Count < 1)
                {
                    return null;
                }

                // All four extremes start at the first selected cell; the loop then keeps, for
                // each edge, the cell reaching farthest left, up, right and down. Ties use <= and
                // >=, so a later cell replaces an equal one without changing the resulting
                // coordinates.
                TableLabel lt = _selectedLabels[0];
                TableLabel tp = _selectedLabels[0];
                TableLabel rt = _selectedLabels[0];
                TableLabel bt = _selectedLabels[0];

                foreach (TableLabel t in _selectedLabels)
                {
                    if (t.Rectangle.Left <= lt.Rectangle.Left)
                    {
                        lt = t;
                    }

                    if (t.Rectangle.Top <= tp.Rectangle.Top)
                    {
                        tp = t;
                    }

                    if (t.Rectangle.Right >= rt.Rectangle.Right)
                    {
                        rt = t;
                    }

                    if (t.Rectangle.Bottom >= bt.Rectangle.Bottom)
                    {
                        bt = t;
                    }
                }

                // Worked example: selected cells (0,0,10,5) and (10,5,20,5) give left 0, top 0,
                // right 30 and bottom 10, so the result is (0,0,30,10). X comes from
                // lt.Rectangle.X, which is the same as its Left.
                DzRectangle newRect = new DzRectangle(lt.Rectangle.X, tp.Rectangle.Top,
                    rt.Rectangle.Right - lt.Rectangle.Left, bt.Rectangle.Bottom - tp.Rectangle.Top);
                return newRect;
            }
        }

        /// <summary>
        /// 라벨 병합 가능 여부
        /// </summary>
        [Browsable(false)]
        public bool EnableMerge
        {
            get
            {
                // Merging needs at least two cells; with one or none the property returns false
                // before any geometry is computed.
                if (_selectedLabels.Count < 2)
                {
                    return false;
                }

                // Same bounding-box search as SelectedRectangle, repeated so the property can be
                // evaluated on its own.
                TableLabel lt = _selectedLabels[0];
                TableLabel tp = _selectedLabels[0];
                TableLabel rt = _selectedLabels[0];
                TableLabel bt = _selectedLabels[0];

                foreach (TableLabel t in _selectedLabels)
                {
                    if (t.Rectangle.Left <= lt.Rectangle.Left)
                    {
                        lt = t;
                    }

                    if (t.Rectangle.Top <= tp.Rectangle.Top)
                    {
                        tp = t;
                    }

                    if (t.Rectangle.Right >= rt.Rectangle.Right)
                    {
                        rt = t;
                    }

                    if (t.Rectangle.Bottom >= bt.Rectangle.Bottom)
                    {
                        bt = t;
                    }
                }

                DzRectangle newRect = new DzRectangle(lt.Rectangle.X, tp.Rectangle.Top,
                    rt.Rectangle.Right - lt.Rectangle.Left, bt.Rectangle.Bottom - tp.Rectangle.Top);

                // The box can be merged only if no unselected cell lies inside it, as judged by
                // newRect.Contains. E.g. selecting (0,0,10,5) and (20,0,10,5) gives the box
                // (0,0,30,5); an unselected middle cell at (10,0,10,5) lies inside it, so the
                // result is false.
                foreach (TableLabel t in Labels)
                {
                    if (!_selectedLabels.Contains(t) && newRect.Contains(t.Rectangle))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// 라벨 분할 가능여부
        /// </summary>
        [Browsable(false)]
        public bool EnableDivide
        {
            // True for any non-empty selection; DivideLabels splits each selected cell separately,
            // so cells of different sizes can be divided together.
            get
            {
                if (_selectedLabels.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 표 셀 정보 서로 교체 가능여부
        /// </summary>
        [Browsable(false)]
        public bool EnableSwap
        {
            // Swap and content exchange both read exactly indexes 0 and 1, so this is true only
            // for two selected cells; three or more give false.
            get
            {
                if (_selectedLabels.Count == 2)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 표 삽입 가능 여부
        /// </summary>
        [Browsable(false)]
        public bool EnableInsert
        {
            // Insertion only needs a reference cell, which the insert helpers take as the last
            // selected label.
            get
            {
                if (_selectedLabels.Count <= 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 열 추가 가능 여부
        /// </summary>
        [Browsable(false)]
        public bool EnableInsertColumn
        {
            // Same test as EnableInsert: true as soon as one cell is selected.
            get
            {
                if (_selectedLabels.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 삭제 가능여부
        /// </summary>
        [Browsable(false)]
        public bool EnableDelete
        {
            // True for any non-empty selection; both row deletion and column deletion use this
            // check.
            get
            {
                if (_selectedLabels.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 셀 크기조정 가능여부
        /// </summary>
        [Browsable(false)]
        public bool EnableResize
        {
            // True for any non-empty selection; the public ResizeLabel then acts on the last
            // selected cell only.
            get
            {
                if (_selectedLabels.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion Public 프로퍼티


        #region Public 메소드 선언
        /// <summary>
        /// Table 선택
        /// </summary>
        public void SelectTable()
        {
            // Clearing the cell selection and setting Selected switches MoveHandleTo to its
            // whole-table path, which rescales every cell instead of reshaping one.
            _selectedLabels.Clear();
            Selected = true;
        }

        /// <summary>
        /// 라벨 선택 해제
        /// </summary>
        public void SelectLabelClear()
        {
            // Only empties the collection; each cell's own Selected flag is left as it was.
            _selectedLabels.Clear();
        }

        /// <summary>
        /// 셀 선택
        /// </summary>
        /// <param name="clickedPos">
        /// 클릭 위치
        /// </param>
        /// <param name="isAdding">
        /// append multi message
        /// </param>
        public void SelectLabel(DzPoint clickedPos, bool isAdding)
        {
            // One rectangle is reused for every cell and given that cell's Size and Location
            // before the test. Only the first cell in collection order that contains the point is
            // selected, and the loop stops there; a point outside every cell changes nothing, not
            // even the existing selection.
            DzRectangle rect = new DzRectangle();
            foreach (TableLabel label in this._labels)
            {
                rect.Size = label.Size;
                rect.Location = label.Location;
                if (rect.Contains(clickedPos))
                {
                    SelectLabel(label.Name, isAdding);
                    break;
                }
            }
        }

        /// <summary>
        /// 셀 선택 단일 라벨 선택에 사용합니다
        /// </summary>
        /// <param name="clickedPos">clickedPos</param>
        public void SelectLabel(DzPoint clickedPos)
        {
            // Single-click form: replaces the selection instead of adding to it.
            this.SelectLabel(clickedPos, false);
        }

        /// <summary>
        /// deltaX, deltaY 만큼 이동했을 때 label을 지정했을 때
        /// </summary>
        /// <param name="name">
        /// Name of Label
        /// </param>
        /// <param name="isAdding">
        /// Is Adding 추가 여부 (Control Key)
        /// </param>
        public void SelectLabel(string name, bool isAdding)
        {
            // Without isAdding the previous selection is dropped first, giving a plain click; with
            // it the cell is appended to what is already selected.
            if (isAdding == false)
            {
                _selectedLabels.Clear();
            }

            // Picking any cell clears the table-level Selected flag, so MoveHandleTo will then
            // work on cells rather than on the whole table.
            Selected = false;

            // A cell already in the selection is removed and appended again, which moves it to the
            // end; the last element is the one that ResizeLabel, the insert helpers, MoveSelection
            // and handle dragging act on.
            if (_selectedLabels.Find(name) != null)
            {
                _selectedLabels.Remove(name);
            }

            // The name is expected to exist in Labels, since Find's result is dereferenced
            // directly.
            TableLabel temp = _labels.Find(name);
            temp.Selected = true;

            _selectedLabels.Add(temp);
        }

        /// <summary>
        /// 셀 선택 단일 라벨 선택에 사용합니다
        /// </summary>
        /// <param name="name">
        /// 라벨 이름
        /// </param>
        public void SelectLabel(string name)
        {
            // Convenience form that replaces the current selection with the named cell.
            this.SelectLabel(name, false);
        }

        /// <summary>
        /// 셀들 선택(다중)
        /// </summary>
        /// <param name="names">
        /// 라벨 이름
        /// </param>
        public void SelectLabels(List<string> names)
        {
            // Replaces the selection with the named cells in the given order and clears the
            // table-level flag; unlike SelectLabel it does not set each cell's Selected flag.
            Selected = false;
            _selectedLabels.Clear();
            // The last name in the list becomes the last element, i.e. the cell that single-cell
            // commands use.
            foreach (string name in names)
            {
                _selectedLabels.Add(_labels.Find(name));
            }
        }

        /// <summary>
        /// 선택된 라벨 병합
        /// [MSG_File=Melralia.ReportDesigner.Components.Controls.Table.ControlTable.MergeLabels_CODE_CodeMessages.xml];[MSGID=01][/MSG_File]
        /// </summary>
        public void MergeLabels()
        {
            // The merged text is built up here from every non-empty selected cell, in selection
            // order, one per line.
            string text = string.Empty;

            // 크로스테이블인 경우 하단, 우측 두라인이 계속 그 전의 셀 위치를 잡아 주지 못해서 
            //// 셀 병합을 사용을 막음
            if (this is ControlCrossTabTable)
            {
                return;
            }

            // EnableMerge rejects selections whose bounding box would swallow an unselected cell;
            // such a request only shows a warning and leaves the table untouched.
            if (!EnableMerge)
            {
                MessageBox.Show(LocalizationResource.WARNINGMSG_MERGELABELS, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // minLabel ends as a cell whose left and top are both no greater than the current
            // minimum, and maxLabel as one whose right and bottom are both no smaller; for a
            // rectangular block these are its top-left and bottom-right cells.
            TableLabel minLabel = _selectedLabels[0];
            TableLabel maxLabel = _selectedLabels[0];

            foreach (TableLabel selectedLabel in _selectedLabels)
            {
                if (selectedLabel.Rectangle.Left <= minLabel.Rectangle.Left && selectedLabel.Rectangle.Top <= minLabel.Rectangle.Top)
                {
                    minLabel = selectedLabel;
                }

                if (selectedLabel.Rectangle.Right >= maxLabel.Rectangle.Right && selectedLabel.Rectangle.Bottom >= maxLabel.Rectangle.Bottom)
                {
                    maxLabel = selectedLabel;
                }
            }

            // Worked example: a top-left cell (0,0,10,5) and a bottom-right cell (10,5,10,5) give
            // width 10+10-0 = 20 and height 5+5-0 = 10, so the kept cell grows to cover the whole
            // 20x10 block. Both values are rounded to DzDrawing.DECIMAL_FRACTION_LIMIT places.
            float newWidth = (float)Math.Round((maxLabel.Location.X + maxLabel.Size.Width - minLabel.Location.X), DzDrawing.DECIMAL_FRACTION_LIMIT);
            float newHeight = (float)Math.Round((maxLabel.Location.Y + maxLabel.Size.Height - minLabel.Location.Y), DzDrawing.DECIMAL_FRACTION_LIMIT);

            // The size is written onto the instance found by name in Labels. That instance keeps
            // its identity, and the other selected cells are dropped below.
            _labels.Find(minLabel.Name).Size.Width = newWidth;
            _labels.Find(minLabel.Name).Size.Height = newHeight;

            // Texts join in selection order: cells holding "A", "" and "B" produce "A", a newline,
            // then "B"; empty texts add no blank lines.
            foreach (TableLabel selectedLabel in _selectedLabels)
            {
                if (!string.IsNullOrEmpty(selectedLabel.Text))
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        text += System.Environment.NewLine;
                    }

                    text += selectedLabel.Text;
                }

                // Every selected cell other than the kept one is removed from Labels, and the
                // Contains check skips cells already gone. When a report is open, the cell also
                // leaves the report template's SelectedObjectList, so that list holds no removed
                // cell.
                if (selectedLabel != minLabel && _labels.Contains(selectedLabel))
                {
                    if (Common.UxReport != null)
                    {
                        Common.UxReport.ReportTemplate.SelectedObjectList.Remove(selectedLabel);
                    }

                    _labels.Remove(selectedLabel);
                }
            }

            // The combined text replaces the kept cell's own text, which was already included at
            // its place in the loop.
            minLabel.Text = text;

            _labels.Sort();

            // 병합 되었을 때, 해당 순서에서 SelectedLabels에 문제가 생기는 현상이 생겨 변경.
            _selectedLabels.Clear();
            _selectedLabels.Add(minLabel);

            // Normalizing afterwards sets each touching cell's height or width to end exactly
            // where its neighbour begins, so the enlarged cell and the rest of the grid line up.
            this.NomalRizeAllLabel();
        }

        /// <summary>
        /// 선택된 Label을 나눈다
        /// </summary>
        /// <param name="rowCount">
        /// Row 수
        /// </param>
        /// <param name="columnCount">
        /// Column 수
        /// </param>
        public void DivideLabels(int rowCount, int columnCount)
        {
            // Cross-tab tables are returned from silently, as in merge, swap and content exchange;
            // no warning is shown.
            if (this is ControlCrossTabTable)
            {
                return;
            }

            // EnableDivide only needs one selected cell; with none, a warning is shown and nothing
            // changes.
            if (!EnableDivide)
            {
                MessageBox.Show(LocalizationResource.CONTROLTABLE_DIVIEDLABELS, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // New cells are collected in newLabels so they can become the selection once every
            // original has been removed.
            TableLabel newLabel;
            TableLabelCollection newLabels = new TableLabelCollection();

            foreach (TableLabel label in this._selectedLabels)
            {
                // Each selected cell is cut into an equal grid of pieces; e.g. a 100x30 cell with
                // 3 columns and 2 rows gives pieces of about 33.333x15.
                float newWidth = label.Size.Width / columnCount;
                float newHeight = label.Size.Height / rowCount;

                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        // Each piece starts as a clone of the original, keeping its other
                        // settings, then gets a fresh Guid Id and a new name.
                        newLabel = label.Clone() as TableLabel;
                        newLabel.Id = Guid.NewGuid().ToString();
                        // _initialing is raised only while the name, rectangle and parent are
                        // assigned, and is lowered again before the piece joins Labels.
                        newLabel._initialing = true;
                        // Each piece is added to Labels before the next name is generated, so
                        // GetNewLabelName sees it and the names in one division stay distinct.
                        newLabel.Name = this.GetNewLabelName();
                        // Piece (i, j) is offset from the original's top-left corner by j piece
                        // widths and i piece heights.
                        newLabel.Rectangle = new DzRectangle(label.Location.X + (j * newWidth), label.Location.Y + (i * newHeight), newWidth, newHeight);
                        newLabel.Parent = this;

                        newLabel._initialing = false;

                        this._labels.Add(newLabel);
                        newLabels.Add(newLabel);

                        // 마지막 컬럼위치의 필드라벨의 크기는 나머지값을 포함시키도록 한다.
                        if (columnCount == (j + 1))
                        {
                            newLabel.Rectangle.Width = newLabel.Rectangle.Width + (float)Math.Round(label.Rectangle.Width - (newWidth * columnCount), DzDrawing.DECIMAL_FRACTION_LIMIT);
                        }

                        // 마지막 컬럼마지막 컬럼위치의 필드라벨의 크기는 나머지값을 포함시키도록 한다.
                        if (rowCount == (i + 1))
                        {
                            newLabel.Rectangle.Height = newLabel.Rectangle.Height + (float)Math.Round(label.Rectangle.Height - (newHeight * rowCount), DzDrawing.DECIMAL_FRACTION_LIMIT);
                        }
                    }
                }

                // The original cell leaves both the report template's SelectedObjectList and
                // Labels once its pieces exist; this path expects Common.UxReport to be set.
                Common.UxReport.ReportTemplate.SelectedObjectList.Remove(label);
                _labels.Remove(label);
            }

            // The pieces of all divided cells become the new selection, both here and in the
            // report template's SelectedObjectList.
            _selectedLabels.Clear();
            foreach (TableLabel label in newLabels)
            {
                _selectedLabels.Add(label);
                Common.UxReport.ReportTemplate.SelectedObjectList.Add(label);
            }

            _labels.Sort();

            this.NomalRizeAllLabel();
        }

        /// <summary>
        /// 선택된 Label에 있는 property들끼리 서로 바꾼다
        /// </summary>
        public void SwapLabels()
        {
            if (this is ControlCrossTabTable)
            {
                return;
            }

            if (!EnableSwap)
            {
                MessageBox.Show(LocalizationResource.CONTROLTABLE_SWAPLABELS, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Geometry is swapped, not text: each cell takes the other's position and size, so the
            // two cells change places together with their content. ExchangeLabelContents is the
            // text-only counterpart.
            TableLabel firstLabel = this._selectedLabels[0];
            TableLabel secondLabel = this._selectedLabels[1];

            // Copies of the first cell's size and location are taken because the next lines
            // overwrite its fields one by one; reading them afterwards would give the second
            // cell's values.
            DzSize tempSize = firstLabel.Size.Clone() as DzSize;
            DzPoint tempLocation = firstLabel.Location.Clone() as DzPoint;

            firstLabel.Location.X = secondLabel.Location.X;
            firstLabel.Location.Y = secondLabel.Location.Y;
            firstLabel.Size.Height = secondLabel.Size.Height;
            firstLabel.Size.Width = secondLabel.Size.Width;

            secondLabel.Location.X = tempLocation.X;
            secondLabel.Location.Y = tempLocation.Y;
            secondLabel.Size.Width = tempSize.Width;
            secondLabel.Size.Height = tempSize.Height;

            // Positions changed, so Labels is re-sorted as after the other structural edits.
            this._labels.Sort();
        }

        /// <summary>
        /// 선택된 Label의 내용을 서로 바꾼다.
        /// </summary>
        public void ExchangeLabelContents()
        {
            if (this is ControlCrossTabTable)
            {
                return;
            }

            if (!EnableSwap)
            {
                MessageBox.Show(LocalizationResource.CONTROLTABLE_EXCHANGELABELCONTENT, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only Text moves between the two cells; position, size and every other property stay
            // as they were, so no re-sort is needed.
            TableLabel firstLabel = this._selectedLabels[0];
            TableLabel secondLabel = this._selectedLabels[1];

            string tmp = firstLabel.Text;
            firstLabel.Text = secondLabel.Text;
            secondLabel.Text = tmp;
        }

        /// <summary>
        /// 상단 쪽에 Row를 하나 추가한다.
        /// </summary>
        public void InsertTopRow()
        {
            // Top rows and left columns share one routine, chosen by isRow.
            this.InsertTopRowOrLeftColumn(true);
        }

        /// <summary>
        /// 하단 쪽에 Row를 하나 추가한다.
        /// </summary>
        public void InsertBottomRow()
        {
            // Bottom rows and right columns share the other routine; true selects rows.
            this.InsertBottomRowOrRightColumn(true);
        }

        /// <summary>
        /// 우측 Column을 추가한다.
        /// </summary>
        public void InsertRightColumn()
        {
            // False makes the shared routine work on widths and X positions instead of heights and
            // Y.
            this.InsertBottomRowOrRightColumn(false);
        }

        /// <summary>
        ///  좌측 Column을 추가한다.
        /// </summary>
        public void InsertLeftColumn()
        {
            // Left column insertion: the same routine as InsertTopRow, with widths and X
            // positions.
            this.InsertTopRowOrLeftColumn(false);
        }

        /// <summary>
        /// 선택된 Label이 속한 Row를 삭제한다.
        /// </summary>
        public void DeleteRowLabels()
        {
            // Deletion needs a selected cell; without one only a warning appears.
            if (!EnableDelete)
            {
                MessageBox.Show(LocalizationResource.CONTROLTABLE_DELETEROWLABLES, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Names of cells to delete are collected first and removed after the scan, so Labels
            // is not changed while it is being enumerated.
            List<string> removeNames = new List<string>();
            foreach (TableLabel selectedLabel in SelectedLabels)
            {
                // Cells removed while an earlier selected cell was processed fail this check and
                // are skipped, so selecting two cells in one row deletes that row only once.
                if (_labels.Contains(selectedLabel))
                {
                    foreach (TableLabel label in _labels)
                    {
                        // The selected cell's top and bottom define the band to delete. Cells
                        // wholly inside it are deleted; a cell ending inside it is cut to end at
                        // the band's top; a cell starting inside it is cut to start at the band's
                        // bottom; a cell spanning it loses the band's height. E.g. for band
                        // 20..30, a cell 10..30 becomes 10..20, a cell 25..40 becomes 30..40, and
                        // a cell 10..40 becomes 10..30.
                        if (selectedLabel.Rectangle.Top <= label.Rectangle.Top && label.Rectangle.Bottom <= selectedLabel.Rectangle.Bottom)
                        {
                            removeNames.Add(label.Name);
                        }
                        else if (selectedLabel.Rectangle.Top < label.Rectangle.Bottom && label.Rectangle.Bottom <= selectedLabel.Rectangle.Bottom)
                        {
                            label.Size.Height = selectedLabel.Rectangle.Top - label.Rectangle.Top;
                        }
                        else if (selectedLabel.Rectangle.Top <= label.Rectangle.Top && label.Rectangle.Top < selectedLabel.Rectangle.Bottom)
                        {
                            label.Size.Height = label.Rectangle.Bottom - selectedLabel.Rectangle.Bottom;
                            label.Location.Y = selectedLabel.Rectangle.Bottom;
                        }
                        else if (label.Rectangle.Top < selectedLabel.Rectangle.Top && label.Rectangle.Bottom > selectedLabel.Rectangle.Bottom)
                        {
                            label.Size.Height = label.Rectangle.Height - selectedLabel.Rectangle.Height;
                        }
                    }

                    foreach (string labelName in removeNames)
                    {
                        _labels.Remove(labelName);
                    }

                    // Closing the gap: cells at or below the band's bottom move up by the band's
                    // height, and cells starting inside the band move up to its top; Y is floored
                    // at 0. Continuing the example, the cell now at 30..40 moves to 20..30, and a
                    // cell at Y 50 moves to 40.
                    float deltaY = 0;
                    foreach (TableLabel label in _labels)
                    {
                        deltaY = 0;
                        if (label.Rectangle.Top >= selectedLabel.Rectangle.Bottom)
                        {
                            deltaY += selectedLabel.Rectangle.Height;
                        }
                        else if (label.Rectangle.Top > selectedLabel.Rectangle.Top)
                        {
                            deltaY += label.Rectangle.Top - selectedLabel.Rectangle.Top;
                        }

                        label.Location.Y = label.Location.Y - deltaY < 00 ? 0 : label.Location.Y - deltaY;
                    }
                }
            }

            // The table's size is rebuilt from the remaining cells in the first row and column,
            // not by subtracting the band, so trimmed spanning cells are reflected too.
            _rectangle.Size = CaculateTableSize();

            // Re-sorting follows the geometry change, before the selection, which still names
            // removed cells, is cleared.
            _labels.Sort();

            // 해당 SelectedLabels들은 지워진 객체 정보로 들어가 있게 되기 때문에 위의 행 삭제 시 문제가 발생
            _selectedLabels.Clear();

            this.NomalRizeAllLabel();
        }

        /// <summary>
        ///  선택된 Label이 속한 Column을 삭제한다.
        /// </summary>
        public void DeleteColumnLabels()
        {
            if (!EnableDelete)
            {
                MessageBox.Show(LocalizationResource.CONTROLTABLE_DELETEROWLABLES, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // First pass over the selection: a selected cell whose horizontal span lies inside
            // another selected cell's span is marked redundant, so each column band is deleted
            // only once. E.g. selected cells spanning 0..20 and 5..15 leave only the 0..20 cell to
            // process; of two equal spans the first is kept.
            List<TableLabel> removeLabels = new List<TableLabel>();
            foreach (TableLabel first in SelectedLabels)
            {
                if (!removeLabels.Contains(first))
                {
                    foreach (TableLabel second in SelectedLabels)
                    {
                        if (first.Equals(second) == false)
                        {
                            if (!removeLabels.Contains(second))
                            {
                                if ((first.Rectangle.Left <= second.Rectangle.Left) && (second.Rectangle.Right <= first.Rectangle.Right))
                                {
                                    removeLabels.Add(second);
                                }
                            }
                        }
                    }
                }
            }

            // 선택 리스트에서 이미 삭제 처리된 라벨리스트에 있는 따문에 문제가 생기는 라벨 객체를 추가할 명칭 저장소 추가
            List<string> removeNames = new List<string>();
            // Second pass: each selected cell that was not marked redundant removes its column
            // band from this table.
            foreach (TableLabel first in SelectedLabels)
            {
                if (!removeLabels.Contains(first))
                {
                    foreach (TableLabel second in this._labels)
                    {
                        // In this class the false form of GetRelation drives width and X edits,
                        // and the true form drives height and Y edits.
                        TableLabel.Relation rel = first.GetRelation(second, false);

                        // Same, Inside, TL_Meet_TL and BR_Meet_BR cells are deleted. TL_Overlap
                        // and BR_Meet_BR_Bigger cells are cut to end at the band's left edge,
                        // BR_Overlap and TL_Meet_TL_Bigger cells are cut to start at its right
                        // edge, and TLBR_Overap cells lose the band's width. The flags are tested
                        // as bits and the first matching branch wins.
                        if (((rel & TableLabel.Relation.Same) != 0) ||
                            ((rel & TableLabel.Relation.Inside) != 0) ||
                            ((rel & TableLabel.Relation.TL_Meet_TL) != 0) ||
                            ((rel & TableLabel.Relation.BR_Meet_BR) != 0))
                        {
                            removeNames.Add(second.Name);
                        }
                        else if (((rel & TableLabel.Relation.TL_Overlap) != 0) || ((rel & TableLabel.Relation.BR_Meet_BR_Bigger) != 0))
                        {
                            second.Size.Width = first.Rectangle.Left - second.Rectangle.Left;
                        }
                        else if (((rel & TableLabel.Relation.BR_Overlap) != 0) || ((rel & TableLabel.Relation.TL_Meet_TL_Bigger) != 0))
                        {
                            second.Size.Width = second.Rectangle.Right - first.Rectangle.Right;
                            second.Location.X = first.Rectangle.Right;
                        }
                        else if ((rel & TableLabel.Relation.TLBR_Overap) != 0)
                        {
                            second.Size.Width = second.Rectangle.Width - first.Rectangle.Width;
                        }
                    }

                    foreach (string labelName in removeNames)
                    {
                        _labels.Remove(labelName);
                    }

                    // Shift left as in row deletion: cells at or right of the band's right edge
                    // move left by its width, cells starting inside it move to its left edge, and
                    // X is floored at 0. E.g. removing band 20..30 moves a cell at X 30 to 20 and
                    // one at X 45 to 35.
                    float deltaX = 0;
                    foreach (TableLabel label in _labels)
                    {
                        deltaX = 0;
                        if (label.Rectangle.Left >= first.Rectangle.Right)
                        {
                            deltaX += first.Rectangle.Width;
                        }
                        else if (label.Rectangle.Left > first.Rectangle.Left)
                        {
                            deltaX += label.Rectangle.Left - first.Rectangle.Left;
                        }

                        label.Location.X = label.Location.X - deltaX < 0 ? 0 : label.Location.X - deltaX;
                    }
                }
            }

            // As with rows, the size comes from the first row and column of what remains.
            _rectangle.Size = CaculateTableSize();

            _labels.Sort();

            // Normalization runs on this table before related tables are touched; each related
            // table is normalized at the end of its own pass below.
            this.NomalRizeAllLabel();

            // 종속 시킬 고정테이블 이름으로 RelateTableList 속성으로 되어 있음
            foreach (string table in RelateTableList)
            {
                // removeNames is emptied for each related table, so names collected for this table
                // or an earlier related table are not removed from the next one.
                removeNames.Clear();

                // Related tables receive the same column deletion, with the bands measured from
                // this table's selected cells and applied to the related table's own cell
                // coordinates.
                ControlTable ctable = Common.GetComponentFromId(this, table) as ControlTable;
                if (ctable == null)
                {
                    // A related name that no longer resolves to a table is skipped, and the
                    // tables listed after it are still updated.
                    continue;
                }

                // 다중 행이 선택되었을 경우 선택했던 선택만큼 처리하기 위해 foreach문으로 만들었으나 추후 다중선택만큼 하나씩 하나씩 처리됨. 
                foreach (TableLabel selec in SelectedLabels)
                {
                    // Cells marked redundant in the first pass are skipped here too, so each band
                    // is applied to the related table once.
                    if (!removeLabels.Contains(selec))
                    {
                        foreach (TableLabel label in ctable.Labels)
                        {
                            TableLabel.Relation rel = selec.GetRelation(label, false);

                            if (((rel & TableLabel.Relation.Same) != 0) ||
                                ((rel & TableLabel.Relation.Inside) != 0) ||
                                ((rel & TableLabel.Relation.TL_Meet_TL) != 0) ||
                                ((rel & TableLabel.Relation.BR_Meet_BR) != 0))
                            {
                                removeNames.Add(label.Name);
                            }
                            else if (((rel & TableLabel.Relation.TL_Overlap) != 0) || ((rel & TableLabel.Relation.BR_Meet_BR_Bigger) != 0))
                            {
                                label.Size.Width = selec.Rectangle.Left - label.Rectangle.Left;
                            }
                            else if (((rel & TableLabel.Relation.BR_Overlap) != 0) || ((rel & TableLabel.Relation.TL_Meet_TL_Bigger) != 0))
                            {
                                label.Size.Width = label.Rectangle.Right - selec.Rectangle.Right;
                                label.Location.X = selec.Rectangle.Right;
                            }
                            else if ((rel & TableLabel.Relation.TLBR_Overap) != 0)
                            {
                                label.Size.Width = label.Rectangle.Width - selec.Rectangle.Width;
                            }
                        }

                        foreach (string labelName in removeNames)
                        {
                            ctable.Labels.Remove(labelName);
                        }

                        float deltaX = 0;
                        foreach (TableLabel label in ctable.Labels)
                        {
                            deltaX = 0;
                            if (label.Rectangle.Left >= selec.Rectangle.Right)
                            {
                                deltaX += selec.Rectangle.Width;
                            }
                            else if (label.Rectangle.Left > selec.Rectangle.Left)
                            {
                                deltaX += label.Rectangle.Left - selec.Rectangle.Left;
                            }

                            label.Location.X = label.Location.X - deltaX < 0 ? 0 : label.Location.X - deltaX;
                        }
                    }
                }

                // The related table's size is written field by field rather than through the Size
                // setter, so no handle movement or further propagation is triggered.
                DzSize ctableSize = ctable.CaculateTableSize();
                ctable.Size.Width = ctableSize.Width;
                ctable.Size.Height = ctableSize.Height;

                // Sort and normalize the related table just as this one was handled above; the
                // selection is cleared only after this loop because the loop still reads
                // SelectedLabels.
                ctable.Labels.Sort();

                ctable.NomalRizeAllLabel();
            }

            // 해당 SelectedLabels들은 지워진 객체 정보로 들어가 있게 되기 때문에 위의 행 삭제 시 문제가 발생
            _selectedLabels.Clear();
        }

        /// <summary>
        /// Table을 이동시킨다.
        /// </summary>
        /// <param name="newLocation">
        /// 새로운 Loc
        /// </param>
        public void MoveTable(DzPoint newLocation)
        {
            // Converts an absolute target into a delta from the current top-left corner and defers
            // to the delta form.
            float deltaX = newLocation.X - _rectangle.X;
            float deltaY = newLocation.Y - _rectangle.Y;
            this.MoveTable(deltaX, deltaY);
        }

        /// <summary>
        /// Table을 이동시킨다.
        /// </summary>
        /// <param name="deltaX">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltaY">
        /// Y축의 이동 간격
        /// </param>
        public void MoveTable(float deltaX, float deltaY)
        {
            // The target is clamped into the parent: no left of or above 0, and not past the
            // parent's right or bottom edge. E.g. with parent width 500 and table width 200, a
            // target X of 350 becomes 300.
            DzPoint newloc = new DzPoint(_rectangle.X + deltaX, _rectangle.Y + deltaY);

            // 이동 한계를 설정한다.
            if (newloc.X < 0)
            {
                newloc.X = 0;
            }

            if (newloc.Y < 0)
            {
                newloc.Y = 0;
            }

            // The right and bottom checks run after the zero floors, so for a table wider or
            // taller than its parent they decide the result and the coordinate can end below 0.
            if (newloc.X + _rectangle.Width > Parent.Size.Width)
            {
                newloc.X = Parent.Size.Width - _rectangle.Width;
            }

            if (newloc.Y + _rectangle.Height > Parent.Size.Height)
            {
                newloc.Y = Parent.Size.Height - _rectangle.Height;
            }

            // Only the table's own rectangle moves; cell rectangles are not changed, and unlike
            // Move no related table is moved.
            _rectangle.Location = newloc;
        }

        /// <summary>
        /// Table 크기를 조정한다.
        /// </summary>
        /// <param name="newSize">
        /// New Size
        /// </param>
        public void ResizeTable(DzSize newSize)
        {
            // Converts a target size into deltas against the current rectangle and defers to the
            // delta form.
            float widthDelta = newSize.Width - _rectangle.Width;
            float heightDelta = newSize.Height - _rectangle.Height;
            this.ResizeTable(widthDelta, heightDelta);
        }

        /// <summary>
        /// Table 크기를 조정한다.
        /// </summary>
        /// <param name="widthDelta">
        /// 너비 조정 간격
        /// </param>
        /// <param name="heightDelta">
        /// 높이 조정 간격
        /// </param>
        public void ResizeTable(float widthDelta, float heightDelta)
        {
            // 한계 설정
            if ((_rectangle.Location.X + _rectangle.Width + widthDelta) > Parent.Size.Width)
            {
                // Growth is clipped so the right or bottom edge stops at the parent's edge; a
                // negative delta never meets these conditions and is not clipped.
                widthDelta = Parent.Size.Width - _rectangle.Right;
            }

            if ((_rectangle.Location.Y + _rectangle.Height + heightDelta) > Parent.Size.Height)
            {
                heightDelta = Parent.Size.Height - _rectangle.Bottom;
            }

            float resizecellWidth = 0;
            float resizecellHeight = 0;
            foreach (TableLabel tl in _labels)
            {
                // Each cell gets a share of the delta proportional to its size relative to the
                // table, and ResizeLabel grows both the cell and the table rectangle by that
                // share. E.g. with table width 100 and widthDelta 20, a 25-wide cell first gets
                // 20*25/100 = 5; later shares divide by the table width as already enlarged by
                // earlier cells.
                resizecellWidth = (widthDelta) * (tl.Size.Width / this._rectangle.Width);
                resizecellHeight = (heightDelta) * (tl.Size.Height / this._rectangle.Height);
                this.ResizeLabel(tl, resizecellWidth, resizecellHeight);
            }
        }

        /// <summary>
        ///  새로운 Loc, 새로운 Size를 설정해서 Table 이동/크기조정
        /// </summary>
        /// <param name="newLocation">
        /// 새 loc
        /// </param>
        /// <param name="newSize">
        /// 새 Size
        /// </param>
        public void ResizeMoveTable(DzPoint newLocation, DzSize newSize)
        {
            // Moving first matters: ResizeTable clips growth against the parent using the table's
            // new location.
            this.MoveTable(newLocation);
            this.ResizeTable(newSize);
        }

        /// <summary>
        /// Label 크기를 조정한다.
        /// </summary>
        /// <param name="widthDelta">
        /// 너비 조정 간격
        /// </param>
        /// <param name="heightDelta">
        /// 높이 조정 간격
        /// </param>
        public void ResizeLabel(float widthDelta, float heightDelta)
        {
            // Needs a selected cell; otherwise only a warning appears.
            if (!EnableResize)
            {
                MessageBox.Show(LocalizationResource.CONTROLTABLE_RESIZELABEL, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only the last selected cell is resized, and the table changes by the same amounts;
            // neighbouring cells are not adjusted here.
            this.ResizeLabel(_selectedLabels[_selectedLabels.Count - 1], widthDelta, heightDelta);
        }

        /// <summary>
        /// 선택된 Table Label의 크기 자동 조절
        /// </summary>
        /// <param name="width">
        /// 선택된 필드라벨의 넓이
        /// </param>
        public void FitWidthLabel(float width)
        {
            // Sets each selected cell's width to the target by moving its right edge with
            // MoveFromRelationExpend on handle 4, which also widens the table and pushes the cells
            // to its right. E.g. a width of 30 with a target of 45 gives a delta of 15.
            float deltax;
            foreach (TableLabel tableLabel in _selectedLabels)
            {
                deltax = (float)Math.Round(width - tableLabel.Rectangle.Width, DzDrawing.DECIMAL_FRACTION_LIMIT);

                MoveFromRelationExpend(tableLabel, deltax, 0, 4, false);
            }
        }

        /// <summary>
        /// 선택된 Table Label의 크기 자동 조절
        /// </summary>
        /// <param name="height">
        /// 선택된 필드라벨의 높이
        /// </param>
        public void FitHeightLabel(float height)
        {
            // Height counterpart using handle 6, the bottom edge; e.g. a height of 20 with a
            // target of 12 gives a delta of -8, which CheckCellSize may still reduce.
            float deltay;
            foreach (TableLabel label in _selectedLabels)
            {
                deltay = (float)Math.Round(height - label.Rectangle.Height, DzDrawing.DECIMAL_FRACTION_LIMIT);

                // Each cell is handled in turn, so with several selected cells the later ones see
                // the geometry already changed by the earlier calls.
                MoveFromRelationExpend(label, 0, deltay, 6, false);
            }
        }
        #endregion Public 메소드 선언

        #region Private 메소드
        /// <summary>
        /// 선택된 Label의 기준선이 다른 Label보다 클 때 (크기를 조정한다.) 조정된 label을 기준으로 같은 줄에 있는 객체를 전부 변경한다
        /// </summary>
        /// <param name="selectedLabel">
        /// 기준선에서 벗어나 크기조정을 해야할 Label
        /// </param>
        /// <param name="widthDelta">
        /// 너비 조정 간격
        /// </param>
        /// <param name="heightDelta">
        /// 높이 조정 간격
        /// </param>
        private void ResizeLabel(TableLabel selectedLabel, float widthDelta, float heightDelta)
        {
            // 영역탈출 여부 확인 후 탈출이면 영역 크기 계산해서 고정 크기 조정
            if ((_rectangle.Location.X + _rectangle.Width + widthDelta) > Parent.Size.Width)
            {
                // Growth that would carry the table past the parent is cut back to the room left,
                // measured from the table's rectangle, not the cell's.
                widthDelta = Parent.Size.Width - _rectangle.Right;
            }

            if ((_rectangle.Location.Y + _rectangle.Height + heightDelta) > Parent.Size.Height)
            {
                heightDelta = Parent.Size.Height - _rectangle.Bottom;
            }

            // Cell and table change by the same deltas, keeping the table's outline in step with
            // the resized cell.
            selectedLabel.Size.Width += widthDelta;
            selectedLabel.Size.Height += heightDelta;

            _rectangle.Size = new DzSize(_rectangle.Width + widthDelta, _rectangle.Height + heightDelta);
        }
        /// <summary>
        /// 해당 Pos가 있는 Label을 반환한다.
        /// </summary>
        /// <param name="pos">
        /// pos
        /// </param>
        /// <returns>
        /// 해당 Pos가 있는 Label을 반환한다.
        /// </returns>
        public TableLabel GetLabel(DzPoint pos)
        {
            // Returns the first cell in collection order that contains pos, or null when none
            // does, using the same reused-rectangle test as SelectLabel(DzPoint, bool).
            DzRectangle rect = new DzRectangle();
            foreach (TableLabel label in this._labels)
            {
                rect.Size = label.Size;
                rect.Location = label.Location;
                if (rect.Contains(pos))
                {
                    return label;
                }
            }

            return null;
        }

        /// <summary>
        /// 핸들을 모두 그리기 위한 Point들을 계산한다.
        /// </summary>
        /// <returns>
        /// 핸들을 모두 그리기 위한 Point들을 계산한다.
        /// </returns>
        protected List<DzPoint> GetHandlePoints()
        {
            // Returns eight handle positions in reading order: top-left, top-middle, top-right,
            // middle-left, middle-right, bottom-left, bottom-middle, bottom-right. E.g. a table at
            // (10,20) sized 100x40 gives top-middle (60,20) and middle-right (110,40).
            List<DzPoint> points = new List<DzPoint>();

            float midWidth = _rectangle.X + (_rectangle.Width / 2);
            float midHeight = _rectangle.Y + (_rectangle.Height / 2);

            points.Add(new DzPoint(_rectangle.Left, _rectangle.Top));
            points.Add(new DzPoint(midWidth, _rectangle.Top));
            points.Add(new DzPoint(_rectangle.Right, _rectangle.Top));

            points.Add(new DzPoint(_rectangle.Left, midHeight));
            points.Add(new DzPoint(_rectangle.Right, midHeight));

            points.Add(new DzPoint(_rectangle.Left, _rectangle.Bottom));
            points.Add(new DzPoint(midWidth, _rectangle.Bottom));
            points.Add(new DzPoint(_rectangle.Right, _rectangle.Bottom));

            return points;
        }
        #endregion Private 메소드

        #region Protected 메소드
        /// <summary>
        /// 새로운 Label Name을 만든다.
        /// </summary>
        /// <returns>
        /// New Label name 을 반환한다.
        /// </returns>
        protected string GetNewLabelName()
        {
            // Names containing "TableLabel" anywhere are collected; how many are found bounds the
            // search below.
            List<string> nameList = new List<string>();
            foreach (TableLabel tmpLabel in this._labels)
            {
                if (tmpLabel.Name.Contains("TableLabel"))
                {
                    nameList.Add(tmpLabel.Name);
                }
            }

            // Tries TableLabel1, TableLabel2 and so on and returns the first one not in use,
            // checking at most one more name than were collected. E.g. with TableLabel1 and
            // TableLabel3 in use, TableLabel1 is taken and TableLabel2 is returned; with
            // TableLabel1 and TableLabel2 the loop ends on TableLabel3.
            string newName = "TableLabel" + 1;
            for (int i = 1; i <= nameList.Count; i++)
            {
                if (!nameList.Contains(newName))
                {
                    break;
                }

                newName = "TableLabel" + (i + 1);
            }

            return newName;
        }
        
        /// <summary>
        /// 새로운 Label Name을 만든다.
        /// </summary>
        /// <returns>
        /// New Label name 을 반환한다.
        /// </returns>
        protected string GetNewLabelName(TableLabelCollection labels)
        {
            // Same search, but names in labels count as used too; callers pass new cells that are
            // not in Labels yet, so names stay unique within a batch built before insertion.
            List<string> nameList = new List<string>();
            foreach (TableLabel tmpLabel in this._labels)
            {
                if (tmpLabel.Name.Contains("TableLabel"))
                {
                    nameList.Add(tmpLabel.Name);
                }
            }

            foreach (TableLabel tmpLabel in labels)
            {
                if (tmpLabel.Name.Contains("TableLabel"))
                {
                    nameList.Add(tmpLabel.Name);
                }
            }

            string newName = "TableLabel" + 1;
            for (int i = 1; i <= nameList.Count; i++)
            {
                if (!nameList.Contains(newName))
                {
                    break;
                }

                newName = "TableLabel" + (i + 1);
            }

            return newName;
        }
        #endregion Protected 메소드

        #region Private 메소드
        /// <summary>
        ///  현재 선택된 TableLabel Rectangle들에 대해서 현재 TableLabel 표에서 최소한의 구역을 추출
        /// </summary>
        /// <param name="isRowDirection">
        /// 가로 방향
        /// </param>
        /// <returns>
        /// 겹치지 않게 구역설정
        /// </returns>
        private List<DzRectangle> GetTargetAreas(bool isRowDirection)
        {
            // Builds full-width row bands, or full-height column bands, covering the selected
            // cells, merging them where they meet.
            List<DzRectangle> areas = new List<DzRectangle>();

            foreach (TableLabel label in _selectedLabels)
            {
                DzRectangle selectedArea;
                // A row band spans the table's whole width at the cell's vertical extent; a column
                // band spans its whole height at the cell's horizontal extent, both in table
                // coordinates starting at 0.
                if (isRowDirection)
                {
                    selectedArea = new DzRectangle(0, label.Rectangle.Top, _rectangle.Width, label.Rectangle.Height);
                }
                else
                {
                    selectedArea = new DzRectangle(label.Rectangle.Left, 0, label.Rectangle.Width, _rectangle.Height);
                }

                // A band already covered by a listed band is skipped. If the new band covers
                // listed bands, those are removed and the new band takes their place.
                if (!areas.Exists(area => area.Contains(selectedArea)))
                {
                    if (areas.RemoveAll(area => selectedArea.Contains(area)) > 0)
                    {
                        areas.Add(selectedArea);
                    }
                    else
                    {
                        // Otherwise each intersecting band recomputes the new band's extent from
                        // the cell's edge and that band's far edge; the result is added unless an
                        // equal band is already listed.
                        List<DzRectangle> contains = areas.FindAll(area => area.IntersectsWith(selectedArea));

                        foreach (DzRectangle rect in contains)
                        {
                            if (isRowDirection)
                            {
                                if (rect.Bottom >= label.Rectangle.Bottom)
                                {
                                    selectedArea = new DzRectangle(0, label.Rectangle.Top, _rectangle.Width, rect.Bottom - label.Rectangle.Top);
                                }
                                else if (rect.Top <= label.Rectangle.Top)
                                {
                                    selectedArea = new DzRectangle(0, label.Rectangle.Top, _rectangle.Width, label.Rectangle.Bottom - rect.Top);
                                }
                            }
                            else
                            {
                                if (rect.Right >= label.Rectangle.Right)
                                {
                                    selectedArea = new DzRectangle(label.Rectangle.Left, 0, rect.Right - label.Rectangle.Left, _rectangle.Height);
                                }
                                else if (rect.Left + rect.Width < label.Rectangle.Left)
                                {
                                    selectedArea = new DzRectangle(label.Rectangle.Left, 0, label.Rectangle.Right - rect.Left, _rectangle.Height);
                                }
                            }
                        }

                        if (!areas.Exists(area => area == selectedArea))
                        {
                            areas.Add(selectedArea);
                        }
                    }
                }
            }

            return areas;
        }

        /// <summary>
        ///  Table 끝쪽에 Row 또는 Column을 추가한다.
        /// </summary>
        /// <param name="isRow">
        /// Is Row 로우 삽입여부
        /// </param>
        private void InsertBottomRowOrRightColumn(bool isRow)
        {
            // Needs a selected cell to anchor the insertion; otherwise only a warning appears.
            if (!EnableInsert)
            {
                MessageBox.Show(LocalizationResource.WARNINGMSG_INSERTROWORCOL, LocalizationResource.WARNINGMSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The last selected cell is the reference; its height (row) or width (column) becomes
            // the size of the inserted row or column.
            TableLabel curLabel = _selectedLabels[_selectedLabels.Count - 1];

            float deltaSize = isRow ? curLabel.Size.Height : curLabel.Size.Width;

            // The selection is emptied before the loop and refilled with the new cells after it.
            _selectedLabels.Clear();
            TableLabelCollection newLabels = new TableLabelCollection();

            TableLabel.Relation rel = TableLabel.Relation.None;

            foreach (TableLabel label in _labels)
            {
                // GetRelation is called with isRow, so rows are judged by the relation that drives
                // heights and columns by the one that drives widths, matching the convention used
                // elsewhere in this class.
                rel = curLabel.GetRelation(label, isRow);

                // Cells in relation Same, BR_Meet_BR or BR_Meet_BR_Bigger to the reference get a
                // clone placed just past their bottom or right edge, with empty text, a new Id and
                // name, and the same StartBindScript.
                if (rel == TableLabel.Relation.Same ||
                    rel == TableLabel.Relation.BR_Meet_BR ||
                    rel == TableLabel.Relation.BR_Meet_BR_Bigger)
                {
                    TableLabel newLabel = label.Clone() as TableLabel;
                    newLabel.Id = Guid.NewGuid().ToString();
                    // The pending clones are passed in because they are not in Labels yet; without
                    // them every clone in the batch could receive the same name.
                    newLabel.Name = this.GetNewLabelName(newLabels);
                    newLabel.Text = string.Empty;
                    newLabel.Parent = this;

                    if (isRow)
                    {
                        // E.g. with a reference row at Y 20 and height 10, a clone of a cell in
                        // that row is placed at Y 30 with height 10.
                        newLabel.Rectangle = new DzRectangle(label.Rectangle.X, label.Rectangle.Bottom, label.Size.Width, deltaSize);
                        newLabel.StartBindScript = label.StartBindScript;
                    }
                    else
                    {
                        newLabel.Rectangle = new DzRectangle(label.Rectangle.Right, label.Rectangle.Y, deltaSize, label.Size.Height);
                        newLabel.StartBindScript = label.StartBindScript;
                    }

                    newLabels.Add(newLabel);
                }
                else if (rel == TableLabel.Relation.BR_Overlap ||
                    rel == TableLabel.Relation.TL_Meet_TL_Bigger ||
                    rel == TableLabel.Relation.TLBR_Overap)
                {
                    // Cells in relation BR_Overlap, TL_Meet_TL_Bigger or TLBR_Overap are stretched
                    // by the inserted size instead of cloned, so they keep spanning across the new
                    // row or column.
                    if (isRow)
                    {
                        label.Size.Height += deltaSize;
                    }
                    else
                    {
                        label.Size.Width += deltaSize;
                    }
                }

                // Every cell starting at or beyond the reference's bottom (or right) edge is
                // pushed by the inserted size, making room for the clones; in the example a row at
                // Y 30 moves to Y 40. The clones are not in Labels yet, so they are not pushed.
                float position = isRow ? curLabel.Rectangle.Bottom : curLabel.Rectangle.Right;
                if (isRow && label.Rectangle.Top >= position)
                {
                    label.Location.Y += deltaSize;
                }
                else if (!isRow && label.Rectangle.Left >= position)
                {
                    label.Location.X += deltaSize;
                }
            }

            // Clones join Labels only after the loop, so the collection is not changed while it is
            // being enumerated; they also become the new selection.
            foreach (TableLabel label in newLabels)
            {
                this._labels.Add(label);
                this._selectedLabels.Add(label);

                if (Common.UxReport != null)
                {
                    Common.UxReport.ReportTemplate.SelectedObjectList.Add(label);
                }
            }

            // Size is rebuilt from the first row and column, the cells are sorted, and then a
            // zero-delta bottom-handle pass runs through the four-argument MoveHandleTo, which
            // passes isFirst as true.
            _rectangle.Size = CaculateTableSize();

            _labels.Sort();

            // move 시 RelateTableList에 넣는 것을 방지.
            MoveHandleTo(0, 0, 6, true);
        }

        /// <summary>
        /// Table 처음쪽에 Row 또는 Column을 추가한다.
        /// </summary>
        /// <param name="isRow">
        /// Is Row 로우 삽입여부
        /// </param>
        private void InsertTopRowOrLeftColumn(bool isRow)
        {
            if (!EnableInsert)
            {
                MessageBox.Show(LocalizationResource.WARNINGMSG_INSERTROWORCOL);
                return;
            }

            // The reference is a clone because the original cell lies on the insertion line and is
            // shifted down or right during the loop, while the position and every relation must
            // stay measured from its old place.
            TableLabel curLabel = _selectedLabels[_selectedLabels.Count - 1].Clone() as TableLabel;
            float deltaSize = isRow ? curLabel.Size.Height : curLabel.Size.Width;

            _selectedLabels.Clear();
            TableLabelCollection newLabels = new TableLabelCollection();

            TableLabel.Relation rel = TableLabel.Relation.None;

            foreach (TableLabel label in _labels)
            {
                rel = curLabel.GetRelation(label, isRow);

                // Cells in relation Same, TL_Meet_TL or TL_Meet_TL_Bigger get a clone at their own
                // top or left edge, and the originals then shift away by the inserted size. E.g.
                // with a reference row at Y 20 and height 10, the clone takes 20..30 and the
                // original row moves to 30..40.
                if (rel == TableLabel.Relation.Same ||
                    rel == TableLabel.Relation.TL_Meet_TL ||
                    rel == TableLabel.Relation.TL_Meet_TL_Bigger)
                {
                    TableLabel newLabel = label.Clone() as TableLabel;
                    newLabel.Id = Guid.NewGuid().ToString();
                    newLabel.Name = this.GetNewLabelName(newLabels);
                    newLabel.Text = string.Empty;
                    newLabel.Parent = this;

                    if (isRow)
                    {
                        newLabel.Rectangle = new DzRectangle(label.Rectangle.X, label.Rectangle.Top, label.Size.Width, deltaSize);
                        newLabel.StartBindScript = label.StartBindScript;
                    }
                    else
                    {
                        newLabel.Rectangle = new DzRectangle(label.Rectangle.Left, label.Rectangle.Y, deltaSize, label.Size.Height);
                        newLabel.StartBindScript = label.StartBindScript;
                    }

                    newLabels.Add(newLabel);
                }
                else if (rel == TableLabel.Relation.TL_Overlap ||
                    rel == TableLabel.Relation.BR_Meet_BR_Bigger ||
                    rel == TableLabel.Relation.TLBR_Overap)
                {
                    if (isRow)
                    {
                        label.Size.Height += deltaSize;
                    }
                    else
                    {
                        label.Size.Width += deltaSize;
                    }
                }

                // Because position is the reference's top or left edge, the reference row or
                // column itself is pushed; cells in TL_Overlap, BR_Meet_BR_Bigger or TLBR_Overap
                // were stretched above instead.
                float position = isRow ? curLabel.Rectangle.Top : curLabel.Rectangle.Left;
                if (isRow && label.Rectangle.Top >= position)
                {
                    label.Location.Y += deltaSize;
                }
                else if (!isRow && label.Rectangle.Left >= position)
                {
                    label.Location.X += deltaSize;
                }
            }

            // New cells join Labels, the selection and the report template's SelectedObjectList;
            // this variant expects Common.UxReport to be set.
            foreach (TableLabel label in newLabels)
            {
                this._labels.Add(label);
                this._selectedLabels.Add(label);

                Common.UxReport.ReportTemplate.SelectedObjectList.Add(label);
            }

            _rectangle.Size = CaculateTableSize();

            _labels.Sort();

            // move 시 RelateTableList에 넣는 것을 방지.
            MoveHandleTo(0, 0, 6, true);
        }
        /// <summary>
        /// 전체 표크기 연산
        /// </summary>
        /// <returns>
        /// 전체 표크기 연산 반환
        /// </returns>
        private DzSize CaculateTableSize()
        {
            // Width is the sum of the widths of cells whose Y is within 1 unit of 0, the first
            // row, and height the sum of the heights of cells whose X is within 1 unit of 0, the
            // first column. E.g. first-row widths 30 and 40 with first-column heights 10, 10 and
            // 15 give 70x35. A cell spanning two columns counts once, with its full width.
            DzSize tableSize = new DzSize();
            foreach (TableLabel label in _labels)
            {
                if (Math.Abs(label.Location.Y - 0f) < 1)
                {
                    tableSize.Width += label.Size.Width;
                }

                if (Math.Abs(label.Location.X - 0f) < 1)
                {
                    tableSize.Height += label.Size.Height;
                }
            }

            return tableSize;
        }
        #endregion Private 메소드

        #region Override 메소드
        /// <summary>
        /// Entry point for a plain move: passes isFirst as true so related tables follow.
        /// </summary>
        public override void Move(float deltaX, float deltaY, bool moveGap)
        {
            this.Move(deltaX, deltaY, moveGap, true);

        }

        public void Move(float deltaX, float deltaY, bool moveGap, bool isFirst)
        {
            // The table itself moves by both deltas through the base class.
            base.Move(deltaX, deltaY, moveGap);

            // Related tables move horizontally only, with isFirst false so they do not forward the
            // move to their own related tables; two tables listing each other therefore do not
            // recurse.
            if (isFirst)
            {
                foreach (string table in RelateTableList)
                {
                    ControlTable ctable = Common.GetComponentFromId(this, table) as ControlTable;

                    if (ctable != null)
                    {
                        ctable.Move(deltaX, 0, moveGap, false);
                    }
                }
            }
        }

        /// <summary>
        /// 핸들 위치를 이동한다
        /// </summary>
        /// <param name="deltax">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Y축의 이동 간격
        /// </param>
        /// <param name="handleNumber">
        /// 핸들번호
        /// </param>
        /// <param name="isIgnoreSnap">
        /// 스냅을 무시할 것인지에 해당되는 값
        /// </param>
        /// <returns>
        /// 변경된 Button 줄에 해당한는 Rectangle 의 복사본 
        /// </returns>
        public override DzRectangle MoveHandleTo(float deltax, float deltay, int handleNumber, bool isIgnoreSnap)
        {
            // Ordinary handle drags start here and count as the first call, so related tables are
            // updated.
            return this.MoveHandleTo(deltax, deltay, handleNumber, isIgnoreSnap, true);
        }

        /// <summary>
        /// MoveHandleTo재정의 핸들 위치를 이동한다.
        /// </summary>
        /// <param name="deltax">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Y축의 이동 간격
        /// </param>
        /// <param name="handleNumber">
        /// 핸들번호
        /// </param>
        /// <param name="isIgnoreSnap">
        /// 스냅을 무시할 것인지에 해당되는 값
        /// </param>
        /// <param name="isFirst">isFirst</param>
        /// <returns>
        /// 변경된 Button 줄에 해당한는 Rectangle 의 복사본 
        /// </returns>
        public DzRectangle MoveHandleTo(float deltax, float deltay, int handleNumber, bool isIgnoreSnap, bool isFirst)
        {
            // Related tables are visited before the lock check, so they follow even when this
            // table is locked. Each is flagged Selected for the call so it takes the whole-table
            // path, receives only the horizontal delta, and is deselected afterwards; isFirst
            // false stops further propagation.
            if (isFirst)
            {
                foreach (string table in RelateTableList)
                {
                    ControlTable ctable = Common.GetComponentFromId(this, table) as ControlTable;
                    if (ctable != null)
                    {
                        ctable.Selected = true;
                        ctable.MoveHandleTo(deltax, 0, handleNumber, isIgnoreSnap, false);
                        ctable.Selected = false;
                    }
                }
            }

            // A locked table returns its rectangle without changing itself or its cells.
            if (Lock)
            {
                return Rectangle;
            }

            if (Selected)
            {
                // The rectangle is copied before the base move so the distance each edge travelled
                // can be measured afterwards: deltaX and deltaY for the left and top edges, deltaR
                // and deltaB for the right and bottom ones.
                DzRectangle inininy = (DzRectangle)Rectangle.Clone();
                base.MoveHandleTo(deltax, deltay, handleNumber, isIgnoreSnap);

                float deltaX = Rectangle.Left - inininy.Left;
                float deltaY = Rectangle.Top - inininy.Top;

                float deltaR = Rectangle.Right - inininy.Right;
                float deltaB = Rectangle.Bottom - inininy.Bottom;

                // Handles run clockwise from 1 at the top-left: 2 top, 3 top-right, 4 right, 5
                // bottom-right, 6 bottom, 7 bottom-left, 8 left. Each cell's size scales by its
                // share of the old width or height, and its offset by its position's share.
                foreach (TableLabel label in _labels)
                {
                    switch (handleNumber)
                    {
                        // For handles on the left or top edge the delta is positive when that edge
                        // moves inward, so sizes and offsets are reduced. E.g. deltaX 10 on width
                        // 100 turns cells 0..50 and 50..100 into 0..45 and 45..90.
                        case 1:
                            label.Size.Height -= deltaY * (label.Size.Height / inininy.Size.Height);
                            label.Size.Width -= (deltaX * (label.Size.Width / inininy.Size.Width));
                            label.Location.X -= deltaX * (label.Rectangle.X / inininy.Size.Width);
                            label.Location.Y -= deltaY * (label.Rectangle.Y / inininy.Size.Height);
                            break;
                        case 2:
                            label.Size.Height -= deltaY * (label.Size.Height / inininy.Size.Height);
                            label.Location.Y -= deltaY * (label.Rectangle.Y / inininy.Size.Height);
                            break;
                        case 3:
                            label.Size.Height -= deltaY * (label.Size.Height / inininy.Size.Height);
                            label.Size.Width += (deltaR * (label.Size.Width / inininy.Size.Width));
                            label.Location.X += deltaR * (label.Rectangle.X / inininy.Size.Width);
                            label.Location.Y -= deltaY * (label.Rectangle.Y / inininy.Size.Height);
                            break;
                        // Worked example for handle 4 with old width 100 and deltaR 20: a cell at
                        // X 0 with width 50 becomes width 60, and a cell at X 50 with width 50
                        // becomes X 60 with width 60, so the two cells fill the new width of 120
                        // exactly.
                        case 4:
                            label.Size.Width += (deltaR * (label.Size.Width / inininy.Size.Width));
                            label.Location.X += deltaR * (label.Rectangle.X / inininy.Size.Width);
                            break;
                        case 5:
                            label.Size.Height += deltaB * (label.Size.Height / inininy.Size.Height);
                            label.Size.Width += (deltaR * (label.Size.Width / inininy.Size.Width));
                            label.Location.X += deltaR * (label.Rectangle.X / inininy.Size.Width);
                            label.Location.Y += deltaB * (label.Rectangle.Y / inininy.Size.Height);
                            break;
                        case 6:
                            label.Size.Height += deltaB * (label.Size.Height / inininy.Size.Height);
                            label.Location.Y += deltaB * (label.Rectangle.Y / inininy.Size.Height);
                            break;
                        case 7:
                            label.Size.Height += deltaB * (label.Size.Height / inininy.Size.Height);
                            label.Size.Width -= deltaX * (label.Size.Width / inininy.Size.Width);
                            label.Location.X -= deltaX * (label.Rectangle.X / inininy.Size.Width);
                            label.Location.Y += deltaB * (label.Rectangle.Y / inininy.Size.Height);
                            break;
                        case 8:
                            label.Size.Width -= deltaX * (label.Size.Width / inininy.Size.Width);
                            label.Location.X -= deltaX * (label.Rectangle.X / inininy.Size.Width);
                            break;
                    }
                }

                // Normalization then makes touching cells end exactly where their neighbours
                // start, absorbing rounding from the proportional scaling.
                NomalRizeAllLabel();
            }
            else
            {
                // 마지막 선택된 Label에 대해서만 조정.
                if (_selectedLabels.Count > 0)
                {
                    // With the table not selected, only the last selected cell is dragged: the
                    // table's outer edge follows first when that cell lies on it, then the cells
                    // sharing edges with it are adjusted. Both calls pass false for isIgnoreSnap,
                    // so the caller's value is not forwarded.
                    TableLabel label = _selectedLabels[_selectedLabels.Count - 1];

                    this.ResizeTableFromLabel(label, deltax, deltay, handleNumber, false);

                    MoveFromRelation(label, deltax, deltay, handleNumber, false);
                }
            }

            return Rectangle;
        }

        /// <summary>
        /// Table의 Label들을 이동시킨다.
        /// </summary>
        /// <param name="deltax">
        /// Delta X 축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Delta Y 축의 이동 간격
        /// </param>
        private void MoveAllLabel(float deltax, float deltay)
        {
            // Shifts every cell's rectangle; used with the opposite sign after the table's left or
            // top edge moves, so the cells keep their places while the table origin changes.
            foreach (TableLabel label in _labels)
            {
                label.Rectangle.X += deltax;
                label.Rectangle.Y += deltay;
            }
        }

        /// <summary>
        /// 표준화 모든 레이블 작업을 수행합니다.
        /// </summary>
        public void NomalRizeAllLabel()
        {
            // Checks every ordered pair of distinct cells, so the cost grows with the square of
            // the cell count. Only sizes change: a cell's height or width is set to end at the top
            // or left of a neighbour whose relation has the BR_Meet_TL bits, and positions are
            // never touched.
            foreach (TableLabel labelLeft in _labels)
            {
                foreach (TableLabel labelRight in _labels)
                {
                    if (labelLeft.Equals(labelRight) == false)
                    {
                        // The true form drives the height fix and the false form the width fix, as
                        // in the rest of the class.
                        TableLabel.Relation hr = labelLeft.GetRelation(labelRight, true);
                        TableLabel.Relation vr = labelLeft.GetRelation(labelRight, false);

                        #region First Case
                        if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                        {
                            labelLeft.Size.Height = labelRight.Location.Y - labelLeft.Location.Y;  // 하단에 붙어 있을때 Height 크기를 바로 전의 Y 포지션의 높이에 맞게 재조정
                        }

                        if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                        {
                            labelLeft.Size.Width = labelRight.Location.X - labelLeft.Location.X;     // 우측에 붙어 있을때 Width 크기를 바로 전의 X 포지션의 너비에 맞게 재조정
                        }
                        #endregion First Case
                    }
                }
            }
        }
        #endregion Override 메소드

        #region 라벨을 기준으로 크기 조정
        /// <summary>
        /// Label (1, 4, 6, 8) 번 handle 만 resize 가능
        /// 기준되는 label에 대해 mx, my Rectangle를 조정 후 기준 Rectangle와 영역이 겹치는 부분을 모두 옮겨준다.
        /// (해당 부분에 문제가 발견되면 기준 Rectangle과 겹치는 rectangle(교집합) 을 조정시키는 부분에서 픽스가 필요함  현재는 결합이 옮겨오질 않음)
        /// </summary>
        /// <param name="fixedLabel">
        /// fixedLabel
        /// </param>
        /// <param name="deltax">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Y축의 이동 간격
        /// </param>
        /// <param name="handleNumber">
        /// 핸들번호
        /// </param>
        /// <param name="isIgnoreSnap">
        /// 스냅을 무시할 것인지에 해당되는 값
        /// </param>
        public void ResizeTableFromLabel(TableLabel fixedLabel, float deltax, float deltay, int handleNumber, bool isIgnoreSnap)
        {
            // Convenience form that forwards with isFirst true, so related tables follow.
            this.ResizeTableFromLabel(fixedLabel, deltax, deltay, handleNumber, isIgnoreSnap, true);
        }

        /// <summary>
        /// Label (2, 3, 5, 7) 번 handle 만 resize 가능
        /// 기준되는 label에 대해 mx, my Rectangle를 조정 후 기준 Rectangle와 영역이 겹치는 부분을 모두 옮겨준다.
        /// (해당 부분에 문제가 발견되면 기준 Rectangle과 겹치는 rectangle(교집합) 을 조정시키는 부분에서 픽스가 필요함  현재는 결합이 옮겨오질 않음)
        /// </summary>
        /// <param name="fixedLabel">
        /// fixedLabel
        /// </param>
        /// <param name="deltax">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Y축의 이동 간격
        /// </param>
        /// <param name="handleNumber">
        /// 핸들번호
        /// </param>
        /// <param name="isIgnoreSnap">
        /// 스냅을 무시할 것인지에 해당되는 값
        /// </param>
        public void MoveFromRelation(TableLabel fixedLabel, float deltax, float deltay, int handleNumber, bool isIgnoreSnap)
        {
            // Convenience form that forwards with isFirst true, so related tables follow and the
            // dragged cell itself is moved at the end.
            this.MoveFromRelation(fixedLabel, deltax, deltay, handleNumber, isIgnoreSnap, true);
        }

        /// <summary>
        /// Expanding counterpart, used by FitWidthLabel and FitHeightLabel in this class; forwards
        /// with isFirst true.
        /// </summary>
        public void MoveFromRelationExpend(TableLabel fixedLabel, float deltax, float deltay, int handleNumber, bool isIgnoreSnap)
        {
            this.MoveFromRelationExpend(fixedLabel, deltax, deltay, handleNumber, isIgnoreSnap, true);
        }
        
        /// <summary>
        /// Label (1, 4, 6, 8) 번 handle 만 resize 가능
        /// 기준되는 label에 대해 mx, my Rectangle를 조정 후 기준 Rectangle와 영역이 겹치는 부분을 모두 옮겨준다.
        /// (해당 부분에 문제가 발견되면 기준 Rectangle과 겹치는 rectangle(교집합) 을 조정시키는 부분에서 픽스가 필요함  현재는 결합이 옮겨오질 않음)
        /// </summary>
        /// <param name="fixedLabel">
        /// fixedLabel
        /// </param>
        /// <param name="deltax">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Y축의 이동 간격
        /// </param>
        /// <param name="handleNumber">
        /// 핸들번호
        /// </param>
        /// <param name="isIgnoreSnap">
        /// 스냅을 무시할 것인지에 해당되는 값
        /// </param>
        /// <param name="isFirst">isFirst</param>
        public void ResizeTableFromLabel(TableLabel fixedLabel, float deltax, float deltay, int handleNumber, bool isIgnoreSnap, bool isFirst)
        {
            #region Resize Exception Range
            // The requested deltas are first clamped so that no cell sharing an edge with the
            // dragged cell shrinks below Common.GridGap.
            PointF pnt = this.CheckCellSize(fixedLabel, deltax, deltay, handleNumber);
            deltax = pnt.X;
            deltay = pnt.Y;
            #endregion
            float x;
            float y;

            switch (handleNumber)
            {
                case 1:
                    // Each case moves a table edge only when the dragged cell's matching edge lies
                    // on it, compared in absolute coordinates with a tolerance of 1 unit. E.g. a
                    // table left edge at absolute 100 and a cell left edge at 100.4 differ by 0.4,
                    // so dragging the cell's left handle also moves the table's left edge.
                    if (Math.Abs((Rectangle.X + AbsoluteOffset.X) - (fixedLabel.Rectangle.X + fixedLabel.AbsoluteOffset.X)) < 1)
                    {
                        x = Rectangle.X;
                        base.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                        // After the table's left edge moves through handle 8, every cell is
                        // shifted back by the distance it actually travelled, so the cells keep
                        // their places while the table origin changes.
                        this.MoveAllLabel(-(float)Math.Round(Rectangle.X - x, DzDrawing.DECIMAL_FRACTION_LIMIT), 0);
                    }

                    if (Math.Abs((Rectangle.Y + Parent.AbsoluteOffset.Y) - (fixedLabel.Rectangle.Y + fixedLabel.AbsoluteOffset.Y)) < 1)
                    {
                        y = Rectangle.Y;
                        base.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                        this.MoveAllLabel(0, -(float)Math.Round(Rectangle.Y - y, DzDrawing.DECIMAL_FRACTION_LIMIT));
                    }

                    break;

                case 2:
                    if (Math.Abs((Rectangle.Y + Parent.AbsoluteOffset.Y) - (fixedLabel.Rectangle.Y + fixedLabel.AbsoluteOffset.Y)) < 1)
                    {
                        y = Rectangle.Y;
                        base.MoveHandleTo(deltax, deltay, 2, isIgnoreSnap);
                        this.MoveAllLabel(0, -(float)Math.Round(Rectangle.Y - y, DzDrawing.DECIMAL_FRACTION_LIMIT));
                    }

                    break;

                case 3:
                    if (Math.Abs((Rectangle.Y + Parent.AbsoluteOffset.Y) - (fixedLabel.Rectangle.Y + fixedLabel.AbsoluteOffset.Y)) < 1)
                    {
                        y = Rectangle.Y;
                        base.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                        this.MoveAllLabel(0, -(float)Math.Round(Rectangle.Y - y, DzDrawing.DECIMAL_FRACTION_LIMIT));
                    }

                    if (Math.Abs((Rectangle.Right + AbsoluteOffset.X) - (fixedLabel.Rectangle.Right + fixedLabel.AbsoluteOffset.X)) < 1)
                    {
                        x = Rectangle.X;
                        base.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                    }

                    break;

                case 4:
                    // Right and bottom edges need no such shift because the table's origin stays
                    // where it is.
                    if (Math.Abs((Rectangle.Right + AbsoluteOffset.X) - (fixedLabel.Rectangle.Right + fixedLabel.AbsoluteOffset.X)) < 1)
                    {
                        base.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                    }

                    break;

                case 5:
                    if (Math.Abs((Rectangle.Bottom + AbsoluteOffset.Y) - (fixedLabel.Rectangle.Bottom + fixedLabel.AbsoluteOffset.Y)) < 1)
                    {
                        base.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                    }

                    if (Math.Abs((Rectangle.Right + AbsoluteOffset.X) - (fixedLabel.Rectangle.Right + fixedLabel.AbsoluteOffset.X)) < 1)
                    {
                        base.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                    }

                    break;

                case 6:
                    if (Math.Abs((Rectangle.Bottom + AbsoluteOffset.Y) - (fixedLabel.Rectangle.Bottom + fixedLabel.AbsoluteOffset.Y)) < 1)
                    {
                        base.MoveHandleTo(deltax, deltay, 6, isIgnoreSnap);
                    }

                    break;

                case 7:
                    if (Math.Abs((Rectangle.Bottom + AbsoluteOffset.Y) - (fixedLabel.Rectangle.Bottom + fixedLabel.AbsoluteOffset.Y)) < 1)
                    {
                        y = Rectangle.Y;
                        base.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                    }

                    if (Math.Abs((Rectangle.X + AbsoluteOffset.X) - (fixedLabel.Rectangle.X + fixedLabel.AbsoluteOffset.X)) < 1)
                    {
                        x = Rectangle.X;
                        base.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                        this.MoveAllLabel(-(float)Math.Round(Rectangle.X - x, DzDrawing.DECIMAL_FRACTION_LIMIT), 0);
                    }

                    break;


                case 8:
                    if (Math.Abs((Rectangle.X + AbsoluteOffset.X) - (fixedLabel.Rectangle.X + fixedLabel.AbsoluteOffset.X)) < 1)
                    {
                        x = Rectangle.X;
                        base.MoveHandleTo(deltax, deltay, 8, isIgnoreSnap);
                        this.MoveAllLabel(-(float)Math.Round(Rectangle.X - x, DzDrawing.DECIMAL_FRACTION_LIMIT), 0);
                    }

                    break;
            }

            // Related tables repeat only the horizontal part, with isFirst false so the change
            // goes no further.
            if (isFirst)
            {
                foreach (string table in RelateTableList)
                {
                    ControlTable ctable = Common.GetComponentFromId(this, table) as ControlTable;
                    if (ctable != null)
                    {
                        ctable.ResizeTableFromLabel(fixedLabel, deltax, 0, handleNumber, isIgnoreSnap, false);
                    }
                }
            }

        }

        /// <summary>
        /// Label (2, 3, 5, 7) 번 handle 만 resize 가능
        /// 기준되는 label에 대해 mx, my Rectangle를 조정 후 기준 Rectangle와 영역이 겹치는 부분을 모두 옮겨준다.
        /// (해당 부분에 문제가 발견되면 기준 Rectangle과 겹치는 rectangle(교집합) 을 조정시키는 부분에서 픽스가 필요함  현재는 결합이 옮겨오질 않음)
        /// </summary>
        /// <param name="fixedLabel">
        /// fixedLabel
        /// </param>
        /// <param name="deltax">
        /// X축의 이동 간격
        /// </param>
        /// <param name="deltay">
        /// Y축의 이동 간격
        /// </param>
        /// <param name="handleNumber">
        /// 핸들번호
        /// </param>
        /// <param name="isIgnoreSnap">
        /// 스냅을 무시할 것인지에 해당되는 값
        /// </param>
        /// <param name="isFirst">isFirst</param>
        public void MoveFromRelation(TableLabel fixedLabel, float deltax, float deltay, int handleNumber, bool isIgnoreSnap, bool isFirst)
        {
            TableLabel.Relation hr, vr;

            #region Resize Exception Range

            // Clamp first, as in ResizeTableFromLabel, so the neighbours and the dragged cell all
            // use the same limited deltas.
            PointF pnt = this.CheckCellSize(fixedLabel, deltax, deltay, handleNumber);
            deltax = pnt.X;
            deltay = pnt.Y;

            #endregion

            // Relations are measured against the dragged cell before it moves, since it is moved
            // only after this loop.
            foreach (TableLabel label in _labels)
            {
                if (fixedLabel.Equals(label) == false)
                {
                    hr = fixedLabel.GetRelation(label, true);
                    vr = fixedLabel.GetRelation(label, false);

                    switch (handleNumber)
                    {
                        case 1:

                            // Neighbour height changes happen only in the first call; a related
                            // table, called with isFirst false, only adjusts left and right edges.
                            if ((hr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                                }
                            }

                            if (((hr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                                }
                            }

                            // For a left-edge drag, a cell whose vr has TL_Meet_BR gets its right
                            // edge (handle 4) moved, and cells matching TL_Meet_TL, Same or
                            // TL_Meet_TL_Bigger get their left edge (handle 8) moved, so the
                            // shared column line moves as one.
                            if ((vr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                label.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                            }

                            if (((vr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                label.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                            }

                            break;

                        case 2:

                            if ((hr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                                }
                            }

                            if (((hr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                                }
                            }

                            break;

                        case 3:

                            if ((hr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                                }
                            }

                            if (((hr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                                }
                            }

                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                label.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                            }

                            if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                label.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                            }

                            break;

                        case 4:

                            // For a right-edge drag, cells matching BR_Meet_BR, Same or
                            // BR_Meet_BR_Bigger move their right edge and a cell matching
                            // BR_Meet_TL moves its left edge. E.g. with deltax 10, a shared line
                            // at 50 moves to 60 and the cell starting there becomes 10 narrower.
                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {

                                label.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                            }

                            if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                label.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                            }

                            break;


                        case 5:


                            if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                                }
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                                }
                            }

                            if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                label.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                            }

                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                label.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                            }

                            break;

                        case 6:


                            if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                                }
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                                }
                            }

                            break;

                        case 7:



                            if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 2, isIgnoreSnap);
                                }
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                if (isFirst)
                                {
                                    label.MoveHandleTo(0, deltay, 6, isIgnoreSnap);
                                }
                            }

                            if ((vr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                label.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                            }

                            if (((vr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                label.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                            }

                            break;

                        case 8:

                            if ((vr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                label.MoveHandleTo(deltax, 0, 4, isIgnoreSnap);
                            }

                            if (((vr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                label.MoveHandleTo(deltax, 0, 8, isIgnoreSnap);
                            }

                            break;
                    }
                }
            }

            // Related tables get only deltax, with isFirst false; then the dragged cell's own
            // handle moves last by the clamped deltas.
            if (isFirst)
            {
                foreach (string table in RelateTableList)
                {
                    ControlTable ctable = Common.GetComponentFromId(this, table) as ControlTable;
                    if (ctable != null)
                    {
                        ctable.MoveFromRelation(fixedLabel, deltax, 0, handleNumber, isIgnoreSnap, false);
                    }
                }

                fixedLabel.MoveHandleTo(deltax, deltay, handleNumber, isIgnoreSnap);
            }
        }

        /// <summary>
        /// Returns the deltas reduced so that, for each cell sharing an edge with fixedLabel,
        /// neither that cell nor fixedLabel ends up narrower or shorter than Common.GridGap. Each
        /// matching cell can tighten the value and later checks see earlier results, so the
        /// tightest neighbour wins; PointF serves only as a pair of floats.
        /// </summary>
        private PointF CheckCellSize(TableLabel fixedLabel, float deltax, float deltay, int handleNumber)
        {
            TableLabel.Relation hr, vr;

            #region Resize Exception Range

            foreach (TableLabel label in _labels)
            {
                if (fixedLabel.Equals(label) == false)
                {
                    hr = fixedLabel.GetRelation(label, true);
                    vr = fixedLabel.GetRelation(label, false);

                    switch (handleNumber)
                    {
                        case 1:
                            // Top-edge drags with a cell whose hr has TL_Meet_BR: that cell must
                            // keep more than GridGap of height. E.g. height 30, gap 5 and deltay
                            // -28 leave 2, so deltay becomes -25. The second line caps growth at
                            // fixedLabel's height minus GridGap.
                            if ((hr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                deltay = label.Rectangle.Height + deltay > Common.GridGap.Height ? deltay : -(label.Rectangle.Height - Common.GridGap.Height);
                                deltay = label.Rectangle.Height + deltay > label.Rectangle.Height + fixedLabel.Rectangle.Height ? fixedLabel.Rectangle.Height - Common.GridGap.Height : deltay;
                            }

                            if ((vr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                deltax = label.Rectangle.Width + deltax > Common.GridGap.Width ? deltax : -(label.Rectangle.Width - Common.GridGap.Width);
                                deltax = label.Rectangle.Width + deltax > label.Rectangle.Width + fixedLabel.Rectangle.Width ? fixedLabel.Rectangle.Width - Common.GridGap.Width : deltax;
                            }

                            // Cells sharing the top edge shrink as it moves down, so deltay is
                            // capped by each one's height minus GridGap. E.g. a fixed height of
                            // 20, gap 5 and deltay 18 leave 2 < 5, so deltay becomes 15.
                            if (((hr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                deltay = fixedLabel.Rectangle.Height - deltay < Common.GridGap.Height ? fixedLabel.Rectangle.Height - Common.GridGap.Height : deltay;
                                deltay = label.Rectangle.Height - deltay < Common.GridGap.Height ? label.Rectangle.Height - Common.GridGap.Height : deltay;
                            }

                            if (((vr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                deltax = fixedLabel.Rectangle.Width - deltax < Common.GridGap.Width ? fixedLabel.Rectangle.Width - Common.GridGap.Width : deltax;
                                deltax = label.Rectangle.Width - deltax < Common.GridGap.Width ? label.Rectangle.Width - Common.GridGap.Width : deltax;
                            }

                            break;

                        case 2:
                            if ((hr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                deltay = label.Rectangle.Height + deltay > Common.GridGap.Height ? deltay : -(label.Rectangle.Height - Common.GridGap.Height);
                                deltay = label.Rectangle.Height + deltay > label.Rectangle.Height + fixedLabel.Rectangle.Height ? fixedLabel.Rectangle.Height - Common.GridGap.Height : deltay;

                            }

                            if (((hr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                deltay = fixedLabel.Rectangle.Height - deltay < Common.GridGap.Height ? fixedLabel.Rectangle.Height - Common.GridGap.Height : deltay;
                                deltay = label.Rectangle.Height - deltay < Common.GridGap.Height ? label.Rectangle.Height - Common.GridGap.Height : deltay;
                            }

                            break;

                        case 3:
                            if ((hr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                deltay = label.Rectangle.Height + deltay > Common.GridGap.Height ? deltay : -(label.Rectangle.Height - Common.GridGap.Height);
                                deltay = label.Rectangle.Height + deltay > label.Rectangle.Height + fixedLabel.Rectangle.Height ? fixedLabel.Rectangle.Height - Common.GridGap.Height : deltay;
                            }

                            if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                deltax = label.Rectangle.Width - deltax > Common.GridGap.Width ? deltax : label.Rectangle.Width - Common.GridGap.Width;

                                deltax = fixedLabel.Rectangle.Width + deltax > label.Rectangle.Width + fixedLabel.Rectangle.Width ? deltax - fixedLabel.Rectangle.Width : deltax;

                                deltax = fixedLabel.Rectangle.Width + deltax < Common.GridGap.Width ? -(fixedLabel.Rectangle.Width - Common.GridGap.Width) : deltax;
                            }

                            if (((hr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                deltay = fixedLabel.Rectangle.Height - deltay < Common.GridGap.Height ? fixedLabel.Rectangle.Height - Common.GridGap.Height : deltay;
                                deltay = label.Rectangle.Height - deltay < Common.GridGap.Height ? label.Rectangle.Height - Common.GridGap.Height : deltay;
                            }

                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                deltax = fixedLabel.Rectangle.Width + deltax < Common.GridGap.Width ? -(fixedLabel.Rectangle.Width - Common.GridGap.Width) : deltax;
                                deltax = label.Rectangle.Width + deltax < Common.GridGap.Width ? -(label.Rectangle.Width - Common.GridGap.Width) : deltax;
                            }

                            break;

                        case 4:
                            if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                // Right-edge drag with a cell whose vr has BR_Meet_TL: that cell
                                // must keep more than GridGap of width. E.g. neighbour width 30,
                                // gap 5 and deltax 28 leave 2, so deltax becomes 25.
                                deltax = label.Rectangle.Width - deltax > Common.GridGap.Width ? deltax : label.Rectangle.Width - Common.GridGap.Width;

                                deltax = fixedLabel.Rectangle.Width + deltax > label.Rectangle.Width + fixedLabel.Rectangle.Width ? deltax - fixedLabel.Rectangle.Width : deltax;

                                // Shrinking the dragged cell is limited too: width 20, gap 5 and
                                // deltax -18 leave 2, so deltax becomes -15.
                                deltax = fixedLabel.Rectangle.Width + deltax < Common.GridGap.Width ? -(fixedLabel.Rectangle.Width - Common.GridGap.Width) : deltax;
                            }

                            // Cells sharing the right edge shrink with it, so their widths bound a
                            // negative deltax in the same way.
                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                deltax = fixedLabel.Rectangle.Width + deltax < Common.GridGap.Width ? -(fixedLabel.Rectangle.Width - Common.GridGap.Width) : deltax;
                                deltax = label.Rectangle.Width + deltax < Common.GridGap.Width ? -(label.Rectangle.Width - Common.GridGap.Width) : deltax;
                            }

                            break;

                        case 5:

                            if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                deltay = label.Rectangle.Height - deltay > Common.GridGap.Height ? deltay : label.Rectangle.Height - Common.GridGap.Height;

                                deltay = fixedLabel.Rectangle.Height + deltay > label.Rectangle.Height + fixedLabel.Rectangle.Height ? deltay - fixedLabel.Rectangle.Height : deltay;

                                deltay = fixedLabel.Rectangle.Height + deltay < Common.GridGap.Height ? -(fixedLabel.Rectangle.Height - Common.GridGap.Height) : deltay;
                            }

                            if ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                deltax = label.Rectangle.Width - deltax > Common.GridGap.Width ? deltax : label.Rectangle.Width - Common.GridGap.Width;

                                deltax = fixedLabel.Rectangle.Width + deltax > label.Rectangle.Width + fixedLabel.Rectangle.Width ? deltax - fixedLabel.Rectangle.Width : deltax;

                                deltax = fixedLabel.Rectangle.Width + deltax < Common.GridGap.Width ? -(fixedLabel.Rectangle.Width - Common.GridGap.Width) : deltax;
                            }

                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                deltax = fixedLabel.Rectangle.Width + deltax < Common.GridGap.Width ? -(fixedLabel.Rectangle.Width - Common.GridGap.Width) : deltax;
                                deltax = label.Rectangle.Width + deltax < Common.GridGap.Width ? -(label.Rectangle.Width - Common.GridGap.Width) : deltax;
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                deltay = fixedLabel.Rectangle.Height + deltay < Common.GridGap.Height ? -(fixedLabel.Rectangle.Height - Common.GridGap.Height) : deltay;
                                deltay = label.Rectangle.Height + deltay < Common.GridGap.Height ? -(label.Rectangle.Height - Common.GridGap.Height) : deltay;
                            }

                            break;

                        case 6:

                            if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                deltay = label.Rectangle.Height - deltay > Common.GridGap.Height ? deltay : label.Rectangle.Height - Common.GridGap.Height;

                                deltay = fixedLabel.Rectangle.Height + deltay > label.Rectangle.Height + fixedLabel.Rectangle.Height ? deltay - fixedLabel.Rectangle.Height : deltay;

                                deltay = fixedLabel.Rectangle.Height + deltay < Common.GridGap.Height ? -(fixedLabel.Rectangle.Height - Common.GridGap.Height) : deltay;
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                deltay = fixedLabel.Rectangle.Height + deltay < Common.GridGap.Height ? -(fixedLabel.Rectangle.Height - Common.GridGap.Height) : deltay;
                                deltay = label.Rectangle.Height + deltay < Common.GridGap.Height ? -(label.Rectangle.Height - Common.GridGap.Height) : deltay;
                            }

                            break;

                        case 7:

                            if ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL)
                            {
                                deltay = label.Rectangle.Height - deltay > Common.GridGap.Height ? deltay : label.Rectangle.Height - Common.GridGap.Height;

                                deltay = fixedLabel.Rectangle.Height + deltay > label.Rectangle.Height + fixedLabel.Rectangle.Height ? deltay - fixedLabel.Rectangle.Height : deltay;

                                deltay = fixedLabel.Rectangle.Height + deltay < Common.GridGap.Height ? -(fixedLabel.Rectangle.Height - Common.GridGap.Height) : deltay;
                            }

                            if ((vr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                deltax = label.Rectangle.Width + deltax > Common.GridGap.Width ? deltax : -(label.Rectangle.Width - Common.GridGap.Width);
                                deltax = label.Rectangle.Width + deltax > label.Rectangle.Width + fixedLabel.Rectangle.Width ? fixedLabel.Rectangle.Width - Common.GridGap.Width : deltax;
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger))
                            {
                                deltay = fixedLabel.Rectangle.Height + deltay < Common.GridGap.Height ? -(fixedLabel.Rectangle.Height - Common.GridGap.Height) : deltay;
                                deltay = label.Rectangle.Height + deltay < Common.GridGap.Height ? -(label.Rectangle.Height - Common.GridGap.Height) : deltay;
                            }

                            if (((vr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                deltax = fixedLabel.Rectangle.Width - deltax < Common.GridGap.Width ? fixedLabel.Rectangle.Width - Common.GridGap.Width : deltax;
                                deltax = label.Rectangle.Width - deltax < Common.GridGap.Width ? label.Rectangle.Width - Common.GridGap.Width : deltax;
                            }

                            break;

                        case 8:
                            if ((vr & TableLabel.Relation.TL_Meet_BR) == TableLabel.Relation.TL_Meet_BR)
                            {
                                deltax = label.Rectangle.Width + deltax > Common.GridGap.Width ? deltax : -(label.Rectangle.Width - Common.GridGap.Width);
                                deltax = label.Rectangle.Width + deltax > label.Rectangle.Width + fixedLabel.Rectangle.Width ? fixedLabel.Rectangle.Width - Common.GridGap.Width : deltax;
                            }

                            if (((vr & TableLabel.Relation.TL_Meet_TL) == TableLabel.Relation.TL_Meet_TL) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger))
                            {
                                deltax = fixedLabel.Rectangle.Width - deltax < Common.GridGap.Width ? fixedLabel.Rectangle.Width - Common.GridGap.Width : deltax;
                                deltax = label.Rectangle.Width - deltax < Common.GridGap.Width ? label.Rectangle.Width - Common.GridGap.Width : deltax;
                            }

                            break;
                    }
                }
            }

            #endregion
            return new PointF(deltax, deltay);
        }

        /// <summary>
        /// Expanding edit: the dragged edge moves, cells beyond it are moved whole rather than
        /// shrunk, and the table grows or shrinks with it. Only handles 4, 5 and 6 are handled; any
        /// other number leaves the table and every cell as they are.
        /// </summary>
        public void MoveFromRelationExpend(TableLabel fixedLabel, float deltax, float deltay, int handleNumber, bool isIgnoreSnap, bool isFirst)
        {
            TableLabel.Relation hr, vr;

            #region Resize Exception Range

            PointF pnt = this.CheckCellSize(fixedLabel, deltax, deltay, handleNumber);
            deltax = pnt.X;
            deltay = pnt.Y;

            #endregion

            // The table's own edge moves first, with snapping off, by the clamped delta.
            switch (handleNumber)
            {
                case 4:
                case 5:
                case 6:
                    base.MoveHandleTo(deltax, deltay, handleNumber, true);
                    break;
            }

            foreach (TableLabel label in _labels)
            {
                if (fixedLabel.Equals(label) == false)
                {
                    hr = fixedLabel.GetRelation(label, true);
                    vr = fixedLabel.GetRelation(label, false);

                    switch (handleNumber)
                    {
                        case 4:

                            // Cells sharing or crossing the dragged right edge, by any of the
                            // listed bits, get their right edge moved, keeping the column line
                            // straight.
                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger) ||
                                ((vr & TableLabel.Relation.TLBR_Overap) == TableLabel.Relation.TLBR_Overap) ||
                                ((vr & TableLabel.Relation.BR_Overlap) == TableLabel.Relation.BR_Overlap))
                            {

                                label.MoveHandleTo(deltax, 0, 4, true);
                            }

                            // Cells past the edge (BR_More or BR_Meet_TL) are moved whole with
                            // Move, so they keep their width, whereas MoveFromRelation would move
                            // their left edge and narrow them.
                            if (((vr & TableLabel.Relation.BR_More) == TableLabel.Relation.BR_More) ||
                                ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL))
                            {
                                label.Move(deltax, 0, false);
                            }

                            break;


                        case 5:

                            if (((vr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((vr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger) ||
                                ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger) ||
                                ((vr & TableLabel.Relation.TLBR_Overap) == TableLabel.Relation.TLBR_Overap) ||
                                ((vr & TableLabel.Relation.BR_Overlap) == TableLabel.Relation.BR_Overlap))
                            {


                                label.MoveHandleTo(deltax, 0, 4, true);
                            }

                            if (((vr & TableLabel.Relation.BR_More) == TableLabel.Relation.BR_More) ||
                                ((vr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL))
                            {
                                label.Move(deltax, 0, false);
                            }

                            // Handle 5 applies the same two rules vertically, using hr and deltay.
                            if (((hr & TableLabel.Relation.BR_More) == TableLabel.Relation.BR_More) ||
                                ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL))
                            {
                                label.Move(0, deltay, false);
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger) ||
                                ((hr & TableLabel.Relation.TLBR_Overap) == TableLabel.Relation.TLBR_Overap) ||
                                ((hr & TableLabel.Relation.BR_Overlap) == TableLabel.Relation.BR_Overlap))
                            {
                                label.MoveHandleTo(0, deltay, 6, true);
                            }

                            break;

                        case 6:

                            if (((hr & TableLabel.Relation.BR_More) == TableLabel.Relation.BR_More) ||
                                ((hr & TableLabel.Relation.BR_Meet_TL) == TableLabel.Relation.BR_Meet_TL))
                            {
                                label.Move(0, deltay, false);
                            }

                            if (((hr & TableLabel.Relation.BR_Meet_BR) == TableLabel.Relation.BR_Meet_BR) ||
                                ((hr & TableLabel.Relation.Same) == TableLabel.Relation.Same) ||
                                ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) == TableLabel.Relation.BR_Meet_BR_Bigger) ||
                                ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) == TableLabel.Relation.TL_Meet_TL_Bigger) ||
                                ((hr & TableLabel.Relation.TLBR_Overap) == TableLabel.Relation.TLBR_Overap) ||
                                ((hr & TableLabel.Relation.BR_Overlap) == TableLabel.Relation.BR_Overlap))
                            {
                                label.MoveHandleTo(0, deltay, 6, true);
                            }

                            break;
                    }
                }
            }

            // Related tables apply the horizontal part with snapping off and isFirst false; they
            // also move their own right edge, since the table-edge move above is not limited to
            // the first call.
            if (isFirst)
            {
                foreach (string table in RelateTableList)
                {
                    ControlTable ctable = Common.GetComponentFromId(this, table) as ControlTable;
                    if (ctable != null)
                    {
                        ctable.MoveFromRelationExpend(fixedLabel, deltax, 0, handleNumber, true, false);
                    }
                }

                // The dragged cell changes last, so every relation above was measured from its old
                // edges.
                switch (handleNumber)
                {
                    case 4:
                    case 5:
                    case 6:
                        fixedLabel.MoveHandleTo(deltax, deltay, handleNumber, true);
                        break;
                }
            }
        }
        #endregion

        #region Public Methods Override
        /// <summary>
        /// Decides from a selection rectangle which cells are selected and whether the table itself
        /// is; returns the table-level Selected flag.
        /// </summary>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            bool isContinue = false;
            bool isSecond = false;
            // With Control held, every intersecting cell is added to the current selection.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                isContinue = true;
            }
            else
            {
                // A rectangle larger than 2 units in either direction counts as a drag, and the
                // selection is rebuilt from the intersecting cells. If no cell was selected
                // before, the drag instead selects or deselects the table as a whole.
                if (rectangle.Width > 2 || rectangle.Height > 2)
                {
                    isContinue = true;
                    if (_selectedLabels.Count == 0)
                    {
                        isSecond = true;
                    }

                    _selectedLabels.Clear();
                }
                else
                {
                    // A click, a rectangle of 2 units or less, on an already selected cell keeps
                    // the selection and adds to it; a click anywhere else clears it.
                    bool isContain = false;
                    foreach (TableLabel label in _selectedLabels)
                    {
                        if (label.IntersectsWith(rectangle))
                        {
                            isContain = true;
                            break;
                        }
                    }

                    if (isContain)
                    {
                        isContinue = true;
                    }
                    else
                    {
                        isContinue = false;
                        _selectedLabels.Clear();
                    }
                }
            }

            if (isSecond)
            {
                Selected = base.IntersectsWith(rectangle);
            }
            else
            {
                // When isContinue is false each intersecting cell replaces the selection, so only
                // the last one in collection order stays selected. SelectLabel also clears
                // Selected, so picking any cell makes the return value false.
                foreach (TableLabel label in _labels)
                {
                    if (label.IntersectsWith(rectangle))
                    {
                        SelectLabel(label.Name, isContinue);
                    }
                }
            }

            return Selected;
        }

        /// <summary>
        /// Returns a handle index, or -1 when nothing is hit. A selected, unlocked table tests its
        /// own handles; otherwise the first cell reporting an index of 0 or more wins.
        /// </summary>
        public override int HitTest(PointF point)
        {
            int findHandle = -1;
            this.GetAbsolutePoint(point);
            if (Selected && !Lock)
            {
                findHandle = base.HitTest(point);
            }
            else
            {
                foreach (TableLabel label in _labels)
                {
                    findHandle = label.HitTest(point);
                    if (findHandle >= 0)
                    {
                        break;
                    }
                }
            }

            return findHandle;
        }
        #endregion Public Methods Override

        #region Public Methods

        /// <summary>
        /// Yields the table's direct cells that are of type T, lazily, as the caller enumerates.
        /// </summary>
        public override IEnumerable<ComponentsObject> GetChildComponent<T>(bool deepSearch)
        {
            foreach (TableLabel label in this.Labels)
            {
                if (label is T)
                {
                    yield return label;
                }
            }
        }


        /// <summary>
        /// 트리 뷰에 표시 하기 위한 정보  설정
        /// </summary>
        /// <param name="node">
        /// root 노드
        /// </param>
        /// <returns>
        /// 라벨 노드가 추가된 root 노드
        /// </returns>
        public override TreeNode SetTreeNode(TreeNode node)
        {
            TreeNode childNode = new TreeNode();
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;

            // One child node per cell, keyed by the cell's Id, labelled with its Name and tagged
            // with the cell object.
            foreach (TableLabel tl in this.Labels)
            {
                childNode = node.Nodes.Add(tl.Id, tl.Name);
                childNode.ImageKey = tl.imageKey;
                childNode.Tag = tl;
            }

            return node;
        }

        /// <summary>
        /// Replaces, in place and at the same index, the first cell whose Id equals com's,
        /// re-parents it to this table and adds it to the selection; returns false when no cell has
        /// that Id.
        /// </summary>
        public override bool ReplaceComponentObjects(ComponentsObject com)
        {
            bool replaced = false;

            for (int i = 0; i < this.Labels.Count; i++)
            {
                if (this.Labels[i].Id == com.Id)
                {
                    this.Labels.Replace(i, com as TableLabel);
                    com.Parent = this;
                    this.SelectedLabels.Add(com as TableLabel);
                    replaced = true;
                    break;
                }
            }
            return replaced;
        }

        /// <summary>
        /// Appends every cell whose Selected flag is set without clearing first; calling
        /// SelectLabelClear beforehand rebuilds the selection instead of extending it.
        /// </summary>
        public void SetselectedLabelsFromLabels()
        {
            foreach (TableLabel label in this.Labels)
            {
                if(label.Selected)
                {
                    this._selectedLabels.Add(label);
                }
            }
        }

        /// <summary>
        /// Empty by default; derived tables that need to fill a page override it.
        /// </summary>
        public virtual void FillPage(Melralia.ReportDesigner.Components.Drawing.DzPrintInfo printInfo)
        { }

        /// <summary>
        /// Border summary 설정을 위해 관련 테이블의 속성까지 수정할 수 있도록 아래 내용을 
        /// 별도의 함수로 추출
        /// SetBorderColor()
        /// </summary>
        /// <param name="fixedLabel"></param>
        /// <param name="direction"></param>
        /// <param name="color"></param>
        public void SetRelationBorderColor(TableLabel fixedLabel, Direction direction, Color color)
        {
            // The fixed cell's own border gets the colour first; the loop then makes neighbours of
            // the same runtime type agree along the shared edge. EnableBorder indexes are 0 left,
            // 1 top, 2 right, 3 bottom, matching Direction.
            fixedLabel.SetBorderColor(direction, color);

            TableLabel.Relation hr, vr;
            foreach (TableLabel label in this._labels)
            {
                if (fixedLabel.Equals(label)) continue;
                if (fixedLabel.GetType() != label.GetType()) continue;

                hr = fixedLabel.GetRelation(label, true);
                vr = fixedLabel.GetRelation(label, false);

                switch (direction)
                {
                    case Direction.Left:

                        // For the left side, the neighbour must touch fixedLabel's left edge
                        // (TL_Meet_BR in vr). If hr has Same, TL_Meet_TL, BR_Meet_BR or Inside,
                        // the neighbour's right border takes the colour and is enabled; if it only
                        // partly overlaps, SetRelationBorderEnable enables the left borders of
                        // cells on its right and its own right border is switched off.
                        fixedLabel.EnableBorder[0] = true;

                        if ((vr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderColor(Direction.Right, color);
                            label.EnableBorder[2] = true;
                        }
                        else if ((hr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 2);
                            label.EnableBorder[2] = false;
                        }

                        break;
                    case Direction.Top:

                        fixedLabel.EnableBorder[1] = true;

                        // Top mirrors Left with hr and vr swapped: the neighbour above gets its
                        // bottom border, index 3.
                        if ((hr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((vr & TableLabel.Relation.Same) != 0 ||
                            (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (vr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderColor(Direction.Bottom, color);
                            label.EnableBorder[3] = true;
                        }
                        else if ((vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 3);
                            label.EnableBorder[3] = false;
                        }
                        break;
                    case Direction.Right:

                        fixedLabel.EnableBorder[2] = true;

                        // Right mirrors Left: the neighbour must touch fixedLabel's right edge
                        // (BR_Meet_TL in vr), and its left border, index 0, is coloured or handed
                        // over.
                        if ((vr & TableLabel.Relation.BR_Meet_TL) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderColor(Direction.Left, color);
                            label.EnableBorder[0] = true;
                        }
                        else if ((hr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 0);
                            label.EnableBorder[0] = false;
                        }

                        break;
                    case Direction.Bottom:

                        fixedLabel.EnableBorder[3] = true;

                        // Bottom nests the touch test instead of using continue, with the same
                        // effect: the neighbour below gets its top border, index 1.
                        if ((hr & TableLabel.Relation.BR_Meet_TL) != 0)
                        {
                            if ((vr & TableLabel.Relation.Same) != 0 ||
                                (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                                (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                                (vr & TableLabel.Relation.Inside) != 0)
                            {
                                label.SetBorderColor(Direction.Top, color);
                                label.EnableBorder[1] = true;
                            }
                            else if ((vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                     (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                     (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                     (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                     (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                            {
                                SetRelationBorderEnable(label, 1);
                                label.EnableBorder[1] = false;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Same neighbour rules as SetRelationBorderColor, but only neighbours and enable flags
        /// change; fixedLabel's own dash style is not set here. Each neighbour takes the dashStyle
        /// member for the edited side, e.g. editing Left writes LeftDashStyle onto the neighbour's
        /// right border.
        /// </summary>
        public void SetRelationBorderDashStyle(TableLabel fixedLabel, Direction direction, MydashStyle dashStyle)
        {
            TableLabel.Relation hr, vr;
            foreach (TableLabel label in this._labels)
            {
                if (fixedLabel.Equals(label)) continue;
                if (fixedLabel.GetType() != label.GetType()) continue;

                hr = fixedLabel.GetRelation(label, true);
                vr = fixedLabel.GetRelation(label, false);

                switch (direction)
                {
                    case Direction.Left:

                        fixedLabel.EnableBorder[0] = true;

                        if ((vr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderDashStyle(Direction.Right, dashStyle.LeftDashStyle);
                            label.EnableBorder[2] = true;
                        }
                        else if ((hr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 2);
                            label.EnableBorder[2] = false;
                        }

                        break;
                    case Direction.Top:

                        fixedLabel.EnableBorder[1] = true;

                        if ((hr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((vr & TableLabel.Relation.Same) != 0 ||
                            (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (vr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderDashStyle(Direction.Bottom, dashStyle.TopDashStyle);
                            label.EnableBorder[3] = true;
                        }
                        else if ((vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 3);
                            label.EnableBorder[3] = false;
                        }
                        break;
                    case Direction.Right:

                        fixedLabel.EnableBorder[2] = true;

                        if ((vr & TableLabel.Relation.BR_Meet_TL) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderDashStyle(Direction.Left, dashStyle.RightDashStyle);
                            label.EnableBorder[0] = true;
                        }
                        else if ((hr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 0);
                            label.EnableBorder[0] = false;
                        }

                        break;
                    case Direction.Bottom:
                        fixedLabel.EnableBorder[3] = true;

                        if ((hr & TableLabel.Relation.BR_Meet_TL) != 0)
                        {
                            if ((vr & TableLabel.Relation.Same) != 0 ||
                                (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                                (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                                (vr & TableLabel.Relation.Inside) != 0)
                            {
                                label.SetBorderDashStyle(Direction.Top, dashStyle.BottomDashStyle);
                                label.EnableBorder[1] = true;
                            }
                            else if ((vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                     (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                     (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                     (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                     (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                            {
                                SetRelationBorderEnable(label, 1);
                                label.EnableBorder[1] = false;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Same neighbour rules again for thickness: editing a side writes the matching
        /// SBorderThickness member onto the neighbour's opposite border; fixedLabel's own thickness
        /// is not set here.
        /// </summary>
        public void SetRelationBorderThickness(TableLabel fixedLabel, Direction direction, SBorderThickness thickness)
        {
            TableLabel.Relation hr, vr;
            foreach (TableLabel label in this._labels)
            {
                if (fixedLabel.Equals(label)) continue;
                if (fixedLabel.GetType() != label.GetType()) continue;

                hr = fixedLabel.GetRelation(label, true);
                vr = fixedLabel.GetRelation(label, false);

                switch (direction)
                {
                    case Direction.Left:

                        fixedLabel.EnableBorder[0] = true;

                        if ((vr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderThickness(Direction.Right, thickness.Left);
                            label.EnableBorder[2] = true;
                        }
                        else if ((hr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 2);
                            label.EnableBorder[2] = false;
                        }

                        break;
                    case Direction.Top:

                        fixedLabel.EnableBorder[1] = true;

                        if ((hr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((vr & TableLabel.Relation.Same) != 0 ||
                            (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (vr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderThickness(Direction.Bottom, thickness.Top);
                            label.EnableBorder[3] = true;
                        }
                        else if ((vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 3);
                            label.EnableBorder[3] = false;
                        }

                        break;
                    case Direction.Right:

                        fixedLabel.EnableBorder[2] = true;

                        if ((vr & TableLabel.Relation.BR_Meet_TL) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0)
                        {
                            label.SetBorderThickness(Direction.Left, thickness.Right);
                            label.EnableBorder[0] = true;
                        }
                        else if ((hr & TableLabel.Relation.BR_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                                 (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                 (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                 (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            SetRelationBorderEnable(label, 0);
                            label.EnableBorder[0] = false;
                        }

                        break;
                    case Direction.Bottom:
                        fixedLabel.EnableBorder[3] = true;

                        if ((hr & TableLabel.Relation.BR_Meet_TL) != 0)
                        {
                            if ((vr & TableLabel.Relation.Same) != 0 ||
                                (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                                (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                                (vr & TableLabel.Relation.Inside) != 0)
                            {
                                label.SetBorderThickness(Direction.Top, thickness.Bottom);
                                label.EnableBorder[1] = true;
                            }
                            else if ((vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                     (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                     (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                     (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                     (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                            {
                                SetRelationBorderEnable(label, 1);
                                label.EnableBorder[1] = false;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Used for a neighbour that only partly shares an edge: every same-type cell touching the
        /// given side of fixedLabel and overlapping it by any listed relation gets its opposite
        /// border enabled. Index 0 enables right borders, 1 bottom, 2 left and 3 top.
        /// </summary>
        private void SetRelationBorderEnable(TableLabel fixedLabel, int index)
        {
            TableLabel.Relation hr, vr;
            foreach (TableLabel label in this._labels)
            {
                if (fixedLabel.Equals(label)) continue;
                if (fixedLabel.GetType() != label.GetType()) continue;

                hr = fixedLabel.GetRelation(label, true);
                vr = fixedLabel.GetRelation(label, false);

                switch (index)
                {
                    case 0:

                        if ((vr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0 ||
                            (hr & TableLabel.Relation.BR_Overlap) != 0 ||
                            (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                            (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            label.EnableBorder[2] = true;
                        }

                        break;
                    case 1:

                        if ((hr & TableLabel.Relation.TL_Meet_BR) == 0)
                        {
                            continue;
                        }

                        if ((vr & TableLabel.Relation.Same) != 0 ||
                            (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (vr & TableLabel.Relation.Inside) != 0 ||
                            (vr & TableLabel.Relation.BR_Overlap) != 0 ||
                            (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                            (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                            (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                            (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            label.EnableBorder[3] = true;
                        }

                        break;
                    case 2:

                        if ((vr & TableLabel.Relation.BR_Meet_TL) == 0)
                        {
                            continue;
                        }

                        if ((hr & TableLabel.Relation.Same) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                            (hr & TableLabel.Relation.Inside) != 0 ||
                            (hr & TableLabel.Relation.BR_Overlap) != 0 ||
                            (hr & TableLabel.Relation.TL_Overlap) != 0 ||
                            (hr & TableLabel.Relation.TLBR_Overap) != 0 ||
                            (hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                            (hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                        {
                            label.EnableBorder[0] = true;
                        }

                        break;
                    case 3:

                        if ((hr & TableLabel.Relation.BR_Meet_TL) != 0)
                        {
                            if ((vr & TableLabel.Relation.Same) != 0 ||
                                (vr & TableLabel.Relation.TL_Meet_TL) != 0 ||
                                (vr & TableLabel.Relation.BR_Meet_BR) != 0 ||
                                (vr & TableLabel.Relation.Inside) != 0 ||
                                (vr & TableLabel.Relation.BR_Overlap) != 0 ||
                                (vr & TableLabel.Relation.TL_Overlap) != 0 ||
                                (vr & TableLabel.Relation.TLBR_Overap) != 0 ||
                                (vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0 ||
                                (vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)
                            {
                                label.EnableBorder[1] = true;
                            }
                        }

                        break;
                }
            }
        }

        #endregion Public Methods
 
        /// <summary>
        /// 선택된 라벨을 이동 시킨다
        /// </summary>
        /// <param name="deltaX">
        /// deltaX
        /// </param>
        /// <param name="deltaY">
        /// deltaY
        /// </param>
        public void MoveSelection(float deltaX, float deltaY)
        {
            TableLabel.Relation hr, vr;

            // Moves the selection one cell in the direction given by the signs of deltaX and
            // deltaY; the magnitudes are not used. It starts from the last selected cell, so at
            // least one cell must be selected.
            TableLabel curLabel = _selectedLabels[_selectedLabels.Count - 1];
            TableLabel newSelectedLabel = null;

            foreach (TableLabel label in _labels)
            {
                if (curLabel.Equals(label))
                {
                    continue;
                }
                else
                {
                    hr = curLabel.GetRelation(label, true);
                    vr = curLabel.GetRelation(label, false);

                    // Right: the first cell in collection order that touches the current cell's
                    // right edge and shares part of its vertical extent is chosen.
                    if ((deltaX > 0) && ((vr & TableLabel.Relation.BR_Meet_TL) != 0))
                    {
                        if (((hr & TableLabel.Relation.Same) != 0) || ((hr & TableLabel.Relation.TL_Meet_TL) != 0) || ((hr & TableLabel.Relation.BR_Meet_BR) != 0) || ((hr & TableLabel.Relation.Inside) != 0) ||
                            ((hr & TableLabel.Relation.BR_Overlap) != 0) || ((hr & TableLabel.Relation.TL_Overlap) != 0) || ((hr & TableLabel.Relation.TLBR_Overap) != 0) || ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0)
                            || ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0))
                        {
                            newSelectedLabel = label;

                            break;
                        }
                    }

                    // Left is tested next; when deltaX is negative the loop continues without
                    // evaluating the vertical cases.
                    if (deltaX < 0)
                    {
                        if (((vr & TableLabel.Relation.TL_Meet_BR) != 0) && (((hr & TableLabel.Relation.Same) != 0) || ((hr & TableLabel.Relation.TL_Meet_TL) != 0) || ((hr & TableLabel.Relation.BR_Meet_BR) != 0) ||
                            ((hr & TableLabel.Relation.Inside) != 0) || ((hr & TableLabel.Relation.BR_Overlap) != 0) || ((hr & TableLabel.Relation.TL_Overlap) != 0) || ((hr & TableLabel.Relation.TLBR_Overap) != 0)
                            || ((hr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0) || ((hr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)))
                        {
                            newSelectedLabel = label;

                            break;
                        }

                        continue;
                    }

                    // Down and up use the same test with hr and vr swapped.
                    if (deltaY > 0)
                    {
                        if (((hr & TableLabel.Relation.BR_Meet_TL) != 0) && (((vr & TableLabel.Relation.Same) != 0) || ((vr & TableLabel.Relation.TL_Meet_TL) != 0) || ((vr & TableLabel.Relation.BR_Meet_BR) != 0) ||
                            ((vr & TableLabel.Relation.Inside) != 0) || ((vr & TableLabel.Relation.BR_Overlap) != 0) || ((vr & TableLabel.Relation.TL_Overlap) != 0) || ((vr & TableLabel.Relation.TLBR_Overap) != 0)
                            || ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0) || ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)))
                        {
                            newSelectedLabel = label;

                            break;
                        }
                    }

                    if (deltaY < 0)
                    {
                        if (((hr & TableLabel.Relation.TL_Meet_BR) != 0) && (((vr & TableLabel.Relation.Same) != 0) || ((vr & TableLabel.Relation.TL_Meet_TL) != 0) || ((vr & TableLabel.Relation.BR_Meet_BR) != 0) ||
                            ((vr & TableLabel.Relation.Inside) != 0) || ((vr & TableLabel.Relation.BR_Overlap) != 0) || ((vr & TableLabel.Relation.TL_Overlap) != 0) || ((vr & TableLabel.Relation.TLBR_Overap) != 0)
                             || ((vr & TableLabel.Relation.BR_Meet_BR_Bigger) != 0) || ((vr & TableLabel.Relation.TL_Meet_TL_Bigger) != 0)))
                        {
                            newSelectedLabel = label;

                            break;
                        }
                    }
                }
            }

            // When no neighbour is found the selection is left as it is. Otherwise the report's
            // selection is cleared through UnselectAll, and the new cell is selected and appended,
            // becoming the last element that later commands use.
            if (newSelectedLabel != null)
            {
                Common.UxReport.UnselectAll();
                newSelectedLabel.Selected = true;
                Common.UxReport.ReportTemplate.SelectedObjectList.Add(newSelectedLabel);

                SelectedLabels.Add(newSelectedLabel);
            }
        }

        public ControlTable GetNewRelatedTable(bool isSummary)
        {
            // For a dynamic table, builds a new fixed table from its value cells only, at the same
            // X and Y; the title rows are dropped.
            if (this is ControlDynamicTable)
            {
                float titleHeight = 0;

                // 다이나믹 테이블의 타이틀 라벨 총 높이 
                foreach (TableLabel label in _labels)
                {
                    // titleHeight is the greatest bottom among title cells; e.g. titles ending at
                    // 15 and 20 give 20.
                    if (label is DynamicTableTitleLabel)
                    {
                        if (titleHeight < label.Rectangle.Bottom)
                        {
                            titleHeight = label.Rectangle.Bottom;
                        }
                    }
                }

                // 다이나믹 테이블로부터 고정 테이블 생성
                ControlFixedTable ctbl = new ControlFixedTable();
                // The new table gets a fresh Guid Id; a name is assigned only when a report is
                // open.
                ctbl.Id = Guid.NewGuid().ToString();
                if (Common.UxReport != null)
                {
                    ctbl.Name = Common.UxReport.getNextComponentName(typeof(ControlFixedTable).Name);
                }

                ctbl.Parent = Parent;
                // The new table keeps the source width and loses the title height; e.g. a height
                // of 60 with titles ending at 20 gives 40.
                ctbl.Rectangle = new DzRectangle(Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height - titleHeight);

                foreach (TableLabel label in _labels)
                {
                    if (label is DynamicTableValueLabel)
                    {
                        DzRectangle newRect = label.Rectangle.Clone() as DzRectangle;
                        // Names are checked against both this table's cells and those already
                        // added to the new table, so every name in the batch differs.
                        FixedTableLabel newLabel = new FixedTableLabel(this.GetNewLabelName(ctbl._labels), newRect, ctbl);
                        newLabel.Id = Guid.NewGuid().ToString();
                        // The rectangle given to the new cell is moved up by titleHeight, so a
                        // value row at Y 20 under titles ending at 20 gets Y 0.
                        newRect.Y = newRect.Y - titleHeight;

                        ctbl._labels.Add(newLabel);

                        // With isSummary, each new cell becomes a Sum summary over the same data
                        // source, table and field as the value cell it came from.
                        if (isSummary)
                        {
                            newLabel.DataType = DataTypes.SummaryLabel;
                            newLabel.DziName = label.DziName;
                            newLabel.DataTableName = label.DataTableName;
                            newLabel.FieldName = label.FieldName;
                            newLabel.SummaryType = SummaryTypes.Sum;
                            newLabel.LabelTextType = label.LabelTextType;
                        }
                    }
                }
                // Normalization closes any gaps between the copied cells, as after the other
                // structural edits.
                ctbl.NomalRizeAllLabel();
                return ctbl;
            }
            else
            {
                // Other tables are cloned whole, and every cell and the table get fresh Guid Ids
                // so the copy shares no Id with the source.
                ControlTable ctbl = this.Clone() as ControlTable;
                foreach (TableLabel label in ctbl.Labels)
                {
                    label.Id = Guid.NewGuid().ToString();
                }

                if (Common.UxReport != null)
                {
                    // The name prefix comes from ControlFixedTable whatever the source table's own
                    // type.
                    ctbl.Name = Common.UxReport.getNextComponentName(typeof(ControlFixedTable).Name);
                }

                ctbl.Id = Guid.NewGuid().ToString();
                return ctbl;
            }
        }

        /// <summary>
        /// 사용하고 있는 모든 리소스를 정리합니다. 
        /// <param name="disposing">
        /// true이면 관리되는 리소스와 관리되지 않는 리소스를 모두 해제하고 false이면 관리되지 않는 리소스만 해제합니다.</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls release the collections only once.
            if (!this._disposed)
            {
                // Managed cleanup disposes the cells in each collection, then clears and nulls it;
                // afterwards Labels, SelectedLabels and RelateTableList return null.
                if (disposing)
                {
                    if (this._labels != null)
                    {
                        foreach (TableLabel label in this._labels)
                        {
                            label.Dispose();
                        }

                        this._labels.Clear();
                        this._labels = null;
                    }
                    
                    if (this._PivotColumns != null)
                    {
                        foreach (TableLabel label in this._PivotColumns)
                        {
                            label.Dispose();
                        }

                        this._PivotColumns.Clear();
                        this._PivotColumns = null;
                    }

                    if (this._PivotLabels != null)
                    {
                        foreach (TableLabel label in this._PivotLabels)
                        {
                            label.Dispose();
                        }

                        this._PivotLabels.Clear();
                        this._PivotLabels = null;
                    }

                    if (this._selectedLabels != null)
                    {
                        foreach (TableLabel label in this._selectedLabels)
                        {
                            label.Dispose();
                        }

                        this._selectedLabels.Clear();
                        this._selectedLabels = null;
                    }

                    if (this._relateTableList != null)
                    {
                        this._relateTableList.Clear();
                        this._relateTableList = null;
                    }
                }
            }

            // The flag is set and the base class is disposed whether or not disposing was true.
            this._disposed = true;
            base.Dispose(disposing);
        }
 
        /// <summary>
        /// 사용하고 있는 모든 리소스를 정리합니다. 
        /// </summary>
        public void Dispose()
        {
            // Public entry that runs the managed cleanup path.
            this.Dispose(true);
        }
    }
}

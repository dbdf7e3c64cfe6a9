#pragma warning disable 108
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using System.ComponentModel;

    using Melralia.Framework.Windows.UI.Containers.FlexGrids;

    using C1.Win.C1FlexGrid;

    public partial class SpFlexGridControlBase : C1FlexGrid
    {
        #region SuperPlus 추가

        public DataTable GetChanges(SpRowStateEnum state)
        {
            DataTable table = null;
            DataRow[] rows = null;
            // Works only when the grid is bound to a DataTable. With any other source, or none,
            // the result is null, not an empty table.
            DataTable tableSource = this.DataSource as DataTable;
            if (tableSource != null)
            {
                // Clone copies the schema and not the rows, so the result has the same columns,
                // including ROW_STATE, and no data yet.
                table = tableSource.Clone();
                // Picks the rows whose ROW_STATE column holds the numeric value of the given
                // state. For example, if the state's value is 2, the filter is "ROW_STATE = 2".
                // This column is the grid's own row-state mark, separate from DataRow.RowState.
                rows = tableSource.Select($"{ROW_STATE} = {(int)state}");
                if (rows != null)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        table.ImportRow(rows[i]);
                    }
                    // The imported rows keep their DataRowState. AcceptChanges resets them to
                    // Unchanged, so callers read the state only from the ROW_STATE column.
                    table.AcceptChanges();
                }
            }
            tableSource = null;
            rows = null;
            return table;
        }

        #region Sort 관련 코드

        /// <summary>
        /// sorting 관련 코드
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeSort(SortColEventArgs e)
        {
            // 중복호출로 인한 문제시 해당 부분 Page 쪽으로 Handling 한다.
            base.OnBeforeSort(e);
            // The built-in FlexGrid sort is always cancelled. When a sort runs, it works by
            // rebinding a sorted copy of the table, so bound rows and the source order stay in
            // step.
            e.Cancel = true;
            if (!e.Handled)
            {
                // Only true ascending or descending requests are handled. Any other SortFlags
                // value leaves the grid as it is.
                if (e.Order != SortFlags.Ascending && e.Order != SortFlags.Descending) return;//def#432482

                // Rebinding while a cell editor is open would detach the editor from its row, so
                // no sort happens during editing.
                if (this.IsEditing) return;

                #region sort 사용 Code, refer 2007.08.12
                DataTable src = null;
                try
                {
                    // The current cell is saved before rebinding and selected again by index
                    // afterwards. It keeps the same grid position, not the same data row.
                    int rol = Row;
                    int col = Col;
                    string colName = Cols[e.Col].Name;

                    // A column with no name, or with a name the collection cannot find, cannot be
                    // used as a sort key, so the request is dropped.
                    if (this.Cols.Contains(colName) == false)
                    {
                        return;
                    }

                    src = GetSortedDataTable((DataTable)DataSource, colName, e.Order);
                    // An empty or missing result leaves the current binding unchanged. This can
                    // happen when no rows pass the ROW_STATE filter or the column's priority is
                    // neither Number nor Regular.
                    if (src == null || src.Rows.Count == 0)
                    {
                        return;
                    }

                    // Redraw stays off while the source is swapped and the sort glyph is set, so
                    // the grid paints only once.
                    base.Redraw = false;
                    this.SetDataSource(src, false);
                    // Because the built-in sort was cancelled, the header glyph has to be shown by
                    // hand, and the column it marks is saved for GetSortColumn.
                    base.ShowSortAt(e.Order, e.Col);
                    _SortColumn = base.SortColumn;
                    base.Redraw = true;
                    m_tempSortedFlag = true;
                    this.Select(rol, col);
                    this.Focus();
                    m_sorted = true;

                    // When the saved row is the first data row, the parent SpFlexGrid is told to
                    // hide its container.
                    if (rol == Rows.Fixed)
                    {
                        if (this.Parent != null)
                        {
                            SpFlexGrid spGrid = this.Parent as SpFlexGrid;
                            if (spGrid != null)
                            {
                                spGrid.DisplayContainer(false);
                            }
                            if (spGrid != null) spGrid = null;
                        }
                    }
                }
                catch (Exception e1)
                {
                    // A failed sort is traced and swallowed, so the grid keeps its previous
                    // binding and no exception reaches the header click.
                    TraceUtil.TraceExceptionCatched(e1);
                }
                finally
                {
                    if (src != null) src = null;
                }
                #endregion
            }
        }

        internal DataTable GetSortedDataTable(DataTable src, string colname, SortFlags order)
        {
            DataTable table = null;
            // Each column's SortPriority chooses the method. Number sorts by a decimal conversion
            // of the column. Regular sorts with the DataTable's own comparison for the column
            // type. Any other value returns null.
            SpSortPriorityEnum priority = this.Columns[colname].SortPriority;
            if (priority == SpSortPriorityEnum.Number)
            {
                table = this.SortByNumber(src, colname, order);
            }
            else if (priority == SpSortPriorityEnum.Regular)
            {
                table = src.Clone();
                // Only rows with ROW_STATE above 1 go into the Regular result. Rows at 1 or below
                // are dropped from the rebound table, while the Number path keeps every row.
                string rowstateExpr = string.Format("ROW_STATE > {0}", 1);
                // Builds a DataTable sort clause such as "AMT DESC". Column names with spaces or
                // special characters would need brackets here.
                string orderExpr = string.Format("{0} {1}", colname, order == SortFlags.Ascending ? "ASC" : "DESC");
                DataRow[] expRows = src.Select(rowstateExpr, orderExpr);
                if (expRows != null)
                {
                    foreach (DataRow expRow in expRows)
                    {
                        table.ImportRow(expRow);
                    }
                }
            }

            return table;
        }

        internal DataTable SortByNumber(DataTable table, string colname, SortFlags order)
        {
            // Copy keeps the caller's table untouched, because the helper column is added to the
            // copy only.
            DataTable result = table.Copy();

            // The "$$$" suffix keeps the helper column from clashing with a real one. For column
            // AMT the helper is named AMT$$$.
            string tempColname = colname + "$$$";
            result.Columns.Add(tempColname, typeof(decimal));
            // Each value is converted to decimal, so text such as "10" sorts after "9" instead of
            // before it. A value that cannot be converted makes the expression throw, and the
            // caller's catch ends the sort.
            result.Columns[tempColname].Expression = string.Format("Convert({0}, 'System.Decimal')", colname);

            if (order == SortFlags.Ascending)
                result.DefaultView.Sort = tempColname + " ASC";
            else
                result.DefaultView.Sort = tempColname + " DESC";

            // ToTable turns the sorted view into rows in that order. The helper column is then
            // removed so the result has the same schema as the source.
            result = result.DefaultView.ToTable();
            result.Columns.Remove(tempColname);

            return result;
        }

        protected override void OnAfterSort(SortColEventArgs e)
        {
            // 중복호출로 인한 문제시 해당 부분 Page 쪽으로 Handling 한다.
            base.OnAfterSort(e);
        }

        #endregion

        #region 검색 관련 소스

        protected virtual void OnBeforePopupDropDown(SpPopupDropDownEventArgs e)
        {
            if (this.beforePopupDropDown != null)
                this.beforePopupDropDown.Invoke(this, e);
        }

        /// <summary>
        /// For a column with a number column, the grid creates its own numeric spin editor.
        /// Starting an edit here would disable that spin box, so editing starts only for other
        /// columns.
        /// </summary>
        protected override void OnImeStartComposition()
        {
            // 입력된 문자가 숫자인 경우 그리드 자체에서 숫자 스핀 칸 생성해주기 때문에, 여기서 그리드에 포커스나 StartEditing 요청하는 경우 스핀칸 비활성화 현상 발생함
            // #102630 [개발요청] 숫자 노나누 컬럼의 스핀없애기
            if (!Columns[Col].HasNumberCol)
            {
                StartEditing();
            }
            base.OnImeStartComposition();
        }
        #endregion

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // 우측 정렬된 컬럼이 폭이 최대오른쪽에 있을때 라인이 보이지 않는현상 수정
                base.OnPaint(e);

                if (!this.DesignMode)
                {
                    // 그리드에 보여줄 내용이 없는 경우 그리드 선을 따로 처리
                    this.DrawEmptyGrid(e);

                    SpFlexGrid grd = this.Parent as SpFlexGrid;
                    if (grd != null)
                    {
                        if (grd.m_autoRect)
                        {
                            using (Pen p = new Pen(base.Styles.Normal.Border.Color))
                            {
                                Rectangle rect = this.ClientRectangle;
                                int x0 = rect.X;
                                // Draws a bottom line one pixel above the client bottom, so it
                                // stays inside the painted area.
                                int y0 = rect.Y + rect.Height - 1;
                                // The line ends at the right edge of the last visible column, or
                                // the last column if none is visible. It does not cross the empty
                                // area on the right.
                                int x1 = base.Cols[base.RightCol == -1 ? base.Cols.Count - 1 : base.RightCol].Right - 1;
                                e.Graphics.DrawLine(p, x0, y0, x1, y0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        #region Process LDialog key message

        /// <summary>
        /// On a key-down message, Shift+Tab is sent straight to OnKeyDown and marked handled, so
        /// the parent form never uses it to move focus out of the grid.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == CommonConst.WM_KEYDOWN)
            {
                // Builds the key code from the message's virtual-key code combined with the
                // modifier keys held at this moment.
                KeyEventArgs k = new KeyEventArgs((Keys)((int)msg.WParam | (int)Control.ModifierKeys));
                if (k == null)
                {
                    return base.PreProcessMessage(ref msg);
                }
                if (k.Shift && k.KeyCode == Keys.Tab)
                {
                    this.OnKeyDown(k);
                    return true;
                }
            }
            return base.PreProcessMessage(ref msg);
        }

        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            return base.ProcessKeyMessage(ref m);
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 초기 구현에서 Tab 키 처리를 여는 통에, FlexGrid가 Child단위에서 지원해야 할 tab키 제어가 Parent 단위에서 밀려 버린다.
            // 형태이므로, FlexGrid가 가진 tab 키에 의해 처리되어야 할 기능은 처리 하지 않는다.
            // 하지만, Parent에서 Child로 focus가 넘어왔을 때 shift tab키 처리가 되지 않는 형태가 되어, 특별히 shift tab을 제외하고만 Parent단위로 넘겨 준다.
            // shift tab키는 이후 KeyDown에서 처리할 수 있도록 전달.
            if (msg.Msg == CommonConst.WM_KEYDOWN && keyData == Keys.Tab)
            {
                // BCM#71879, 코드 수정시 병합자료 추출시 편집창에 문제가 생김.
                // ==> 본 건에 대하여 영향분석한바 Normal-Flexgrid-SpFlexGridControlBase.cs 파일에 ProcessCmdKey가 구현되어 빌드시 참조되는것을 
                //     확인하였고 컨트롤러용으로 사용되는ㄱ곳이라 잘못된 코드 수정을 하지 않음.
                if (this.Editor == null)
                    this.OnKeyDown(new KeyEventArgs(keyData));
                else
                    this.OnKeyDownEdit(new KeyEditEventArgs(this.Row, this.Col, new KeyEventArgs(keyData)));

                return true;
            }
            else
                return (base.ProcessCmdKey(ref msg, keyData));
        }
        #endregion L/Dialog 키 메시지 처리용 소스

        /// <summary>
        /// 이 메시지 처리 로직은 LDialog에서 적용하는 키보드 메시지 처리용 소스
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // While a cell editor is open, this message is dropped so the grid's own handling does
            // not act on top of the editor.
            if (m.Msg == 0x7b)
            {
                if (this.Editor != null)
                    return;
            }

            switch (m.Msg)
            {
                case 0x281: //IMM_SETCONVERSIONSTATUS
                    m.Result = IntPtr.Zero;
                    break;
                case 0x10D://WM_IME_CHAR
                    // With no current row there is no cell to edit, so the character is not
                    // forwarded.
                    if (Row < 0)
                    {
                        break;
                    }

                    // checkBox는 Editor로 할당해도 편집모드가 됨.
                    if (Columns[Col].HasCheckBox) return;

                    // An editor is opened on the current cell first, and the IME message is then
                    // passed on to it. The first Korean character therefore lands in the cell
                    // instead of being lost to the grid.
                    StartEditing(Row, this.Col);
                    if (this.Editor != null && this.Editor.IsHandleCreated)
                    {
                        // WParam is passed as both wParam and lParam. If no editor handle exists,
                        // the message falls through to the default handling.
                        NativeMethods.SendMessage(this.Editor.Handle, m.Msg, m.WParam, m.WParam);
                        m.Result = IntPtr.Zero;
                    }
                    else
                    {
                        goto default;
                    }

                    break;

                case 0x10f:// WM_IME_COMPOSITION:
                    if (this.Editor != null && this.Editor.IsHandleCreated)
                    {
                        NativeMethods.SendMessage(this.Editor.Handle, m.Msg, m.WParam, m.LParam);
                        m.Result = IntPtr.Zero;
                    }
                    else
                    {
                        goto default;
                    }
                    break;

                case 0x286:// WM_IME_ENDCOMPOSITION
                    // 에디터로 컨트롤이 이양되어, 그 밑에 한글이 못 들어가는 승유... 위에거 3개가 같은 의미임.
                    int keyData = (int)m.WParam | (int)ModifierKeys;

                    // The composed character is sent back to the grid itself as a WM_CHAR (0x102).
                    // The grid then handles it like typed text and can start an edit with it.
                    NativeMethods.SendMessage(this.Handle, (int)NativeMethods.Msgs.WM_CHAR, m.WParam, m.WParam);
                    m.Result = IntPtr.Zero;
                    break;

                // edit 창같이 수정되는 경우에 따른 wm_Char 메세지에 따른 에디트 문제 처리
                case 0x10E:
                    goto default;

                default:
                    // Exceptions from the base window procedure are swallowed here, so one failing
                    // message does not end the message loop.
                    try
                    {
                        base.WndProc(ref m);
                    }
                    catch (Exception)
                    {
                        // .NET 4.0 버젼 호환 작업시 InvalidOperationException exception 발생 문제 처리 Block 제거
                    }
                    break;
            }
        }

        #region 사용가능 Property

        public bool UseFindForm
        {
            get
            {
                return this.useFindForm;
            }
            set
            {
                this.useFindForm = value;
            }
        }

        internal bool UseCheckPen
        {
            get
            {
                return this.useCheckPen;
            }
            set
            {
                if (this.useCheckPen != value) this.useCheckPen = value;
            }
        }

        /// <summary>
        /// CheckPen 에서 마지막으로 사용된 색을 반환하거나 설정합니다.
        /// </summary>
        internal Color LastCheckPenColor
        {
            get
            {
                return this.m_lastCheckPenColor;
            }
            set
            {
                this.m_lastCheckPenColor = value;
            }
        }

        /// <summary>
        /// 전체 CheckPen 애 대한 정보를 제거한다.
        /// </summary>
        internal void ClearCheckPens()
        {
            if (this.m_checkPens != null) this.m_checkPens.Clear();
        }

        /// <summary>
        /// CheckPens 에 맞필 객체를 추가한다.
        /// </summary>
        internal void SetCheckPen(string text, Color color, Image imgChecked, Image imgUnChecked)
        {
            // The collection is created lazily, and entries are appended without checking for
            // duplicates.
            if (this.m_checkPens == null) this.m_checkPens = new SpCheckPens();

            SpCheckPenInfo info = new SpCheckPenInfo(text, color, imgChecked, imgUnChecked);
            this.m_checkPens.Add(info);
            this.m_lastCheckPenColor = info.Color;
        }

        /// <summary>
        /// CheckPens 에 맞필 객체를 추가한다.
        /// </summary>
        internal void SetCheckPen(SpCheckPenInfo[] info)
        {
            if (info != null)
            {
                if (this.m_checkPens == null) this.m_checkPens = new SpCheckPens();

                for (int i = 0; i < info.Length; i++)
                {
                    this.m_checkPens.Add(info[i]);
                }

                // The last-used colour becomes the first entry's colour, not the last one added.
                // An empty array leaves it unchanged.
                if (info.Length > 0) this.m_lastCheckPenColor = info[0].Color;
            }
        }

        /// <summary>
        /// 지정된 CheckPen 의 정보를 반환한다.
        /// </summary>
        /// <returns></returns>
        internal SpCheckPens GetCheckPens()
        {
            return this.m_checkPens;
        }

        /// <summary>
        /// 지정된 행의 CheckPen 색상을 반환한다.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        internal Color GetCheckPenColor(int row)
        {
            // Group (node) rows and grids with check pens off never carry a colour. Empty means no
            // mark.
            if (!this.UseCheckPen || this.Rows[row].IsNode) return Color.Empty;

            Color color = Color.Empty;

            DataRow r = this.GetDataRow(row);
            if (r != null)
            {
                object valObj = r[CHECK_PEN_COLOR];
                if (valObj != null && valObj != System.DBNull.Value)
                {
                    try
                    {
                        // The stored value is an ARGB int. Any other boxed type fails the cast and
                        // gives Color.Empty.
                        int val = (int)valObj;
                        color = Color.FromArgb(val);
                    }
                    catch
                    {
                    }
                }
            }

            return color;
        }

        /// <summary>
        /// 지정된 행의 CheckPen 색을 설정한다.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="color"></param>
        internal void SetCheckPenColor(int row, Color color)
        {
            if (!this.UseCheckPen || this.Rows[row].IsNode) return;

            DataRow r = this.GetDataRow(row);
            if (r != null)
            {
                object colorToSetObj = null;
                // An empty colour is stored as DBNull, so GetCheckPenColor reads it back as
                // Color.Empty.
                if (color.IsEmpty)
                    colorToSetObj = System.DBNull.Value;
                else
                    colorToSetObj = color.ToArgb();
                r[CHECK_PEN_COLOR] = colorToSetObj;
                // Accepting right away keeps the colour mark from showing as a data change.
                r.AcceptChanges();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public SpProductTypeEnum ProductType
        {
            get
            {
                return productType;
            }
            set
            {
                productType = value;
                SpGridColors.SetProductStyle(value);

                if (value == SpProductTypeEnum.SPlus)
                    this.m_theme = SpGridThemeEnum.SPlus;

                SetGridColors(); // SuperPlus 의경우 제품사의 ProducType 에 따른 시스템에 맞는 색상 지정
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SpUIModeEnum UIMode
        {
            get
            {
                return this.uiMode;
            }
            set
            {
                this.uiMode = value;
            }
        }
        /// <summary>
        /// 다음 Control 키 입력을 받아 검색창을 띄운다.
        /// (Default = None이며, 이때는 Control + F 기능을 비활성화 한다.)
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Keys SCKey_HelpWindow
        {
            get
            {
                return this.scKey_HelpWindow;
            }
            set
            {
                this.scKey_HelpWindow = value;
            }
        }

        #endregion

        /// <summary>
        /// 그리드 Layout 기능 방식을 나타내는 Web, MDI, Dialog 열거
        /// </summary>
        internal SpGridLayoutModeEnum LayoutMode
        {
            get
            {
                return this.m_layoutMode;
            }
        }

        /// <summary>
        /// SuperPlus 에서는 border 스타일 지원 안함
        /// </summary>
        public new C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                // Any value assigned is replaced with None, so the grid never draws its own
                // border.
                base.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            }
        }

        /// <summary>
        /// flex grid index 접근자 인덱서((행,열)조합형)
        /// </summary>
        public new object this[int row, int col]
        {
            get
            {
                return base[row, col];
            }
            set
            {
                base[row, col] = value;
            }
        }

        /// <summary>
        /// flex grid index 접근자 인덱서((행, 열명)조합형)
        /// </summary>
        public new object this[int row, string colname]
        {
            get
            {
                return base[row, colname];
            }
            set
            {
                base[row, colname] = value;
            }
        }

        public new object this[string colname]
        {
            get
            {
                // Reads and writes the current row, so the value depends on where the cursor is.
                return base[this.Row, colname];
            }
            set
            {
                base[this.Row, colname] = value;
            }
        }

        // BDM 2000 Ver2 내장 이구팜 지원용
        internal bool IsRaiseRowColChange
        {
            get
            {
                return m_isRaiseRowColChangeEvent;
            }
            set
            {
                m_isRaiseRowColChangeEvent = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new C1.Win.C1FlexGrid.ColumnCollection Cols
        {
            get
            {
                return base.Cols;
            }
            set
            {
                base.Cols = value;
            }
        }

        #region 슬필러스 추가 부분
        internal SpGridThemeEnum Theme
        {
            get
            {
                return m_theme;
            }
            set
            {
                // Only a real change repaints. Update forces the paint to happen now instead of
                // being queued.
                if (value != m_theme)
                {
                    m_theme = value;

                    base.Invalidate();
                    base.Update();
                }
            }
        }
        #endregion

        [Browsable(false), DefaultValue(""), EditorBrowsable(EditorBrowsableState.Never)]
        public new string ColumnInfo
        {
            get
            {
                // superplus 그리드는 폼에서의 레이아웃 관리를 컬럼의 폭타입이나, 속성값으로 관리하므로
                // 최초 초기화 때만 메모리에 값이 들어갔다가 초기화 이후에는 에러를 방지하기 위해 공백처리를 합니다.
                // 최초 디자이너 active될때 바인딩 및 로드를 피하기 위해서 에러처리를 방지하고 ""을 리턴합니다.
                return "";
            }
            set
            {
                base.ColumnInfo = value;
            }
        }

        /// <summary>
        /// 그리드의 컬럼 완벽한 제어를 위한 프로퍼티 지원
        /// </summary>
        [Browsable(false), RefreshProperties(RefreshProperties.All)]
        public virtual SpGridColumnsCollection Columns
        {
            get
            {
                return columns;
            }
        }
        /// <summary>
        /// 일반 Row의 유효함을 판단하는 프로퍼티
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool HasNormalRow
        {
            get
            {
                // True only when data rows exist and the cursor is on one of them, not on a header
                // row.
                return (this.Rows.Count > this.Rows.Fixed && this.Row >= this.Rows.Fixed) ? true : false;
            }
        }

        #region 슬필러스 추가 부분
        public Color ValidateErrorBackColor
        {
            get { return this.m_ErrorBackColor; }
            set { this.m_ErrorBackColor = value; }
        }
        #endregion

        /// <summary>
        /// 그리드 초기화 진행상황을 파악하기 위한 프로퍼티
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
        public virtual bool Initing
        {
            get
            {
                return m_init;
            }
        }
        /// <summary>
        /// 데이타 소스가 붙어 있는지를 판단하는 프로퍼티
        /// </summary>
        [Browsable(false)]
        public bool HasDataSource
        {
            get
            {
                return (this.DataSource != null);
            }
        }
        internal bool IsBinding
        {
            get
            {
                return this.isbiniding;
            }
        }
        /// <summary>
        /// 그리드 에디트 상태를 판단하는 프로퍼티
        /// </summary>
        [Browsable(false), DefaultValue(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool IsEditing
        {
            get
            {
                return (this.Editor != null);
            }
        }

        // 행추가시 try catch로 grid.Rows.Add(grid.Rows.Count)할 필요없는 프로퍼티 신설.
        /// <summary>
        /// 그리드의 행추가 가능여부(Data Binding 인경우만 유효)
        /// </summary>
        [Browsable(false)]
        public bool AllowAddRow
        {
            get { return m_allowAddRow; }
            set { m_allowAddRow = value; }
        }

        /// <summary>
        /// 그리드의 행삭제 가능여부(Data Binding 인경우만 유효)
        /// </summary>
        [Browsable(false)]
        public bool AllowDeleteRow
        {
            get { return m_allowDeleteRow; }
            set { m_allowDeleteRow = value; }
        }

        // Subtotal 기능 추가, DEF#426776
        internal bool AllowSubTotal
        {
            get { return this.m_allowSubTotal; }
            set { this.m_allowSubTotal = value; }
        }

        // Subtotal 기능 추가, DEF#426776
        public bool AllowAccTotal
        {
            get { return this.m_allowAccumulateTotal; }
            set { this.m_allowAccumulateTotal = value; }
        }

        // Subtotal 기능 추가, DEF#426776
        public C1.Win.C1FlexGrid.SubtotalPositionEnum SubtotalPosition
        {
            get { return this.m_subTotalPosition; }
            set { this.m_subTotalPosition = value; }
        }

        internal bool PreventModifiedKeyMove
        {
            get { return m_preventModifiedKeyMove; }
            set { m_preventModifiedKeyMove = value; }
        }

        internal C1.Win.C1FlexGrid.SubtotalPositionEnum TotalPostion
        {
            get { return m_totalPosition; }
            set
            {
                m_totalPosition = value;

                // Only AboveData is applied to the base grid and recalculates totals. Other values
                // are stored but change nothing now.
                if (m_totalPosition != C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData)
                    return;
                else
                {
                    base.SubtotalPosition = value;
                    this.UpdateTotal();
                }
            }
        }

        internal string[] TotalCols
        {
            get { return m_sumCols; }
            set { m_sumCols = value; }
        }

        internal void UpdateTotal()
        {
            // DEF #433402 일때 DataSource 변경시 StackOverFlow 현상
            if (base.SubtotalPosition == C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData)
                return;
            if (this.TotalCols == null)
            { }
            else
            {
                try
                {
                    // Old subtotal rows are cleared first, or each call would stack another set of
                    // total rows.
                    base.Subtotal(AggregateEnum.Clear);
                    int index = 0;
                    for (int i = 0; i < TotalCols.Length; i++)
                    {
                        index = base.Cols[TotalCols[i]].Index;
                        // Group level 0 with group column -1 makes one grand total per listed
                        // column. A name not in Cols throws here.
                        base.Subtotal(AggregateEnum.Sum, 0, -1, index, "");
                    }
                    // Freezing up to the fixed rows keeps the total rows that sit above the data
                    // from scrolling away.
                    base.Rows.Frozen = base.Rows.Fixed; // DEF #433402 일때 DataSource 변경시 StackOverFlow 현상
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// 마우스가 포인팅하고 있는 컬럼인덱스를 반환
        /// </summary>
        public override int MouseCol
        {
            get
            {
                return base.MouseCol;
            }
        }

        /// <summary>
        /// 마우스가 포인팅하고 있는 행인덱스를 반환
        /// </summary>
        public override int MouseRow
        {
            get
            {
                return base.MouseRow;
            }
        }

        #region 슬필러스 그리드 에러 설정 추가 부분 구현 Interface

        /// <summary>
        /// SpStepColor 열거에 따른 AlternatingRows 용 색
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public virtual Color GetStepColor(SpStepColor color)
        {
            switch (color)
            {
                case SpStepColor.StepColorOne:
                    return SpGridColors.GetValue(SpStepColor.StepColorOne.ToString());
                case SpStepColor.StepColorTwo:
                    return SpGridColors.GetValue(SpStepColor.StepColorTwo.ToString());
                case SpStepColor.StepColorThree:
                    return SpGridColors.GetValue(SpStepColor.StepColorThree.ToString());
                case SpStepColor.StepColorFour:
                    return SpGridColors.GetValue(SpStepColor.StepColorFour.ToString());
                case SpStepColor.StepColorFive:
                    return SpGridColors.GetValue(SpStepColor.StepColorFive.ToString());
            }

            // Unknown step values fall back to the normal back colour.
            return SpGridColors.GetValue("Normal.BackColor");
        }

        #endregion

        /// <summary>
        /// SpType Member override
        /// </summary>
        /// <param name="order"></param>
        /// <param name="rg"></param>
        public override void Sort(C1.Win.C1FlexGrid.SortFlags order, C1.Win.C1FlexGrid.CellRange rg)
        {
            base.Sort(order, rg);
        }

        /// <summary>
        /// SpType Member override
        /// </summary>
        /// <param name="order"></param>
        /// <param name="col"></param>
        public override void Sort(C1.Win.C1FlexGrid.SortFlags order, int col)
        {
            base.Sort(order, col);
        }

        /// <summary>
        /// SpType Member override
        /// </summary>
        /// <param name="order"></param>
        /// <param name="col1"></param>
        /// <param name="col2"></param>
        public override void Sort(C1.Win.C1FlexGrid.SortFlags order, int col1, int col2)
        {
            base.Sort(order, col1, col2);
        }

        /// <summary>
        /// SpType Member override
        /// </summary>
        /// <param name="rowStart"></param>
        /// <param name="rowCount"></param>
        /// <param name="comparer"></param>
        public override void Sort(int rowStart, int rowCount, System.Collections.IComparer comparer)
        {
            base.Sort(rowStart, rowCount, comparer);
        }

        /// <summary>
        /// SpType Member override
        /// </summary>
        /// <param name="comparer"></param>
        public override void Sort(System.Collections.IComparer comparer)
        {
            base.Sort(comparer);
        }

        internal C1.Win.C1FlexGrid.Column GetSortColumn
        {
            get { return this._SortColumn; }
        }

        /// <summary>
        /// 셀 Editor를 이용할 수 있도록 함.
        /// </summary>
        public new bool StartEditing()
        {
            return base.StartEditing();
        }

        /// <summary>
        /// 셀 Editor를 이용할 수 있도록 함.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public new bool StartEditing(int row, int col)
        {
            return base.StartEditing(row, col);
        }

        /// <summary>
        /// 텍스트 키를 입력하여 셀 Editor를 이용할 수 있도록 함
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public override bool StartEditing(int row, int col, char key)
        {
            TraceUtil.TraceWriteLine("({0}, {1}) -> {2}", row, col, key);
            return base.StartEditing(row, col, key);
        }

        /// <summary>
        /// 텍스트 키를 입력하여 셀 Editor를 이용할 수 있도록 함
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="key"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        protected override bool StartEditing(int row, int col, char key, bool force)
        {
            TraceUtil.TraceWriteLine("({0}, {1}) -> {2}, {3}", row, col, key, force);
            TraceUtil.TraceCalledFrom(5);

            return base.StartEditing(row, col, key, force);
        }

        protected override bool StartEditing(int row, int col, Point ptMouse, bool dblClick)
        {
            // Only double-clicks start editing from the mouse. A single click is refused here.
            if (dblClick == false)
                return false;

            // DEF#420296 에서 Mouse 로 인해 트리거 되었는데 Editor 가 사라지는 현상
            this.startEditAction = SpCellStartActionEnum.Mouse;

            // A double-click on a header row never opens an editor. The edit uses the mouse
            // position instead of the row and column passed in.
            if (((RowColCollection)base.Rows).Fixed > this.MouseRow)
                return false;

            return base.StartEditing(this.MouseRow, this.MouseCol, ptMouse, dblClick);
        }

        internal void SelectCell(int row, int col)
        {
            base.Select(row, col);
        }

        internal void SelectCell(int row, int col, bool show)
        {
            base.Select(row, col, show);
        }

        /// <summary>
        /// 행, 열 번호에 따라 grid 셀을 선택하고 필요한 경우 스크롤합니다.
        /// </summary>
        /// <param name="row">이동될 행</param>
        /// <param name="col">이동될 열</param>
        public void Select(int row, int col)
        {
            this.Select(row, col, true);
        }
        /// <summary>
        /// 행, 열 번호에 따라 grid 셀을 선택하고 필요한 경우 스크롤합니다.
        /// </summary>
        /// <param name="row">이동될 행</param>
        /// <param name="col">이동될 열</param>
        /// <param name="isFocused">포커스 이동여부</param>
        public void Select(int row, int col, bool isFocused)
        {
            this.Select(row, col, isFocused, false);
        }

        /// <summary>
        /// 행, 열 번호에 따라 grid 셀을 선택하고 필요한 경우 스크롤합니다.
        /// </summary>
        /// <param name="row">이동될 행</param>
        /// <param name="col">이동될 열</param>
        /// <param name="isFocused">포커스 이동여부</param>
        /// <param name="isRaiseCellMoveEvent">이동과 상관없이 OnCellMove 이벤트 발생여부</param>
        public void Select(int row, int col, bool isFocused, bool isRaiseCellMoveEvent)
        {
            try
            {
                // Fixed (header) rows and columns are never selected. The call silently does
                // nothing for them.
                if (row < this.Rows.Fixed) return;
                if (col < this.Cols.Fixed) return;

                int oldRow = this.Row;
                int oldCol = this.Col;

                // BUG #26253 GRID NULL 체크 추가
                if (IsCellValid(row, col) == false) return;
                // Columns marked EditSkip cannot be selected through this method.
                if (this.Columns[col].EditSkip) return;

                if (((System.Windows.Forms.Control)this).Focused == false && isFocused)
                    ((System.Windows.Forms.Control)this).Focus();

                // DEF #1063 단건 입력시 버튼 ENABLE처리등 불필요한 로직 수행되어 조건문 수정.
                // ==> 데이터가 맞지 않으면 할 필요가 없기 때문에 체크함.
                if (this.DataSource == null) return;
                // The upper bound counts the table rows plus any entries in store. For example, 10
                // table rows, 2 stored entries and 1 fixed row give 13. Any row at or beyond 13 is
                // clamped to row 12, which is the count without the fixed row.
                int cnt = ((DataTable)this.DataSource).Rows.Count;
                int fixRow = this.Rows.Fixed;

                // DEF #1063 오류수정을위한 임시처리임.
                if (this.store != null)
                {
                    cnt = cnt + this.store.Count;
                }
                int cntCheck = cnt + fixRow;
                if (cntCheck > row)
                {
                    base.Select(row, col, true);
                }
                else
                {
                    base.Select(cnt, col, true);
                }
                // The cell-move event fires when the row changes or when the caller forces it.
                // Moving to another column in the same row raises nothing by default.
                if (isRaiseCellMoveEvent || oldRow != row)
                {
                    CellRange oldRange = new CellRange();
                    oldRange.c1 = oldCol;
                    oldRange.c2 = oldCol;
                    oldRange.r1 = oldRow;
                    oldRange.r2 = oldRow;
                    CellRange newRange = new CellRange();
                    newRange.c1 = col;
                    newRange.c2 = col;
                    newRange.r1 = row;
                    newRange.r2 = row;
                    // The old and new ranges are single cells. The new range holds the requested
                    // row even when the selection was clamped.
                    RaiseCellMove(SpKeyDirectionEnum.Select, oldRange, newRange);
                }
            }
            catch (Exception e)
            {
                if (e != null) throw e;
            }
        }

        /// <summary>
        /// 행, 열이름에 따라 grid 셀을 선택하고 필요한 경우 스크롤합니다.
        /// </summary>
        /// <param name="row">이동될 행</param>
        /// <param name="colName">이동될 열이름</param>
        public void Select(int row, string colName)
        {
            this.Select(row, this.Cols[colName].Index);
        }
        /// <summary>
        /// 행, 열이름에 따라 grid 셀을 선택하고 필요한 경우 스크롤합니다.
        /// </summary>
        /// <param name="row">이동될 행</param>
        /// <param name="colName">이동될 열이름</param>
        /// <param name="isFocused">포커스 이동여부</param>
        public void Select(int row, string colName, bool isFocused)
        {
            this.Select(row, this.Cols[colName].Index, isFocused);
        }
        /// <summary>
        /// 행, 열이름에 따라 grid 셀을 선택하고 필요한 경우 스크롤합니다.
        /// </summary>
        /// <param name="row">이동될 행</param>
        /// <param name="colName">이동될 열이름</param>
        /// <param name="isFocused">포커스 이동여부</param>
        /// <param name="isRaiseCellMoveEvent">이동과 상관없이 OnCellMove 이벤트 발생여부</param>
        public void Select(int row, string colName, bool isFocused, bool isRaiseCellMoveEvent)
        {
            this.Select(row, this.Cols[colName].Index, isFocused, isRaiseCellMoveEvent);
        }

        protected override void Select(bool directed, bool forward)
        {
            base.Select(directed, forward);
        }

        public override void ShowCell(int row, int col)
        {
            base.ShowCell(row, col);
        }

        // 색상 초기화 용
        internal CellStyle GetNewEmptyCellStyle()
        {
            // Each call makes a new style named Temp_0, Temp_1 and so on. The counter only grows,
            // so names do not repeat within one grid instance.
            string stylename = string.Format("Temp_{0}", m_styleCount);
            if (base.Styles.Contains(stylename)) base.Styles.Remove(stylename);
            CellStyle style = base.Styles.Add(stylename);
            style.BackColor = Color.Empty;
            style.ForeColor = Color.Empty;
            // 추후 다른 속성 지저 하지 않음..

            m_styleCount++;
            return style;
        }

        internal CellStyle GetNewEmptyCellStyle(string stylename)
        {
            return GetStyle(stylename);
        }

        /// <summary>
        /// 행단위 선택 모드에 대한 스타일을 반환한다.
        /// </summary>
        /// <param name="styleName"></param>
        /// <param name="basedStyle"></param>
        /// <returns></returns>
        internal CellStyle GetRowSelectionStyle(string styleName, CellStyle basedStyle)
        {
            CellStyle style = null;
            if (base.Styles.Contains(styleName))
            {
                style = base.Styles[styleName];
                // An existing style of that name is cleared first, so old elements do not carry
                // over into the rebuilt style.
                style.Clear();
            }
            else
            {
                style = base.Styles.Add(styleName);
            }

            if (basedStyle != null)
            {
                // Only elements that the base style defines are copied. Undefined ones stay
                // inherited, so the selection style does not pin values the base style left open.
                if ((basedStyle.DefinedElements & StyleElementFlags.BackColor) == StyleElementFlags.BackColor)
                    style.BackColor = basedStyle.BackColor;
                if ((basedStyle.DefinedElements & StyleElementFlags.ForeColor) == StyleElementFlags.ForeColor)
                    style.ForeColor = basedStyle.ForeColor;
                if ((basedStyle.DefinedElements & StyleElementFlags.Font) == StyleElementFlags.Font)
                    style.Font = basedStyle.Font;
                if ((basedStyle.DefinedElements & StyleElementFlags.Border) == StyleElementFlags.Border)
                {
                    // Border colour always comes from the Normal style. Only the direction and
                    // width come from the base style, and the style is forced to Flat.
                    style.Border.Color = base.Styles.Normal.Border.Color;
                    style.Border.Direction = basedStyle.Border.Direction;
                    style.Border.Style = BorderStyleEnum.Flat;
                    style.Border.Width = basedStyle.Border.Width;
                }
                if ((basedStyle.DefinedElements & StyleElementFlags.EditMask) == StyleElementFlags.EditMask)
                    style.EditMask = basedStyle.EditMask;
                if ((basedStyle.DefinedElements & StyleElementFlags.Format) == StyleElementFlags.Format)
                    style.Format = basedStyle.Format;
                if ((basedStyle.DefinedElements & StyleElementFlags.ImageSpacing) == StyleElementFlags.ImageSpacing)
                    style.ImageSpacing = basedStyle.ImageSpacing;
                if ((basedStyle.DefinedElements & StyleElementFlags.Margins) == StyleElementFlags.Margins)
                    style.Margins = basedStyle.Margins;
                if ((basedStyle.DefinedElements & StyleElementFlags.TextAlign) == StyleElementFlags.TextAlign)
                    style.TextAlign = basedStyle.TextAlign;
                if ((basedStyle.DefinedElements & StyleElementFlags.TextDirection) == StyleElementFlags.TextDirection)
                    style.TextDirection = basedStyle.TextDirection;
                if ((basedStyle.DefinedElements & StyleElementFlags.TextEffect) == StyleElementFlags.TextEffect)
                    style.TextEffect = basedStyle.TextEffect;
                if ((basedStyle.DefinedElements & StyleElementFlags.Trimming) == StyleElementFlags.Trimming)
                    style.Trimming = basedStyle.Trimming;
                if ((basedStyle.DefinedElements & StyleElementFlags.WordWrap) == StyleElementFlags.WordWrap)
                    style.WordWrap = basedStyle.WordWrap;
            }
            else
            {
                // With no base style, only the Normal back colour, fore colour and font are
                // copied, and only where they are defined.
                if ((base.Styles.Normal.DefinedElements & StyleElementFlags.BackColor) == StyleElementFlags.BackColor)
                    style.BackColor = base.Styles.Normal.BackColor;
                if ((base.Styles.Normal.DefinedElements & StyleElementFlags.ForeColor) == StyleElementFlags.ForeColor)
                    style.ForeColor = base.Styles.Normal.ForeColor;
                if ((base.Styles.Normal.DefinedElements & StyleElementFlags.Font) == StyleElementFlags.Font)
                    style.Font = base.Styles.Normal.Font;
            }

            return style;
        }
        internal CellStyle GetStyle(string stylename)
        {
            if (this.Styles.Contains(stylename)) return this.Styles[stylename];
            else return base.Styles.Add(stylename);
        }

        public override CheckEnum GetCellCheck(int row, int col)
        {
            return base.GetCellCheck(row, col);
        }

        public override void SetCellCheck(int row, int col, CheckEnum check)
        {
            // Columns without a check box ignore this call entirely.
            if (Columns[col].HasCheckBox)
            {
                // The fixed column is the row-header check. It cannot be changed on rows whose
                // state is Added.
                if (Cols.Fixed == col)
                {
                    // header check
                    if (GetDataRowState(row) != SpRowStateEnum.Added)
                        base.SetCellCheck(row, col, check);
                }
                else
                {
                    // line check
                    base.SetCellCheck(row, col, check);

                    DataRow dr = GetDataRow(row);
                    if (dr != null)
                    {
                        string colName = Cols[col].Name;
                        // The check is also written to the bound row as the column's checked
                        // string. AcceptChanges then keeps this change out of the DataTable's
                        // change tracking.
                        dr.BeginEdit();
                        dr[colName] = Columns[col].GetCheckedString(check);
                        dr.EndEdit();
                        dr.AcceptChanges();
                    }
                }
            }
        }

        public void SetCellCheck(int row, string colName, CheckEnum check)
        {
            int index = this.Cols[colName].Index;
            this.SetCellCheck(row, index, check);
        }

        /// <summary>
        /// 상단 CheckBox 헤더의 상태를 변경한다.
        /// </summary>
        /// <param name="col">
        ///     대상 컬럼 index.
        /// </param>
        /// <param name="checkedAll">
        ///     상태값.
        /// </param>
        internal void UpdateCheckBoxColState(int col, bool checkedAll)
        {
            // Out-of-range or fixed column indexes are ignored. Only the merged header cell at row
            // 0 is repainted.
            if (col >= Cols.Fixed && col < Cols.Count)
            {
                if (Columns[col].HasCheckBox)
                {
                    Columns[col].IsCheckAll = checkedAll;
                    CellRange rg = new CellRange();
                    rg = GetMergedRange(0, col);

                    this.Invalidate(rg);
                }
            }
        }

        /// <summary>
        /// 지정된 체크박스 컬럼을 체크된 상태를 반대로 해준다.
        /// </summary>
        /// <param name="col"></param>
        public virtual void SetCellCheckAll(int col)
        {
            string colName = base.Cols[col].Name;
            // Flips the whole column based on the header's IsCheckAll flag, not on the rows'
            // actual checks. If IsCheckAll is true, every row is unchecked.
            CheckEnum state = Columns[col].IsCheckAll ? CheckEnum.Unchecked : CheckEnum.Checked;
            SetCellCheckAll(col, state);
        }

        /// <summary>
        /// 지정된 체크박스 컬럼을 체크된 상태를 반대로 해준다.
        /// </summary>
        /// <param name="colName"></param>
        public virtual void SetCellCheckAll(string colName)
        {
            SetCellCheckAll(base.Cols[colName].Index);
        }
    }
}
#pragma warning restore 108

/*
 * Relays DataTable events from the bound source to OnDataSourceChange and cleans up proposed
 * values for numeric, date and format columns before they are stored. It also tracks whether the
 * data was modified outside cell editing, and saves and restores ColumnInfo around a data binding.
 * The focus handlers open the current cell's drop-down and hide its popup again. The owner-draw
 * members supply colors, brushes, pens, margins and image geometry for painting.
 * RaiseOwnerDrawCell rewrites each data cell's text and style by column settings (format, number,
 * data map, mask, password) before raising the base owner-draw event, then restores the style it
 * chose.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Melralia.Common.Windows;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// SpFlexGrid의 Base Class
    /// </summary>
    public partial class SpFlexGridControlBase : C1FlexGrid
    {
        #region Event
        #region 데이터소스 이벤트 핸들러

        /// <summary>
        /// Each table event is forwarded as an SpDataSourceChangeEventArgs whose row and column are
        /// the grid cursor (this.Row, this.Col) at the time of the event, not the position of the
        /// changed DataRow. The original ADO.NET arguments travel in OrginEventArgs, so subscribers
        /// can reach the affected row or column.
        /// </summary>
        private void DataSource_TableClearing(object sender, DataTableClearEventArgs e)
        {
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.TableClearing, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);
        }

        /// <summary>
        /// Raised after Clear has emptied the table; it is packaged the same way as the clearing
        /// notice, and only the change type differs.
        /// </summary>
        private void DataSource_TableCleared(object sender, DataTableClearEventArgs e)
        {
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.TableCleared, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);
        }

        /// <summary>
        /// RowChanging and RowChanged come before and after each row change in the table; both
        /// phases are forwarded unchanged.
        /// </summary>
        private void DataSource_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.RowChanging, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);
        }

        private void DataSource_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.RowChanged, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);
        }

        /// <summary>
        /// TableNewRow fires when NewRow creates a row, before that row is added to the table's
        /// Rows.
        /// </summary>
        private void DataSource_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.TableNewRow, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);
        }

        private void DataSource_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // While m_bBatchRemoveRow is set, per-row delete notices are suppressed so a bulk
            // removal does not raise one event per row; the change and column events are not
            // affected by this flag.
            if (!m_bBatchRemoveRow)
            {
                SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.RowDeleting, this.Row, this.Col);
                args.OrginEventArgs = e;
                OnDataSourceChange(args);
            }
        }

        private void DataSource_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // The same flag guards this handler, so a subscriber never sees a RowDeleted without
            // its RowDeleting during a batch removal.
            if (!m_bBatchRemoveRow)
            {
                SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.RowDeleted, this.Row, this.Col);
                args.OrginEventArgs = e;
                OnDataSourceChange(args);
            }
        }

        /// <summary>
        /// 컬럼 값이 변경되기 전에 숫자, 날짜, 포맷 컬럼의 값을 정리한다
        /// </summary>
        private void DataSource_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Changes to the ROW_STATE column are skipped entirely: no event, no logging and no
            // value rewriting.
            if (e.Column.ColumnName == ROW_STATE)
                return;

            // The event is raised before the cleanup below, so subscribers see the value as
            // proposed, and any ProposedValue they assign still goes through these rules.
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.ColumnChanging, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);

            // valueText serves only the debug trace, so a null proposal and DBNull print
            // differently.
            string valueText;
            if (e.ProposedValue == null)
                valueText = "NULL";
            else if (e.ProposedValue is DBNull)
                valueText = "System.DBNull";
            else
                valueText = e.ProposedValue.ToString();

            LogWriter.WriteLine(e.Column.ToString(), "value", e.ProposedValue);
            System.Diagnostics.Debug.WriteLine(string.Format("Column : {0}  Value : {1}", e.Column.ToString(), valueText));

            // Cleanup applies only when the grid has a column with the same name as the changed
            // DataColumn; table columns not in the grid pass through untouched.
            if (Columns.Contains(e.Column.ColumnName))
            {
                string proposedText = string.Empty;
                // For numeric DataColumns, a null or empty-text proposal becomes "0", so clearing
                // a cell that held 15 stores 0. DBNull returns at once, which also skips the
                // date/format step below.
                if (IsNumberType(e.Column.DataType))
                {
                    if (e.ProposedValue != null)
                    {
                        if (e.ProposedValue is DBNull)
                            return;
                        proposedText = e.ProposedValue.ToString();
                    }
                    if (proposedText == string.Empty)
                        e.ProposedValue = "0";
                }

                // Date and format columns store bare characters: slashes, underscores and hyphens
                // are removed and the result is trimmed, so a masked entry "12-34_ " is stored as
                // "1234". A null proposal stays null and DBNull returns unchanged.
                if (Columns[e.Column.ColumnName].HasDateCol || Columns[e.Column.ColumnName].HasFormatCol)
                {
                    if (e.ProposedValue != null)
                    {
                        if (e.ProposedValue is DBNull)
                            return;
                        proposedText = e.ProposedValue.ToString().Replace("/", "").Replace("_", "").Replace("-", "").Trim();
                        e.ProposedValue = proposedText;
                    }
                }
            }
        }

        private void DataSource_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            SpDataSourceChangeEventArgs args = new SpDataSourceChangeEventArgs(SpDataSourceChangeType.ColumnChanged, this.Row, this.Col);
            args.OrginEventArgs = e;
            OnDataSourceChange(args);

            // Changes made while a cell editor is open are not counted, nor are ROW_STATE updates;
            // any other column change marks the data source as modified.
            if (e.Column.ColumnName != ROW_STATE && !IsEditing)
                m_isDatasourceModified = true;
        }

        #endregion 데이터소스 이벤트 핸들러

        #region 데이터 이벤트 핸들러

        /// <summary>
        /// 데이터 바인딩을 시작할 때 현재 ColumnInfo를 보관한다
        /// </summary>
        protected virtual void BindingStart()
        {
            // The current ColumnInfo is captured so BindingEnd can put it back after binding.
            // BindingEnd must follow BindingStart; otherwise it restores whatever columnInfo held
            // from an earlier call.
            isbiniding = true;

            columnInfo = base.ColumnInfo;
            m_bindingComplete = false;
        }

        /// <summary>
        /// 데이터 바인드가 완료되면 호출 되는 이벤트 핸들러
        /// 병합되어 있는 Header Text을 설정한다
        /// </summary>
        protected virtual void BindingEnd()
        {
            // SetColHeaderCaption runs after the saved layout is restored, so the captions land on
            // the restored columns; the binding flags flip only after both steps.
            base.ColumnInfo = columnInfo;
            SetColHeaderCaption();
            isbiniding = false;
            m_bindingComplete = true;
        }

        /// <summary>
        /// 엑셀에 표시되는 사용자 정의에 따라 Text를 변경
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCustomExcelDisplayText(SpCustomExcelDisplayTextEventArgs e)
        {
            // Subscriber exceptions are caught and traced so they do not reach the caller; as with
            // any multicast delegate, handlers after the one that throws are not invoked.
            try
            {
                if (this.customExcelDisplayText != null)
                {
                    this.customExcelDisplayText(this, e);
                }
            }
            catch(Exception ex)
            {
                TraceUtil.TraceExceptionCatched(ex);
            }
        }
        /// <summary>
        /// Gives other types in the assembly a way into the protected virtual path, so overrides of
        /// OnCustomExcelDisplayText still take effect.
        /// </summary>
        internal void RaiseCustomExcelDisplayText(SpCustomExcelDisplayTextEventArgs e)
        {
            OnCustomExcelDisplayText(e);
        }
        #endregion 데이터 이벤트 핸들러

        #region 포커스, OnEnter, OnGotFocus

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        /// <summary>
        /// SP+ Grid에서 Editcontrol로 변경으로 인해 DropDown Button Cell에 포커스 들어와도
        /// 데이터 Popup이 구현되지 않기 때문에 OnGotFocus를 오버라이드함
        /// if this Column Has Data Map DropDown Popup
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // On each focus gain the grid adopts the owning form's ImeMode; when the grid sits on
            // no form it keeps its own setting.
            Form form = FindForm();
            
            if (form != null)
            {
                this.ImeMode = form.ImeMode;
            }

            base.OnGotFocus(e);
            // DropDown runs after base.OnGotFocus, so the current cell's drop-down opens once
            // focus handling is done.
            DropDown(this.Row, this.Col);
        }

        /// <summary>
        /// 포커스를 잃으면 popup이 있을때 popup도 HIDE 해준다
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Only the current column is checked: if it has a data map and the popup host is
            // showing, the popup is hidden. If the current column has no data map, a showing popup
            // stays open.
            int index = this.Col;

            if (Columns == null)
            {
                return;
            }
            if (this.Columns[index].HasDataMap)
            {
                if (this.host != null && this.host.Showing)
                {
                    this.host.HidePopup();
                }
            }
            
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        #endregion 포커스, OnEnter, OnGotFocus

        #region Owner Draw Cell

        /// <summary>
        /// Flex Grid Column의 투명 이미지
        /// </summary>
        /// <param name="g">그래픽기능</param>
        /// <param name="rect">사각형</param>
        /// <param name="image">이미지</param>
        /// <param name="transparancy">투명도</param>
        protected void DrawTransparentImage(Graphics g, Rectangle rect, Image image, float transparancy)
        {
            // Matrix33 scales the alpha channel while the other diagonal entries keep colors
            // unchanged. A transparancy of 1.0 draws the image as is, 0.5 at half opacity and 0
            // invisibly, and the whole source image is scaled into rect.
            ImageAttributes imageAttr = new ImageAttributes();
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix00 = 1.0f;
            cm.Matrix11 = 1.0f;
            cm.Matrix22 = 1.0f;
            cm.Matrix33 = transparancy;
            imageAttr.SetColorMatrix(cm);

            g.DrawImage(image,
                rect,
                0,
                0,
                image.Width,
                image.Height,
                GraphicsUnit.Pixel,
                imageAttr);

            // A new ImageAttributes is created on every call and released here once the image is
            // drawn.
            imageAttr.Dispose();
        }

        /// <summary>
        /// Flex Grid Column Image
        /// </summary>
        /// <param name="rect">Header Rect</param>
        /// <param name="image">Image</param>
        /// <param name="align">Image Align</param>
        /// <returns>
        /// Image의 Rect
        /// </returns>
        private Rectangle GetImageRectangle(Rectangle rect, Image image, ImageAlignEnum align)
        {
            // clipRect starts as rect and shrinks to the image size in each dimension where the
            // image is smaller. For example, a 16x16 image in a 100x20 rect gives a 16x16 clipRect
            // at rect's origin before alignment is applied.
            Rectangle clipRect = rect;
            Size imageSize = image.Size;

            if (imageSize.Width < clipRect.Width)
            {
                clipRect.Width = imageSize.Width;
            }
            if (imageSize.Height < clipRect.Height)
            {
                clipRect.Height = imageSize.Height;
            }

            int y = rect.Height - clipRect.Height;
            int z = rect.Width - clipRect.Width;
            switch (align)
            {
            case ImageAlignEnum.LeftCenter:
                clipRect.Offset(0, z / 2);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.LeftBottom:
                clipRect.Offset(0, z);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.CenterTop:
                clipRect.Offset(y / 2, 0);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.CenterCenter:
                clipRect.Offset(y / 2, z / 2);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.CenterBottom:
                rect.Offset(y / 2, z);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.RightTop:
                clipRect.Offset(y, 0);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.RightCenter:
                clipRect.Offset(y, z / 2);
                clipRect.Intersect(rect);
                break;
            case ImageAlignEnum.RightBottom:
                clipRect.Offset(y, z);
                clipRect.Intersect(rect);
                break;
            }

            z = rect.Height - clipRect.Height;
            y = rect.Width - clipRect.Width;
            clipRect.Offset(y / 2, z / 2);

            return clipRect;
        }


        #region Owner Draw Cell OwnerDrawFixedCell
        /// <summary>
        /// Cell을 override하여 고정행과 관련한 기능을 구현하는 이벤트
        /// </summary>
        public event OwnerDrawCellEventHandler OwnerDrawFixedCell;

        /// <summary>
        /// Raises OwnerDrawFixedCell synchronously on the calling thread; with no subscribers
        /// nothing happens.
        /// </summary>
        protected virtual void OnOwnerDrawFixedCell(OwnerDrawCellEventArgs e)
        {
            if (this.OwnerDrawFixedCell != null)
            {
                this.OwnerDrawFixedCell(this, e);
            }
        }

        #endregion OwnerDrawFixedCell

        /// <summary>
        /// Button Cell의 상태
        /// </summary>
        /// <returns></returns>
        internal SpGridButtonStateEnum GetButtonCellState()
        {
            return buttonState;
        }

        /// <summary>
        /// 컬럼 헤드의 문자열 컬러 구함
        /// </summary>
        /// <param name="headerTextColor">Column의 TextColor</param>
        internal void GetColumnHeaderTextColor(out Color headerTextColor)
        {
            // The header text color is a fixed white, whatever the theme.
            headerTextColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// 컬럼 헤드의 색상을 설정한다
        /// </summary>
        internal void GetColumnHeaderBackColor()
        {
            // Stores the gradient pair for the active theme in m_HeaderBackColor1 and
            // m_HeaderBackColor2 instead of returning it. SPlus and any unlisted theme share the
            // default pair, MRI uses the custom pair from SpGridColors, and Custom copies the
            // user-set colors.
            switch (this.Theme)
            {
                case SpGridThemeEnum.SPlus:
                    m_HeaderBackColor1 = SpGridColors.ColumnHeaderBackColor1;
                    m_HeaderBackColor2 = SpGridColors.ColumnHeaderBackColor2;
                    break;
                case SpGridThemeEnum.MRI:
                    m_HeaderBackColor1 = SpGridColors.ColumnHeaderCustomColor1;
                    m_HeaderBackColor2 = SpGridColors.ColumnHeaderCustomColor2;
                    break;
                case SpGridThemeEnum.Custom:
                    m_HeaderBackColor1 = m_customHeaderBackColor1;
                    m_HeaderBackColor2 = m_customHeaderBackColor2;
                    break;
                default:
                    m_HeaderBackColor1 = SpGridColors.ColumnHeaderBackColor1;
                    m_HeaderBackColor2 = SpGridColors.ColumnHeaderBackColor2;
                    break;
            }
        }

        /// <summary>
        /// 선택된 색상
        /// </summary>
        internal void GetColumnHeaderBackColor(out Color color1, out Color color2)
        {
            // Only Blue, Gray and Green yield colors; every other theme, Custom included, leaves
            // both outputs as Color.Empty.
            color1 = color2 = Color.Empty;
            switch (this.Theme)
            {
                case SpGridThemeEnum.Blue:
                    color1 = Color.FromArgb(188, 221, 245);
                    color2 = Color.FromArgb(29, 126, 195);
                    break;

                case SpGridThemeEnum.Gray:
                    color1 = Color.FromArgb(238, 238, 238);
                    color2 = Color.FromArgb(143, 143, 143);
                    break;

                case SpGridThemeEnum.Green:
                    color1 = Color.FromArgb(191, 247, 185);
                    color2 = Color.FromArgb(55, 181, 65);
                    break;

                case SpGridThemeEnum.Custom:
                    break;
            }
        }

        /// <summary>
        /// 행,열 Header(Fixed Cell)의 배경
        /// </summary>
        /// <param name="rect">선택된 Rect</param>
        /// <param name="color1">Start Color</param>
        /// <param name="color2">End Color</param>
        /// <param name="mode">Linear Gradient모드</param>
        /// <returns>선택된 Brush</returns>
        private Brush GetFixedBrush(Rectangle rect, Color color1, Color color2, LinearGradientMode mode)
        {
            // A new brush is created on every call, so the caller owns it and disposes it. Because
            // rect sets the gradient span, the gradient restarts for each rectangle painted.
            return new LinearGradientBrush(rect, color1, color2, mode);
        }

        /// <summary>
        /// Error Cell 테두리용 Pen
        /// </summary>
        /// <returns>Error Pen</returns>
        private Pen GetErrorPen()
        {
            // The pen is created once, from m_ErrorBorderColor as it stands at the first call, and
            // then cached. Callers share it, so they do not dispose it, and later changes to
            // m_ErrorBorderColor do not reach the cached pen through this method.
            if (this.m_errorPen == null)
            {
                this.m_errorPen = new Pen(this.m_ErrorBorderColor);
            }
            return this.m_errorPen;
        }

        /// <summary>
        /// Fixed Cell Margins
        /// </summary>
        /// <param name="emSize"></param>
        /// <returns></returns>
        private Margins GetFixedCellMargin(float emSize)
        {
            // When UseCompatibleTextRendering is off, every edge is 1. Otherwise the font size
            // picks a larger value for one edge: (int)emSize truncates, so 9.75 counts as 9 and
            // gets 5, 10 also gets 5, 11 gets 3 and 12 gets 2. Sizes outside 9 to 12 keep 1 on
            // every edge.
            if (!this.UseCompatibleTextRendering)
            {
                return new Margins(1, 1, 1, 1);
            }

            int left = 1;
            int right = 1;
            int bottom = 1;
            int top = 1;

            switch ((int)emSize)
            {
                case 9:
                case 10:
                    bottom = 5;
                    break;

                case 11:
                    bottom = 3;
                    break;

                case 12:
                    bottom = 2;
                    break;
            }

            return new Margins(left, right, bottom, top);
        }


        ///<summary>
        /// Cell Margins
        /// </summary>
        /// <returns></returns>
        private Margins GetCellMargin(float emSize)
        {
            // Same scheme as the fixed-cell margins except that size 10 gets 4 instead of 5; the
            // validation-error style in RaiseOwnerDrawCell sizes its margins with this method from
            // the error font.
            if(!this.UseCompatibleTextRendering)
            {
                return new Margins(1, 1, 1, 1);
            }

            int left = 1;
            int right = 1;
            int bottom = 1;
            int top = 1;

            switch ((int)emSize)
            {
                case 9:
                    bottom = 5;
                    break;

                case 10:
                    bottom = 4;
                    break;

                case 11:
                    bottom = 3;
                    break;

                case 12:
                    bottom = 2;
                    break;
            }

            return new Margins(left, right, bottom, top);
        }

        /// <summary>
        /// 데이터가 비정상인 데이터에 대해 보저옝기 셀 마진
        /// </summary>
        /// <returns>Cell Margins</returns>
        private Margins GetValidFailedCellMargin()
        {
            // One Margins instance with 2 on every side is created lazily and shared by all
            // callers, so changing the returned object changes it for every later use.
            if (this.m_validFailedCellMargin == null)
            {
                this.m_validFailedCellMargin = new Margins(2, 2, 2, 2);
            }
            return this.m_validFailedCellMargin;
        }

        internal void RaiseOwnerDrawCell(OwnerDrawCellEventArgs e)
        {
            // The whole formatting pass runs under lock(this), so concurrent calls on the same
            // grid are serialized; negative row or column indexes return at once.
            lock (this)
            {
                if (e.Row < 0 || e.Col < 0)
                {
                    return;
                }

                try
                {
                    if (Columns != null)
                    {
                        string colName = base.Cols[e.Col].Name;
                        
                        String Str;
                        Boolean Result;
                        // Only scrollable data cells are processed; for fixed rows and columns
                        // this method changes nothing and raises no base event.
                        if (e.Row >= this.Rows.Fixed && e.Col >= base.Cols.Fixed)
                        {
                            if (e.Row >= this.Rows.Fixed)
                            {
                                // Subtotal node rows take SubTotal_00 at level 1 and SubTotal_01
                                // at level 2; other levels keep their style, and later steps can
                                // still replace it.
                                if (this.Rows[e.Row].IsNode)
                                {
                                    if (this.Rows[e.Row].Node.Level == 1)
                                        e.Style = SubTotal_00;
                                    else if (this.Rows[e.Row].Node.Level == 2)
                                        e.Style = SubTotal_01;
                                }

                                if (Columns[e.Col].HasFormatCol)
                                {
                                    if (Columns[e.Col].HasDateCol)
                                    {
                                        // Date columns lose separators, blanks, an all-zero
                                        // "00000000" run and the text "NULL". The rest is parsed
                                        // as a decimal and formatted with the style's format, so
                                        // "12/3456" with Format "####-##" becomes 123456 and shows
                                        // as "1234-56".
                                        e.Text = e.Text.Replace("/", "").Replace("-", "").Replace(":", "").Replace("_", "").Replace(" ", "").Replace("00000000", "").Replace("NULL", "");
                                        if (e.Text != "")
                                            e.Text = string.Format("{0:" + e.Style.Format + "}", decimal.Parse(e.Text, System.Globalization.NumberStyles.Any));
                                    }
                                    else
                                    {
                                        // Other format columns strip the same separators and
                                        // blanks and pass the remainder to ApplyFormattedString
                                        // with the style format; empty text is left empty.
                                        e.Text = e.Text.Replace("/", "").Replace("-", "").Replace(":", "").Replace("_", "").Replace(" ", "");
                                        if (e.Text != "")
                                            e.Text = ApplyFormattedString(e.Style.Format, e.Text);

                                    }
                                }
                                else if (Columns[e.Col].HasNumberCol)
                                {
                                    if (GridUtil.IsNumber(e.Text))
                                    {
                                        try
                                        {

                                            string amountText = e.Text;

                                            if (amountText != null && amountText != string.Empty)
                                            {
                                                // Floor or ceiling at rfgScale is applied only when
                                                // the column's mode is not Round and its sum option
                                                // is Whole; in Round mode the text passes through
                                                // unchanged here.
                                                if (Columns[e.Col].rfgMode != MathFunctions.RoundFloorCeilingModeEnum.Round && Columns[e.Col].sumOpt == SpSumCalcOptionsEnum.Whole)
                                                {
                                                    decimal dValue = 0;
                                                    Result = decimal.TryParse(amountText, out dValue);

                                                    if (Result == true)
                                                    {
                                                        amountText = MathFunctions.GetFloorCeilToDecimal(dValue, Columns[e.Col].rfgScale, Columns[e.Col].rfgMode).ToString();//그리드셋팅
                                                    }
                                                }
                                            }

                                            if (amountText != string.Empty)
                                            {
                                                // NumberFormatInfoObject is cloned before
                                                // CurrencyDecimalDigits is set from DecimalDigits,
                                                // so painting never alters the column's own format
                                                // object.
                                                NumberFormatInfo info = (NumberFormatInfo)Columns[e.Col].NumberFormatInfoObject.Clone();
                                                info.CurrencyDecimalDigits = Columns[e.Col].DecimalDigits;

                                                amountText = ApplyFormatting(info, amountText, Columns[e.Col].RemoveDecimalZeros);
                                                
                                                // A formatted result of exactly "0" is blanked
                                                // unless ZeroDisplay is set.
                                                if (amountText == "0" && !Columns[e.Col].ZeroDisplay) amountText = "";
                                            }
                                            else
                                            {
                                                // An empty amount shows "0" only when ZeroDisplay is
                                                // on and the row state is not Added.
                                                if (GetDataRowState(e.Row) != SpRowStateEnum.Added && columns[e.Col].ZeroDisplay)
                                                    amountText = "0";
                                            }

                                            e.Text = amountText;

                                        }
                                        catch (Exception ex)
                                        {
                                            TraceUtil.TraceExceptionCatched(ex);
                                        }
                                    }
                                }
                            }
                            // datemap, number mask pass the cell value
                            if (Columns[e.Col].HasDataMap)
                            {
                                // An empty dataMapApplyColumn defaults to the grid column's own
                                // name and is stored on the column, so later draws skip this step.
                                if (Columns[e.Col].dataMapApplyColumn == null || Columns[e.Col].dataMapApplyColumn == string.Empty)
                                    Columns[e.Col].dataMapApplyColumn = Cols[e.Col].Name;

                                if (base.GetData(e.Row, e.Col) != null)
                                {
                                    // Display text comes from the drop-down host only for the
                                    // column the data map applies to, and only when the raw cell
                                    // value is not null; popHost.GetData maps the value's string
                                    // to the text shown.
                                    if (base.Cols[e.Col].Name == Columns[e.Col].dataMapApplyColumn)
                                    {
                                        SpIDropDownPopHost popHost = Columns[e.Col].GetDropDownPopHost(this, e.Row, base.GetData(e.Row, e.Col));
                                        e.Text = popHost.GetData(base.GetData(e.Row, e.Col).ToString());
                                    }
                                }
                            }

                            if (e.Style.Format != null)
                            {
                                // Columns with a mask other than None or Custom are validated on
                                // their separator-free text, and blank text skips validation. A
                                // failure swaps in a new ValidationError style with error colors,
                                // a flat border in both directions, the error font and margins
                                // sized from it, while the text keeps its separators.
                                if (Columns[e.Col].MaskType != SpMaskTypeEnum.None && Columns[e.Col].MaskType != SpMaskTypeEnum.Custom)
                                {
                                    Str = e.Text;

                                    string chkStr = Str.Replace("/", "").Replace("-", "").Replace(":", "").Replace("_", "").Replace(" ", "");
                                    if (chkStr.Trim() != string.Empty)
                                    {
                                        if (!ValidateMaskType(chkStr, Columns[e.Col].MaskType))
                                        {
                                            e.Style = GetNewEmptyCellStyle("ValidationError");
                                            e.Style.BackColor = m_ErrorBackColor;
                                            e.Style.Border.Color = m_ErrorBorderColor;
                                            e.Style.ForeColor = SpGridColors.ErrorCellForeColor;
                                            e.Style.Border.Direction = BorderDirEnum.Both;
                                            e.Style.Border.Style = BorderStyleEnum.Flat;
                                            e.Style.Font = GridFonts.Error;
                                            e.Style.Margins = GetCellMargin(e.Style.Font.Size);
                                        }
                                        e.Text = Str;
                                    }
                                }
                            }

                            #region 합계 Row Style
                            // When totals sit above the data, the level-0 total node in the first
                            // scrollable row gets the AboveSumStyle colors, replacing any style
                            // chosen earlier, including the validation style.
                            if (this.TotalPostion == SubtotalPositionEnum.AboveData)
                            {
                                if (this.Rows[e.Row].IsNode && this.Rows[e.Row].Node.Level == 0)
                                {
                                    if (this.Rows.Fixed == e.Row)
                                    {
                                        e.Style = GetNewEmptyCellStyle("AboveSumStyle");
                                        e.Style.BackColor = Color.FromArgb(212, 218, 200);
                                        e.Style.ForeColor = Color.FromArgb(80, 80, 80);
                                    }
                                }
                            }

                            #endregion 합계 Row Style

                            #region UsePasswordChar

                            // Masking keeps the length: each character becomes PasswordChar, so
                            // "abcd" with '*' draws as "****". Subtotal node rows and empty text
                            // are left unmasked.
                            if (this.Columns[e.Col].UsePasswordChar)
                            {
                                if (!this.Rows[e.Row].IsNode)
                                {
                                    if (!string.IsNullOrEmpty(e.Text))
                                    {
                                        char pwdChar = Columns[e.Col].PasswordChar;
                                        string changedString = string.Empty;
                                        for (int i = 0; i < e.Text.Length; i++)
                                        {
                                            changedString = changedString + pwdChar.ToString();
                                        }
                                        e.Text = changedString;
                                    }
                                }
                            }

                            #endregion UsePasswordChar
                            // The style built above is saved before base.OnOwnerDrawCell raises
                            // the owner-draw event and is put back afterwards, so a subscriber
                            // that assigns a different e.Style does not keep it. Changes a
                            // subscriber makes to properties of that same style object do persist.
                            _tempCellStyle = e.Style;
                            base.OnOwnerDrawCell(e);
                            e.Style = _tempCellStyle;
                            // On the cursor row, a merged cell whose text came out empty falls
                            // back to the raw value from the grid indexer, or to an empty string
                            // when that value is null.
                            if (this.Row == e.Row)
                            {
                                if (!base.GetMergedRange(e.Row, e.Col).IsSingleCell)
                                {
                                    if (string.IsNullOrEmpty(e.Text))
                                        e.Text = base[e.Row, e.Col] != null ? base[e.Row, e.Col].ToString() : string.Empty;
                                }
                            }
                 
                        }
                    }
                }
                catch (Exception err)
                {
                    // Any exception in the pass is traced and swallowed, so painting continues
                    // with e as far as it had been changed.
                    TraceUtil.TraceExceptionCatched(err);
                }

            }
        }
        #endregion Owner Draw Cell
        #endregion Event
    }
}

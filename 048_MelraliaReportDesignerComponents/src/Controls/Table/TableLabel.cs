/*
 * Represents one cell of a ControlTable as a label. The setters for border colour, thickness and
 * dash style, and for location and size, do not simply change this label; they pass the change to
 * the parent ControlTable through its SetRelation methods, ResizeTableFromLabel and
 * MoveFromRelation. The cell also supplies eight resize handle points and a top-then-left order
 * for sorting cells. GetRelation classifies, with a tolerance of one unit, how another rectangle's
 * span lies against this cell's span on one axis. Clone copies the ControlLabel state, and
 * FillTableLabelField adds the table-specific key and flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

using Melralia.ReportDesigner.Components.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Localization;
using Melralia.ReportDesigner.Components.Environment;


namespace Melralia.ReportDesigner.Components.Controls.Table
{
    public class TableLabel : ControlLabel, IComparable<TableLabel>
    {
        /// <summary>
        /// Starts as the empty string, matching the DefaultValue on Key.
        /// </summary>
        string _key = string.Empty;

        public TableLabel()
        {
        }
        /// <summary>
        /// Passes the rectangle's position and size to the ControlLabel constructor, then sets the
        /// name, rectangle and parent.
        /// </summary>
        public TableLabel(string name, DzRectangle rect, ComponentsObject parent)
            : base(rect.X, rect.Y, rect.Width, rect.Height)
        {
            Name = name;
            Rectangle = rect;
            Parent = parent;
        }

        #region 操作柄
        /// <summary>
        /// Returns the eight handle points in row order: top-left, top-centre, top-right,
        /// middle-left, middle-right, bottom-left, bottom-centre, bottom-right. There is no point
        /// at the centre itself. For example, X 10, Y 20, width 40 and height 60 put the centre
        /// lines at x 30 and y 50.
        /// </summary>
        public List<DzPoint> GetHandlePoints()
        {
            List<DzPoint> result = new List<DzPoint>();

            float center_x = _rectangle.X + _rectangle.Width / 2;
            float center_y = _rectangle.Y + _rectangle.Height / 2;
            result.Add(new DzPoint(_rectangle.Left, _rectangle.Top));
            result.Add(new DzPoint(center_x, _rectangle.Top));
            result.Add(new DzPoint(_rectangle.Right, _rectangle.Top));
            result.Add(new DzPoint(_rectangle.Left, center_y));
            result.Add(new DzPoint(_rectangle.Right, center_y));
            result.Add(new DzPoint(_rectangle.Left, _rectangle.Bottom));
            result.Add(new DzPoint(center_x, _rectangle.Bottom));
            result.Add(new DzPoint(_rectangle.Right, _rectangle.Bottom));
            return result;
        }
        #endregion
        #region 表格标记的关系

        private bool _isodifyLocation;
        private bool _isShowTableSelectBox;

        [DefaultValue("")]
        public string Key
        {
            get { return _key; }
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// Visible is overridden only to hide it from the property grid. Reads and writes go
        /// straight to the base.
        /// </summary>
        [Browsable(false)]
        public override bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        [Browsable(false)]
        [DefaultValue(false)]

        public bool IsodifyLocation
        {
            get
            {
                return _isodifyLocation;
            }
            set
            {
                _isodifyLocation = value;
            }
        }
        /// <summary>
        /// 显示表格标记选择框
        /// </summary>
        [XmlIgnore]
        public bool IsShowTableSelectBox
        {
            get
            {
                return _isShowTableSelectBox;
            }
            set
            {
                _isShowTableSelectBox = value;
            }
        }

        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            // Selecting or deselecting a cell that has a parent also shows or hides its table
            // selection box. With no parent, only the base selection changes.
            set
            {
                base.Selected = value;
                if (this.Parent != null)
                {
                    IsShowTableSelectBox = value;
                }
            }
        }

        [XmlIgnore]
        public override Color LeftBorderColor
        {
            get
            {
                return base.LeftBorderColor;
            }
            // The new colour is not stored here. It is passed to the parent ControlTable together
            // with this cell and the side, and the before/after notifications wrap that call
            // unless _initialing is set. Parent must be a ControlTable: otherwise the as-cast
            // gives null and the call throws NullReferenceException.
            set
            {
                if (!_initialing)
                    OnlavelPropertyChangeBefore(true);
                (Parent as ControlTable).SetRelationBorderColor(this, Direction.Left, value);
                if (_initialing == false)
                    OnlavelPropertyChangeAfter(true);
            }
        }
        [XmlIgnore]
        public override Color TopBorderColor
        {
            get
            {
                return base.TopBorderColor;
            }
            // Same as the left border colour setter, for the top side.
            set
            {
                if (!_initialing)
                    OnlavelPropertyChangeBefore(true);
                (Parent as ControlTable).SetRelationBorderColor(this, Direction.Top, value);
                if (_initialing == false)
                    OnlavelPropertyChangeAfter(true);
            }
        }
        [XmlIgnore]
        public override Color RightBorderColor
        {
            get
            {
                return base.RightBorderColor;
            }
            // Same as the left border colour setter, for the right side.
            set
            {
                if (!_initialing)
                    OnlavelPropertyChangeBefore(true);
                (Parent as ControlTable).SetRelationBorderColor(this, Direction.Right, value);
                if (_initialing == false)
                    OnlavelPropertyChangeAfter(true);
            }
        }
        [XmlIgnore]
        public override Color BottomBorderColor
        {
            get
            {
                return base.BottomBorderColor;
            }
            // Same as the left border colour setter, for the bottom side.
            set
            {
                if (!_initialing)
                    OnlavelPropertyChangeBefore(true);
                (Parent as ControlTable).SetRelationBorderColor(this, Direction.Bottom, value);
                if (_initialing == false)
                    OnlavelPropertyChangeAfter(true);
            }
        }

        [XmlIgnore]
        public override SBorderThickness BorderThickness
        {
            get
            {
                return base.BorderThickness;
            }
            // With a parent, each side whose thickness changes is first passed to the table, and
            // then all four sides of this cell are set. The comparisons must run before
            // SetBorderThickness, because they read the current thickness. Without a parent the
            // sides are set directly and no notifications are raised.
            set
            {
                if (Parent != null)
                {
                    if (!_initialing)
                        OnlavelPropertyChangeBefore(true);
                    if (BorderThickness.Left != value.Left)
                        (Parent as ControlTable).SetRelationBorderThickness(this, Direction.Left, value);
                    if (BorderThickness.Top != value.Top)
                        (Parent as ControlTable).SetRelationBorderThickness(this, Direction.Top, value);
                    if (BorderThickness.Right != value.Right)
                        (Parent as ControlTable).SetRelationBorderThickness(this, Direction.Right, value);
                    if (BorderThickness.Bottom != value.Bottom)
                        (Parent as ControlTable).SetRelationBorderThickness(this, Direction.Bottom, value);
                    SetBorderThickness(Direction.Left, value.Left);
                    SetBorderThickness(Direction.Right, value.Right);
                    SetBorderThickness(Direction.Top, value.Top);
                    SetBorderThickness(Direction.Bottom, value.Bottom);
                    if (_initialing == false)
                        OnlavelPropertyChangeAfter(true);
                }
                else
                {
                    SetBorderThickness(Direction.Left, value.Left);
                    SetBorderThickness(Direction.Right, value.Right);
                    SetBorderThickness(Direction.Top, value.Top);
                    SetBorderThickness(Direction.Bottom, value.Bottom);
                }

            }
        }

        [XmlIgnore]
        public override MydashStyle BorderDottedLines
        {
            get
            {
                return base.BorderDottedLines;
            }
            // Follows the same order as BorderThickness. Each side whose dash style differs goes
            // to the table first, then all four sides of this cell are set. With no parent, only
            // this cell's sides are set, without notifications.
            set
            {
                if (Parent != null)
                {
                    if (!_initialing)
                        OnlavelPropertyChangeBefore(true);
                    if (BorderDottedLines.LeftDashStyle != value.LeftDashStyle)
                        (Parent as ControlTable).SetRelationBorderDashStyle(this, Direction.Left, value);
                    if (BorderDottedLines.TopDashStyle != value.TopDashStyle)
                        (Parent as ControlTable).SetRelationBorderDashStyle(this, Direction.Top, value);
                    if (BorderDottedLines.RightDashStyle != value.RightDashStyle)
                        (Parent as ControlTable).SetRelationBorderDashStyle(this, Direction.Right, value);
                    if (BorderDottedLines.BottomDashStyle != value.BottomDashStyle)
                        (Parent as ControlTable).SetRelationBorderDashStyle(this, Direction.Bottom, value);
                    SetBorderDashStyle(Direction.Left, value.LeftDashStyle);
                    SetBorderDashStyle(Direction.Right, value.RightDashStyle);
                    SetBorderDashStyle(Direction.Top, value.TopDashStyle);
                    SetBorderDashStyle(Direction.Bottom, value.BottomDashStyle);
                    if (_initialing == false)
                        OnlavelPropertyChangeAfter(true);
                }
                else
                {
                    SetBorderDashStyle(Direction.Left, value.LeftDashStyle);
                    SetBorderDashStyle(Direction.Right, value.RightDashStyle);
                    SetBorderDashStyle(Direction.Top, value.TopDashStyle);
                    SetBorderDashStyle(Direction.Bottom, value.BottomDashStyle);
                }
            }
        }

        [XmlIgnore]
        public override DzPoint Location
        {
            get
            {
                return base.Location;
            }
            // Turns the new location into a move delta, rounded to
            // DzDrawing.DECIMAL_FRACTION_LIMIT decimal places, and has the table resize and move
            // around this cell with mode 1. The base location is not assigned here. For example,
            // moving X from 10 to 12.5 gives a width delta of 2.5.
            set
            {
                float width = (float)Math.Round(value.X - this.Location.X, DzDrawing.DECIMAL_FRACTION_LIMIT);
                float height = (float)Math.Round(value.Y - this.Location.Y, DzDrawing.DECIMAL_FRACTION_LIMIT);
                (Parent as ControlTable).ResizeTableFromLabel(this, width, height, 1, true);
                (Parent as ControlTable).MoveFromRelation(this, width, height, 1, true);
            }
        }
        [XmlIgnore]
        public override DzSize Size
        {
            get
            {
                return base.Size;
            }
            // Works like Location, but the delta is the change in size and the mode passed is 5.
            // For example, a width going from 40 to 35 gives a delta of -5.
            set
            {
                float width = (float)Math.Round(value.Width - this.Size.Width, DzDrawing.DECIMAL_FRACTION_LIMIT);
                float height = (float)Math.Round(value.Height - this.Size.Height, DzDrawing.DECIMAL_FRACTION_LIMIT);
                (Parent as ControlTable).ResizeTableFromLabel(this, width, height, 5, true);
                (Parent as ControlTable).MoveFromRelation(this, width, height, 5, true);
            }
        }
        /// <summary>
        /// Orders cells top to bottom, then left to right, by exact float comparison of Top and
        /// Left. Equal Top and Left give 0 whatever the sizes. For example, with both tops at 10
        /// and lefts of 50 and 20, the result is 1, so the cell at left 20 sorts first.
        /// </summary>
        public int CompareTo(TableLabel other)
        {
            if (this.Rectangle.Top == other.Rectangle.Top && this.Rectangle.Left == other.Rectangle.Left)
            {
                return 0;
            }
            else if (this.Rectangle.Top < other.Rectangle.Top)
            {
                return -1;
            }
            else if (this.Rectangle.Top == other.Rectangle.Top && this.Rectangle.Left < other.Rectangle.Left)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Marked Flags so that GetRelation can return several values OR-ed together. None means no
        /// test matched.
        /// </summary>
        [Flags]
        public enum Relation
        {
            None = 0,
            TL_Less = 0X1,// 左<右的关系
            TL_Meet_BR = 0X2,//左的右相交
            TL_Overlap = 0X4,//左的右在相对区域极端中的左区域
            TL_Meet_TL = 0X8,//左的右和右的左相交
            Inside = 0X10,//左的右和右的左一样，但在某个区域的右区域
            BR_Meet_BR = 0X20,//左的左和右的右相交
            BR_Overlap = 0X40,//，左的左和右的右在相对区域极端中的右
            BR_Meet_TL = 0X80, //左的左和右的右在相对区域极端中的右
            BR_More = 0X100, //左的左在右的右的右面
            Same = 0X200,
            TL_Meet_TL_Bigger = 0x400,
            TLBR_Overap = 0X800,
            BR_Meet_BR_Bigger = 0X1000,

        }

        /// <summary>
        /// 水平方向,传进来的区域的关系
        /// </summary>
        private Relation GetRelation(DzRectangle rect, bool isHorizontal)
        {
            // Compares the span of rect with this cell's span along one axis: isHorizontal true
            // uses the Top-Bottom spans, false uses Left-Right. mytl and mybr are this cell's
            // start and end; rtl and rbr are those of rect. Ends closer than 1 count as equal, and
            // ends more than 1 apart count as distinct; a gap of exactly 1 passes neither test.
            // The result is the OR of every relation whose test holds.
            TableLabel.Relation result = TableLabel.Relation.None;
            float mytl = isHorizontal ? Rectangle.Top : Rectangle.Left;
            float mybr = isHorizontal ? Rectangle.Bottom : Rectangle.Right;
            float rtl = isHorizontal ? rect.Top : rect.Left;
            float rbr = isHorizontal ? rect.Bottom : rect.Right;
            // Take this cell spanning 10 to 30. A rect spanning 0 to 10 gives TL_Meet_BR, 0 to 20
            // gives TL_Overlap, 15 to 25 gives Inside, 10.5 to 29.6 gives Same, and 0 to 40 gives
            // TLBR_Overap.
            if (rtl < mytl && rbr < mybr && mytl > rbr &&
                Math.Abs(rtl - mytl) > 1 && Math.Abs(rbr - mybr) > 1 && Math.Abs(mytl - rbr) > 1)//左＜右的关系，区域指的交叉区域大小为0
            {
                result |= Relation.TL_Less;
            }

            if (rtl < mytl && Math.Abs(rbr - mytl) < 1 && Math.Abs(rtl - mytl) > 1)//左的右相交
            {
                result |= Relation.TL_Meet_BR;
            }

            if (rtl < mytl && rbr > mytl && rbr < mybr && Math.Abs(rtl - mytl) > 1 && Math.Abs(rbr - mytl) > 1 && Math.Abs(rbr - mybr) > 1)//左的右在相对区域极端中的左区域
            {
                result |= Relation.TL_Overlap;
            }

            if (Math.Abs(rtl - mytl) < 1 && rbr > mytl && rbr < mybr
                && Math.Abs(rbr - mytl) > 1 && Math.Abs(rbr - mybr) > 1)//左的右和右的左相交
            {
                result |= Relation.TL_Meet_TL;
            }

            if (rtl > mytl && rbr < mybr && Math.Abs(rtl - mytl) > 1 && Math.Abs(rbr - mybr) > 1)//左的右和右的左一样，但在某个区域的右区域
            {
                result |= Relation.Inside;
            }

            if (rtl > mytl && rtl < mybr && Math.Abs(rbr - mybr) < 1 && Math.Abs(rtl - mytl) > 1)//左的左和右的右相交
            {
                result |= Relation.BR_Meet_BR;
            }

            if (rtl > mytl && rtl < mybr && rbr > mybr && Math.Abs(rtl - mytl) > 1 && Math.Abs(rtl - mybr) > 1 && Math.Abs(rbr - mybr) > 1)//，左的左和右的右在相对区域极端中的右
            {
                result |= Relation.BR_Overlap;
            }

            if (Math.Abs(rtl - mybr) < 1 && rbr > mybr && Math.Abs(rbr - mybr) > 1)//左的左和右的右在相对区域极端中的右
            {
                result |= Relation.BR_Meet_TL;
            }

            if (rtl > mybr && rbr > mybr && Math.Abs(rtl - mybr) > 1 && Math.Abs(rbr - mybr) > 1)//左的左在右的右的右面
            {
                result |= Relation.BR_More;
            }

            if (Math.Abs(rtl - mytl) < 1 && Math.Abs(rbr - mybr) < 1)
            {
                result |= Relation.Same;
            }

            //在左，下外，上内
            if (Math.Abs(rtl - mytl) < 1 && rbr > mybr && Math.Abs(rbr - mybr) > 1)
            {
                result |= Relation.TL_Meet_TL_Bigger;
            }
            //左上，包含
            if (rtl < mytl && rbr > mybr && Math.Abs(rtl - mytl) > 1 && Math.Abs(rbr - mybr) > 1)
            {
                result |= Relation.TLBR_Overap;
            }
            //左下，包住
            if (rtl < mytl && Math.Abs(rbr - mybr) < 1 && Math.Abs(rtl - mytl) > 1)
            {
                result |= Relation.BR_Meet_BR_Bigger;
            }

            return result;
        }
        /// <summary>
        /// Public form that takes another label and compares that label's Rectangle against this
        /// cell.
        /// </summary>
        public Relation GetRelation(TableLabel label, bool isHorizontal)
        {
            return GetRelation(label.Rectangle, isHorizontal);
        }
        #endregion

        #region 克隆,绘制和跟踪
        /// <summary>
        /// Copies only the ControlLabel-level state, with the copy's _initialing set so that its
        /// setters see they run during initialisation. Key and the table flags are not copied here;
        /// FillTableLabelField copies them.
        /// </summary>
        public override ComponentsObject Clone()
        {
            TableLabel table = new TableLabel();
            table._initialing = true;

            this.FillControlLabelField(table);

            table._initialing = false;
            return table;
        }
        public override void Tracker(Graphics graphics)
        {
            base.Tracker(graphics);
        }
        /// <summary>
        /// Copies the key and both table flags, then the ControlLabel-level state. The cross-tab
        /// header's Clone uses this.
        /// </summary>
        public void FillTableLabelField(TableLabel tableLabel)
        {
            tableLabel._key = this._key;
            tableLabel.IsodifyLocation = this._isodifyLocation;
            tableLabel.IsShowTableSelectBox = this.IsShowTableSelectBox;

            this.FillControlLabelField(tableLabel);
        }
        #endregion
        /// <summary>
        /// Unlike the border and layout setters in this class, IsPrintColumn raises no change
        /// notifications.
        /// </summary>
        private bool _isPrintColumn = true;

        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [LocalizationDisplayName("DISPLAYNAME_ISPRINTCOLUMN")]
        [LocalizationDescription("DESCRIPTION_ISPRINTCOLUMN")]
        [DefaultValue(true)]
        [TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
        public bool IsPrintColumn
        {
            get { return _isPrintColumn; }
            set { _isPrintColumn = value; }
        }
        
    }
}

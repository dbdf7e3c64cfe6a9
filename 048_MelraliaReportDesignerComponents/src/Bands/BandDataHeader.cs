/*
 * Defines a designer band drawn as a misty-rose strip with a silver bottom rule and its localized
 * type caption. It holds flags for group-link display, forced new page, auto-size and approval
 * base, and the property grid shows them through YesNoConverter. A tree node dropped on the band
 * goes through SetDragAndDropItem, which passes on only DZIField-tagged nodes. AddDragAndDropItem
 * then picks a label data type from the node's parent or grandparent caption and has the shared
 * tool table in Environment.Common create a ControlLabel. Clone copies the four flags and then
 * calls FillBandObjectField for the shared band fields.
 */
using System;
using System.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using System.ComponentModel;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;
using System.Drawing.Drawing2D;
using Melralia.ReportDesigner.Components.Controls;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Interface;

namespace Melralia.ReportDesigner.Components.Bands
{
    /// <summary>
    /// IApprovalBase is met through IsApprovalBase. The constructor sets BandYOrder to -3, below
    /// the values set by BandTitle (2), BandSubReport (3), BandSummary (4) and BandTail (5).
    /// </summary>
    public class BandDataHeader : BandObject, Melralia.ReportDesigner.Components.Interface.IApprovalBase
    {
        private bool _showGroupLink;
        private bool _forcenewPage;
        private bool _autoSize;// 밴드헤더에서의 자동 크기 조절 속성
        private bool _isApprovalBase;

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_ISAPPROVALBASE")]
        public bool IsApprovalBase
        {
            get { return _isApprovalBase; }
            set { _isApprovalBase = value; }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the property grid; code can still assign the value,
        /// and Clone copies it.
        /// </summary>
        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DESIGN"), LocalizationDisplayName("DISPLAYNAME_SHOWGROUPLINK"), ReadOnly(true)]
        public bool ShowGroupLink
        {
            get
            {
                return _showGroupLink;
            }
            set
            {
                _showGroupLink = value;
            }
        }
       [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
        public bool ForceNewPage
        {
            get
            {
                return _forcenewPage;
            }
            set
            {
                _forcenewPage = value;
            }
        }

        /// <summary>
        /// Like ShowGroupLink, this is read-only in the grid but writable from code.
        /// </summary>
        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_AUTOSIZE"), ReadOnly(true)]
        public bool AutoSize
        {
            get
            {
                return _autoSize;
            }
            set
            {
                _autoSize = value;
            }
        }

        /// <summary>
        /// Sets the icon key, localized type name, order value and a starting height of 50; the
        /// rectangle constructor replaces that height.
        /// </summary>
        public BandDataHeader()
        {
            this.imageKey = "018.png";
            this.Type = LocalizationResource.BANDDATAHEADER_TYPE;
            this.BandYOrder = -3;
            this._rectangle.Height = 50F; // 밴드영역 50으로 지정
        }
        /// <summary>
        /// Chaining to the default constructor applies the fixed settings first. Then X is pinned
        /// to 0, and Y, width and height come from the argument, so a 30-high rectangle overrides
        /// the default 50.
        /// </summary>
        public BandDataHeader(DzRectangle rectanglef)
            : this()
        {
            this._rectangle.X = 0F;
            this._rectangle.Y = rectanglef.Y;
            this._rectangle.Width = rectanglef.Width;
            this._rectangle.Height = rectanglef.Height;
        }
        /// <summary>
        /// 트리의 바인딩 요소를 끌어 놓을 때 처리
        /// </summary>
        /// <param name="dragItem"></param>
        /// <param name="pointf"></param>
        public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
        {
            object o = dragItem.Tag;
            // The exact type is compared, so a subclass of DZIField is not accepted, and any other
            // tag is ignored without a message.
            if (o.GetType() == typeof(Melralia.ReportDesigner.Components.DataSchema.DZIField))
            {
                AddDragAndDropItem(dragItem, pointf);
            }
        }
        /// <summary>
        /// 트리의 바인딩 요소를 끌어 놓을 때 실제로 처리
        /// </summary>
        /// <param name="dragItem"></param>
        /// <param name="pointf"></param>
        public override void AddDragAndDropItem(TreeNode dragItem, PointF pointf)
        {
            // The checks run in order and the parent caption wins over the grandparent. A
            // system-variable parent gives SystemLabel, a parameter parent gives ParameterLabel,
            // and a product-variable grandparent also gives ParameterLabel. Any other node returns
            // before a label is made.
            DataTypes dt = DataTypes.DataLabel;

            if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
            {
                dt = DataTypes.SystemLabel;
            }
            else if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
            {
                dt = DataTypes.ParameterLabel;
            }
            else if (dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
            {
                dt = DataTypes.ParameterLabel;
            }
            else
            {
                return;
            }
            // The label's second corner sits 100 to the right of and 50 below the drop point. A
            // drop at (10, 20) spans to (110, 70).
            PointF pointB = new PointF(pointf.X + 100, pointf.Y + 50);
            // ActiveType must be set first because the tool is found through DrawType[ActiveType].
            // It also stays ControlLabel after the drop.
            Environment.Common.ActiveType = typeof(ControlLabel);
            ControlLabel cl = Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]].AddNewContolLabel(Environment.Common.UxReport, pointf, pointB, dt);
            // Binds the new label to the dragged tree node's data.
            SetLabelDziData(cl, dragItem);
        }
        [Browsable(false)]
        public override int HandleCount//HandleRects Count
        {
            get { return 6; }
        }
        public override void Draw(PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            // Fill is inset one unit on the left and top, then the silver rule is drawn along the
            // band's bottom edge.
            e.Graphics.FillRectangle(Brushes.MistyRose, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
            path.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
            e.Graphics.DrawPath(Pens.Silver, path);
            e.Graphics.DrawString(LocalizationResource.BANDDATAHEADER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
            path.Dispose();
            // Moving the origin to the band's location lets child controls draw in band-relative
            // coordinates.
            e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            if (this.ControlList != null && this.ControlList.Count > 0)
            {
                this.ControlList.Draw(e);
            }
            // The translation must be reversed before base.Draw; otherwise the base drawing and
            // later painters would be shifted by the band's location.
            e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
            base.Draw(e);
        }
        public override ComponentsObject Clone()
        {
            BandDataHeader cloneHeader = new BandDataHeader(new DzRectangle());
            cloneHeader._showGroupLink = _showGroupLink;
            cloneHeader._forcenewPage = _forcenewPage;
            cloneHeader._autoSize = _autoSize;
            // Reads through the property getter, which returns the same field.
            cloneHeader._isApprovalBase = IsApprovalBase;
            FillBandObjectField(cloneHeader);
            return cloneHeader;
        }
    }
}

/*
 * Provides the common base for report bands: a band holds its own controls plus nested header and
 * footer bands stacked above and below it. Layout through InSequence, AllBandSize and
 * AllBandLocation walks headers, then the band, then footers. Drawing, hit testing, tree building
 * and child searches follow the same order. Printing runs through DrawBinding, which steps through
 * headers, the band itself and footers using a per-band index kept in DzPrintInfo, stops when a
 * page is full and resumes there on the next call. The replace, add and delete methods find a
 * component by Id through the same nested structure.
 */
namespace Melralia.ReportDesigner.Components.Bands {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Melralia.ReportDesigner.Components.Drawing;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Layers;
    using Melralia.ReportDesigner.Components.ReportFrame;
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.DataSchema;
    using Localization;

    [XmlInclude(typeof(BandApproval))]
    public abstract class BandObject : ComponentsObject, IComparer {
        /// <summary>
        /// Two numbering ranges share this enum: 1 to 6 order top-level sections, while negative
        /// values mark bands above a data band and positive values bands below it. Several names
        /// share a value (PageHeader and DataSub are both 1), so an int cannot be mapped back to a
        /// single name.
        /// </summary>
        public enum YOrder {
            PageHeader = 1,
            TiTle = 2,
            Dummy_Data_SubReport = 3,
            Summary = 4,
            Tail = 5,
            PageFooter = 6,
            DataHeader = -3,
            GroupHeader = -2,
            DummyHeader = -1,
            DataSub = 1,
            DummyFooter = 2,
            GroupFooter = 3,
            DataFooter = 4,
        }

        BandList _childBands = new BandList();
        /// <summary>
        /// Header bands sit above this band and footer bands below it; list order is their
        /// top-to-bottom order in InSequence and their print order in GetBand.
        /// </summary>
        BandList _childHeaderBands = new BandList();
        BandList _childFooterBands = new BandList();
        bool _disposed;
        
        /// <summary>
        /// Sort key for Compare; BandApproval, for example, sets it in its constructor.
        /// </summary>
        int _bandYOrder; 
        ControlList _controlList;

        public BandObject() {
            this._controlList = new ControlList();
            ContextMenuType |= ContextMenuTypes.CanCutPaste;
        }

        [Browsable(false)]
        public override DzRectangle Rectangle {
            get {
                // Reading the rectangle walks up the Parent chain. If it reaches a Report, the
                // stored width is overwritten with the report width so the band spans the page; if
                // the chain ends first, the stored rectangle is returned unchanged.
                ComponentsObject component = Parent;
                while (!(component is Report)) {
                    if ((component == null) || (component.Parent == null)) {
                        return _rectangle;
                    }
                    component = component.Parent;
                }
                _rectangle.Width = (component as Report).Size.Width;
                return _rectangle;
            }
            set {
                this._rectangle = value;
            }
        }

        [XmlIgnore()]
        public override DzPoint AbsoluteOffset {
            get {
                // A band directly under a Report is offset by the report's own offset plus its
                // location; a nested band reuses its parent's offset, because InSequence already
                // places nested bands in the enclosing stack's coordinates.
                if (Parent is Report) {
                    _absoluteOffset.X = Parent.AbsoluteOffset.X + Parent.Location.X;
                    _absoluteOffset.Y = Parent.AbsoluteOffset.Y + Parent.Location.Y;
                    return _absoluteOffset;
                } else {

                    return Parent.AbsoluteOffset;
                }
            }
            set {
                _absoluteOffset = value;
            }
        }

        [Browsable(false)]
        public BandList ChildBands {
            get {
                return _childBands;
            }
            set {
                _childBands = value;
            }
        }

        [Browsable(false)]
        public BandList ChildHeaderBands {
            get {
                return _childHeaderBands;
            }
            set {
                _childHeaderBands = value;
            }
        }

        [Browsable(false)]
        public BandList ChildFooterBands {
            get {
                return _childFooterBands;
            }
            set {
                _childFooterBands = value;
            }
        }

        [Browsable(false)]
        public DzSize AllBandSize {
            // Block height is own height plus each nested header's and footer's block height,
            // recursively. Example: own 20, one header of 10 and one footer of 15, none with
            // children, give 45; the width is this band's width only.
            get {
                DzSize size = new DzSize();
                foreach (BandObject band in ChildHeaderBands) {
                    size.Height += band.AllBandSize.Height;
                }
                foreach (BandObject band in ChildFooterBands) {
                    size.Height += band.AllBandSize.Height;
                }
                size.Height += Size.Height;
                size.Width = Size.Width;
                return size;
            }
        }

        [Browsable(false)]
        public DzPoint AllBandLocation {
            get {
                // The block's top is the smallest Y among this band and its header blocks; footers
                // lie below, so they never move it.
                DzPoint point = new DzPoint();
                point.X = Location.X;
                point.Y = Location.Y;

                foreach (BandObject band in ChildHeaderBands) {
                    point.Y = point.Y < band.AllBandLocation.Y ? point.Y : band.AllBandLocation.Y;
                }
                return point;
            }
        }

        public void InSequence(float start) {
            // Example: start 0, one header block of height 10 and own height 20 put the header at
            // 0, this band at 10 and the first footer at 30.
            float nextStart = start;
            foreach (BandObject band in ChildHeaderBands) {
                band.Location.Y = nextStart;
                nextStart += band.AllBandSize.Height;
                // Each nested band then lays out its own headers from its new top, which moves
                // that band's Location.Y down past them.
                band.InSequence(band.Location.Y);
            }
            this.Location.Y = nextStart;
            nextStart += this.Size.Height;
            foreach (BandObject band in ChildFooterBands) {
                band.Location.Y = nextStart;
                nextStart += band.AllBandSize.Height;
                band.InSequence(band.Location.Y);
            }
            // Regions inside the band own separate band stacks on their active layer, and those
            // are re-sequenced on their own.
            foreach (ControlObject control in this.ControlList) {
                if (control is ControlRegion) {
                    (control as ControlRegion).Layers.ActiveLayer.Bands.InSequence();
                }
            }
        }

        [Browsable(false)]
        public int BandYOrder {
            get {
                return _bandYOrder;
            }
            set {
                _bandYOrder = value;
            }
        }

        [Browsable(false)]
        public ControlList ControlList {
            get {
                return _controlList;
            }
            set {
                _controlList = value;
            }
        }

        [TypeConverter(typeof(YesNoConverter)), Browsable(false)]
        public override bool Editable {
            get {
                return _editable;
            }
            set {
                _editable = value;
            }
        }

        public override RectangleF GetHandleRectangle(int handleNumber) {
            PointF point = GetHandle(handleNumber);
            // An 8 by 8 square centred on the handle point is both the drawn and the clickable
            // area of a handle.
            return new RectangleF(point.X - 4f, point.Y - 4f, 8f, 8f);
        }

        public override void Tracker(Graphics graphics) {
            if (!Selected) {
                return;
            }
            // Only handle number HandleCount is drawn, and HitTest checks only that one; silver
            // marks a locked band, red an editable one.
            Brush trackerBrush = Lock ? Brushes.Silver : Brushes.Red;
            graphics.FillRectangle(trackerBrush, GetHandleRectangle(HandleCount));
        }

        public override PointF GetHandle(int handleNumber) {
            float x;
            float y;
            // Every handle number falls back to the top-left corner; 4 and 6 both map to the
            // bottom centre.
            float xCenter = _rectangle.X + _rectangle.Width / 2;
            x = _rectangle.X;
            y = _rectangle.Y;
            switch (handleNumber) {
                case 4:
                    x = xCenter;
                    y = _rectangle.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = _rectangle.Bottom;
                    break;
            }
            return new PointF(x, y);
        }

        public override TreeNode SetTreeNode(TreeNode node) {
            // Tree nodes follow the vertical stack: header bands first, then this band's controls,
            // then footer bands, each built recursively.
            TreeNode childNode = new TreeNode();
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;
            bool existRegion = false;
            if (ChildHeaderBands.Count > 0) {
                foreach (BandObject band in ChildHeaderBands) {
                    childNode = node.Nodes.Add(band.Id, band.Name);
                    childNode.Tag = band;
                    band.SetTreeNode(childNode);
                }
            }
            if (this.ControlList.Count != 0) {
                if (!existRegion) {
                    foreach (ControlObject control in this.ControlList) {
                        childNode = node.Nodes.Add(control.Id, control.Name);
                        childNode.Tag = control;
                        control.SetTreeNode(childNode);
                    }
                }
            }
            if (ChildFooterBands.Count > 0) {
                foreach (BandObject band in ChildFooterBands) {
                    childNode = node.Nodes.Add(band.Id, band.Name);
                    childNode.Tag = band;
                    band.SetTreeNode(childNode);
                }
            }
            node.Expand();
            return node;
        }

        /// <summary>
        /// Handle 6 gives a vertical resize cursor, 4 a horizontal one, and 5 or any other number
        /// the default cursor.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber) {
            switch (handleNumber) {
                case 4:
                    return Cursors.SizeWE;
                case 5:
                default:
                    return Cursors.Default;
                case 6:
                    return Cursors.SizeNS;
            }	
            
        }
        
        public override void Move(float deltaX, float deltaY, bool moveGap) {
            // Bands cannot be dragged; their vertical position comes only from InSequence.
            return;
        }

        public override DzRectangle MoveHandleTo(float deltax, float deltay, int handleNumber, bool isIgnoreSnap) {
            // The base computes the new rectangle; its width and height are snapped to the grid
            // unless isIgnoreSnap is set.
            DzRectangle dzRect = base.MoveHandleTo(deltax, deltay, handleNumber, isIgnoreSnap);
            float width = isIgnoreSnap ? dzRect.Width : Common.getGridSnapWidth(dzRect.Width);
            float height = isIgnoreSnap ? dzRect.Height : Common.getGridSnapHeight(dzRect.Height);

            // The band never ends up smaller than its controls, whose locations are relative to
            // the band: a snapped height of 30 with a control at Y 25 of height 10 becomes 35.
            foreach (ControlObject ccom in this.ControlList) {
                height = height > ccom.Size.Height + ccom.Location.Y ? height : ccom.Size.Height + ccom.Location.Y;
                width = width > ccom.Size.Width + ccom.Location.X ? width : ccom.Size.Width + ccom.Location.X;
            }
            // The band itself takes the snapped and grown size, while the caller receives the base
            // rectangle.
            SetRectangle(dzRect.Left, dzRect.Top, width, height);
            return dzRect;
        }

        public override int HitTest(PointF point) {
            PointF tPt = new PointF();
            // The test runs in absolute coordinates: HandleCount means the resize handle (only
            // when selected and unlocked), 0 means the body, and -1 means a miss.
            tPt = GetAbsolutePoint(point);
            if (Selected && !Lock) {
                if (GetHandleRectangle(HandleCount).Contains(tPt)) {
                    return HandleCount;
                }
            }
            if (PointInObject(tPt)) {
                return 0;
            }

            return -1;
        }

        public override ComponentsObject GetHitChildComponent(PointF point) {
            PointF pt = GetAbsolutePoint(point);
            // X is zeroed so that only the vertical span of the block decides whether children are
            // searched.
            pt.X = 0;
            if (new RectangleF(this.AllBandLocation, this.AllBandSize).Contains(pt)) {
                foreach (BandObject band in ChildHeaderBands) {
                    // Children get the original point and convert it themselves.
                    ComponentsObject hitObject = band.GetHitChildComponent(point);
                    if (hitObject != null) {
                        return hitObject;
                    }
                }
                foreach (BandObject band in ChildFooterBands) {
                    ComponentsObject hitObject = band.GetHitChildComponent(point);
                    if (hitObject != null) {
                        return hitObject;
                    }
                }
                
                // Controls are searched from the end of the list, so the one drawn last, which is
                // on top, wins where controls overlap.
                for (int i = this.ControlList.Count - 1; i >= 0; i--) {
                    ControlObject control = this.ControlList[i];
                    ComponentsObject hitObject = control.GetHitChildComponent(point);
                    if (hitObject != null) {
                        return hitObject;
                    }
                }
                
            }
            // With no child hit, the band itself is returned if the point, with its real X, lies
            // inside its block.
            if (new RectangleF(this.AllBandLocation, this.AllBandSize).Contains(GetAbsolutePoint(point))) {
                return this;
            }

            return null;
        }

        public override bool IntersectsWith(RectangleF rectangle) {
            return Rectangle.IntersectsWith(rectangle);
        }

        protected void FillBandObjectField(BandObject bandObject){            
            // The copy gets Clone results of the control list and the header and footer lists; the
            // loops below then point each child's parent at the copy.
            bandObject._controlList = _controlList.Clone() as ControlList;
            bandObject._childHeaderBands = _childHeaderBands.Clone() as BandList;
            bandObject._childFooterBands = _childFooterBands.Clone() as BandList;
            bandObject._bandYOrder = _bandYOrder;
            FillComponentObjectFields(bandObject);
            foreach(ComponentsObject com in bandObject._controlList){
                com.SetParent(bandObject);
            }
            foreach (ComponentsObject com in bandObject._childHeaderBands) {
                com.SetParent(bandObject);
            }
            foreach (ComponentsObject com in bandObject._childFooterBands) {
                com.SetParent(bandObject);
            }
        }

        public override IEnumerable<ComponentsObject> GetChildComponent<T>(bool deepSearch) {
            // Items are yielded in display order: header bands, controls, then footer bands, each
            // followed by its descendants when deepSearch is set.
            foreach (BandObject headerband in ChildHeaderBands) {
                if (headerband is T)
                    yield return headerband;
                if (deepSearch) {
                    foreach (ComponentsObject c in headerband.GetChildComponent<T>(deepSearch)) {
                        yield return c;
                    }
                }
            }
            foreach (ControlObject control in this.ControlList) {
                if (control is T) {
                    yield return control;
                }
                if (deepSearch) {
                    foreach (ComponentsObject c in control.GetChildComponent<T>(deepSearch)) {
                        yield return c;
                    }
                }
            }
            foreach (BandObject footerband in ChildFooterBands) {
                if (footerband is T)
                    yield return footerband;
                if (deepSearch) {
                    foreach (ComponentsObject c in footerband.GetChildComponent<T>(deepSearch)) {
                        yield return c;
                    }
                }
            }
        }

        public virtual void GetChildBands(List<BandObject> Bands, bool deepSearch) {
            foreach (BandObject b in ChildHeaderBands) {
                Bands.Add(b);
                if (deepSearch) {
                    b.GetChildBands(Bands, deepSearch);
                }
            }
            foreach (BandObject b in ChildFooterBands) {
                // Footer bands that are BandData are left out, together with everything beneath
                // them.
                if (!(b is BandData)) {
                    Bands.Add(b);
                    if (deepSearch) {
                        b.GetChildBands(Bands, deepSearch);
                    }
                }
            }
        }

        #region IComparer Members

        public int Compare(object x, object y) {
            BandObject a = x as BandObject;
            BandObject b = y as BandObject;
            // Bands sort by BandYOrder first and Location.Y second. For example, a GroupHeader
            // (-2) sorts before a GroupFooter (3), and two bands of equal order put the smaller Y
            // first.
            int result = a.BandYOrder.CompareTo(b.BandYOrder);
            if (result == 0) {
                float y1 = a.Location.Y;
                float y2 = b.Location.Y;
                result = y1.CompareTo(y2);
            }
            return result;
        }
        #endregion

        public override void Draw(PaintEventArgs e) {
            // Nested bands draw in their own coordinates before the transform; controls are drawn
            // relative to this band's Location, and the transform is undone afterwards so later
            // drawing is unaffected.
            foreach (BandObject childBand in ChildHeaderBands) {
                childBand.Draw(e);
            }
            foreach (BandObject childBand in ChildFooterBands) {
                childBand.Draw(e);
            }
            e.Graphics.TranslateTransform(Location.X, Location.Y);
            if (this.ControlList != null && this.ControlList.Count > 0) {
                this.ControlList.Draw(e);
            }
            e.Graphics.TranslateTransform(-Location.X, -Location.Y);
        }

        public override void DrawBinding(DzPrintInfo dzPrintInfo) {

            // drawingBandIndex(Id) holds this band's position in the GetBand sequence: 0 to H-1
            // for headers, H for this band, then the footers. Example: one header and one footer
            // give indices 0, 1 and 2, and the loop ends at 3.
            while ((ChildHeaderBands.Count + ChildFooterBands.Count + 1)  > dzPrintInfo.drawingBandIndex(Id)) {
                // A negative index stops this band's printing without resetting the index.
                if (dzPrintInfo.drawingBandIndex(Id) < 0) {
                    return;
                }
                BandObject band = this.GetBand(dzPrintInfo.drawingBandIndex(Id));
                if(band.Equals(this)){
                    band.DrawBindingSelf(dzPrintInfo);
                }else{
                    band.DrawBinding(dzPrintInfo);
                }
                // When the page is full the index is not advanced, so the next call resumes at the
                // same band on the new page.
                if (dzPrintInfo.HasMorePage) {
                    return;
                }
                dzPrintInfo.drawingBandIndexMoveNext(Id);
            }
            // After the whole sequence is printed, the index goes back to 0 so the next pass over
            // this band starts at its first header again.
            dzPrintInfo.BandPrintInfoMap[this.Id].drawingBandIndex = 0;

        }
        
        public virtual void DrawBindingSelf(DzPrintInfo dzPrintInfo) {
            BandObject drawBand = null;
            // In real drawing or virtualization a clone is moved, so the design object keeps its
            // place; otherwise this band is moved and its old Y restored afterwards.
            if (dzPrintInfo.IsRealDraw || Common.IsVirtualization) {
                drawBand = this.Clone() as BandObject;
            } else {
                drawBand = this;
            }
            float oldPosition = drawBand.Location.Y;
            drawBand.Location.Y = dzPrintInfo.PrintStartPosition;
            // A band that does not fit ends the page without advancing the print position; a
            // BandDummyFooter with UseSpaceEffect is drawn anyway.
            if (!dzPrintInfo.PageEveryBottomMargin.Contains(drawBand.Rectangle)) {
                if (!dzPrintInfo.IsRealDraw && !Common.IsVirtualization) {
                    drawBand.Location.Y = oldPosition;
                }
                if (drawBand is BandDummyFooter) {
                    if (!(drawBand as BandDummyFooter).UseSpaceEffect) {
                        dzPrintInfo.HasMorePage = true;
                        return;
                    }
                } else {
                    dzPrintInfo.HasMorePage = true;
                    return;
                }
            }
            dzPrintInfo.Graphics.TranslateTransform(drawBand.Location.X, drawBand.Location.Y);
            // The bind script runs on every pass, but controls are drawn only in real or virtual
            // drawing and only when the page is not being spanned.
            drawBand.RunScriptOnBind(dzPrintInfo);
            if (dzPrintInfo.IsRealDraw || Common.IsVirtualization) {
                foreach (ControlObject control in drawBand.ControlList) {
                    if (!dzPrintInfo.IsSpanPage) {
                        control.DrawBinding(dzPrintInfo);
                    }
                }
            }
            dzPrintInfo.Graphics.TranslateTransform(-drawBand.Location.X, -drawBand.Location.Y);
            // Height is added in every case except a space-effect dummy footer at Y 0, which takes
            // no room.
            if (drawBand is BandDummyFooter) {
                if ((drawBand as BandDummyFooter).UseSpaceEffect) {
                    if (drawBand.Location.Y == 0) {
                        dzPrintInfo.PrintStartPosition += 0;
                    } else {
                        dzPrintInfo.PrintStartPosition += drawBand.Size.Height;
                    }
                } else {
                    dzPrintInfo.PrintStartPosition += drawBand.Size.Height;
                }
            }else{
                dzPrintInfo.PrintStartPosition += drawBand.Size.Height;
            }
            if (!dzPrintInfo.IsRealDraw && !Common.IsVirtualization) {
                drawBand.Location.Y = oldPosition;
            }
        }

        /// <summary>
        /// Only direct header and footer children with the Id are updated, every match among them.
        /// Deeper bands, headers first, are searched only when none matched, stopping at the first
        /// subtree that reports a hit. This band's own Id and its controls are not checked.
        /// </summary>
        public bool ReplaceGroupContolList(string bandID, List<List<string>> groupList) {
            bool contain = false;
            for (int i = 0; i < ChildHeaderBands.Count; i++) {
                if (ChildHeaderBands[i].Id == bandID) {
                    ChildHeaderBands[i].ControlList.PackingControlList = groupList;
                    contain = true;
                }
            }
            for (int i = 0; i < ChildFooterBands.Count; i++) {
                if (ChildFooterBands[i].Id == bandID) {
                    ChildFooterBands[i].ControlList.PackingControlList = groupList;
                    contain = true;
                }
            }
            if (!contain) {
                for (int i = 0; i < ChildHeaderBands.Count; i++) {
                    if (ChildHeaderBands[i].ReplaceGroupContolList(bandID, groupList)) {
                        contain = true;
                        break;
                    }
                }
            }
            if (!contain) {
                for (int i = 0; i < ChildFooterBands.Count; i++) {
                    if (ChildFooterBands[i].ReplaceGroupContolList(bandID, groupList)) {
                        contain = true;
                        break;
                    }
                }
            }
            return contain;
        }

        public override bool ReplaceComponentObjects(ComponentsObject com) {
            bool contain = false;
            // A direct header or footer match is swapped in place, and the new object takes the
            // old one's Parent.
            for (int i = 0; i < ChildHeaderBands.Count; i++) {
                if (ChildHeaderBands[i].Id == com.Id) {
                    com.Parent = ChildHeaderBands[i].Parent;
                    ChildHeaderBands.Replace(i, com);
                    contain = true;
                }
            }
            for (int i = 0; i < ChildFooterBands.Count; i++) {
                if (ChildFooterBands[i].Id == com.Id) {
                    com.Parent = ChildFooterBands[i].Parent;
                    ChildFooterBands.Replace(i, com);
                    contain = true;
                }
            }
            // Direct controls are tried only when no direct band matched. After that the search
            // recurses into headers, footers and controls, stopping at the first success.
            if (!contain) {
                for (int i = 0; i < this.ControlList.Count; i++) {
                    if (this.ControlList[i].Id == com.Id) {
                        com.Parent = this.ControlList[i].Parent;
                        this.ControlList.Replace(i, com);
                        contain = true;
                    }
                }
            }
            if (!contain) {
                for (int i = 0; i < ChildHeaderBands.Count; i++) {
                    if (ChildHeaderBands[i].ReplaceComponentObjects(com)) {
                        contain = true;
                        break;
                    }
                }
            }
            if (!contain) {
                for (int i = 0; i < ChildFooterBands.Count; i++) {
                    if (ChildFooterBands[i].ReplaceComponentObjects(com)) {
                        contain = true;
                        break;
                    }
                }
            }
            if (!contain) {
                for (int i = 0; i < this.ControlList.Count; i++) {
                    if (this.ControlList[i].ReplaceComponentObjects(com)) {
                        contain = true;
                        break;
                    }
                }
            }
            return contain;
        }

        public override bool AddDeletedComponent(ComponentsObject com) {
            bool added = false;

            // 자기 자신에
            if (this.Id.Equals(com.ParentID)) {

                // A band is filed as a header when its BandYOrder is lower than that of its
                // current Parent, otherwise as a footer, and is then re-parented here. A component
                // that is neither a band nor a control is not added at this level.
                if (com is BandObject) {
                    if ((com as BandObject).BandYOrder < (com.Parent as BandObject).BandYOrder) {
                        this.ChildHeaderBands.Add(com);
                    } else {
                        this.ChildFooterBands.Add(com);
                    }
                    com.Parent = this;
                    added = true;
                } else if (com is ControlObject) {
                    this.ControlList.Add(com);
                    com.Parent = this;
                    added = true;
                }
            }

            // 자식 밴드에서 찾기 
            if (!added) {
                for (int i = 0; i < this.ChildHeaderBands.Count; i++) {
                    if (this.ChildHeaderBands[i].AddDeletedComponent(com)) {
                        added = true;
                        break;
                    }
                }
            }

            // 아래 밴드에서 찾기
            if (!added) {
                for (int i = 0; i < this.ChildFooterBands.Count; i++) {
                    if (this.ChildFooterBands[i].AddDeletedComponent(com)) {
                        added = true;
                        break;
                    }
                }
            }

            // 컨트롤에서 찾기
            if (!added) {
                for (int i = 0; i < this.ControlList.Count; i++) {
                    if (this.ControlList[i].AddDeletedComponent(com)) {
                        added = true;
                        break;
                    }
                }
            }
            // True once some band or control in this subtree has accepted the component.
            return added;
        }

        public override bool DeleteAddedComponent(ComponentsObject com) {
            bool deleted = false;
            // 자식 밴드에서 찾기 
            for (int i = 0; i < this.ChildHeaderBands.Count; i++) {
                // The header and footer loops both run, so one match in each list can be removed;
                // direct controls are checked only if neither list matched.
                if (this.ChildHeaderBands[i].Id.Equals(com.Id)) {
                    this.ChildHeaderBands.RemoveAt(i);
                    deleted = true;
                    break;
                }
            }

            // 아래 밴드에서 찾기
            for (int i = 0; i < this.ChildFooterBands.Count; i++) {
                if (this.ChildFooterBands[i].Id.Equals(com.Id)) {
                    this.ChildFooterBands.RemoveAt(i);
                    deleted = true;
                    break;
                }
            }

            // 컨트롤에서 찾기
            if (!deleted) {
                for (int i = 0; i < this.ControlList.Count; i++) {
                    if (this.ControlList[i].Id.Equals(com.Id)) {
                        this.ControlList.RemoveAt(i);
                        deleted = true;
                        break;
                    }
                }
            }

            // 자식 밴드에서 찾기 
            if (!deleted) {
                // The recursive search runs only when nothing was removed at this level, and stops
                // at the first subtree that removes the component.
                for (int i = 0; i < this.ChildHeaderBands.Count; i++) {
                    if (this.ChildHeaderBands[i].DeleteAddedComponent(com)) {
                        deleted = true;
                        break;
                    }
                }
            }
            // 아래 밴드에서 찾기
            if (!deleted) {
                for (int i = 0; i < this.ChildFooterBands.Count; i++) {
                    if (this.ChildFooterBands[i].DeleteAddedComponent(com)) {
                        deleted = true;
                        break;
                    }
                }
            }

            // 컨트롤에서 찾기
            if (!deleted) {
                for (int i = 0; i < this.ControlList.Count; i++) {
                    if (this.ControlList[i].DeleteAddedComponent(com)) {
                        deleted = true;
                        break;
                    }
                }
            }
            return deleted;
        }

        protected void SetLabelDziData(ControlLabel label, TreeNode dragItem) {
            // _initialing is set for the duration of the assignments below and cleared after them.
            label._initialing = true;
            // Names come from the dragged tree node by depth. For data and summary labels, the
            // grandparent's text is DziName, the parent's text is the table and the Tag's DZIField
            // Name is the field. Parameter labels take the parent text as set name, system labels
            // only the field name, and other types are left unchanged. Data and summary labels
            // therefore need a node at least two levels deep.
            if (label.DataType == DataTypes.DataLabel) {
                label.DziName = dragItem.Parent.Parent.Text;
                label.DataTableName = dragItem.Parent.Text;
                label.FieldName = (dragItem.Tag as DZIField).Name;
            } else if (label.DataType == DataTypes.ParameterLabel) {
                label.ParameterSetName = dragItem.Parent.Text;
                label.ParameterName = (dragItem.Tag as DZIField).Name;
            } else if (label.DataType == DataTypes.SystemLabel) {
                label.SystemFieldName = (dragItem.Tag as DZIField).Name;
            } else if (label.DataType == DataTypes.SummaryLabel) {
                label.DziName = dragItem.Parent.Parent.Text;
                label.DataTableName = dragItem.Parent.Text;
                label.FieldName = (dragItem.Tag as DZIField).Name;
            }
            label._initialing = false;
        }

        protected BandObject GetBand(int p) {
            // Maps a print-sequence index to a band. With 2 headers, 0 and 1 are headers, 2 is
            // this band, and 3 is footer 3 - (2 + 1) = 0.
            if (ChildHeaderBands.Count > p) {
                return ChildHeaderBands[p];
            } else if (ChildHeaderBands.Count == p) {
                return this;
            } else {
                return ChildFooterBands[p - (ChildHeaderBands.Count + 1)];
            }
        }

        protected override void Dispose(bool disposing) {
            // Controls are disposed once, and only on an explicit dispose; the base is called
            // every time.
            if (!this._disposed) {
                if (disposing) {
                    this.ControlList.Dispose();
                }
                this._disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Hosts the report design surface as a WinForms user control that owns a Report, with its layers
 * and bands, and a ReportTemplate holding the current selection. Painting scales and scrolls the
 * Graphics once, then draws the white paper, margins, report content, selection trackers, the
 * rubber-band rectangle and the line preview on top. Mouse events go to the tool chosen through
 * Common.ActiveType. Mouse down first finishes a pending related-table placement, and last copies
 * an in-place edit box's text back to its label before removing the box. Tools and the paint code
 * share state through the public rectangle, flag and line-point members.
 */
namespace Melralia.ReportDesigner.Components.ReportFrame
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Melralia.ReportDesigner.Components;
    using Melralia.ReportDesigner.Components.Bands;
    using Melralia.ReportDesigner.Components.Commands;
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.Controls.Table;
    using Melralia.ReportDesigner.Components.Drawing;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Layers;
    using Localization;

    /// <summary>
    /// 보고서 컨트롤
    /// </summary>
    [Serializable]
    public partial class uxReport : UserControl
    {
        #region Fields (12) 

        /// <summary>
        /// Standard clipboard format names for plain text, HTML and spreadsheet XML data.
        /// </summary>
        private const string _clipboardTextFormat = "Text";
        private const string _clipboardHtmlFormat = "Html Format";
        private const string _clipboardXlsFormat = "XML Spreadsheet";
        /// <summary>
        /// Current rubber-band rectangle in report coordinates; may be null, in which case the
        /// NetRectangle getter returns a new empty rectangle.
        /// </summary>
        private DzRectangle _netRectangle;
        /// <summary>
        /// Previous rubber-band rectangle, unioned with the current one so an invalidation covers
        /// both the old and the new area.
        /// </summary>
        private DzRectangle _netRectangleBefore = new DzRectangle();
        private bool _isAssistLine;
        /// <summary>
        /// Assist rectangles and their previous positions are paired by index in InvalidateAssist,
        /// so the Before list must hold at least as many entries as this one.
        /// </summary>
        private List<DzRectangle> _assistRectangleList = new List<DzRectangle>();
        private List<DzRectangle> _assistRectangleBeforeList = new List<DzRectangle>();
        private int _selectedHandleNumber;
        /// <summary>
        /// Gates both DrawNetSelection and DrawAssistLine during painting.
        /// </summary>
        private bool _isDrawNetRectangle;
        /// <summary>
        /// Cleared together with _isDrawMoving on every mouse up, before the tool handles the
        /// event.
        /// </summary>
        private bool _isDrawSizing;
        private bool _isDrawMoving;
        private Report _report;
        /// <summary>
        /// Last mouse position mapped back to report coordinates; set on mouse down and after each
        /// mouse move, and used by the double-click hit test.
        /// </summary>
        private DzPoint _lastPoint;
        private ReportTemplate _reportTemplate;
        private Command _nextUndo;
        /// <summary>
        /// While true, mouse move tracks the cursor's Y in NetRectangle and the next mouse down
        /// drops _relateTable into the band under the cursor.
        /// </summary>
        private bool _isMakingRelateTable;
        private ControlTable _relateTable;
        /// <summary>
        /// In-place edit control shown over a label; the next mouse down copies its text back
        /// (RichTextBox only) and removes it from Controls.
        /// </summary>
        public Control _showedContorl;

        private CommandFactory _commanFactory = new CommandFactory();
        /// <summary>
        /// Created in InitializeValues over the current Report.Layers, and replaced by a new
        /// manager each time that method runs.
        /// </summary>
        private UndoManager _undoManager;
        private IContainer components;
	    private ToolStripMenuItem ToolStripMenuEditScript;
	    private ToolStripSeparator toolStripSeparator1;
	    private ToolStripMenuItem ToolStripMenuCut;
		private ToolStripMenuItem ToolStripMenuCopy;
		private ToolStripMenuItem ToolStripMenuPaste;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem ToolStripMenuGoUp;
		private ToolStripMenuItem ToolStripMenuGoDown;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem ToolStripMenuAddBand;
		private ToolStripMenuItem ToolStripMenuGroupBand;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem ToolStripMenuAlign;
		private ToolStripMenuItem ToolStripMenuAlignInBand;
		private ToolStripMenuItem ToolStripMenuSameSize;
		private ToolStripMenuItem ToolStripMenuSameGap;
		private ToolStripMenuItem ToolStripMenuZOrder;
		private ToolStripMenuItem ToolStripMenuGroup;
		private ToolStripMenuItem ToolStripMenuRectStyle;
        public ContextMenuStrip contextMenuStrip1;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem ToolStripMenuAddCell;
		private ToolStripMenuItem ToolStripMenuAddRight;
		private ToolStripMenuItem ToolStripMenuAddUp;
		private ToolStripMenuItem ToolStripMenuAddDown;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem ToolStripMenuRemoveCell;
		private ToolStripMenuItem ToolStripMenuRemoveCol;
		private ToolStripMenuItem ToolStripMenuRemoveRow;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem ToolStripMenuMergeCell;
		private ToolStripMenuItem ToolStripMenuDivideCell;
		private ToolStripMenuItem ToolStripMenuChangeCell;
		private ToolStripMenuItem ToolStripMenuChangeCellData;
		private ToolStripMenuItem ToolStripMenuDummyHeader;
		private ToolStripMenuItem ToolStripMenuDummyFooterBand;
		private ToolStripMenuItem ToolStripMenuDataHeaderBand;
		private ToolStripMenuItem ToolStripMenuDataFooter;
        private ToolStripMenuItem ToolStripMenuAddLeft;
        private ToolStripMenuItem ToolStripMenuLeft;
        private ToolStripMenuItem ToolStripMenuCenter;
        private ToolStripMenuItem ToolStripMenuRight;
        private ToolStripMenuItem ToolStripMenuTop;
        private ToolStripMenuItem ToolStripMenuMiddle;
        private ToolStripMenuItem ToolStripMenuBottom;
		private ToolStripMenuItem ToolStripMenuLeftInBand;
		private ToolStripMenuItem ToolStripMenuCenterInBand;
		private ToolStripMenuItem ToolStripMenuRightInBand;
		private ToolStripMenuItem ToolStripMenuTopInBand;
		private ToolStripMenuItem ToolStripMenuMiddleInBand;
		private ToolStripMenuItem ToolStripMenuBottomInBand;
		private ToolStripMenuItem ToolStripMenuSameWidth;
		private ToolStripMenuItem ToolStripMenuSameHeight;
		private ToolStripMenuItem ToolStripMenuSameGapWidth;
		private ToolStripMenuItem ToolStripMenuSameGapHeight;
		private ToolStripMenuItem ToolStripMenuFirst;
		private ToolStripMenuItem ToolStripMenuFront;
		private ToolStripMenuItem ToolStripMenuBack;
		private ToolStripMenuItem ToolStripMenuLast;
		private ToolStripMenuItem ToolStripMenuGroupNormal;
		private ToolStripMenuItem ToolStripMenuGroupHor;
		private ToolStripMenuItem ToolStripMenuGroupVer;
		private ToolStripMenuItem ToolStripMenuGroupClear;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem 차트ToolStripMenuItem;
		private ToolStripMenuItem 연결테이블ToolStripMenuItem;
		private ToolStripMenuItem 요약ToolStripMenuItem;
		private ToolStripMenuItem 요약합계ToolStripMenuItem;
		private Label label1;
		public HScrollBar hScrollBar1;
		public VScrollBar vScrollBar1;
		private ToolStripMenuItem 크로스탭마법서ToolStripMenuItem;
		private ToolStripMenuItem 타이틀라벨값라벨ToolStripMenuItem;
		private ToolStripMenuItem 동적테이블로변환ToolStripMenuItem;
		private Panel panel1;
		private Panel panel2;
		private ToolStripMenuItem ToolStripMenuDelete;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem SetRelateTableTSMI;
		private ToolStripMenuItem ReleaseRelateTableTSMI;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem toolStripMenuShowProperty;

        public float maxRightAllComponents = 0;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// InitializeComponent must run first so the scrollbars and menus exist before the report
        /// and its default band are set up.
        /// </summary>
        public uxReport()
        {
        InitializeComponent();
            _report = new Report(3);
            _report._initialing = false;
            _report.Id = Guid.NewGuid().ToString();
            InitializeValues();
        }

        #endregion Constructors 

        #region Properties (13)
		
        public Command NextUndo
        {
            get { return _nextUndo; }
            set { _nextUndo = value; }
        }
        /// <summary>
        /// Never yields null: when the field is null the getter returns a new empty rectangle
        /// without storing it.
        /// </summary>
        public DzRectangle NetRectangle
        {
            get { return _netRectangle ?? new DzRectangle(); }
            set { _netRectangle = value; }
        }

        public DzRectangle NetRectangleBefore
        {
            get { return _netRectangleBefore ?? new DzRectangle(); }
            set { _netRectangleBefore = value; }
        }

        public List<DzRectangle> AssistRectangleList
        {
            get { return _assistRectangleList; }
            set { _assistRectangleList = value; }
        }

        public List<DzRectangle> AssistRectangleBeforeList
        {
            get { return _assistRectangleBeforeList; }
            set { _assistRectangleBeforeList = value; }
        }

        public int SelectedHandleNumber
        {
            get { return _selectedHandleNumber; }
            set { _selectedHandleNumber = value; }
        }

        public bool IsDrawNetRectangle
        {
            get { return _isDrawNetRectangle; }
            set { _isDrawNetRectangle = value; }
        }

        public bool IsAssistLine
        {
            get { return _isAssistLine; }
            set { _isAssistLine = value; }
        }

        public bool IsDrawSizing
        {
            get { return _isDrawSizing; }
            set { _isDrawSizing = value; }
        }

        public bool IsDrawMoving
        {
            get { return _isDrawMoving; }
            set { _isDrawMoving = value; }
        }

        public Report Report
        {
            get { return _report; }
            set { _report = value; }
        }

        public ReportTemplate ReportTemplate
        {
            get { return _reportTemplate; }
            set { _reportTemplate = value; }
        }

        public UndoManager UndoManager
        {
            get { return _undoManager; }
        }

        #endregion Properties 

        #region Events (5)
        public delegate void AddComponentsEvent(object sender, EventArgs e);
        public delegate void SelectObjects(object sender, EventArgs e);
        public delegate void ShowPorpertyWindow(object sender, EventArgs e);

        public event AddComponentsEvent AddComponents;

        public event SelectObjects OnSelectObjects;

        public event ShowPorpertyWindow OnShowPorpertyWindow;

        #endregion Events 

        #region Methods (19) 

		/// <summary>
		/// Binds a label's band to the only data table when the edit control is an empty ListBox.
		/// It walks up the parents to the first BandData. If the data tree has exactly one source
		/// with exactly one table and the user answers Yes, it sets the band's source and table
		/// names and fills the list with that table's field names. A non-empty list, a non-ListBox
		/// control or any other answer leaves everything as it was.
		/// </summary>
		private void SetDataTableIfOnly(ControlLabel label, Control control)
		{
			if (control == null || !(control is ListBox)) return;

            ComponentsObject parent = label;
            ListBox listBox = control as ListBox;
			if (listBox.Items != null && listBox.Items.Count > 0)
			{
				return;
			}

			// The loop tests parent.Parent, so the topmost object, which has no parent, is never
			// itself checked as a BandData.
			while (parent.Parent != null)
			{
				if (parent is BandData)
				{
					// Short-circuit order matters: the Yes/No box appears only when there is
					// exactly one source with one table, and any answer other than Yes leaves the
					// band unbound.
					if (ReportTemplate.DataTree.DZIList.Count != 1 ||
						ReportTemplate.DataTree.DZIList[0].DZITableList.Count != 1 ||
						MessageBox.Show(LocalizationResource.UXREPORT_SETDATATABLE, LocalizationResource.INFOMSG_INFO, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
						break;
					(parent as BandData).DziName = ReportTemplate.DataTree.DZIList[0].Name;
					(parent as BandData).DataTableName = ReportTemplate.DataTree.DZIList[0].DZITableList[0].Name;

                    foreach (var item in ReportTemplate.DataTree.DZIList[0].DZITableList[0].DZIFieldList)
					{
                        (control as ListBox).Items.Add(item.Name);
					}

					// Only the nearest BandData ancestor is considered; the walk ends there
					// whether or not it was bound.
					break;
				}
				parent = parent.Parent;
			}
		}

        /// <summary>
        /// Only RichTextBox editors write back; their Tag is expected to hold the ControlLabel
        /// being edited.
        /// </summary>
        private void SetLabelTextFromBoxText(System.Windows.Forms.Control _showedContorl)
        {
            if (_showedContorl != null && _showedContorl is RichTextBox)
            {
                ControlLabel contorlLabel = _showedContorl.Tag as ControlLabel;
                contorlLabel.Text = _showedContorl.Text;
            }
        }


        /// <summary>
        /// Takes the control by ref so the caller's field, such as _showedContorl, is cleared as
        /// well as the control being removed from Controls.
        /// </summary>
        private void ControlRemove(ref Control control)
        {
            Controls.Remove(control);
            control = null;
	    }

        /// <summary>
        /// Resets undo tracking to the current layers and adds one 100 by 200 BandData named
        /// BandData1 to the active layer. Calling it again adds a further band with the same name.
        /// </summary>
        public void InitializeValues()
        {
            _undoManager = new UndoManager(Report.Layers);
            BandData layer1band1 = new BandData();
            layer1band1.Parent = Report;
            layer1band1.ParentID = Report.Id;

            // Default band size: height 200 and width 100 in report units.
            layer1band1.Size.Height = 200;
            layer1band1.Size.Width = 100;

            layer1band1.Id = Guid.NewGuid().ToString();
            layer1band1.Name = "BandData1";
            _report.Layers.ActiveLayer.Bands.Add(layer1band1);
        }

        /// <summary>
        /// The Graphics arrives already scaled and scrolled from Report_Paint, so NetRectangle is
        /// drawn in report coordinates.
        /// </summary>
        public void DrawNetSelection(Graphics g)
        {
            if (!_isDrawNetRectangle)
                return;
            ControlPaint.DrawFocusRectangle(g, Rectangle.Round(NetRectangle), Color.Black, Color.Transparent);
        }

        /// <summary>
        /// Repaints only the area around the rubber band. The union of the current and previous
        /// rectangles is mapped by Common.GetGlovalRectangleF, shifted by the scroll values,
        /// shifted by twice the grid gap and grown by three gaps on each side. With a 5 by 5 gap, a
        /// union at (100,100,50,20) and no scrolling, it becomes (110,110,50,20) and then
        /// (95,95,80,50).
        /// </summary>
        public void InvalidateNetRectangle()
        {
            Rectangle _unionRect = Rectangle.Round(Common.GetGlovalRectangleF(RectangleF.Union(NetRectangle, NetRectangleBefore)));

            _unionRect.Offset(-hScrollBar1.Value, -vScrollBar1.Value);
            _unionRect.Offset((int)Common.GridGap.Width * 2, (int)Common.GridGap.Height * 2);
            _unionRect.Inflate((int)Common.GridGap.Width * 3, (int)Common.GridGap.Height * 3);

            Invalidate(_unionRect);
        }

        /// <summary>
        /// Builds each old/new union rectangle the same way as InvalidateNetRectangle, with a
        /// one-gap shift and a two-gap inflate, then calls Refresh, which repaints the whole
        /// control at once.
        /// </summary>
        public void InvalidateAssist()
        {
            for (int ix = 0; ix < AssistRectangleList.Count; ix++)
            {
                Rectangle _unionRect = Rectangle.Round(Common.GetGlovalRectangleF(RectangleF.Union(
                    AssistRectangleList[ix],
                    AssistRectangleBeforeList[ix])));

                _unionRect.Offset(-hScrollBar1.Value, -vScrollBar1.Value);
                _unionRect.Offset((int)Common.GridGap.Width, (int)Common.GridGap.Height);
                _unionRect.Inflate((int)Common.GridGap.Width * 2, (int)Common.GridGap.Height * 2);
            }
            Refresh();
        }

        /// <summary>
        /// Snaps the preview line for Shift-drawing, using the angle acos(width / hypotenuse) of
        /// NetRectangle in degrees. Width 30 and height 10 give a hypotenuse near 31.62 and an
        /// angle near 18.4, so _lineEnd takes _lineStart's Y and the line becomes horizontal. From
        /// 45 to 90 degrees it becomes vertical. Angles between 44 and 45, above 90, or NaN from a
        /// zero-size rectangle match neither branch and leave the end point unchanged.
        /// </summary>
        private void SetLineDirection()
        {
            // SetLineType runs right after this in DrawAssistLine and overwrites this value.
            _lineType = ControlLine.ELineType.Slash;
            float _hypotenuse = (float)Math.Sqrt(Math.Pow((double)(NetRectangle.Width), 2) + Math.Pow((double)(NetRectangle.Height), 2));
            float _width = NetRectangle.Width;
            double _cosAngle = Math.Acos(_width / _hypotenuse);
            double _angle = _cosAngle * 180 / Math.PI;

            if (_angle >= 0 && _angle <= 44)                 
            {
                _lineEnd.Y = _lineStart.Y;
            }
            else if (_angle >= 45 && _angle <= 90)                 
            {
                _lineEnd.X = _lineStart.X;
            }
        }

        /// <summary>
        /// Classifies the preview line from its two points. Equal Y is tested first, so a
        /// zero-length line counts as Horizontal. With screen Y growing downward, a line rising to
        /// the right or falling to the left is Slash: start (0,10) to end (20,0) gives Slash, and
        /// start (0,0) to end (20,10) gives BackSlash.
        /// </summary>
        private void SetLineType()
        {
            if (_lineEnd.Y == _lineStart.Y)
                _lineType = ControlLine.ELineType.Horizontal;
            else if (_lineEnd.X == _lineStart.X)
                _lineType = ControlLine.ELineType.Vertical;
            else
            {
                if (_lineStart.X < _lineEnd.X)
                {
                    if (_lineStart.Y > _lineEnd.Y)
                        _lineType = ControlLine.ELineType.Slash;
                    else
                        _lineType = ControlLine.ELineType.BackSlash;
                }
                else
                {
                    if (_lineStart.Y < _lineEnd.Y)
                        _lineType = ControlLine.ELineType.Slash;
                    else
                        _lineType = ControlLine.ELineType.BackSlash;
                }
            }
        }

        private void Report_Paint(object sender, PaintEventArgs e)
        {
            using (Matrix matrix = new Matrix())
            {
                // Scaling is set first; TranslateTransform then prepends by default, so points are
                // shifted by the scroll values in unscaled report units before being scaled.
                matrix.Scale(Report.Scale, Report.Scale, MatrixOrder.Append);
                e.Graphics.Transform = matrix;
                e.Graphics.TranslateTransform(hScrollBar1.Visible ? -hScrollBar1.Value : 0, vScrollBar1.Visible ? -vScrollBar1.Value : 0);
                // Paper is filled at the origin with Report.PaperSize, so everything outside it
                // keeps the control's background.
                e.Graphics.FillRectangle(Brushes.White, new RectangleF(0.0f, 0.0f, Report.PaperSize.Width, Report.PaperSize.Height));        // 흰색의 종이가 그려진다. 

                DrawReportMargin(e.Graphics);
                Report.Draw(e);

                // Trackers are drawn after the report content so selection handles stay on top.
                foreach (ComponentsObject item in ReportTemplate.SelectedObjectList)
                {
                    // Each tracker draws in its object's local coordinates. The translate and its
                    // reverse must stay paired, or later trackers and the overlays drift.
                    e.Graphics.TranslateTransform(item.AbsoluteOffset.X, item.AbsoluteOffset.Y);
                    item.Tracker(e.Graphics);
                    e.Graphics.TranslateTransform(-item.AbsoluteOffset.X, -item.AbsoluteOffset.Y);
                }

                // Overlays come last so the rubber band, sizing/moving feedback and line preview
                // draw above everything else.
                DrawNetSelection(e.Graphics);
                DrawSizingAndMoving(e.Graphics);
                DrawAssistLine(e.Graphics);

                e.Graphics.TranslateTransform(hScrollBar1.Visible ? hScrollBar1.Value : 0, vScrollBar1.Visible ? vScrollBar1.Value : 0);
            }      
        }

        /// <summary>
        /// Previews a line or arrow being drawn, but only while the rubber band is active and the
        /// active tool type is ControlLine or ControlArrow. The test is ModifierKeys == Keys.Shift,
        /// so Shift with any other modifier draws unsnapped.
        /// </summary>
        public void DrawAssistLine(System.Drawing.Graphics graphics)
        {
            if (_isDrawNetRectangle)
            {
                if (Common.ActiveType == typeof(ControlLine) || Common.ActiveType == typeof(ControlArrow))
                {
                    if (ModifierKeys == Keys.Shift)
                    {
                        SetLineDirection();
                        SetLineType();
                        graphics.DrawLine(Pens.Black, _lineStart, _lineEnd);
                    }
                    else
                    {
                        SetLineType();
                        graphics.DrawLine(Pens.Black, _lineStart, _lineEnd);
                    }
                }
            }
        }

        private void Report_MouseDown(object sender, MouseEventArgs e)
        {
            // Stored before anything else so the related-table placement and the tool both see
            // this click in report coordinates.
            _lastPoint = (DzPoint)(BackTrackMouse(e.Location));

            // Completes a related-table link. The selected table gets the new table's id plus the
            // new table's links it lacks. The new table gets the selected table's id plus that
            // table's links other than its own id. Then the selection is cleared and the new table
            // is placed.
            if (_isMakingRelateTable)
            {
                // 연결한다.
                (ReportTemplate.SelectedObjectList[0] as ControlTable).RelateTableList.Add(_relateTable.Id);
                foreach (var item in _relateTable.RelateTableList)
                {
                    if (item.Equals(ReportTemplate.SelectedObjectList[0]))
                        continue;

                    if (!(ReportTemplate.SelectedObjectList[0] as ControlTable).RelateTableList.Contains(item))
                    {
                        (ReportTemplate.SelectedObjectList[0] as ControlTable).RelateTableList.Add(item);
                    }
                }
                // Reverse direction of the link, so each table lists the other and the group they
                // now share.
                _relateTable.RelateTableList.Add(ReportTemplate.SelectedObjectList[0].Id);
                foreach (var item in (ReportTemplate.SelectedObjectList[0] as ControlTable).RelateTableList)
                {
                    if (item.Equals(_relateTable.Id))
                        continue;

                    if (!_relateTable.RelateTableList.Contains(item))
                    {
                        _relateTable.RelateTableList.Add(item);
                    }
                }
                // 포커스를 풀고
                UnselectAll();
                // 만든다.
                BandList bands = Report.Layers.ActiveLayer.Bands;
                // Top-level bands are tested first; a band's nested bands are searched only when
                // the point is not inside the band itself.
                foreach (BandObject band in bands)
                {
                    if (band.HitTest(_lastPoint) == IncludeLocation.Include)
                    {
                        band.ControlList.Add(_relateTable);
                        // Y becomes relative to the band: a click at Y 350 in a band with
                        // Rectangle.Y 100 and AbsoluteOffset.Y 50 gives 200. X keeps the table's
                        // existing value.
                        _relateTable.Rectangle.Y = _lastPoint.Y - (band.Rectangle.Y + band.AbsoluteOffset.Y);
                        _relateTable.Parent = band;
                        _relateTable.ParentID = band.Id;
                        _relateTable.Selected = true;
                        ReportTemplate.SelectedObjectList.Add(_relateTable);
                        break;
                    }
                    else
                    {
                        foreach (BandObject childBand in band.GetChildComponent<BandObject>(true))
                        {
                            if (childBand.HitTest(_lastPoint) == IncludeLocation.Include)
                            {
                                childBand.ControlList.Add(_relateTable);
                                _relateTable.Rectangle.Y = _lastPoint.Y - (childBand.Rectangle.Y + childBand.AbsoluteOffset.Y);
                                _relateTable.Parent = childBand;
                                _relateTable.ParentID = childBand.Id;
                                _relateTable.Selected = true;
                                ReportTemplate.SelectedObjectList.Add(_relateTable);
                                break;
                            }
                        }
                    }
                }
                // Placement mode ends after a single click, whether or not a band was hit.
                _isMakingRelateTable = false;
                _relateTable = null;

                Common.IsReDrawTreeNode = true;

                Common.UxReport.AddCommandExcute();
            }

            // Only left and right buttons reach the active tool; other buttons skip it but still
            // commit and remove the edit box below.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                Common._tools[Common.DrawType[Common.ActiveType]].OnMouseDown(this, e);
            }

            // Runs after the tool handler, so the edit box's text is written back to its label and
            // the box removed on every mouse down.
            SetLabelTextFromBoxText(_showedContorl);
            ControlRemove(ref _showedContorl);
        }

        private void Report_MouseMove(object sender, MouseEventArgs e)
        {
            PointF _point = BackTrackMouse(e.Location);

            // While placing a related table, NetRectangle follows the cursor's Y and the whole
            // control repaints on each move.
            if (_isMakingRelateTable)
            {
                NetRectangle.Y = _point.Y;
                this.IsDrawNetRectangle = true;
                this.Refresh();
            }

            Common._tools[Common.DrawType[Common.ActiveType]].OnMouseMove(this, e);
            // Updated after the tool's handler, so during that handler _lastPoint still holds the
            // previous position.
            _lastPoint = (DzPoint)(BackTrackMouse(e.Location));
        }

        private void Report_MouseUp(object sender, MouseEventArgs e)
        {
            IsDrawMoving = false;
            IsDrawSizing = false;
            // An empty rectangle releases any cursor confinement set during a drag.
            Cursor.Clip = Rectangle.Empty;
            Common._tools[Common.DrawType[Common.ActiveType]].OnMouseUp(this, e);

            SelectEvent();
        }

        #region 컨텍스트 메뉴
        /// <summary>
        /// Shows only the context menu items whose Tag shares a flag bit with the last selected
        /// object's ContextMenuType; untagged items are always hidden. For a type of 6 (binary
        /// 110), a tag of 2 shows the item and a tag of 8 hides it. The selection list is expected
        /// to be non-empty.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            ComponentsObject componentObject = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];

            foreach (ToolStripItem _item in (sender as ContextMenuStrip).Items)
            {
                if (_item.Tag == null)
                {
                    _item.Visible = false;
                }
                else if (((int)componentObject.ContextMenuType & (int)(ContextMenuTypes)_item.Tag) > 0)
                {
                    _item.Visible = true;
                }
                else
                {
                    _item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same flag rule as the main context menu, applied to the Add Band submenu's items.
        /// </summary>
        private void ToolStripMenuAddBand_DropDownOpening(object sender, EventArgs e)
        {
            ComponentsObject componentObject = ReportTemplate.SelectedObjectList[ReportTemplate.SelectedObjectList.Count - 1];

            foreach (ToolStripItem _item in (sender as ToolStripMenuItem).DropDownItems)
            {
                if (_item.Tag == null)
                {
                    _item.Visible = false;
                }
                else if (((int)componentObject.ContextMenuType & (int)(ContextMenuTypes)_item.Tag) > 0)
                {
                    _item.Visible = true;
                }
                else
                {
                    _item.Visible = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Searches every ControlLabel in Common.UxReport's report, nested ones included, at the
        /// sender's _lastPoint; the first label whose hit test is Inside gets an edit box.
        /// </summary>
        private void uxReport_DoubleClick(object sender, EventArgs e) 
        { 
            foreach(ControlLabel item in Common.UxReport.Report.GetChildComponent<ControlLabel>(true)) 
            { 
                float x = ( sender as uxReport)._lastPoint.X; 
                float y = ( sender as uxReport)._lastPoint.Y; 
                if( item.HitTest(new PointF(x,y)) == HitStatus.Inside )
                { 
                    ShowControlBoxFromLabel(item);
                    break; 
                } 
            } 
        } 

        /// <summary>
        /// Box타입일 경우 입력을 위한 텍스트박스 띄우기
        /// </summary>
        public void  ShowControlBoxFromLabel(ControlLabel contorlLabel)
        {
           float scale = Report.Scale;
           // The label builds its own editor sized for the current zoom scale.
           Control control = contorlLabel.GetBoxControl(ReportTemplate, scale); 
           // Runs before the control is added, so an empty ListBox may already be filled with
           // field names when it first appears.
           SetDataTableIfOnly(contorlLabel, control);
           Controls.Add(control);
           // Kept so the next mouse down can copy its text back and remove it.
           _showedContorl = control;
           control.Focus();
        }

        private void uxReport_ControlRemoved(object sender, ControlEventArgs e)
        { 
           // Removing any child control, including the edit box on mouse down, makes
           // Common.UxReport raise its selection handling.
           Common.UxReport.SelectEvent();
        }

        #endregion
        #region Fields (12) 

        /// <summary>
        /// Line preview state read by DrawAssistLine; SetLineDirection overwrites _lineEnd in place
        /// when snapping.
        /// </summary>
        public ControlLine.ELineType _lineType;
        public PointF _lineStart;
        public PointF _lineEnd;

        private int _pasteCount = 0;

        #endregion Fields 
    }
}

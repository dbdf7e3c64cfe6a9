using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportViewer.Viewer
{
	/// <summary>
	/// 뷰어의 페이지 화면입니다. 페이지마다 나눠 담긴 구성요소(CompenontsListPerPage)를 (Rows + 1) x (Cols + 1) 격자로
	/// StartPageNumber부터 그리고, 화면 배율(Zoom)과 구성요소 배율(ComponentScale)을 적용합니다.
	/// 페이지 하나는 ReportComponentsSize 폭, ReportSize 높이에 여백 20을 더한 칸을 차지합니다.
	/// </summary>
	public class uxPage : UserControl
	{
		public delegate void AddImageEventHandler(int pageIndex, RectangleF rec);
		public delegate void DeleteImageEventHandler(int pageIndex, ControlLabel label);
		public delegate void SetZOrderImageEventHandler(int pageIndex, ControlLabel label, bool isBack);
		public delegate void GetImagePathEventHandler(int pageindex, bool isBandForGound, string Id, string Path);
		public delegate void RefreshViewerEventHandler();
		public delegate void FontSizeChangeEventHandler();

		public event AddImageEventHandler AddImageEvent;
		public event DeleteImageEventHandler DelImageEvent;
		public event SetZOrderImageEventHandler SetZOrderImageEvent;
		public event GetImagePathEventHandler GetImagePathEvent;
		public event RefreshViewerEventHandler RefreshViewer;
		public event FontSizeChangeEventHandler fontSizeChange;

		public HScrollBar hScrollBar1;
		public VScrollBar vScrollBar1;
		private ContextMenuStrip _imageMenu;

		/// <summary>페이지마다 그릴 구성요소입니다 (0부터 = 1페이지).</summary>
		public List<List<ComponentsObject>> CompenontsListPerPage = new List<List<ComponentsObject>>();
		/// <summary>페이지마다 구성요소가 차지하는 영역(Left, Top, Right, Bottom)입니다.</summary>
		public List<RectangleF> RectangleListPerPage = new List<RectangleF>();
		/// <summary>페이지마다 보고서 여백입니다.</summary>
		public List<PointF> MarginListPerPage = new List<PointF>();
		public List<ComponentsObject> SelectedObjectList = new List<ComponentsObject>();

		/// <summary>사용자가 준 여백 (X 왼쪽, Y 위, Width 오른쪽, Height 아래)입니다.</summary>
		public RectangleF custommargin;
		public int customwidth;
		public float customSclae = 1f;
		public bool preparing;

		private Size _reportSize = new Size(794, 1123);
		private Size _reportComponentsSize = new Size(794, 1123);
		private float _componentScale = 1f;
		private float _zoom = 1f;
		private PointF _reportLocation = new PointF(5, 5);
		private int _rows;
		private int _cols;

		public uxPage()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.FromArgb(171, 171, 171);
			hScrollBar1 = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
			vScrollBar1 = new VScrollBar { Dock = DockStyle.Right, Visible = false };
			hScrollBar1.ValueChanged += (s, e) => Invalidate();
			vScrollBar1.ValueChanged += (s, e) => Invalidate();
			Controls.Add(vScrollBar1);
			Controls.Add(hScrollBar1);

			_imageMenu = new ContextMenuStrip();
			_imageMenu.Items.Add("Add image", null, (s, e) => OnAddImage());
			_imageMenu.Items.Add("Delete image", null, (s, e) => OnSelectedImage((page, label) => DelImageEvent?.Invoke(page, label)));
			_imageMenu.Items.Add("Bring to front", null, (s, e) => OnSelectedImage((page, label) => SetZOrderImageEvent?.Invoke(page, label, false)));
			_imageMenu.Items.Add("Send to back", null, (s, e) => OnSelectedImage((page, label) => SetZOrderImageEvent?.Invoke(page, label, true)));
			_imageMenu.Items.Add("Font size", null, (s, e) => fontSizeChange?.Invoke());
		}

		public Size ReportSize
		{
			get { return _reportSize; }
			set { _reportSize = value; Relayout(); }
		}

		public Size ReportComponentsSize
		{
			get { return _reportComponentsSize.IsEmpty ? _reportSize : _reportComponentsSize; }
			set { _reportComponentsSize = value; Relayout(); }
		}

		public float ComponentScale
		{
			get { return _componentScale; }
			set { _componentScale = value; Invalidate(); }
		}

		/// <summary>화면 배율입니다. 1이면 100%입니다.</summary>
		public float Zoom
		{
			get { return _zoom; }
			set { _zoom = value; UpdateScrollBars(); Invalidate(); }
		}

		public PointF ReportLocation
		{
			get { return _reportLocation; }
			set { _reportLocation = value; Relayout(); }
		}

		/// <summary>격자의 행 수 - 1입니다.</summary>
		public int Rows { get { return _rows; } set { _rows = Math.Max(0, value); UpdateScrollBars(); Invalidate(); } }

		/// <summary>격자의 열 수 - 1입니다.</summary>
		public int Cols { get { return _cols; } set { _cols = Math.Max(0, value); UpdateScrollBars(); Invalidate(); } }

		/// <summary>격자 첫 칸의 페이지 번호(1부터)입니다.</summary>
		public int StartPageNumber { get; private set; } = 1;

		/// <summary>현재 페이지 번호(1부터)입니다.</summary>
		public int PageNumber { get; private set; } = 1;

		public bool VerticalCenter { get; set; }
		public bool HorizontalCenter { get; set; }
		public bool UseFixedMargin { get; set; }
		public bool IsFitWidth { get; set; }
		public bool IsEdit { get; set; }
		public bool IsEditFirstToEnd { get; set; }
		public bool IsShowAllLabelTextBox { get; set; }
		public bool IsDrawEdge { get; set; }
		public bool IsAddViewerImage { get; set; }
		public bool DisableFeedBack { get; set; }

		/// <summary>격자를 바꿉니다. X는 열 수 - 1, Y는 행 수 - 1입니다.</summary>
		public void SetGrid(Point grid)
		{
			_cols = Math.Max(0, grid.X);
			_rows = Math.Max(0, grid.Y);
			UpdateScrollBars();
			Invalidate();
		}

		public void SetPage(int startpagenumber, int pagenumber)
		{
			StartPageNumber = Math.Max(1, startpagenumber);
			PageNumber = pagenumber;
			UnselectAll();
			Invalidate();
		}

		public void RefreshUxReport()
		{
			UpdateScrollBars();
			Invalidate();
		}

		/// <summary>현재 페이지의 구성요소 목록을 쓸 수 있는지 봅니다.</summary>
		public bool CheckComponentListPossible()
		{
			return PageNumber >= 1 && PageNumber <= CompenontsListPerPage.Count && !preparing;
		}

		public void UnselectAll()
		{
			foreach (ComponentsObject o in SelectedObjectList)
			{
				o.Selected = false;
			}
			SelectedObjectList.Clear();
		}

		/// <summary>현재 페이지 이미지 구성요소의 Id와 경로를 모두 GetImagePathEvent로 알립니다.</summary>
		public void ShowExportImageLabel()
		{
			if (!CheckComponentListPossible())
				return;
			foreach (ComponentsObject o in CompenontsListPerPage[PageNumber - 1])
			{
				ControlLabel label = o as ControlLabel;
				if (label != null && label.InnerImage != null)
				{
					GetImagePathEvent?.Invoke(PageNumber, false, label.Id, label.Text);
				}
			}
		}

		private SizeF CellSize
		{
			get { return new SizeF((ReportComponentsSize.Width + 20f) * _zoom, (ReportSize.Height + 20f) * _zoom); }
		}

		/// <summary>
		/// 스크롤 막대를 맞추고 다시 그립니다. 뷰어의 작업 스레드(PreDraw)가 보고서 크기와 위치를 바꾸면
		/// UI 스레드로 넘깁니다: 컨트롤과 그리기는 UI 스레드에서만 합니다.
		/// </summary>
		private void Relayout()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(Relayout));
				return;
			}
			UpdateScrollBars();
			Invalidate();
		}

		private void UpdateScrollBars()
		{
			if (hScrollBar1 == null)
				return;
			SizeF cell = CellSize;
			int contentW = (int)(_reportLocation.X + cell.Width * (_cols + 1));
			int contentH = (int)(_reportLocation.Y + cell.Height * (_rows + 1));
			SetBar(hScrollBar1, contentW, ClientSize.Width);
			SetBar(vScrollBar1, contentH, ClientSize.Height);
		}

		private static void SetBar(ScrollBar bar, int content, int view)
		{
			bool need = content > view && view > 0;
			bar.Visible = need;
			if (!need)
			{
				bar.Value = 0;
				return;
			}
			bar.Minimum = 0;
			bar.LargeChange = Math.Max(1, view);
			bar.SmallChange = 20;
			bar.Maximum = content;
			if (bar.Value > content - view)
				bar.Value = Math.Max(0, content - view);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		/// <summary>화면 좌표가 가리키는 격자 칸의 페이지 번호와 그 페이지 안의 보고서 좌표입니다. 없으면 0입니다.</summary>
		private int HitPage(Point p, out PointF inReport)
		{
			SizeF cell = CellSize;
			float x = p.X - _reportLocation.X + (hScrollBar1.Visible ? hScrollBar1.Value : 0);
			float y = p.Y - _reportLocation.Y + (vScrollBar1.Visible ? vScrollBar1.Value : 0);
			inReport = PointF.Empty;
			if (x < 0 || y < 0)
				return 0;
			int col = (int)(x / cell.Width);
			int row = (int)(y / cell.Height);
			if (col > _cols || row > _rows)
				return 0;
			int page = StartPageNumber + row * (_cols + 1) + col;
			if (page > CompenontsListPerPage.Count)
				return 0;
			float scale = _zoom * _componentScale;
			inReport = new PointF((x - col * cell.Width) / scale, (y - row * cell.Height) / scale);
			return page;
		}

		private PointF _lastHit;
		private int _lastHitPage;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			PointF pt;
			int page = HitPage(e.Location, out pt);
			_lastHit = pt;
			_lastHitPage = page;
			if (page > 0 && IsEdit)
			{
				UnselectAll();
				ComponentsObject hit = null;
				foreach (ComponentsObject o in CompenontsListPerPage[page - 1])
				{
					RectangleF r = new RectangleF(o.AbsoluteInViewerOffset.X, o.AbsoluteInViewerOffset.Y, o.Size.Width, o.Size.Height);
					if (o is ControlLabel && r.Contains(pt))
						hit = o;
				}
				if (hit != null)
				{
					hit.Selected = true;
					SelectedObjectList.Add(hit);
				}
				Invalidate();
				if (e.Button == MouseButtons.Right && IsAddViewerImage)
					_imageMenu.Show(this, e.Location);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (IsEdit && SelectedObjectList.Count > 0)
				RefreshViewer?.Invoke();
		}

		private void OnAddImage()
		{
			if (_lastHitPage > 0)
				AddImageEvent?.Invoke(_lastHitPage, new RectangleF(_lastHit, new SizeF(100f, 100f)));
		}

		private void OnSelectedImage(Action<int, ControlLabel> raise)
		{
			if (_lastHitPage > 0 && SelectedObjectList.Count > 0 && SelectedObjectList[0] is ControlLabel)
				raise(_lastHitPage, (ControlLabel)SelectedObjectList[0]);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (preparing)
				return;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			SizeF cell = CellSize;
			float offX = _reportLocation.X - (hScrollBar1.Visible ? hScrollBar1.Value : 0);
			float offY = _reportLocation.Y - (vScrollBar1.Visible ? vScrollBar1.Value : 0);
			for (int row = 0; row <= _rows; row++)
			{
				for (int col = 0; col <= _cols; col++)
				{
					int page = StartPageNumber + row * (_cols + 1) + col;
					if (page < 1 || page > CompenontsListPerPage.Count)
						continue;
					float x = offX + col * cell.Width;
					float y = offY + row * cell.Height;
					RectangleF paper = new RectangleF(x, y, ReportSize.Width * _zoom, ReportSize.Height * _zoom);
					g.FillRectangle(Brushes.DimGray, paper.X + 3, paper.Y + 3, paper.Width, paper.Height);
					g.FillRectangle(Brushes.White, paper);
					if (IsDrawEdge || page == PageNumber && (_rows > 0 || _cols > 0))
						g.DrawRectangle(page == PageNumber ? Pens.RoyalBlue : Pens.Black, paper.X, paper.Y, paper.Width, paper.Height);
					DrawPage(g, page - 1, paper);
				}
			}
		}

		/// <summary>한 페이지의 구성요소를 인쇄(drawpage)와 같은 순서와 배율로 그립니다.</summary>
		private void DrawPage(Graphics g, int index, RectangleF paper)
		{
			GraphicsState state = g.Save();
			g.SetClip(paper);
			g.TranslateTransform(paper.X, paper.Y);
			g.ScaleTransform(_zoom, _zoom);
			float hardMarginX = UseFixedMargin && index < MarginListPerPage.Count ? MarginListPerPage[index].X : 0f;
			float hardMarginY = UseFixedMargin && index < MarginListPerPage.Count ? MarginListPerPage[index].Y : 0f;
			if (UseFixedMargin)
				g.TranslateTransform(hardMarginX, hardMarginY);
			g.TranslateTransform(HorizontalCenter ? (ReportSize.Width - ReportSize.Width * _componentScale) / 2f : 0f,
				VerticalCenter ? (ReportSize.Height - ReportSize.Height * _componentScale) / 2f : 0f);
			g.ScaleTransform(_componentScale, _componentScale);
			List<ComponentsObject> delay = new List<ComponentsObject>();
			// A copy: the first page is shown while the viewer's worker may still add to it.
			foreach (ComponentsObject component in CompenontsListPerPage[index].ToArray())
			{
				if (component.Name == "Annexmark")
				{
					delay.Add(component);
					continue;
				}
				DrawComponent(g, component, hardMarginX, hardMarginY);
			}
			foreach (ComponentsObject component in delay)
			{
				DrawComponent(g, component, hardMarginX, hardMarginY);
			}
			g.Restore(state);
		}

		private static void DrawComponent(Graphics g, ComponentsObject component, float hardMarginX, float hardMarginY)
		{
			component.DrawingSources = EDrawingSources.Viewer;
			g.TranslateTransform(component.AbsoluteInViewerOffset.X - hardMarginX, component.AbsoluteInViewerOffset.Y - hardMarginY);
			component._isViewerDraw = true;
			try
			{
				component.Draw(new PaintEventArgs(g, Rectangle.Empty));
			}
			finally
			{
				g.TranslateTransform(-component.AbsoluteInViewerOffset.X + hardMarginX, -component.AbsoluteInViewerOffset.Y + hardMarginY);
			}
			if (component.Selected)
			{
				g.DrawRectangle(Pens.Red, component.AbsoluteInViewerOffset.X - hardMarginX, component.AbsoluteInViewerOffset.Y - hardMarginY,
					component.Size.Width, component.Size.Height);
			}
		}
	}
}

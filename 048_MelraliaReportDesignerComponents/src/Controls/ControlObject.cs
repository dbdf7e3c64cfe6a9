/*
 * Abstract base for report controls placed inside a parent such as a band. It adds cut/paste,
 * z-order, align, size, gap and group menu capabilities, eight resize handles, hit-testing,
 * grid-snapped resizing and matching cursors, plus a helper for drawing lines into a PDF. Resizing
 * keeps the moved left and top edges at or right of and below the parent's origin, and lets a band
 * parent grow when the bottom edge reaches it. Property setters announce a real change through
 * OnlavelPropertyChangeBefore/After, except while _initialing is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls
{
	public abstract class ControlObject : ComponentsObject	
	{
		#region ExportFileInfo
		private HtmlTag _htmlTag = new HtmlTag();
		#endregion ExportFileInfo 

		#region field
		private bool _complexControl = false;
		#endregion field

		#region Constructor
		/// <summary>
		/// ControlObject 기본 생성자
		/// </summary>
		public ControlObject()
		{
			// |= adds these capabilities to whatever the base constructor already set.
			ContextMenuType |= ContextMenuTypes.CanCutPaste | ContextMenuTypes.CanEditZorder |
			ContextMenuTypes.CanAlign | ContextMenuTypes.CanAlignInBand | ContextMenuTypes.CanSameSize |
			ContextMenuTypes.CanSameGap | ContextMenuTypes.CanGroup;
		}
		#endregion Constructor

		#region Public Property

		[XmlIgnore]
		[Browsable(false)]
		public bool IsComplexControl
		{
			get { return _complexControl; }
			set
			{
				// Notifications fire only for a real change, and only outside initialization.
				if (this._complexControl != value)
				{
					if (!_initialing)
					{
						OnlavelPropertyChangeBefore();
					}
					this._complexControl = value;
					if (!_initialing)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		#region ExportFileInfo
		[XmlIgnore]
		public HtmlTag HtmlTag
		{
			get { return _htmlTag; }
			set { _htmlTag = value; }
		}
		#endregion ExportFileInfo

		[XmlIgnore]
		public override DzPoint AbsoluteOffset
		{
			get
			{
				// Recomputed from the parent on every read, so a value stored by the setter lasts
				// only until the next get. For example, parent offset (10,20) and parent location
				// (5,40) give (15,60).
				_absoluteOffset.X = Parent.AbsoluteOffset.X + this.Parent.Location.X;
				_absoluteOffset.Y = Parent.AbsoluteOffset.Y + this.Parent.Location.Y;

				return _absoluteOffset;
			}

			set
			{
				if (this._absoluteOffset != value)
				{
					if (!_initialing)
					{
						OnlavelPropertyChangeBefore();
					}
					this._absoluteOffset = value;
					if (!_initialing)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		#endregion Public Property

		#region Public Method

		public override int HitTest(PointF point)
		{
			PointF pt = GetAbsolutePoint(point);

			// Handles are tested before the body, so a click on a handle of a selected, unlocked
			// control returns its number (1 to 8). A click elsewhere inside returns 0, and outside
			// returns -1.
			if (Selected && !this.Lock)
			{
				for (int i = 1; i <= this.HandleCount; i++)
				{
					if (this.GetHandleRectangle(i).Contains(pt))
					{
						return i;
					}
				}
			}

			if (this.PointInObject(pt))
			{
				return 0;
			}

			return -1;
		}
		/// <summary>
		/// 드래그 할 수 있는 사이즈 넓이
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public RectangleF GetClipRectangleSize(PointF point)
		{
			// 마우스, 키보드에 의한 리사이즈 연산
			PointF pt = GetAbsolutePoint(point);

			// The resize area is the parent's size, placed at this control's absolute offset.
			return new RectangleF(AbsoluteOffset.X, AbsoluteOffset.Y, Parent.Size.Width, Parent.Size.Height);
		}
		/// <summary>
		/// 드래그 할 수 있는 이동 넓이
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public RectangleF GetClipRectangleMove(PointF point)
		{
			// 마우스, 키보드에 의한 이동 연산
			PointF pt = GetAbsolutePoint(point);
			// The area is shrunk by the control's size and shifted by where the point sits inside
			// the control. Clipping the mouse to it keeps the whole control within the parent; a
			// 200-wide parent and a 50-wide control leave a 150-wide range.
			return new RectangleF(AbsoluteOffset.X + (pt.X - this.Rectangle.X),
				AbsoluteOffset.Y + (pt.Y - this.Rectangle.Y),
				Parent.Size.Width - this.Rectangle.Width,
				Parent.Size.Height - this.Rectangle.Height);
		}

		public override PointF GetHandle(int handleNumber)
		{
			float xCenter = this._rectangle.X + this._rectangle.Width / 2f;
			float yCenter = this._rectangle.Y + this._rectangle.Height / 2f;

			float x, y;
			x = this._rectangle.X;
			y = this._rectangle.Y;

			// Handles run clockwise from the top-left: 1 top-left, 2 top-middle, 3 top-right, 4
			// right-middle, 5 bottom-right, 6 bottom-middle, 7 bottom-left, 8 left-middle. Any
			// other number falls back to the top-left.
			switch (handleNumber)
			{
				case 1:
					{
						x = this._rectangle.X;
						y = this._rectangle.Y;
						break;
					}
				case 2:
					{
						x = xCenter;
						y = this._rectangle.Y;
						break;
					}
				case 3:
					{
						x = this._rectangle.Right;
						y = this._rectangle.Y;
						break;
					}
				case 4:
					{
						x = this._rectangle.Right;
						y = yCenter;
						break;
					}
				case 5:
					{
						x = this._rectangle.Right;
						y = this._rectangle.Bottom;
						break;
					}
				case 6:
					{
						x = xCenter;
						y = this._rectangle.Bottom;
						break;
					}
				case 7:
					{
						x = this._rectangle.X;
						y = this._rectangle.Bottom;
						break;
					}
				case 8:
					{
						x = this._rectangle.X;
						y = yCenter;
						break;
					}
			}
			return new PointF(x, y);
		}

		[Browsable(false)]
		public override int HandleCount
		{
			get
			{
				return 8;
			}
		}

		public override bool IntersectsWith(RectangleF rectangle)
		{
			// The incoming rectangle is converted into this control's coordinate space before the
			// overlap test.
			RectangleF intersectRectangle = GetAbsoluteRectangleF(rectangle);

			return Rectangle.IntersectsWith(intersectRectangle);
		}

		// 마우스에 의한 컨트롤 리사이징 연산.
		public override DzRectangle MoveHandleTo(float deltax, float deltay, int handleNumber, bool isIgnoreSnap)
		{
			// A locked control reports its current rectangle and does not change.
			if (Lock)
				return Rectangle;

			// 원본 컨트롤 사이즈
			DzRectangle destRectangle = base.MoveHandleTo(deltax, deltay, handleNumber, isIgnoreSnap);

			// 작업할 공간
			float newX = destRectangle.X;
			float newRight = destRectangle.Right;
			float newY = destRectangle.Y;
			float newBottom = destRectangle.Bottom;

			switch (handleNumber)
			{
				case 1:
					// Only the edges the handle moves are snapped. Each is snapped in page
					// coordinates (offset added, snapped, offset removed), so the grid lines up
					// with the page, not the parent. With offset X 15 and X 22, the snap sees 37;
					// if that becomes 40, newX is 25.
					newX = Components.Environment.Common.getGridSnapWidth(destRectangle.X + AbsoluteOffset.X, isIgnoreSnap) - AbsoluteOffset.X;
					newY = Components.Environment.Common.getGridSnapHeight(destRectangle.Y + AbsoluteOffset.Y, isIgnoreSnap) - AbsoluteOffset.Y;
					break;
				case 2:
					newY = Components.Environment.Common.getGridSnapHeight(destRectangle.Y + AbsoluteOffset.Y, isIgnoreSnap) - AbsoluteOffset.Y;
					break;
				case 3:
					newRight = Components.Environment.Common.getGridSnapWidth(destRectangle.Right + AbsoluteOffset.X, isIgnoreSnap) - AbsoluteOffset.X;
					newY = Components.Environment.Common.getGridSnapHeight(destRectangle.Y + AbsoluteOffset.Y, isIgnoreSnap) - AbsoluteOffset.Y;
					break;
				case 4:
					newRight = Components.Environment.Common.getGridSnapWidth(destRectangle.Right + AbsoluteOffset.X, isIgnoreSnap) - AbsoluteOffset.X;
					break;
				case 5:
					newRight = Components.Environment.Common.getGridSnapWidth(destRectangle.Right + AbsoluteOffset.X, isIgnoreSnap) - AbsoluteOffset.X;
					newBottom = Components.Environment.Common.getGridSnapHeight(destRectangle.Bottom + AbsoluteOffset.Y, isIgnoreSnap) - AbsoluteOffset.Y;
					break;
				case 6:
					newBottom = Components.Environment.Common.getGridSnapHeight(destRectangle.Bottom + AbsoluteOffset.Y, isIgnoreSnap) - AbsoluteOffset.Y;
					break;
				case 7:
					newX = Components.Environment.Common.getGridSnapWidth(destRectangle.X + AbsoluteOffset.X, isIgnoreSnap) - AbsoluteOffset.X;
					newBottom = Components.Environment.Common.getGridSnapHeight(destRectangle.Bottom + AbsoluteOffset.Y, isIgnoreSnap) - AbsoluteOffset.Y;
					break;
				case 8:
					newX = Components.Environment.Common.getGridSnapWidth(destRectangle.X + AbsoluteOffset.X, isIgnoreSnap) - AbsoluteOffset.X;
					break;
			}

			// Min 값 정리
			switch (handleNumber)
			{
				// Left and top edges are held at the parent's origin (0) only for the handles that
				// move them.
				case 1:
					newX = newX < 0 ? 0 : newX;
					newY = newY < 0 ? 0 : newY;
					break;
				case 7:
				case 8:
					newX = newX < 0 ? 0 : newX;
					break;

				case 2:
				case 3:
					newY = newY < 0 ? 0 : newY;
					break;
			}

			switch (handleNumber)
			{
				case 6:
				case 7:
					// For the bottom handles, a bottom at or past the parent's height first pushes
					// a band parent's own bottom down by the overflow through its handle 6. The
					// bottom then takes the parent's height; other parents simply cap it. The
					// right edge is not capped.
					if (Parent.Rectangle.Height <= newBottom)
					{
						// 하단 컨트롤 밀어내기
						if (Parent is Bands.BandObject)
						{
							Parent.MoveHandleTo(0, newBottom - Parent.Rectangle.Height, 6, isIgnoreSnap);
							newBottom = Parent.Rectangle.Bottom - Parent.Rectangle.Top;
						}
						else
						{
							newBottom = Parent.Rectangle.Bottom - Parent.Rectangle.Top;
						}
					}
					break;

				case 5:
					if (Parent.Rectangle.Height <= newBottom)
					{
						// 하단 컨트롤 밀어내기
						if (Parent is Bands.BandObject)
						{
							Parent.MoveHandleTo(0, newBottom - Parent.Rectangle.Height, 6, isIgnoreSnap);
							newBottom = Parent.Rectangle.Bottom - Parent.Rectangle.Top;
						}
						else
						{
							newBottom = Parent.Rectangle.Bottom - Parent.Rectangle.Top;
						}
					}
					break;
					
				case 3:
					break;

				case 4:
					break;
			}

			// Width and height come from the adjusted edges.
			SetRectangle(newX, newY, newRight - newX, newBottom - newY);

			// The caller gets the base rectangle, not the snapped one just applied.
			return destRectangle;
		}

		public override Cursor GetHandleCursor(int handleNumber)
		{
			switch (handleNumber)
			{
				// 0 is the body, so the cursor is a move cursor. Opposite handles share a resize
				// cursor, e.g. 1 and 5.
				case 0:
					return Cursors.SizeAll;
				case 1:
					return Cursors.SizeNWSE;
				case 2:
					return Cursors.SizeNS;
				case 3:
					return Cursors.SizeNESW;
				case 4:
					return Cursors.SizeWE;
				case 5:
					return Cursors.SizeNWSE;
				case 6:
					return Cursors.SizeNS;
				case 7:
					return Cursors.SizeNESW;
				case 8:
					return Cursors.SizeWE;
				default:
					return Cursors.Default;
			}
		}

		public override System.Windows.Forms.TreeNode SetTreeNode(System.Windows.Forms.TreeNode node)
		{
			node.ImageKey = this.imageKey;
			node.SelectedImageKey = this.imageKey;
			node.Expand();

			return node;
		}
		#endregion Public Method

		#region Public Virtual Method

		/// <summary>
		/// Empty hooks; subclasses with colors override them.
		/// </summary>
		public virtual void SetBackColor(Color color)
		{
			//do nothing
		}

		public virtual void SetTextColor(Color color)
		{
			//do nothing
		}

		public virtual void SetLineColor(Color color)
		{
			//do nothing
		}

		#endregion Public Virtual Method

		#region Protected Method

		protected void FillControlObjectField(ControlObject controlObject)
		{
			// Copies this class's field into the target, then passes it on for the base fields;
			// used when duplicating a control.
			controlObject._htmlTag = this._htmlTag;

			base.FillComponentObjectFields(controlObject);
		}

		protected void DrawlineonePdf(DevExpress.XtraPrinting.Export.Pdf.PdfGraphics pdfgraphics, System.Drawing.Graphics g, Pen pen, float sx, float sy, float ex, float ey)
		{
			using (Matrix save = g.Transform)
			{
				// Applies the graphics transform by hand: Elements[4] and [5] are the translation,
				// and Elements[0] scales both axes. With scale 2 and X shift 10, sx 5 becomes 20.
				sx = save.Elements[4] + sx * save.Elements[0];
				sy = save.Elements[5] + sy * save.Elements[0];
				ex = save.Elements[4] + ex * save.Elements[0];
				ey = save.Elements[5] + ey * save.Elements[0];

				// Get the pen width and save it
				float pw = pen.Width;

				//pdf 상의 펜굵기 설정/ 화면상의 펜굵기의 약 3배여서 변경함
				pen.Width *= 3f;

				//currentGraphics 의 줌에 맞추어 pen 굵기 재설정.
				pen.Width *= save.Elements[0];

				if (pen.StartCap == LineCap.Square)
					pen.StartCap = LineCap.Flat;

				if (pen.EndCap == LineCap.Square)
					pen.EndCap = LineCap.Flat;

				//pdf 상에서 여백을 처리하지 못하기 때문에 Pdf에서의 레포트 크기가 커졌음. Pt 환산율이 * 3 되어버림 그래서 보정하기 위해서 " * 3 " 을 넣어줌.
				pdfgraphics.DrawLine(pen, sx * 3, sy * 3, ex * 3, ey * 3);

				// restore the pen width
				pen.Width = pw;
			}
		}
		#endregion Protected Method

		private bool disposed = false;

		#region Public Property

		[TypeConverter(typeof(YesNoConverter))]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_EDITABLE")]
		public virtual bool Editable
		{
			get { return _editable; }
			set
			{
				// Same change-notification pattern as the other setters.
				if (this._editable != value)
				{
					if (!_initialing)
					{
						OnlavelPropertyChangeBefore();
					}
					this._editable = value;
					if (!_initialing)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		#endregion Public Property

		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					_htmlTag = null;
				}
				// There are no unmanaged resources to release,
				// only managed references to dispose of.
			}

			// base.Dispose runs on every call, even when this class already cleaned up.
			disposed = true;
			base.Dispose(disposing);
		}
	}
}

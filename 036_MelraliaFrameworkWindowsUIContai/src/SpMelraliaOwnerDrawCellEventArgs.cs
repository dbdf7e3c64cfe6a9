/*
 * Gives an owner-draw handler the graphics, bounds, text and style for one cell, identified by
 * cell ID, row and column. DrawCell lets the handler fall back to the standard painting for any
 * mix of background, border and content. It reads Style, Bounds and TextRect at call time, so
 * values the handler changed beforehand are used. Text, Style and HandledFormat can be written by
 * the handler.
 */
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// ownerDrawCell 사용자 이벤트 핸들러에 전달되는 argument 클래스
	/// </summary>
	public class SpMelraliaOwnerDrawCellEventArgs : SpMelraliaHandledEventArgs
	{
		private Graphics graphics;
		private SpCellStyle style;
		private Rectangle bounds = Rectangle.Empty;
		/// <summary>
		/// Stays Empty unless set through the internal setter; DrawCell draws content into this
		/// rectangle.
		/// </summary>
		private Rectangle textRect = Rectangle.Empty;
		private string text;
		private bool handledFormat;

		private string cellId;
		private int row;
		private int col;

		public SpMelraliaOwnerDrawCellEventArgs(string cellId, int row, int col, Graphics g, Rectangle bounds, string text, SpCellStyle style)
		{
			this.cellId = cellId;
			this.row = row;
			this.col = col;

			this.graphics = g;
			this.bounds = bounds;
			this.text = text;
			this.style = style;
		}

		/// <summary>
		/// Each flag is tested separately, and painting runs in the order background, border,
		/// content, so later parts draw over earlier ones; with no flag set, nothing is drawn.
		/// </summary>
		public void DrawCell(SpDrawCellFlagEnum flags)
		{
			if ((flags & SpDrawCellFlagEnum.Background) != 0)
			{
				BrushPaint.FillRectangle(this.graphics, this.Bounds, this.Style.BackColor);
			}

			if ((flags & SpDrawCellFlagEnum.Border) != 0)
			{
				CellBorderPaint.DrawBorders(
					this.graphics,
					this.Style.Borders,
					this.Bounds,
					this.Style.Borders.CellBorderSide);
			}

			if ((flags & SpDrawCellFlagEnum.Content) != 0)
			{
				// Content 출력
				ContentPaint.DrawText(this.graphics, this.TextRect, this.Text, this.Style, this.Row, this.Col);
			}
		}

		/// <summary>
		/// Format의 처리 여부
		/// </summary>
		public bool HandledFormat
		{
			get
			{
				return this.handledFormat;
			}
			set
			{
				if (this.handledFormat != value)
				{
					this.handledFormat = value;
				}
			}
		}

		public string CellID
		{
			get
			{
				return this.cellId;
			}
		}

		public int Row
		{
			get
			{
				return this.row;
			}
		}

		public int Col
		{
			get
			{
				return this.col;
			}
		}

		public Graphics Graphics
		{
			get
			{
				return this.graphics;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return this.bounds;
			}
		}

		public Rectangle TextRect
		{
			get
			{
				return this.textRect;
			}
			internal set
			{
				this.textRect = value;
			}
		}

		public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				if (this.text != value)
				{
					this.text = value;
				}
			}
		}

		public SpCellStyle Style
		{
			get
			{
				return this.style;
			}
			set
			{
                if (!object.ReferenceEquals(this.style, value))
				{
					this.style = value;
				}
			}
		}
	}
}

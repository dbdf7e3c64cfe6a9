/*
 * Draws a category heading: the name in a bold 9-point font at the top-left of a rectangle, then a
 * two-line rule from just after the text to 7 pixels short of the right edge. Each time the
 * rectangle is set, its Y is stored as a base. ReLocateRectangleY then shifts from that base, so
 * earlier shifts do not add up.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	internal class SydaZaCustomToolCategory
	{
		private int _lineX;
		/// <summary>
		/// The Y of the rectangle as last given through a constructor or DrawRect. Relocation
		/// offsets are always applied from this value.
		/// </summary>
		private int _firstLocateY;
		private string _categoryName;
		private Rectangle _rectPaintArea;
		private Font _font;
		private Pen _darkLine;
		private Pen _brightLine;
		private Brush _brush;

		public string CategoryName
		{
			get { return this._categoryName; }
			set { this._categoryName = value; }
		}

		public Rectangle DrawRect
		{
			get { return this._rectPaintArea; }
			set 
			{
				this._rectPaintArea = value;
				_firstLocateY = _rectPaintArea.Y;
			}
		}

		public SydaZaCustomToolCategory()
		{
			this.Init();

			this._firstLocateY = 0;
			this._categoryName = string.Empty;
			this._rectPaintArea = new Rectangle();
		}

		public SydaZaCustomToolCategory(string name, Rectangle rect)
		{
			this.Init();

			this._firstLocateY = rect.Y;
			this._categoryName = name;
			this._rectPaintArea = rect;
		}

		private void Init()
		{
			this._lineX = 0;

			this._darkLine = new Pen(Color.FromArgb(177, 192, 214));
			this._brightLine = new Pen(Color.FromArgb(248, 249, 251));
			this._brush = new SolidBrush(Color.FromArgb(53, 53, 53));
			this._font = new Font("굴림체", 9.0f, FontStyle.Bold, GraphicsUnit.Point);
		}

		public void ReLocateRectangleY(int delta)
		{
			// The shift is absolute, not cumulative: with a base Y of 40, calls with 10 and then
			// 20 give 50 and then 60.
			this._rectPaintArea.Y = this._firstLocateY + delta;
		}

		public void Paint(PaintEventArgs e)
		{
			e.Graphics.DrawString(this._categoryName, this._font, this._brush, this._rectPaintArea.X, this._rectPaintArea.Y);

			// The text width plus a 6-pixel gap, cut to an int. For example, text 54.7 wide gives
			// 60, so the rule starts at X + 59.
			this._lineX = (int)e.Graphics.MeasureString(this._categoryName, this._font).Width + 6;

			// A dark line at Y + 8 with a light line just below at Y + 9 draws as one etched rule,
			// ending at X + Width - 7.
			e.Graphics.DrawLine(this._darkLine, this._lineX + this._rectPaintArea.X - 1, 8 + this._rectPaintArea.Y, this._rectPaintArea.Width - 7 + this._rectPaintArea.X, 8 + this._rectPaintArea.Y);
			e.Graphics.DrawLine(this._brightLine, this._lineX + this._rectPaintArea.X - 1, 9 + this._rectPaintArea.Y, this._rectPaintArea.Width - 7 + this._rectPaintArea.X, 9 + this._rectPaintArea.Y);
		}
	}
}

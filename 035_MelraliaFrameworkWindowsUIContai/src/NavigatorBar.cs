/*
 * Draws a fixed strip of four arrow buttons, first, previous, next and last, with a text box
 * between the second and third, over a vertical grey gradient. The buttons list and the arrowType
 * array share indices, so button i reports arrowType[i]. A mouse press marks the button under the
 * pointer as pushed. The release clears it and, when both the bar and that button are enabled,
 * raises ArrowButtonClick with that arrow type. Changing Text or Enabled repaints the bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// NavigatorBar 컨트롤이 화살표 버튼을 클릭하는 경우에 발생하는 Event 관련 Callback 함수의 타입을 정의
	/// </summary>
	public delegate void ArrowButtonClickEventHandler(object sender, ArrowButtonClickEventArgs e);

	/// <summary>
	/// OneGrid_new 그리드의 네비게이션 바을 나타냄. 이것은 그룹별 감치기를 할 수 있게 해줌
	/// </summary>
	[ToolboxItem(false)]
	public class NavigatorBar : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
		#region Private Fields

		private System.Collections.Generic.List<ArrowButton> buttons;
		private ArrowButtonClickEventHandler arrowButtonClickEventHandler;
		#endregion Private Fields

		#region Public Events

		/// <summary>
		/// 화살표 버튼을 클릭했을 때 발생
		/// </summary>
		public event ArrowButtonClickEventHandler ArrowButtonClick
		{
			// Custom accessors keep subscribers in one delegate field, which stays null while
			// nobody is subscribed; OnArrowButtonClick checks for that.
			add
			{
				arrowButtonClickEventHandler = (ArrowButtonClickEventHandler)Delegate.Combine(arrowButtonClickEventHandler, value);
			}
			remove
			{
				arrowButtonClickEventHandler = (ArrowButtonClickEventHandler)Delegate.Remove(arrowButtonClickEventHandler, value);
			}
		}

		#endregion Public Events

		#region Private Fields

		/// <summary>
		/// The order must match the buttons added in the constructor: index 0 is First and index 3
		/// is Last.
		/// </summary>
		private ArrowType[] arrowType = { ArrowType.First, ArrowType.Previous, ArrowType.Next, ArrowType.Last};

		private System.Drawing.Rectangle textRect = System.Drawing.Rectangle.Empty;
		private string text = string.Empty;

		#endregion Private Fields

		#region Constructors

		public NavigatorBar()
		{
			// The layout is fixed in pixels, so a resize does not by itself force a full repaint.
			this.SetStyle(ControlStyles.ResizeRedraw, false);
			this.SetStyle(ControlStyles.UserPaint
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer, true);

			this.buttons = new System.Collections.Generic.List<ArrowButton>();

			// Layout trace: buttons sit at x 5, 27, 152 and 174, each 20 by 20. After the second
			// button x moves by 25 to 52, where the 95-pixel text box goes, then by 100 to 152.
			// The last button ends at 194, inside the default width of 200.
			int offsetX = 5;
			int offsetY = 2;
			int width = 20;
			int height = 20;
			ArrowButton btn = null;

			for (int i = 0; i < 4; i++)
			{
				btn = new ArrowButton();
				btn.Bounds = new Rectangle(offsetX, offsetY, width, height);
				this.buttons.Add(btn);

				if (i == 1)
				{
					offsetX += 25;
					this.textRect = new Rectangle(offsetX, 3, 95, 18);
					offsetX += 100;
				}
				else
					offsetX += 22;
			}
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// 컨트롤의 초기화하기
		/// </summary>
		public void BeginInit()
		{
		}

		/// <summary>
		/// 컨트롤의 초기화 끝내기
		/// </summary>
		public void EndInit()
		{
		}

		#endregion Public Methods

		#region Protected Properties

		protected override Size DefaultSize
		{
			get { return new Size(200, 26); }
		}

		#endregion Protected Properties

		#region Private Methods

		/// <summary>
		/// The index follows arrowType order; outside 0 to 3 the list indexer throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal ArrowButton GetArrowButton(int index)
		{
			return this.buttons[index];
		}

		/// <summary>
		/// 보이는 문자열
		/// </summary>
		public string Text
		{
			get { return this.text; }
			set
			{
				if (this.text != value)
				{
					this.text = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 버튼의 활성화 여부
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				if (base.Enabled != value)
				{
					base.Enabled = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 버튼을 그림
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;

				Color arrowColor = Color.Blue;
				Rectangle bound = Rectangle.Empty;
				Rectangle rect = Rectangle.Empty;

				for (int i = 0; i < this.buttons.Count; i++)
				{
					bound = buttons[i].Bounds;
					Point offset = new Point(0, 0);
					arrowColor = Color.Blue;

					// The border rectangle starts one pixel left of and above the button and ends
					// at its right and bottom edges: bounds (5,2,20,20) give (4,1,21,21).
					rect.X = bound.X - 1;
					rect.Y = bound.Y - 1;
					rect.Width = bound.Width + 1;
					rect.Height = bound.Height + 1;

					if (Enabled)
					{
						if (!buttons[i].Enabled)
							arrowColor = SystemColors.GrayText;
					}
					else
						arrowColor = SystemColors.GrayText;

					ControlPaint.DrawBorder3D(
						g,
						rect,
						buttons[i].Pushed ? Border3DStyle.Etched : Border3DStyle.Raised,
						Border3DSide.All);

					// A pushed button gets an etched border and its arrow shifted one pixel right
					// and down, so it looks pressed.
					if (buttons[i].Pushed)
						offset.Offset(1, 1);
					DrawArrow(g, bound, arrowType[i], offset, arrowColor);
				}

				g.FillRectangle(new SolidBrush(Color.White), this.textRect);
				ControlPaint.DrawBorder(g, this.textRect, SystemColors.Control, ButtonBorderStyle.Solid);

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(this.text, this.Font, new SolidBrush(Color.Black), this.textRect, format);
				format.Dispose();
			}
			finally
			{
				// Placed in finally so the base class still raises Paint even if drawing throws.
				base.OnPaint(e);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			this.DrawVerticalGradient(e.Graphics, this.ClientRectangle, Color.FromArgb(245, 244, 242), Color.FromArgb(219, 216, 209));
		}

		/// <summary>
		/// Returns the first button whose bounds contain the point, or -1; the text box is not a
		/// hit target.
		/// </summary>
		private int HitTest(Point p)
		{
			ArrowButton btn = null;
			int index = -1;

			for (int i = 0; i < this.buttons.Count; i++)
			{
				btn = this.buttons[i];

				if (btn != null && btn.Bounds.Contains(p))
				{
					index = i;
					break;
				}
			}

			return index;
		}

		protected virtual void OnArrowButtonClick(ArrowButtonClickEventArgs e)
		{
			if (this.arrowButtonClickEventHandler != null)
				this.arrowButtonClickEventHandler(this, e);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			int index = this.HitTest(new Point(e.X, e.Y));

			if (index > -1)
			{
				this.buttons[index].Pushed = true;
				this.Invalidate();
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// The click goes to the button under the pointer at release, whichever button the
			// press landed on. base.OnMouseUp runs first, so MouseUp handlers see the release
			// before ArrowButtonClick fires.
			int index = this.HitTest(new Point(e.X, e.Y));

			base.OnMouseUp(e);

			if (index > -1)
			{
				this.buttons[index].Pushed = false;
				this.Invalidate();
			}

			if (this.Enabled && index > -1 && this.buttons[index].Enabled)
			{
				ArrowButtonClickEventArgs eventArg = new ArrowButtonClickEventArgs(this.arrowType[index]);
				this.OnArrowButtonClick(eventArg);
			}
		}

		private void DrawVerticalGradient(Graphics g, Rectangle rc, Color color1, Color color2)
		{
			g.FillRectangle(this.GetVerticalGradientBrush(rc, color1, color2), new Rectangle(rc.X, rc.Y, rc.Width, rc.Height));
		}

		/// <summary>
		/// The gradient runs from y 0 to the rectangle's height in control coordinates, which
		/// matches ClientRectangle, whose top is 0.
		/// </summary>
		private Brush GetVerticalGradientBrush(Rectangle rc, Color color1, Color color2)
		{
			return new LinearGradientBrush(new Point(0, 0),  new Point(0, rc.Height), color1, color2);
		}

		private void DrawArrow(Graphics g, Rectangle bounds, ArrowType arrowType, Point offset, Color arrowColor)
		{
			using (SolidBrush brush = new SolidBrush(arrowColor))
			{
				int x, y;
				Rectangle rect = bounds;
				// Buttons taller than 19 pixels get a 9-pixel bar and a fifth arrow column;
				// smaller ones get a 7-pixel bar and four columns.
				int lineSheight = rect.Height > 19 ? 8 : 7;
				int height = rect.Height > 19 ? 9 : 7;

				y = rect.Top + (rect.Height - 9) / 2;
				int countY = rect.Top + (rect.Height - height) / 2;
				y += offset.Y;

				switch (arrowType)
				{
					// For a 20-pixel button at (5,2): x is 5 + 6 - 1 = 10, so the bar covers x 10
					// to 11 and y 7 to 15. The goto then draws the left-pointing triangle in
					// columns 12 to 16, with its tip at y 11.
					case ArrowType.First:
						{

							x = rect.Left + (rect.Width - lineSheight) / 2 - 1 + offset.X;
							g.FillRectangle(brush, x, countY, 2, height);
							goto case ArrowType.Previous;
						}
					case ArrowType.Previous:
						{
							x = rect.Left + (rect.Width - lineSheight) / 2 - 1 + offset.X;
							g.FillRectangle(brush, x + 2, y + 4, 1, 1);
							g.FillRectangle(brush, x + 3, y + 3, 1, 3);
							g.FillRectangle(brush, x + 4, y + 2, 1, 5);
							g.FillRectangle(brush, x + 5, y + 1, 1, 7);

							if (rect.Height > 19)
								g.FillRectangle(brush, x + 6, y, 1, 9);

							break;
						}
					// Mirrors First from the right edge. For a button at (174,2,20,20), x is 194 -
					// 6 = 188, so the bar covers x 188 to 189. The goto adds a right-pointing
					// triangle with its tip at 186 and its widest column at 182.
					case ArrowType.Last:
						{
							x = rect.Right - (rect.Width - lineSheight) / 2 + offset.X;
							g.FillRectangle(brush, x, countY, 2, height);
							goto case ArrowType.Next;
						}
					case ArrowType.Next:
						{
							x = rect.Right - (rect.Width - lineSheight) / 2 + offset.X;
							g.FillRectangle(brush, x - 2, y + 4, 1, 1);
							g.FillRectangle(brush, x - 3, y + 3, 1, 3);
							g.FillRectangle(brush, x - 4, y + 2, 1, 5);
							g.FillRectangle(brush, x - 5, y + 1, 1, 7);

							if (rect.Height > 19)
								g.FillRectangle(brush, x - 6, y, 1, 9);

							break;
						}
				}
			}
		}

		#endregion Private Methods
	}
}

/*
 * Shows a popup panel of grouped commands. Assigning FunctionGroups, or showing the strip, runs
 * LayoutControl. LayoutControl rebuilds one FuntionGatherMenuStripItem child per visible function,
 * stacked down the panel, and can add a separator and a mouse-menu entry at the end. The strip's
 * OnPaint draws the border and the group headers into the gaps LayoutControl leaves, stepping y by
 * the same amounts so headers line up with their items. Clicking an item runs the functions whose
 * Key matches the item's Name and hides the strip; Escape also hides it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Melralia.BravoVex.Windows.Forms;
using Melralia.BravoVex.SuperBook.Tools;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.BravoVex.SuperBook.Business.NewDesign;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	/// <summary>
	/// 기능모음 메뉴 아이템
	/// </summary>
	public class FuntionGatherMenuStripItem : Control
	{
		#region 필드
		/// <summary>
		/// Item draws text, shortcut and hover background; any other value makes OnPaint draw only
		/// a line across the top.
		/// </summary>
		private MenuStripType _menuStripType;
		/// <summary>
		/// True from the first mouse move until the mouse leaves; OnPaint draws the hover
		/// background only while it is set.
		/// </summary>
		private bool _mouseIn;
		#endregion
		
		#region 속성
		/// <summary>
		/// Shortcut
		/// </summary>
		public Keys Shortcut { get; set; }

		/// <summary>
		/// 메뉴스트립 종류
		/// </summary>
		public MenuStripType MenuStripType
		{
			get
			{
				return _menuStripType;
			}
			set
			{
				this._menuStripType = value;
			}
		}
		#endregion

		/// <summary>
		/// 생성자
		/// </summary>
		public FuntionGatherMenuStripItem()
		{
			// With UserPaint and AllPaintingInWmPaint, OnPaint draws the whole control, double
			// buffered; ResizeRedraw repaints it after every size change.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserPaint, true);
		}

		#region 메시지
		/// <summary>
		/// 클릭 이벤트 핸들러
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
			// A disabled or hidden item raises no Click, so the strip's click handlers never run
			// for it.
			if (Enabled && Visible)
				base.OnClick(e);
		}
		/// <summary>
		/// 마우스무브 이벤트 핸들러
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Invalidate runs only when the hover state changes, not on every move.
			if (!_mouseIn)
			{
				_mouseIn = true;
				Invalidate();
			}
			base.OnMouseMove(e);
		}
		/// <summary>
		/// 마우스리브 이벤트 핸들러
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (_mouseIn)
			{
				_mouseIn = false;
				Invalidate();
			}
			base.OnMouseLeave(e);
		}
		/// <summary>
		/// 단축키 문자열
		/// </summary>
		/// <param name="keys">키</param>
		/// <returns>단축키 문자열</returns>
		private string GetShortCutString(Keys keys)
		{
			// Strips one modifier at a time in the order Shift, Ctrl, Alt, and names the first one
			// whose removal changes the value. For example, Control|S gives "Ctrl+S". If more than
			// one modifier is set, only the first is prefixed and the rest stay in the enum text.
			// Keys.None gives "None".
			int key = (int)keys;
			Keys dummy = keys & ~Keys.Shift;
			if (key != (int)dummy)
				return "Shift+" + dummy.ToString();
			dummy = keys & ~Keys.Control;
			if (key != (int)dummy)
				return "Ctrl+" + dummy.ToString();
			dummy = keys & ~Keys.Alt;
			if (key != (int)dummy)
				return "Alt+" + dummy.ToString();
			return keys.ToString();
		}
		/// <summary>
		/// 화면출력 이벤트 핸들러
		/// </summary>
		/// <param name="e">이벤트 변수</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// In the designer nothing is drawn, not even the base paint.
			if (DesignMode)
				return;

			Rectangle rect = ClientRectangle;
			if (MenuStripType == MenuStripType.Item)
			{
				Brush txtBrush = null;
				if (Enabled)
					txtBrush = new SolidBrush(Color.Black);
				else
					txtBrush = new SolidBrush(Color.FromArgb(140, 146, 157));
				StringFormat strfmt = new StringFormat();
				strfmt.Alignment = StringAlignment.Near;
				strfmt.LineAlignment = StringAlignment.Center;
				StringFormat strfmt2 = new StringFormat();
				strfmt2.Alignment = StringAlignment.Far;
				strfmt2.LineAlignment = StringAlignment.Center;
				Font font = new Font("굴림", 9, System.Drawing.FontStyle.Regular);

				e.Graphics.Clear(Color.FromArgb(252, 250, 248));
				if (_mouseIn)
				{
					Image leftImage = ResourceLoader.GetImage(ImageStyle.FUNC_STRIP_LEFT);
					Image rightImage = ResourceLoader.GetImage(ImageStyle.FUNC_STRIP_RIGHT);
					// The middle piece is stretched to the width minus two left-cap widths. With a
					// 4-pixel cap and a width of 250, it is 242 pixels wide at x 4, and the right
					// cap sits at x 246.
					Image centerImage = Melralia.BravoVex.Windows.Forms.Utility.Drawing.CreateStretchImage(ResourceLoader.GetImage(ImageStyle.FUNC_STRIP_CENTER), rect.Width - leftImage.Width * 2, 22);
					e.Graphics.DrawImage(leftImage, 0, 0, 4, 22);
					e.Graphics.DrawImage(centerImage, 4, 0, centerImage.Width, 22);
					centerImage.Dispose();
					e.Graphics.DrawImage(rightImage, rect.Width - 4, 0, 4, 22);
				}

				// Name and shortcut share one rectangle inset 5 pixels on each side: the name is
				// aligned left and the shortcut right.
				Rectangle textRect = new Rectangle(rect.X + 5, rect.Y + 2, rect.Width - 10, 22);
				e.Graphics.DrawString(Text, font, txtBrush, textRect, strfmt);
				string shortCutText = GetShortCutString(Shortcut);
				// Keys.None turns into "None", so items without a shortcut show no right-hand
				// text.
				if (shortCutText != "None")
				{
					e.Graphics.DrawString(GetShortCutString(Shortcut), font, txtBrush, textRect, strfmt2);
				}

				txtBrush.Dispose();
				font.Dispose();
				strfmt.Dispose();
				strfmt2.Dispose();
			}
			else
			{
				// Separator: one line along the top edge; LayoutControl gives it a height of 1.
				Pen pen = new Pen(Color.FromArgb(178, 174, 170));
				e.Graphics.DrawLine(pen, new Point(0, rect.Y), new Point(rect.Width, rect.Y));
				pen.Dispose();
			}

			base.OnPaint(e);
		}
		#endregion
	}
	/// <summary>
	/// 기능모음 메뉴 스트립
	/// </summary>
	public class FuntionGatherMenuStrip : Control
	{
		#region 필드
		/// <summary>
		/// Set only through FunctionGroups; LayoutControl, OnPaint and item_Click all iterate it.
		/// </summary>
		private Dictionary<String, FunctionGroup> _functionGroups;
		private Collection<Rectangle> _buttonArea;
		#endregion
		#region 속성
		/// <summary>
		/// 마우스 우측메뉴 아이템 표시여부 설정
		/// </summary>
		public bool ShowMouseRightMenuItem { get; set; }
		/// <summary>
		/// 선택한 그리드
		/// </summary>
		public SbFlexGrid FlexGrid { get; set; }

		/// <summary>
		/// 우측메뉴를 표시하기 위한 컨테이너
		/// </summary>
		public SuperBookViewBase2 SuperBookViewBase2 { get; set; }

		/// <summary>
		/// 선택셀
		/// </summary>
		public Rectangle CellRectagle { get; set; }

		/// <summary>
		/// 기능모음 그룹 정보
		/// </summary>
		public Dictionary<String, FunctionGroup> FunctionGroups
		{
			get
			{
				return _functionGroups;
			}
			set
			{
				// A null assignment is ignored, so the previous groups and layout stay.
				if (value == null)
					return;
				_functionGroups = value;
				LayoutControl();
			}
		}
		/// <summary>
		/// 비저블 체인지 이벤트 핸들러
		/// </summary>
		/// <param name="e"></param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
			{
				LayoutControl();
			}
			else
			{
				// While hidden, the strip shrinks to a 2-pixel strip; becoming visible recomputes
				// the height through LayoutControl.
				this.Size = new Size(282, 2);
			}
			base.OnVisibleChanged(e);
		}
		/// <summary>
		/// 컨트롤 재배치
		/// </summary>
		private void LayoutControl()
		{
			if (DesignMode)
				return;

			// Disposing a child also removes it from Controls, so the loop runs backward to keep
			// the indexes valid; Clear then empties whatever is left.
			for (int i = Controls.Count - 1; i >= 0; i--)
				Controls[i].Dispose();
			Controls.Clear();
			// Start at 10 and add 20 for each group header, the same steps OnPaint uses. For one
			// visible group with two visible functions: the header takes 10–30, the items sit at
			// 30 and 52, y reaches 74, and the group gap makes the height 84.
			int calcedY = 10;
			foreach (KeyValuePair<String, FunctionGroup> pair in FunctionGroups)
			{
				if (pair.Value.Visible)
				{
					calcedY += 20;

					foreach (Function func in pair.Value.Functions)
					{
						if (func.Visible)
						{
							FuntionGatherMenuStripItem item = new FuntionGatherMenuStripItem();
							item.Text = func.Text;
							item.Shortcut = func.Shortcut;
							// An item is enabled only when both its group and its function are
							// enabled.
							if (pair.Value.Enable && func.Enable)
								item.Enabled = func.Enable;
							else
								item.Enabled = false;

							// The function Key is stored as the control Name; item_Click matches
							// on it.
							item.Name = func.Key;
							item.Location = new Point(20, calcedY);
							item.Size = new Size(250, 22);
							item.Click += new EventHandler(item_Click);
							Controls.Add(item);
							calcedY += 22;
						}
					}

					calcedY += 10;
				}
			}


			// Adds a separator and the mouse-menu entry under the groups, 42 pixels in all: 10,
			// then 22, then 10.
			if (ShowMouseRightMenuItem)
			{
				FuntionGatherMenuStripItem mouseKeyAction = new FuntionGatherMenuStripItem();
				mouseKeyAction.MenuStripType = MenuStripType.Seperator;
				mouseKeyAction.Location = new Point(20, calcedY);
				mouseKeyAction.Size = new Size(250, 1);
				Controls.Add(mouseKeyAction);
				
				calcedY += 10;

				FuntionGatherMenuStripItem item = new FuntionGatherMenuStripItem();
				item.Text = "마우스 기능 모음 (마우스 우클릭)";
				item.Name = "MouseRightClick";
				item.Location = new Point(20, calcedY);
				item.Size = new Size(250, 22);
				item.Click += new EventHandler(mouseItem_Click);
				Controls.Add(item);
				calcedY += 22;

				calcedY += 10;
			}

			// Only the height follows the content; the width stays as it is.
			Size = new Size(Size.Width, calcedY);
		}

		/// <summary>
		/// 마우스 기능 모음 클릭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mouseItem_Click(Object sender, EventArgs e)
		{
			// Hides the strip first, then shows FlexGrid's context menu 10 pixels right of and
			// below the top-left corner of CellRectagle.
			Visible = false;
			IContextMenu menu = FlexGrid;
			Point parameterPnt;
			Rectangle cellRect = this.CellRectagle;
			parameterPnt = new Point(cellRect.X + 10,
				this.CellRectagle.Y + 10);
			SuperBookViewBase2.ShowContextMenu(parameterPnt, menu, FlexGrid);
		}

		/// <summary>
		/// 메뉴 스트립 아이템 클릭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void item_Click(Object sender, EventArgs e)
		{
			// The search does not stop at the first match: every function with this Key in any
			// group is executed, and the strip is hidden after each one.
			string key = ((FuntionGatherMenuStripItem)sender).Name;
			foreach (KeyValuePair<String, FunctionGroup> pair in FunctionGroups)
			{
				foreach (Function func in pair.Value.Functions)
				{
					if (func.Key == key)
					{
						func.Execute();
						Visible = false;
					}
				}
			}


		}

		#endregion
		#region 메시지
		/// <summary>
		/// 생성자
		/// </summary>
		public FuntionGatherMenuStrip()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserPaint, true);
			// Selectable lets the strip take focus, so OnKeyDown can receive Escape.
			SetStyle(ControlStyles.Selectable, true);
		}

		/// <summary>
		/// 키 다운 핸들러
		/// </summary>
		/// <param name="e">이벤트정보 변수</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
				Visible = false;
			base.OnKeyDown(e);
		}

		/// <summary>
		/// 버튼 영역
		/// </summary>
		public Collection<Rectangle> ButtonArea
		{
			get
			{
				// Created on first access; OnPaint clears it at the start of every paint.
				if (_buttonArea == null)
				{
					_buttonArea = new Collection<Rectangle>();
				}
				return _buttonArea;
			}
		}

		/// <summary>
		/// 마우스 움직임 핸들러
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}
		/// <summary>
		/// 화면출력 이벤트 핸들러
		/// </summary>
		/// <param name="e">이벤트정보 변수</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			ButtonArea.Clear();
			Rectangle rect = ClientRectangle;
			e.Graphics.Clear(Color.FromArgb(252, 250, 248));
			Brush borderBrush = new SolidBrush(Color.FromArgb(165, 123, 82));
			// Draws a 2-pixel border along all four edges.
			e.Graphics.FillRectangle(borderBrush, new Rectangle(0, 0, rect.Width, 2));
			e.Graphics.FillRectangle(borderBrush, new Rectangle(0, rect.Height - 2, rect.Width, 2));
			e.Graphics.FillRectangle(borderBrush, new Rectangle(0, 0, 2, rect.Height));
			e.Graphics.FillRectangle(borderBrush, new Rectangle(rect.Width - 2, 0, 2, rect.Height));
			borderBrush.Dispose();

			if (!DesignMode)
			{
				Font font = new Font("굴림", 9, System.Drawing.FontStyle.Bold);
				Pen line = new Pen(Color.FromArgb(178, 174, 170));
				// y repeats LayoutControl's steps: 10 to start, 20 per visible group, 22 per
				// visible function and 10 after each group. Each header is therefore drawn in the
				// 20-pixel gap above its items.
				int y = 10;
				foreach (KeyValuePair<String, FunctionGroup> pair in FunctionGroups)
				{
					if (!pair.Value.Visible)
						continue;
					Brush txtBrush = null;
					// The header is greyed when the group is disabled; LayoutControl also disables
					// every item in such a group.
					if (pair.Value.Enable)
						txtBrush = new SolidBrush(Color.Black);
					else
						txtBrush = new SolidBrush(Color.FromArgb(140, 146, 157));

					e.Graphics.DrawString(pair.Value.Text, font, txtBrush, new Point(10, y));
					// A rule runs from x 45 to 10 pixels short of the right edge, 9 pixels below
					// the header's top, beside the group text.
					e.Graphics.DrawLine(line, new Point(45, y + 9), new Point(rect.Width - 10, y + 9));
					txtBrush.Dispose();

					y += 20;
					foreach (Function func in pair.Value.Functions)
					{
						if (!func.Visible)
							continue;
						y += 22;
					}

					y += 10;
				}
				line.Dispose();
				font.Dispose();
			}

			base.OnPaint(e);
		}

		#endregion
		
		#region Native_Method
		/// <summary>
		/// 지정점으로 커서를 이동시킨다.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern int SetCursorPos(int x, int y);

		/// <summary>
		/// 마우스 이벤트를 발생시킨다
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern int mouse_event(uint dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
		#endregion
		
	}
}

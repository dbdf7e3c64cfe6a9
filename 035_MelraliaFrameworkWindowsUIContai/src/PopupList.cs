using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
 /// <summary>
	/// 편집 셀의 ToolTip 형태로 보이는 목록 리스트
	/// </summary>
	public class PopupList : Form, IPopUpList
	{
        public event PopUpListCompletedEventHandler PopUpListCompleted = null;

		// Fields        
		// -- private
		private int currentSelectedIndex = -1;
		private int defaultHeight = 16;
		private const int MIN_WIDTH = 75;
		private const int MAX_WIDTH = 300;
		private const int SW_HIDE = 0;
		private const int SW_SHOW = 5;

		private bool m_isRestrictSize = true;

		private Rectangle cellRect = Rectangle.Empty;
		
		private ListItem[] listItems;
        private string cellId;
		
		// Constructor
		/// <summary>
		/// 생성자.
		/// </summary>
		public PopupList()
		{
			// Windows 폼 디자이너 지원에 필요합니다.
			InitializeComponent();
			
			// Clicks and focus are turned off so that pressing an item does not take selection
			// away from the editing cell. Picks are handled in OnMouseDown instead.
			this.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
			this.SetStyle(ControlStyles.Selectable, false);			
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

			TabStop = false;

			this.HScroll = false;
			this.VScroll = false;
		}

		/// <summary>
		/// 생성자.
		/// </summary>
		/// <param name="parent">Parent Control</param>
		public PopupList(Control parent, string cellId):this()
		{
			// As a child window of the grid, the location computed in GetLocation is in the
			// parent's client coordinates.
			TopLevel = false;
			this.Parent = parent;
            this.cellId = cellId;
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(115, 189);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "PopupList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다. </param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && listItems != null)
			{
				listItems = null;
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 창 생성 매개변수
		/// </summary>
		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
			get
			{
				return base.CreateParams;
			}
		}
		
		/// <summary>
		/// 편집기가 사용할 리스트 선택을 리스트 셀의 선택과 일치시키도록 설정합니다.
		/// </summary>
		/// <param name="obj">선택된 항목</param>
		public void SetSeletedData(object obj)
		{
			// A null value clears the selection. Any other value is matched by its string form
			// against item keys.
			SelectedItem = obj != null ? obj.ToString() : null;
		}

		/// <summary>
		/// 체크 리스트가 보이는 셀의 고유 Cell ID
		/// </summary>
        public string CellID
		{
			get { return this.cellId; }
		}

		#region IPopUpList 관련
		/// <summary>
		/// 컨트롤을 보이게 한다.
		/// </summary>
		public new void Show()
		{
			// Size and position are recomputed only when the list becomes visible. Calling Show
			// again while it is already shown leaves a changed source or cell bounds unapplied
			// until it has been hidden.
			if (!this.Visible)
			{
				// resizing.
				this.Size = ComputeClientSize();
				// Geting location.
				this.Location = GetLocation();
                // The window is shown topmost through the native calls without activation, so
                // keyboard focus stays in the grid's edit cell.
                SetVisibleNoActivate(this, true);
			}
		}
		
		/// <summary>
		/// 컨트롤을 감춘다.
		/// </summary>
		public new void Hide()
		{
            SetVisibleNoActivate(this, false);
		}

		/// <summary>
		/// Visible 변경시 이벤트
		/// </summary>
		/// <param name="e">이벤트핸들러</param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
		}

		/// <summary>
		/// 리스트에 보이는 각 항목의 높이
		/// </summary>
		public int ItemHeight
		{
			set {defaultHeight = value;}
			get { return defaultHeight;}
		}		

		/// <summary>
		/// 리스트에 보이는 각 항목 폰트
		/// </summary>
		public Font ItemFont
		{
			set {itemFont = value;}
			get { return this.itemFont;}
		}
        private Font itemFont;

		/// <summary>
		/// 리스트 보이는 상태값
		/// </summary>
		public bool IsVisible
		{
			get { return Visible; }
		}

		/// <summary>
		/// 리스트 보이는 방향
		/// </summary>
		public ListShowDirection ShowDirection
		{
			set { m_direction = value;}
			get { return m_direction;}
		}
		private ListShowDirection m_direction;

		/// <summary>
		/// 리스트 보이는 방향을 제한 할 것인지 여부 설정
		/// </summary>
		public bool IsRestrictSize
		{
			set { m_isRestrictSize = value;}
			get { return m_isRestrictSize;}
		}

		/// <summary>
		/// code와 일치하는 항목이 리스트안에 존재 하는지 확인한다.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public bool Validate(string code)
		{
			if(code != null && code != string.Empty)
			{
                // SetSource must have run first, since listItems is read without a null check. An
                // empty or null code returns false without touching the list.
                for (int i = 0; i < this.listItems.Length; i++)
				{
                    if (code == this.listItems[i].KeyData)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 입력코드(So문패턴)에 해당하는 값을 반환한다.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public string GetValueText(string code)
		{
			string ret = string.Empty;
			string retTemp = string.Empty;

			// For a null, empty or unmatched code, this returns an empty string.
			if(code != null && code != string.Empty)
			{
                for (int i = 0; i < this.listItems.Length; i++)
				{
                    if (code == this.listItems[i].KeyData)
					{
                        retTemp = this.listItems[i].ValueData;
						break;
					}
				}
				ret = retTemp;
			}
			return ret;
		}

		/// <summary>
		/// 리스트에 알맞는 클라이언트 사이즈를 계산한다. 
		/// </summary>
		/// <returns></returns>
		protected virtual Size ComputeClientSize()
		{
			int nHeight = 0;
			int nWidth = 0;		
			if (listItems != null)
			{
				// Compute Height
				nHeight = defaultHeight * listItems.Length;
				
				// Compute Width
				int maxWidth = 0;
				Graphics g = this.CreateGraphics();
				
				string buf = string.Empty;
				
				for (int i = 0; i < listItems.Length; i++)
				{
					buf = string.Format("{0}. {1}",listItems[i].KeyData,listItems[i].ValueData);
					// Each entry is measured in the same "key. name" form that DrawItem paints, so
					// the width fits the widest drawn line.
					maxWidth = g.MeasureString(buf, ItemFont).ToSize().Width;
					
					if (maxWidth > nWidth)
						nWidth = maxWidth; 
				}
				g.Dispose();

				if (m_isRestrictSize)
					nWidth = Math.Min (Math.Max(nWidth, MIN_WIDTH),MAX_WIDTH);
			}
			// Three pixels are added to the measured width. With the restriction on, the text
			// width is first clamped to 75 to 300, so the final width is 78 to 303. For example, a
			// measured width of 40 becomes 78.
			return new Size(nWidth + 3 , nHeight );
		}
		
		/// <summary>
		/// 리스트에 들어갈 셀의 선택항목을 만든다.(Key데이타, KeyName 배열을 받음)
		/// </summary>
        /// <param name="keyData">리스트 셀의 키 목록</param>
        /// <param name="valueData">리스트 셀의 키 이름(값) 목록</param>
		public virtual void SetSource(string[] keyData, string[] valueData)
		{
			// Both arrays must be non-null and of equal length. Otherwise this throws, and any
			// list set earlier is kept unchanged.
			if ( keyData != null && valueData != null && 
				 keyData.Length == valueData.Length )
			{				
				// Creating ListItem. Each item to be stored has rect value assgined.
				listItems = new ListItem[keyData.Length];
				// Items start two pixels down and each is placed at offsetY - 1. With the default
				// height of 16, item 0 is at Y=1, item 1 at Y=17, item 2 at Y=33.
				int offsetY = 2;
				
                for (int i = 0; i < keyData.Length; i++)
				{
					listItems[i].Index = i;
					listItems[i].KeyData = keyData[i];
                    listItems[i].ValueData = valueData[i];
					// Item rectangles are computed from the current ClientRectangle width, so they
					// take the width the form has when SetSource runs, not the width
					// ComputeClientSize sets later in Show. The highlight, text and hit-test
					// rectangles use Size.Width instead, so only X, Y and Height from here matter
					// for those.
					listItems[i].Rect = GetItemRectangle(ref offsetY);
					listItems[i].Selected = false;
				}
			}
			else
			{
				throw new IndexOutOfRangeException("배열의 갯수가 일치하지 않습니다.");
			}
		}

		/// <summary>
		/// Item에 보여지는 Rect를 반환한다.
		/// </summary>
		/// <param name="offsetY"></param>
		/// <returns></returns>
		private Rectangle GetItemRectangle(ref int offsetY)
		{
			Rectangle rect = Rectangle.Empty;			
			int offsetX = 2;			
			int nWidth = this.ClientRectangle.Width - 2;
			int nHeight = this.defaultHeight;

			rect = new Rectangle(offsetX,offsetY - 1,nWidth,nHeight);

			offsetY = offsetY + nHeight;
			return rect; 
		}


		/// <summary>
		/// 표시위치
		/// </summary>
		/// <returns></returns>
		public Point GetLocation()
		{
			int x = 0;
			int y = 0;

            int parentWidth = this.Parent.Size.Width;
		    int parentheight = this.Parent.Size.Height;
		    int offseY = 0;
		    Rectangle rect = this.cellRect;
		    if (ShowDirection == ListShowDirection.Auto)
		    {
		        // The space left below the cell's top after the list is placed there. A negative
		        // value means the list would overrun the parent's bottom, so it is shifted up by
		        // that amount, but never above 0.
		        offseY = this.Parent.ClientRectangle.Bottom - rect.Y -
		                 this.Size.Height;
		        x = rect.Left;
		        if (offseY < 0)
		        {
		            y = rect.Y + offseY;
		            y = Math.Max(0, y);
		        }
		        else
		        {
		            if (parentheight < (rect.Bottom + this.Size.Height))
		            {
		                y = rect.Bottom - this.Size.Height;
		            }
		            else
		            {
		                y = rect.Top;
		            }

		            // This aligns the list's bottom edge with the cell's bottom plus one pixel. It
		            // is then kept from starting above the cell's top.
		            y += rect.Height - this.Size.Height + 1;
		            y = Math.Max(rect.Y, y);
		        }

		        // The list goes to the cell's right side unless it would reach the parent's right
		        // edge, in which case it is placed to the left of the cell.
		        if (parentWidth <= (rect.Right + this.Size.Width))
		        {
		            x = rect.Left - this.Size.Width;
		        }
		        else
		        {
		            x = rect.Right;
		        }
		    }
		    else
		    {
		        // Direction flags are checked in order, so when both Top and Bottom are set,
		        // Bottom wins, and when both Left and Right are set, Right wins. Without a
		        // vertical or horizontal flag, that coordinate stays 0.
		        if ((ShowDirection & ListShowDirection.Top) == ListShowDirection.Top)
		        {
		            y = rect.Top - this.Size.Height;
		        }

		        if ((ShowDirection & ListShowDirection.Bottom) == ListShowDirection.Bottom)
		        {
		            y = rect.Y + rect.Height;
		        }

		        if ((ShowDirection & ListShowDirection.Left) == ListShowDirection.Left)
		        {
		            x = rect.X;
		        }

		        if ((ShowDirection & ListShowDirection.Right) == ListShowDirection.Right)
		        {
		            x = rect.Right - Size.Width;
		        }
		    }

		    return new Point(x, y);
		}
		#endregion

		#region 그리기
		/// <summary>
		/// 선택된 항목을 설정한다.
		/// </summary>
		public virtual string SelectedItem
		{
			set 
			{
				selectedItem = value;
				Invalidate();
			}
			get
			{
				return selectedItem;
			}
		}

		/// <summary>
		/// OnPaint 이벤트
		/// </summary>
		/// <param name="e"></param>
		protected override void  OnPaint(PaintEventArgs e)
		{
			Rectangle rect = ClientRectangle;
			try
			{
				if (rect == Rectangle.Empty)
					return;

				DrawFrameBorder(e.Graphics, rect);

				// Draw Item
				DrawItem(e.Graphics, rect);
			}
		    finally
			{
				// Call the OnPaint method of the base class.
				base.OnPaint(e);
			}
		}

		/// <summary>
		/// 체크 리스트의 커스텀 테두리를 그린다.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rect"></param>
		protected virtual void DrawFrameBorder(Graphics g, Rectangle rect)
		{
		
			ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedOuter);
		}

		/// <summary>
		/// 리스트에 들어갈 항목을 그린다.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="clientRect"></param>
		protected virtual void DrawItem(Graphics g, Rectangle clientRect)
		{
		if (listItems != null)
			{
				GraphicsState s1 = g.Save();
			
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				string itemData;
				Color foreColor = ForeColor;
				Color backgroundColor = BackColor;

                for (int i = 0; i < this.listItems.Length; i++)
				{
					foreColor = ForeColor;
					backgroundColor = BackColor;

                    itemData = String.Format("{0}. {1}", this.listItems[i].KeyData, this.listItems[i].ValueData);
					
					// When there is no selected code, the first item is drawn highlighted and
					// recorded as the current index. When there is a selected code that matches no
					// item, nothing is highlighted.
					if (this.selectedItem != null && this.selectedItem != string.Empty)
					{
                        // Key matching here ignores case, but Validate, GetValueText and the mouse
                        // pick compare keys exactly. So a key differing only in case shows as
                        // selected without being found by those lookups.
                        if (string.Compare(this.listItems[i].KeyData, SelectedItem, true) == 0)
						{
                            Rectangle hilightRect = new Rectangle(this.listItems[i].Rect.X, this.listItems[i].Rect.Y, Size.Width - 4, this.listItems[i].Rect.Height - 1);
							foreColor = Color.White;
							backgroundColor = this.seletedItemColor;
							this.listItems[i].Selected = true;
							this.currentSelectedIndex = i;
							using ( SolidBrush high = new SolidBrush(backgroundColor))
							{
								g.FillRectangle(high, hilightRect);
							}
						}
					}
                    else if (i == 0)
					{
                        Rectangle hilightRect = new Rectangle(this.listItems[i].Rect.X, this.listItems[i].Rect.Y, Size.Width - 4, this.listItems[i].Rect.Height - 1);
						foreColor = Color.White;
						backgroundColor = this.seletedItemColor;
						this.listItems[i].Selected = true;
						this.currentSelectedIndex = i;
						using ( SolidBrush high = new SolidBrush(backgroundColor))
						{
							g.FillRectangle(high, hilightRect);
						}
					}

					using ( Brush textBrush = new SolidBrush(foreColor))
					{
						using ( StringFormat format = new StringFormat())
						{
							format.Alignment     = StringAlignment.Near;
							format.LineAlignment = StringAlignment.Far;
							format.FormatFlags   = StringFormatFlags.NoWrap;
							format.Trimming      = StringTrimming.None;

                            Rectangle textRect = new Rectangle(this.listItems[i].Rect.X, this.listItems[i].Rect.Y, Size.Width, this.listItems[i].Rect.Height);
                            g.DrawString(itemData, this.itemFont, textBrush, textRect, format);
						}
					}

					// The graphics state saved before the loop is restored after every item. This
					// resets the smoothing mode set above for items after the first.
					g.Restore(s1);
				}
			}
		}

		/// <summary>
		/// 리스트에 선택된 값을 반환한다.
		/// </summary>
		public virtual string SelectedText
		{
			get { return selectedText; }
		}

        /// <summary>
        /// PopUpListCompleted 이벤트
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected virtual bool OnPopUpListCompleted(PopUpListCompletedEventArgs args)
        {
            if (this.PopUpListCompleted != null)
                this.PopUpListCompleted(this, args);
            return args.Cancel;
        }
		
		/// <summary>
		/// OnMouseDown 이벤트
		/// </summary>
		/// <param name="e"></param>
		protected override void  OnMouseDown(MouseEventArgs e)
		{
			int index = MouseHitTest(new Point(e.X, e.Y));
			if (index > -1)
			{
                // The selection and text are set before listeners are told, so handlers see the
                // new pick through SelectedItem and SelectedText.
                this.selectedItem = this.listItems[index].KeyData;
                this.selectedText = this.listItems[index].ValueData;
				Invalidate();
				PopUpListCompletedEventArgs args = new PopUpListCompletedEventArgs(this.cellId, this.selectedItem, this.selectedText);
				// A handler can set Cancel to keep the list open after a pick. With no handler,
				// Cancel keeps its initial value from the event args, and the list hides only when
				// that value is false.
				bool cancel = this.OnPopUpListCompleted(args);
				if (!cancel)
					Hide();
			}
			base.OnMouseDown (e);
		}
		#endregion

		#region 마우스 관련
		/// <summary>
		/// 위치값으로 소속되는 아이템을 찾는다.
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		protected virtual int MouseHitTest(Point p)
		{
			int index = -1;
			Rectangle r = Rectangle.Empty;
			// Clipping area
            for (int i = 0; i < this.listItems.Length; i++)
			{
                r = new Rectangle(this.listItems[i].Rect.X, this.listItems[i].Rect.Y, Size.Width - 1, this.listItems[i].Rect.Height);

				if (r.Contains(p))
				{
					index = i;
					break;
				}
			}

			return index;
		}
		#endregion

		#region 보여지는 창 핸들링 관련


		#region 창 노출 관련 함수      
		/// <summary>
		/// 특정 노티콘에 렉트를 보여준다.
		/// </summary>
		/// <param name="handle"></param>
		/// <param name="location"></param>
		/// <param name="size"></param>
		public static void ShowWindowTopMost(IntPtr handle, Point location, Size size)
		{	
			NativeMethods.SetWindowPos(handle, NativeMethods.HWND_TOPMOST, location.X, location.Y, size.Width, size.Height,
                NativeMethods.SWP_NOACTIVATE | NativeMethods.SWP_SHOWWINDOW);
		}

		/// <summary>
		/// 창을 보여지게 한다.
		/// </summary>
		/// <param name="control"></param>
		public static void SetVisibleNoActivate(Control control, bool visible)
		{
			if ( control != null )
			{
                if (visible)
                {
                    ShowWindowTopMost(control.Handle, control.Location, control.Size);

                    NativeMethods.ShowWindow(control.Handle, SW_SHOW);
                }
                else if (!control.IsDisposed)
                {
                    // A disposed control is skipped when hiding, because reading Handle on it
                    // would fail. The show branch has no such check.
                    NativeMethods.ShowWindow(control.Handle, SW_HIDE);
                }
			}
		}
		#endregion
		#endregion
		private System.Drawing.Color seletedItemColor = System.Drawing.Color.Blue;
		public void SetCellBounds(Rectangle r)
		{
			cellRect = r;
		}
        private String selectedItem;
        private String selectedText;
	}
	
	/// <summary>
	/// This class provides utility member methods for a Color struct.
	/// </summary>
	public sealed class ColorConvert
	{
		/// <summary>
		/// Converts a string <c>Color</c> to a <c>Color</c> structure.
		/// </summary>
		/// <param name="parseStr">A string that is to be converted.</param>
		/// <returns>A color structure that represents the given string.</returns>
		public static Color ColorFromString(string parseStr)
		{
			System.ComponentModel.TypeConverter c =
				TypeDescriptor.GetConverter(typeof(Color));
			object obj = c.ConvertFrom(parseStr);
			if (obj != null && obj is Color)
			{
				// converted object
				return (Color)obj;
			}
			// convert failed
			return Color.Empty;
		}

		/// <summary>
		/// Converts a <c>Color</c> structure to a string.
		/// </summary>
		/// <param name="color">A color structure that is to be converted.</param>
		/// <param name="writeName">Not used.</param>
		/// <returns>A string that contains converted value.</returns>
		public static String ColorToString(Color color, bool writeName)
		{
			System.ComponentModel.TypeConverter c =
				TypeDescriptor.GetConverter(typeof(Color));
			object obj = c.ConvertTo(color, typeof(string));
			if (obj != null && obj is string)
			{
				// converted object
				return (string)obj;
			}
			// convert failed
			return "";
		}
	}
}

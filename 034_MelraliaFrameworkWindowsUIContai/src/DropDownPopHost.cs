/*
 * Hosts a borderless child form that lists key/value entries beside a grid cell and raises
 * DropDownCompleted when an entry is clicked. SetSource builds the ListItem array and stacks a
 * rectangle for each entry. ShowPopup then sizes the form from the measured entry text, places it
 * beside the owner's cell at Row and Col, and shows it without activating it. OnPaint highlights
 * the entry whose key matches SelectedItem and records its index. OnMouseDown later sends that
 * index's entry as the old value, alongside the clicked entry. GetData and Validate look keys up
 * in the same array, using the owner grid's column settings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.ComponentModel.Design;
using System.Security.Permissions;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	internal class DropDownPopHost : System.Windows.Forms.Form, SpIDropDownPopHost2
	{
		private const int defaultHeight = 18;
		/// <summary>
		/// Row and Col start at -1 until the caller sets them. GetLocation and OnMouseDown read
		/// both, and GetData and Validate index the owner's Columns with colIndex.
		/// </summary>
		int rowIndex = -1, colIndex = -1, borderGap = 0;
		Color overlapBorderColor = SystemColors.Control;
		Color seletedItemColor = Color.Blue;
		private const int MIN_WIDTH = 25;
		private const int MAX_WIDTH = 250;
		private SpFlexGridControlBase _owner = null;
		private bool showState = false;
		/// <summary>
		/// DrawItem writes this index while painting; OnMouseDown reads it as the previously
		/// selected entry and treats a negative value as 0.
		/// </summary>
		private int currentSelectedIndex = -1;
		private Rectangle m_cellRect = Rectangle.Empty;
		private ListItem[] listItems = null;
		private string selectedItem = null;
		private string selectedText = null;

		public event SpDropDownCompletedEventHandler DropDownCompleted;

		public DropDownPopHost() : this(null)
		{
		}

		public DropDownPopHost(Control parent)
		{
			// InitializeComponent runs first, so the style and property settings below override
			// the designer values.
			InitializeComponent();
			
			ForeColor = Color.Black;

			// override mouse and keyboard events
			SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
			// Turning off standard clicks and selectability keeps the popup from taking focus;
			// OnMouseDown handles entry picking directly.
			SetStyle(ControlStyles.Selectable, false);

			// initial property settings
			this.TopLevel      = false;
			this.TabStop       = false;
			this.HScroll       = false;
			this.VScroll       = false;
			this.Visible       = false;
			this.AutoScaleMode = AutoScaleMode.None;
			
			// handle parenting
			this.Parent        = parent;
			// _owner is null unless parent is an SpFlexGridControlBase. Validate checks for null,
			// while GetLocation, GetData and OnMouseDown read the owner's columns or cell
			// rectangle.
			this._owner        = parent as SpFlexGridControlBase;
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(115, 189);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "DropDownPopHost";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
			get
			{
				CreateParams cp = base.CreateParams;

				// A tool window gets no taskbar button. The topmost flag is added only when the OS
				// is not Win32NT or its major version is above 5. CS_DROPSHADOW gives the window a
				// shadow.
				cp.ExStyle |= 0x80;	// ex-style for WS_EX_TOOLWINDOW

				// add flag for topmost window (except on NT 5.x and earlier)
				if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major > 5)
					cp.ExStyle |= 0x08000000;	// ex-style for WS_EX_TOPMOST

				// add flag for drop-shadow effect
				cp.ClassStyle |= 0x800;		// class-style for CS_DROPSHADOW
				return cp;
			}
		}

		/// <summary>
		/// Gets or sets the gap between the item rectangle and the border of
		/// this control. This is only applicable when <see cref="OverlapBorderColor"/>
		/// is not set to <see cref="Color.Empty"/>.
		/// </summary>
		[Browsable(true)]
		public virtual int BorderGap
		{
			get
			{
				return this.borderGap;
			}
			set
			{
				this.borderGap = value;
			}
		}
		/// <summary>
		/// Gets or sets the color of the 3D border overlaps with the control client area.
		/// To enable this option, the <see cref="BorderGap"/> must be non-zero but
		/// ignored (set to 0) when this property is set to <see cref="Color.Empty"/>.
		/// </summary>
		/// <remarks>This property is designed to play with style guide only.</remarks>
		[Browsable(true)]
		public virtual Color OverlapBorderColor
		{
			get
			{
				return this.overlapBorderColor;
			}
			set
			{
				if (this.overlapBorderColor != value)
				{
					// Setting any non-Empty color forces the gap to 2, and Empty forces it to 0,
					// overwriting any value set through BorderGap. Assigning the current color
					// again changes nothing.
					this.overlapBorderColor = value;
					// enable/disable borderGap
					if (value != Color.Empty)
						this.borderGap = 2;
					else
						this.borderGap = 0;
				}
			}
		}
		/// <summary>
		/// Gets a value indicating if this control is visible now.
		/// You can use the Show and Hide methods to change the visible state
		/// and use the DropDown and CloseUp events to handle the visible
		/// state changes.
		/// </summary>
		[Browsable(false)]
		public virtual bool IsShowing
		{
			get
			{
				return this.showState;
			}
		}
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
		}		
		/// <exclude />
		public virtual bool OnDropDownCompleted(SpDropDownCompletedEventArgs e)
		{
			if(this.DropDownCompleted != null)
				this.DropDownCompleted(this, e);

			// Cancel is whatever the handlers left in the args after they ran.
			return e.Cancel;
		}
		/// <exclude />
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle clientRect = this.ClientRectangle;

			base.OnPaint (e);	// just raise the Paint event

			DrawBorder(g, clientRect);
			DrawItem(g, clientRect);
		}
		protected virtual void DrawBorder(Graphics g, Rectangle rect)
		{
			// A raised 3D border is drawn only when a border color is set and the form has no
			// border style of its own. The width and height are reduced by 1 so the right and
			// bottom edges fall inside the client area.
			if (this.overlapBorderColor != Color.Empty && this.FormBorderStyle == FormBorderStyle.None)
			{
				Rectangle r = rect;
				r.Width  -= 1;
				r.Height -= 1;
				ControlPaint.DrawBorder3D(g, r, Border3DStyle.Raised, 
					Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
			}
		}
		/// <exclude />
		protected override void OnMouseDown(MouseEventArgs e)
		{
			int hitIndex = MouseHitTest(new Point(e.X, e.Y));
			try
			{
				// A click outside every entry (hitIndex -1) skips the event and only calls the
				// base handler.
				if(hitIndex > -1)
				{
					//2006.12.27
					//스킵컬럼은 팝업하지 않는다.
					if (_owner.Columns[colIndex].EditSkip)
					{
						base.OnMouseDown(e);
						return;
					}
					// If nothing has been painted as selected yet, entry 0 is reported as the old
					// value.
					if (this.currentSelectedIndex < 0)
						this.currentSelectedIndex = 0;

					SpDropDownCompletedEventArgs e1 = new SpDropDownCompletedEventArgs(rowIndex, colIndex,
						this.listItems[this.currentSelectedIndex].KeyData, 
						this.listItems[this.currentSelectedIndex].ValueData, 
						this.listItems[hitIndex].KeyData, 
						this.listItems[hitIndex].ValueData);

					//팝업창에서 선택된 항목을 그리드에 셋팅한다.
					this.selectedItem = this.listItems[hitIndex].KeyData;
					// These assignments go to the fields directly rather than through the
					// SelectedItem/SelectedText setters, so no repaint is requested here.
					this.selectedText = this.listItems[hitIndex].ValueData;
					bool cancel = OnDropDownCompleted(e1);
				}
			}
			catch (Exception ex)
			{
				string msg = null;
				// Any failure is rethrown with the hit index, mouse position, cell, current index
				// and popup width added to the message, with the original exception as the inner
				// exception.
				msg = string.Format(" {0}\nIndex->{1}\ne.X->{2}\ne.Y->{3}\nrowIndex->{4}\ncolIndex->{5}\ncurrentSelectedIndex->{6}\nListBox.Width->{7}\n",
					ex.Message,
					hitIndex,
					e.X,
					e.Y,
					rowIndex, 
					colIndex,
					this.currentSelectedIndex,
					this.Size.Width - 1);
				throw new Exception(msg, ex);
			}

			base.OnMouseDown(e);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._owner != null)
				{
					this._owner = null;
				}
				if (this.listItems != null)
				{
					this.listItems = null;
				}
				if (this.ListItems != null)
				{
					this.ListItems = null;
				}
			}
			
			base.Dispose(disposing);
		}
		/// <summary>
		/// 지정된 좌표의 ItemIndex를 구한다.
		/// </summary>
		/// <param name="p">PopHost 좌표</param>
		/// <returns>ItemIndex</returns>
		protected virtual int MouseHitTest(Point p)
		{
			int retValue = -1;
			Rectangle rect = Rectangle.Empty;

			// Each entry's hit area uses its own Y and height but spans the full form width minus
			// 1. The first match wins. For example, with the layout from SetSource, y=25 falls in
			// the second entry (y 19 to 36) and returns 1.
			for (int i = 0; i < this.listItems.Length; i++)
			{
				rect = new Rectangle(this.listItems[i].Rect.X, 
					this.listItems[i].Rect.Y, 
					this.Size.Width - 1, 
					this.listItems[i].Rect.Height);

				if (rect.Contains(p))
				{
					retValue = i;
					break;
				}
			}
			return retValue;
		}
		/// <exclude />
		protected virtual void DrawItem(Graphics g, Rectangle clientRect)
		{
			// Painting changes SmoothingMode, so the graphics state is saved and then restored in
			// finally.
			GraphicsState state = g.Save();

			//ItemIndex
			//KeyData | ValueData
			
			try
			{
				
				if(this.listItems != null)
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;

					string text;
					Color foreColor = this.ForeColor;
					Color backColor = this.BackColor;
					
					bool selectYn = false;
					for (int i = 0; i < this.listItems.Length; i++)
					{
						foreColor = this.ForeColor;
						backColor = this.BackColor;

						text = string.Format("{0}. {1}", this.listItems[i].KeyData, this.listItems[i].ValueData);
						
						//지정된 값에 대한 색상 지정
						if (this.selectedItem != null && this.selectedItem != string.Empty)
						{
							if (string.Compare(this.listItems[i].KeyData, this.SelectedItem, true) == 0)
							{
								// The highlight is inset: it starts 1 pixel down, is 1 pixel
								// shorter than the entry, and is 4 pixels narrower than the form.
								Rectangle rect = new Rectangle(
									this.listItems[i].Rect.X + 0, 
									this.listItems[i].Rect.Y + 1, 
									this.Size.Width - 4, 
									this.listItems[i].Rect.Height - 1);
								
								foreColor = Color.White;
								backColor = this.seletedItemColor;
								this.listItems[i].Selected = true;
								this.currentSelectedIndex = i;
								selectYn = true;
								using(SolidBrush brush = new SolidBrush(backColor))
									g.FillRectangle(brush, rect); // 배경색 지정
							}
						}
						else
						{
							if (i == 0)
							{
								Rectangle rect = new Rectangle(
									this.listItems[i].Rect.X + 0, 
									this.listItems[i].Rect.Y + 1, 
									this.Size.Width - 4, 
									this.listItems[i].Rect.Height - 1);
								
								foreColor = Color.White;
								backColor = this.seletedItemColor;
								this.listItems[i].Selected = true;
								this.currentSelectedIndex = i;
								selectYn = true;
								using(SolidBrush brush = new SolidBrush(backColor))
									g.FillRectangle(brush, rect);
							}
						}


						using ( SolidBrush br = new SolidBrush(foreColor))
						{
							StringFormat stringFormat = new StringFormat();
							stringFormat.Alignment		= StringAlignment.Near;
							// Far line alignment puts the text at the bottom of the entry
							// rectangle, and NoWrap keeps each entry on one line.
							stringFormat.LineAlignment	= StringAlignment.Far;
							stringFormat.FormatFlags	= StringFormatFlags.NoWrap;
							stringFormat.Trimming		= StringTrimming.None;

							Rectangle rec =  new Rectangle(this.listItems[i].Rect.X + 0, 
								this.listItems[i].Rect.Y + 1, 
								this.Size.Width,
								this.listItems[i].Rect.Height);

							g.DrawString(text, this.Font, br, rec, stringFormat);
							
							stringFormat.Dispose();
						}
					}
					// When SelectedItem names no key, entry 0 is highlighted after the loop and
					// its text is drawn again over the highlight. With an empty array, indexing
					// element 0 throws, and the catch below traces the exception.
					if (selectYn == false)
					{
						Rectangle rect = new Rectangle(
							this.listItems[0].Rect.X + 0, 
							this.listItems[0].Rect.Y + 1, 
							this.Size.Width - 4, 
							this.listItems[0].Rect.Height - 1);
								
						foreColor = Color.White;
						backColor = this.seletedItemColor;
						this.listItems[0].Selected = true;
						this.currentSelectedIndex = 0;
						selectYn = true;
						using(SolidBrush brush = new SolidBrush(backColor))
							g.FillRectangle(brush, rect);

						using ( SolidBrush br = new SolidBrush(foreColor))
						{
							text = string.Format("{0}. {1}", this.listItems[0].KeyData, this.listItems[0].ValueData);
							StringFormat stringFormat = new StringFormat();
							stringFormat.Alignment		= StringAlignment.Near;
							stringFormat.LineAlignment	= StringAlignment.Far;
							stringFormat.FormatFlags	= StringFormatFlags.NoWrap;
							stringFormat.Trimming		= StringTrimming.None;

							Rectangle rec =  new Rectangle(this.listItems[0].Rect.X + 0, 
								this.listItems[0].Rect.Y + 1, 
								this.Size.Width,
								this.listItems[0].Rect.Height);

							g.DrawString(text, this.Font, br, rec, stringFormat);
							
							stringFormat.Dispose();
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Exceptions while painting entries are traced and not rethrown, so a paint pass
				// never fails outright.
				TraceUtil.TraceExceptionCatched(ex);
			}
			finally
			{
				g.Restore(state);
			}
		}

		/// <exclude />
		protected override void OnHandleCreated(System.EventArgs e)
		{
			try
			{
				base.OnHandleCreated(e);
			}
			catch(System.ComponentModel.Win32Exception ex)
			{
				// A Win32Exception from handle creation is reported through Debug.Fail and not
				// rethrown.
				Debug.Fail(string.Format("OnHandleCreated : {0}", ex));
			}
		}
		/// <exclude />
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
		}
		public int Row
		{
			get {return	this.rowIndex;}
			set	{this.rowIndex = value;}
		}
		public int Col
		{
			get {return	this.colIndex;}
			set	{this.colIndex = value;}
		}
		public virtual bool Showing
		{
			get
			{
				return this.showState;
			}
		}
		object userData;
		public object UserData
		{
			get
			{
				return this.userData;
			}
			set
			{
				this.userData = value;
			}
		}
		public void SetCellRect(Rectangle rect)
		{
			m_cellRect = rect;
		}
		public ListItem[] ListItems
		{
			get	{ return this.listItems; }
			set	{ this.listItems = value; }
		}
		public virtual void SetSource(string[] keyData, string[] valueData)
		{
			// Both arrays must be non-null and of equal length; otherwise an
			// IndexOutOfRangeException is thrown and the existing list is kept.
			if(keyData != null && valueData != null && keyData.Length == valueData.Length)
			{
				this.listItems = new ListItem[keyData.Length];
				int offsetY = this.ClientRectangle.Y + 2;
				for(int i=0; i<keyData.Length; i++)
				{	
					// ListItem is a struct, so these assignments write straight into the array
					// elements.
					this.listItems[i].Index		= i;
					this.listItems[i].KeyData	= keyData[i];
					this.listItems[i].ValueData	= valueData[i];
					// offsetY is passed by reference, so each call stacks the next rectangle below
					// the previous one.
					this.listItems[i].Rect		= GetItemRectangle(ref offsetY);
					this.listItems[i].Selected	= false;
				}
			}
			else
				throw new IndexOutOfRangeException("배열의 갯수가 일치하지 않습니다.");
		}
		private Rectangle GetItemRectangle(ref int offsetY)
		{
			Rectangle retValue = Rectangle.Empty;
			int x, y, w, h;

			// Worked example: with ClientRectangle at Y=0, offsetY starts at 2, so the first entry
			// is (2, 1, width-2, 18) and offsetY becomes 20. The second entry then starts at y=19.
			// The width comes from the client size at the moment SetSource runs.
			x = ClientRectangle.X + 2;
			y = offsetY - 1;
			w = this.ClientRectangle.Width - 2;
			h = defaultHeight;
			retValue = new Rectangle(x, y, w, h);
			offsetY += h;
	   
			return retValue;
		}
        
		public string GetData(string code)
		{
			string retValue = string.Empty;
			string text = string.Empty;
			
			//그리드에 표시될 형태
			SpListDisplayModeEnum enumListDisplayMode = _owner.Columns[this.Col].ListDisplayMode;
			
			// A null or empty code returns an empty string without reading the list.
			if(code != null && code != string.Empty)
			{
				for (int i=0; i<this.listItems.Length; i++)
				{
					if(string.Compare(code, this.listItems[i].KeyData, true, CultureInfo.InvariantCulture) == 0)
					{
						text = this.listItems[i].ValueData;
						break;
					}
				}

				// For code "A1" whose entry value is "Apple", Value mode returns "A1", Text mode
				// returns "Apple" and All returns "A1.Apple". An unmatched code gives "" in Text
				// mode and "A1." in All.
				if(SpListDisplayModeEnum.Value == enumListDisplayMode)
				{
					retValue = code;
				}
				else if(SpListDisplayModeEnum.Text == enumListDisplayMode)
				{
					retValue = text;
				}
				else if(SpListDisplayModeEnum.All == enumListDisplayMode)
				{
					retValue = string.Format("{0}.{1}", code, text);
				}
			}

			return retValue;
		}
		
		public bool Validate(string code)
		{
			//데이터 검사
			if (_owner != null)
			{
				// A blank code is accepted when the owner's column does not require input.
				// Otherwise the code must match a key, ignoring case.
				if (!_owner.Columns[this.Col].RequireInput && (code == null || code.Trim() == string.Empty))
					return true;
			}
			if(code != null && code != string.Empty)
			{
				for (int i=0; i<this.listItems.Length; i++)
				{
					if(string.Compare(code, this.listItems[i].KeyData, true, CultureInfo.InvariantCulture) == 0)
						return true;
				}
			}
			
			return false;
		}
		/// <summary>
		/// 선택된 항목의 코드를 가져오거나 설정한다.
		/// </summary>
		public virtual string SelectedItem
		{
			get
			{
				return this.selectedItem;
			}
			set
			{
				this.selectedItem = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 선택된 항목의 표시자(값 또는 명칭)를 가져오거나 설정한다.
		/// </summary>
		public virtual string SelectedText
		{
			get
			{
				return this.selectedText;
			}
			set
			{
				this.selectedText = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// 출력할 항목에 따라 크기를 계산
		/// </summary>
		protected virtual void ComputeClientSize()
		{
			int itemHeight = 0, maxWidth = MIN_WIDTH;

			if(this.listItems != null)
			{
				// The height is 18 per entry plus 5; for example, 3 entries give 59. With no list,
				// the size becomes 25 by 0.
				itemHeight = defaultHeight * this.listItems.Length + 2+3;

				//2007.05.29
				int width = 0;
				Graphics g = this.CreateGraphics();
				string text = string.Empty;
				for (int i = 0; i < listItems.Length; i++)
				{
					text = string.Format("{0}. {1}", listItems[i].KeyData, listItems[i].ValueData);
					width = g.MeasureString(text, this.Font).ToSize().Width;
					if (width > maxWidth)
						maxWidth = width;
				}
				g.Dispose();
				//2007.05.29
				if (maxWidth < MIN_WIDTH)
					maxWidth = MIN_WIDTH;

				// Measured widths above 25 get 5 pixels of padding (a measured 80 becomes 85).
				// Widths of 25 or less are kept at exactly 25.
				if (maxWidth > MIN_WIDTH)
					maxWidth = maxWidth + 3+2;
			}

			this.Size = new Size(maxWidth, itemHeight);
		}
		/// <summary>
		/// 현재 위치를 반환한다.
		/// </summary>
		public Point Location
		{
			// Setting Left and Top separately moves the form while leaving its size unchanged.
			get { return new Point(this.Left, this.Top); }
			set
			{
				this.Left = value.X;
				this.Top = value.Y;
			}
		}
		/// <summary>
		/// PopHost 를 숨긴다.
		/// </summary>
		public virtual void HidePopup()
		{
			this.Visible = false;
			SpUtilFuncs.SetVisibleNoActivate(this, false);
			this.showState = false;
			// Pending WM_PAINT messages are dispatched right away after hiding, instead of waiting
			// in the queue.
			PumpPaintMessages();
		}
		/// <summary>
		/// PopHost 를 출력한다.
		/// </summary>
		public virtual void ShowPopup(object selectedItem)
		{
			if(!this.Visible)
			{
				// The size must be computed before GetLocation runs, because the position depends
				// on this.Size.
				ComputeClientSize();
				Location = GetLocation();
				if (selectedItem != null)
					this.SelectedItem = selectedItem.ToString();
				// Setting SelectedItem invalidates the form, so the highlight is repainted once
				// the form is shown.
				SpUtilFuncs.SetVisibleNoActivate(this, true);
				this.showState = true;
			}
		}
		/// <summary>
		/// PopHost 를 출력한다.
		/// </summary>
		public virtual void ShowPopup(object selectedItem, Point location)
		{
			if(!this.Visible)
			{
				ComputeClientSize();
				Location = location;
				if (selectedItem != null)
					this.SelectedItem = selectedItem.ToString();
				SpUtilFuncs.SetVisibleNoActivate(this, true);
				this.showState = true;
			}
		}
		/// <summary>
		/// 출력위치에 대한 좌표값을 반환한다.
		/// </summary>
		public Point GetLocation()
		{
			int x,y;
			x = y = 0;

			int screenWidth	 = this._owner.Size.Width;
			int screenHeight = this._owner.Size.Height;

			int screenYgap = 0;

			Rectangle cellRect = this._owner.GetCellRect(this.rowIndex, this.colIndex);
			// Distance between the owner's client bottom and the bottom of a popup placed at the
			// cell's top. A negative value means the popup would overflow at the bottom.
			screenYgap = this._owner.ClientRectangle.Bottom - cellRect.Y - this.Size.Height;

			x = cellRect.Left;

			if(screenYgap < 0)
			{
				// Overflow case: the popup is moved up by the overflow, but never above 0. For
				// example, a bottom of 300, cell Y 250 and popup height 59 give a gap of -9, so
				// y=241.
				y = cellRect.Y + screenYgap;
				y = Math.Max(0, y);
			}
			else
			{
				if (screenHeight < cellRect.Bottom + this.Size.Height)
					y = cellRect.Bottom - this.Size.Height;
				else
					y = cellRect.Top;

				// Worked example: cell Top 100, Height 20 and popup 59 in a 300-high owner give
				// y=100, then 100+20-59+1=62. Max with the cell's Y returns it to 100.
				y += cellRect.Height - this.Size.Height + 1;

				y = Math.Max(cellRect.Y, y);
			}

			// The popup goes to the right of the cell when it fits within the owner's width, and
			// otherwise ends at the cell's left edge.
			if (screenWidth > cellRect.Right + this.Size.Width)
				x = cellRect.Right;
			else
				x = cellRect.Left - this.Size.Width;

			return new Point(x, y);
		}

		/// <summary>
		/// 그려지지 않을 경우 처리용
		/// </summary>
		private void PumpPaintMessages()
		{
			// pump some paint messages
			NativeMethods.MSG m = default(NativeMethods.MSG);

			// pump messages, but quit after 25 iterations (just in case)
			int counter = 0;

			// The loop stops after 25 iterations (the MIN_WIDTH value) or when no WM_PAINT message
			// is left. Only paint messages are removed from the queue.
			while (counter < MIN_WIDTH && NativeMethods.PeekMessage(ref m, IntPtr.Zero, (int)NativeMethods.Msgs.WM_PAINT, (int)NativeMethods.Msgs.WM_PAINT, (int)NativeMethods.PeekFlags.PM_REMOVE))
			{
				counter++;
				NativeMethods.TranslateMessage(ref m);
				NativeMethods.DispatchMessage(ref m);
			}
		}
			
		public struct ListItem
		{
			public int	Index;
			public string KeyData;
			public string ValueData;
			public Rectangle Rect;
			public bool		Selected;
		}
	}
}

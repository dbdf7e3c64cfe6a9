/*
 * Draws a top tool strip of fixed 30-pixel height: each paint tiles a background image, lets the
 * base draw the items, and the first paint installs SpGridStripRenderer. Four 14x23 arrow frames
 * are cut from one sprite at load, and UpdateImages picks the frame matching State. The Padding
 * and Dock setters ignore their input, so the Fill assigned at the end of OnPaint is stored as
 * Top. Adding and removing items keeps a running width total, and each completed layout gives
 * items a fixed margin and 23-pixel height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;
using System.Collections;
using Melralia.Fuzzy.Windows.Resources;
using Melralia.Fuzzy.Windows.Resources.Controls;
using Melralia.Framework.Windows.UI.BaseUIElements;

using ImageEnum = Melralia.Fuzzy.Windows.Drawing.ImageEnum;
namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	public sealed class SydaZaToolStrip : SpToolStripBase
	{
		#region Image 선언
		private Image _BackImgCenter;
		private Image _BackImgArrow;
		private Image _BackImgArrowCutted;
		private Image m_BackImgArrowCuttedNormal;
		private Image m_BackImgArrowCuttedOver;
		private Image m_BackImgArrowCuttedDown;
		private Image m_BackImgArrowCuttedDisable;

		#endregion Image

		#region Default

		/// <summary>
		/// Running sum of item widths, changed in OnItemAdded and OnItemRemoved; the constructor
		/// zeroes Width after InitControl.
		/// </summary>
		private Size _TotSize;
		private Size _ClientSize;

		/// <summary>
		/// Read by State; writing the field directly skips the frame refresh and repaint that the
		/// State setter does.
		/// </summary>
		public TSB_State _State = TSB_State.Normal;
		private int _IcoCount = 4;
		/// <summary>
		/// Height forced by InitControl and OnLayout and used as the background fill height.
		/// </summary>
		private int _DefaultHeight = 30;

        bool bFirstTime = false;
		/// <summary>
		/// OnItemClicked casts every entry to SydaZaToolStripButton, so only such buttons may be
		/// stored here.
		/// </summary>
		private ArrayList btnArr = new ArrayList();
		#endregion

		public SydaZaToolStrip()
		{
			InitControl();
			_TotSize.Width = 0;
		}

		#region Propery

        /// <summary>
        /// 버튼의 총 시즈
        /// </summary>
        [System.ComponentModel.Description("버튼의 사이즈 계산")]
        [System.ComponentModel.Category("_Melralia")]
        public System.Drawing.Size ClientSize
		{
			get
			{
				// Returns the stored field only; this member hides the inherited ClientSize, so
				// through this type it does not report the control's real client area.
				return _ClientSize;
			}
			set
			{
				_ClientSize = value;
			}
		}

		#endregion Property

		#region Method

		private TSB_State State
		{
			get	{return _State;}
			set
			{
				if (_State != value)
				{
					_State = value;
					UpdateImages();
					Invalidate();
				}
			}
		}

		public void InitControl()
		{
			// InitImages must run first, since UpdateImages copies one of the frames it builds.
			InitImages();
			UpdateImages();

			this.Dock				= DockStyle.Top;
			this.RenderMode			= ToolStripRenderMode.ManagerRenderMode;
			this.GripStyle			= ToolStripGripStyle.Hidden;
			this.AllowItemReorder	= true;
            this.AutoSize = false;
			this.Location = new Point(205, 25);
			this.Size = new Size(this.Width-205, _DefaultHeight);
		}

		new public System.Windows.Forms.Padding Padding
		{
			get
			{
				return base.Padding;
			}
			set
			{
				// The incoming value is ignored; padding is always 15 pixels on the left.
				base.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
			}
		}

		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = DockStyle.Top;
			}
		}

		private void DrawToolStrip(PaintEventArgs e)
		{
			Rectangle RenderRect = new Rectangle();
			RenderRect.Width = this.Size.Width;
			RenderRect.Height = _DefaultHeight;

			Rectangle FillSrc = RenderRect;
			FillSrc.Width = RenderRect.Width;
			FillSrc.Height = _DefaultHeight;

			TextureBrush br = GetTextureBrush();

			// Nothing is filled when the background image is missing, and the brush is disposed
			// even if the fill throws.
			try{if (br != null) e.Graphics.FillRectangle(br, FillSrc);}
			finally {if (br != null) br.Dispose();}
		}

		private TextureBrush GetTextureBrush()
		{
			if (_BackImgCenter != null)
			{
				TextureBrush br = new TextureBrush(_BackImgCenter);

				return br;
			}

			return null;
		}

		private void DrawToolStripArrow(PaintEventArgs e)
		{
			this.OverflowButton.Overflow = ToolStripItemOverflow.Always;

			Rectangle RenderRect = new Rectangle();
			RenderRect.Width		= _BackImgArrowCutted.Width;
			RenderRect.Height		= _BackImgArrowCutted.Height;
			RenderRect.X			= this.Size.Width - 18 - 10;
		}

		public void InitImages()
		{
			_BackImgCenter			= MelraliaGraphics.GetImage( ImageEnum.SubBand_BackCenter);
			_BackImgArrow			= MelraliaGraphics.GetImage( ImageEnum.Test_ToolStrip);

			// The sprite holds frames side by side 14 pixels apart: Normal at x 0, Over at 14,
			// Down at 28, Disable at 42.
			m_BackImgArrowCuttedNormal	= MakeCurrentImage(_BackImgArrow, new Rectangle(0*14, 0*23, 14, 23));
			m_BackImgArrowCuttedOver	= MakeCurrentImage(_BackImgArrow, new Rectangle(1*14, 0*23, 14, 23));
			m_BackImgArrowCuttedDown	= MakeCurrentImage(_BackImgArrow, new Rectangle(2*14, 0*23, 14, 23));
			m_BackImgArrowCuttedDisable	= MakeCurrentImage(_BackImgArrow, new Rectangle(3*14, 0*23, 14, 23));
		}

		public void UpdateImages()
		{
			// A State matching none of the four leaves the previous frame in place.
			if(State == TSB_State.Normal)			_BackImgArrowCutted				= m_BackImgArrowCuttedNormal;
			else if(State == TSB_State.MouseOver)	_BackImgArrowCutted				= m_BackImgArrowCuttedOver;
			else if(State == TSB_State.MouseDown)	_BackImgArrowCutted				= m_BackImgArrowCuttedDown;
			else if(State == TSB_State.Disable)		_BackImgArrowCutted				= m_BackImgArrowCuttedDisable;
		}

		private Image MakeCurrentImage(Image source, Rectangle part)
		{
			// Copies the chosen region into a new bitmap of the region's size; with a null source
			// the bitmap comes back blank.
			Bitmap bmp			= new Bitmap (part.Width, part.Height);
			Graphics g			= Graphics.FromImage(bmp);

			if (source != null)
				g.DrawImage(source, 0,0, part, GraphicsUnit.Pixel);

			g.Dispose();

			return bmp;
		}

		#endregion Method

		#region Overide

		protected override void OnItemAdded(ToolStripItemEventArgs e)
		{
			base.OnItemAdded(e);
			// Adds the item's width as it is when added; removal subtracts its width at that later
			// time.
			_TotSize.Width += e.Item.Size.Width;
		}

		protected override void OnItemRemoved(ToolStripItemEventArgs e)
		{
			base.OnItemRemoved(e);
			_TotSize.Width -= e.Item.Size.Width;
		}

		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			base.OnItemClicked(e);

			// Works on a snapshot, resets enabled buttons to Normal through their public field
			// and, since that bypasses their State setter, refreshes images and repaints each one
			// itself; disabled buttons keep their state.
			object[] btns = btnArr.ToArray();
			for(int i=0; i<btns.Length; i++)
			{		
				if (((SydaZaToolStripButton)btns[i]).Enabled)
					((SydaZaToolStripButton)btns[i])._State = TSB_State.Normal;

				((SydaZaToolStripButton)btns[i]).UpdateImages();
				((SydaZaToolStripButton)btns[i]).Invalidate();
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Height is pinned before the base layout runs, so items are laid out inside 30
			// pixels.
			this.Size = new Size(this.Size.Width, _DefaultHeight);
			base.OnLayout(levent);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DrawToolStrip(e);
			base.OnPaint(e);
			DrawToolStripArrow(e);	
			
			if(bFirstTime == false)
			{
				
				this.Renderer = new SpGridStripRenderer();
				bFirstTime = true;
			}
			//타구조 폼에 사용시 ToolStrip이 가운데에 표시되는 문제가 발생하였습니다.
			//이 문제때문에 PainteVenArgs 인자에 값을 받은후 그리는 부분이므로 여기서
			//dock을 sfill로 설정하여 수정하여주니 위치조정이 가능해졌습니다.
			this.Dock = System.Windows.Forms.DockStyle.Fill;

		}

		protected override void OnLayoutCompleted(EventArgs e)
		{
			// Buttons whose text has at most five characters get 74x23; "Save" becomes 74x23 while
			// "Settings" keeps its width at height 23.
			Size UsedSize = new Size(74, 23);
			Padding UsedMargin = new Padding(2, 0, 0, 0);
			foreach(ToolStripItem it in this.Items)
			{
				if (it.Margin != UsedMargin)
					it.Margin = UsedMargin;		//performance issue
				it.Size = new Size(it.Width, 23);

				if (it is SydaZaToolStripButton)
				{
					if(it.Text.Length <= 5)
					{
						if (it.Size != UsedSize)
							it.Size = UsedSize;
					}
				}
			}
			base.OnLayoutCompleted(e);
		}


		protected override void Dispose(bool disposing)
		{
			_BackImgCenter			= null;
			_BackImgArrow			= null;
			_BackImgArrowCutted		= null;
			m_BackImgArrowCuttedNormal	= null;
			m_BackImgArrowCuttedOver	= null;
			m_BackImgArrowCuttedDown	= null;
			m_BackImgArrowCuttedDisable	= null;

			if(btnArr != null){
				btnArr.Clear();
				btnArr = null;
			}

			base.Dispose(disposing);
		}

		#endregion Overide
	}
}

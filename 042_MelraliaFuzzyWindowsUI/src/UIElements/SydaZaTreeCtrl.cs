/*
 * A TreeView that paints every node itself: dotted connector lines, plus/minus images, a checkbox
 * cut from an image strip, and the text, all placed by rectangle helpers measured from each node's
 * Bounds. Space and clicks on the check box toggle Checked through its own
 * DzBeforeCheck/DzAfterCheck pair, independent of the base CheckBoxes property. The border lives
 * in the non-client area: CreateParams keeps only the system border style matching the borderStyle
 * field, WndProc passes WM_NCPAINT to a helper that calls back into NonClientPaint, and border
 * property setters force a frame repaint through InvalidateWindow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Win32;
using System.Security;
using Melralia.Fuzzy.Windows.UI.UIElements;


namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// TreeView에 대한 새 UI 요소를 제공합니다.
	/// </summary>
	[ToolboxBitmap(typeof(TreeView)), ToolboxItem(true)]
    public class SydaZaTreeCtrl : TreeView, INonClientPaintingSupport, System.ComponentModel.ISupportInitialize
	{
        #region "_Melralia" Category로 사용하는 EventHandler

        /// <summary>
        /// Raised before this control toggles a node by Space or by clicking its check box; setting
        /// Cancel leaves the node unchanged.
        /// </summary>
        [Category("_Melralia")]
        public event System.Windows.Forms.TreeViewCancelEventHandler DzBeforeCheck;
        [Category("_Melralia")]
        public event System.Windows.Forms.TreeViewEventHandler DzAfterCheck;

        #endregion

        /// <summary>
        /// Border settings read by NonClientPaint when painting the frame; borderStyle is also read
        /// by CreateParams.
        /// </summary>
        System.Windows.Forms.Border3DSide	borderSides = System.Windows.Forms.Border3DSide.All;
        System.Windows.Forms.Border3DStyle	border3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
        System.Windows.Forms.BorderStyle	borderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        System.Windows.Forms.ButtonBorderStyle borderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
        System.Drawing.Color				borderColor = System.Drawing.Color.Black;
        private SydaZaControlDrawing controlDrawing;

        /// <summary>
        /// An image strip: the 13x13 cell at x=0 is drawn for unchecked nodes and the one at x=26
        /// for checked nodes.
        /// </summary>
        private Image	m_imgCheck	= null; // 체크된 것 
        private Image	m_imgMinus	= null; // -
        private Image	m_imgPlus	= null; // +
        private Brush	m_brushText	= null; // text
        private Brush	m_brushBack	= null; // background

        /// <summary>
        /// Backs CheckVisible, which drives the owner-drawn check box and the text and line
        /// offsets; base.CheckBoxes is not consulted when painting.
        /// </summary>
        private bool	m_bCheckBox = true;
        private bool	m_bLine		= true;

        /// <summary>
        /// Holds the region handle returned by the helper on the latest WM_NCPAINT.
        /// </summary>
        IntPtr cachedRgn = IntPtr.Zero;

        #region 생성자/소멸자

		/// <summary>SydaZaTreeCtrl 컨트롤의 새 인스턴스를 초기화합니다.</summary>
		public SydaZaTreeCtrl()
		{
            // The border color starts from the design color for TreeView BackColor, not its
            // ForeColor.
            this.borderColor = MelraliaDesigns.GetControlColor(ControlType.TreeView, PropertyType.BackColor);
            this.m_imgCheck = MelraliaGraphics.GetImage(ImageEnum.img_tree_check); // 체크된 것 
            // With OwnerDrawAll, OnDrawNode paints the whole row, so anything it skips is not
            // drawn.
            this.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;

            this.controlDrawing = new SydaZaControlDrawing();
            // The text brush also supplies the dotted line pen; the back brush fills only the
            // selected node's text highlight.
            m_brushText = new System.Drawing.SolidBrush(MelraliaDesigns.GetControlColor(ControlType.TreeView, PropertyType.ForeColor));
            m_brushBack = new System.Drawing.SolidBrush(MelraliaDesigns.GetControlColor(ControlType.TreeView, PropertyType.BaseColor));
            m_imgMinus = MelraliaGraphics.GetImage(ImageEnum.img_tree_minus);	// -
            m_imgPlus	= MelraliaGraphics.GetImage(ImageEnum.img_tree_plus);	// +

            // Double buffering keeps the full Refresh calls made on expand, collapse and property
            // changes from flickering.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}

		#endregion

		#region _Melralia
		
		/// <summary>
        /// SydaZaTreeCtrl 컨트롤에 대해 DzBeforeCheck 이벤트를 발생시킵니다.
		/// </summary>
		/// <param name="e"> 이벤트에 대한 데이터를 포함하는 TreeViewCancelEventArgs입니다.</param>
        protected void OnDzBeforeCheck(TreeViewCancelEventArgs e)
        {
            if( DzBeforeCheck != null )
                DzBeforeCheck( this, e );
        }
		/// <summary>
        /// SydaZaTreeCtrl 컨트롤에 대해 DzAfterCheck 이벤트를 발생시킵니다.
        /// </summary>
		/// <param name="e">이벤트에 대한 데이터를 포함하는 TreeViewEventArgs입니다.</param>
        protected void OnDzAfterCheck(TreeViewEventArgs e)
        {
            if( DzAfterCheck != null )
                DzAfterCheck( this, e );
        }
		#endregion

		#region 생성/소멸


		/// <summary>
		/// 오버라이드 대체
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Only an unmodified Space toggles; base.OnKeyDown runs afterwards for every key,
			// including Space.
			switch(e.KeyCode)
			{
				case Keys.Space:		// CheckVisible
                    if (e.Modifiers == Keys.None)
                    {
                        TreeNode node = SelectedNode;
                        if (node != null)
                        {
                            TreeViewCancelEventArgs tve = new TreeViewCancelEventArgs(node, false, TreeViewAction.ByKeyboard);
                            this.OnDzBeforeCheck(tve);
                            if (tve.Cancel == false)
                            {
                                node.Checked = !node.Checked; // 체크상태 바꾸고
                                this.OnDzAfterCheck(new TreeViewEventArgs(node, TreeViewAction.ByKeyboard)); // 이벤트 발생
                                // Only the toggled node's row is repainted, enough to redraw its
                                // check image.
                                Invalidate(node.Bounds); // 부분 다시 그리기
                            }
                        }
                    }
					break;
			}
			base.OnKeyDown (e);
		}

		/// <summary> 오버라이드 대체 </summary>
		/// <param name="e"></param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			// GetNodeAt returns null over empty space below the last row, so such clicks only
			// reach the base handler.
			TreeNode node = this.GetNodeAt(e.X, e.Y);
			if(node != null)
			{
			    // The hit must fall inside the 13x13 check rectangle; clicks on the text or the
			    // plus/minus do not toggle.
			    if(this.CheckVisible && this.GetCheckRectangle(node).Contains(e.Location))
				{
                    TreeViewCancelEventArgs tve = new TreeViewCancelEventArgs( node, false, TreeViewAction.ByMouse );
                    this.OnDzBeforeCheck( tve );
                    if( tve.Cancel == false )
                    {
                        node.Checked = !node.Checked;
                        this.OnDzAfterCheck( new TreeViewEventArgs( node, TreeViewAction.ByMouse ) );
                        Invalidate( node.Bounds );
                    }
				}
			}

			base.OnMouseClick (e);
		}


		/// <summary> 오버라이드 대체 </summary>
		/// <param name="e"></param>
		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			// The whole control is repainted because connector lines run through rows other than
			// the expanded node's.
			Refresh();
			base.OnAfterExpand (e);
		}


		/// <summary> 오버라이드 대체 </summary>
		/// <param name="e"></param>
		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			Refresh();
			base.OnAfterCollapse (e);
		}
		#endregion

		#region OnDrawNode
		/// <summary>
		/// 각 노드 그리기
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			if(this.LineVisible == true)		// + / -, Line 그리기
			{
				#region + / -, Line 그리기

				Pen pen;
				Point[] pts;

				// 공통
				pen = new Pen(m_brushText);
				pen.DashStyle = DashStyle.Dot;

				// Horizontal stub from just right of the plus/minus box's centre to the text's
				// left edge.
				pts			= this.GetHLinePoints(e.Node);
				e.Graphics.DrawLine(pen, pts[0], pts[1]);

				#region 다른 노드 Line 처리
				// For a root whose previous root is scrolled out of view, that root is drawn again
				// so its line down to this node appears; the recursion walks back through hidden
				// roots until one is visible or first. The helpers use each node's own Bounds, so
				// e.Bounds only passes through.
				if(e.Node.Parent == null)		// root
				{
					// 다른 node line
					if(e.Node.PrevNode != null && e.Node.PrevNode.IsVisible == false)
					{
						this.OnDrawNode(new DrawTreeNodeEventArgs(e.Graphics,
							e.Node.PrevNode,
							e.Bounds,
							e.State));
					}
					else if(e.Node.NextNode != null)
					{
						// Otherwise a visible root draws its own line down to the next root; the
						// last root draws none.
						pts			= this.GetVLinePoints(e.Node);
						e.Graphics.DrawLine(pen, pts[0], pts[1]);
					}
				}
				#endregion

				#region 자식
				// An expanded node with children draws a line from below its own row down to the
				// middle of its last child's row.
				if(e.Node.GetNodeCount(false) > 0 && e.Node.IsExpanded == true)
				{
					pts			= this.GetVLinePointsExpand(e.Node);
					e.Graphics.DrawLine(pen, pts[0], pts[1]);
				}
				#endregion

				if(e.Node.Parent != null)
				{
					// Drawing the parent too, even when it is off screen, redraws its line to its
					// last child and, recursively, the lines of every ancestor; the recursion ends
					// at a root. After that, the plus/minus of each visible sibling that has
					// children is redrawn over those lines.
					this.OnDrawNode(new DrawTreeNodeEventArgs(e.Graphics, e.Node.Parent, e.Bounds, e.State));

                    // +/-
                    for (TreeNode node = e.Node.Parent.FirstNode; node != null; node = node.NextNode)
                    {
                        if (node.GetNodeCount(false) > 0 && node.IsVisible == true)
                            this.DrawPlusMinus(node, e.Graphics);
                    }
				}

				pen.Dispose();
				pen = null;
				#endregion
			}

			#region +/-
			// The plus/minus is drawn for any node with children, even when LineVisible is false.
			if(e.Node.GetNodeCount(false) > 0)
			{
				this.DrawPlusMinus(e.Node, e.Graphics);
			}

			#endregion

			#region check
			if(this.CheckVisible == true)
			{
				Rectangle rect = this.GetCheckRectangle(e.Node);
				if(e.Node.Checked == true)
				{
					e.Graphics.DrawImage(m_imgCheck, rect, new Rectangle(26,0,13,13), GraphicsUnit.Pixel);
				}
				else
				{
					e.Graphics.DrawImage(m_imgCheck, rect, new Rectangle(0,0,13,13), GraphicsUnit.Pixel);
				}
			}	
			#endregion

			#region text
			Rectangle rectTxt = this.GetTextRectangle(e.Node);
			if(e.Node.IsSelected == true)
			{
				// The highlight is only as wide as the measured text, because rectTxt's width
				// extends well past the text.
				SizeF size = e.Graphics.MeasureString(e.Node.Text, this.Font);
				e.Graphics.FillRectangle(m_brushBack, rectTxt.Left, rectTxt.Top, size.Width, rectTxt.Height);
				e.Graphics.DrawString(e.Node.Text, this.Font, System.Drawing.Brushes.White, rectTxt);
			}
			else
			{
				e.Graphics.DrawString(e.Node.Text, this.Font, m_brushText, rectTxt);
			}
			#endregion

			// The base call raises the DrawNode event after this painting.
			base.OnDrawNode (e);
		}

		private void DrawPlusMinus(TreeNode node, Graphics g)
		{
			// The whole image is scaled into the 9x9 expand rectangle.
			Rectangle rect = this.GetExpandeRectangle(node);
			GraphicsUnit unit = GraphicsUnit.Pixel;
			if(node.IsExpanded == true)
			{
				g.DrawImage(m_imgMinus, rect, m_imgMinus.GetBounds(ref unit), GraphicsUnit.Pixel);
			}
			else
			{
				g.DrawImage(m_imgPlus, rect, m_imgPlus.GetBounds(ref unit), GraphicsUnit.Pixel);
			}
		}

		#region GetPoints

		private Point[] GetHLinePoints(TreeNode node)
		{
			Rectangle rect		= this.GetExpandeRectangle(node);

			Point[] pts			= new Point[2];
			// Example: the box spans Bounds.Left-13 to Left-5, so the stub starts at Left-13+4+1 =
			// Left-8 and runs at the box's vertical centre.
			pts[0].X			= rect.Left + rect.Width/2 + 1;
			pts[0].Y			= pts[1].Y = rect.Top + rect.Height/2;
			pts[1].X			= this.GetTextRectangle(node).Left;

			return pts;

		}
		private Point[] GetVLinePointsExpand(TreeNode node)
		{
			Point[] pts				= new Point[2];
			Rectangle rect			= new Rectangle();
			Rectangle rectLast		= new Rectangle();
			int nTemp = 0;
			if(this.CheckVisible == true)
			{
				rect				= this.GetCheckRectangle(node);
				rectLast			= this.GetCheckRectangle(node.LastNode);
				// Both branches give the same X: check left is Bounds.Left+4 and 4+6 = 10, text
				// left without a check is Bounds.Left+1 and 1+9 = 10. LastNode must exist, which
				// the caller checks with GetNodeCount.
				pts[0].X			= pts[1].X = nTemp = rect.Left + 6;
			}
			else
			{
				rect				= this.GetTextRectangle(node);
				rectLast			= this.GetTextRectangle(node.LastNode);
				pts[0].X			= pts[1].X = nTemp = rect.Left + 9;
			}
			pts[0].Y			= rect.Bottom;
			// Ends half a 13-pixel row (6 pixels) below the last child's top.
			pts[1].Y			= rectLast.Top + rect.Height/2;

			return pts;
		}

		private Point[] GetVLinePoints(TreeNode node)
		{
			Rectangle rect		= this.GetExpandeRectangle(node);
			Rectangle rectLast	= this.GetExpandeRectangle(node.NextNode);

			Point[] pts			= new Point[2];
			// Left+4 is the centre column of the 9-pixel box. NextNode must be non-null, which the
			// caller checks before calling.
			pts[0].X			= pts[1].X = rect.Left + 4;
			pts[0].Y			= rect.Bottom;
			// If the next node has children the line stops at the top of its plus/minus image
			// instead of running behind it to the centre.
			if(node.NextNode.GetNodeCount(false) > 0)
			{
				pts[1].Y		= rectLast.Top;
			}
			else
			{
				pts[1].Y		= rectLast.Top + rect.Height/2;
			}

			return pts;

		}
		#endregion

		private Rectangle GetExpandeRectangle(TreeNode node)
		{
			// The -2 and +2 cancel, so the top is Bounds.Top + (ItemHeight-9)/2; with ItemHeight
			// 16 that is Top+3. The box sits 13 pixels left of Bounds, in the indent area.
			int panTop			= node.Bounds.Top + (this.ItemHeight - 9)/2 -2;
			return new Rectangle(node.Bounds.Left - 13, panTop + 2, 9, 9);
		}

		private Rectangle GetCheckRectangle(TreeNode node)
		{
			// Vertically centred 13x13 box; with ItemHeight 16, (16-13)/2 = 1, so Top+1, starting
			// 4 pixels right of Bounds.Left.
			int nTop			= node.Bounds.Top + (this.ItemHeight - 13)/2;
			return new Rectangle(node.Bounds.Left + 4, nTop, 13, 13);
		}

		private Rectangle GetTextRectangle(TreeNode node)
		{
			int nTop			= node.Bounds.Top + (this.ItemHeight - 13)/2;
			// Text starts at Left+18 when the check box (Left+4 to Left+17) is shown, else Left+1;
			// the width is Bounds.Right, not the node's own width.
			return new Rectangle(node.Bounds.Left + (this.CheckVisible ? 18 : 1), nTop, node.Bounds.Right, 13);
		}

		/// <summary>
		/// 하위 node를 부모의 TreeCheck 상태에 따라 변경
		/// </summary>
		/// <param name="parentnode"></param>
		public void SetSyncChildCheck(TreeNode parentnode)
		{
			// Copies the parent's Checked to every descendant, depth first; DzBeforeCheck and
			// DzAfterCheck are not raised here.
			bool bCheck = parentnode.Checked;
			TreeNode node = parentnode.FirstNode;

			for(int i=0; i<parentnode.GetNodeCount(false); i++)
			{
				if(node != null)
				{
					node.Checked = bCheck;
					if(node.GetNodeCount(false) > 0)
					{
						SetSyncChildCheck(node);
					}
					node = node.NextNode;
				}
			}
		}

		#endregion

		[DescriptionAttribute("라인이 보여지는지에 대한 설정을 가져고거나 설정합니다.")]
		[DefaultValueAttribute(true)]
		[Category("_Melralia")]
		public bool LineVisible
		{
			get
			{
				return m_bLine;
			}
			set
			{
				// Repaints only when the value actually changes.
				if(m_bLine != value)
				{
					m_bLine = value;
					Refresh();
				}
			}
		}

		/// <summary>
		/// Hidden from the property grid and just forwarded to the base; node painting uses
		/// CheckVisible instead.
		/// </summary>
		[Browsable(false)]
		[Category("_Melralia")]
        [Description("체크박스가 보여지는지에 대한 설정을 가져고거나 설정합니다.")]
        public new bool CheckBoxes
		{
			get
			{
                return base.CheckBoxes;
			}
			set
			{
                base.CheckBoxes = value;
			}
		}

		[DefaultValueAttribute(true)]
		public bool CheckVisible
		{
			get
			{
				return m_bCheckBox;
			}
			set
			{
				// Changing it moves the text and the vertical lines, so the whole control is
				// repainted.
				if(m_bCheckBox != value)
				{
					m_bCheckBox = value;
					Refresh();
				}
			}
		}

        [DefaultValue(Border3DSide.All)]
        public Border3DSide BorderSides {
            get { return this.borderSides; }
            set {
                // Middle draws no border; All uses the DrawBorder overload without sides.
                if(this.borderSides != value) {
                    this.borderSides = value;
                    InvalidateWindow();
                }
            }
        }

		/// <summary>윈도우의 배경색을 설정하거나 반환합니다.</summary>
		/// <value> 윈도우의 배경색을 나타내는 System.Drawing.Color 값입니다.</value>
		/// <remarks> 디자인 타임이나 실행 중에 이 속성을 설정할 수 있습니다.</remarks>
		public override System.Drawing.Color BackColor {
			// Passes through to the base; NonClientPaint fills the border strips with this color
			// before drawing the border.
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}


		/// <summary>윈도우의 명암 선 색을 반환하거나 설정합니다.</summary>
		/// <value> 윈도우의 명암 선 색을 나타내는 System.Drawing.Color 값입니다.</value>
		/// <remarks> 디자인 타임이나 실행 중에 컨트롤의 색을 설정할 수 있습니다.</remarks>
		public System.Drawing.Color BorderColor {
			get { return this.borderColor; }
			set {
				if(this.borderColor != value) {
					this.borderColor = value;
					InvalidateWindow();
				}
			}
		}

        [DefaultValue(ButtonBorderStyle.Solid)]
        public ButtonBorderStyle BorderSingle {
			get { return this.borderSingle; }
			set {
				if(this.borderSingle != value) {
					this.borderSingle = value;
					InvalidateWindow();
				}
			}
		}

        [DefaultValue(Border3DStyle.Sunken)]
        public Border3DStyle Border3DStyle {
            get { return this.border3DStyle; }
            set {
                if(this.border3DStyle != value) {
                    this.border3DStyle = value;
                    InvalidateWindow();
                }
            }
        }

        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle {
            get { return this.borderStyle; }
            set {
                // base.BorderStyle is reset to None on every set; only when the value differs is
                // it set again, with FixedSingle passed as Fixed3D, while the field keeps the
                // requested value.
                base.BorderStyle = BorderStyle.None;
                if(this.borderStyle != value) {
                    BorderStyle bs = value;
                    if(value == BorderStyle.FixedSingle)
                        bs = BorderStyle.Fixed3D;

                    base.BorderStyle = bs;
                    this.borderStyle = value;

                    // UpdateStyles reapplies CreateParams, which now reads the new field value.
                    UpdateStyles();
                    InvalidateWindow();
                }
            }
        }

        private void InvalidateWindow() 
        {
            int flags = 0x0501; // RDW_INVALIDATE | RDW_UPDATENOW | RDW_FRAME
            // RDW_FRAME makes Windows send WM_NCPAINT, so border changes appear at once. Reading
            // Handle creates the window handle if it does not exist yet.
            User32.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, (uint)flags);
        }

        protected override void WndProc(ref Message m)
        {
            // The helper paints first; base.WndProc still processes the message afterwards.
            if(m.Msg == 0x0085) // WM_NCPAINT
                cachedRgn = SydaZaDrawingUtils.NCPaintHelper(this, this, ref m);

            base.WndProc(ref m);
        }

        #region INonClientPaintingSupport 멤버

        IntPtr INonClientPaintingSupport.NonClientPaint(PaintEventArgs e, Rectangle displayRect, Rectangle windowRectInScreen) 
        {
            Graphics g = e.Graphics;
            Rectangle rcBounds = displayRect;
            // Fixed3D uses 2 pixels, None 0, FixedSingle 1.
            int borderSize = (borderStyle == BorderStyle.Fixed3D) ? 2 : 1;
            if(borderStyle == BorderStyle.None)
                borderSize = 0;

            // Right and bottom use Width and Height directly, which matches only a rectangle at
            // the origin. Example: 200x100 with FixedSingle gives 1-pixel strips at x=0, y=0,
            // x=199 and y=99.
            Rectangle[] r = new[] {
                                      // left
                                      new Rectangle(rcBounds.Location, new Size(borderSize, rcBounds.Height)),
                                      
                                      // top
                                      new Rectangle(rcBounds.Location, new Size(rcBounds.Width, borderSize)),
                                      
                                      // right
                                      new Rectangle(rcBounds.Width - borderSize, rcBounds.Y, borderSize, rcBounds.Height),
                                      
                                      // bottom
                                      new Rectangle(rcBounds.X, rcBounds.Height - borderSize, rcBounds.Width, borderSize)
                                  };

            Brush brush = new SolidBrush(this.BackColor);
            for(int i = 0; i < 4; i++)
                g.FillRectangle(brush, r[i]);

            brush.Dispose();

            if(BorderSides == Border3DSide.All)
                controlDrawing.DrawBorder(g, rcBounds, borderStyle, border3DStyle, borderSingle, borderColor);
            else if(BorderSides != Border3DSide.Middle)
                controlDrawing.DrawBorder(g, rcBounds, borderStyle, border3DStyle, borderSingle, borderColor, BorderSides);

            // Returns the window rectangle in screen coordinates shrunk by the border width on
            // every side.
            return GDI32.CreateRectRgn(windowRectInScreen.Left + borderSize, 
                windowRectInScreen.Top + borderSize, 
                windowRectInScreen.Right - borderSize, 
                windowRectInScreen.Bottom - borderSize);
        }

        #endregion


        protected override CreateParams CreateParams 
        {
            get 
            {
                CreateParams cp = base.CreateParams;

                int WS_EX_CONTROLPARENT = 0x00010000;

                // WS_BORDER and WS_EX_CLIENTEDGE together make a 3d effect.   
                cp.ExStyle |= WS_EX_CONTROLPARENT;
                // Both system border styles are cleared first, so the switch below leaves exactly
                // the one matching borderStyle, or none.
                cp.ExStyle &= ~0x00000200; // WS_EX_CLIENTEDGE
                // Don't use the system's own border painting
                cp.Style &= ~0x00800000; // WS_BORDER

                switch(borderStyle) 
                {
                    case BorderStyle.Fixed3D:
                        cp.ExStyle |= 0x00000200; // WS_EX_CLIENTEDGE

                        break;
                    case BorderStyle.FixedSingle:
                        cp.Style |= 0x00800000; // WS_BORDER
                        break;

                    default:
                        break;
                }

                return cp;
            }
        }
        #region ISupportInitialize 멤버

        /// <summary>
        /// Designer BeginInit and EndInit calls do nothing here.
        /// </summary>
        void ISupportInitialize.BeginInit() 
        {
        }

        void ISupportInitialize.EndInit() 
        {
        }

        #endregion
    }
}

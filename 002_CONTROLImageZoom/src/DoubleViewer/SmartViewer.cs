/*
 * A user control that hosts a ViewerForm2 in a fill panel, with a title strip above it and a
 * bottom bar below. The bottom bar has zoom buttons for 100%, 150% and 200% and previous/next page
 * navigation. SetViewer(ViewerForm2) has to run before Reset, zooming or paging, since each of
 * those dereferences the stored viewer. When the viewer raises EndPrintDRF, the handler moves onto
 * the control's thread, reads the total page count, and shows the page panel set to page 1. Zoom
 * button clicks apply SetWidthFit and then forward the click to the public Zoom…ButtonDown
 * delegates; the public Zoom100/150/200 methods zoom without raising them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.ReportViewer.Viewer;
using Melralia.Fuzzy.Windows.UI;
using Melralia.Fuzzy.Windows.UI.UIElements;

namespace CONTROL.ImageZoom.DoubleViewer
{
    public class SmartViewer : UserControl
    {
        #region Private member variable & property
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelZoom;
        private SydaZaButton btZoom200;
        private SydaZaButton btZoom150;
        private SydaZaButton btZoom100;
        private System.Windows.Forms.Panel panelPage;
        private ImageButton btLastPage;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelPage;
        private ImageButton btNextPage;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.Panel panelLastTerm;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Panel panelViewer;
        /// <summary>
        /// Assigned only by SetViewer(ViewerForm2). Reset, SetZoom, SetPageCount, SetPagePanel and
        /// both page handlers dereference it.
        /// </summary>
        ViewerForm2 viewer = null;
        /// <summary>
        /// Each is raised by the matching zoom button's click handler after that handler has
        /// applied the zoom, passing the button's sender and args through. They stay null, and are
        /// skipped, unless a caller assigns them.
        /// </summary>
        public DzMouseEventHandler Zoom100ButtonDown;
        public DzMouseEventHandler Zoom150ButtonDown;
        public DzMouseEventHandler Zoom200ButtonDown;
        #endregion

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelLastTerm = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.panelZoom = new System.Windows.Forms.Panel();
            this.btZoom200 = new SydaZaButton();
            this.btZoom150 = new SydaZaButton();
            this.btZoom100 = new SydaZaButton();
            this.panelPage = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelPage = new System.Windows.Forms.Label();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.panelViewer = new System.Windows.Forms.Panel();
            this.btLastPage = new CONTROL.ImageZoom.ImageButton();
            this.btNextPage = new CONTROL.ImageZoom.ImageButton();
            this.panelHeader.SuspendLayout();
            this.panelLastTerm.SuspendLayout();
            this.panelZoom.SuspendLayout();
            this.panelPage.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.panelLastTerm);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(415, 23);
            this.panelHeader.TabIndex = 23;
            // 
            // panelLastTerm
            // 
            this.panelLastTerm.BackColor = System.Drawing.Color.FromArgb(222, 215, 235);
            this.panelLastTerm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelLastTerm.Controls.Add(this.labelHeader);
            this.panelLastTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLastTerm.Location = new System.Drawing.Point(0, 0);
            this.panelLastTerm.Margin = new System.Windows.Forms.Padding(0, 2, 4, 2);
            this.panelLastTerm.Name = "panelLastTerm";
            this.panelLastTerm.Size = new System.Drawing.Size(415, 23);
            this.panelLastTerm.TabIndex = 5;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelHeader.ForeColor = System.Drawing.Color.Indigo;
            this.labelHeader.Location = new System.Drawing.Point(6, 5);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(35, 13);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "전기";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelZoom
            // 
            this.panelZoom.Controls.Add(this.btZoom200);
            this.panelZoom.Controls.Add(this.btZoom150);
            this.panelZoom.Controls.Add(this.btZoom100);
            this.panelZoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelZoom.Location = new System.Drawing.Point(3, 3);
            this.panelZoom.Name = "panelZoom";
            this.panelZoom.Size = new System.Drawing.Size(164, 28);
            this.panelZoom.TabIndex = 21;
            // 
            // btZoom200
            // 
            this.btZoom200.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btZoom200.BackColor = System.Drawing.Color.Transparent;
            this.btZoom200.Focusable = false;
            this.btZoom200.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btZoom200.GuideKey = null;
            this.btZoom200.Location = new System.Drawing.Point(115, 3);
            this.btZoom200.Name = "btZoom200";
            this.btZoom200.Size = new System.Drawing.Size(50, 22);
            this.btZoom200.TabIndex = 21;
            this.btZoom200.Text = "200%";
            this.btZoom200.TextKey = "";
            this.btZoom200.UseVisualStyleBackColor = true;
            this.btZoom200.Click += new DzMouseEventHandler(this.btZoom200_Click);
            // 
            // btZoom150
            // 
            this.btZoom150.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btZoom150.BackColor = System.Drawing.Color.Transparent;
            this.btZoom150.Focusable = false;
            this.btZoom150.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btZoom150.GuideKey = null;
            this.btZoom150.Location = new System.Drawing.Point(59, 3);
            this.btZoom150.Name = "btZoom150";
            this.btZoom150.Size = new System.Drawing.Size(50, 22);
            this.btZoom150.TabIndex = 20;
            this.btZoom150.Text = "150%";
            this.btZoom150.TextKey = "";
            this.btZoom150.UseVisualStyleBackColor = true;
            this.btZoom150.Click += new DzMouseEventHandler(this.btZoom150_Click);
            // 
            // btZoom100
            // 
            this.btZoom100.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btZoom100.BackColor = System.Drawing.Color.Transparent;
            this.btZoom100.Focusable = false;
            this.btZoom100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btZoom100.GuideKey = null;
            this.btZoom100.Location = new System.Drawing.Point(3, 3);
            this.btZoom100.Name = "btZoom100";
            this.btZoom100.Size = new System.Drawing.Size(50, 22);
            this.btZoom100.TabIndex = 19;
            this.btZoom100.Text = "100%";
            this.btZoom100.TextKey = "";
            this.btZoom100.UseVisualStyleBackColor = true;
            this.btZoom100.Click += new DzMouseEventHandler(this.btZoom100_Click);
            // 
            // panelPage
            // 
            this.panelPage.Controls.Add(this.btLastPage);
            this.panelPage.Controls.Add(this.panel7);
            this.panelPage.Controls.Add(this.btNextPage);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPage.Location = new System.Drawing.Point(299, 3);
            this.panelPage.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(111, 28);
            this.panelPage.TabIndex = 23;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Controls.Add(this.labelPage);
            this.panel7.Location = new System.Drawing.Point(38, 1);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(41, 27);
            this.panel7.TabIndex = 1;
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPage.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.labelPage.Location = new System.Drawing.Point(6, 5);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(30, 16);
            this.labelPage.TabIndex = 0;
            this.labelPage.Text = "0/0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpBottom
            // 
            this.tlpBottom.BackColor = System.Drawing.Color.FromArgb(222, 215, 235);
            this.tlpBottom.ColumnCount = 3;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpBottom.Controls.Add(this.panelZoom, 0, 0);
            this.tlpBottom.Controls.Add(this.panelPage, 2, 0);
            this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpBottom.Location = new System.Drawing.Point(0, 426);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.Size = new System.Drawing.Size(415, 34);
            this.tlpBottom.TabIndex = 21;
            // 
            // panelViewer
            // 
            this.panelViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewer.Location = new System.Drawing.Point(0, 23);
            this.panelViewer.Name = "panelViewer";
            this.panelViewer.Size = new System.Drawing.Size(415, 403);
            this.panelViewer.TabIndex = 24;
            // 
            // btLastPage
            // 
            this.btLastPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btLastPage.ImageClick = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_click;
            this.btLastPage.ImageDisable = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_disable;
            this.btLastPage.ImageHover = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_over;
            this.btLastPage.ImageNormal = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_normal;
            this.btLastPage.Location = new System.Drawing.Point(10, 3);
            this.btLastPage.Name = "btLastPage";
            this.btLastPage.Size = new System.Drawing.Size(23, 23);
            this.btLastPage.TabIndex = 2;
            this.btLastPage.Text = "imageButton2";
            this.btLastPage.Click += new System.EventHandler(this.btLastPage_Click);
            // 
            // btNextPage
            // 
            this.btNextPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNextPage.ImageClick = global::CONTROL.ImageZoom.Properties.Resources.btn_next_click;
            this.btNextPage.ImageDisable = global::CONTROL.ImageZoom.Properties.Resources.btn_next_disable;
            this.btNextPage.ImageHover = global::CONTROL.ImageZoom.Properties.Resources.btn_next_over;
            this.btNextPage.ImageNormal = global::CONTROL.ImageZoom.Properties.Resources.btn_next_normal;
            this.btNextPage.Location = new System.Drawing.Point(85, 2);
            this.btNextPage.Name = "btNextPage";
            this.btNextPage.Size = new System.Drawing.Size(23, 23);
            this.btNextPage.TabIndex = 0;
            this.btNextPage.Text = "imageButton1";
            this.btNextPage.Click += new System.EventHandler(this.btNextPage_Click);
            // 
            // SmartViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelViewer);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.tlpBottom);
            this.Name = "SmartViewer";
            this.Size = new System.Drawing.Size(415, 460);
            this.panelHeader.ResumeLayout(false);
            this.panelLastTerm.ResumeLayout(false);
            this.panelLastTerm.PerformLayout();
            this.panelZoom.ResumeLayout(false);
            this.panelPage.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tlpBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region Constructor
        public SmartViewer()
        {
            InitializeComponent();
        }
        #endregion


        #region Public Method
		/// <summary>
		/// Index 1 switches the bottom bar to a paging-only layout: the zoom panel is removed and
		/// the page panel moves, docked left, into column 0 (the fixed 200-pixel column). Any other
		/// index leaves the layout unchanged.
		/// </summary>
		public void SetViewer(int index) 
		{
			if ( index == 1 )
			{
				// Clearing Parent removes each panel from tlpBottom's Controls, so the page panel
				// can be added again at a new cell.
				this.panelZoom.Parent = null;
				this.panelPage.Parent = null;
				this.panelPage.Dock = DockStyle.Left;
				this.tlpBottom.Controls.Add( this.panelPage, 0, 0 );
			}
		}

        /// <summary>
        /// Viewer 를 등록한다
        /// </summary>
        /// <param name="viewer"></param>
        public void SetViewer( ViewerForm2 viewer )
        {
            // A null viewer is ignored, leaving any earlier viewer and its EndPrintDRF
            // subscription in place.
            if ( viewer != null )
            {
                this.viewer = viewer;
                // This subscription is what fills in the page label and shows the page buttons
                // once printing ends.
                viewer.EndPrintDRF += new EndPrintDRFHandler( this.EndPrint );
                viewer.Dock = DockStyle.Fill;
                this.panelViewer.Controls.Add( viewer );
                viewer.SetBackGroudColor( System.Drawing.Color.White );
            }
        }
        /// <summary>
        /// Viewer 를 초기화한다
        /// </summary>
        public void Reset()
        {
            this.viewer.Reset();
            this.viewer.Refresh();
            // The panel stays hidden until the next EndPrintDRF reports at least one page.
            this.panelPage.Visible = false;
        }

        /// <summary>
        /// 상단 타이틀 (전기/전지 등등) 을 Setting 한다
        /// </summary>
        /// <param name="title"></param>
        public void SetTitle( string title )
        {
            this.labelHeader.Text = title;
        }

        /// <summary>
        /// These have mouse-event signatures so they can be attached to another control's zoom
        /// delegates. Unlike the button click handlers, they don't raise Zoom…ButtonDown.
        /// </summary>
        public void Zoom100( object sender, DzMouseEventArgs e )
        {
            this.SetZoom( 1f );
        }
        public void Zoom150( object sender, DzMouseEventArgs e )
        {
            this.SetZoom( 1.5f );
        }
        public void Zoom200( object sender, DzMouseEventArgs e )
        {
            this.SetZoom( 2f );
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The buttons pass 1, 1.5 or 2, and that value goes unchanged to the viewer's SetWidthFit.
        /// </summary>
        private void SetZoom( float ratio)
        {
            this.viewer.SetWidthFit( ratio );
        }

        /// <summary>
        /// Viewer에서 인쇄완료시 이벤트가 발생하면 Page Count Setting 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndPrint( object sender, EndPrintDRFEvnetArgs e )
        {
            // Invoke blocks until SetPageCount has run on the thread that owns this control,
            // because it changes labels, buttons and panel visibility.
            this.Invoke( new MethodInvoker( () => { this.SetPageCount(); } ) );
        }

        /// <summary>
        /// viewer의 총 페이지 수를 가져와서 Page Count 를 Setting 한다
        /// </summary>
        private void SetPageCount()
        {
            int pageCount = this.viewer.GetTotalPage();

            // A count of zero or less hides paging. Otherwise the panel restarts at page 1,
            // whatever page the viewer shows.
            if ( pageCount > 0 )
            {
                this.SetPagePanel(1);
                this.panelPage.Visible = true;
            }
            else
                this.panelPage.Visible = false;
        }


        private void SetPagePanel( int page )
        {
            // For example, page 2 of 5 gives "2/5" with both buttons enabled. Page 1 disables
            // previous and page 5 disables next.
            this.labelPage.Text = string.Format( "{0}/{1}", page, this.viewer.GetTotalPage());
			this.btLastPage.Enabled = page > 1;
			this.btNextPage.Enabled = page < viewer.GetTotalPage();
        }

        private void btZoom100_Click( object sender, DzMouseEventArgs e )
        {
            this.SetZoom( 1f );
            if ( this.Zoom100ButtonDown != null )
                this.Zoom100ButtonDown(sender, e );
        }

        private void btZoom150_Click( object sender, DzMouseEventArgs e )
        {
            this.SetZoom(1.5f);
            if (this.Zoom150ButtonDown != null)
                this.Zoom150ButtonDown(sender, e);
        }

        private void btZoom200_Click( object sender, DzMouseEventArgs e )
        {
            this.SetZoom(2f);
            if (this.Zoom200ButtonDown != null)
                this.Zoom200ButtonDown(sender, e);
        }

        private void btLastPage_Click( object sender, EventArgs e )
        {
            // The label is updated from this computed page rather than read back from the viewer.
            // Previous is disabled on page 1, so a button click asks for page 1 or higher.
            int page = viewer.GetCurrentPage()-1;
            this.viewer.SetPageMove( page );
			SetPagePanel( page );
        }

        private void btNextPage_Click( object sender, EventArgs e )
        {
			// Mirrors the previous handler: next is disabled on the last page, so the requested
			// page stays within the total.
			int page = viewer.GetCurrentPage() + 1;
			this.viewer.SetPageMove(page);
			SetPagePanel(page);
		}
        #endregion
    }
}

/*
 * Shows one news page in an embedded WebBrowser inside a bordered user control that has a close
 * button at the top right. Init builds the child controls, silences script error dialogs and hooks
 * the error event of each loaded document. Callers pick a page through the StartNavigate
 * overloads, which all end in the string version, so a repeated address is not reloaded. Closing
 * goes through the picture box handlers or a press inside _closeRectangle, and either one calls
 * the owning drop-down's Close when an owner was given.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Melralia.BravoVex.NewsTicker
{
	public class NewsTickerContent : UserControl, IDisposable
    {
        private enum CloseButtonState
        {
            Normal = 1,
            Over,
            Click,
        }
        
        public enum ContentGubun
        {
            조세일보 = 0,
            비즈니스워치
        }

        private IContainer components = null;

        private WebBrowser _browser;
        private string _sourceURL;
        private string _navigatingUrl = string.Empty;
        private string _navigatedUrl = string.Empty;
        private bool _isFirstNavigating = true; 
        private Rectangle _closeRectangle;
        private Image[] _closeBtnImg = null;
        private CloseButtonState _closeButtonState;
        private Font _font;
        private NewsTickerDropDown _owner;
        private DataTable _newsData;
        private PictureBox pictureBox1;

        public delegate void CloseButtonClick(object sender, MouseEventArgs s);
        public event CloseButtonClick CloseButton_Click;

        #region 생성자

        public NewsTickerContent()
		{
            Init(null);
		}


        public NewsTickerContent(NewsTickerDropDown owner)
        {
            this.Parent = null;
            Init(owner);
        }

        /// <summary>
        /// Both constructors share this method, and owner may be null, in which case the close
        /// paths skip the owner's Close. The close images are copied out of ImageConfig here, so
        /// ProductType must already be set on the ticker for a different set to be picked up.
        /// </summary>
        private void Init(NewsTickerDropDown owner)
        {
            _sourceURL = string.Empty;
            _closeButtonState = CloseButtonState.Normal;
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this._owner = owner;

			this._font = new Font("굴림체", 9.0f, FontStyle.Regular);
            
            _closeBtnImg = new Image[] { ImageConfig.CONTENT_CLOSE_NORMAL, ImageConfig.CONTENT_CLOSE_OVER };
            _browser.ScriptErrorsSuppressed = true;
            
            // Bug 수정 참고url http://www.codeproject.com/KB/IP/WebBrowserSilent.aspx?fid=140037&amp;df=90&amp;mpp=25&amp;noise=3&amp;sort=Position&amp;view=Quick&amp;fr=26&amp;select=2179595#xx2179595xx
            FieldInfo oWebBrowser = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);

            // The private field is looked up by name through reflection; if it is not found this
            // step is skipped and only ScriptErrorsSuppressed applies. If it is found, Silent is
            // set on the underlying ActiveX browser so it shows no dialogs.
            if (oWebBrowser != null)
            {
                object oAtiveXWebBrowser = oWebBrowser.GetValue(_browser);
                oAtiveXWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, oAtiveXWebBrowser, new object[] { true });
            }

            // This handler runs for every completed document, so each newly loaded page has its
            // window's Error event routed to Window_Error.
            _browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(_browser_DocumentCompleted);

            // The close hit area is computed only here, from the control's bounds at construction:
            // 41 pixels in from the right edge, 41 by 22 as SizeConfig gives.
            _closeRectangle = new Rectangle();
            _closeRectangle.X = this.Right - 41;
            _closeRectangle.Y = this.Top + 1;
            _closeRectangle.Width = SizeConfig.CONTENT_CLOSE_BUTTON_WIDTH;
            _closeRectangle.Height = SizeConfig.CONTENT_CLOSE_BUTTON_HEIGHT;

            pictureBox1.Image = ContentImage.CloseNormal;
            pictureBox1.BringToFront();
        }

        #endregion

        void _browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ((WebBrowser)sender).Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
        }

        void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error as handled stops the browser from reporting the script error
            // itself.
            e.Handled = true;
        }

        [DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool SetProcessWorkingSetSize(IntPtr pProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);

        [DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern IntPtr GetCurrentProcess();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SPlusPaint(e);
        }

        /// <summary>
        /// A press inside the close area closes the owning drop-down; a press elsewhere, or one
        /// with no owner, only runs the base handling.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            bool isFocusControl = _closeRectangle.Contains(e.X, e.Y);

            if (isFocusControl)
            {
                if (_owner != null)
                {
                    _owner.Close();
                }
            }
        }
        

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Every move sets the state and invalidates only the close area, so just that region
            // is repainted.
            if (_closeRectangle.Contains(e.X, e.Y))
            {
                this._closeButtonState = CloseButtonState.Over;
                this.Invalidate(this._closeRectangle);
            }
            else
            {
                this._closeButtonState = CloseButtonState.Normal;
                this.Invalidate(this._closeRectangle);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this._closeButtonState = CloseButtonState.Normal;
        }

        /// <summary>
        /// Uses the list address with an empty boardSeq value and passes through the same duplicate
        /// check as the other overloads.
        /// </summary>
        public void StartNavigate()
        {
            string url = "http://news.example/ticker/newsticker/rss_pop/?page=1&boardSeq=";

            StartNavigate(url);
        }

        /// <summary>
        /// A value outside the two enum members leaves url empty, and the empty string is still
        /// passed to the string overload.
        /// </summary>
        public void StartNavigate(ContentGubun gubun)
        {
            string url = string.Empty;

            if (gubun == ContentGubun.비즈니스워치)
            {
                url = "http://news.example/ticker/newsticker/rss_pop/index_businesswatch.asp";
            }
            else if(gubun == ContentGubun.조세일보)
            {
                url = "http://news.example/ticker/newsticker/rss_pop/index_joseilbo.asp";
            }

            StartNavigate(url);
        }
        
        public void StartNavigate(ContentGubun gubun, string currentSeq)
        {
            string url = string.Empty;

            if (gubun == ContentGubun.비즈니스워치)
            {
                url = string.Format("http://news.example/ticker/newsticker/rss_pop/index_businesswatch.asp?page=1&boardSeq={0}", currentSeq);
            }
            else if (gubun == ContentGubun.조세일보)
            {
                url = string.Format("http://news.example/ticker/newsticker/rss_pop/index_joseilbo.asp?page=1&boardSeq={0}", currentSeq);
            }

            StartNavigate(url);
        }

        /// <summary>
        /// Only the address most recently requested is remembered, not what the browser shows.
        /// Calling with A and then A loads A once; calling with A, B and then A loads all three,
        /// because each call compares only with the call before it.
        /// </summary>
        public void StartNavigate(string url)
        {
            // 동일한 URL로 이동할 경우에는 무시한다.
            if (_isFirstNavigating == true)
            {
                _navigatingUrl = url;
                _isFirstNavigating = false;
                this._browser.Navigate(url);
            }
            else
            {
                _navigatedUrl = _navigatingUrl;
                _navigatingUrl = url;

                if (!_navigatedUrl.Equals(_navigatingUrl))
                    this._browser.Navigate(url);
            }
        }

        /// <summary>
        /// Because the class lists IDisposable in its own base list, calls made through the
        /// IDisposable interface land on this method rather than on Component.Dispose. It unhooks
        /// the document handler before dropping the browser, and after that Browser returns null.
        /// </summary>
        public void Dispose()
        {
            _closeBtnImg = null;

            this._browser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(_browser_DocumentCompleted);
            _browser = null;

            // Passing -1 for both sizes asks Windows to trim the process working set; kernel32 is
            // only there on Windows.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr pMainWindow = GetCurrentProcess();
                SetProcessWorkingSetSize(pMainWindow, -1, -1); // minimize the physical ram usage 
            }
            
        }

        /// <summary>
        /// The pen has SizeConfig's thickness of 2 and is centred on a rectangle inset by one
        /// pixel, so it covers the outer two pixel rows and columns. That is the strip left around
        /// the browser, which sits at (2, 2) and is four pixels smaller than the control in each
        /// direction.
        /// </summary>
        private void SPlusPaint(PaintEventArgs e)
        {
            using (Pen borderPen = new Pen(new SolidBrush(ColorConfig.CONTENT_BORDER_COLOR), SizeConfig.CONTENT_BORDER_THICKNESS))
            {
                e.Graphics.DrawRectangle(borderPen, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box is added before the browser, so it is higher in the z-order and sits
        /// over the browser's top-right corner.
        /// </summary>
        private void InitializeComponent()
        {
            this._browser = new WebBrowser();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _browser
            // 
            this._browser.Location = new Point(2, 2);
            this._browser.MinimumSize = new Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.ScrollBarsEnabled = false;
            this._browser.Size = new Size(706, 593);
            this._browser.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(666, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(40, 22);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
            // 
            // NewsTickerContent
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(216, 227, 243);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._browser);
            this.Name = "NewsTickerContent";
            this.Size = new Size(710, 597);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #region Properties

        internal WebBrowser Browser
        {
            get { return _browser; }
            private set { }
        }

        #endregion

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Image = ContentImage.CloseOver;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = ContentImage.CloseNormal;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox1.Image = ContentImage.CloseClick;
        }

        /// <summary>
        /// The hover image is restored first, then the owner's Close runs, and only after that is
        /// CloseButton_Click raised with the picture box as sender.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox1.Image = ContentImage.CloseOver;
            if (_owner != null)
            {
                _owner.Close();
            }
            if (CloseButton_Click != null)
            {
                CloseButton_Click(sender, e);
            }
        }
    }
}

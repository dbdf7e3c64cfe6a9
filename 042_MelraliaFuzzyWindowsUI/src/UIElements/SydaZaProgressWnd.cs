/*
 * Wraps a progress dialog as a designer component. Settings are kept in fields, pushed to the live
 * window when one exists, and all copied by SetProperties when Show builds a new window. Show
 * centers the window over the parent form, then shows it modelessly on the calling thread for
 * Continuous and Blocks styles. For Marquee it instead runs the window modally on its own
 * lowest-priority thread. Each Show needs a matching Hide, which re-enables the parent, ends the
 * marquee thread, and closes and drops the window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Threading;

using Melralia.Framework.Business.Impl.View;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    [ToolboxBitmap(typeof(ProgressBar))]
    public sealed class SydaZaProgressWnd : Component
    {
        #region Field

        /// <summary>
        /// Null until Show and again after Hide. Every member that touches it checks for null
        /// except Value and Focus.
        /// </summary>
        internal SpProgressWnd wnd = null;
        internal BusinessFormBase m_parentForm = null;

        Thread m_thread = null;
        private string m_Title = "ProgressWnd";
        private string m_Msg = "ProgressWnd";
        private long m_Minimum = 0;
        private long m_Maximum = 100;
        private int m_MarqueeReflashUnit = 100;
        private float m_MarqueeMoveUnit = 5.0f;
        private ProgressBarStyle m_Style = ProgressBarStyle.Continuous;

        /// <summary>
		/// 데이터 로드 이벤트 델리게이트
		/// </summary>
		public event DataLoadEventDelegate DataLoadEvent;
        #endregion Field

        #region 속성


        #region Title

        [DefaultValue("ProgressWnd")]
        [Category("_Melralia")]
        [Description("타이틀")]
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;

                if (this.wnd != null)
                {
                    this.wnd.Text = value;
                }
            }
        }
        #endregion Title

        #region Msg
        [DefaultValue("ProgressWnd")]
        [Category("_Melralia")]
        [Description("메시지")]
        public string Msg
        {
            get
            {
                return m_Msg;
            }
            set
            {
                m_Msg = value;

                if (this.wnd != null)
                {
                    this.wnd.Msg = value;
                    // DoEvents processes pending window messages so the new text paints while the
                    // caller stays busy; queued event handlers may also run here.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
        #endregion Msg

        #region Minimum
        [Category("_Melralia")]
        [DefaultValue(0)]
        [Description("최소")]
        public long Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                m_Minimum = value;

                if (this.wnd != null)
                {
                    this.wnd.Minimum = value;
                }
            }
        }
        #endregion Minimum

        #region Maximum
        [Category("_Melralia")]
        [Description("최대")]
        [DefaultValue(100)]
        public long Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                m_Maximum = value;

                if (this.wnd != null)
                {
                    this.wnd.Maximum = Maximum;
                }
            }
        }
        #endregion Maximum

        #region MarqueeReflashUnit
        /// <summary>
        /// This and MarqueeMoveUnit are not pushed to a live window; a change takes effect only at
        /// the next Show.
        /// </summary>
        [DefaultValue(100)]
        [Description("Bar Style이 Marquee일 경우 바의 이동 속도 조절 - Millisecond 단위")]
        [Category("_Melralia")]
        public int MarqueeReflashUnit
        {
            get
            {
                return m_MarqueeReflashUnit;
            }
            set
            {
                m_MarqueeReflashUnit = value;
            }
        }
        #endregion MarqueeReflashUnit

        #region MarqueeMoveUnit
        [DefaultValue(5)]
        [Description("Marquee Bar 일 경우 한번에 움직이는 단위를 설정, 단위는 percent")]
        [Category("_Melralia")]
        public float MarqueeMoveUnit
        {
            get
            {
                return m_MarqueeMoveUnit;
            }
            set
            {
                m_MarqueeMoveUnit = value;
            }
        }
        #endregion

        #region Style
        [DefaultValue(ProgressBarStyle.Continuous)]
        [Category("_Melralia")]
        [Description("Bar Style")]
        public ProgressBarStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                m_Style = value;

                if (this.wnd != null)
                {
                    this.wnd.Style = value;
                }
            }
        }
        #endregion Style
        #region Value
        /// <summary>
        /// Reads straight from the window, so it throws NullReferenceException before Show or after
        /// Hide.
        /// </summary>
        [Browsable(false)]
        public long Value
        {
            get
            {
                return this.wnd.Value;
            }
        }
        #endregion Value
        #endregion 속성
        #region SydaZaProgressWnd()
        public SydaZaProgressWnd()
        {
        }
        #endregion

        #region SetProperties()
        /// <summary>
        /// TitleText is set here, while the Title setter writes Text. This must run after
        /// SetCenterWindow, which computes the m_Location passed on as ParentLocation.
        /// </summary>
        void SetProperties()
        {
            if (this.wnd != null)
            {
                wnd.TitleText = this.Title;
                wnd.Msg = this.Msg;
                wnd.Minimum = this.Minimum;
                wnd.Maximum = this.Maximum;
                wnd.MarqueeMoveUnit = m_MarqueeMoveUnit;
                wnd.MarqueeReflashUnit = m_MarqueeReflashUnit;
                wnd.Style = this.Style;
                wnd.ParentLocation = m_Location;
            }
        }
        #endregion

        #region StepIt()
        /// <summary>
        /// Passes an Increment of 1 to the window; before Show or after Hide it does nothing.
        /// </summary>
        public void StepIt()
        {
            if (this.wnd != null)
                this.wnd.Increment = 1;
        }
        #endregion
        #region Show()
        /// <summary>
        /// Each call creates a new window and overwrites wnd and m_thread, so a Show without a
        /// matching Hide leaves the earlier window no longer referenced here.
        /// </summary>
        public void Show(BusinessFormBase parentForm)
        {
            this.m_parentForm = parentForm;
            wnd = new SpProgressWnd();

            this.SetCenterWindow();

            this.SetProperties();

            if (this.wnd.Style == ProgressBarStyle.Continuous || this.wnd.Style == ProgressBarStyle.Blocks)
            {
                this.wnd.Show();
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                System.Windows.Forms.Application.DoEvents();

                // ShowDialog runs on a separate thread so its modal loop does not block the caller
                // while the marquee animates.
                m_thread = new Thread(new ThreadStart(this.RunProgressWnd));
                m_thread.Priority = System.Threading.ThreadPriority.Lowest;

                // This static switch turns off the cross-thread check for every control in the
                // process and is not restored here.
                Control.CheckForIllegalCrossThreadCalls = false;

                m_thread.Start();
            }
            System.Diagnostics.Trace.WriteLine("ProgressWnd Show 끝");
        }
        #endregion

        #region SetCenterWindow()
        /// <summary>
        /// Centers on the parent with integer division. Example: a parent at (100, 50) sized 800 x
        /// 600 and a 300 x 100 window give (350, 300). A disposed parent leaves m_Location
        /// unchanged, which is (0, 0) at first.
        /// </summary>
        void SetCenterWindow()
        {
            if (this.m_parentForm != null && wnd != null)
            {
                if (this.m_parentForm.IsDisposed)
                    return;

                Point pt = this.m_parentForm.Location;

                // For an attached SydaZaForm, Location is taken as client-relative and is converted
                // to screen coordinates through its handle.
                if (m_parentForm is Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm &&
                    ((Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm)m_parentForm).Attach)
                {
                    Melralia.Framework.Win32.POINT point = new Melralia.Framework.Win32.POINT();
                    point.x = pt.X;
                    point.y = pt.Y;

                    Melralia.Framework.Win32.User32.ClientToScreen(((Melralia.Fuzzy.Windows.UI.Forms.SydaZaForm)m_parentForm).Handle, ref point);

                    pt.X = point.x;
                    pt.Y = point.y;
                }

                m_Location = new Point(pt.X + this.m_parentForm.Width / 2 - this.wnd.Width / 2,
                    pt.Y + this.m_parentForm.Height / 2 - this.wnd.Height / 2);
            }
        }

        Point m_Location = new Point();
        #endregion

        #region RunProgressWnd()
        void RunProgressWnd()
        {
            if (wnd != null)
                this.wnd.ShowDialog();
        }
        #endregion

        #region Hide()
        /// <summary>
        /// For Marquee, the thread is aborted and joined before Close, so its modal loop has ended
        /// first. Dispose is skipped if Close already disposed the window.
        /// </summary>
        public void Hide()
        {
            System.Diagnostics.Trace.WriteLine("Progress Wnd Close");

            if (this.m_parentForm != null)
            {
                this.m_parentForm.Enabled = true;
            }

            if (this.wnd != null)
            {
                if (this.wnd.Style == ProgressBarStyle.Marquee)
                {
                    if (m_thread != null)
                    {
                        m_thread.Abort();
                        m_thread.Join();
                        m_thread = null;
                    }
                }

                this.wnd.Close();

                if (!wnd.IsDisposed)
                {
                    this.wnd.Dispose();
                }
                wnd = null;
            }
        }
        #endregion

        #region Focus
        /// <summary>
        /// Throws NullReferenceException when no window is shown.
        /// </summary>
        public bool Focus()
        {
            return this.wnd.Focus();
        }
        #endregion

    }
}

/*
 * Runs a vertical news ticker. It loads headlines from a relative XML file path, puts unread
 * emergency notices from an EmergencyLoader in front of them, and scrolls a taller inner panel up
 * one row at a time. SetDataSource numbers the rows and rebuilds the inner panel through
 * UpdateNewsTicker. The main timer then either counts ticks toward the next reload or starts the
 * animation timer, which slides the panel up by one control height and wraps it back to the top. A
 * file watcher forces an early reload by setting the shared tick counter, and load failures are
 * appended to a log file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Xml;
using Melralia.Interface.Data;
using Melralia.Interface.Business;
using System.Diagnostics;

namespace Melralia.BravoVex.NewsTicker
{
    [ToolboxItem(true)]
    public class NewsTickerControl : Panel
    {
        //사용자 정의 컨트롤 관련 변수선언(시작)
        private int _mainTimerInterval = 10000;         //메인 타이머(팝업창 출력) 인터벌(Default == 10초)
        private int _animateTimerInterval = 100;        //애니메이션 타이머(팝업 창 애니메이션) 인터벌
        private NewsTickerInnerPanel _innerPanel = null;	 //사용자 정의 컨트롤 이너 패널(창 생성 및 관리를 담당)

        public System.Threading.EventWaitHandle EventWaiting;

        private Timer _timer = null;					 //사용자 정의 컨트롤의 작동 루틴(시간을 지연하며 팝업창의 순서를 갱신함)
        private Timer _aniTimer = null;					 //사용자 정의 컨트롤의 작동 루틴(시간을 지연하며 팝업창 슬라이딩 애니메이션을 수행함)

        private bool _isSetData;						 //데이터를 입력받았는지 여부
		/// <summary>
		/// Counts ticks since the last reload; when it reaches 100 the next tick reloads, and
		/// fileWatcher_Changed sets that value to force a reload.
		/// </summary>
		private int _downloadTimeCount;					 //다운로드 타이머 조정하는 변수
        private int _innerPanelHeight;					 //이너 패널의 높이(팝업창 높이)
        /// <summary>
        /// Counts consecutive ticks without data; it reaches 10 only if no load succeeds in
        /// between.
        /// </summary>
        private int _setDataCount;

        private string _xmlFile = "newstickerdata.xml";

        private DataTable _newsData = null;				 //팝업 창에 표시될 팝업 데이터(DataTable)

        private IntPtr _cachedRgn;
        private Color _borderColor;

        private ProductType _productType = ProductType.Iplus;

        private Panel _linePanel;

        /// <summary>
        /// Number of pixels the inner panel has moved during the current slide.
        /// </summary>
        private int acc = 0;

		/// <summary>
		/// These fields are static, so every instance's Log calls use the file name set by the most
		/// recently constructed control.
		/// </summary>
		private static string _LogFilePath;
		private static string _LogFileName;

        private System.IO.FileSystemWatcher fileWatcher;
        private EmergencyLoader _emloader;
        //사용자 정의 컨트롤 관련 변수선언(끝)

		#region 생성자

		public NewsTickerControl()
        {
            _isSetData = false;
            _downloadTimeCount = 0;
            _innerPanelHeight = 0;
            _setDataCount = 0;
            _xmlFile = "newstickerdata.xml";
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;

            /*timer 관련 시작*/
            //메인 타이머
            _timer = new Timer();
            // The timer ticks every 500 ms until data arrives; SetDataSource then switches it to
            // _mainTimerInterval, which is 10 000 ms unless changed.
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(_timer_Tick);
            //애니메이션 타이머
            _aniTimer = new Timer();
            _aniTimer.Interval = 100;
            _aniTimer.Tick += new EventHandler(_aniTimer_Tick);
            /*timer 관련 끝*/

            _cachedRgn = IntPtr.Zero;
            _borderColor = Color.FromArgb(198, 198, 205);

            _innerPanel = new NewsTickerInnerPanel(this);
            _linePanel = new Panel();

            _linePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _linePanel.Location = new Point(0, 0);
            _linePanel.Size = new Size(this.Width, 1);
            _linePanel.BackColor = Color.FromArgb(198, 198, 205);
            this.Controls.Add(_linePanel);
            _linePanel.BringToFront();

			// The name is built from the process name, the date the control was constructed and
			// the user name, so a control still running past midnight keeps writing to the earlier
			// day's file.
			_LogFileName = string.Format("NewsTickerErr_{0}_{1}_{2}.log",
					System.Diagnostics.Process.GetCurrentProcess().ProcessName, 
					System.DateTime.Today.ToString("yyyyMMdd"),System.Environment.UserName);
			_LogFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Log");

            _emloader = new EmergencyLoader();

            // Watches only this one file name in the startup directory, and only for writes. The
            // handler just sets the counter; the reload itself happens on the next main timer
            // tick, which runs on the UI thread.
            fileWatcher = new System.IO.FileSystemWatcher(System.Windows.Forms.Application.StartupPath,"NotifyTicker.upw");
            fileWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            fileWatcher.Changed += new System.IO.FileSystemEventHandler(fileWatcher_Changed);
            fileWatcher.EnableRaisingEvents = true;
        }

        void fileWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            _downloadTimeCount = 100;
        }

        #endregion

	    protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                #region Dispose

                // The timers are released first so no Tick can run against the panels and data
                // disposed below.
                Release();

                //리소스 정리
                if (_innerPanel != null)
                {
                    _innerPanel.Dispose();
                    _innerPanel = null;
                }

                if (_linePanel != null)
                {
                    _linePanel.Dispose();
                    _linePanel = null;
                }
                //리소스 정리
                if (_newsData != null)
                {
                    _newsData.Dispose();
                    _newsData = null;
                }

				//리소스 정리
                if (_emloader != null)
                {
                    _emloader.Dispose();
                    _emloader = null;
                }
            #endregion
            }

            base.Dispose(disposing);
        }

        #region 리소스 해제

        /// <summary>
        /// 사용된 리소스를 정리하는 메서드
        /// </summary>
        private void Release()
        {
            // Handlers are detached before the timers are disposed, and every step checks for
            // null, so a second call does nothing.
            if (_aniTimer != null) _aniTimer.Tick -= new EventHandler(_aniTimer_Tick);
            if (_timer != null) _timer.Tick -= new EventHandler(_timer_Tick);
            if (_timer != null) _timer.Dispose();
            if (_timer != null) _timer = null;
            if (_aniTimer != null) _aniTimer.Dispose();
            if (_aniTimer != null) _aniTimer = null;
        }

        #endregion

        #region 추가된 메서드

        /// <summary>
        /// What a tick does depends on _isSetData. With data, a tick either reloads (when the
        /// counter is at 100) or starts a slide and counts up; at 10 000 ms that gives 100 slides,
        /// one every 10 s, then a reload on the 101st tick. Without data, every tick retries the
        /// file.
        /// </summary>
        protected void _timer_Tick(object sender, EventArgs e)
        {
            #region 데이터 갱신
            //1. timerTick마다 다운로드 타이머 1씩 증가 다운로드 타이머가 정해진 시간이 넘으면 다운로드 함수 실행
			if (_isSetData)
			{
				if (_downloadTimeCount == 100)
				{
					#region 뉴스 데이터 Insert 로직 데이터 모델은 해당 예제
					// A missing file or a failed load calls SetDataSource(null), which clears
					// _isSetData and returns the ticker to retry mode.
					try
					{
						if (File.Exists(_xmlFile))
						{
							this.SetDataSource(GetXmlData(_xmlFile));
						}
						else
						{
							this.SetDataSource(null);
						}
					}
					catch (Exception er)
					{
                        Log("First if\r\n" + er.Message);
						this.SetDataSource(null);
					}
					#endregion

					//다운로드 타이머 증가변수 초기화
					_downloadTimeCount = 0;
				}
				else
				{
					//다음 UI 출력여부를 체크하는 함수를 호출
					MoveNext();

					//다운로드 타이머 증가변수 1증가
					_downloadTimeCount++;
				}
			}
            #endregion

            #region 최초 데이터 수신이 없을시 UI에 출력을 10회 시도 후 종료

			//만일 로딩과 함께 10회 한번도 데이터를 받아오지 못할시 10회 이상은 시도 하지 않는다
			else
			{
				_setDataCount++;

                try
                {
                    if (File.Exists(_xmlFile))
                    {
                        this.SetDataSource(GetXmlData(_xmlFile));

                        // Resetting here means the stop at 10 needs ten failed attempts in a row.
                        _setDataCount = 0;
                    }
                    else
                    {
                        this.SetDataSource(null);
                    }
                }
                catch (Exception er)
                {
                    Log("Second if\r\n" + er.Message);
                    this.SetDataSource(null);
                }
			}
            // This check runs after both branches, but only the no-data branch changes the count;
            // at the 500 ms retry interval, ten misses take about five seconds.
            if (_setDataCount == 10)
            {
                this.StopMainTimer();
            }
			#endregion
        }

        /// <summary>
        /// The intervals are stored before the call because SetDataSource(dt) applies them to the
        /// timers only when dt is not null.
        /// </summary>
        public void SetDataSource(DataTable dt, int popupInterval, int popupVelocity)
        {
            _mainTimerInterval = popupInterval;
            _animateTimerInterval = popupVelocity;
            SetDataSource(dt);
        }

		/// <summary>
		/// Appends one timestamped line. Any failure is swallowed, including a missing Log
		/// directory or path fields that have not been set yet.
		/// </summary>
		private static void Log(string str)
		{
			try
			{
				string dirPath = _LogFilePath;

				string filePath = Path.Combine(dirPath, _LogFileName);

				using (FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write))
				{
					using (StreamWriter sw = new StreamWriter(fs))
					{
						sw.WriteLine(DateTime.Now.ToString() + " : " + str);
						sw.Close();
					}
					fs.Close();
				}
			}
			catch { }
		}

        /// <summary>
        /// Unlike the other overload, this one lets I/O exceptions propagate. cnt is a zero-based
        /// row number among rowcnt rows: with rowcnt 3, cnt 0 writes the Start marker before its
        /// line and cnt 2 writes the End marker after it.
        /// </summary>
        private static void Log(string str1, string str2, int cnt, int rowcnt)
        {
            string dirPath = System.Windows.Forms.Application.StartupPath;
            dirPath += @"\Log";

            string filePath = Path.Combine(dirPath, @"Log_NewsTicker_InputData.txt");

            using (FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    string str = string.Empty;

                    if (cnt == 0)
                    {
                        str = "-----------------------------------Start----------------------------------------";
                        sw.WriteLine(str);
                    }

                    str = string.Format("[{0}][{1} : {2}]", DateTime.Now.ToString("yyyy.MM.dd_HH:mm:ss"), str1, str2);
                    sw.WriteLine(str);

                    if (cnt == rowcnt - 1)
                    {
                        str = "------------------------------------End-----------------------------------------";
                        sw.WriteLine(str);
                    }

                    sw.Close();
                }
                fs.Close();
            }
        }


        /// <summary>
        /// 데이터 테이블 형식의 데이터셋을 저장하는 메서드
        /// </summary>
        /// <param name="dt"></param>
        public void SetDataSource(DataTable dt)
        {
            // The table is changed in place: an INDEX column is added if absent, and every row's
            // INDEX is overwritten with 1, 2, 3 and so on.
            if (dt != null)
            {
                DataColumn indexColumn = new DataColumn("INDEX");

                if (!dt.Columns.Contains("INDEX")) dt.Columns.Add(indexColumn);

                int index = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    dr["INDEX"] = index.ToString();
                    index++;
                }

                // index ends one past the row count, so the panel gets one control height more
                // than the rows need. With 3 rows in a 20-pixel-high ticker, index ends at 4 and
                // the panel is 80 pixels high.
                _innerPanelHeight = this.Height * index;

                _isSetData = true;
                _timer.Interval = _mainTimerInterval;
                _aniTimer.Interval = _animateTimerInterval;
            }
            else
            {
                // With no data, the inner panel is one control high and the timer keeps its
                // current interval.
                _innerPanelHeight = this.Height;

                _isSetData = false;
            }

            _newsData = dt;
            UpdateNewsTicker();
        }

		/// <summary>
		/// Ignoring DTDs and setting no resolver keeps the reader from fetching external entities.
		/// Only the table named SPlusNewsTickerData is used.
		/// </summary>
		public DataTable GetXmlData(string xmlPath)
		{
            DataSet ds = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(xmlPath, settings))
            {
                ds.ReadXml(reader);
            }
            DataTable normalData = ds.Tables["SPlusNewsTickerData"];
			IDataResult emgRslt = _emloader.Loader();
			DataTable emgData = null;

			if (emgRslt != null)
			{
				// Only the first table of the loader's result is read, and rows whose KEY_NT the
				// loader reports as read are skipped.
				emgData = emgRslt.ResultDataSet.Tables[0];
				if (emgData.Rows.Count > 0)
				{
					// The clone has the normal table's schema and no rows. Each Add passes seven
					// values by position, so they must match its column order. When NM_MSGTP
					// equals the literal checked below, the first two values become a fixed label;
					// otherwise the message type fills both.
					DataTable emgfTable = normalData.Clone();
					foreach (DataRow row in emgData.Rows)
					{
						if (!_emloader.IsRead(row["KEY_NT"].ToString()))
						{
							if (row["NM_MSGTP"].ToString() == "긴급")
								emgfTable.Rows.Add("긴급공지", "긴급공지", row["NM_TITLE"].ToString(), "", "", row["NM_URL"].ToString(), row["KEY_NT"].ToString());
							else
								emgfTable.Rows.Add(row["NM_MSGTP"].ToString(), row["NM_MSGTP"].ToString(), row["NM_TITLE"].ToString(), "", "", row["NM_URL"].ToString(), row["KEY_NT"].ToString());
						}
					}

					// Merge appends the normal rows after the emergency rows. If every emergency
					// row was already read, the normal table is returned unchanged.
					if (emgfTable.Rows.Count > 0)
						emgfTable.Merge(normalData);
					else
						return normalData;

					return emgfTable;
				}
				else
					return normalData;
			}
			else
				return normalData;
		}

        //이너패널을 갱신한다.
        private void UpdateNewsTicker()
        {
            #region Update News Ticker

            // StopMainTimer stops the timer only when the old inner panel has more than one child.
            // If it leaves the timer running, the start check below is skipped.
            if (_timer.Enabled == true)
            {
                StopMainTimer();
            }

            //컨트롤 영역 초기화
            if (_innerPanel != null)
            {
                _innerPanel.Dispose();
                _innerPanel = null;
            }

            // A new inner panel is built on every data change, and acc is reset so the next slide
            // is measured from the new panel's top.
            _innerPanel = new NewsTickerInnerPanel(this);

            _innerPanel.Location = new Point(0, 0);
            _innerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(_innerPanel);
            _innerPanel.Width = this.Width;
            _innerPanel.Height = _innerPanelHeight;
            _innerPanel.UpdatePanelItem();

            acc = 0;

            #endregion

            #region Timer조정

            if (_timer.Enabled == false)
            {
                StartMainTimer();
            }
            #endregion
        }

        #endregion


        #region 타이머 조정

        private void StartMainTimer()
        {
            _timer.Start();
        }

        private void StopMainTimer()
        {
            if (_innerPanel.Controls.Count > 1)
            {
                _timer.Stop();
            }
        }

        private void MoveNext()
        {
            if (_isSetData) StartAnimation();
        }

        private void StartAnimation()
        {
            _aniTimer.Start();
        }

        /// <summary>
        /// Moves the inner panel up one pixel per tick and stops after Height ticks, which is one
        /// row. If the panel's bottom then lines up with the control's bottom, Top jumps back to 0:
        /// with a 20-pixel control and an 80-pixel panel that happens after the third slide, when
        /// 80 - 60 - 20 = 0.
        /// </summary>
        private void _aniTimer_Tick(object sender, EventArgs e)
        {
            _innerPanel.Top -= 1;
            acc++;
            if (acc == this.Height)
            {
                if (0 == _innerPanel.Height + _innerPanel.Top - this.Height)
                {
                    _innerPanel.Top = 0;
                }
                acc = 0;
                _aniTimer.Stop();
            }
        }

		#endregion

        #region Properties


        /// <summary>
        /// Replacing a timer through this property does not attach the Tick handler to the new
        /// instance.
        /// </summary>
        internal Timer MainTimer
        {
            get { return _timer; }
            set { _timer = value; }
        }

        internal Timer AniTimer
        {
            get { return _aniTimer; }
            set { _aniTimer = value; }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Category("Melralia")]
        public DataTable NewsData
        {
            // Setting NewsData only stores the table; unlike SetDataSource, it neither numbers the
            // rows nor rebuilds the inner panel.
            get { return _newsData; }
            set { _newsData = value; }
        }

        [Category("Melralia")]
        public ProductType ProductType
        {
            get { return _productType; }
            // Changes the shared static configuration, so the style affects every ticker, and
            // content controls pick up the close images only if they are created afterwards.
            set
            {
                _productType = value;
                ProductConfig.SetProductStyle(value);
                ImageConfig.SetProductStyle(value);
                ColorConfig.SetProductStyle(value);
            }
        }

        public Melralia.Interface.Business.IWorkspaceContext NewsWorkSpaceContext
        {
            set { _emloader.WC = value; }
        }

		#endregion
        #region 긴급공지
        /// <summary>
        /// Returns null once Dispose has released the loader.
        /// </summary>
        public IDataResult emLoader()
        {
            if (_emloader != null)
            {
                return _emloader.Loader();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing once the loader has been released.
        /// </summary>
        public void emUpdater(string key_nt, string filePath)
        {
            if (_emloader != null)
            {
                _emloader.Updater(key_nt, filePath);
            }
        }
        #endregion
    }
}

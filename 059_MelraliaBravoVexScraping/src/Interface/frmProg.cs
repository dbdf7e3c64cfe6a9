/*
 * Shows scraping progress in a borderless window: a header with total, pending, in-progress and
 * completed counts, and a scrolling panel of ucProgress rows, each found by its DIVISIONNAME.
 * Callers add rows with AddControl and then update a row by passing its division name to the row
 * setters; the first row that matches gets the update, and a name with no match changes nothing.
 * The count setters, SetControls11 and RemoveControl switch to the UI thread themselves, while
 * AddControl, SetImage, SetStatusInfo and SetServiceName touch controls directly and so need to
 * run on the UI thread. The static count values are read only in the constructor, so they must be
 * set before the form is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Interface.Properties;

namespace Melralia.BravoVex.Scraping.Interface
{
    public partial class frmProg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a mouse press as a press on
        /// the title bar, which starts a window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The static fields are shared by every instance and start empty, so if the total is never
        /// set the header reads "전체:건".
        /// </summary>
        private static string _TotalCount = string.Empty;
        public static string TOTALCOUNT
        {
            get { return _TotalCount; }
            set { _TotalCount = value; }
        }

        private static string _StanbyCount = string.Empty;
        public static string STANBYCOUNT
        {
            get { return _StanbyCount; }
            set { _StanbyCount = value; }
        }

        private static string _ProgressCount = string.Empty;
        public static string PROGRESSCOUNT
        {
            get { return _ProgressCount; }
            set { _ProgressCount = value; }
        }
        /// <summary>
        /// Adds one to the completed count of the matching row, so a COMPLETECOUNT of 4 becomes
        /// SetvalProg(5). Invoke is synchronous: a worker thread waits until the UI thread has run
        /// the recursive call, and on that thread InvokeRequired is false.
        /// </summary>
        public void SetControls11(string data)
        {
            if (pBackGround.InvokeRequired)
            {
                pBackGround.Invoke(new MethodInvoker(delegate ()
                {
                    SetControls11(data);
                }));
                return;
            }
            for (int i = 0; i < pBackGround.Controls.Count; i++)
            {
                // Checking the type name first means other kinds of child controls are skipped
                // rather than cast.
                if (pBackGround.Controls[i].GetType().Name == "ucProgress")
                {
                    ucProgress ucP = (ucProgress)pBackGround.Controls[i];

                    if (ucP.DIVISIONNAME == data)
                    {
                        int nCount = ucP.COMPLETECOUNT;
                        ucP.SetvalProg(nCount + 1);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 생성자
        /// </summary>
        public frmProg()
        {
            InitializeComponent();
            // The labels copy the static values only here, so changing TOTALCOUNT or STANBYCOUNT
            // later does not update an open form.
            lbl_TotalCount.Text = "전체:" + _TotalCount+"건";
            lbl_StaCount.Text = _StanbyCount;
            this.Height = 263;
        }

        /// <summary>
        /// Sets no position; each row keeps the Location the caller gave it before it is added.
        /// </summary>
        public void AddControl(ucProgress _ucProgress)
        {
            this.Height = 263;
            pBackGround.AutoScroll = true;
            pBackGround.Controls.Add(_ucProgress);
        }

        /// <summary>
        /// Off the UI thread, rows whose Name matches are removed and every child is cast to
        /// ucProgress; that path does not move the rows left behind.
        /// </summary>
        public void RemoveControl(string Name)
        {
            if (pBackGround != null)
            {
                if (pBackGround.InvokeRequired)
                {
                    pBackGround.Invoke(new MethodInvoker(delegate ()
                    {
                        if (pBackGround.Controls[Name] != null)
                        {
                            for (int i = 0; i < pBackGround.Controls.Count; i++)
                            {
                                ucProgress ucP = (ucProgress)pBackGround.Controls[i];

                                if (ucP.Name == Name)
                                {
                                    pBackGround.Controls.Remove(pBackGround.Controls[i]);
                                }
                            }
                        }
                        else
                        {
                            // Reached when no child has the requested name.
                            Console.WriteLine("Name 값 Null=====================================");
                        }
                    }));
                }
                else
                {
                    if (pBackGround.Controls[Name] != null)
                    {
                        // Uses the removed row's TabIndex as its index in Controls and moves it
                        // and each later row up 76 pixels before removing it. With rows at Y 0, 76
                        // and 152, removing TabIndex 1 leaves rows at 0 and 76.
                        for (int i = pBackGround.Controls[Name].TabIndex; i < pBackGround.Controls.Count; i++)
                        {
                            pBackGround.Controls[i].Location = new Point(pBackGround.Controls[i].Location.X, pBackGround.Controls[i].Location.Y - 76);
                            pBackGround.Refresh();
                        }
                        pBackGround.Controls.Remove(pBackGround.Controls[Name]);
                    }
                }
            }
        }
        /// <summary>
        /// 대기건수 설정
        /// </summary>
        public void SetStanbyCount(int val)
        {
            if (lbl_StaCount.InvokeRequired)
            {
                // BeginInvoke only queues the update, so the label may change after this method
                // returns; queued updates run in the order they were posted.
                lbl_StaCount.BeginInvoke(new MethodInvoker(delegate ()
                {
                    lbl_StaCount.Text = val.ToString();
                }));
            }
            else
            {
                lbl_StaCount.Text = val.ToString();
            }
        }

        /// <summary>
        /// 진행건수 설정
        /// </summary>
        public void SetProgressCount(int val)
        {
            if (lbl_ConCount.InvokeRequired)
            {
                lbl_ConCount.BeginInvoke(new MethodInvoker(delegate ()
                {
                    lbl_ConCount.Text = val.ToString();
                }));
            }
            else
            {
                lbl_ConCount.Text = val.ToString();
            }
        }

        /// <summary>
        /// 성공, 실패건수 설정
        /// </summary>
        public void SetCompletCount(int succ, int fail)
        {
            if (lbl_SucFailTxt.InvokeRequired)
            {
                lbl_SucFailTxt.BeginInvoke(new MethodInvoker(delegate ()
                {
                    lbl_SucFailTxt.Text = string.Format("(성공: {0}건 / 실패: {1}건)", succ, fail);
                }));
            }
            else
            {
                lbl_SucFailTxt.Text = string.Format("(성공: {0}건 / 실패: {1}건)", succ, fail);
            }

            // The completed total is the sum of both counts: 342 successes and 1544 failures show
            // 1886.
            if (lbl_EndCount.InvokeRequired)
            {
                lbl_EndCount.BeginInvoke(new MethodInvoker(delegate ()
                {
                    lbl_EndCount.Text = (succ + fail).ToString();
                }));
            }
            else
            {
                lbl_EndCount.Text = (succ + fail).ToString();
            }
        }
        /// <summary>
        /// 상품이미지 설정
        /// </summary>
        public void SetImage(string data, string strCode)
        {
            for (int i = 0; i < pBackGround.Controls.Count; i++)
            {
                if (pBackGround.Controls[i].GetType().Name == "ucProgress")
                {
                    ucProgress ucP = (ucProgress)pBackGround.Controls[i];

                    if (ucP.DIVISIONNAME == data)
                    {
                        // Looks up the image by its key in imgLst, so code "T1" selects "T1.png";
                        // a code with no matching key gives null.
                        Image str = imgLst.Images[strCode + ".png"];
                        ucP.SetImage(str);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 거래처 설정
        /// </summary>
        public void SetStatusInfo(string data, string strCode)
        {
            for (int i = 0; i < pBackGround.Controls.Count; i++)
            {
                if (pBackGround.Controls[i].GetType().Name == "ucProgress")
                {
                    ucProgress ucP = (ucProgress)pBackGround.Controls[i];

                    if (ucP.DIVISIONNAME == data)
                    {
                        // The row is given the value of 거래구분.Name for the code rather than the
                        // code itself.
                        ucP.SetStatusInfo(거래구분.Name(strCode));
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 서비스명 설정
        /// </summary>
        public void SetServiceName(string data, string strCode)
        {
            for (int i = 0; i < pBackGround.Controls.Count; i++)
            {
                if (pBackGround.Controls[i].GetType().Name == "ucProgress")
                {
                    ucProgress ucP = (ucProgress)pBackGround.Controls[i];

                    if (ucP.DIVISIONNAME == data)
                    {
                        // Unlike SetStatusInfo, this passes the code to the row unchanged.
                        ucP.SetServiceName(strCode);
                        break;
                    }
                }
            }
        }
        private void panel5_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released first, and then the press is re-sent as a caption
                // press so that the header strip can drag the form, which has no title bar.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
    }
}

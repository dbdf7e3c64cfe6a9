/*
 * Writes timestamped lines to a fixed text file while logging is on. Turning IsLog on creates a
 * writer that overwrites the file, turning it off closes and drops it, and WriteLog does nothing
 * while it is off.
 */
using System;
using System.IO;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public class LogTest
    {
        #region 데이터
        private StreamWriter m_strw = null;
        private bool m_isLog = false;
        #endregion

        #region 프로퍼티
        public bool IsLog
        {
            get { return m_isLog; }
            set
            {
                if (!value)
                {
                    if (m_strw != null)
                    {
                        m_strw.Close();
                    }
                    m_strw = null;
                }
                else
                {
                    if (m_strw == null)
                        m_strw = new StreamWriter("C:\\dztext.txt", false);
                }
            
                m_isLog = value;
            }
        }
        #endregion

        #region 메소드
        public void WriteLog(string strLog)
        {
            if (!m_isLog) return;
            // Minute and second pad to two digits and milliseconds to at least two, so 5 min 9 s 7
            // ms gives [05분09초07].
            string strWrite = string.Format("{0}\t\t\t[{1:00}분{2:00}초{3:00}]", strLog, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
            m_strw.WriteLine(strWrite);
        }
        #endregion
    }
}

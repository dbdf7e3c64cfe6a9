using System;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 달력에서 넘어오는 이벤트 아규먼트
    /// </summary>
    public class SydaZaCalendarEventArgs : DzEventArgs
    {
        /// <summary>
        /// 날짜 형식의 선택일 (Only StartEvent)
        /// </summary>
        public DateTime SelectDate;
        /// <summary>
        /// 날짜 형식의 시작일 (Only EndEvent)
        /// </summary>
        public DateTime StartDate;
        /// <summary>
        /// 날짜 형식의 종료일  (Only EndEvent)
        /// </summary>
        public DateTime EndDate;
        /// <summary>
        /// yyyyMMdd 형식의 선택일 (Only StartEvent)
        /// </summary>
        public string strSelectDate = null;
        /// <summary>
        /// yyyyMMdd 형식의 시작일 (Only EndEvent)
        /// </summary>
        public string strStartDate = null;
        /// <summary>
        /// yyyyMMdd 형식의 종료일  (Only EndEvent)
        /// </summary>
        public string strEndDate = null;




        /// <summary>
        /// 선택일 생성자
        /// </summary>
        /// <param name="selectDate">yyyyMMdd형식의 선택일</param>
        public SydaZaCalendarEventArgs(string selectDate)
        {
            // The string is kept as given, while SelectDate is parsed through a "yyyy-MM-dd" text.
            // Input shorter than eight characters throws.
            this.strSelectDate = selectDate;
            this.SelectDate = Convert.ToDateTime(selectDate.Substring(0, 4) + "-" + selectDate.Substring(4, 2) + "-" + selectDate.Substring(6, 2));
        }

        /// <summary>
        /// 선택일 생성자
        /// </summary>
        /// <param name="selectDate">날짜형식의 선택일</param>
        public SydaZaCalendarEventArgs(DateTime selectDate)
        {
            // Year is not padded, so years below 1000 give fewer than eight characters.
            this.strSelectDate = selectDate.Year.ToString() + selectDate.Month.ToString("00") + selectDate.Day.ToString("00");
            this.SelectDate = selectDate;
        }

        /// <summary>
        /// 기간 설정용 생성자
        /// </summary>
        /// <param name="startDate">yyyyMMdd형식의 시작일</param>
        /// <param name="endDate">yyyyMMdd형식의 종료일</param>
        public SydaZaCalendarEventArgs(string startDate, string endDate)
        {
            // The start and end strings are stored as given. Only the DateTime fields are
            // normalised by parsing.
            this.strStartDate = startDate;
            this.strEndDate = endDate;
            this.StartDate = Convert.ToDateTime(startDate.Substring(0, 4) + "-" + startDate.Substring(4, 2) + "-" + startDate.Substring(6, 2));
            this.EndDate = Convert.ToDateTime(endDate.Substring(0, 4) + "-" + endDate.Substring(4, 2) + "-" + endDate.Substring(6, 2));
        }

        /// <summary>
        /// 기간 설정용 생성자
        /// </summary>
        /// <param name="startDate">날짜 형식의 시작일</param>
        /// <param name="endDate">날짜 형식의 종료일</param>
        public SydaZaCalendarEventArgs(DateTime startDate, DateTime endDate)
        {
            // The strings built here are the yyyyMMdd text that handlers read from strStartDate
            // and strEndDate.
            this.strStartDate = startDate.Year.ToString() + startDate.Month.ToString("00") + startDate.Day.ToString("00");
            this.strEndDate = endDate.Year.ToString() + endDate.Month.ToString("00") + endDate.Day.ToString("00");
            this.StartDate = startDate;
            this.EndDate = endDate;
        }
    }
}

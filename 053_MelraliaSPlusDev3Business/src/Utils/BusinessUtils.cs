using Melralia.Framework.Windows.Shared.Common;
using System.Windows.Forms;

namespace Melralia.SPlus.Dev3.Business.Utils
{
    /// <summary>
    /// Checks date ranges against the user's accounting period.
    /// </summary>
    public class BusinessUtils
    {
        #region [ 회계년도 체크 메소드 ]

        /// <summary>
        /// 사용자의 회계년도에 속하는지 체크한다. 사용한 Date 부분에 값이 없을 경우 false를 리턴한다.
        /// </summary>
        /// <param name="fYear">체크할 년도</param>
        /// <param name="fMon">체크할 월</param>
        /// <param name="fDay">체크할 일</param>
        /// <param name="tYear">체크할 년도</param>
        /// <param name="tMon">체크할 월</param>
        /// <param name="tDay">체크할 일</param>
        /// <param name="sAcct">사용자의 회계단위 시작일</param>
        /// <param name="eAcct">사용자의 회계단위 종료일</param>
        /// <returns>회계년도에 속하는지 여부</returns>
        public static bool CheckAcctDate(Control fYear, Control fMon, Control fDay, Control tYear, Control tMon, Control tDay, string sAcct, string eAcct)
        {
            // The fields are joined as typed, so month and day must already be two digits, e.g.
            // "2024"+"03"+"05" gives "20240305".
            string fDate = fYear.Text + fMon.Text + fDay.Text;
            string tDate = tYear.Text + tMon.Text + tDay.Text;
            string sDate = sAcct;
            string eDate = eAcct;
            bool chk = Melralia.Framework.Windows.Shared.Common.CheckUtil.IsInAccountYear(sDate, eDate, fDate, tDate);
            bool chk1 = Melralia.Framework.Windows.Shared.Common.CheckUtil.IsInAccountYear(sDate, eDate, fDate);
            bool chk2 = Melralia.Framework.Windows.Shared.Common.CheckUtil.IsInAccountYear(sDate, eDate, tDate);
            
            if( !chk )
			{
                // Out-of-range ends are reset to the period bounds, but the method still returns
                // the original false result. The caller sees the failure even after the fields are
                // corrected.
                if (!chk1 && !chk2)
                {
                    // Both ends lie outside the period, so the whole range is reset to the period.
                    // Dates are read as yyyyMMdd, so sAcct and eAcct must be at least 8 characters
                    // or Substring throws.
                    fYear.Text = sDate.Substring(0, 4);
                    fMon.Text = sDate.Substring(4, 2);
                    fDay.Text = sDate.Substring(6, 2);
                    tYear.Text = eDate.Substring(0, 4);
                    tMon.Text = eDate.Substring(4, 2);
                    tDay.Text = eDate.Substring(6, 2);
                }
                else if (!chk1)
                {
                    fYear.Text = sDate.Substring(0, 4);
                    fMon.Text = sDate.Substring(4, 2);
                    fDay.Text = sDate.Substring(6, 2);
                }
                else if (!chk2)
                {
                    tYear.Text = eDate.Substring(0, 4);
                    tMon.Text = eDate.Substring(4, 2);
                    tDay.Text = eDate.Substring(6, 2);
                }
			}
            return chk;
        }

        /// <summary>
        /// 사용자의 회계년도에 속하는지 체크한다. 사용한 Date 부분에 값이 없을 경우 false를 리턴한다.
        /// </summary>
        /// <param name="fDate">체크할 일자</param>
        /// <param name="tDate">체크할 일자</param>
        /// <param name="sAcct">사용자의 회계단위 시작일</param>
        /// <param name="eAcct">사용자의 회계단위 종료일</param>
        /// <returns>회계년도에 속하는지 여부</returns>
        public static bool CheckAcctDate(string fDate, string tDate, string sAcct, string eAcct)
        {
            string sDate = sAcct;
            string eDate = eAcct;
            // Later checks run only while the result is still true, so this returns true only when
            // the range and both ends all fall within the period.
            bool chk = Melralia.Framework.Windows.Shared.Common.CheckUtil.IsInAccountYear(sDate, eDate, fDate, tDate);
            if( chk )
			{
                chk = Melralia.Framework.Windows.Shared.Common.CheckUtil.IsInAccountYear(sDate, eDate, fDate);
            }
            if( chk )
			{
                chk = Melralia.Framework.Windows.Shared.Common.CheckUtil.IsInAccountYear(sDate, eDate, tDate);
            }
            return chk;
        }


        #endregion
    }
}

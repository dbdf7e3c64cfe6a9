using System;
using System.Drawing;
using Melralia.Fuzzy.Windows.Interface;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    /// <summary>
    /// 빠른 조회 머리의 나머지: 입력 완료 판단, 빠른 조회 줄 보이기/감추기, 크기, 날짜 칸의 코드도움(달력).
    /// </summary>
    public partial class SydaZaQuickHeader
    {
        /// <summary>
        /// 시작 날짜(일이 비면 1일)가 올바르고, 끝 날짜를 보이면 그것도 올바르며 시작보다 이르지 않은지.
        /// </summary>
        private bool isDateCompleteData()
        {
            string startDay = string.IsNullOrEmpty(dzTxtSDay.Text) ? "01" : dzTxtSDay.Text;
            if (!JMethod.CheckDate(dzTxtSYear.Text, dzTxtSMth.Text, startDay)) return false;
            if (!m_IsShowEndYMD) return true;
            string endDay = string.IsNullOrEmpty(dzTxtEDay.Text) ? JMethod.GetDayofMonth(JMethod.GetInt(dzTxtEYear.Text), JMethod.GetInt(dzTxtEMth.Text)).ToString() : dzTxtEDay.Text;
            if (!JMethod.CheckDate(dzTxtEYear.Text, dzTxtEMth.Text, endDay)) return false;
            return string.CompareOrdinal(dzTxtSYear.Text + dzTxtSMth.Text + startDay, dzTxtEYear.Text + dzTxtEMth.Text + endDay) <= 0;
        }

        /// <summary>
        /// 보이는 빠른 조회 줄마다 시작 코드와 끝 코드가 둘 다 있으면 시작이 끝보다 뒤가 아닌지.
        /// </summary>
        private bool isQSCompleteData()
        {
            if (!m_IsShowQuickSearch) return true;
            string[][] rows = { new[] { QS_FirStartCode, QS_FirEndCode }, new[] { QS_SecStartCode, QS_SecEndCode }, new[] { QS_3rdStartCode, QS_3rdEndCode }, new[] { QS_4rdStartCode, QS_4rdEndCode } };
            for (int i = 0; i <= (int)m_QS_ShowType; i++)
                if (!string.IsNullOrEmpty(rows[i][0]) && !string.IsNullOrEmpty(rows[i][1]) && string.CompareOrdinal(rows[i][0], rows[i][1]) > 0) return false;
            return true;
        }

        private void SetShow()
        {
            dzContainer2.Visible = true;
            OnResize(EventArgs.Empty);
        }

        private void SetHidden()
        {
            dzContainer2.Visible = false;
            OnResize(EventArgs.Empty);
        }

        /// <summary>
        /// 날짜 칸과(보이면) 빠른 조회 칸을 둘러싼 크기.
        /// </summary>
        private Rectangle GetContainerSize()
        {
            Rectangle rect = new Rectangle(0, 0, dzContainer1.Right, dzContainer1.Bottom);
            if (m_IsShowQuickSearch && dzContainer2.Visible)
                rect = Rectangle.Union(rect, new Rectangle(0, 0, dzContainer2.Right, dzContainer2.Bottom));
            return rect;
        }

        /// <summary>
        /// 날짜 칸의 코드도움(F2)은 그 쪽(시작/끝) 달력을 연다.
        /// </summary>
        private void dzContainer1_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            if (sender == dzTxtEYear || sender == dzTxtEMth || sender == dzTxtEDay) dzButton2_Click(dzButton2, null);
            else dzButton1_Click(dzButton1, null);
        }

        private void dzContainer1_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            dzContainer1_CodeHelp(sender, e);
        }
    }
}

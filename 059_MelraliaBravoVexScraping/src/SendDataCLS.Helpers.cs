using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// SendDataCLS: 인자 검증, 결과 테이블 변환, 상태창 닫기.
    /// </summary>
    public partial class SendDataCLS
    {
        /// <summary>
        /// 19개 인자를 서비스별 인자 목록(PARAMLIST)으로 검증한다. 로그인 항목(아이디, 비밀번호, 인증서명, 인증서비밀번호)과
        /// 거래구분 중 필수(M)인 것이 비었거나, 주어진 조회기간의 형식이나 순서가 잘못되면 InvalidArgumentException.
        /// 로그인만 하는 요청(거래구분 00)이나 기간 없이 조회하는 요청도 있으므로 나머지 항목은 서비스가 판단한다.
        /// </summary>
        private object[] ObjectValidationCheck(object[] Param)
        {
            if (Param == null || Param.Length < 19)
            {
                throw new InvalidArgumentException(ERRMSG.EIE2001);
            }
            List<string> items = PARAMLIST.getList(Param[0].ToString(), Param[1].ToString(), Param[2].ToString(), Param[3].ToString(), Param[4].ToString());
            foreach (int i in new int[] { 0, 1, 2, 3, 5 })
            {
                if (items.Count == 14 && items[i].EndsWith("/M") && string.IsNullOrEmpty(Param[5 + i].ToString().Trim()))
                {
                    throw new InvalidArgumentException(ERRMSG.EIE2079 + "[" + items[i].Substring(0, items[i].LastIndexOf('/')) + "]");
                }
            }
            string from = Param[12].ToString().Trim();
            string to = Param[13].ToString().Trim();
            if (items.Count == 14 && items[7] == "조회시작일자/M" && from != "" && to != "")
            {
                if (!Checker.IsDate(from, false) || !Checker.IsDate(to, false))
                {
                    throw new InvalidArgumentException(ERRMSG.EIE2005);
                }
                if (string.CompareOrdinal(from.Replace("-", ""), to.Replace("-", "")) > 0)
                {
                    throw new InvalidArgumentException(ERRMSG.EIE2004);
                }
            }
            return Param;
        }

        /// <summary>
        /// 수집 결과를 거래구분별 출력 테이블로 바꾼다. 합계 조회(18, 26)는 월별 합계를 먼저 만든다.
        /// 은행(B)과 카드(C) 외에는 수집 결과를 그대로 돌려준다.
        /// </summary>
        private DataTable OutputData(pData inParam, DataTable outTable, object[] Param)
        {
            if (inParam.거래구분 == "18" || inParam.거래구분 == "26")
            {
                outTable = GetSumDataOfMonth(inParam, outTable);
            }
            switch (inParam.CB구분)
            {
                case "B":
                    return Output_ParseTableBank(inParam, outTable);
                case "C":
                    return Output_ParseTableCardTotal(inParam, outTable);
                default:
                    return outTable;
            }
        }

        /// <summary>
        /// dateColumn 값이 같은 행끼리 나온 순서대로 1부터 번호를 매겨 seqColumn에 넣는다.
        /// </summary>
        private DataTable SetSubNumber(DataTable table, string dateColumn, string seqColumn)
        {
            if (!table.Columns.Contains(seqColumn))
            {
                table.Columns.Add(seqColumn);
            }
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (DataRow row in table.Rows)
            {
                string date = row[dateColumn].ToString();
                int count;
                counts.TryGetValue(date, out count);
                counts[date] = ++count;
                row[seqColumn] = count.ToString();
            }
            return table;
        }

        /// <summary>
        /// 마지막 상태 문구를 알리고(로그, 호출 창) 단건 상태창을 닫는다.
        /// </summary>
        private void frmClose(string msg)
        {
            Logger.Instance.WriteLine(msg);
            ServiceFactory.EventMsg(msg);
            if (!bMuxUse && frmSingleStat != null && !frmSingleStat.IsDisposed)
            {
                frmSingleStat.lblStatus.Text = msg;
                frmSingleStat.Refresh();
                frmSingleStat.Close();
            }
        }
    }
}

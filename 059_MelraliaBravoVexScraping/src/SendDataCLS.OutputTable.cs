/*
 * Builds an empty DataTable whose name and column layout are picked by the transaction-type code
 * carried in the input parameter. Each known code maps to a fixed list of column names, except
 * "19" and "S02", which read their lists from OPList. Any other code gets a generic table with
 * numbered columns. All columns are added by name only, so each one holds strings and no rows are
 * added here.
 */
using System.Data;
using System.Windows.Forms;
namespace Melralia.BravoVex.Scraping
{
    public partial class SendDataCLS
    {
        /// <summary>
        /// The caller receives a table with no rows, so its columns must be filled in the order
        /// given for the matching code. For example, code "26" gives six columns, from "계좌번호" to
        /// "총건수".
        /// </summary>
        private DataTable CreateOutputTable(SendDataCLS.pData inParam)
        {
            // Both locals start as null, and every case assigns them. The default case leaves
            // columnNames null and so must return before the shared loop below.
            DataTable result = null;
            string[] columnNames = null;
            // The switch matches this code exactly and case-sensitively, so "s02" or " 22" falls
            // to the default layout. A null code also reaches default, because a string switch
            // matches no case on null.
            string text = inParam.거래구분;
            switch (text)
            {
                // The account-based codes ("21" to "26") all begin with the column "계좌번호". Of
                // these, "21", "22" and "23" end with "통화코드".
                case "22":
                    // The table's name comes from 거래구분.Name for the same code, so the name and
                    // column set stay paired by code.
                    result = new DataTable(거래구분.Name("22"));
                    columnNames = new string[]
                    {
                        "계좌번호",
                        "예금주명",
                        "예금종류",
                        "신규일",
                        "만기일",
                        "출금가능금액",
                        "잔액",
                        "통화코드"
                    };
                    break;
                case "21":
                    result = new DataTable(거래구분.Name("21"));
                    columnNames = new string[]
                    {
                        "계좌번호",
                        "거래일자",
                        "거래일시",
                        "출금금액",
                        "입금금액",
                        "거래후잔액",
                        "수수료",
                        "적요",
                        "수취인",
                        "거래구분",
                        "거래점",
                        "비고",
                        "입출금변환구분",
                        "원본출금금액",
                        "원본입금금액",
                        "과거거래내역조회여부",
                        "통화코드"
                    };
                    break;
                case "23":
                    result = new DataTable(거래구분.Name("23"));
                    columnNames = new string[]
                    {
                        "계좌번호",
                        "예금종류",
                        "만기일",
                        "최종거래일",
                        "잔액",
                        "계좌번호2",
                        "통화코드"
                    };
                    break;
                // Code "24" shares its first six columns, in order, with code "21". After those
                // they differ, for example "24" has no "수수료" column.
                case "24":
                    result = new DataTable(거래구분.Name("24"));
                    columnNames = new string[]
                    {
                        "계좌번호",
                        "거래일자",
                        "거래일시",
                        "출금금액",
                        "입금금액",
                        "거래후잔액",
                        "적요",
                        "수취인",
                        "거래구분",
                        "거래점",
                        "가상계좌",
                        "타점권종류",
                        "비고",
                        "고객명"
                    };
                    break;
                // Code "25" also starts with the same six columns as "21", then adds its own set,
                // such as "가상계좌번호" and "입금구분".
                case "25":
                    result = new DataTable(거래구분.Name("25"));
                    columnNames = new string[]
                    {
                        "계좌번호",
                        "거래일자",
                        "거래일시",
                        "출금금액",
                        "입금금액",
                        "거래후잔액",
                        "고객명",
                        "비고",
                        "가상계좌번호",
                        "출금은행",
                        "출금계좌성명",
                        "입금구분"
                    };
                    break;
                // Code "26" gives a six-column layout with totals per account and "거래연월".
                case "26":
                    result = new DataTable(거래구분.Name("26"));
                    columnNames = new string[]
                    {
                        "계좌번호",
                        "거래연월",
                        "출금총액",
                        "입금총액",
                        "최종잔액",
                        "총건수"
                    };
                    break;
                // The card-based codes ("11" to "18") all begin with the column "카드번호". Code "11"
                // has the widest fixed layout, with 31 columns.
                case "11":
                    result = new DataTable(거래구분.Name("11"));
                    columnNames = new string[]
                    {
                        "카드번호",
                        "승인일자",
                        "승인시간",
                        "승인번호",
                        "승인금액",
                        "상태",
                        "카드종류",
                        "매입일자",
                        "할부기간",
                        "부가세",
                        "봉사료",
                        "거래유형",
                        "승인상태",
                        "승인취소여부",
                        "승인취소코드",
                        "결제예정일",
                        "사업자번호",
                        "가맹점명",
                        "사업자대표자명",
                        "가맹점번호",
                        "사업자전화번호",
                        "사업자주소",
                        "업종",
                        "국내외구분",
                        "해외이용금액",
                        "국가코드",
                        "환율",
                        "수수료",
                        "비고",
                        "사이트카드번호",
                        "부분취소금액"
                    };
                    break;
                // Code "12" lists "승인일자" before "매입일자", while "13" below has them the other way
                // round.
                case "12":
                    result = new DataTable(거래구분.Name("12"));
                    columnNames = new string[]
                    {
                        "카드번호",
                        "승인일자",
                        "매입일자",
                        "결제일자",
                        "승인번호",
                        "승인금액",
                        "결제금액",
                        "할부기간",
                        "사업자번호",
                        "가맹점명",
                        "사업자대표자명",
                        "사업자전화번호",
                        "사업자주소",
                        "업종",
                        "국내외구분",
                        "해외이용금액",
                        "국가코드",
                        "환율",
                        "수수료",
                        "부가세"
                    };
                    break;
                case "13":
                    result = new DataTable(거래구분.Name("13"));
                    columnNames = new string[]
                    {
                        "카드번호",
                        "매입일자",
                        "승인일자",
                        "승인시간",
                        "이용금액",
                        "승인번호",
                        "결제일",
                        "할부기간",
                        "사업자번호",
                        "가맹점명",
                        "사업자대표자명",
                        "사업자전화번호",
                        "사업자주소",
                        "업종",
                        "국내외구분",
                        "해외이용금액",
                        "국가코드",
                        "환율",
                        "수수료",
                        "부가세",
                        "봉사료",
                        "승인취소여부",
                        "승인취소코드"
                    };
                    break;
                case "16":
                    result = new DataTable(거래구분.Name("16"));
                    columnNames = new string[]
                    {
                        "카드번호",
                        "총이용한도",
                        "총이용금액",
                        "총잔여한도",
                        "총사용가능금액",
                        "조회일자"
                    };
                    break;
                case "17":
                    result = new DataTable(거래구분.Name("17"));
                    columnNames = new string[]
                    {
                        "카드번호",
                        "카드명",
                        "사용자명",
                        "결제은행",
                        "결제계좌",
                        "결제일",
                        "유효기간",
                        "사용자"
                    };
                    break;
                // Code "18" gives a five-column layout with totals per card and "승인연월".
                case "18":
                    result = new DataTable(거래구분.Name("18"));
                    columnNames = new string[]
                    {
                        "카드번호",
                        "승인연월",
                        "승인총액",
                        "해외이용총액",
                        "총건수"
                    };
                    break;
                case "19":
                    result = new DataTable(거래구분.Name("19"));
                    // The column order here is whatever order the list from OPList.getList has. A
                    // repeated name in that list would make Columns.Add throw
                    // DuplicateNameException, because DataTable column names must be unique,
                    // ignoring case.
                    columnNames = OPList.getList("19").ToArray();
                    break;
                case "S02":
                    result = new DataTable(거래구분.Name("S02"));
                    columnNames = OPList.getList("S02").ToArray();
                    break;
                // Any unmatched code, including null, gets a table named "Temp Table" with 50
                // columns named "0" through "49".
                default:
                    result = new DataTable("Temp Table");
                    // With i running from 0 to 49, this adds exactly 50 columns. Their names are
                    // the decimal strings of i, so column "7" sits at index 7.
                    for (int i = 0; i < 50; i++)
                    {
                        result.Columns.Add(i.ToString());
                    }
                    // This early return is needed because columnNames is still null on this path,
                    // and the loop below would throw NullReferenceException on it.
                    return result;
            }
            // Columns are added in array order, so a column's index in the table matches its
            // position in the chosen list.
            foreach (string columnName in columnNames)
            {
                // Adding a column by name alone creates a string-typed column, so callers must
                // convert values such as amounts or dates themselves.
                result.Columns.Add(columnName);
            }
            return result;
        }
    }
}

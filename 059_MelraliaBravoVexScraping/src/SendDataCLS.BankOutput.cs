/*
 * Converts a raw scraped DataTable of bank data into a result table whose layout depends on the
 * request's 거래구분 code. Output_ParseTableBank builds the columns from OPList.getList for that code
 * and copies each source row in positionally, after running Checker over its date, time and amount
 * fields. ReturnAmount normalises amount strings on the way through. A single bad row aborts the
 * whole conversion with a ParseException. Codes without a case are passed back untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Auth;
using Melralia.BravoVex.Scraping;


using Logger = Melralia.BravoVex.Scraping.Auth.Logger;
namespace Melralia.BravoVex.Scraping
{
    public partial class SendDataCLS
    {
        /// <summary>
        /// Returns a new table for codes "22", "21", "23", "24", "25" and "26", and returns
        /// outTable itself for any other code. Every source column named below must exist in
        /// outTable, because indexing a DataRow by an absent name throws ArgumentException. DBNull
        /// cells become empty strings through ToString().
        /// </summary>
        private DataTable Output_ParseTableBank(pData inParam, DataTable outTable)
        {
            DataTable outTableSuccess = null;
            string 거래구분 = inParam.거래구분;
            switch (거래구분)
            {
                // Each case follows the same pattern. Columns come from OPList.getList(code) as
                // untyped string columns. Rows are then added as object arrays whose order must
                // match that column list, because Rows.Add maps values by position. Passing more
                // values than there are columns throws.
                case "22":
                    outTableSuccess = new DataTable("잔액조회");
                    foreach (var list in OPList.getList("22"))
                    {
                        outTableSuccess.Columns.Add(list);
                    }
                    // Row numbers start at 1 (i + 1). The second value joins the code and its
                    // name, so a code "X" whose name is "Y" yields "X [Y]".
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        // Amounts are checked after ReturnAmount has reformatted them, so a value
                        // that double.Parse rejects throws FormatException from inside this
                        // condition before Checker is reached. Only the two date checks pass true
                        // as the second Checker argument here.
                        if (!Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금가능금액"].ToString().Trim()), false) ||
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["잔액"].ToString().Trim()), false) ||
                            !Checker.IsDate(outTable.Rows[i]["신규일"].ToString().Trim(), true) ||
                            !Checker.IsDate(outTable.Rows[i]["만기일"].ToString().Trim(), true))
                        {
                            // The first failing row stops the loop, and rows already added are
                            // discarded along with outTableSuccess.
                            throw new Melralia.BravoVex.Scraping.Exception.ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }
                        else
                        {
                            // The same ReturnAmount calls that were used in validation run again
                            // here to produce the stored values.
                            outTableSuccess.Rows.Add(new object[] { (i + 1), inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]"
                                , outTable.Rows[i]["계좌번호"].ToString().Trim()
                                , outTable.Rows[i]["예금주명"].ToString().Trim()
                                , outTable.Rows[i]["예금종류"].ToString().Trim()
                                , outTable.Rows[i]["신규일"].ToString().Trim()
                                , outTable.Rows[i]["만기일"].ToString().Trim()
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금가능금액"].ToString().Trim())
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["잔액"].ToString().Trim())
                                , outTable.Rows[i]["통화코드"].ToString().Trim()
                                });
                        }
                    }
                    return outTableSuccess;
                case "21":
                    outTableSuccess = new DataTable("거래내역");
                    foreach (var list in OPList.getList("21"))
                    {
                        outTableSuccess.Columns.Add(list);
                    }
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        // Validates eight fields. The amount fields are checked in their
                        // ReturnAmount form. 수수료 is the only amount checked with true as the
                        // second argument.
                        if (
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금금액"].ToString().Trim()), false) ||
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["입금금액"].ToString().Trim()), false) ||
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["거래후잔액"].ToString().Trim()), false) ||
                            !Checker.IsDate(outTable.Rows[i]["거래일자"].ToString().Trim(), false) ||
                            !Checker.IsTime(outTable.Rows[i]["거래일시"].ToString().Trim(), true) ||
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["수수료"].ToString().Trim()), true) ||
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["원본출금금액"].ToString().Trim()), false) ||
                            !Checker.IsPrice(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["원본입금금액"].ToString().Trim()), false)
                            )
                        {
                            // Before throwing, writes the eight checked values of the offending
                            // row in the same order as the condition, so the log shows which value
                            // was rejected.
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금금액"].ToString().Trim()));
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["입금금액"].ToString().Trim()));
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["거래후잔액"].ToString().Trim()));
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(outTable.Rows[i]["거래일자"].ToString().Trim());
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(outTable.Rows[i]["거래일시"].ToString().Trim());
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["수수료"].ToString().Trim()));
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["원본출금금액"].ToString().Trim()));
                            Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteLine(ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["원본입금금액"].ToString().Trim()));
                            throw new Melralia.BravoVex.Scraping.Exception.ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }
                        else
                        {
                            // 수수료 is validated through ReturnAmount but stored as the trimmed
                            // source text, so it keeps whatever formatting the source had. Every
                            // other amount in this row is reformatted.
                            outTableSuccess.Rows.Add(new object[] { (i + 1), inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", 
                                outTable.Rows[i]["계좌번호"].ToString().Trim(), 
                                outTable.Rows[i]["거래일자"].ToString().Trim(), 
                                outTable.Rows[i]["거래일시"].ToString().Trim(),
                                ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금금액"].ToString().Trim()), 
                                ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["입금금액"].ToString().Trim()), 
                                ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["거래후잔액"].ToString().Trim()), 
                                outTable.Rows[i]["수수료"].ToString().Trim(), 
                                outTable.Rows[i]["적요"].ToString().Trim(), 
                                outTable.Rows[i]["수취인"].ToString().Trim(), 
                                outTable.Rows[i]["거래구분"].ToString().Trim(), 
                                outTable.Rows[i]["거래점"].ToString().Trim(), 
                                outTable.Rows[i]["비고"].ToString().Trim(), 
                                outTable.Rows[i]["입출금변환구분"].ToString().Trim(),
                                ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["원본출금금액"].ToString().Trim()), 
                                ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["원본입금금액"].ToString().Trim()), 
                                outTable.Rows[i]["과거거래내역조회여부"].ToString().Trim(),
                                outTable.Rows[i]["통화코드"].ToString().Trim()
                                });
                        }
                    }
                    // Unlike the other cases, the result is not returned directly. It is handed to
                    // SetSubNumber together with the "거래일자" and "일자별순번" column names.
                    return SetSubNumber(outTableSuccess, "거래일자", "일자별순번");
                case "23":
                    outTableSuccess = new DataTable("계좌조회");
                    foreach (var list in OPList.getList("23"))
                    {
                        outTableSuccess.Columns.Add(list);
                    }
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        // Only the two dates are validated here. The balance is neither checked
                        // nor guarded against double.Parse failures other than through
                        // ReturnAmount itself.
                        if (!Checker.IsDate(outTable.Rows[i]["만기일"].ToString().Trim(), true) ||
                            !Checker.IsDate(outTable.Rows[i]["최종거래일"].ToString().Trim(), true)
                            )
                        {
                            throw new Melralia.BravoVex.Scraping.Exception.ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }
                        else
                        {
                            // The balance's format is driven by the row's own 통화코드 rather than by
                            // 조회Flag1. An empty code gives plain formatting, and any non-empty
                            // code forces two decimals, e.g. "1500" becomes "1500.00".
                            outTableSuccess.Rows.Add(new object[]{
                                (i + 1)
                                , inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]"
                                , outTable.Rows[i]["계좌번호"].ToString().Trim()
                                , outTable.Rows[i]["예금종류"].ToString().Trim()
                                , outTable.Rows[i]["만기일"].ToString().Trim()
                                , outTable.Rows[i]["최종거래일"].ToString().Trim()
                                , ReturnAmount(outTable.Rows[i]["통화코드"].ToString().Trim(), outTable.Rows[i]["잔액"].ToString().Trim())
                                , outTable.Rows[i]["계좌번호2"].ToString().Trim()
                                , outTable.Rows[i]["통화코드"].ToString().Trim()
                            });
                        }
                    }
                    return outTableSuccess;
                case "24":
                    outTableSuccess = new DataTable("가상계좌거래내역조회");
                    foreach (var list in OPList.getList("24"))
                    {
                        outTableSuccess.Columns.Add(list);
                    }
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        // Cases "24" and "25" check the raw trimmed amounts rather than the
                        // ReturnAmount output, and pass true for every field. The stored values
                        // are reformatted afterwards, so a string Checker accepts can still make
                        // double.Parse throw at the add.
                        if (!Checker.IsDate(outTable.Rows[i]["거래일자"].ToString().Trim(), true) ||
                            !Checker.IsTime(outTable.Rows[i]["거래일시"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["출금금액"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["입금금액"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["거래후잔액"].ToString().Trim(), true)
                            )
                        {
                            throw new Melralia.BravoVex.Scraping.Exception.ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }
                        else
                        {
                            // Column order here must follow OPList.getList("24"). Cases "24" and
                            // "25" share their first eight values but differ after 거래후잔액.
                            outTableSuccess.Rows.Add(new object[] { 
                                (i + 1)
                                , inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]"
                                , outTable.Rows[i]["계좌번호"].ToString().Trim()
                                , outTable.Rows[i]["거래일자"].ToString().Trim()
                                , outTable.Rows[i]["거래일시"].ToString().Trim()
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금금액"].ToString().Trim())
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["입금금액"].ToString().Trim())
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["거래후잔액"].ToString().Trim())
                                , outTable.Rows[i]["적요"].ToString().Trim()
                                , outTable.Rows[i]["수취인"].ToString().Trim()
                                , outTable.Rows[i]["거래구분"].ToString().Trim()
                                , outTable.Rows[i]["가상계좌"].ToString().Trim()
                                , outTable.Rows[i]["타점권종류"].ToString().Trim()
                                , outTable.Rows[i]["비고"].ToString().Trim()
                                , outTable.Rows[i]["고객명"].ToString().Trim()
                            });
                        }
                    }
                    return outTableSuccess;
                case "25":
                    outTableSuccess = new DataTable("다모아가상계좌거래내역조회");
                    foreach (var list in OPList.getList("25"))
                    {
                        outTableSuccess.Columns.Add(list);
                    }
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        if (!Checker.IsDate(outTable.Rows[i]["거래일자"].ToString().Trim(), true) ||
                            !Checker.IsTime(outTable.Rows[i]["거래일시"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["출금금액"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["입금금액"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["거래후잔액"].ToString().Trim(), true)
                            )
                        {
                            throw new Melralia.BravoVex.Scraping.Exception.ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }
                        else
                        {
                            // Matches OPList.getList("25"). 고객명 comes directly after the amounts
                            // here, while in case "24" it is the last value.
                            outTableSuccess.Rows.Add(new object[] { 
                                (i + 1)
                                , inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]"
                                , outTable.Rows[i]["계좌번호"].ToString().Trim()
                                , outTable.Rows[i]["거래일자"].ToString().Trim()
                                , outTable.Rows[i]["거래일시"].ToString().Trim()
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금금액"].ToString().Trim())
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["입금금액"].ToString().Trim())
                                , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["거래후잔액"].ToString().Trim())
                                , outTable.Rows[i]["고객명"].ToString().Trim()
                                , outTable.Rows[i]["비고"].ToString().Trim()
                                , outTable.Rows[i]["가상계좌번호"].ToString().Trim()
                                , outTable.Rows[i]["출금은행"].ToString().Trim()
                                , outTable.Rows[i]["출금계좌성명"].ToString().Trim()
                                , outTable.Rows[i]["입금구분"].ToString().Trim()
                            });
                        }
                    }
                    return outTableSuccess;
                // Case "26" performs no validation at all. Its amounts go straight through
                // ReturnAmount, and 총건수 is copied as text.
                case "26":
                    outTableSuccess = new DataTable("거래내역합계조회");
                    foreach (var list in OPList.getList("26"))
                    {
                        outTableSuccess.Columns.Add(list);
                    }
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        outTableSuccess.Rows.Add(new object[] { 
                            (i + 1)
                            , inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]"
                            , outTable.Rows[i]["계좌번호"].ToString().Trim()
                            , outTable.Rows[i]["거래연월"].ToString().Trim()
                            , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["출금총액"].ToString().Trim())
                            , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["입금총액"].ToString().Trim())
                            , ReturnAmount(inParam.조회Flag1, outTable.Rows[i]["최종잔액"].ToString().Trim())
                            , outTable.Rows[i]["총건수"].ToString().Trim()
                        });
                    }
                    return outTableSuccess;
                // An unknown or null code returns the caller's table unchanged, with no
                // renumbering or CB코드 column added.
                default:
                    return outTable;
            }
        }
        /// <summary>
        /// Parses an amount string with double.Parse under the current culture and re-renders it.
        /// The first argument only acts as an empty or non-empty switch, and its content is never
        /// examined. strValue must not be null, because Contains is called before any null check.
        /// Callers here always pass ToString().Trim() results, which are never null.
        /// </summary>
        private string ReturnAmount(string 외화계좌구분, string strValue)
        {
            string returnValue = string.Empty;

            // With an empty switch, the output follows the input's form. "1234.5" becomes
            // "1234.50", "1234" stays "1234", and "" becomes "0". With a non-empty switch, every
            // value gets two decimals, so "" becomes "0.00" and "7" becomes "7.00".
            if (string.IsNullOrEmpty(외화계좌구분))
            {
                // 원화 & 통화 아닐경우
                if (strValue.Contains("."))
                {
                    // The IsNullOrEmpty test cannot be true on this branch, because the string
                    // already contains a dot.
                    returnValue = double.Parse(string.IsNullOrEmpty(strValue) ? "0.00" : strValue).ToString("0.00");
                }
                else
                {
                    // Plain ToString() drops the format, so very large whole numbers can come back
                    // in exponent form, for example 1E+16.
                    returnValue = double.Parse(string.IsNullOrEmpty(strValue) ? "0" : strValue).ToString();
                }
            }
            else
            {
                // 외화
                returnValue = double.Parse(string.IsNullOrEmpty(strValue) ? "0.00" : strValue).ToString("0.00");
            }
            return returnValue;
        }
        /// <summary>
        /// Normalises an amount by whether the first argument equals "국내". Exactly "국내" gives plain
        /// formatting, and anything else, null included, gives two decimals. The sign is removed
        /// before parsing and put back afterwards.
        /// </summary>
        private string ReturnAmountCard(string 국내외구분, string strValue)
        {
            bool IsMinus = false;
            string returnValue = string.Empty;
            // An empty or null value returns "0" regardless of 국내외구분, unlike the "0.00" the
            // two-decimal branch would produce.
            if (string.IsNullOrEmpty(strValue)) return "0";

            // 수식인 경우, skip
            if (strValue.Contains("(")) return strValue;

            // Every "-" is removed, not just a leading one, and one minus sign is put back at the
            // end. "-" on its own becomes "" and then "0", so the result is "-0", or "-0.00" on
            // the two-decimal branch.
            if (strValue.Contains("-"))
            {
                strValue = strValue.Replace("-", "");
                IsMinus = true;
            }

            // Example: "-3.5" with "국내" is parsed as 3.5 and rendered "3.5", then becomes "-3.5".
            // "-12" on any other value renders "12.00", then becomes "-12.00".
            if (국내외구분 == "국내")
            {
                returnValue = double.Parse(string.IsNullOrEmpty(strValue) ? "0" : strValue).ToString();
            }
            else
            {
                returnValue = double.Parse(string.IsNullOrEmpty(strValue) ? "0.00" : strValue).ToString("0.00");
            }

            // The sign is added to the formatted text rather than to the parsed number, so the
            // digits are formatted the same way whatever the sign.
            if (IsMinus)
            {
                returnValue = "-" + returnValue;
            }

            return returnValue;
        }
    }
}

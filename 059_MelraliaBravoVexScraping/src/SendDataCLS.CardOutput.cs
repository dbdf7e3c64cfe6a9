/*
 * Converts a scraped card result table into an output table whose layout is chosen by the
 * transaction type code in pData.거래구분. The same code drives a monthly summary that splits the
 * query range into calendar-month windows and totals the scraped rows in each one. Rows are
 * checked with Checker as they are copied, and the first failing row throws ParseException, so no
 * partial table is returned. A registry probe reports whether a COM class is registered with an
 * existing server file. InitServiceParam clears the per-run lists, thread references and
 * completion flags, and each flag is set again by its retrieval-end handler.
 */
using System;
using System.Linq;
using System.IO;
using System.Web;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Interface;
using Melralia.BravoVex.Scraping;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// SendDataCLS(SendDataCLS.cs)
    /// </summary>
    /// <remarks>
    /// 수집요청 데이터를 처리하는 클래스이며, SendDataCLS 관련 소스는 SendDataCLS.cs, SendDataCLS.TableAPI.cs, SendDataCLS.xxx.cs(Ex: SendDataCLS.ConvertCopyTableStr.cs) 파일에 정의되어 있습니다.
    ///</remarks>
    public partial class SendDataCLS
    {
        #region - Partial Class - 

        /// <summary>
        ///  카드 수집 결과를 거래구분별 출력 테이블로 변환하여 반환합니다.
        /// </summary>
        /// <param name="inParam">프로세스 구동에 필요한 기본정보 및 수집 구분별 정의 정보를 가지고 있는 구조체입니다.</param>
        /// <param name="outTable">수집 완료된 수집 결과 테이블입니다.</param>
        private DataTable Output_ParseTableCardTotal(pData inParam, DataTable outTable)
        {
            // 합계그리드뷰 컬럼설정
            DataTable outDataTable = null;

            // Each known code builds a new named DataTable with columns from OPList.getList. Rows
            // are copied in source order, with 순번 set to i + 1 and the card company shown as "code
            // [name]". Any other code falls through to the default branch.
            switch (inParam.거래구분)
            {
                // 승인내역
                case "11":
                    // The 33 values added below are placed by position, so the "11" column list
                    // must match this order and have at least 33 columns, or Rows.Add rejects the
                    // row.
                    outDataTable = new System.Data.DataTable("승인내역");
                    foreach (string colName in OPList.getList("11"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        // 음수값 존재시 공백처리
                        string str해외이용금액 = string.Empty;

                        // A non-empty overseas amount is trimmed, and a leading decimal point gets
                        // a "0" prefix, so ".50" becomes "0.50". A whitespace-only value passes
                        // this test but trims to "". An empty value stays "".
                        if (!string.IsNullOrEmpty(outTable.Rows[i]["해외이용금액"].ToString()))
                        {
                            if (outTable.Rows[i]["해외이용금액"].ToString().Trim().StartsWith("."))
                            {
                                str해외이용금액 = "0" + outTable.Rows[i]["해외이용금액"].ToString().Trim();
                            }
                            else
                            {
                                str해외이용금액 = outTable.Rows[i]["해외이용금액"].ToString().Trim();
                            }
                        }
                        else
                        {
                            str해외이용금액 = outTable.Rows[i]["해외이용금액"].ToString().Trim();
                        }

                        // 승인일자 must be exactly 8 characters after trimming (yyyyMMdd). A wrong
                        // length is reported with the [승인일자] tag before the general type check
                        // further down runs.
                        if (outTable.Rows[i]["승인일자"].ToString().Trim().Length != 8)
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[승인일자]");
                        }

                        // The names are crossed over. str승인금액 holds the normalised overseas amount
                        // and fills column 27 (해외이용금액). str취소금액 holds the ReturnAmountCard result
                        // for 승인금액 and fills column 7 (승인금액).
                        string str승인금액 = str해외이용금액;
                        string str취소금액 = ReturnAmountCard("국내", outTable.Rows[i]["승인금액"].ToString().Trim());

                        // Only rows marked "취소" get the negative-zero cleanup. For example,
                        // "-0.00" becomes "0.00" for the overseas amount, and "-0" becomes "0" for
                        // the domestic amount. Other negative values are left as they are.
                        if (outTable.Rows[i]["승인취소여부"].ToString() == "취소")
                        {
                            if (str승인금액 == "-0" || str승인금액 == "-0.0" || str승인금액 == "-0.00")
                            {
                                str승인금액 = str승인금액.Replace("-", "");
                            }

                            if (str취소금액 == "-0")
                            {
                                str취소금액 = str취소금액.Replace("-", "");
                            }

                            // 국내 승인취소 금액 검사
                            if (outTable.Rows[i]["국내외구분"].ToString().Contains("국내"))
                            {
                                string amt = str취소금액;

                                if (amt.Contains("(") && amt.Contains(")"))
                                {
                                    amt = Parser.SubString(amt, "(", ")");
                                }

                                if (!Checker.IsNumeric(amt))
                                {
                                    throw new ParseException(ERRMSG.EPE4002 + "[승인취소금액]");
                                }

                                // 승인취소 금액 0원항목 강제발생
                                if (int.Parse(amt) == 0 && inParam.CB구분.Equals("C") && !inParam.CB코드.Equals("01"))
                                {
                                    throw new ParseException(ERRMSG.EPE4002 + "[승인취소금액 0]");
                                }
                            }
                        }

                        #region // Check Type
                        // Every approval row must pass these checks. The approval number check
                        // also receives CB코드, so its rule can depend on the card company. The
                        // overseas amount in str승인금액 is not among the values checked here.
                        if (
                            !Checker.IsDate(outTable.Rows[i]["승인일자"].ToString().Trim(), true) ||
                            !Checker.IsTime(outTable.Rows[i]["승인시간"].ToString().Trim(), true) ||
                            !Checker.IsCardPrice(str취소금액, true) ||
                            !Checker.CheckApproveNumber(outTable.Rows[i]["승인번호"].ToString().Trim(), inParam.CB코드) ||
                            !Checker.IsPrice(outTable.Rows[i]["부가세"].ToString().Trim(), true) ||
                            !Checker.IsPrice(outTable.Rows[i]["봉사료"].ToString().Trim(), true)
                          )
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[일시,금액,승인번호]");
                        }
                        #endregion
                        // Output column meanings are given by the trailing comments; the numbered
                        // markers give the position each value must occupy in the "11" column
                        // list.
                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드번호"].ToString().Trim(),           //카드번호
                        /*04번*/ outTable.Rows[i]["승인일자"].ToString().Trim(),           //승인일자
                        /*05번*/ outTable.Rows[i]["승인시간"].ToString().Trim(),           //승인시간
                        /*06번*/ outTable.Rows[i]["승인번호"].ToString().Trim(),           //승인번호
                        /*07번*/ str취소금액,                              //승인금액
                        /*08번*/ outTable.Rows[i]["상태"].ToString().Trim(),              //상태
                        /*09번*/ outTable.Rows[i]["카드종류"].ToString().Trim(),           //카드구분
                        /*10번*/ outTable.Rows[i]["매입일자"].ToString().Trim(),           //매입일자
                        /*11번*/ outTable.Rows[i]["할부기간"].ToString().Trim(),           //할부거치
                        /*12번*/ outTable.Rows[i]["부가세"].ToString().Trim(),             //부가세
                        /*13번*/ outTable.Rows[i]["봉사료"].ToString().Trim(),             //봉사료
                        /*14번*/ outTable.Rows[i]["거래유형"].ToString().Trim(),           //거래유형
                        /*15번*/ outTable.Rows[i]["승인상태"].ToString().Trim(),           //승인상태
                        /*16번*/ outTable.Rows[i]["승인취소여부"].ToString().Trim(),       //승인취소여부
                        /*17번*/ outTable.Rows[i]["승인취소코드"].ToString().Trim(),       //승인취소코드
                        /*18번*/ outTable.Rows[i]["결제예정일"].ToString().Trim(),         //결제예정일
                        /*19번*/ outTable.Rows[i]["사업자번호"].ToString().Trim(),         //사업자등록번호
                        /*20번*/ outTable.Rows[i]["가맹점명"].ToString().Trim(),           //가맹점명
                        /*21번*/ outTable.Rows[i]["사업자대표자명"].ToString().Trim(),     //대표자
                        /*22번*/ outTable.Rows[i]["가맹점번호"].ToString().Trim(),         //가맹점번호
                        /*23번*/ outTable.Rows[i]["사업자전화번호"].ToString().Trim(),     //전화번호
                        /*24번*/ outTable.Rows[i]["사업자주소"].ToString().Trim(),         //주소
                        /*25번*/ outTable.Rows[i]["업종"].ToString().Trim(),               //업종
                        /*26번*/ outTable.Rows[i]["국내외구분"].ToString().Trim(),         //국내외구분
                        /*27번*/ str승인금액,                              //해외이용금액
                        /*28번*/ outTable.Rows[i]["국가코드"].ToString().Trim(),           //국가코드
                        /*29번*/ outTable.Rows[i]["환율"].ToString().Trim(),               //환율
                        /*30번*/ outTable.Rows[i]["수수료"].ToString().Trim(),             //수수료
                        /*31번*/ outTable.Rows[i]["비고"].ToString().Trim(),               //비고
                        /*32번*/ outTable.Rows[i]["사이트카드번호"].ToString().Trim(),     //사이트카드번호
                        /*33번*/ outTable.Rows[i]["부분취소금액"].ToString().Trim()        //부분취소금액
                        });
                    }

                    #region - // 일자별 순번 부여: 카드사별 승인전에 일자별 순번을 부여한다. (전) -

                    // Only the approval case returns through SetSubNumber, passing the date column
                    // to group by and the column to fill. Every other case returns its table
                    // exactly as built.
                    return SetSubNumber(outDataTable, "승인일자", "일자별순번");

                    #endregion

                // 청구내역
                case "12":
                    // Unlike 매입일자 and the two amounts, 승인일자 is checked with false as the second
                    // IsDate argument. Values are copied trimmed, with no amount normalisation.
                    outDataTable = new System.Data.DataTable("청구내역");
                    foreach (string colName in OPList.getList("12"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        if (
                            !Checker.IsDate(outTable.Rows[i]["승인일자"].ToString().Trim(), false)
                            || !Checker.IsDate(outTable.Rows[i]["매입일자"].ToString().Trim(), true)
                            || !Checker.IsPrice(outTable.Rows[i]["승인금액"].ToString().Trim(), true)
                            || !Checker.IsPrice(outTable.Rows[i]["결제금액"].ToString().Trim(), true)
                        )
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }

                        // The 22 positional values must follow the order of OPList.getList("12").
                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드번호"].ToString().Trim(),           //카드번호
                        /*04번*/ outTable.Rows[i]["승인일자"].ToString().Trim(),           //거래일자
                        /*05번*/ outTable.Rows[i]["매입일자"].ToString().Trim(),           //매입일자
                        /*06번*/ outTable.Rows[i]["결제일자"].ToString().Trim(),           //결제일자
                        /*07번*/ outTable.Rows[i]["승인번호"].ToString().Trim(),           //승인번호
                        /*08번*/ outTable.Rows[i]["승인금액"].ToString().Trim(),           //승인금액
                        /*09번*/ outTable.Rows[i]["결제금액"].ToString().Trim(),           //결제금액
                        /*10번*/ outTable.Rows[i]["할부기간"].ToString().Trim(),           //할부거치
                        /*11번*/ outTable.Rows[i]["부가세"].ToString().Trim(),             //부가세
                        /*12번*/ outTable.Rows[i]["사업자번호"].ToString().Trim(),         //사업자번호
                        /*13번*/ outTable.Rows[i]["가맹점명"].ToString().Trim(),           //가맹점명
                        /*14번*/ outTable.Rows[i]["사업자대표자명"].ToString().Trim(),     //대표자
                        /*15번*/ outTable.Rows[i]["사업자전화번호"].ToString().Trim(),     //전화번호
                        /*16번*/ outTable.Rows[i]["사업자주소"].ToString().Trim(),         //주소
                        /*17번*/ outTable.Rows[i]["업종"].ToString().Trim(),               //업종
                        /*18번*/ outTable.Rows[i]["국내외구분"].ToString().Trim(),         //국내외구분
                        /*19번*/ outTable.Rows[i]["해외이용금액"].ToString().Trim(),       //해외이용금액
                        /*20번*/ outTable.Rows[i]["국가코드"].ToString().Trim(),           //국가코드
                        /*21번*/ outTable.Rows[i]["환율"].ToString().Trim(),               //환율
                        /*22번*/ outTable.Rows[i]["수수료"].ToString().Trim()              //수수료
                        });
                    }

                    return outDataTable;

                // 매출내역  *** 매입내역의 TableNum 14,15 둘다 처리 ***
                case "14":
                // Codes 14 and 15 produce the same 매출내역 table using the "15" column list. Source
                // cells are read by index 0 to 8 rather than by name, so the scraped table must
                // hold those nine values in this order. A source with fewer columns throws when
                // indexed. This case runs no Checker validation.
                case "15":
                    outDataTable = new System.Data.DataTable("매출내역");
                    foreach (string colName in OPList.getList("15"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing, class 생성
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i][0].ToString().Trim(), //카드번호       
                        /*04번*/ outTable.Rows[i][1].ToString().Trim(), //매출일자
                        /*05번*/ outTable.Rows[i][2].ToString().Trim(), //매출시간
                        /*06번*/ outTable.Rows[i][3].ToString().Trim(), //매출번호
                        /*07번*/ outTable.Rows[i][4].ToString().Trim(), //전표번호
                        /*08번*/ outTable.Rows[i][5].ToString().Trim(), //매출금액
                        /*09번*/ outTable.Rows[i][6].ToString().Trim(), //할부기간
                        /*10번*/ outTable.Rows[i][7].ToString().Trim(), //거치개월
                        /*11번*/ outTable.Rows[i][8].ToString().Trim(), //청구금액
                        });
                    }

                    return outDataTable;

                // 매입내역  *** 매출내역의 TableNum 12 처리 ***
                case "13":
                    // Purchase rows must pass date checks on 매입일자 and 결제일 (flag true) and on 승인일자
                    // (flag false), plus a price check on 이용금액. The other 21 values are copied
                    // without checks.
                    outDataTable = new System.Data.DataTable("매입내역");
                    foreach (string colName in OPList.getList("13"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing, class 생성
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        if (
                            !Checker.IsDate(outTable.Rows[i]["매입일자"].ToString().Trim(), true)
                            || !Checker.IsDate(outTable.Rows[i]["승인일자"].ToString().Trim(), false)
                            || !Checker.IsPrice(outTable.Rows[i]["이용금액"].ToString().Trim(), true)
                            || !Checker.IsDate(outTable.Rows[i]["결제일"].ToString().Trim(), true)
                        )
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }

                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드번호"].ToString().Trim(),           //카드번호
                        /*04번*/ outTable.Rows[i]["매입일자"].ToString().Trim(),           //매입일자
                        /*05번*/ outTable.Rows[i]["승인일자"].ToString().Trim(),           //승인일자
                        /*06번*/ outTable.Rows[i]["승인시간"].ToString().Trim(),           //승인시간
                        /*07번*/ outTable.Rows[i]["이용금액"].ToString().Trim(),           //이용금액
                        /*08번*/ outTable.Rows[i]["승인번호"].ToString().Trim(),           //승인번호
                        /*09번*/ outTable.Rows[i]["결제일"].ToString().Trim(),             //결제일
                        /*10번*/ outTable.Rows[i]["할부기간"].ToString().Trim(),           //할부개월
                        /*11번*/ outTable.Rows[i]["사업자번호"].ToString().Trim(),         //사업자번호
                        /*12번*/ outTable.Rows[i]["가맹점명"].ToString().Trim(),           //가맹점명
                        /*13번*/ outTable.Rows[i]["사업자대표자명"].ToString().Trim(),     //대표자
                        /*14번*/ outTable.Rows[i]["사업자전화번호"].ToString().Trim(),     //전화번호
                        /*15번*/ outTable.Rows[i]["사업자주소"].ToString().Trim(),         //주소
                        /*16번*/ outTable.Rows[i]["업종"].ToString().Trim(),               //업종
                        /*17번*/ outTable.Rows[i]["국내외구분"].ToString().Trim(),         //국내외구분
                        /*18번*/ outTable.Rows[i]["해외이용금액"].ToString().Trim(),       //해외이용금액
                        /*19번*/ outTable.Rows[i]["국가코드"].ToString().Trim(),           //국가코드
                        /*20번*/ outTable.Rows[i]["환율"].ToString().Trim(),               //환율
                        /*21번*/ outTable.Rows[i]["수수료"].ToString().Trim(),             //수수료
                        /*22번*/ outTable.Rows[i]["부가세"].ToString().Trim(),             //부가세
                        /*23번*/ outTable.Rows[i]["봉사료"].ToString().Trim(),             //봉사료
                        /*24번*/ outTable.Rows[i]["승인취소여부"].ToString().Trim(),       //승인취소여부
                        /*25번*/ outTable.Rows[i]["승인취소코드"].ToString().Trim()        //승인취소코드
                        });
                    }

                    return outDataTable;

                // 한도조회
                case "16":
                    // Only 총이용금액, 총잔여한도, 총사용가능금액 and 조회일자 are validated. 총이용한도 is copied through
                    // unchecked.
                    outDataTable = new System.Data.DataTable("한도조회");
                    foreach (string colName in OPList.getList("16"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing, class 생성
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        if (!Checker.IsPrice(outTable.Rows[i]["총이용금액"].ToString().Trim(), true) ||
                           !Checker.IsPrice(outTable.Rows[i]["총잔여한도"].ToString().Trim(), true) ||
                           !Checker.IsPrice(outTable.Rows[i]["총사용가능금액"].ToString().Trim(), true) ||
                            !Checker.IsDate(outTable.Rows[i]["조회일자"].ToString().Trim(), true))
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }

                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드번호"].ToString().Trim(),           //카드번호
                        /*04번*/ outTable.Rows[i]["총이용한도"].ToString().Trim(),         //총이용한도
                        /*05번*/ outTable.Rows[i]["총이용금액"].ToString().Trim(),         //총이용금액
                        /*06번*/ outTable.Rows[i]["총잔여한도"].ToString().Trim(),         //총잔여한도
                        /*07번*/ outTable.Rows[i]["총사용가능금액"].ToString().Trim(),     //총사용가능금액
                        /*08번*/ outTable.Rows[i]["조회일자"].ToString().Trim(),           //조회일자
                        });
                    }

                    return outDataTable;

                // 카드목록조회
                case "17":
                    // The card list is copied field by field with no Checker validation, so any
                    // text the scrape produced passes through.
                    outDataTable = new System.Data.DataTable("카드목록조회");
                    foreach (string colName in OPList.getList("17"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing, class 생성
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드번호"].ToString().Trim(),           //카드번호
                        /*04번*/ outTable.Rows[i]["카드명"].ToString().Trim(),             //카드명
                        /*05번*/ outTable.Rows[i]["사용자명"].ToString().Trim(),           //사용자명
                        /*06번*/ outTable.Rows[i]["결제은행"].ToString().Trim(),           //결제은행
                        /*07번*/ outTable.Rows[i]["결제계좌"].ToString().Trim(),           //결제계좌
                        /*08번*/ outTable.Rows[i]["결제일"].ToString().Trim(),             //결제일
                        /*09번*/ outTable.Rows[i]["유효기간"].ToString().Trim(),           //유효기간
                        /*10번*/ outTable.Rows[i]["사용자"].ToString().Trim(),             //사용자구분
                        });
                    }

                    return outDataTable;

                // 법인CARD 승인합계
                case "18":
                    // Blank totals are overwritten with "0" in the caller's outTable itself,
                    // before validation. A row with an empty 해외이용총액 therefore passes IsPrice and
                    // outputs "0". 승인연월 is validated with IsDate, and 총건수 is copied unchecked.
                    outDataTable = new System.Data.DataTable("승인내역합계");
                    foreach (string colName in OPList.getList("18"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing, class 생성
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        if (string.IsNullOrEmpty(outTable.Rows[i]["해외이용총액"].ToString()))
                        {
                            outTable.Rows[i]["해외이용총액"] = "0";
                        }

                        if (string.IsNullOrEmpty(outTable.Rows[i]["승인총액"].ToString()))
                        {
                            outTable.Rows[i]["승인총액"] = "0";
                        }

                        if (!Checker.IsPrice(outTable.Rows[i]["승인총액"].ToString().Trim(), true) ||
                          !Checker.IsPrice(outTable.Rows[i]["해외이용총액"].ToString().Trim(), true) ||
                            !Checker.IsDate(outTable.Rows[i]["승인연월"].ToString().Trim(), true))
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[일시,금액]");
                        }

                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                   //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]", //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드번호"].ToString().Trim(),           //카드번호
                        /*04번*/ outTable.Rows[i]["승인연월"].ToString().Trim(),           //승인연월
                        /*05번*/ outTable.Rows[i]["승인총액"].ToString().Trim(),           //총승인금액
                        /*06번*/ outTable.Rows[i]["해외이용총액"].ToString().Trim(),       //해외이용총액
                        /*07번*/ outTable.Rows[i]["총건수"].ToString().Trim(),             //총사용건수
                        });
                    }

                    return outDataTable;

                // 소득공제내역
                case "19":
                    // Each row must have a 6-character 사용연월 (yyyyMM). Only the three total amounts
                    // are price-checked; the 일반, 전통시장, 대중교통 and 도서공연 breakdown columns are copied
                    // as scraped.
                    outDataTable = new System.Data.DataTable("소득공제내역");
                    foreach (string colName in OPList.getList("19"))
                        outDataTable.Columns.Add(colName);

                    // outTable 순서화 및 Parsing, class 생성
                    for (int i = 0; i < outTable.Rows.Count; i++)
                    {
                        // 사용년월 길이 체크
                        if (outTable.Rows[i]["사용연월"].ToString().Trim().Length != 6)
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[사용연월]");
                        }

                        if (!Checker.IsPrice(outTable.Rows[i]["사용금액"].ToString().Trim(), true) ||
                        !Checker.IsPrice(outTable.Rows[i]["공제제외대상금액등"].ToString().Trim(), true) ||
                        !Checker.IsPrice(outTable.Rows[i]["소득공제대상금액"].ToString().Trim(), true))
                        {
                            throw new ParseException(ERRMSG.EPE4002 + "[금액]");
                        }

                        outDataTable.Rows.Add(new object[] { 
                        /*01번*/ i + 1,                                                                            //순번
                        /*02번*/ inParam.CB코드 + " [" + CB코드.Name(inParam.CB코드) + "]",                          //카드사(코드)
                        /*03번*/ outTable.Rows[i]["카드구분"].ToString().Trim(),                                    //카드구분
                        /*04번*/ outTable.Rows[i]["사용연월"].ToString().Trim(),                                    //사용연월
                        /*05번*/ outTable.Rows[i]["사용금액"].ToString().Trim(),                                    //사용금액
                        /*06번*/ outTable.Rows[i]["사용금액_일반"].ToString().Trim(),                               //일반사용금액
                        /*07번*/ outTable.Rows[i]["사용금액_전통시장"].ToString().Trim(),                           //전통시장사용금액
                        /*08번*/ outTable.Rows[i]["사용금액_대중교통"].ToString().Trim(),                           //대중교통사용금액
                        /*09번*/ outTable.Rows[i]["사용금액_도서공연"].ToString().Trim(),                           //도서공연사용금액
                        /*10번*/ outTable.Rows[i]["공제제외대상금액등"].ToString().Trim(),                           //공제제외대상금액
                        /*11번*/ outTable.Rows[i]["공제제외대상금액등_일반"].ToString().Trim(),                     //일반
                        /*12번*/ outTable.Rows[i]["공제제외대상금액등_전통시장"].ToString().Trim(),                 //전통시장
                        /*13번*/ outTable.Rows[i]["공제제외대상금액등_대중교통"].ToString().Trim(),                 //대중교통
                        /*14번*/ outTable.Rows[i]["공제제외대상금액등_도서공연"].ToString().Trim(),                 //도서공연
                        /*15번*/ outTable.Rows[i]["소득공제대상금액"].ToString().Trim(),                            //소득공제대상금액
                        /*16번*/ outTable.Rows[i]["소득공제대상금액_일반"].ToString().Trim(),                       //일반
                        /*17번*/ outTable.Rows[i]["소득공제대상금액_전통시장"].ToString().Trim(),                   //전통시장
                        /*18번*/ outTable.Rows[i]["소득공제대상금액_대중교통"].ToString().Trim(),                   //대중교통
                        /*19번*/ outTable.Rows[i]["소득공제대상금액_도서공연"].ToString().Trim()                    //도서공연
                        });
                    }
                    return outDataTable;

                // Unrecognised transaction codes hand back the same outTable instance, unchanged.
                default:
                    return outTable;
            }
        }

        /// <summary>
        /// Splits a date range into per-month [start, end] pairs in yyyyMMdd form. SplitDateString
        /// must yield year, month and day in its first three elements. Take the 15th of month M to
        /// the 10th of month M+2, with the end not after today. The result is [M/15, end of M],
        /// [M+1/01, end of M+1], [M+2/01, M+2/10]. The first pair keeps the original start day, and
        /// the do-while always yields at least one pair.
        /// </summary>
        private List<string[]> GetDateOfMonth(string fromDate, string toDate)
        {
            List<string[]> dateList = new List<string[]>();

            string[] fromSplit = Parser.SplitDateString(fromDate);
            DateTime from = new DateTime(int.Parse(fromSplit[0]), int.Parse(fromSplit[1]), int.Parse(fromSplit[2]));

            string[] toSplit = Parser.SplitDateString(toDate);
            DateTime to = new DateTime(int.Parse(toSplit[0]), int.Parse(toSplit[1]), int.Parse(toSplit[2]));

            do
            {
                string[] arr = new string[2];

                arr[0] = from.ToString("yyyyMMdd");
                // The fixed-width yyyyMMdd strings are compared as integers, so numeric order
                // matches calendar order. The last window ends at the requested end date only when
                // that date is not after today and falls in the current month. Otherwise the
                // window runs to the month's last day.
                if (int.Parse(to.ToString("yyyyMMdd")) <= int.Parse(DateTime.Now.ToString("yyyyMMdd"))
                  && from.ToString("yyyyMM") == to.ToString("yyyyMM"))
                {
                    arr[1] = to.ToString("yyyyMMdd");
                }
                else
                {
                    // This step resets to day 1 before adding a month, so a start on the 31st
                    // cannot be clamped by AddMonths and skip ahead. arr[0] has already kept the
                    // original start day.
                    from = new DateTime(int.Parse(arr[0].Substring(0, 4)), int.Parse(arr[0].Substring(4, 2)), 1);
                    arr[1] = from.AddMonths(1).AddDays(-1).ToString("yyyyMMdd");
                }
                dateList.Add(arr);
                from = from.AddMonths(1);

            } while (from <= to);

            return dateList;
        }

        /// <summary>
        /// Produces one summary row per month window from GetDateOfMonth, including months with no
        /// data. The output table comes from CreateOutputTable. Code 18 yields: card number from
        /// Checker.CheckAccount, yyyyMM, approval sum, overseas sum, and count. Code 26 yields:
        /// withdrawal sum, deposit sum, the last balance, and count. Any other code yields an empty
        /// table. Exceptions are logged and rethrown.
        /// </summary>
        private DataTable GetSumDataOfMonth(pData inParam, DataTable scrapTable)
        {
            DataTable dataTable = CreateOutputTable(inParam);

            try
            {
                foreach (string[] arr in GetDateOfMonth(inParam.조회시작날짜, inParam.조회종료날짜))
                {
                    // Clone copies only the schema, so each month gets an empty table. The decimal
                    // columns added later therefore never alter scrapTable.
                    DataTable monTable = scrapTable.Clone();

                    switch (inParam.거래구분)
                    {
                        case "18":
                            // The filter compares 승인일자 as text against the yyyyMMdd window bounds.
                            // This orders correctly only when the column holds the same
                            // fixed-width form. The matching rows are copied into the month table
                            // by value.
                            DataRow[] monRow18 = scrapTable.Select(string.Format("승인일자 >= '{0}' AND 승인일자 <= '{1}'", arr[0], arr[1]));
                            monTable.Rows.Clear();

                            foreach (DataRow row in monRow18)
                            {
                                monTable.Rows.Add(row.ItemArray);
                            }
                            if (monTable.Rows.Count == 0)
                            {
                                // An empty month still gets a row, with "0" totals and a count of
                                // 0, so the summary covers every month in the range.
                                dataTable.Rows.Add(Checker.CheckAccount(inParam.CB번호, true), arr[0].Substring(0, 6), "0", "0", monTable.Rows.Count);
                            }
                            else
                            {
                                // The amounts are stored as text, so expression columns convert
                                // them to decimal for Compute's Sum to add numerically. A value
                                // Convert cannot parse throws inside Compute, and that exception
                                // is logged and rethrown below.
                                monTable.Columns.Add("승인금액D", typeof(decimal), "Convert(승인금액, 'System.Decimal')");
                                monTable.Columns.Add("해외이용금액D", typeof(decimal), "Convert(해외이용금액, 'System.Decimal')");

                                dataTable.Rows.Add(Checker.CheckAccount(inParam.CB번호, true), arr[0].Substring(0, 6), monTable.Compute("Sum(승인금액D)", "").ToString(), monTable.Compute("Sum(해외이용금액D)", "").ToString(), monTable.Rows.Count);
                            }
                            break;

                        case "26":
                            DataRow[] monRow26 = scrapTable.Select(string.Format("거래일자 >= '{0}' AND 거래일자 <= '{1}'", arr[0], arr[1]));
                            monTable.Rows.Clear();

                            foreach (DataRow row in monRow26)
                            {
                                monTable.Rows.Add(row.ItemArray);
                            }
                            if (monTable.Rows.Count == 0)
                            {
                                dataTable.Rows.Add(Checker.CheckAccount(inParam.CB번호, true), arr[0].Substring(0, 6), "0", "0", "0", monTable.Rows.Count);
                            }
                            else
                            {
                                monTable.Columns.Add("출금금액D", typeof(decimal), "Convert(출금금액, 'System.Decimal')");
                                monTable.Columns.Add("입금금액D", typeof(decimal), "Convert(입금금액, 'System.Decimal')");

                                // The closing balance is 거래후잔액 from the last row Select returned
                                // for the month. It depends on the row order of scrapTable, not on
                                // a sort here.
                                dataTable.Rows.Add(Checker.CheckAccount(inParam.CB번호, true), arr[0].Substring(0, 6), monTable.Compute("Sum(출금금액D)", "").ToString(), monTable.Compute("Sum(입금금액D)", "").ToString(), monTable.Rows[monTable.Rows.Count - 1]["거래후잔액"].ToString(), monTable.Rows.Count);
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw ex;
            }

            return dataTable;
        }

        /// <summary>
        /// Returns true only when a CLSID key and its InprocServer32 subkey both exist under HKLM,
        /// and that subkey's default value names an existing file. clsID is passed without braces,
        /// because they are added here. When GetPlatform reports NET64, the Wow6432Node view is
        /// read instead. A missing default value makes ToString throw, which is logged and reported
        /// as false, like any other exception.
        /// </summary>
        public bool CheckActiveX(String clsID)
        {
            try
            {
                Microsoft.Win32.RegistryKey lm = Microsoft.Win32.Registry.LocalMachine;
                if (Platform.NET64 != WinAPI.GetPlatform())
                {
                    lm = lm.OpenSubKey(@"SOFTWARE\Classes\CLSID\{" + clsID + "}");
                }
                else
                {
                    lm = lm.OpenSubKey(@"SOFTWARE\Wow6432Node\Classes\CLSID\{" + clsID + "}");
                }

                if (lm == null)
                {
                    return false;
                }
                lm = lm.OpenSubKey("InprocServer32");

                if (lm == null)
                {
                    return false;
                }
                if (!File.Exists(lm.GetValue("").ToString()))
                {
                    return false;
                }
                return true;

            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                return false;
            }
        }
        #endregion

        #region - Partial Private Method - 

        /// <summary>
        /// Resets per-run state: the four job lists are emptied and the four thread references and
        /// tempTable are set to null. A new progress form is created on every call.
        /// </summary>
        private void InitServiceParam()
        {
            list_MUX_INI6.Clear();
            list_MUX_INI7.Clear();
            list_MUX_XEC.Clear();
            list_MUX_ETC.Clear();

            // Thread
            thread_MUX_INI6 = null;
            thread_MUX_INI7 = null;
            thread_MUX_XEC = null;
            thread_MUX_ETC = null;

            // DataTable.
            tempTable = null;

            // Progress
            frmProg = new frmMultiStatus();

            // All four completion flags start false here, and only the matching RetrieveEnd
            // handler sets each one back to true.
            bINI6 = false;
            bINI7 = false;
            bXEC = false;
            bETC = false;
        }

        #region //Thread
        private void thread_MUX_INI6_RetrieveRtn_Event(int iCnt)
        {
        }

        private void thread_MUX_INI7_RetrieveRtn_Event(int iCnt)
        {
        }

        private void thread_MUX_XEC_RetrieveRtn_Event(int iCnt)
        {
        }

        private void thread_MUX_ETC_RetrieveRtn_Event(int iCnt)
        {
        }

        /// <summary>
        /// Each RetrieveEnd handler marks its retrieval group as finished by setting its own flag.
        /// A true flag means that group ended after the last InitServiceParam call.
        /// </summary>
        private void thread_MUX_INI6_RetrieveEnd_Event()
        {
            bINI6 = true;
        }

        private void thread_MUX_INI7_RetrieveEnd_Event()
        {
            bINI7 = true;
        }

        private void thread_MUX_XEC_RetrieveEnd_Event()
        {
            bXEC = true;
        }

        private void thread_MUX_ETC_RetrieveEnd_Event()
        {
            bETC = true;
        }

        #endregion //Thread

        #endregion - Partial Private Method - 
    }
}

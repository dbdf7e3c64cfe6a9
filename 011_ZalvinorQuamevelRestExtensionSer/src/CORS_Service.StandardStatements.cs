using System;
using System.Data;
using System.Collections.Generic;
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
	public static partial class CORS_Service
	{
		#region  전표관리
		#region 구분별 잔액보고서(SCSN0131)
		/// <summary>
		/// Each method here mutates the caller's Params dictionary in place. The indexer
		/// assignments below overwrite any existing key, so one dictionary can be reused across
		/// these calls, but it keeps whatever keys an earlier call left in it.
		/// </summary>
		public static DataTable GetSCSN0131_TAB1_LEFT(this ICustomRestClientCORS restClient, string code_from, string code_to
			, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/scsn0131/";//api url

			// "Q06" picks the query on the shared scsn0131 endpoint. The sibling methods send Q07
			// to Q10 to the same URL, so the method code alone selects which report comes back.
			Params["method"] = "Q06";//metehod

			Params["cd_codefrom"] = code_from;
			Params["cd_codeto"] = code_to;
			Params["dt_accfrom"] = dt_from;
			Params["dt_accto"] = dt_to;



			// The reflected method name is passed to GetCommon, so renaming this method changes
			// the value sent with the request.
			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			// When resultData is null, no table is built and the method returns null. Callers must
			// handle null as well as an empty table.
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				// Writing the parsed table back into result.resultData affects only this local
				// response object.
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}

		public static DataTable GetSCSN0131_TAB1_RIGHT_PRT(this ICustomRestClientCORS restClient, string cd_code, string dt_from, string dt_to
			, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/scsn0131/";//api url

			Params["method"] = "Q07";//metehod

			// This uses the key "cd_codes" where the LEFT tab uses "cd_codefrom" and "cd_codeto".
			// The Q07 and Q08 queries take a single code string.
			Params["cd_codes"] = cd_code;
			Params["dt_accfrom"] = dt_from;
			Params["dt_accto"] = dt_to;


			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}

		public static DataTable GetSCSN0131_TAB1_RIGHT(this ICustomRestClientCORS restClient, string cd_code, string dt_from, string dt_to
			, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/scsn0131/";//api url

			Params["method"] = "Q08";//metehod

			Params["cd_codes"] = cd_code;
			Params["dt_accfrom"] = dt_from;
			Params["dt_accto"] = dt_to;


			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}

		/// <summary>
		/// Only the code is sent here, with no date range, so any dt_accfrom or dt_accto left in a
		/// reused Params dictionary goes along with the request.
		/// </summary>
		public static DataTable GetSCSN0131_DOWN_MN_CTDEPRE1(this ICustomRestClientCORS restClient, string cd_code
			, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/scsn0131/";//api url

			Params["method"] = "Q09";//metehod

			Params["cd_codes"] = cd_code;

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}

		public static DataTable GetSCSN0131_LOAD_FTA_FIXAST_43MN_1(this ICustomRestClientCORS restClient
			, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/scsn0131/";//api url

			Params["method"] = "Q10";//metehod

			Params["dt_accfrom"] = dt_from;
			Params["dt_accto"] = dt_to;


			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}
		#endregion


		#region 재무제표-손익계산서(SCSN0131-1)
		/// <summary>
		/// 2011-10-24
		/// 재무제표-손익계산서
		/// </summary>
		/// <param name="cd_acctits">3000,9000</param>
		/// <returns></returns>
		public static DataTable GetSCTP0105_Q1(this ICustomRestClientCORS restClient, string cd_acctits, string dt_from, string dt_to
			, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/sctp0105/";//api url

			Params["method"] = "Q01";//metehod

			Params["dt_accfrom"] = dt_from;
			Params["dt_accto"] = dt_to;

			// Single quotes are stripped before sending, so a quoted list such as "'3000','9000'"
			// is sent as "3000,9000". A null cd_acctits throws NullReferenceException here.
			Params["cd_acctits"] = cd_acctits.Replace("'", "");


			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}
		/// <summary>
		/// 2011-10-24
		/// 재무제표-손익계산서-합계
		/// </summary>
		/// <param name="Params"></param>
		/// <returns></returns>
		public static DataTable GetSCTP0105_Q2(this ICustomRestClientCORS restClient, string cd_acctits
			, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/sctp0105/";//api url

			// The method code, account codes and date range are written into Params before the
			// request is sent.
			Params["method"] = "Q02";//metehod

			Params["dt_accfrom"] = dt_from;
			Params["dt_accto"] = dt_to;

			Params["cd_acctits"] = cd_acctits.Replace("'", "");

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}
		#endregion

		#region 언어별 계정잔액(SACL0124)
		public static DataTable Get_SACL0124(this ICustomRestClientCORS restClient, string start_slip_date
			, string end_slip_date, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/sacl0124/";//api url

			string method = MethodInfo.GetCurrentMethod().Name;//function name

			// This query sets no "method" key. A "method" value left in a reused Params dictionary
			// is sent unchanged.
			Params["start_slip_date"] = start_slip_date;
			Params["end_slip_date"] = end_slip_date;

			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);

			DataTable resultDatatable = null;

			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;
			}

			return resultDatatable;
		}
		#endregion

		#region 미결전표조회(SACL0131)
		public static DataTable Get_SACL0131_1(this ICustomRestClientCORS restClient, int gisu
			, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
		{

			string sub_url = "/smarta/cors/sacl0131/";//api url

			Params["method"] = "Q02";//metehod

			// gisu is stored as a boxed int. The V2 methods pass it as a string instead.
			Params["gisu"] = gisu;
			Params["dt_accfrom"] = dt_accfrom;
			Params["dt_accto"] = dt_accto;


			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}

		public static DataTable Get_SACL0131_2(this ICustomRestClientCORS restClient, int gisu
			, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/sacl0131/";//api url

			Params["method"] = "Q03";//metehod

			Params["gisu"] = gisu;
			Params["dt_accfrom"] = dt_accfrom;
			Params["dt_accto"] = dt_accto;

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}

		public static DataTable Get_SACL0131_3(this ICustomRestClientCORS restClient, int gisu, string cno
			, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/cors/sacl0131/";//api url

			Params["method"] = "Q04";//metehod

			Params["gisu"] = gisu;

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}
		#endregion

		#region 고정자산명세서(FTA)

		/// <summary>
		/// 고정자산 전체 가져오기
		/// </summary>
		/// <param name="restClient"></param>
		/// <param name="cno"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public static DataTable Get_AssetAll(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
		{

			string sub_url = "/smarta/cors/load/get/";//api url

			// The shared /load/get/ endpoint is selected by this value, with "fixast" here and
			// "fixast_sub" in Get_AssetSubAll.
			Params["method"] = "fixast";//metehod

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}
		/// <summary>
		/// 고정자산 서브 전체 가져오기
		/// </summary>
		/// <param name="restClient"></param>
		/// <param name="cno"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public static DataTable Get_AssetSubAll(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
		{

			string sub_url = "/smarta/cors/load/get/";//api url

			Params["method"] = "fixast_sub";//metehod

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
				result.resultData = resultDatatable;

			}

			return resultDatatable;
		}
		#endregion




		#region V2

		#region 대차대조표(SACL0105_MAIN)

		/// <summary>
		/// 표준대차대조표
		/// </summary>
		/// <param name="restClient"></param>
		/// <param name="cno"></param>
		/// <param name="gisu">기수</param>
		/// <param name="ty_item">1: 계정명, 2: 계정코드</param>
		/// <param name="acc_start_date">조회시작일자</param>
		/// <param name="acc_end_date">조회종료일자</param>		
		/// <param name="Params">추가적인 설정이 필요한 경우 추가 parameter 설정</param>
		/// <returns></returns>
		public static DataTable Get_표준대차대조표(this ICustomRestClientCORS restClient, string cno, string gisu, string ty_item, string acc_start_date, string acc_end_date, Dictionary<string, object> Params)
		{
			// From here on, parameters use Params.Add, not the indexer. Add throws
			// ArgumentException if a key is already present, so each call needs a dictionary
			// without these keys, and a dictionary reused from an earlier V2 call fails.
			string sub_url = "/smarta/sacl0105/main/";

			//조회 참조 테이블(TDGACP)
			//표준양식 전체 조회
			
			//tb 및 필수 파라메터를 계속 사용하면 입력이 불편해 보여서 좀 더 단순하게 2개만 입력하자
			Params.Add("gisu", gisu);
			// The same ty_item value is sent as both "ty_item" and "ty_standard".
			Params.Add("ty_item", ty_item);//계정단위//1: 계정명, 2: 계정코드
			Params.Add("acc_start_date", acc_start_date);//필수
			Params.Add("acc_end_date", acc_end_date);//필수
			

			//여기서 필요한 정보는 위에서 date만 넣어주면 되고, 나머지는 고정으로 처리
			Params.Add("from_date", acc_start_date);//필수//필수
			Params.Add("to_date", acc_end_date);//필수//필수

			Params.Add("bubin_gu", "0");//0전체, 2영업부

			Params.Add("tab_index", "4");//표준양식을 조회하기 위해서 입력 2020.03.03

			Params.Add("ty_year", "0");//Fix(원)단위/1(천원)단위
			Params.Add("yn_semok", "0");//0: 계정단위 출력, 1: 과목단위 출력
			Params.Add("ty_standard", ty_item);//1(외부감사용)/2(증권신고용: 상장법인용)/3(증권신고용: 비상장법인용)/4(간이회계용)

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				// Any failure here leaves resultDatatable null and is swallowed. That includes a
				// non-object top-level JSON (an invalid cast), a non-array "main", and a DataTable
				// deserialize error. The method then returns null.
				try
				{
					//main key로 데이터로 리턴
					JToken main = null;
					JObject obj = (JObject)JsonConvert.DeserializeObject(result.resultData.ToString());	
					JArray arr = null;
					// Only the "main" array is turned into a table. A response without that key
					// yields null.
					if (obj.TryGetValue("main", out main))
					{
						arr = (JArray)(main);
						resultDatatable = JsonConvert.DeserializeObject<DataTable>(arr.ToString());
					}
				}
				catch (Exception ex)
				{

				}
				

				// Column names are upper-cased first, so the fixed names below are matched in one
				// form whatever case the service used.
				if (resultDatatable != null)
				{
					//재무제표 클래스에 사용할 열이름 변경
					foreach (DataColumn col in resultDatatable.Columns)
					{
						//컬럼명을 대문자로 변환
						col.ColumnName = col.ColumnName.ToUpper();
					}

					//컬럼명 변경
					resultDatatable.Columns["MN_CHA"].ColumnName = "MN_TOTDR"; //차변합계
					// If the response lacks any of the four debit or credit columns, the indexer
					// returns null and this line throws NullReferenceException. It sits outside
					// the try block, so the exception reaches the caller.
					resultDatatable.Columns["MN_CHA_REMAIN"].ColumnName = "MN_BALDR"; // 차변잔액
					resultDatatable.Columns["MN_DAE"].ColumnName = "MN_TOTCR";//대변합계
					resultDatatable.Columns["MN_DAE_REMAIN"].ColumnName = "MN_BALCR";//대변잔액

					//클래스 서버에 맞게 DataColumn 지정

					resultDatatable.Columns.Add("TY_ITEM", typeof(string));
					resultDatatable.Columns.Add("DM_SAVE", typeof(string));

					// The first six characters are taken as year and month, so "20200331" gives
					// "202003". An acc_end_date shorter than six characters throws
					// ArgumentOutOfRangeException, and a null one throws NullReferenceException.
					// Either exception comes after the request has already been made.
					string monthdate = acc_end_date.Substring(0, 6);
					foreach (DataRow row in resultDatatable.Rows)
					{
						row["TY_ITEM"] = ty_item;
						row["DM_SAVE"] = monthdate;
					}
					result.resultData = resultDatatable;
				}
				else
				{
					// The null result is written back on both variables so the response and the
					// return value agree.
					resultDatatable = null;
					result.resultData = null;
				}


			}

			return resultDatatable;
		}

		#endregion

		#region 손익계산서(SACL0106_M)

		/// <summary>
		/// 표준손익계산서(SACL0106_M)
		/// </summary>
		/// <param name="restClient"></param>
		/// <param name="cno"></param>
		/// <param name="gisu">기수</param>
		/// <param name="ty_item">1: 계정명, 2: 계정코드</param>
		/// <param name="acc_start_date">조회시작일자</param>
		/// <param name="acc_end_date">조회종료일자</param>		
		/// <param name="Params">추가적인 설정이 필요한 경우 추가 parameter 설정</param>
		/// <returns></returns>
		public static DataTable Get_표준손익계산서(this ICustomRestClientCORS restClient, string cno, string gisu, string ty_item, string acc_start_date, string acc_end_date, Dictionary<string, object> Params)
		{
			// As in the balance sheet, Params.Add throws if Params already holds any of these
			// keys.
			string sub_url = "/smarta/sacl0106/4/";

			//조회 참조 테이블(TDGACP)
			//표준양식 전체 조회

			//필수 파라메터를 계속 사용하면 입력이 불편해 보여서 좀 더 단순하게 2개만 입력하자
			//기본
			Params.Add("ty_year", "0");
			Params.Add("acc_start_date", acc_start_date);//필수
			Params.Add("acc_end_date", acc_end_date);//필수
			// end_date is the year-month prefix of acc_end_date, for example "20201231" gives
			// "202012". Fewer than six characters throws ArgumentOutOfRangeException before the
			// request is made.
			Params.Add("end_date", acc_end_date.Substring(0, 6));

			Params.Add("ty_private", "1");
			Params.Add("ty_stop", "2");
			Params.Add("ty_call", "20");
			Params.Add("ty_lang", "1");
			Params.Add("gisu", gisu);
			Params.Add("ty_semok", "1");//1: 과목단위 출력(1비용(제조원가),2매출원가,3 판매관리비),0: 계정단위 출력			
			Params.Add("ty_standard", ty_item);//1(외부감사용)/2(증권신고용: 상장법인용)/3(증권신고용: 비상장법인용)/4(간이회계용)
			
			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);
			//결과값이 있을 경우
			if (result.resultData != null)
			{
				// Unlike the V1 methods, an empty table is turned into null below. Callers
				// therefore see null both for no data and for zero rows.
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
																											  //재무제표 클래스에 사용할 열이름 변경
				if (resultDatatable != null && resultDatatable.Rows.Count > 0)
				{

					
					// Only case is normalized here, and no columns are renamed or added, unlike
					// the balance sheet.
					foreach (DataColumn col in resultDatatable.Columns)
					{
						//컬럼명을 대문자로 변환
						col.ColumnName = col.ColumnName.ToUpper();
					}

					result.resultData = resultDatatable;
				}
				else
				{
					result.resultData = null;
					resultDatatable = null;
				}
				
			}

			return resultDatatable;
		}

		#endregion

		#region 원가명세서(SACL0107_M)

		/// <summary>
		/// 표준원가명세서SACL0107_M)
		/// </summary>
		/// <param name="restClient"></param>
		/// <param name="cno"></param>
		/// <param name="gisu">기수</param>
		/// <param name="acc_start_date">조회시작일자</param>
		/// <param name="acc_end_date">조회종료일자</param>		
		/// <param name="Params">추가적인 설정이 필요한 경우 추가 parameter 설정</param>
		/// <returns></returns>
		public static DataTable Get_표준원가명세서(this ICustomRestClientCORS restClient, string cno, string gisu, string ty_stc, string acc_start_date, string acc_end_date, Dictionary<string, object> Params)
		{
			string sub_url = "/smarta/sacl0107/4/";

			//조회 참조 테이블(TDGACP)
			//표준양식 전체 조회

			//필수 파라메터를 계속 사용하면 입력이 불편해 보여서 좀 더 단순하게 2개만 입력하자
			//기본
			
			Params.Add("acc_begin", acc_start_date);//필수
			// This statement uses the keys "acc_begin" and "acc_end" rather than the
			// acc_start_date and acc_end_date used by the other two statements.
			Params.Add("acc_end", acc_end_date);//필수			

			//여기서 필요한 정보는 위에서 date만 넣어주면 되고, 나머지는 고정으로 처리
			Params.Add("dt_from", acc_start_date.Substring(0, 6));//필수
			// Both dates are cut to year-month, so "20200101" to "20201231" is sent as "202001" to
			// "202012". Either date shorter than six characters throws before the request.
			Params.Add("dt_to", acc_end_date.Substring(0, 6) );//필수

			Params.Add("ty_year", "0");//0: Fix(원)단위/1(천원)단위
			Params.Add("ty_stc", ty_stc);
			//기수 가져오기
			Params.Add("gisu", gisu);

			string method = MethodInfo.GetCurrentMethod().Name;

			DataTable resultDatatable = null;
			bool isCompanySend = true,
					other_domain_release_except_by_header = false;
			ResponseResult result = ExtensionMethods_Common.GetCommon(method, sub_url, cno, Params, isCompanySend, false, other_domain_release_except_by_header, false, true);

			//결과값이 있을 경우
			if (result.resultData != null)
			{
				// An empty or unparsed result returns null, the same as for the income statement.
				resultDatatable = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());//datatable로 변환
																											  //재무제표 클래스에 사용할 열이름 변경
				if (resultDatatable != null && resultDatatable.Rows.Count > 0)
				{
					foreach (DataColumn col in resultDatatable.Columns)
					{
						//컬럼명을 대문자로 변환
						col.ColumnName = col.ColumnName.ToUpper();
					}

					result.resultData = resultDatatable;
				}
				else
				{
					result.resultData = null;
					resultDatatable = null;
				}
				
			}

			return resultDatatable;
		}
		#endregion
		#endregion V2


		#endregion
	}
}

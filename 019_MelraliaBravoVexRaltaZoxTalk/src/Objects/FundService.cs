/*
 * Wraps a remote account-registration service and builds the lookup tables a UI binds to. Each
 * remote method loads the shared protocol table on first use and looks up its protocol code to get
 * a URL. It serializes a header, plus a body for writes, into one JSON object, posts it through
 * the base class, and throws with the server message when the response code is anything but "0".
 * List feeds ListByDataTable, which flattens the fetched accounts into the columns defined by
 * DataTableSchema. The currency and bank tables are built from in-code constants with no network
 * call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
	/// <summary>
	/// Every remote call here follows the same sequence: ensure protocols are loaded, build the
	/// request map, post, check Code, then parse Result.
	/// </summary>
	public class FundService : SerivceBase
	{
		/// <summary>
		/// The corporate and user IDs go to the base class, which exposes them as CorpID and UserID
		/// for protocol loading below.
		/// </summary>
		public FundService(string corpID, string userID) : base(corpID, userID)
		{ }

		/// <summary>
		/// Fetches the account limit with a header-only request; the reply's Result is
		/// re-serialized with ToString and parsed a second time into FundLicenseResult.
		/// </summary>
		public FundLicenseResult GetFundLimit()
		{
			// ProtocolService.Protocols is static, so the first call from any instance loads it
			// and later calls reuse it; this null check must come before the indexer on the next
			// line.
			if (ProtocolService.Protocols == null) new ProtocolService().Refesh(this.CorpID, this.UserID);
			var protocol = ProtocolService.Protocols["P726"];

			var requestOfMap = new Dictionary<string, Dictionary<string, object>>();
			// A request with no body still needs the outer map so the JSON has the {"header": ...}
			// shape the service reads.
			requestOfMap.Add("header", MakeHeader("P726", ""));
			string jsonRequest = JsonConvert.SerializeObject(requestOfMap);

			string jsonResponse = DoPost(protocol.Url, jsonRequest);
			Response resp = JsonConvert.DeserializeObject<Response>(jsonResponse);
			// Any non-"0" code, including an error code with an empty message, ends the call with
			// a plain Exception, so callers never see a partial result.
			if (resp.Code != "0")
				throw new Exception(resp.Message);

			// Result is treated as an embedded JSON value: for example a Result holding {"a":1}
			// becomes the text {"a":1} and is then parsed as the target type.
			return JsonConvert.DeserializeObject<FundLicenseResult>(resp.Result.ToString());
		}

		/// <summary>
		/// Removes one registered account, identified only by bank code and account number; returns
		/// true on success and throws otherwise, so it never returns false.
		/// </summary>
		public bool Delete(Fund fund)
		{
			if (ProtocolService.Protocols == null) new ProtocolService().Refesh(this.CorpID, this.UserID);
			var protocol = ProtocolService.Protocols["P724"];
			var requestOfBody = new Dictionary<string, object>();
			// These two fields form the same identity that List uses as its dictionary key, so a
			// key from List can be split on "|" to rebuild this body.
			requestOfBody.Add("bankCd", fund.bankCd);
			requestOfBody.Add("accountNb", fund.accountNb);

			var requestOfMap = new Dictionary<string, Dictionary<string, object>>();
			requestOfMap.Add("header", MakeHeader("P724", ""));
			requestOfMap.Add("body", requestOfBody);
			string jsonRequest = JsonConvert.SerializeObject(requestOfMap);
			string jsonResponse = DoPost(protocol.Url, jsonRequest);

			var resp = JsonConvert.DeserializeObject<Response>(jsonResponse);
			if (resp.Code != "0")
				throw new Exception(resp.Message);
			return true;
		}

		/// <summary>
		/// Updates an account; unlike Add, it sends the caller's nickname and company/division
		/// fields, which the existing comments mark as required.
		/// </summary>
		public bool Edit(Fund fund)
		{
			if (ProtocolService.Protocols == null) new ProtocolService().Refesh(this.CorpID, this.UserID);
			var protocol = ProtocolService.Protocols["P723"];
			var requestOfBody = new Dictionary<string, object>();
			requestOfBody.Add("bankCd", fund.bankCd);
			requestOfBody.Add("accountNb", fund.accountNb);
			// Optional strings are sent as "" rather than null so each key is serialized with a
			// string value.
			requestOfBody.Add("accountPass", fund.accountPass ?? "");
			requestOfBody.Add("uId", fund.uId ?? "");
			requestOfBody.Add("uPass", fund.uPass ?? "");
			requestOfBody.Add("juminNb1", fund.juminNb1 ?? "");
			requestOfBody.Add("juminNb2", fund.juminNb2 ?? "");
			requestOfBody.Add("regNb", fund.regNb ?? "");

			requestOfBody.Add("nickNm", fund.NickNm ?? ""); //필수
			requestOfBody.Add("coCd", fund.coCd ?? "");			//필수
			requestOfBody.Add("coNm", fund.coNm ?? "");	//필수
			requestOfBody.Add("divCd", fund.divCd ?? "");			//필수
			requestOfBody.Add("divNm", fund.divNm ?? "");//필수
			requestOfBody.Add("moneyCd", fund.moneyCd);
			// package, limitedFg, limitedAmount and privateUserId are fixed here whatever the Fund
			// holds, so a limit read back by List is not written by this method.
			requestOfBody.Add("package", 4);
			requestOfBody.Add("accountType", fund.accountType);
			requestOfBody.Add("limitedFg", "0");
			requestOfBody.Add("limitedAmount", "");
			requestOfBody.Add("privateUserId", "");

			var requestOfMap = new Dictionary<string, Dictionary<string, object>>();
			requestOfMap.Add("header", MakeHeader("P723", ""));
			requestOfMap.Add("body", requestOfBody);
			string jsonRequest = JsonConvert.SerializeObject(requestOfMap);
			string jsonResponse = DoPost(protocol.Url, jsonRequest);

			var resp = JsonConvert.DeserializeObject<Response>(jsonResponse);
			if (resp.Code != "0")
				throw new Exception(resp.Message);
			return true;
		}

		/// <summary>
		/// Registers a new account through protocol P722 with the same body layout as Edit; it also
		/// returns true or throws.
		/// </summary>
		public bool Add(Fund fund)
		{
			if (ProtocolService.Protocols == null) new ProtocolService().Refesh(this.CorpID, this.UserID);
			var protocol = ProtocolService.Protocols["P722"];
			var requestOfBody = new Dictionary<string, object>();
			requestOfBody.Add("bankCd", fund.bankCd);
			requestOfBody.Add("accountNb", fund.accountNb);
			requestOfBody.Add("accountPass", fund.accountPass ?? "");
			requestOfBody.Add("uId", fund.uId ?? "");
			requestOfBody.Add("uPass", fund.uPass ?? "");
			requestOfBody.Add("juminNb1", fund.juminNb1 ?? "");
			requestOfBody.Add("juminNb2", fund.juminNb2 ?? "");
			requestOfBody.Add("regNb", fund.regNb ?? "");
			// Add always sends these display fields empty, even if the Fund has them set; they can
			// only be filled later through Edit.
			requestOfBody.Add("nickNm", "");
			requestOfBody.Add("coCd", "");
			requestOfBody.Add("coNm", "");
			requestOfBody.Add("divCd", "");
			requestOfBody.Add("divNm", "");
			requestOfBody.Add("moneyCd", fund.moneyCd);
			requestOfBody.Add("package", 4);
			requestOfBody.Add("accountType", fund.accountType);
			requestOfBody.Add("limitedFg", "0");
			requestOfBody.Add("limitedAmount", "");
			requestOfBody.Add("privateUserId", "");

			var requestOfMap = new Dictionary<string, Dictionary<string, object>>();
			requestOfMap.Add("header", MakeHeader("P722", ""));
			requestOfMap.Add("body", requestOfBody);
			string jsonRequest = JsonConvert.SerializeObject(requestOfMap);
			string jsonResponse = DoPost(protocol.Url, jsonRequest);

			var resp = JsonConvert.DeserializeObject<Response>(jsonResponse);
			if (resp.Code != "0")
				throw new Exception(resp.Message);
			return true;
		}

		/// <summary>
		/// Returns every registered account keyed by bank code and account number joined with "|",
		/// e.g. bank "04" and account "123" give "04|123".
		/// </summary>
		public Dictionary<string, Fund> List()
		{
			if (ProtocolService.Protocols == null) new ProtocolService().Refesh(this.CorpID, this.UserID);
			var protocol = ProtocolService.Protocols["P721"];

			var requestOfMap = new Dictionary<string, Dictionary<string, object>>();
			requestOfMap.Add("header", MakeHeader("P721", ""));
			string jsonRequest = JsonConvert.SerializeObject(requestOfMap);

			string jsonResponse = DoPost(protocol.Url, jsonRequest);
			Response resp = JsonConvert.DeserializeObject<Response>(jsonResponse);
			if (resp.Code != "0")
				throw new Exception(resp.Message);

			// Result is expected to contain a wrapper whose fund member is the account list.
			var funds = JsonConvert.DeserializeObject<Funds>(resp.Result.ToString());
			var map = new Dictionary<string, Fund>();
			foreach (var fund in funds.fund)
			{
				// Dictionary.Add throws ArgumentException if the service returns two accounts with
				// the same bank code and account number.
				map.Add(fund.bankCd + "|" + fund.accountNb, fund);
			}
			return map;
		}

		/// <summary>
		/// Builds a fixed code-to-name currency table; row order is insertion order with KRW first,
		/// and no sort is applied.
		/// </summary>
		public DataTable CurrenyTable()
		{
			var dt = new DataTable("CURRENCY");
			// Both columns are strings: a three-letter currency code and its display name.
			dt.Columns.Add("CD_CURR", typeof(String));
			dt.Columns.Add("NM_CURR", typeof(String));

			var row = dt.NewRow();
			row["CD_CURR"] = "KRW";
			row["NM_CURR"] = "대한민국";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "USD";
			row["NM_CURR"] = "미국";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "JPY";
			row["NM_CURR"] = "일본";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "EUR";
			row["NM_CURR"] = "유로";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "GBP";
			row["NM_CURR"] = "영국";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "CHF";
			row["NM_CURR"] = "스위스";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "CAD";
			row["NM_CURR"] = "캐나다";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "AUD";
			row["NM_CURR"] = "호주";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "NZD";
			row["NM_CURR"] = "뉴질랜드";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "HKD";
			row["NM_CURR"] = "홍콩";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "SEK";
			row["NM_CURR"] = "스웨덴";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "DKK";
			row["NM_CURR"] = "덴마크";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "NOK";
			row["NM_CURR"] = "노르웨이";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "SAR";
			row["NM_CURR"] = "사우디";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "KWD";
			row["NM_CURR"] = "쿠웨이트";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "BHD";
			row["NM_CURR"] = "바레인";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "AED";
			row["NM_CURR"] = "아랍연방";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "THB";
			row["NM_CURR"] = "태국";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "SGD";
			row["NM_CURR"] = "싱가포르";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "IDR";
			row["NM_CURR"] = "인도네시아";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "ZAR";
			row["NM_CURR"] = "남아프리카";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "RUB";
			row["NM_CURR"] = "러시아";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "HUF";
			row["NM_CURR"] = "헝가리";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "PLN";
			row["NM_CURR"] = "폴란드";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "TRY";
			row["NM_CURR"] = "터키";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "KZT";
			row["NM_CURR"] = "카자흐스탄";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "CZK";
			row["NM_CURR"] = "체코";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "QAR";
			row["NM_CURR"] = "카타르";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "INR";
			row["NM_CURR"] = "인도";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "MYR";
			row["NM_CURR"] = "말레이시아";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "PKR";
			row["NM_CURR"] = "파키스탄";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "BDT";
			row["NM_CURR"] = "방글라데시";
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_CURR"] = "VND";
			row["NM_CURR"] = "베트남";
			dt.Rows.Add(row);

			// A new table is built on every call, so callers may change the result without
			// affecting later calls.
			return dt;

		}

		/// <summary>
		/// Maps bank codes to interface, UI and certificate types; the same bank code may appear in
		/// several rows, so lookups must filter on TY_CLAS and TY_UI as well as CD_BANK.
		/// </summary>
		public DataTable BankSettingTable()
		{
			DataTable dt = new DataTable("BANK");
			dt.Columns.Add("CD_BANK", typeof(String));
			dt.Columns.Add("TY_CLAS", typeof(int));	//-- 인터페이스타입 : 1:예금조회, 2:예금내역조회
			dt.Columns.Add("TY_UI", typeof(int));	//-- UI타입          : 1:통장조회,예금조회 / 2:공인인증서필요없는통장조회 / 3:조회요청 / 4:서버연동 / 5:자동 / 6:일반조회
			dt.Columns.Add("TY_US", typeof(int));	//-- 공인인증서필요여부 : 0:필요없음 / 1:필요  
			#region 예금조회
			// Rows.Add with values fills columns in declaration order: CD_BANK, TY_CLAS, TY_UI,
			// TY_US.
			dt.Rows.Add("39", 2, 1, 1); //-- 경남은행
			dt.Rows.Add("34", 2, 1, 1); //-- 광주은행
			dt.Rows.Add("03", 2, 1, 1); //-- 기업은행
			dt.Rows.Add("13", 2, 1, 1); //-- 농협은행
			dt.Rows.Add("32", 2, 1, 1); //-- 부산은행	
			dt.Rows.Add("89", 2, 1, 1); //-- 산업은행
			dt.Rows.Add("88", 2, 1, 1); //-- 수협은행
			dt.Rows.Add("71", 2, 1, 1); //-- 우체국
			dt.Rows.Add("37", 2, 1, 1); //-- 전북은행
			dt.Rows.Add("23", 2, 1, 1); //-- 제일은행살림포함
			dt.Rows.Add("81", 2, 1, 1); //-- 하나은행
			dt.Rows.Add("20", 2, 1, 1); //-- 한국씨티은행
			dt.Rows.Add("35", 2, 1, 1); //-- 제주은행
			#endregion

			#region 예금내역조회
			// Same banks as the block above, plus "28", but with TY_CLAS 1 and TY_UI 3, so each
			// appears once per interface type.
			dt.Rows.Add("39", 1, 3, 1); //-- 경남은행
			dt.Rows.Add("34", 1, 3, 1); //-- 광주은행
			dt.Rows.Add("03", 1, 3, 1); //-- 기업은행
			dt.Rows.Add("13", 1, 3, 1); //-- 농협은행
			dt.Rows.Add("32", 1, 3, 1); //-- 부산은행	
			dt.Rows.Add("89", 1, 3, 1); //-- 산업은행
			dt.Rows.Add("88", 1, 3, 1); //-- 수협은행
			dt.Rows.Add("71", 1, 3, 1); //-- 우체국
			dt.Rows.Add("37", 1, 3, 1); //-- 전북은행
			dt.Rows.Add("23", 1, 3, 1); //-- 제일은행살림포함
			dt.Rows.Add("81", 1, 3, 1); //-- 하나은행
			dt.Rows.Add("20", 1, 3, 1); //-- 한국씨티은행
			dt.Rows.Add("35", 1, 3, 1); //-- 제주은행
			dt.Rows.Add("28", 1, 3, 1); //-- SC제일은행
			#endregion

			// Code "04" has its own UI type here (2) and again at the end of the table (6).
			dt.Rows.Add("04", 2, 2, 1); //-- KB국민은행

			#region 개인인증서
			// Code "05" appears in four rows of this table: TY_CLAS 2 and 1, each with TY_US 1 and
			// 2; a filter on CD_BANK alone returns all four.
			dt.Rows.Add("26", 2, 4, 1); //-- 신한은행(개인)
			dt.Rows.Add("48", 2, 4, 1); //-- 신협(개인)
			dt.Rows.Add("05", 2, 4, 1); //-- 외환은행(개인)
			dt.Rows.Add("28", 2, 4, 1); //-- SC제일은행(개인)
			#endregion

			#region 법인인증서
			// These rows use TY_US 2, which separates them from the rows above that share the same
			// TY_CLAS and TY_UI.
			dt.Rows.Add("31", 2, 4, 2); //-- 대구은행(법인)
			dt.Rows.Add("45", 2, 4, 2); //-- 새마을금고연합회(법인)
			dt.Rows.Add("05", 2, 4, 2); //-- 외환은행(법인)
			#endregion

			#region 일반조회
			dt.Rows.Add("26", 1, 5, 1); //-- 신한은행(개인)
			dt.Rows.Add("48", 1, 5, 1); //-- 신협(개인)
			dt.Rows.Add("05", 1, 5, 1); //-- 외환은행(개인)

			dt.Rows.Add("31", 1, 5, 2); //-- 대구은행(법인)
			dt.Rows.Add("45", 1, 5, 2); //-- 새마을금고연합회(법인)
			dt.Rows.Add("05", 1, 5, 2); //-- 외환은행(법인)

			#endregion
			// The last row gives code "04" TY_CLAS 1 with UI type 6, pairing with the TY_CLAS 2
			// row earlier.
			dt.Rows.Add("04", 1, 6, 1); //-- KB국민은행
			return dt;
		}

		/// <summary>
		/// Builds the bank list with two boolean flag columns, then returns a copy sorted by code.
		/// </summary>
		public DataTable BankTable()
		{
			DataTable dt = new DataTable("BANK");
			dt.Columns.Add("CD_BANK", typeof(String));
			dt.Columns.Add("NM_BANK", typeof(String));
			dt.Columns.Add("US_IB", typeof(Boolean));
			dt.Columns.Add("US_FS", typeof(Boolean));

			// Insertion order does not matter, because the table is re-sorted before it is
			// returned.
			var row = dt.NewRow();
			row["CD_BANK"] = "05";
			row["NM_BANK"] = "외환은행";
			row["US_IB"] = true;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "13";
			row["NM_BANK"] = "농협";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "20";
			row["NM_BANK"] = "우리은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "23";
			row["NM_BANK"] = "한국스탠다드차타드은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "26";
			row["NM_BANK"] = "신한은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "28";
			row["NM_BANK"] = "씨티은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "31";
			row["NM_BANK"] = "대구은행";
			row["US_IB"] = true;
			row["US_FS"] = false;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "32";
			row["NM_BANK"] = "부산은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "34";
			row["NM_BANK"] = "광주은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "35";
			row["NM_BANK"] = "제주은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "37";
			row["NM_BANK"] = "전북은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "39";
			row["NM_BANK"] = "경남은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "45";
			row["NM_BANK"] = "새마을금고";
			row["US_IB"] = true;
			row["US_FS"] = false;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "48";
			row["NM_BANK"] = "신협";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "71";
			row["NM_BANK"] = "우체국";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "81";
			row["NM_BANK"] = "하나은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "88";
			row["NM_BANK"] = "수협";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "89";
			row["NM_BANK"] = "산업은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "04";
			row["NM_BANK"] = "국민은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["CD_BANK"] = "03";
			row["NM_BANK"] = "기업은행";
			row["US_IB"] = false;
			row["US_FS"] = true;
			dt.Rows.Add(row);

			// The sort is on a string column; it matches numeric order only because every code is
			// two digits with a leading zero, so "04", added last, ends up second after "03".
			dt.DefaultView.Sort = "CD_BANK ASC";

			// ToTable copies the rows in view order into a new table, so the result is physically
			// sorted, not just viewed that way.
			return dt.DefaultView.ToTable();
		}

		/// <summary>
		/// Calls List, which makes a network request and throws on a service error, then copies
		/// each account into a row of the FUND schema.
		/// </summary>
		public override DataTable ListByDataTable()
		{
			var list = this.List();
			// The schema is built even when there are no accounts, so an empty list still yields a
			// table with all columns.
			DataTable dt = DataTableSchema();
			if (list.Count > 0)
			{
				foreach (var item in list)
				{
					var row = dt.NewRow();
					row["CD_BANK"] = item.Value.bankCd;
					row["NM_BANK"] = item.Value.bankNm;
					row["NO_ACCT"] = item.Value.accountNb;
					row["DA_DATE"] = item.Value.regDate;
					row["CD_SYNC"] = item.Value.syncYn;

					// Joins the account's currency codes with ";" and no trailing separator, e.g.
					// ["KRW","USD"] gives "KRW;USD" and one code gives just that code.
					var moneyCd = string.Empty;
					if (item.Value.moneyCd.Length > 0)
					{
						foreach (string code in item.Value.moneyCd)
						{
							if (moneyCd.Length > 0) moneyCd += ";";
							moneyCd += code;
						}
					}

					row["CD_CURR"] = moneyCd;

					row["MN_MINUS"] = item.Value.limitedAmount;
					row["YN_MINUS"] = item.Value.limitedFg;

					// Maps account type letters without regard to case, C to "1", P to "2", E to
					// "3"; a null, empty or other value leaves TY_ACCT as DBNull.
					if(!string.IsNullOrEmpty(item.Value.accountType)){
						if(item.Value.accountType.ToUpper() == "C")  
							row["TY_ACCT"] = "1";
						else if(item.Value.accountType.ToUpper() == "P") 
							row["TY_ACCT"] = "2";
						else if(item.Value.accountType.ToUpper() == "E") 
							row["TY_ACCT"] = "3";
					}

					row["YN_MINUS"] = item.Value.limitedFg;
					row["PW_ACCT"] = "1111";

					// TY_SEARCH is "1" with ID_USER filled when the account has a user ID;
					// otherwise it is "2" and ID_USER stays DBNull.
					if (!string.IsNullOrEmpty(item.Value.uId))
					{
						row["TY_SEARCH"] = "1";
						row["ID_USER"] = item.Value.uId;
					}
					else
						row["TY_SEARCH"] = "2";

					// TY_STAT and CD_SYNC both take syncYn; they are int columns, so the DataRow
					// converts the assigned value when it is stored.
					row["TY_STAT"] = item.Value.syncYn;

					dt.Rows.Add(row);
				}
			}
			return dt;
		}

		/// <summary>
		/// Defines the FUND columns that ListByDataTable fills by name; renaming a column here
		/// requires the matching change there.
		/// </summary>
		protected override DataTable DataTableSchema()
		{
			DataTable dt = new DataTable("FUND");
			dt.Columns.Add("CD_BANK", typeof(String));		// 은행코드
			dt.Columns.Add("NM_BANK", typeof(String));		// 은행명
			// ListByDataTable only ever writes "1", "2", "3" or leaves this column null.
			dt.Columns.Add("TY_ACCT", typeof(String));		// 계좌타입:1:일반계좌, 2:개인종합자무관리계좌(ISA), 3:개인종합연금신탁계좌 => 빈값이면 일반계좌
			dt.Columns.Add("NO_ACCT", typeof(String));		// 계좌번호
			dt.Columns.Add("TY_SEARCH", typeof(String));	// 자료조회타입(1:ID,2:계좌,3:주민번호,4:사업자,5:전용ID)
			dt.Columns.Add("ID_USER", typeof(String));		// 사용자ID
			dt.Columns.Add("CD_CURR", typeof(String));		// 통화코드
			dt.Columns.Add("NM_CURR", typeof(String));		// 통화명
			dt.Columns.Add("TY_STAT", typeof(int));			// 상황
			dt.Columns.Add("PW_USER", typeof(String));		// 사용자Password
			dt.Columns.Add("PW_ACCT", typeof(String));		// 계좌Password
			dt.Columns.Add("CD_SYNC", typeof(int));			// 동기화여부
			dt.Columns.Add("DA_DATE", typeof(String));		// 일자
			dt.Columns.Add("MN_MINUS", typeof(String));		// 마이너스한도액
			dt.Columns.Add("YN_MINUS", typeof(String));		// 마이너스한도여부
			return dt;
		}
	}
}

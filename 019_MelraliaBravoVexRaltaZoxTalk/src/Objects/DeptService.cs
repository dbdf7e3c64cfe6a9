/*
 * Wraps four department operations of a remote service, each chosen by protocol code: P602 lists,
 * P603 adds, P604 edits and P605 deletes. Each call loads the shared static protocol table if it
 * is still null. It then posts a JSON object, with a "header" from MakeHeader and a "body" of
 * fields, to that protocol's URL. It throws with the server's message unless resultCode is "0".
 * ListByDataTable turns the list result into a sorted DataTable laid out by DataTableSchema.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    public class DeptService : SerivceBase
    {
        /// <summary>
        /// The corp and user IDs go to the base and are reused whenever the protocol table has to
        /// be loaded.
        /// </summary>
        public DeptService(string corpID, string userID)
            : base(corpID, userID)
        {

        }

        /// <summary>
        /// Creates a department under parentSeq; deptSeq and path are not sent. It returns true or
        /// throws, and sequence is written only after a success code, so on failure the caller's
        /// value stays unchanged.
        /// </summary>
        public bool Add(Dept dept, ref int sequence)
        {
            // Checked by every method here and loaded at most once from this class, since it is
            // only refreshed while null.
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol protocol = ProtocolService.Protocols["P603"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("parentSeq", dept.parentSeq);
            body.Add("deptName", dept.deptName);
            body.Add("orderNo", dept.orderNo);
            body.Add("deptLevel", dept.deptLevel);

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P603", ""));
            parameters.Add("body", body);

            string postDataString = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
            string responseString = DoPost(protocol.Url, postDataString);
            Response response = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(responseString);

            // Any code other than "0" becomes a plain Exception carrying resultMessage.
            if (response.Code != "0")
                throw new Exception(response.Message);

            // Result arrives untyped; its ToString gives the JSON text, which is parsed again into
            // the typed result.
            DeptAddResult dar = Newtonsoft.Json.JsonConvert.DeserializeObject<DeptAddResult>(response.Result.ToString());
            sequence = dar.seq;

            return true;
        }

        /// <summary>
        /// Updates the department identified by deptSeq and sends every editable field, so a field
        /// left at its default is sent as that default rather than skipped.
        /// </summary>
        public bool Edit(Dept dept)
        {
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol protocol = ProtocolService.Protocols["P604"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("deptSeq", dept.deptSeq);
            body.Add("parentSeq", dept.parentSeq);
            body.Add("deptName", dept.deptName);
            body.Add("orderNo", dept.orderNo);
            body.Add("deptLevel", dept.deptLevel);

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P604", ""));
            parameters.Add("body", body);

            string postDataString = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
            string responseString = DoPost(protocol.Url, postDataString);
            Response response = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(responseString);

            if (response.Code != "0")
                throw new Exception(response.Message);

            return true;
        }

        /// <summary>
        /// Asks with searchKind 0 and an empty searchWord and keys the reply by deptSeq. A repeated
        /// deptSeq in the reply makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<int, Dept> List()
        {
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol protocol = ProtocolService.Protocols["P602"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("searchKind", 0);
            body.Add("searchWord", "");

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P602", ""));
            parameters.Add("body", body);

            string postDataString = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
            string responseString = DoPost(protocol.Url, postDataString);
            Response response = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(responseString);

            if (response.Code != "0")
                throw new Exception(response.Message);

            // Depts.List must be present in the result, because the loop below iterates it
            // directly.
            Depts deptsObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Depts>(response.Result.ToString());

            Dictionary<int, Dept> depts = new Dictionary<int, Dept>();

            foreach (Dept item in deptsObject.List)
            {
                depts.Add(item.deptSeq, item);
            }

            return depts;
        }

        /// <summary>
        /// Deletes the department with the given deptSeq and returns true, or throws on a non-zero
        /// result code.
        /// </summary>
        public bool Delete(int sequece)
        {
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol protocol = ProtocolService.Protocols["P605"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("deptSeq", sequece);

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P605", ""));
            parameters.Add("body", body);

            string postDataString = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
            string responseString = DoPost(protocol.Url, postDataString);
            Response response = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(responseString);

            if (response.Code != "0")
                throw new Exception(response.Message);

            return true;
        }

        public override DataTable ListByDataTable()
        {
            Dictionary<int, Dept> depts = List();
            DataTable dt = DataTableSchema();

            //전체 데이터 테이블에 넣기
            if (depts.Count > 0)
            {
                foreach (KeyValuePair<int, Dept> item in depts)
                {
                    DataRow row = dt.NewRow();

                    row["SQ_DEPT"] = item.Value.deptSeq;
                    row["SQ_PDEPT"] = item.Value.parentSeq;
                    row["NM_PATH"] = item.Value.path;
                    row["NM_DEPT"] = item.Value.deptName;
                    row["MN_ORDER"] = item.Value.orderNo;
                    row["MN_LEVEL"] = item.Value.deptLevel;
                    row["DA_DATE"] = item.Value.regDate;
                    row["MN_CNT"] = item.Value.cnt;
                    row["MN_UNITCNT"] = item.Value.uniCnt;

                    // TY_STAT is set to 1 on every row.
                    row["TY_STAT"] = 1;

                    dt.Rows.Add(row);
                }

                // Sorts by level, then order number, then name, all ascending. For example, rows
                // (2, 1, "A"), (1, 3, "B") and (1, 3, "A") come out as (1, 3, "A"), (1, 3, "B"),
                // (2, 1, "A"). ToTable copies the view so the new table holds rows in that order.
                dt.DefaultView.Sort = "MN_LEVEL,MN_ORDER,NM_DEPT  ASC";
                dt = dt.DefaultView.ToTable();
            }

            return dt;
        }

        /// <summary>
        /// Column names must match those filled in ListByDataTable; DA_DATE keeps the server's date
        /// text as a string.
        /// </summary>
        protected override DataTable DataTableSchema()
        {
            DataTable dt = new DataTable("DEPT");

            // 필수항목 //////////////////////////////////////////////////////////////////////
            dt.Columns.Add("SQ_DEPT", typeof(int));  // 부서코드
            dt.Columns.Add("SQ_PDEPT", typeof(int)); // 상위부서코드
            dt.Columns.Add("NM_PATH", typeof(string)); // 부서위치
            dt.Columns.Add("NM_DEPT", typeof(string)); // 부서명
            dt.Columns.Add("MN_ORDER", typeof(int)); // 정렬순서
            dt.Columns.Add("MN_LEVEL", typeof(int));   // 레벨
            dt.Columns.Add("DA_DATE", typeof(string)); // 등록일자
            dt.Columns.Add("MN_CNT", typeof(int)); //부서원수
            dt.Columns.Add("MN_UNITCNT", typeof(int));

            dt.Columns.Add("TY_STAT", typeof(int));

            return dt;
        }
    }

    /// <summary>
    /// Result shape of P603, carrying the seq the server gave the new department.
    /// </summary>
    public class DeptAddResult
    {
        public int seq { get; set; }
    }

    /// <summary>
    /// Department as exchanged in JSON; with no JsonProperty attributes, properties bind to keys of
    /// the same names.
    /// </summary>
    public class Dept
    {
        public int deptSeq { get; set; } // 부서 ID
        public int parentSeq { get; set; } // 상위부서 ID
        public string path { get; set; } // 부서위치
        public string deptName { get; set; } // 부서명
        public int orderNo { get; set; } // 정렬순서
        public int deptLevel { get; set; } // 레벨
        public string regDate { get; set; } // 등록 일자
        public int cnt { get; set; } //부서원 수
        public int uniCnt { get; set; }
    }

    /// <summary>
    /// Result shape of P602.
    /// </summary>
    public class Depts
    {
        public Dept[] List { get; set; }
    }
}

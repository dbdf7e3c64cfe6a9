/*
 * Wraps the fax-account calls of a remote JSON service: listing, adding, editing, deleting and
 * syncing accounts, plus reading the license limit. Each call first loads the shared
 * ProtocolService.Protocols table if it is still null, then looks up the URL for a fixed protocol
 * code. It posts a JSON object holding a header from MakeHeader and, for most calls, a body. The
 * reply is parsed as a Response, and an Exception carrying its Message is thrown when Code is not
 * "0". ListByDataTable turns List into rows of the FAX table defined by DataTableSchema and adds a
 * status code for display.
 */
namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    using C1.Win.C1FlexGrid;
    using Melralia.Framework.Windows.UI.Containers.FlexGrids;
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Newtonsoft.Json;

    public class FaxService : SerivceBase
    {
        public FaxService(string corpID, string userID) : base(corpID, userID) { }

        /// <summary>
        /// Posts P756 with a header only and returns the current and maximum fax counts parsed from
        /// Result.
        /// </summary>
        public FaxLicenseResult GetFaxLimit()
        {
            // Protocols is static and shared by every service instance. When it is null it is
            // filled using this instance's corp and user IDs, and later calls reuse it.
            if (ProtocolService.Protocols == null)
            {
                var protreq = new ProtocolService();
                protreq.Refesh(CorpID, UserID);
            }

            // The protocol code used for this lookup matches the one passed to MakeHeader below,
            // and each method pairs one code with its own URL.
            var protinfo = ProtocolService.Protocols["P756"];

            var v = new Dictionary<string, Dictionary<string, object>>();        
            v.Add("header", this.MakeHeader("P756", ""));

            // The request is a JSON object with a "header" member and, in the calls that send
            // data, a "body" member.
            var postData = JsonConvert.SerializeObject(v);
            var res = this.DoPost(protinfo.Url, postData);
            var resObject = JsonConvert.DeserializeObject<Response>(res);
            // Any Code other than "0" counts as a failure. The server's Message becomes the
            // exception text, so callers must catch Exception.
            if (resObject.Code != "0")
                throw new Exception(resObject.Message);
            // Result is turned back into text with ToString and parsed a second time into this
            // call's own result type.
            var result = JsonConvert.DeserializeObject<FaxLicenseResult>(resObject.Result.ToString());
            return result;
        }

        /// <summary>
        /// Edit posts P743 with the full record, including faxSeq and nickname, and then calls
        /// Sync. A successful edit therefore makes two requests, and its return value is Sync's.
        /// </summary>
        public bool Edit(Fax fax)
        {
            if (ProtocolService.Protocols == null)
            {
                var protreq = new ProtocolService();
                protreq.Refesh(CorpID, UserID);
            }

            var protinfo = ProtocolService.Protocols["P743"];

            var b = new Dictionary<string, object>();
            b.Add("faxSeq", fax.faxSeq);
            b.Add("faxCompanyId", fax.faxCompanyId);
            b.Add("faxUserId", fax.faxUserId);
            b.Add("faxPassword", fax.faxPassword);
            b.Add("faxNickNm", fax.faxNickNm);

            var v = new Dictionary<string, Dictionary<string, object>>();
            v.Add("header", this.MakeHeader("P743", ""));
            v.Add("body", b);

            var postData = JsonConvert.SerializeObject(v);
            var res = this.DoPost(protinfo.Url, postData);
            var resObject = JsonConvert.DeserializeObject<Response>(res);
            if (resObject.Code != "0")
                throw new Exception(resObject.Message);
            return Sync(fax);
        }

        /// <summary>
        /// Delete names the account by faxSeq plus its credentials. Success always returns true,
        /// and failure shows up only as an exception.
        /// </summary>
        public bool Delete(Fax fax)
        {
            if (ProtocolService.Protocols == null)
            {
                var protreq = new ProtocolService();
                protreq.Refesh(CorpID, UserID);
            }

            var protinfo = ProtocolService.Protocols["P744"];

            var b = new Dictionary<string, object>();
            b.Add("faxSeq", fax.faxSeq);
            b.Add("faxCompanyId", fax.faxCompanyId);
            b.Add("faxUserId", fax.faxUserId);
            b.Add("faxPassword", fax.faxPassword);

            var v = new Dictionary<string, Dictionary<string, object>>();
            v.Add("header", this.MakeHeader("P744", ""));
            v.Add("body", b);

            var postData = JsonConvert.SerializeObject(v);
            var res = this.DoPost(protinfo.Url, postData);
            var resObject = JsonConvert.DeserializeObject<Response>(res);
            if (resObject.Code != "0")
                throw new Exception(resObject.Message);
            return true;
        }

        /// <summary>
        /// Sync (P745) sends only the company ID, user ID and password, without faxSeq. In this
        /// request the account is identified only by those three values.
        /// </summary>
        public bool Sync(Fax fax)
        {
            if (ProtocolService.Protocols == null)
            {
                var protreq = new ProtocolService();
                protreq.Refesh(CorpID, UserID);
            }

            var protinfo = ProtocolService.Protocols["P745"];

            var b = new Dictionary<string, object>();
            b.Add("faxCompanyId", fax.faxCompanyId);
            b.Add("faxUserId", fax.faxUserId);
            b.Add("faxPassword", fax.faxPassword);

            var v = new Dictionary<string, Dictionary<string, object>>();
            v.Add("header", this.MakeHeader("P745", ""));
            v.Add("body", b);

            var postData = JsonConvert.SerializeObject(v);
            var res = this.DoPost(protinfo.Url, postData);
            var resObject = JsonConvert.DeserializeObject<Response>(res);
            if (resObject.Code != "0")
                throw new Exception(resObject.Message);
            return true;
        }

        /// <summary>
        /// Add (P742) registers a new account. The sequence number the server assigns comes back
        /// through the ref parameter, and the method returns true on success.
        /// </summary>
        public bool Add(Fax fax, ref int sequence)
        {
            if (ProtocolService.Protocols == null)
            {
                var protreq = new ProtocolService();
                protreq.Refesh(CorpID, UserID);
            }

            var protinfo = ProtocolService.Protocols["P742"];

            var b = new Dictionary<string, object>();
            b.Add("faxCompanyId", fax.faxCompanyId);
            b.Add("faxUserId", fax.faxUserId);
            b.Add("faxPassword", fax.faxPassword);
            b.Add("faxNickNm", fax.faxNickNm);

            var v = new Dictionary<string, Dictionary<string, object>>();
            v.Add("header", this.MakeHeader("P742", ""));
            v.Add("body", b);

            var postData = JsonConvert.SerializeObject(v);
            var res = this.DoPost(protinfo.Url, postData);
            var resObject = JsonConvert.DeserializeObject<Response>(res);
            if(resObject.Code != "0")
                throw new Exception(resObject.Message);

            var result = JsonConvert.DeserializeObject<FaxAddResult>(resObject.Result.ToString());
            // The caller's sequence is overwritten only after a successful reply. If an exception
            // is thrown, it keeps its old value.
            sequence = result.faxSeq;
          
            return true;
        }

        /// <summary>
        /// List (P741) returns every account keyed by faxSeq. A null or empty Result yields an
        /// empty dictionary rather than null.
        /// </summary>
        public Dictionary<int,Fax> List()
        {
            if (ProtocolService.Protocols == null)
            {
                var protreq = new ProtocolService();
                protreq.Refesh(CorpID, UserID);
            }

            var protinfo = ProtocolService.Protocols["P741"];

            var v = new Dictionary<string, Dictionary<string, object>>();            
            v.Add("header", this.MakeHeader("P741", ""));

            var postData = JsonConvert.SerializeObject(v);
            var res = this.DoPost(protinfo.Url, postData);
            var resObject = JsonConvert.DeserializeObject<Response>(res);
            if (resObject.Code != "0")
                throw new Exception(resObject.Message);
            var result = JsonConvert.DeserializeObject<Fax[]>(resObject.Result.ToString());

            var faxs = new Dictionary<int, Fax>();
            if (result != null && result.Length > 0)
            {
                foreach (var r in result)
                {
                    // Dictionary.Add throws on a repeated key, so two entries with the same faxSeq
                    // in the reply end the listing with an ArgumentException.
                    faxs.Add(r.faxSeq, r);
                }
            }
            return faxs;
        }

        /// <summary>
        /// Builds one FAX row per account from List, copying each field into the column named in
        /// DataTableSchema and deriving TY_STAT.
        /// </summary>
        public override DataTable ListByDataTable()
        {
            var listByFax = this.List();
            var dt = this.DataTableSchema();
            if (listByFax.Count > 0)
            {
                foreach (var r in listByFax)
                {
                    var drow = dt.NewRow();
                    drow["SQ_FAX"] = r.Value.faxSeq;
                    drow["NM_FAX"] = r.Value.faxNickNm;
                    drow["ID_CORP"] = r.Value.faxCompanyId;
                    drow["ID_USER"] = r.Value.faxUserId;
                    drow["PW_USER"] = r.Value.faxPassword;
                    drow["CD_SYNC"] = r.Value.syncCd;
                    drow["NM_SYNC"] = r.Value.syncMessage;
                    drow["NM_SYNCD"] = r.Value.syncMessageOrg;
                    // TY_STAT is 1 when the sync code is "0". Otherwise it comes from the original
                    // sync message: 2 if it contains "회사" and 3 if it contains "사용자". The second
                    // check runs last, so a message with both words ends as 3, and one with
                    // neither leaves TY_STAT as DBNull.
                    if(r.Value.syncCd == "0")
                        drow["TY_STAT"] = 1;
                    else
                    {
                        if (r.Value.syncMessageOrg.IndexOf("회사") > -1)
                            drow["TY_STAT"] = 2;

                        if (r.Value.syncMessageOrg.IndexOf("사용자") > -1)
                            drow["TY_STAT"] = 3;
                    }

                    dt.Rows.Add(drow);
                }
            }
            return dt;
        }
        /// <summary>
        /// These column names and types are the ones ListByDataTable writes by name. Renaming or
        /// retyping a column here breaks those assignments.
        /// </summary>
        protected override DataTable DataTableSchema()
        {
            var dt = new DataTable("FAX");
            dt.Columns.Add("SQ_FAX", typeof(int));
            dt.Columns.Add("NM_FAX", typeof(System.String));
            dt.Columns.Add("ID_CORP", typeof(System.String));
            dt.Columns.Add("ID_USER", typeof(System.String));
            dt.Columns.Add("PW_USER", typeof(System.String));
            dt.Columns.Add("CD_SYNC", typeof(System.String));
            dt.Columns.Add("NM_SYNC", typeof(System.String));
            dt.Columns.Add("NM_SYNCD", typeof(System.String));
            dt.Columns.Add("TY_STAT", typeof(int));
            return dt;
        }
    }

    /// <summary>
    /// Shape of Result for P742, which holds only the newly assigned sequence number.
    /// </summary>
    public class FaxAddResult
    {
        private int _faxSeq;
        public int faxSeq
        {
            get { return _faxSeq; }
            set { _faxSeq = value; }
        }
    }

    /// <summary>
    /// One fax account as the service sends and returns it. The property names line up with the
    /// JSON member names used in the requests and replies.
    /// </summary>
    public class Fax
    {
        private int _faxSeq;
        private string _faxCompanyId;
        private string _faxUserId;
        private string _faxPassword;
        private string _faxNickNm;
        private string _syncCd;
        private string _syncMessage;
        private string _syncMessageOrg;

        public int faxSeq
        {
            get { return _faxSeq; }
            set { _faxSeq = value; }
        }
        public string faxCompanyId
        {
            get { return _faxCompanyId; }
            set { _faxCompanyId = value; }
        }
        public string faxUserId
        {
            get { return _faxUserId; }
            set { _faxUserId = value; }
        }
        public string faxPassword
        {
            get { return _faxPassword; }
            set { _faxPassword = value; }
        }
        public string faxNickNm
        {
            get { return _faxNickNm; }
            set { _faxNickNm = value; }
        }
        public string syncCd
        {
            get { return _syncCd; }
            set { _syncCd = value; }
        }
        public string syncMessage
        {
            get { return _syncMessage; }
            set { _syncMessage = value; }
        }
        public string syncMessageOrg
        {
            get { return _syncMessageOrg; }
            set { _syncMessageOrg = value; }
        }
    }

    /// <summary>
    /// Shape of Result for P756: the number of fax accounts in use and the number allowed.
    /// </summary>
    public class FaxLicenseResult
    {
        int _curFaxCount;
        int _maxFaxCount;


        public int curFaxCount
        {
            get { return _curFaxCount; }
            set { _curFaxCount= value; }
        }
        public int maxFaxCount
        {
            get { return _maxFaxCount; }
            set { _maxFaxCount = value; }
        }
    }
}

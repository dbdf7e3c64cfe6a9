/*
 * Lists, adds, edits and deletes Duty records over remote calls for the company and user given to
 * the constructor. Each call makes sure the shared static ProtocolService.Protocols table is
 * loaded and looks up its protocol key. It then posts a JSON object holding a "header" from
 * MakeHeader and a "body" of fields to that protocol's Url. It throws an Exception carrying the
 * server message unless the response Code is "0". ListByDataTable turns the List result into rows
 * of the table built by DataTableSchema.
 */
using Melralia.BravoVex.RaltaZo.xTalk.Objects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    public class DutyService : SerivceBase
    {
        /// <summary>
        /// The base class keeps corpID and userID, and they are read back here as CorpID and UserID
        /// when the protocol table has to be loaded.
        /// </summary>
        public DutyService(string corpID, string userID)
            : base(corpID, userID)
        {
        }

        public int Add(string name, int order)
        {
            // Protocols is static, so it is refreshed only while nothing in the process has loaded
            // it yet; the indexer below needs a non-null table.
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            // The key looked up here is the same one passed to MakeHeader below, so the two must
            // change together.
            Protocol protocol = ProtocolService.Protocols["P611"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("dutyName", name);
            body.Add("orderNo", order);

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P611", ""));
            parameters.Add("body", body);

            string jSon = JsonConvert.SerializeObject(parameters);
            string response = DoPost(protocol.Url, jSon);

            Response obj = JsonConvert.DeserializeObject<Response>(response);
            // Result is read only after this check; any Code other than "0" ends the call with the
            // server's Message.
            if (obj.Code != "0") throw new Exception(obj.Message);

            // Result is parsed for its "seq" value, which is returned as the new record's Sequence
            // and is the key Edit and Delete take.
            DutyAdd entiry = JsonConvert.DeserializeObject<DutyAdd>(obj.Result.ToString());
            return entiry.Sequence;
        }

        public bool Delete(int sequence)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P613"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("dutySeq", sequence);

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P613", ""));
            parameters.Add("body", body);

            string jSon = JsonConvert.SerializeObject(parameters);
            string response = DoPost(protocol.Url, jSon);

            Response obj = JsonConvert.DeserializeObject<Response>(response);
            if (obj.Code != "0") throw new Exception(obj.Message);

            // Failure is reported only through the exception above, so a return here is always
            // true.
            return true;
        }

        public bool Edit(string name, int order, int sequence)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P612"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            // dutySeq selects the record to change, and the name and order replace its dutyName
            // and orderNo.
            body.Add("dutySeq", sequence);
            body.Add("dutyName", name);
            body.Add("orderNo", order);

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P612", ""));
            parameters.Add("body", body);

            string jSon = JsonConvert.SerializeObject(parameters);
            string response = DoPost(protocol.Url, jSon);

            Response obj = JsonConvert.DeserializeObject<Response>(response);
            if (obj.Code != "0") throw new Exception(obj.Message);

            return true;
        }

        public Dictionary<int, Duty> List()
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P610"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            // The search fields are fixed here, and callers cannot pass their own.
            body.Add("searchKind", 1);
            body.Add("searchWord", "");

            Dictionary<string, Dictionary<string, object>> parameters = new Dictionary<string, Dictionary<string, object>>();
            parameters.Add("header", MakeHeader("P610", ""));
            parameters.Add("body", body);

            string jSon = JsonConvert.SerializeObject(parameters);
            string response = DoPost(protocol.Url, jSon);

            Response obj = JsonConvert.DeserializeObject<Response>(response);
            if (obj.Code != "0") throw new Exception(obj.Message);

            Dutys duty = JsonConvert.DeserializeObject<Dutys>(obj.Result.ToString());

            Dictionary<int, Duty> dic = new Dictionary<int, Duty>();

            // build dictionary
            foreach (Duty value in duty.List)
            {
                // Records are keyed by Sequence. Two records with the same Sequence make Add throw
                // ArgumentException, and an empty list gives an empty dictionary.
                dic.Add(value.Sequence, value);
            }

            return dic;
        }

        public override DataTable ListByDataTable()
        {
            Dictionary<int, Duty> dic = List();
            DataTable table = DataTableSchema();

            if (dic.Count > 0)
            {
                foreach (KeyValuePair<int, Duty> item in dic)
                {
                    DataRow row = table.NewRow();

                    // Column names must match those added in DataTableSchema, because the row
                    // indexer throws on a name the table lacks.
                    row["NM_DUTY"] = item.Value.Name;
                    row["SQ_DUTY"] = item.Value.Sequence;
                    row["MN_ORDER"] = item.Value.Order;
                    // Every hyphen is removed, so "12-34" is stored as "1234".
                    row["DA_DATE"] = item.Value.RegDate.ToString().Replace("-", "");
                    // TY_STAT is set to 1 for every row.
                    row["TY_STAT"] = 1;

                    table.Rows.Add(row);
                }
            }

            return table;
        }

        protected override DataTable DataTableSchema()
        {
            // SQ_DUTY and MN_ORDER are typed int so they take the integer Sequence and Order
            // directly.
            DataTable table = new DataTable("DUTY");
            
            table.Columns.Add("NM_DUTY", typeof(string));
            table.Columns.Add("SQ_DUTY", typeof(int));
            table.Columns.Add("MN_ORDER", typeof(int));
            table.Columns.Add("DA_DATE", typeof(string));
            table.Columns.Add("TY_STAT", typeof(int));

            return table;
        }
    }
}

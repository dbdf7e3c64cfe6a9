using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// The start parameter of a filing run (a JSON object whose keys are the field names below; nested
    /// JSON such as str_companyList, json_data and report_data may come as text with '*' in place of
    /// ':'), the companies it names and what the make API returned for them.
    /// </summary>
    public class commonSOLNONEXObject
    {
        /// <summary>
        /// One company of the run, from str_companyList.
        /// </summary>
        public struct SOLNONEXParams
        {
            public string cno;
            public string ccode;
            public string form_code;
            public string key_closes;
            public string report_data;
            public string gubun_com;
            public string type;
            public string da_begin;
            public string da_end;
            public string no_count;
            public string ty_rpt;
            public string ty_united;
            public string is_fail;
            public string is_strclose;
            public string chugae_hometax_id;
            public string no_biz;
            public string nm_krcom;
            public string magam_list;
        }

        public string userID;
        public string CNO;
        public string CCODE;
        public string token;
        public string singoType;
        public string singoGubn;
        public string daBegin;
        public string daEnd;
        public string passWord;
        public string apiMainURL;
        public string autoSubmit;
        public string quamevelSign;
        public string daMake;
        public string ym_insa;
        public int ty_module;
        public string dt_supply;
        public int cnt_com;
        public string ty_report;
        public bool yn_encypt;
        public string ty_date;
        public string ym_end;
        public string ty_er_report;
        public string ty_div;
        public string cno_taxnum;
        public string ym_pay;
        public string nm_userid;
        public string json_data;
        public string ty_make;
        public string nm_krname;
        public string no_manage;
        public string tel_com;
        public string no_biz;
        public string id_homtax;
        public string pw_homtax;
        public string gisu;
        public string form_singo;
        public string key_auto;
        public string gubun_com;
        public string type;
        public string oldview;
        public string str_companyList;

        public Dictionary<string, SOLNONEXParams> companyList = new Dictionary<string, SOLNONEXParams>();
        /// <summary>
        /// Output path (folder and file name) to file text, filled by SetMagamList.
        /// </summary>
        public Dictionary<string, string> magamList = new Dictionary<string, string>();
        /// <summary>
        /// Form type to the JSON array of its made files, sent as history.
        /// </summary>
        public Dictionary<string, string> json_comlist = new Dictionary<string, string>();
        /// <summary>
        /// Names of the companies whose data could not be made, one a line.
        /// </summary>
        public string fail_company = string.Empty;

        public commonSOLNONEXObject(string param)
        {
            Fill(this, param);
            if (!string.IsNullOrEmpty(str_companyList))
            {
                int index = 0;
                foreach (JToken company in (JArray)Nested(str_companyList))
                {
                    companyList.Add((index++).ToString(), company.ToObject<SOLNONEXParams>());
                }
            }
        }

        /// <summary>
        /// Sets each public field of target that param names; string fields it leaves out become "".
        /// </summary>
        internal static void Fill(object target, string param)
        {
            JObject jObj = JObject.Parse(param);
            foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                JToken value = jObj[field.Name];
                if (value != null && value.Type != JTokenType.Null)
                {
                    if (field.FieldType == typeof(string))
                        field.SetValue(target, value.Type == JTokenType.String ? (string)value : value.ToString(Formatting.None));
                    else
                        field.SetValue(target, value.Type == JTokenType.String ? JToken.Parse((string)value).ToObject(field.FieldType) : value.ToObject(field.FieldType));
                }
                else if (field.FieldType == typeof(string) && field.GetValue(target) == null)
                {
                    field.SetValue(target, string.Empty);
                }
            }
        }

        /// <summary>
        /// A nested JSON text of the parameter ('*' for ':') as JSON; an empty text stays "".
        /// </summary>
        internal static JToken Nested(string value)
        {
            return string.IsNullOrEmpty(value) ? (JToken)string.Empty : JToken.Parse(value.Replace("*", ":"));
        }

        public JToken report_data(string value)
        {
            return Nested(value);
        }

        public JToken magam_list(string value)
        {
            return Nested(value);
        }

        /// <summary>
        /// Takes one make API answer, a JSON array of {nm_file, str_close, ty_form, yn_fail, nm_krcom}:
        /// each file's text goes to magamList under folder\nm_file, each file to the history list of its
        /// form type, and each failed company's name to fail_company.
        /// </summary>
        public void SetMagamList(string result, string folder, KeyValuePair<string, SOLNONEXParams> company = default(KeyValuePair<string, SOLNONEXParams>))
        {
            foreach (JObject file in JArray.Parse(result).Children<JObject>())
            {
                if ((string)file["yn_fail"] == "Y")
                {
                    fail_company += ((string)file["nm_krcom"] ?? company.Value.nm_krcom) + "\n";
                    continue;
                }
                string path = System.IO.Path.Combine(folder, (string)file["nm_file"]);
                magamList[path] = (magamList.ContainsKey(path) ? magamList[path] : string.Empty) + (string)file["str_close"];

                string form = (string)file["ty_form"] ?? singoType;
                JArray comlist = json_comlist.ContainsKey(form) ? JArray.Parse(json_comlist[form]) : new JArray();
                comlist.Add(new JObject { ["cno"] = (string)file["cno"] ?? company.Value.cno, ["nm_file"] = file["nm_file"], ["key_closes"] = (string)file["key_closes"] ?? company.Value.key_closes });
                json_comlist[form] = comlist.ToString(Formatting.None);
            }
        }

        /// <summary>
        /// The company list as JSON text for the log.
        /// </summary>
        public string ComverterComlist()
        {
            return JsonConvert.SerializeObject(companyList.Values.ToList());
        }
    }
}

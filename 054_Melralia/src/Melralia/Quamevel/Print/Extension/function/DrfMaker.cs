/*
 * Builds report-designer DRF layout files for statement printing from an API response. Each public
 * method adds the company number to the BASE_PARAM API parameters and posts them. It then parses
 * "main", which holds one entry per form, and "descript", which holds column definitions keyed by
 * each form's sq_index_cfg. AddPage turns each form into one page, and Make is called once all
 * pages are added. When the response cannot be parsed or lacks either part, a single page with
 * only its two condition alignments is written instead. The EBook variant repeats the whole
 * process once per index in sq_indexs, writing one file per index.
 */
using Zalvinor.Quamevel.Log;
using Melralia.Quamevel.Print.Extension.common;
using Melralia.ReportDesigner.DRFGenerator;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace Melralia.Quamevel.Print.Extension.function
{
    /// <summary>
    /// 급여명세서 DRF 생성
    /// </summary>
    internal class DrfMaker
    {
        /// <summary>
        /// The make methods build into element 0, replacing it with a new DRF at the start of each
        /// build.
        /// </summary>
        DRF[] _rdfs = new DRF[2];

        public DrfMaker()
        {
        }

        /// <summary>
        /// Writes SACL0122_1.drf under the application's print/kor folder and returns true whether
        /// or not data was found.
        /// </summary>
        public bool makeSACL0129(JObject procInfo)
        {
            JObject baseParam = (JObject)procInfo["BASE_PARAM"];
            JObject apiParams = (JObject)baseParam["APIParams"];
            // The cno value is written into the caller's own APIParams object, so procInfo carries
            // it after the call.
            apiParams["cno"] = ApiCaller.CNO;
            string sApiRes = ApiCaller.PostApi(this, baseParam["API"].ToString(), apiParams, false);
            JObject apiResJO = null;
            JArray mainObj = null;
            JObject descriptObj = null;
            // A parse error, or a "main" or "descript" token of the wrong type (the cast throws),
            // is logged here. The variables not yet assigned stay null, which leads to the
            // empty-page branch below.
            try
            {
                apiResJO = JObject.Parse(sApiRes);
                mainObj = (JArray)apiResJO["main"];
                descriptObj = (JObject)apiResJO["descript"];
            }
            catch (Exception)
            {
                QuamevelLog.LogWrite(GetType(), QuamevelLog.Level.Warning, "인쇄할 데이터 정보 없음");
            }

            // PAGE_DIVIDE is read from the response root and defaults to true.
            bool isPageDivide = Util.GetJObjectBoolean(apiResJO, "PAGE_DIVIDE", true);
            _rdfs[0] = new DRF();
            _rdfs[0].FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "print", "kor", "SACL0122_1.drf");
            _rdfs[0].PageDivide = isPageDivide;
            if (apiResJO != null && mainObj != null && descriptObj != null)
            {
                foreach (JObject info in mainObj)
                {
                    // ConditionCount 2 matches the two alignments added to each page's condition
                    // right after it.
                    Page page = AddPage(info, (JArray)descriptObj[info["sq_index_cfg"].ToString()], 2);
                    page.Condition.TextAligns.Add(TextAlign.Left);
                    page.Condition.TextAligns.Add(TextAlign.Right);
                }
            }
            else
            {
                // The empty page gets the same two condition alignments, so the file keeps the
                // same condition layout without data.
                Page p1 = _rdfs[0].AddPage();
                p1.Condition.TextAligns.Add(TextAlign.Left);
                p1.Condition.TextAligns.Add(TextAlign.Right);
            }
            _rdfs[0].Make();

            return true;
        }

        /// <summary>
        /// Adds one page for a form: a fixed header row with one display column per descript entry,
        /// plus a data column and a sum column that share that entry's index and width.
        /// </summary>
        private Page AddPage(JObject info, JArray descriptTable, int ConditionCount)
        {
            Page page = _rdfs[0].AddPage();

            string title = Util.GetJObjectString(info, "nm_form", "");
            // Appends " 명세서" only when the title lacks it, so "급여" becomes "급여 명세서".
            if (!title.Contains("명세서"))
            {
                title += " 명세서";
            }
            page.Title = title;
            // A ty_direction of "1" gives landscape; any other value gives portrait.
            page.Orientation = info["ty_direction"].ToString() == "1" ? PrintOrientation.DMORIENT_LANDSCAPE : PrintOrientation.DMORIENT_PORTRAIT;

            page.Condition.ConditionCount = ConditionCount;

            FixedRow row = new FixedRow();
            page.Complex.FixedRows.Add(row);

            int idx = 0;
            foreach (JObject descript in descriptTable)
            {
                // IndexOf finds the entry by reference, so idx is its position in descriptTable
                // and all three columns share it.
                idx = descriptTable.IndexOf(descript);

                Column display = new Column();
                Column column = new Column();

                display.Index = idx;
                column.Index = idx;

                // An empty width defaults to 5 and is written back into descript, so the parses
                // for display, data and sum widths all read 5.
                if (string.IsNullOrEmpty(descript["rt_width"].ToString()))
                {
                    descript["rt_width"] = 5;
                }

                display.Width = int.Parse(descript["rt_width"].ToString());
                display.DisplayData = descript["nm_item"].ToString(); ;
                row.Columns.Add(display);

                // The name joins sq_sort and column_name, e.g. sq_sort 3 and "amt" give "3_amt";
                // the sum column reuses it.
                column.Name = string.Format("{0}_{1}", descript["sq_sort"], descript["column_name"]);
                // ty_sort "3" aligns right, "2" center, and anything else left.
                if (descript["ty_sort"].ToString() == "3")
                {
                    column.TextAlign = TextAlign.Right;
                }
                else if (descript["ty_sort"].ToString() == "2")
                {
                    column.TextAlign = TextAlign.Center;
                }
                else
                {
                    column.TextAlign = TextAlign.Left;
                }
                column.Width = int.Parse(descript["rt_width"].ToString());
                // With yn_comma "1", yn_decimal picks the two-decimal or whole-number format.
                // Otherwise Format and Type keep the Column defaults.
                if (descript["yn_comma"].ToString() == "1")
                {
                    if (descript["yn_decimal"].ToString() == "1")
                    {
                        column.Format = "###,##0.00";
                        column.Type = typeof(decimal);
                    }
                    else
                    {
                        column.Format = "###,###";
                        column.Type = typeof(decimal);
                    }
                }
                page.Complex.DataColumns.Add(column);

                Column acc = new Column();
                acc.Index = idx;

                // A sum column is added for every entry, so SumColumns stays in step with
                // DataColumns by index. Entries without yn_sum carry only Index and Width.
                if (descript["yn_sum"].ToString() == "1")
                {
                    if (descript["yn_comma"].ToString() == "1")
                    {
                        if (descript["yn_decimal"].ToString() == "1")
                        {
                            acc.Format = "##,###.##";
                            acc.Type = typeof(decimal);
                        }
                        else
                        {
                            acc.Format = "###,###";
                            acc.Type = typeof(decimal);
                        }
                    }
                    acc.Name = column.Name;
                    if (descript["ty_sort"].ToString() == "3")
                    {
                        acc.TextAlign = TextAlign.Right;
                    }
                    else if (descript["ty_sort"].ToString() == "2")
                    {
                        acc.TextAlign = TextAlign.Center;
                    }
                    else
                    {
                        acc.TextAlign = TextAlign.Left;
                    }

                    acc.Width = int.Parse(descript["rt_width"].ToString());
                }
                else
                {
                    acc.Width = int.Parse(descript["rt_width"].ToString());
                }

                page.Complex.SumColumns.Add(acc);

            }

            return page;
        }


        /// <summary>
        /// sq_indexs 목록을 돌면서 각각 drf를 생성한다
        /// </summary>
        /// <param name="procInfo"></param>
        /// <returns></returns>
        public bool makeSACL0129_EBook(JObject procInfo)
        {
            JObject baseParam = (JObject)procInfo["BASE_PARAM"];
            JObject apiParams = (JObject)baseParam["APIParams"];
            apiParams["cno"] = ApiCaller.CNO;

            // sq_indexs is a comma-separated list, and each value becomes sq_index for its own API
            // call; "1,3" writes SACL0122_1.drf and SACL0122_3.drf. Values are not trimmed, so any
            // spaces end up in the file name.
            foreach (string drfIndex in apiParams["sq_indexs"].ToString().Split(','))
            {
                apiParams["sq_index"] = drfIndex;

                string sApiRes = ApiCaller.PostApi(this, baseParam["API"].ToString(), apiParams, false);
                JObject apiResJO = null;
                JArray mainObj = null;
                JObject descriptObj = null;
                try
                {
                    apiResJO = JObject.Parse(sApiRes);
                    mainObj = (JArray)apiResJO["main"];
                    descriptObj = (JObject)apiResJO["descript"];
                }
                catch (Exception)
                {
                    QuamevelLog.LogWrite(GetType(), QuamevelLog.Level.Warning, "인쇄할 데이터 정보 없음");
                }

                bool isPageDivide = Util.GetJObjectBoolean(apiResJO, "PAGE_DIVIDE", true);
                // A fresh DRF per index keeps pages from an earlier index out of the next file.
                _rdfs[0] = new DRF();
                _rdfs[0].FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "print", "kor", string.Format("SACL0122_{0}.drf", drfIndex));
                _rdfs[0].PageDivide = isPageDivide;
                if (apiResJO != null && mainObj != null && descriptObj != null)
                {
                    foreach (JObject info in mainObj)
                    {
                        Page page = AddPage(info, (JArray)descriptObj[info["sq_index_cfg"].ToString()], 2);
                        page.Condition.TextAligns.Add(TextAlign.Left);
                        page.Condition.TextAligns.Add(TextAlign.Right);
                    }
                }
                else
                {
                    Page p1 = _rdfs[0].AddPage();
                    p1.Condition.TextAligns.Add(TextAlign.Left);
                    p1.Condition.TextAligns.Add(TextAlign.Right);
                }
                _rdfs[0].Make();
            }

            // Returns true regardless of whether any index produced data.
            return true;
        }
    }
}

/*
 * Provides string helpers for parsing HTML style text. One compares names without regard to case,
 * one splits a "key:value;..." style string into a map, and one reduces a measurement to its
 * numeric part, converting cm and % units. HtmlCell and HtmlRow use these helpers when turning
 * attributes into sizes, borders and fonts.
 */
using System;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class HtmlFunctioncs
    {
        /// <summary>
        /// Compares using the current culture and ignores case, so "Style" matches "style"; a null
        /// originText throws.
        /// </summary>
        public static bool EqualsText(string originText, string comPareText)
        {
            Boolean rtn = false;

            if (originText.Equals(comPareText, StringComparison.CurrentCultureIgnoreCase))
                rtn = true;
            else
                rtn = false;

            return rtn;
        }

        /// <summary>
        /// Collects digits, '.' and ',' into the number and every other character into a unit
        /// string, then converts by unit. "2cm" gives 2 × 28.346 = 56.692, "50%" gives 500 × 0.5 =
        /// 250, and an unlisted unit such as "pt" leaves the digits as they are. A space counts as
        /// part of the unit, so "2 cm" returns "2" unconverted. A cm or % value with no digits
        /// makes float.Parse throw.
        /// </summary>
        public static string StringToNumber(string data)
        {
            //수치만 리턴
            String rtn = "";
            String szdata = "";
            foreach (char chr in data)
            {
                if (Char.IsNumber(chr) == true || chr == '.' || chr == ',')
                    rtn += string.Format("{0}", chr);
                else
                    szdata += string.Format("{0}", chr);
            }

            switch (szdata.ToUpper())
            {
                case "": break;
                case "CM": rtn = string.Format("{0}", float.Parse(rtn) * 28.346); break;
                case "%":               
                        rtn = string.Format("{0}", 500f * (float.Parse(rtn) / 100));                                     
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// Splits on ';', skips pieces without ':', and cuts each remaining piece at its first ':',
        /// trimming both halves; "color: red; width:10pt" gives color→red and width→10pt. When a
        /// key repeats, its first value is kept. Keys keep their original case, so lookups into the
        /// map are case-sensitive.
        /// </summary>
        public static Dictionary<String, String> SplitText(string data)
        {
            Dictionary<String, String> rtn = new Dictionary<String, String>();

            int position = 0;
            string key = "";
            string value = "";

            string[] styles = data.Split(";".ToCharArray());
            if (styles != null)
            {
                foreach (string style in styles)
                {
                    position = style.IndexOf(':');
                    if (position < 0)
                        continue;
                    key = style.Substring(0, position).Trim();
                    value = style.Substring(position + 1, style.Length - position - 1).Trim();                   
                    if (!rtn.ContainsKey(key))
                        rtn.Add(key, value);
                }
            }

            return rtn;
        }
    }
}

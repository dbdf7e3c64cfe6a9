/*
 * Holds one rule read from an HTML style block: the tag type it targets, its class name and its
 * declaration text. ParseStyle turns that text into a line-height factor, a horizontal alignment
 * and a font size. The constructor only records the values, so ParseStyle must be called before
 * htmlStyle and LineHeight are read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Melralia.ReportDesigner.DataSchema;
using System.Diagnostics;

namespace Melralia.ReportDesigner.ClipboardHtml.Hwp
{
    internal class BaseStyle
    {
        internal string BaseType { get; set; }
        internal string ClassName { get; set; }
        internal HtmlStyle htmlStyle;
        internal float LineHeight { get; set; }

        private string szTagStyle = string.Empty;

        internal BaseStyle(string szType, string szClass, string _szTagStyle)
        {
            GetScriptType(szType);
            ClassName = szClass;
            szTagStyle = _szTagStyle;
            // The factor stays 1 unless ParseStyle meets a percentage line-height.
            LineHeight = 1;
            htmlStyle = new HtmlStyle();
        }

        private void GetLineHeight(string value)
        {
            int Index = value.IndexOf("%");
            
            if (Index != -1)
            {
                // Only percentages are read, as a fraction: "160%" gives 160 / 100 = 1.6; a value
                // without a percent sign leaves LineHeight as it was.
                LineHeight = (float)Convert.ToDouble(value.Remove(Index)) / 100;
            }
        }

        private void GetScriptType(string szType)
        {
            // Only "p", in any letter case, keeps its type; table, tr, span and every other type
            // become "none", and types outside the listed ones are also traced.
            BaseType = "none";
            switch (szType.ToLower())
            {
                case ScriptType.TABLE:
                case ScriptType.TR:
                case ScriptType.SPAN:
                    break;
                case ScriptType.P:
                    BaseType = ScriptType.P;
                    break;
                default:
                    Trace.WriteLine("BaseStyle::GetScriptType::UnDefined Type : " + szType);
                    break;
            }
        }

        internal void ParseStyle()
        {
            // Name and size are taken from the current font so that a rule without font-size keeps
            // the old size; the Font rebuilt after the loop gets only these two values.
            string fontName = htmlStyle.Font.Name;
            float fontSize = htmlStyle.Font.Size;

            string[] sArry1 = szTagStyle.Split(';');
            foreach (string sVal in sArry1)
            {
                if (!string.IsNullOrEmpty(sVal))
                {
                    // Splitting on ':' and trimming each part allows spaces around the colon:
                    // "font-size: 10pt" gives ["font-size", "10pt"].
                    string[] sArry2 = Array.ConvertAll(sVal.Split(':'), s => s.Trim());
                    switch (sArry2[0].ToLower())
                    {
                        case Style.LINE_HEIGHT:
                            GetLineHeight(sArry2[1]);
                            break;
                        case Style.TEXT_ALIGN:
                            htmlStyle.Alignment.AlignH = htmlStyle.GetAlignmentH(sArry2[1]);
                            break;
                        case Style.FONT_SIZE:
                            fontSize = HtmlParseMgr.RemovePT(sArry2[1]);
                            break;
                    }
                }
            }
            htmlStyle.Font = new Font(fontName, fontSize);
        }
    }
}

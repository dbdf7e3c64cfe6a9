using System;
using Melralia.Fuzzy.Windows.Interface;

namespace Melralia.SPlus.Dev3.Business.HelpHelper
{
    /// <summary>
    /// TextButtonLabel's code help: which columns of the lookup's row give the code and the name.
    /// A BeforeHelp handler may change them or cancel.
    /// </summary>
    public class BpHelpEventArgs : EventArgs
    {
        public enum HelpType
        {
            CodeHelp,
            CodeSearch,
        }

        public BpHelpEventArgs(object control, HelpType type, DzCodeHelpEventArgs original)
        {
            this.Control = control;
            this.Type = type;
            this.OriginalEvent = original;
        }

        public object Control { get; private set; }
        public HelpType Type { get; private set; }
        public DzCodeHelpEventArgs OriginalEvent { get; private set; }
        public string FieldCode { get; set; }
        public string FieldName { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Texts and column names the help binders share.</summary>
    public static class HelperDefine
    {
        /// <summary>What a code range shows for "from the first code".</summary>
        public static readonly string TEXT_FR = "처음";

        /// <summary>What a code range shows for "to the last code".</summary>
        public static readonly string TEXT_TO = "끝";

        /// <summary>The code column of a lookup's row: CD_ and the lookup's last name part (FTB_TRADE gives CD_TRADE).</summary>
        public static string GetDefaultCode(string codeHelpID)
        {
            return "CD_" + LastPart(codeHelpID);
        }

        /// <summary>The name column of a lookup's row: NM_ and the lookup's last name part.</summary>
        public static string GetDefaultName(string codeHelpID)
        {
            return "NM_" + LastPart(codeHelpID);
        }

        private static string LastPart(string codeHelpID)
        {
            codeHelpID = codeHelpID ?? string.Empty;
            return codeHelpID.Substring(codeHelpID.LastIndexOf('_') + 1);
        }
    }
}

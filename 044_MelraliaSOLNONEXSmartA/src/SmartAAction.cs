namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// The action word that Program.Main reads from the command line.
    /// </summary>
    public enum SmartAAction
    {
        NONE,
        START,
        SEND,
        RECEIVE
    }

    public static class SmartAActionEnum
    {
        /// <summary>
        /// The action an argument names (case-insensitive), or NONE.
        /// </summary>
        public static SmartAAction ValueOf(string value)
        {
            foreach (SmartAAction action in System.Enum.GetValues(typeof(SmartAAction)))
            {
                if (action != SmartAAction.NONE && string.Equals(action.ToString(), value, System.StringComparison.OrdinalIgnoreCase))
                {
                    return action;
                }
            }
            return SmartAAction.NONE;
        }
    }

    /// <summary>
    /// Option prefixes of the command line; Arguments.GetParam skips one separator character after each,
    /// as in ID|value.
    /// </summary>
    public static class SmartAString
    {
        public const string ID = "ID";
        public const string TYPE = "TYPE";
        public const string PRODUCTVERSION = "PRODUCTVERSION";
        public const string CURRENTVERSION = "CURRENTVERSION";
        public const string ACCOUNT = "ACCOUNT";
        public const string PASSWORD = "PASSWORD";
        public const string NEWPRODUCTVERSION = "NEWPRODUCTVERSION";
        public const string EXEC_CODE = "EXEC_CODE";
        public const string EXEC_OPTION = "EXEC_OPTION";
        public const string PATH = "PATH";
        public const string LOGINTOKEN = "LOGINTOKEN";
        public const string LOGIN_ID = "LOGIN_ID";
    }

    /// <summary>
    /// The number the TYPE option carries: which filing files SEND makes.
    /// </summary>
    public enum SmartANumberType
    {
        NONE = 0,
        /// <summary>부가세·회계 (accountSOLNONEX)</summary>
        ACCOUNT = 1,
        /// <summary>법인세 (corSOLNONEX)</summary>
        COR = 2,
        /// <summary>원천·인사 (humanResourceSOLNONEX)</summary>
        HUMANRESOURCE = 3,
        /// <summary>지급명세·영수증 (recSOLNONEX)</summary>
        REC = 4
    }
}

/*
 * Turns the command-line strings into one Arguments object whose public fields hold the chosen
 * action and the named values. Parse walks the arguments in order, tries each one first as an
 * action keyword and otherwise matches it by prefix against a fixed list of tokens. GetParam cuts
 * the token off to return the value. Arguments that match nothing are skipped, and a repeated key
 * keeps its last value.
 */
using System;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    public class Arguments
    {
        private const char separator = '|';
        public SmartAAction action;
        public string id;
        public SmartANumberType type;
        public string productVersion;
        public string currentVersion;
        public string systemAccount;
        public string systemPassword;
        public string nexProductVersion;
        public string execCode;
        public string execOption;
        public string path;
        public string loginToken;
        public string userId;

        public static Arguments Parse(string[] args)
        {
            Arguments a = new Arguments();
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                string value;
                // An argument recognised as an action is never checked against the tokens below,
                // and when several name actions the last one wins.
                SmartAAction act = SmartAActionEnum.ValueOf(arg);
                if (SmartAAction.NONE != act)
                {
                    a.action = act;
                }
                else if ((value = GetParam(SmartAString.ID, arg)) != null)
                {
                    a.id = value;
                }
                else if ((value = GetParam(SmartAString.TYPE, arg)) != null)
                {
                    // Int32.Parse throws on a value that is not an integer, which ends parsing,
                    // and the number is cast to the enum without a range check.
                    a.type = (SmartANumberType)Int32.Parse(value);
                }
                else if ((value = GetParam(SmartAString.PRODUCTVERSION, arg)) != null)
                {
                    a.productVersion = value;
                }
                else if ((value = GetParam(SmartAString.CURRENTVERSION, arg)) != null)
                {
                    a.currentVersion = value;
                }
                else if ((value = GetParam(SmartAString.ACCOUNT, arg)) != null)
                {
                    a.systemAccount = value;
                }
                else if ((value = GetParam(SmartAString.PASSWORD, arg)) != null)
                {
                    a.systemPassword = value;
                }
                else if ((value = GetParam(SmartAString.NEWPRODUCTVERSION, arg)) != null)
                {
                    a.nexProductVersion = value;
                }
                else if ((value = GetParam(SmartAString.EXEC_CODE, arg)) != null)
                {
                    a.execCode = value;
                }
                else if ((value = GetParam(SmartAString.EXEC_OPTION, arg)) != null)
                {
                    a.execOption = value;
                }
                else if ((value = GetParam(SmartAString.PATH, arg)) != null)
                {
                    a.path = value;
                }
                else if ((value = GetParam(SmartAString.LOGINTOKEN, arg)) != null)
                {
                    a.loginToken = value;
                }
                else if ((value = GetParam(SmartAString.LOGIN_ID, arg)) != null)
                {
                    a.userId = value;
                }
            }

            return a;
        }

        private static string GetParam(string token, string arg)
        {
            // The value starts one character past the token: with a 3-character token and a
            // 9-character argument, Substring(4) returns the last 5 characters. An argument
            // exactly equal to the token makes Substring throw.
            if (arg.StartsWith(token))
            {
                return arg.Substring(token.Length + 1);
            }

            return null;
        }
    }
}

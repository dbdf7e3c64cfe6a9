/*
 * Sets up Windows Forms and parses the command line. It copies the action, login token and user id
 * into the static SmartAGlobal properties before any form exists, then runs the form matching the
 * action until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            Arguments argument = Arguments.Parse(args);

            SmartAGlobal.ACTION = argument.action;
            SmartAGlobal.LOGIN_TOKEN = argument.loginToken;
            SmartAGlobal.LOGIN_ID = argument.userId;

            // Only START, SEND and RECEIVE open a form; any other action returns at once and the
            // process ends.
            switch (argument.action) {
                case SmartAAction.START:
                    System.Windows.Forms.Application.Run(new FormStart());
                    break;
                case SmartAAction.SEND:
                    System.Windows.Forms.Application.Run(new FormSend(argument));
                    break;
                case SmartAAction.RECEIVE:
                    System.Windows.Forms.Application.Run(new FormReceive(argument));
                    break;
            }
        }
    }
}

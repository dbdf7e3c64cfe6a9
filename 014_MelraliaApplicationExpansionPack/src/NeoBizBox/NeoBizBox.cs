/*
 * Wraps a remote MessengerService web service. Each method checks its arguments, builds a new
 * DynamicWebSeriveInvoker for the same service address, and calls the remote method of the same
 * name. The executing assembly's public key and public key token are passed ahead of the caller's
 * arguments. No state is kept between calls, so the methods can run in any order.
 * GetDepartmentInAccounts reduces its table to a string array, and the array overload of
 * SendMessage hands off to the string overload.
 */
using System;
using System.Data;
using System.Reflection;
using Melralia.Application.ExpansionPack.Text;
using Melralia.Application.ExpansionPack.Web;

namespace Melralia.Application.ExpansionPack.NeoBizBox {
    /// <summary>
    /// 네오비즈박스에서 제공하는 서비스를 이용하여 인력담기를 처리하는 클래스
    /// </summary>
    public class NeoBizBox {
        /// <summary>
        /// 계정 목록을 리턴한다.
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public DataTable GetAccount(string account) {
            // A null or empty account throws NullReferenceException before any remote call is
            // made.
            if (string.IsNullOrEmpty(account)) throw new NullReferenceException("account is not set");

            Uri webserviceUrl = new Uri("http://messenger.example/BizBox/MessengerService.asmx");
            DynamicWebSeriveInvoker wsInvoker = new DynamicWebSeriveInvoker(webserviceUrl);

            // The type argument sets how the remote result is returned. The arguments go in this
            // order: key, token, account.
            return wsInvoker.InvokeMethod<DataTable>("MessengerService", "GetAccount",
                Assembly.GetExecutingAssembly().GetName().GetPublicKey(),
                Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken(),
                account);
        }

        /// <summary>
        /// 전달된 계정이 존재하는지 확인한다.
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool IsExistsAccount(string account) {
            if (string.IsNullOrEmpty(account)) throw new NullReferenceException("account is not set");

            Uri webserviceUrl = new Uri("http://messenger.example/BizBox/MessengerService.asmx");
            DynamicWebSeriveInvoker wsInvoker = new DynamicWebSeriveInvoker(webserviceUrl);

            return wsInvoker.InvokeMethod<bool>("MessengerService", "IsExistsAccount",
                Assembly.GetExecutingAssembly().GetName().GetPublicKey(),
                Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken(),
                account);
        }

        /// <summary>
        /// 전달된 계정이 존재하는지, 그리고 패스워드가 일치하는지 확인한다.
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool IsValidateAccount(string account, string password) {
            // Only account is checked. A null or empty password is passed through to the service.
            if (string.IsNullOrEmpty(account)) throw new NullReferenceException("account is not set");

            Uri webserviceUrl = new Uri("http://messenger.example/BizBox/MessengerService.asmx");
            DynamicWebSeriveInvoker wsInvoker = new DynamicWebSeriveInvoker(webserviceUrl);

            return wsInvoker.InvokeMethod<bool>("MessengerService", "IsValidateAccount",
                Assembly.GetExecutingAssembly().GetName().GetPublicKey(),
                Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken(),
                account, password);
        }

        /// <summary>
        /// 전달된 부서 코드에서 할당된 계정들을 리턴한다.
        /// </summary>
        /// <param name="departmentCodes"></param>
        /// <returns></returns>
        public string[] GetDepartmentInAccounts(string[] departmentCodes) {
            // A null or zero-length array throws, but its elements are not checked.
            if (departmentCodes == null || departmentCodes.Length == 0) throw new NullReferenceException("departmentCodes is not set");

            Uri webserviceUrl = new Uri("http://messenger.example/BizBox/MessengerService.asmx");
            DynamicWebSeriveInvoker wsInvoker = new DynamicWebSeriveInvoker(webserviceUrl);

            DataTable result = wsInvoker.InvokeMethod<DataTable>("MessengerService", "GetDepartmentInAccounts",
                Assembly.GetExecutingAssembly().GetName().GetPublicKey(),
                Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken(),
                departmentCodes);

            // When Validator.IsSafeValue rejects the table, the result is null rather than an
            // empty array, so callers must test for null.
            if (!Validator.IsSafeValue(result)) return null;

            // There is one entry per row, in row order. For example, three rows give a
            // three-element array of LOGON_CD values. A DBNull value becomes an empty string, and
            // a table without that column throws ArgumentException.
            string[] accounts = new string[result.Rows.Count];
            for (int i = 0; i < result.Rows.Count; i++)
                accounts[i] = result.Rows[i]["LOGON_CD"].ToString();

            return accounts;
        }

        public DataTable Select(string query, object[] parameters) {
            // parameters is not checked and is sent as given, null included.
            if (string.IsNullOrEmpty(query)) throw new NullReferenceException("query is not set");

            Uri webserviceUrl = new Uri("http://messenger.example/BizBox/MessengerService.asmx");
            DynamicWebSeriveInvoker wsInvoker = new DynamicWebSeriveInvoker(webserviceUrl);

            return wsInvoker.InvokeMethod<DataTable>("MessengerService", "Select",
                Assembly.GetExecutingAssembly().GetName().GetPublicKey(),
                Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken(),
                query, parameters);
        }

        /// <summary>
        /// 지정된 수신자에게 메시지를 보낸다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receivers"></param>
        /// <param name="message"></param>
        public bool SendMessage(string sender, string receivers, string message) {
            // The checks run in order, so if every argument is empty, the sender message is the
            // one reported.
            if (string.IsNullOrEmpty(sender)) throw new NullReferenceException("sender is not set");
            if (string.IsNullOrEmpty(receivers)) throw new NullReferenceException("receivers is not setting.");
            if (string.IsNullOrEmpty(message)) throw new NullReferenceException("message is not set");

            Uri webserviceUrl = new Uri("http://messenger.example/BizBox/MessengerService.asmx");
            DynamicWebSeriveInvoker wsInvoker = new DynamicWebSeriveInvoker(webserviceUrl);

            return wsInvoker.InvokeMethod<bool>("MessengerService", "SendMessage",
                Assembly.GetExecutingAssembly().GetName().GetPublicKey(),
                Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken(),
                sender, receivers, message);

        }

        /// <summary>
        /// 지정된 수신자에게 메시지를 보낸다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receivers"></param>
        /// <param name="message"></param>
        public bool SendMessage(string sender, string[] receivers, string message) {
			// The string built by TextManager.GetCommaString goes through the string overload's
			// checks. If that string is empty, it throws just as an empty receivers string would.
			return SendMessage(sender, TextManager.GetCommaString(receivers), message);
        }
    }
}

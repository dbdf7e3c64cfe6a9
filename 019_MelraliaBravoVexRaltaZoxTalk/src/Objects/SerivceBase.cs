/*
 * Base for service clients: it holds a company ID or sequence number plus user credentials set by
 * the constructors, sends HTTP GET or JSON POST requests and returns the trimmed response body,
 * and offers virtual query hooks that subclasses override. MakeHeader reads CorpID and UserID, so
 * build the object with a constructor that sets both before calling it. Both request helpers
 * rethrow WebException as NotSupportedException.
 */
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Web;
using System.Collections.Generic;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    public class SerivceBase
    {
        #region 추가 : 무조건 넣는 헤더

        private string _corpID;
        protected string CorpID
        {
            get { return _corpID; }
            set { _corpID = value; }
        }

        private string _userID;
        protected string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        private string _userPW;
        protected string UserPW
        {
            get { return _userPW; }
            set { _userPW = value; }
        }

        private int _CorpSeq;
        protected int CorpSeq
        {
            get { return _CorpSeq; }
            set { _CorpSeq = value; }
        }
        #endregion

        #region 생성자
        /// <summary>
        /// Leaves every credential null and CorpSeq at 0.
        /// </summary>
        public SerivceBase() { }
        public SerivceBase(string corpID, string userID, string userPW) 
        {
            this.CorpID = corpID;
            this.UserID = userID;
            this.UserPW = userPW;
        }

        /// <summary>
        /// CorpID stays null here, so a header built from this instance carries a null companyId.
        /// </summary>
        public SerivceBase(int corpSeq, string userID)
        {
            this.CorpSeq = corpSeq;
            this.UserID = userID;
        }

        public SerivceBase(string corpID, string userID)
        {
            this.CorpID = corpID;
            this.UserID = userID;
        }
        #endregion

        #region Get, Post
        protected string DoGet(string url)
        {
            try
            {
                string result = string.Empty;
                WebRequest request = WebRequest.Create(url);
                using(WebResponse response = request.GetResponse())
                    using(StreamReader streamReader = new StreamReader(response.GetResponseStream())) 
                        result = streamReader.ReadToEnd().Trim();

                return result;
            }
            catch (WebException ex)
            {
                // The WebException is wrapped with the same message and kept as the inner
                // exception, so callers must catch NotSupportedException, not WebException.
                throw new System.NotSupportedException(ex.Message, ex);
            }
        }

        protected string DoPost(string url, string data)
        {
            try
            {
                string result = string.Empty;
                WebRequest request = WebRequest.Create(url);
                request.ContentType = "application/json; charset=utf-8 ";
                request.Method = "POST";

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);

                // Length is the UTF-8 byte count, not the character count: a two-syllable Hangul
                // string is 2 characters but 6 bytes.
                request.ContentLength = bytes.Length;

                // The body has to be fully written before GetResponse is called.
                using (Stream ost = request.GetRequestStream())
                {
                    ost.Write(bytes, 0, bytes.Length);
                    ost.Close();
                }

                using (WebResponse response = request.GetResponse())
                {
                    if (response == null) return string.Empty;

                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                        result = streamReader.ReadToEnd().Trim();
                }

                return result;
            }
            catch (WebException ex)
            {
                throw new System.NotSupportedException(ex.Message, ex);
            }
        }
        #endregion

        #region Virtual 대상

        /// <summary>
        /// 생성자로 넘어온 값이 있다면, 서비스 조회 수행.
        /// </summary>
        public virtual bool Refesh(params object[] parameters) { return false; }

        /// <summary>
        /// kind에 따른 조회 수행.
        /// </summary>
        public virtual DataTable ListByDataTable(int kind, string word, int filter) { return null; }
        /// <summary>
        /// The base returns null, so callers must handle null unless a subclass overrides this.
        /// </summary>
        public virtual DataTable ListByDataTable() { return null; }
        protected virtual DataTable DataTableSchema() { return null; }

        #endregion

        #region Helper

        protected string GetMacAddress()
        {
            // Takes the first interface the system lists, whatever its type. The address is
            // rendered as hex digits without separators. It throws IndexOutOfRangeException when
            // there are no interfaces.
            return NetworkInterface.GetAllNetworkInterfaces()[0].GetPhysicalAddress().ToString();
        }

        /// <summary>
        /// Service 호출시 Json Header에 쓰이는 Command. Post 호출에 필요함.
        /// </summary>
        protected Dictionary<string, object> MakeHeader(params object[] parameters)
        {
            Dictionary<string, object> header = new Dictionary<string, object>();
            header.Add("companyId", this.CorpID);
            header.Add("userId", this.UserID);
            // tId is always sent as an empty string.
            header.Add("tId", "");

            // parameters needs at least two elements: index 0 becomes pId and index 1 becomes
            // token. Fewer elements throw IndexOutOfRangeException, and a null element throws
            // NullReferenceException.
            header.Add("pId", parameters[0].ToString());
            header.Add("token", parameters[1].ToString());


            // Fixed codes that are sent on every call.
            header.Add("osType", "03");
            header.Add("appType", "22");

            return header;
        }
        #endregion
    }
}

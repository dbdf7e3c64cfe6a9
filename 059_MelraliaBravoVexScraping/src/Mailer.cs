/*
 * Builds a plain-text monitoring report from a MailContent and sends it over SMTP without blocking
 * the caller. SendMail creates the message and fills the body by formatting the fixed template
 * with values from MailContent and the joined exception records. It can attach a file, then hands
 * the message to the shared SmtpClient. The completion handler registered in the constructor logs
 * the outcome and disposes the message, so the message lives until the asynchronous send finishes.
 */
namespace Melralia.BravoVex.Scraping
{
    using Melralia.BravoVex.Scraping.Base;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Text;

    /// <summary>
    /// Plain holder for the values the report shows. Mailer reads TestingStartTime, TestNo,
    /// ExceptionCount and ExceptionRecord, and ExceptionRecord must hold a list, even an empty one,
    /// before a mail is built, because GetExRecord enumerates it.
    /// </summary>
    public sealed class MailContent
    {
        private DateTime _testingStartTime;
        private string _testNo;
        private List<ApplicationException> _exList;
        private string _count;
        private List<string> _ExRecord;

        public string TestNo
        {
            get
            {
                return this._testNo;
            }
            set
            {
                this._testNo = value;
            }
        }

        public DateTime TestingStartTime
        {
            get
            {
                return this._testingStartTime;
            }
            set
            {
                this._testingStartTime = value;
            }
        }

        public string ExceptionCount
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        public List<string> ExceptionRecord
        {
            get
            {
                return this._ExRecord;
            }
            set
            {
                this._ExRecord = value;
            }
        }
    }

    /// <summary>
    /// One SmtpClient is created per Mailer and reused for every send. SmtpClient allows only one
    /// asynchronous send in flight at a time, so a second SendMail on the same instance before the
    /// first completes throws.
    /// </summary>
    public sealed class Mailer
    {
        private SmtpClient _smtpClient;
        /// <summary>
        /// Composite format string with six slots. Slots 0 and 1 take the fixed machine strings, 2
        /// the start time, 3 the test number, 4 the exception count and 5 the indented record lines
        /// from GetExRecord.
        /// </summary>
        private readonly string _mailTemplate = " [예제소프트 스크래핑 프레임워크 모니터링 내역]\r\n\r\n             1. 테스트 PC:      {0} ({1})\r\n\r\n             2. 테스트 시각:    {2}\r\n\r\n             3. 테스트 번호:    {3}\r\n\r\n             4. 예외 내역:      총 {4}건\r\n\r\n                                {5}\r\n\r\n               - 자세한 내용은 모니터링 툴의 로그 내역을 확인하십시오.\r\n\r\n            -----------------------------------------------------------------\r\n             [스크래핑 프레임워크 담당자]\r\n\r\n             - 예제소프트 인프라개발부 플랫폼팀 홍길동 : 02-0000-0000\r\n            -----------------------------------------------------------------\r\n\r\n            ※ 본 메일은 예외가 발생한 경우에만 발송됩니다.";
        public Mailer()
        {
            // SSL, network delivery and explicit credentials are all set before any send, and the
            // process account is not used. The completion handler is attached once here, so every
            // later SendAsync on this client reports through it.
            this._smtpClient = new SmtpClient("smtp.gmail.com", 0x24b);
            this._smtpClient.UseDefaultCredentials = false;
            this._smtpClient.EnableSsl = true;
            this._smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            this._smtpClient.Credentials = new NetworkCredential("scrapmonitor@mailhost.example", "SMTP_PASSWORD_PLACEHOLDER");
            this._smtpClient.SendCompleted += new SendCompletedEventHandler(this._smtpClient_SendCompleted);
        }

        /// <summary>
        /// Runs when SendAsync finishes, whether or not it succeeded. An error is logged with its
        /// full exception text, the completion line is logged in every case, and the MailMessage
        /// passed as user state is disposed.
        /// </summary>
        private void _smtpClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Instance.WriteLine("메일 전송 실패 : " + e.Error.ToString());
            }
            Logger.Instance.WriteLine("메일 전송 완료");
            MailMessage sent = e.UserState as MailMessage;
            if (sent != null)
            {
                sent.Dispose();
            }
        }

        /// <summary>
        /// string.Format renders TestingStartTime with the current culture's default pattern.
        /// ExceptionCount is inserted exactly as the string it holds.
        /// </summary>
        private string GetMessageBody(MailContent content)
        {
            return string.Format(this._mailTemplate, new object[] { "SYSTEM_IP", "MONITORING SYSTEM", content.TestingStartTime, content.TestNo, content.ExceptionCount, this.GetExRecord(content) });
        }

        /// <summary>
        /// Puts one record per line, each after two tabs so it lines up under the record slot of
        /// the template. Records A and B give two tabs, A and a newline, then two tabs, B and a
        /// newline; an empty list gives an empty string.
        /// </summary>
        private string GetExRecord(MailContent content)
        {
            string records = string.Empty;
            foreach (string record in content.ExceptionRecord)
            {
                records = records + "\t\t" + record + Environment.NewLine;
            }
            return records;
        }

        /// <summary>
        /// A null or empty recipient string sends nothing and returns without error. Otherwise the
        /// call returns as soon as the message is queued, and delivery errors surface only in the
        /// completion handler.
        /// </summary>
        public void SendMail(MailContent content, string toMailAddr, string attachFile)
        {
            if (!string.IsNullOrEmpty(toMailAddr))
            {
                Encoding utf8 = Encoding.UTF8;
                MailAddress from = new MailAddress("scrapmonitor@mailhost.example", "Melralia Scraping 모니터링툴", utf8);
                MailAddress to = new MailAddress("scrapmonitor@mailhost.example");
                MailMessage message = new MailMessage(from, to);
                // Recipients are separated by semicolons and added as CC; the To address is the
                // sender's own mailbox. An empty entry, such as one left by a trailing ';', has
                // the split drop it.
                string[] addresses = toMailAddr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // MailAddressCollection.Add parses each entry, so an entry that is not a valid
                // address throws before anything is sent.
                for (int i = addresses.GetLowerBound(0); i <= addresses.GetUpperBound(0); i++)
                {
                    message.CC.Add(addresses[i]);
                }
                message.Body = this.GetMessageBody(content);
                message.BodyEncoding = utf8;
                // The subject carries the date of the send as year, month and day joined by
                // hyphens, not TestingStartTime.
                message.Subject = string.Format("Melralia Scraping 모니터링 내역 - {0}", DateTime.Now.ToString("yyyy-MM-dd"));
                message.SubjectEncoding = utf8;
                if (!string.IsNullOrEmpty(attachFile))
                {
                    // The file must exist here or the Attachment constructor throws. Its creation,
                    // last-write and last-access times are copied into the disposition so the
                    // receiving client can show them.
                    Attachment attachment = new Attachment(attachFile);
                    ContentDisposition contentDisposition = attachment.ContentDisposition;
                    contentDisposition.CreationDate = System.IO.File.GetCreationTime(attachFile);
                    contentDisposition.ModificationDate = System.IO.File.GetLastWriteTime(attachFile);
                    contentDisposition.ReadDate = System.IO.File.GetLastAccessTime(attachFile);
                    message.Attachments.Add(attachment);
                }
                // The message is passed as the user state and disposed when the send completes,
                // which releases the attachment.
                this._smtpClient.SendAsync(message, message);
            }
        }
    }
}

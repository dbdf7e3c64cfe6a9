/*
 * Code-carrying exception for license problems that also holds a publish date and an expiry date,
 * both kept as plain strings with no parsing or validation. Constructors forward code, message and
 * inner exception to the base, code defaulting to 0, and leave both dates null; callers set them
 * through the properties. Both dates round-trip through serialization under "PublishDate" and
 * "ExpiredDate".
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.License
{
    [Serializable()]
    public class LicenseException : ApplicationException
    {
        /// <summary>
        /// Whatever text the caller assigns is kept verbatim; no date format is enforced here.
        /// </summary>
        private string m_strPublishDate;
        private string m_strExpiredDate;

        //
        // outer exceptions should use these constructors.
        //

        public LicenseException(string message)
            : this(0, message, null)
        {
        }

        public LicenseException(int code, string message)
            : this(code, message, null)
        {
        }

        public LicenseException(string message, Exception innerException)
            : this(0, message, innerException)
        {
        }

        public LicenseException(int code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected LicenseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Keys must match those written in GetObjectData below.
            m_strPublishDate = info.GetString("PublishDate");

            m_strExpiredDate = info.GetString("ExpiredDate");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PublishDate", m_strPublishDate);
            info.AddValue("ExpiredDate", m_strExpiredDate);
        }

        /// <summary>
        /// Setter allows assignment after construction, which is the only way this value gets
        /// filled.
        /// </summary>
        public string ExpiredDate
        {
            get { return m_strExpiredDate; }
            set { m_strExpiredDate = value; }
        }

        public string PublishDate
        {
            get { return m_strPublishDate; }
            set { m_strPublishDate = value; }
        }
    }
}

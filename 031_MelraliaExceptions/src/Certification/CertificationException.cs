/*
 * Code-carrying exception for certification failures that can also hold a raw data string.
 * Constructors forward to the base with code defaulting to 0 and never set RawData, so callers
 * assign it through the property after construction. RawData is serialized under "RawData" after
 * the base fields.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Certification
{
    [Serializable()]
    public class CertificationException : ApplicationException
    {
        /// <summary>
        /// Stays null unless RawData is assigned.
        /// </summary>
        private string m_strRawData;

        //
        // outer exceptions should use these constructors.
        //

        public CertificationException(string message)
            : this(0, message, null)
        {
        }

        public CertificationException(int code, string message)
            : this(code, message, null)
        {
        }

        public CertificationException(string message, Exception innerException)
            : this(0, message, innerException)
        {
        }

        public CertificationException(int code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected CertificationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_strRawData = info.GetString("RawData");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is added first; the key names here must not repeat keys used by any base
            // class, or AddValue throws.
            base.GetObjectData(info, context);
            info.AddValue("RawData", m_strRawData);
        }

        public string RawData
        {
            get { return m_strRawData; }
            set { m_strRawData = value; }
        }
    }
}

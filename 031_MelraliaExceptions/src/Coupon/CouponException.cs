/*
 * Code-carrying exception for coupon failures with an optional raw data string. Every constructor
 * forwards to the base, code defaulting to 0, and leaves RawData null until a caller sets the
 * property. Serialization stores RawData under its own key next to the base's code.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Coupon
{
    [Serializable()]
    public class CouponException : ApplicationException
    {
        private string m_strRawData;

        //
        // outer exceptions should use these constructors.
        //

        public CouponException(string message)
            : this(0, message, null)
        {
        }

        public CouponException(int code, string message)
            : this(code, message, null)
        {
        }

        public CouponException(string message, Exception innerException)
            : this(0, message, innerException)
        {
        }

        public CouponException(int code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected CouponException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Must use the same key as GetObjectData below; renaming one without the other breaks
            // deserialization.
            m_strRawData = info.GetString("RawData");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("RawData", m_strRawData);
        }

        public string RawData
        {
            get { return m_strRawData; }
            // Public setter is the only way this value gets filled.
            set { m_strRawData = value; }
        }
    }
}

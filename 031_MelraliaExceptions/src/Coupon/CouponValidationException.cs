/*
 * Coupon exception that also records which validation check failed, as a value of its nested enum.
 * No constructor sets the reason, so it starts at the enum's first member, None, until a caller
 * assigns Reason. Serialization adds "Reason" on top of the code and raw data stored by the base
 * classes.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Coupon
{
    [Serializable()]
    public class CouponValidationException : CouponException
    {
        private InvalidReasonTypeEnum m_Reason;

        //
        // outer exceptions should use these constructors.
        //

        public CouponValidationException(string message)
            : this(0, message, null)
        {
        }

        public CouponValidationException(int code, string message)
            : this(code, message, null)
        {
        }

        public CouponValidationException(string message, Exception innerException)
            : this(0, message, innerException)
        {
        }

        public CouponValidationException(int code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected CouponValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The enum was stored boxed, so it is read back with GetValue and the enum type rather
            // than a typed getter.
            m_Reason = (InvalidReasonTypeEnum)info.GetValue("Reason", typeof(InvalidReasonTypeEnum));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The key "Reason" must stay distinct from "Code" and "RawData", which the base calls
            // already added.
            info.AddValue("Reason", m_Reason);
        }

        public InvalidReasonTypeEnum Reason
        {
            get { return m_Reason; }
            set { m_Reason = value; }
        }

        /// <summary>
        /// None is value 0 and the default; the other members take values in declared order, so
        /// reordering them changes the value serialized for a reason.
        /// </summary>
        public enum InvalidReasonTypeEnum
        {
            None,
            MacAddress불일치,
            SystemVolumeSerialNumber불일치,
            Product불일치,
            사용기간없음,
            사용기간이상,
            사용기간지남,
            사용보류,
        }
    }
}

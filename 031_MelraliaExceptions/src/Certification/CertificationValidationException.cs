using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Certification
{    
    /// <summary>
    /// 인증 유효성 검사 예외를 정의한다.
    /// </summary>
    [Serializable]
    public class CertificationValidationException : CertificationException
    {
        /// <summary>
        /// 인증 유효성 검사 유형을 열거한다.
        /// </summary>
        public enum ValidationTypeEnum
        {
            /// <summary>
            /// None = 0 is what Type holds unless a caller sets it, because no constructor assigns
            /// m_Type.
            /// </summary>
            None = 0,

            /// <summary>
            /// Key Lock ID(HASP ID)
            /// </summary>
            KeyLockID,

            /// <summary>
            /// Key Lock 유형
            /// </summary>
            KeyLockType,

            /// <summary>
            /// 솔루션
            /// </summary>
            Solution,

            /// <summary>
            /// 제품
            /// </summary>
            Product,

            /// <summary>
            /// 모듈
            /// </summary>
            Module
        }

        /// <summary>
        /// No constructor sets this field. Callers record the failed item through the Type property
        /// after constructing the exception.
        /// </summary>
        private ValidationTypeEnum m_Type;

        protected CertificationValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The "Type" key must match the name written in GetObjectData, or previously
            // serialized instances will fail to deserialize.
            this.m_Type = (ValidationTypeEnum)info.GetValue("Type", typeof(ValidationTypeEnum));
        }

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public CertificationValidationException(string message)
            : this(0, message, null)
        { }
        /// <summary>
        /// 생성자
        /// </summary>
        public CertificationValidationException(int code, string message)
            : this(code, message, null)
        { }
        /// <summary>
        /// 생성자
        /// </summary>
        public CertificationValidationException(string message, Exception innerException)
            : this(0, message, innerException)
        { }
        /// <summary>
        /// 생성자
        /// </summary>
        public CertificationValidationException(int code, string message, Exception innerException)
            : base(code, message, innerException)
        { }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base class is serialized first so the code, message and inner exception travel
            // together with Type.
            base.GetObjectData(info, context);

            info.AddValue("Type", this.m_Type);
        }

        /// <summary>
        /// 인증 유효성 검사 유형
        /// </summary>
        public ValidationTypeEnum Type
        {
            get
            {
                return this.m_Type;
            }

            // The setter is public so the code that throws can mark which item failed (key lock,
            // type, solution, product or module) before throwing.
            set
            {
                this.m_Type = value;
            }
        }
    }
}

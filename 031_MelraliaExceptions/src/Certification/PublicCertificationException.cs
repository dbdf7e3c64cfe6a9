using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Certification
{
    /// <summary>공개 전자서명 관련 예외의 기반 클래스입니다.</summary>
    [Serializable]
    public class PublicCertificationException : CertificationException
    {
        protected PublicCertificationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public PublicCertificationException(String message) : this(0, message) { }

        public PublicCertificationException(Int32 code, String message) : this(code, message, null) { }

        public PublicCertificationException(String message, Exception innerException) : this(0, message, innerException) { }

        public PublicCertificationException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

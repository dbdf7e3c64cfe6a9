using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Signature
{
    /// <summary>서명 관련 예외의 기반 클래스입니다.</summary>
    [Serializable]
    public class SignatureException : ApplicationException
    {
        protected SignatureException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public SignatureException(String message) : this(0, message) { }

        public SignatureException(Int32 code, String message) : this(code, message, null) { }

        public SignatureException(String message, Exception innerException) : this(0, message, innerException) { }

        public SignatureException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

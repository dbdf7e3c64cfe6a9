using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions
{
    /// <summary>인증에 실패했을 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class AuthenticationException : ApplicationException
    {
        protected AuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public AuthenticationException(String message) : this(0, message) { }

        public AuthenticationException(Int32 code, String message) : this(code, message, null) { }

        public AuthenticationException(String message, Exception innerException) : this(0, message, innerException) { }

        public AuthenticationException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions
{
    /// <summary>필요한 권한(예: 쓰기 권한)이 없을 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class AuthorityException : ApplicationException
    {
        protected AuthorityException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public AuthorityException(String message) : this(0, message) { }

        public AuthorityException(Int32 code, String message) : this(code, message, null) { }

        public AuthorityException(String message, Exception innerException) : this(0, message, innerException) { }

        public AuthorityException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

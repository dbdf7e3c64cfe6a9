using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions
{
    /// <summary>뮤텍스를 소유하지 못했을 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class MutexException : ApplicationException
    {
        protected MutexException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public MutexException(String message) : this(0, message) { }

        public MutexException(Int32 code, String message) : this(code, message, null) { }

        public MutexException(String message, Exception innerException) : this(0, message, innerException) { }

        public MutexException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

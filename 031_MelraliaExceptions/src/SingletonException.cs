using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions
{
    /// <summary>단일 인스턴스가 이미 존재할 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class SingletonException : ApplicationException
    {
        protected SingletonException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public SingletonException(String message) : this(0, message) { }

        public SingletonException(Int32 code, String message) : this(code, message, null) { }

        public SingletonException(String message, Exception innerException) : this(0, message, innerException) { }

        public SingletonException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.KeyLock
{
    /// <summary>키락 관련 예외의 기반 클래스입니다.</summary>
    [Serializable]
    public class KeyLockException : ApplicationException
    {
        protected KeyLockException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public KeyLockException(String message) : this(0, message) { }

        public KeyLockException(Int32 code, String message) : this(code, message, null) { }

        public KeyLockException(String message, Exception innerException) : this(0, message, innerException) { }

        public KeyLockException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Database
{
    /// <summary>요구되는 버전과 호환되지 않을 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class CompatibilityException : DatabaseException
    {
        protected CompatibilityException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public CompatibilityException(String message) : this(0, message) { }

        public CompatibilityException(Int32 code, String message) : this(code, message, null) { }

        public CompatibilityException(String message, Exception innerException) : this(0, message, innerException) { }

        public CompatibilityException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

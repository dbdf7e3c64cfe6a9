using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Database
{
    /// <summary>데이터베이스 관련 예외의 기반 클래스입니다.</summary>
    [Serializable]
    public class DatabaseException : ApplicationException
    {
        protected DatabaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public DatabaseException(String message) : this(0, message) { }

        public DatabaseException(Int32 code, String message) : this(code, message, null) { }

        public DatabaseException(String message, Exception innerException) : this(0, message, innerException) { }

        public DatabaseException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Repository
{
    /// <summary>저장소의 경로나 항목이 존재하지 않을 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class RepositoryItemNotFoundException : RepositoryException
    {
        protected RepositoryItemNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public RepositoryItemNotFoundException(String message) : this(0, message) { }

        public RepositoryItemNotFoundException(Int32 code, String message) : this(code, message, null) { }

        public RepositoryItemNotFoundException(String message, Exception innerException) : this(0, message, innerException) { }

        public RepositoryItemNotFoundException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

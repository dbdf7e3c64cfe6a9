using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Repository
{
    /// <summary>저장소의 경로나 항목이 이미 존재할 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class DuplicateRepositoryItemException : RepositoryException
    {
        protected DuplicateRepositoryItemException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public DuplicateRepositoryItemException(String message) : this(0, message) { }

        public DuplicateRepositoryItemException(Int32 code, String message) : this(code, message, null) { }

        public DuplicateRepositoryItemException(String message, Exception innerException) : this(0, message, innerException) { }

        public DuplicateRepositoryItemException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }
    }
}

using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Repository
{
    /// <summary>[ Repository 계층 ] 인증서 저장소 유효성 검사에서 발생하는 예외입니다.</summary>
    [Serializable]
    public class RepositoryFormatException : RepositoryException
    {
        /// <summary>[ 직렬화 ] 직렬화 정보, 지정된 소스에 대한 스트리밍 컨텍스를 포함하며 지정된 메시지를 사용하여 RepositoryFormatException 클래스의 새 인스턴스를 초기화합니다.</summary>
        protected RepositoryFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>[ 생성 ] 지정한 메시지를 사용하여 RepositoryFormatException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        public RepositoryFormatException(String message) : this(0, message) { }

        /// <summary>[ 생성 ] 지정한 메시지를 사용하여 RepositoryFormatException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="code">예외를 식별하는 코드입니다.</param>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        public RepositoryFormatException(Int32 code, String message) : this(code, message, null) { }

        /// <summary>[ 생성 ] 지정한 메시지와 내부 예외를 사용하여 RepositoryFormatException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        /// <param name="innerException">InnerException 속성에 할당되는 System.Exception에 대한 참조입니다. 내부 예외가 지정되지 않으면 null입니다.</param>
        public RepositoryFormatException(String message, Exception innerException) : this(0, message, innerException) { }

        /// <summary>[ 생성 ] 지정한 메시지와 내부 예외를 사용하여 RepositoryFormatException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="code">예외를 식별하는 코드입니다.</param>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        /// <param name="innerException">InnerException 속성에 할당되는 System.Exception에 대한 참조입니다. 내부 예외가 지정되지 않으면 null입니다.</param>
        public RepositoryFormatException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }

    }
}

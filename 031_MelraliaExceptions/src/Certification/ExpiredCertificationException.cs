using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Certification
{
    /// <summary>[ Certification 계층 ] 전자서명 유효기간이 만료되었을 때 발생하는 예외입니다.</summary>
    [Serializable]
    public class ExpiredCertificationException : CertificationException
    {
        /// <summary>[ 직렬화 ] 직렬화 정보, 지정된 소스에 대한 스트리밍 컨텍스를 포함하며 지정된 메시지를 사용하여 ExpiredCertificationException 클래스의 새 인스턴스를 초기화합니다.</summary>
        protected ExpiredCertificationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>[ 생성 ] 지정한 메시지를 사용하여 ExpiredCertificationException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        public ExpiredCertificationException(String message) : this(0, message) { }

        /// <summary>[ 생성 ] 지정한 메시지를 사용하여 ExpiredCertificationException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="code">예외를 식별하는 코드입니다.</param>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        public ExpiredCertificationException(Int32 code, String message) : this(code, message, null) { }

        /// <summary>[ 생성 ] 지정한 메시지와 내부 예외를 사용하여 ExpiredCertificationException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        /// <param name="innerException">InnerException 속성에 할당되는 System.Exception에 대한 참조입니다. 내부 예외가 지정되지 않으면 null입니다.</param>
        public ExpiredCertificationException(String message, Exception innerException) : this(0, message, innerException) { }

        /// <summary>[ 생성 ] 지정한 메시지와 내부 예외를 사용하여 ExpiredCertificationException 클래스의 새 인스턴스를 초기화합니다.</summary>
        /// <param name="code">예외를 식별하는 코드입니다.</param>
        /// <param name="message">예외를 설명하는 오류 메시지입니다.</param>
        /// <param name="innerException">InnerException 속성에 할당되는 System.Exception에 대한 참조입니다. 내부 예외가 지정되지 않으면 null입니다.</param>
        public ExpiredCertificationException(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }

    }

    /// <summary>
    /// Derives from ExpiredCertificationException, so handlers that catch that type or
    /// CertificationException also catch this one.
    /// </summary>
    [Serializable]
    public class ExpiredCertificationException2 : ExpiredCertificationException
    {
        /// <summary>
        /// Restores the exception when it is deserialized. Without this constructor, a
        /// [Serializable] exception cannot be rebuilt and deserialization fails.
        /// </summary>
        protected ExpiredCertificationException2(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Without an explicit code, the code is 0 and there is no inner exception.
        /// </summary>
        public ExpiredCertificationException2(String message) : this(0, message) { }

        /// <summary>
        /// The inner exception is left null.
        /// </summary>
        public ExpiredCertificationException2(Int32 code, String message) : this(code, message, null) { }

        /// <summary>
        /// The code defaults to 0.
        /// </summary>
        public ExpiredCertificationException2(String message, Exception innerException) : this(0, message, innerException) { }

        /// <summary>
        /// Every other public constructor funnels into this one, which passes all three values to
        /// the base type unchanged.
        /// </summary>
        public ExpiredCertificationException2(Int32 code, String message, Exception innerException) : base(code, message, innerException) { }

    }
}

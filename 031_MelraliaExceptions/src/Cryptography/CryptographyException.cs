/*
 * Exception for cryptography failures that carries the data being processed along with an error
 * code, message and inner exception. Every public constructor chains to the four-argument one,
 * which defaults the code to 0 and the input data to null. Serialization writes the input under
 * the "InputData" key, and the protected constructor reads it back. ToString puts the input ahead
 * of the base text.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Cryptography
{

    /// <summary>
    /// 암호화 문맥 내에서 발생하는 예외를 정의한다.
    /// </summary>
    [Serializable]
    public class CryptographyException : ApplicationException
    {
        /// <summary>
        /// Set only in constructors; it is null when an overload without input data is used.
        /// </summary>
        private readonly object m_InputData;

		protected CryptographyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.m_InputData = info.GetString("InputData");
		}


        /// <summary>
        /// 생성자
        /// </summary>
		public CryptographyException(string message) : this(0, null, message, null)
        {}
        /// <summary>
        /// 생성자
        /// </summary>
		public CryptographyException(int code, string message) : this(code, null, message, null)
        {}
        /// <summary>
        /// 생성자
        /// </summary>
		public CryptographyException(string message, Exception innerException) : this(0, null, message, innerException)
        {}
        /// <summary>
        /// 생성자
        /// </summary>
		public CryptographyException(object intputData, string message, Exception innerException) : this(0, intputData, message, innerException)
        {}
        /// <summary>
        /// 생성자
        /// </summary>
        public CryptographyException(int code, object intputData, string message, Exception innerException)
            : base(code, message, innerException)
        {
            m_InputData = intputData;
        }

		public override string ToString()
		{
			// With input "abc", the output starts with "InputData=abc", then a newline, then the
			// base ToString text; null input gives "InputData=" alone.
			return string.Format("InputData={0}{1}{2}", this.m_InputData, Environment.NewLine, base.ToString());
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			// Uses the same key that the serialization constructor reads.
			info.AddValue("InputData", this.m_InputData);
		}

        /// <summary>
        /// 입력 데이터
        /// </summary>
        public object InputData
        {
            get { return m_InputData; }
        }
	}
}

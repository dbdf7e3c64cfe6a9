/*
 * Serializable base exception that carries an integer code alongside the message and optional
 * inner exception. Every public constructor funnels into the three-argument one, so a missing code
 * becomes 0. The code travels through runtime serialization under the key "Code": GetObjectData
 * writes it and the protected constructor reads it back. ToString prints it first.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions
{
    [Serializable()]
    public class ApplicationException : System.ApplicationException
    {      
        private readonly int m_nCode;

        //
        // outer exceptions should use these constructors.
        //

        public ApplicationException(string message)
            : this(0, message, null)
        {
        }

        public ApplicationException(int code, string message)
            : this(code, message, null)
        {
        }

        public ApplicationException(string message, Exception innerException)
            : this(0, message, innerException)
        {
        }

        public ApplicationException(int code, string message, Exception innerException)
            : base(message, innerException)
        {                                            
            m_nCode = code;
        }

        /// <summary>
        /// Reads the key written by GetObjectData; a stream without "Code" makes GetInt32 throw.
        /// </summary>
        protected ApplicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // code member
            m_nCode = info.GetInt32("Code");
        }

        public override string ToString()
        {
            // Code 7 gives "Code=7", a newline, then the standard exception text.
            return string.Format("Code={0}{1}{2}", m_nCode, Environment.NewLine, base.ToString());
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Code", m_nCode);
        }

        public int Code
        {
            get { return m_nCode; }
        }
    }
}

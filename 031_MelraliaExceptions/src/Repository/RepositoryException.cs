/*
 * Code-carrying exception for repository failures that can record a path and a name as strings.
 * Constructors set only code, message and inner exception, with code 0 when omitted, so Path and
 * Name stay null until assigned through their setters. Both values are serialized under "Path" and
 * "Name" after the base data and restored by the protected constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.Repository
{
    [Serializable()]
    public class RepositoryException : ApplicationException
    {
        private string m_strPath;
        private string m_strName;

        //
        // outer exceptions should use these constructors.
        //

        public RepositoryException(string message)
            : this(0, message, null)
        {
        }

        public RepositoryException(int code, string message)
            : this(code, message, null)
        {
        }

        public RepositoryException(string message, Exception innerException)
            : this(0, message, innerException)
        {            
        }

        public RepositoryException(int code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Runs when the exception is deserialized; the base restores code and message before Path
        /// and Name are read by key.
        /// </summary>
        protected RepositoryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // path member
            m_strPath = info.GetString("Path");

            // name member
            m_strName = info.GetString("Name");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Key names must match the reads in the protected constructor above.
            info.AddValue("Path", m_strPath);
            info.AddValue("Name", m_strName);
        }

        /// <summary>
        /// Not checked for existence or format; holds whatever the caller assigns.
        /// </summary>
        public string Path
        {
            get { return m_strPath; }
            set { m_strPath = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; } 
        }
    }
}

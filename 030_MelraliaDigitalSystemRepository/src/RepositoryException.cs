/*
 * Keeps a retired exception type that derives from the shared RepositoryException of the same
 * name. The Obsolete attribute has its error flag set, so any code that names it fails to compile.
 */
using System;
using Melralia.Exceptions.Repository;

namespace Melralia.Digital.SystemRepository
{
	/// <summary>
	/// 레지스트리 관련 예외 처리를 담당합니다.
	/// </summary>
    [Obsolete("이 클래스는 더이상 사용하지 마십시오. 대신 Melralia.Exceptions.Repository.RepositoryException 클래스를 사용하십시오.", true)]
    public class RepositoryException : Melralia.Exceptions.Repository.RepositoryException
	{
        /// <summary>
        /// Overloads chain to the four-argument form, passing 0 when no code is given and null when
        /// no inner exception is given.
        /// </summary>
        public RepositoryException(string message) : this(0, message, null) { }
		public RepositoryException(int code, string message) : this(code, message, null) { }
        public RepositoryException(string message, Exception innerException) : this(0, message, innerException) { }
        public RepositoryException(int code, string message, Exception innerException) : base(code, message, innerException) { }
	}
}

/*
 * Keeps a retired exception type whose constructors only forward to
 * RepositoryItemNotFoundException. The Obsolete attribute has its error flag set, so any code that
 * names it fails to compile.
 */
using System;
using Melralia.Exceptions.Repository;

namespace Melralia.Digital.SystemRepository
{
	/// <summary>
	/// 항목을 찾을 수 없을 때의 예외처리를 담당합니다.
	/// </summary>
    [Obsolete("이 클래스는 더이상 사용하지 마십시오. 대신 Melralia.Exceptions.Repository.RepositoryItemNotFoundException 클래스를 사용하십시오.", true)]
    public class NotFoundException : RepositoryItemNotFoundException
    {
        /// <summary>
        /// Overloads chain to the four-argument form, passing 0 when no code is given and null when
        /// no inner exception is given.
        /// </summary>
        public NotFoundException(string message) : this(0, message, null) { }
		public NotFoundException(int code, string message) : this(code, message, null) { }
        public NotFoundException(string message, Exception innerException) : this(0, message, innerException) { }
        public NotFoundException(int code, string message, Exception innerException) : base(code, message, innerException) { }
	}
}

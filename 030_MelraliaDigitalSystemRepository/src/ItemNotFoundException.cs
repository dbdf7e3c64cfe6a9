/*
 * Keeps a retired exception type whose constructors only forward to
 * RepositoryItemNotFoundException. The Obsolete attribute has its error flag set, so any code that
 * names this type fails to compile.
 */
using System;
using Melralia.Exceptions.Repository;

namespace Melralia.Digital.SystemRepository
{
	/// <summary>
	/// 항목을 찾을 수 없을 때의 예외처리를 담당합니다.
	/// </summary>
    [Obsolete("이 클래스는 더이상 사용하지 마십시오. 대신 Melralia.Exceptions.Repository.RepositoryItemNotFoundException 클래스를 사용하십시오.", true)]
    public class ItemNotFoundException : RepositoryItemNotFoundException
    {
        /// <summary>
        /// Each shorter overload chains to the four-argument constructor, passing 0 when no code is
        /// given and null when no inner exception is given.
        /// </summary>
        public ItemNotFoundException(string message) : this(0, message, null) { }
		public ItemNotFoundException(int code, string message) : this(code, message, null) { }
        public ItemNotFoundException(string message, Exception innerException) : this(0, message, innerException) { }
        public ItemNotFoundException(int code, string message, Exception innerException) : base(code, message, innerException) { }
	}
}

/*
 * Keeps a retired exception type whose constructors only forward to
 * DuplicateRepositoryItemException. The Obsolete attribute has its error flag set, so any code
 * that names this type fails to compile.
 */
using System;
using Melralia.Exceptions.Repository;

namespace Melralia.Digital.SystemRepository
{
	/// <summary>
	/// 항목 중복에 대한 예외 처리를 담당합니다.
	/// </summary>
    [Obsolete("이 클래스는 더이상 사용하지 마십시오. 대신 Melralia.Exceptions.Repository.DuplicateRepositoryItemException 클래스를 사용하십시오.", true)]
    public class ItemDuplicationException : DuplicateRepositoryItemException
	{
        /// <summary>
        /// Each shorter overload chains to the four-argument constructor, passing 0 when no code is
        /// given and null when no inner exception is given.
        /// </summary>
        public ItemDuplicationException(string message) : this(0, message, null) { }
		public ItemDuplicationException(int code, string message) : this(code, message, null) { }
        public ItemDuplicationException(string message, Exception innerException) : this(0, message, innerException) { }
        public ItemDuplicationException(int code, string message, Exception innerException) : base(code, message, innerException) { }
	}
}

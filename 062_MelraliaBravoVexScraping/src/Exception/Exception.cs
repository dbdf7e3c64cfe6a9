/*
 * Defines five exception types, each derived directly from ApplicationException: service creation
 * failure, general login failure, login failure caused by the ID, login failure caused by the
 * password, and no matching data. Every type offers the same four constructors, and those that
 * take no message fall back to the type's own fixed Korean default text.
 */
using System;

namespace Melralia.BravoVex.Scraping.Exception
{
	#region class CannotCreateServiceException
	/// <summary>
	/// 스크래핑 서비스 인스턴스화중 예외가 발생했을 떄 던지는 예외 클래스.
	/// </summary>
	public class CannotCreateServiceException : ApplicationException
	{
		public CannotCreateServiceException()
			: base(_defaultMessage) {}
		public CannotCreateServiceException(string message)
			: base(message) {}
		/// <summary>
		/// Passing only the cause keeps the default message and stores ex as InnerException, so the
		/// original failure stays reachable for logging.
		/// </summary>
		public CannotCreateServiceException(System.Exception ex)
			: base(_defaultMessage, ex) {}
		public CannotCreateServiceException(string message, System.Exception ex)
			: base(message, ex) {}
		
		/// <summary>
		/// A static readonly field is initialized before any instance constructor runs, so the
		/// constructors above can pass it to base even though it is declared after them.
		/// </summary>
		private static readonly string _defaultMessage = "스크래핑 서비스 인스턴스 생성 중 예외가 발생했습니다.";
	}
	#endregion

	#region class CannotLoginException
	/// <summary>
	/// 로그인 중 예외가 발생했을 때 던지는 예외 클래스.
	/// </summary>
	public class CannotLoginException : ApplicationException
	{
		public CannotLoginException()
			: base(_defaultMessage) {}
		public CannotLoginException(string message)
			: base(message) {}
		public CannotLoginException(System.Exception ex)
			: base(_defaultMessage, ex) {}
		public CannotLoginException(string message, System.Exception ex)
			: base(message, ex) {}
		
		private static readonly string _defaultMessage = "로그인 처리 중 예외가 발생했습니다.";
	}
	#endregion

	#region class CannotLoginExceptionByID
	/// <summary>
	/// 로그인 할때 아이디입력 오류로 문제가 원인일 때 던지는 예외 클래스이다.
	/// </summary>
	public class CannotLoginExceptionByID : ApplicationException
	{
		/// <summary>
		/// This type and CannotLoginExceptionByPW derive from ApplicationException, not from
		/// CannotLoginException. A catch for CannotLoginException therefore does not catch ID or
		/// password failures, which need their own handlers.
		/// </summary>
		public CannotLoginExceptionByID()
			: base(_defaultMessage) {}
		public CannotLoginExceptionByID(string message)
			: base(message) {}
		public CannotLoginExceptionByID(System.Exception ex)
			: base(_defaultMessage, ex) {}
		public CannotLoginExceptionByID(string message, System.Exception ex)
			: base(message, ex) {}
		
		private static readonly string _defaultMessage = "로그인 처리 중 ID입력 오류로 예외가 발생했습니다.";
	}

	#endregion

	#region class CannotLoginExceptionByPW
	/// <summary>
	/// 로그인 할때 비밀번호 오류로 문제가 원인일 때 던지는 예외 클래스이다.
	/// </summary>
	public class CannotLoginExceptionByPW : ApplicationException
	{
		public CannotLoginExceptionByPW()
			: base(_defaultMessage) {}
		public CannotLoginExceptionByPW(string message)
			: base(message) {}
		public CannotLoginExceptionByPW(System.Exception ex)
			: base(_defaultMessage, ex) {}
		public CannotLoginExceptionByPW(string message, System.Exception ex)
			: base(message, ex) {}
		
		private static readonly string _defaultMessage = "로그인 처리 중 PW입력오류로 예외가 발생했습니다.";
	}

	#endregion

	#region class DataNotFoundException
	/// <summary>
	/// 일치하는 데이터가 없을 때 던지는 예외 클래스.
	/// </summary>
	public class DataNotFoundException : ApplicationException
	{
		public DataNotFoundException()
			: base(_defaultMessage) {}
		public DataNotFoundException(string message)
			: base(message) {}
		public DataNotFoundException(System.Exception ex)
			: base(_defaultMessage, ex) {}
		public DataNotFoundException(string message, System.Exception ex)
			: base(message, ex) {}
		
		private static readonly string _defaultMessage = "해당 조건에 맞는 데이터가 존재하지 않습니다.";
	}
	#endregion
}

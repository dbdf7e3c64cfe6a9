using System;

namespace Melralia.BravoVex.Scraping.Exception
{
	/// <summary>
	/// 입력 인자가 잘못되었을 때 던지는 예외 클래스.
	/// </summary>
	public class InvalidArgumentException : ApplicationException
	{
		public InvalidArgumentException(string message)
			: base(message) {}
		public InvalidArgumentException(string message, System.Exception ex)
			: base(message, ex) {}
	}

	/// <summary>
	/// 수집 결과를 해석하는 중 예외가 발생했을 때 던지는 예외 클래스.
	/// </summary>
	public class ParseException : ApplicationException
	{
		public ParseException(string message)
			: base(message) {}
		public ParseException(string message, System.Exception ex)
			: base(message, ex) {}
	}

	/// <summary>
	/// 플러그인(보안모듈) 초기화 중 예외가 발생했을 때 던지는 예외 클래스.
	/// </summary>
	public class InitPlugInException : ApplicationException
	{
		public InitPlugInException(string message)
			: base(message) {}
		public InitPlugInException(string message, System.Exception ex)
			: base(message, ex) {}
	}

	/// <summary>
	/// 웹 서버와 송수신하는 중 예외가 발생했을 때 던지는 예외 클래스.
	/// </summary>
	public class INetException : ApplicationException
	{
		public INetException(string message)
			: base(message) {}
		public INetException(string message, System.Exception ex)
			: base(message, ex) {}
	}
}

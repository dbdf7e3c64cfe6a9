using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 에러 처리를 위한 이벤트 인수 클래스
	/// </summary>
	public class DzErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Every member starts at its default (null or zero) until the raising control sets it.
		/// </summary>
		private string m_message;
		private int m_errorCode;
		/// <summary>
		/// This is a plain property, separate from any Exception's own InnerException.
		/// </summary>
		private Exception m_innerException;
		private string m_assemblyName;

		public DzErrorEventArgs()
		{
		}

		/// <summary>
		/// Error 내용
		/// </summary>
		public string Message
		{
			get { return m_message; }
			set { this.m_message = value; }
		}

		/// <summary>
		/// Error 코드
		/// </summary>
		public int ErrorCode
		{
			get { return m_errorCode; }
			set { this.m_errorCode = value; }
		}

		/// <summary>
		/// 예외 클래스
		/// </summary>
		public Exception InnerException
		{
			get { return this.m_innerException; }
			set { this.m_innerException = value; }
		}

		/// <summary>
		/// 어셈블리명
		/// </summary>
		public string AssemblyName
		{
			get { return this.m_assemblyName; }
			set { this.m_assemblyName = value; }
		}
	}
}

using System;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 현재 스코프의 이벤트로 전달되는 정보를 나타냅니다.
	/// </summary>
	public class ScopeEventArgs : EventArgs
	{
		#region [ Constructors ]

		/// <summary>
		/// <see cref="ScopeEventArgs"/> 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="context">스코프 정보</param>
		public ScopeEventArgs(NameValue context)
		{
			ScopeContext = context;
		}

		#endregion

		#region [ Public Properties ]

		/// <summary>스코프 정보를 가져옵니다.</summary>
		public NameValue ScopeContext { get; private set; }

		#endregion
	}
}

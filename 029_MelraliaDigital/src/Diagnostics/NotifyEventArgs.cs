using System;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 항목을 알리기 위한 추가 정보를 나타냅니다.
	/// </summary>
	public class NotifyEventArgs : EventArgs
	{
		#region [ Constructors ]

		/// <summary>
		/// <see cref="NotifyEventArgs"/> 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="name">항목의 이름</param>
		/// <param name="value">항목의 값</param>
		/// <param name="line"><paramref name="name"/>를 한 줄에 기록할 것을 지정하려면 <c>true</c>,
		/// <c>;</c>로 구분하여 한 줄에 구분하여 기록할 것을 지정하려면 <c>false</c></param>
		public NotifyEventArgs(string name, object value, bool line)
		{
			Name = name;
			Value = value;
			// Line chooses between writing the item on a line of its own and joining it with ';'
			// separators.
			Line = line;
		}

		#endregion

		#region [ Public Properties ]

		/// <summary>항목의 이름을 가져옵니다.</summary>
		public object Name { get; private set; }

		/// <summary>항목의 값을 가져옵니다.</summary>
		public object Value { get; private set; }

		/// <summary><see cref="Name"/>를 한 줄에 기록할 것을 지정할 값을 가져옵니다.</summary>
		public bool Line { get; private set; }

		#endregion
	}
}

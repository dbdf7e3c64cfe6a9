using System;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 어떤 정보(argument)를 가지게 되는 <see cref="EventArgs"/>를 나타냅니다.
	/// </summary>
	/// <typeparam name="TArgument">어떤 정보(argument)의 형식</typeparam>
	public class EventArgs<TArgument> : EventArgs
		where TArgument : class
	{
		#region [ Constructors ]

		/// <summary>
		/// <see cref="EventArgs&lt;TArgument>"/> 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="argument">어떤 정보(argument)</param>
		public EventArgs(TArgument argument)
		{
			Argument = argument;
		}

		#endregion

		#region [ Public Properties ]

		/// <summary>어떤 정보(argument)를 가져옵니다.</summary>
		public TArgument Argument { get; private set; }

		#endregion
	}

	/// <summary>
	/// 대기열에서 항목을 제거한 후의 이벤트로 전달되는 정보를 나타냅니다.
	/// </summary>
	/// <typeparam name="TItem">항목의 형식</typeparam>
	public class DequeuedEventArgs<TItem> : EventArgs
		where TItem : class
	{
		#region [ Constructors ]

		/// <summary>
		/// <see cref="DequeuedEventArgs&lt;TItem>"/> 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="item">대기열에서 제거된 항목</param>
		public DequeuedEventArgs(TItem item)
		{
			Item = item;
		}

		#endregion

		#region [ Public Properties ]

		/// <summary>대기열에서 제거된 항목을 가져옵니다.</summary>
		public TItem Item { get; private set; }
		/// <summary>취소 여부를 가져오거나 설정합니다.</summary>
		public bool Cancel { get; set; }
		/// <summary>대기열에서 제거된 항목을 처리했는지 가져오거나 설정합니다.</summary>
		public bool Handled { get; set; }

		#endregion
	}
}

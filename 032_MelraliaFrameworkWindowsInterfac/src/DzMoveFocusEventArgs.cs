using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// Focus movement data; a handler can cancel the move or read which control loses and which
	/// gains focus.
	/// </summary>
	[Serializable]
	public class DzMoveFocusEventArgs : EventArgs
	{
		private bool m_Cancel;
		private Control m_KillControl;
		private Control m_FocusControl;
		/// <summary>
		/// Read-only from outside through Keyboard; it is set only by the constructors that take a
		/// key.
		/// </summary>
		private Keys m_Key;
		/// <summary>
		/// Defaults to Keyboard, the enum's zero value, even when no actor is passed.
		/// </summary>
		private FocusActorEnum m_focusActor;
		/// <summary>
		/// Defaults to Right, so the parameterless constructor describes a forward keyboard move.
		/// </summary>
		private DirectionEnum m_direction = DirectionEnum.Right;

		public DzMoveFocusEventArgs()
		{ }

		public DzMoveFocusEventArgs(DirectionEnum d)
		{
			this.Direction = d;
		}

		public DzMoveFocusEventArgs(DirectionEnum d, Keys key)
		{
			this.Direction = d;
			this.m_Key = key;
		}

		public DzMoveFocusEventArgs(DirectionEnum d, FocusActorEnum actor)
		{
			this.Direction = d;
			this.m_focusActor = actor;
		}

		public DzMoveFocusEventArgs(DirectionEnum d, FocusActorEnum actor, Keys key)
		{
			this.Direction = d;
			this.m_focusActor = actor;
			this.m_Key = key;
		}
		
		public Keys Keyboard { get { return m_Key; } }

		/// <summary>
		/// 포커스를 주체가 머임 키보드 마우스 같은거
		/// </summary>
		public FocusActorEnum FocusActor
		{
			get { return this.m_focusActor; }
			set { this.m_focusActor = value; }
		}

		/// <summary>
		/// 포커스 이동을 취소하려면 등록된 이벤트에서 이것을 true로
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.m_Cancel;
			}
			set
			{
				this.m_Cancel = value;
			}
		}

		/// <summary>
		/// 이동 방향 좌 우 상 하
		/// </summary>
		public DirectionEnum Direction
		{
			get
			{
				return this.m_direction;
			}
			set
			{
				this.m_direction = value;
			}
		}

		/// <summary>
		/// 메인 컨트롤 즉 TabStops가 Yes, Enable 인 컨트롤 밑에 자식중 포커스 가지는 컨트롤
		/// </summary>
		public Control FocusControl
		{
			get
			{
				return this.m_FocusControl;
			}
			set
			{
				this.m_FocusControl = value;
			}
		}

		/// <summary>
		/// 메인 컨트롤 즉 TabStops가 Yes, Enable 인 컨트롤 밑에 자식중 포커스 가지는 컨트롤
		/// </summary>
		public Control KillControl
		{
			get
			{
				return this.m_KillControl;
			}
			set
			{
				this.m_KillControl = value;
			}
		}

		/// <summary>
		/// 우로 이동하는건지 아래로 이동하는건지
		/// </summary>
		public bool IsNextByKeyboard
		{
			get
			{
				// True only for Down or Right moves made by Keyboard; Left, Up, Click and every
				// Mouse move give false. The parameterless constructor gives true.
				return (Direction == DirectionEnum.Down || Direction == DirectionEnum.Right) && FocusActor == FocusActorEnum.Keyboard;
			}
		}

	}
}

using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// Edit event data holding the old and new value; Cancel and IsRecover let a handler reject an
	/// edit.
	/// </summary>
	[Serializable]
	public class DzEditEventArgs : EventArgs
	{
		private bool m_Cancel;

		private object m_oldValue;
		private object m_newValue;
		/// <summary>
		/// Defaults to true, so IsRecover is true unless the three-argument constructor or the
		/// setter says otherwise.
		/// </summary>
		private bool m_bIsRecover = true;
		
		public DzEditEventArgs()
		{}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="cancel">취소 여부</param>
		public DzEditEventArgs(bool cancel)
		{
			this.m_Cancel = cancel;
		}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="oldValue">원래 값</param>
		/// <param name="newValue">새로운 값</param>
		public DzEditEventArgs(string oldValue, string newValue)
		{
			// The constructors take strings, but the properties are typed object, so handlers may
			// later store values of any type.
			this.m_oldValue = oldValue;
			this.m_newValue = newValue;
		}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="oldValue">원래 값</param>
		/// <param name="newValue">새로운 값</param>
		/// <param name="isRecover">복구 여부</param>
		public DzEditEventArgs(string oldValue, string newValue, bool isRecover)
		{
			this.m_oldValue = oldValue;
			this.m_newValue = newValue;
			this.m_bIsRecover = isRecover;
		}

		/// <summary>
		/// 수정 취소 여부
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
		/// 원래 값
		/// </summary>
		public object OldValue
		{
			get
			{
				return this.m_oldValue;
			}
			set
			{
				this.m_oldValue = value;
			}
		}
		/// <summary>
		/// 새로운 값
		/// </summary>
		public object NewValue
		{
			get
			{
				return this.m_newValue;
			}
			set
			{
				this.m_newValue = value;
			}
		}

		/// <summary>
		/// 복구 여부
		/// </summary>
		public bool IsRecover
		{
			get
			{
				return this.m_bIsRecover;
			}
			set
			{
				this.m_bIsRecover = value;
			}
		}
	}
}

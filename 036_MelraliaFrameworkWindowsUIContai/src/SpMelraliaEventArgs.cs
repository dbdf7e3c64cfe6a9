namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// OneGrid SuperPlus에서 사용하는 EventArgs이다.
	/// </summary>
	public class SpMelraliaSuccessEventArgs : SpMelraliaEventArgs
	{
		bool success;

		/// <summary>
		/// .ctor
		/// </summary>
		public SpMelraliaSuccessEventArgs() : this(true)
		{}

		/// <summary>
		/// .ctor
		/// </summary>
		/// <param name="success"></param>
		public SpMelraliaSuccessEventArgs(bool success)
		{
			this.success = success;
		}

		/// <summary>
		/// 작업이 성공했으면 true, 실패했으면 false
		/// </summary>
		public bool Success
		{
			get
			{
				return this.success;
			}
			set
			{
				this.success = value;
			}
		}
	}
	
	/// <summary>
	/// OneGrid SuperPlus에서 사용하는 EventArgs이다.
	/// </summary>
	public class SpMelraliaHandledEventArgs : SpMelraliaEventArgs
	{
		bool handled;

		/// <summary>
		/// .ctor
		/// </summary>
		public SpMelraliaHandledEventArgs() : this(false)
		{}

		/// <summary>
		/// .ctor
		/// </summary>
		/// <param name="handled"></param>
		public SpMelraliaHandledEventArgs(bool handled)
		{
			this.handled = handled;
		}

		/// <summary>
		/// 해당 Event에 대해 처리를 했으면 true, 하지 않았으면 false.
		/// </summary>
		public bool Handled
		{
			get
			{
				return this.handled;
			}
			set
			{
				this.handled = value;
			}
		}
	}
}

/*
 * Holds a cell button's description and enabled flag, both readable and writable at any time.
 */
using Melralia.Framework.Windows.UI.Containers.OneGrid;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Cell에 그려지는 버튼의 정보(Description와 Enabled의 정보)
	/// </summary>
	public class ButtonInfo
	{
		private string _description;
		private bool _enabled;

        /// <summary>
        /// Defaults to enabled with an empty description, so Description starts non-null.
        /// </summary>
        public ButtonInfo()
		{
			_enabled = true;
			_description = "";
		}
		public ButtonInfo(string desc, bool enabled)
		{
			_enabled = enabled;
			_description = desc;
		}
		public string Description
		{
			get
			{
				return(_description);
			}
			set
			{
				_description = value;
			}
		}
		public bool Enabled
		{
			get
			{
				return(_enabled);
			}
			set
			{
				_enabled = value;
			}
		}
	}

}

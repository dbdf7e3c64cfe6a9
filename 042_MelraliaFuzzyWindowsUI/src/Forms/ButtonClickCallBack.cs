using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	#region - ButtonClickCallBack : 델리게이트 -
	/// <summary>
	/// ButtonClickCallBack
	/// </summary>
	public delegate void ButtonClickCallBack(Button button, object argument);
	#endregion
}

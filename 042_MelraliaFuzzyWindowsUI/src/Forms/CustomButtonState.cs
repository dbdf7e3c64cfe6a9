using System.Drawing.Design;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	#region - CustomButtonState
	/// <summary>
	/// CustomButtonState의 요약 설명입니다.
	/// </summary>
	public enum CustomButtonState
	{
		///<summary>Open</summary>
		Open = 0,
		///<summary>Close</summary>
		Close = 1,
		///<summary>ClosedToMessage</summary>
		ClosedToMessage = 2
	}
	#endregion
}

using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	#region - MsgBoxIcon : 나열형 -
	/// <summary>
	/// MsgBoxIcon
	/// </summary>
	public enum MsgBoxIcon
	{
		///<summary>None</summary>
		None        = 0,
		///<summary>Information</summary>
		Information = 64, // 0x00000040
		///<summary>Warning</summary>
		Warning     = 48, // 0x00000030
		///<summary>Question</summary>
		Question    = 32, // 0x00000020
		///<summary>Error</summary>
		Error       = 16, // 0x00000010		
	}
	#endregion

	#region - MsgBoxIcon : 나열형 -
	/// <summary>
	/// MsgBoxButtons
	/// </summary>
	public enum MsgBoxButtons
	{
		///<summary>OK</summary>
		OK               = 0,
		///<summary>OKCancel</summary>
		OKCancel         = 1,
		///<summary>AbortRetryIgnore</summary>
		AbortRetryIgnore = 2,
		///<summary>YesNoCancel</summary>
		YesNoCancel      = 3,
		///<summary>YesNo</summary>
		YesNo            = 4,
		///<summary>RetryCancel</summary>
		RetryCancel      = 5
	}
	#endregion

	#region - MsgBoxDefaultButton : 나열형 -
	/// <summary>
	/// MsgBoxDefaultButton
	/// </summary>
	public enum MsgBoxDefaultButton
	{
		///<summary>Button1</summary>
		Button1 = 0,
		///<summary>Button2</summary>
		Button2 = 256, // 0x00000100
		///<summary>Button3</summary>
		Button3 = 512, // 0x00000200
	}
	#endregion
}

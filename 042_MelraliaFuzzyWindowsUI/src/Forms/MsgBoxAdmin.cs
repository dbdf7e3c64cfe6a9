using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	#region - SydaZaMessageBoxIcon : 나열형 -
	/// <summary>
	/// SydaZaMessageBoxIcon
	/// </summary>
	public enum SydaZaMessageBoxIcon
	{
		///<summary>None</summary>
		None        = 0,
		///<summary>Information</summary>
		Information = 64, // 0x00000040
		///<summary>Asterisk (Information과 같은 아이콘)</summary>
		Asterisk    = 64,
		///<summary>Warning</summary>
		Warning     = 48, // 0x00000030
		///<summary>Question</summary>
		Question    = 32, // 0x00000020
		///<summary>Error</summary>
		Error       = 16, // 0x00000010
		///<summary>Stop (Error와 같은 아이콘)</summary>
		Stop        = 16,		
	}
	#endregion

	#region - SydaZaMessageBoxIcon : 나열형 -
	/// <summary>
	/// SydaZaMessageBoxButtons
	/// </summary>
	public enum SydaZaMessageBoxButtons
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

	#region - SydaZaMessageBoxDefaultButton : 나열형 -
	/// <summary>
	/// SydaZaMessageBoxDefaultButton
	/// </summary>
	public enum SydaZaMessageBoxDefaultButton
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

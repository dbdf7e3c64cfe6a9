/*
 * Defines the button sets, default button and icon for a message box, using the same numbers as
 * the Windows Forms MessageBoxButtons, MessageBoxDefaultButton and MessageBoxIcon enums.
 */
using System.Windows.Forms;
namespace Melralia.Common.Windows.Forms
{
	/// <summary>
	/// MsgBoxButtons
	/// </summary>
	public enum MsgBoxButtons
	{
		OK = 0,
		OKCancel = 1,
		AbortRetryIgnore = 2,
		YesNoCancel = 3,
		YesNo = 4,
		RetryCancel = 5,
	}
	/// <summary>
	/// MsgBoxDefaultButton
	/// </summary>
	public enum MsgBoxDefaultButton
	{
		Button1 = 0,
		/// <summary>
		/// The button values use bits 0 to 2, the icons bits 4 to 6 and these bits 8 and 9, so the
		/// three can share one integer without overlap.
		/// </summary>
		Button2 = 0x100,
		Button3 = 0x200,
	}
	/// <summary>
	/// MsgBoxIcon
	/// </summary>
	public enum MsgBoxIcon
	{
		None = 0,
		Information = 0x40,//64
		Warning = 0x30,//48
		Question = 0x20,//32
		Error = 0x10,//16
	}
}

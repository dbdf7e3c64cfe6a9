using System.Windows.Forms;


namespace Melralia.Fuzzy.Windows.UI.Forms
{
	#region - LoadSpDataType : 상수(Const) -
	/// <summary>
	/// LoadSpDataType
	/// </summary>
	public enum LoadSpDataType 
	{
		///<summary>Unknown</summary>
		Unknown    = -1,
		///<summary>Binding</summary>
		Binding    = 0,
		///<summary>Unbinding</summary>
		Unbinding  = 1
	}
	#endregion
}

using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel.Design;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	#region - CustomToolButtonCategory : 나열형 -
	/// <summary>
	/// ToolButton에서 사용할 분류 목록
	/// </summary>
	public enum CustomToolButtonCategory
	{
		///<summary>연동</summary>
		연동 = 0,
		///<summary>설정</summary>
		설정 = 1,
		///<summary>계산</summary>
		계산 = 2,
		///<summary>등록</summary>
		등록 = 3,
		///<summary>편집</summary>
		편집 = 4,
		///<summary>엑셀</summary>
		엑셀 = 5,
		///<summary>기타</summary>
		기타 = 6,
		///<summary>연관메뉴</summary>
		연관메뉴 = 7,
		///<summary>NONE</summary>
		NONE= 8
	}
	#endregion
	
	#region - CustomToolButtonProperty : 나열형 -
	/// <summary>
	/// ToolButton에서 가지는 속성 열거형
	/// </summary>
	public enum CustomToolButtonProperty
	{
		///<summary>Text</summary>
		Text = 0,
		///<summary>HotKeysText</summary>
		HotKeysText = 1,
		///<summary>Enable</summary>
		Enable      = 2,
		///<summary>Visible</summary>
		Visible     = 3,
		///<summary>작업표시줄</summary>
		작업표시줄  = 4
	}
	#endregion
}

using System;

namespace Melralia.Framework.Windows.Interface.EventArgs
{
	/// <summary>
	/// 메뉴 실행 시 기초정보 항목 종류
	/// </summary>
	public enum MenuExecuteDbTypeEnum
	{
		AcountGisu = 0,
		WorkYear = 1,
		BubInGisu = 2,
		/// <summary>
		/// None is 3, not 0, so default(MenuExecuteDbTypeEnum) is AcountGisu; the field default
		/// sets None explicitly.
		/// </summary>
		None = 3,
	}
}

namespace Melralia.Framework.Windows.UI
{
	/// <summary>
	/// 속성 종류를 나타냅니다.
	/// </summary>
	public enum SpPropertyTypeEnum
	{
		/// <summary>
		/// Values follow declaration order, Text = 0 through Theme = 3.
		/// </summary>
		Text,
		Color,
		Style,
		Theme
	}
}

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
	/// 진행률 대화상자 타입을 지정하는 값
	/// </summary>
	public enum ProgressTypeEnum
	{
		/// <summary>
		/// ProcessHelper passes this value to Progress for its wait dialog.
		/// </summary>
		None = 0,

		Auto = 1,

		/// <summary>
		/// 진행률 대화상자를 TopMost 폼으로 생성합니다.
		/// </summary>
		TopMost = 2,

		/// <summary>
		/// 진행률 대화상자를 TopMost 폼이 아닌 폼으로 생성합니다.
		/// </summary>
		NotTopMost = 3,
	}
}

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 메모 기능을 가지는 컨트롤들의 Interface
	/// </summary>
	public interface IMemoBase
	{
		/// <summary>
		/// 메모 컬럼 여부
		/// </summary>
		bool IsMemoCol
		{
			// Implemented by controls that can act as a memo column, with its text and bound text.
			get; set;
		}

		/// <summary>
		/// 메모 텍스트
		/// </summary>
		string MemoText
		{
			get; set;
		}

		/// <summary>
		/// 메모 바인드 텍스트
		/// </summary>
		string MemoBindText
		{
			get; set;
		}
	}
}

namespace Melralia.Framework.Windows.Interfaces
{
    /// <summary>
    /// 사용자 입력 콤보박스와 텍스트박스
    /// </summary>
    public interface IText
    {				
		/// <summary>
		/// 텍스트 키값
		/// </summary>
		string TextKey
		{
			// Key value for the text of a user input combo box or text box.
			get; set;
		}
    }
}

namespace DIALOG.CloudFaxReceiver.Ch
{
    /// <summary>
    /// Selects whether the code help opens its window or returns search results directly.
    /// </summary>
    public enum CodeHelpMode
    {
        /// <summary>
        /// 팩스보내기/문자보내기 도움창 화면
        /// </summary>
        ShowWindow,
    /// <summary>
    /// 도움창 조건 검색해서 돌려줌
    /// </summary>
        Search
    }
}

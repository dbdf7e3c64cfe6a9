namespace DIALOG.CloudFaxReceiver.BatchFax
{

    /// <summary>
    /// 조회 조건
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// 팩스만 조회
        /// </summary>
        OnlyFax = 1,
        /// <summary>
        /// 팩스&문자로 조회
        /// </summary>
        FaxAndSMS = 2
    }
}

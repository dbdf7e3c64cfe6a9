namespace DIALOG.CloudFaxReceiver
{

    /// <summary>
    /// 회사 구분
    /// </summary>
    public enum CompanyType
    {
        /// <summary>
        /// 일반 회사
        /// </summary>
        General = 1,
        /// <summary>
        /// 세무 회사
        /// </summary>
        TaxOffice = 2
    }
}

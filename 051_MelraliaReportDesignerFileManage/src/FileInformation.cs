namespace Melralia.ReportDesigner.FileManager
{
    /// <summary>
    /// DRF 파일 Creator/Modifier 정보
    /// </summary>
    public class FileInformation
    {
        /// <summary>
        /// 파일 Title
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 파일 Creator
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 파일 LastModifiedBy
        /// </summary>
        public string LastModifiedBy { get; set; }
        /// <summary>
        /// 파일 CreatedDate
        /// </summary>
        public string CreatedDate { get; set; }
        /// <summary>
        /// 파일 ModifiedDate
        /// </summary>
        public string ModifiedDate { get; set; }
        /// <summary>
        /// 파일 FileAlias
        /// </summary>
        public string FileAlias { get; set; }
    }

}

namespace Melralia.BravoVex.Scraping.Attribute
{
    /// <summary>
    /// 서비스 인터페이스의 메소드 표시. 첫째 값: 스크래핑 서비스(IService) 공통 메소드 여부, 둘째 값: 외부 호출 허용 여부.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class SvcMethodAttribute : System.Attribute
    {
        public SvcMethodAttribute(bool isCommon)
            : this(isCommon, false) {}
        public SvcMethodAttribute(bool isCommon, bool isPublic)
        {
            IsCommon = isCommon;
            IsPublic = isPublic;
        }

        public bool IsCommon { get; private set; }
        public bool IsPublic { get; private set; }
    }
}

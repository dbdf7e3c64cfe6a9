namespace Melralia.BravoVex.Windows.Resources
{
    /// <summary>
    /// 테마 설정: 스타일, 테마 폴더, 언어.
    /// </summary>
    public interface IThemeInfo
    {
        string Style { get; set; }
        string Language { get; set; }
        string Directory { get; set; }
    }

    /// <summary>
    /// 테마가 바뀌면 다시 읽는 리소스 관리자.
    /// </summary>
    public interface IBaseResourceManager
    {
        IThemeInfo ThemeInfo { get; }
        void Update();
    }

    /// <summary>
    /// 제품 전체의 테마 변경을 받는 관리자.
    /// </summary>
    public interface IProductThemeManager
    {
        void Update();
    }
}

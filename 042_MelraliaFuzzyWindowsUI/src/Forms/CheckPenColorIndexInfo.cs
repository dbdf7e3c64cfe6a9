namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// 그리드 체크 펜의 색 번호(펜 정보의 UserData). 0은 펜 취소.
    /// </summary>
    public enum CheckPenColorIndexInfo
    {
        None = 0,
        Yellow = 1,
        Green = 2,
        Orange = 3,
    }
}

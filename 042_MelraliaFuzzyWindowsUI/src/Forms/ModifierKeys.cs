namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// 기능모음 버튼을 누를 때 함께 누른 조합 키.
    /// </summary>
    [System.Flags]
    public enum ModifierKeys
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8,
    }
}

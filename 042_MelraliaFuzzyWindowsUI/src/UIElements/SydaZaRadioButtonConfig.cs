namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 라디오 단추(와 체크 상자)의 높이, 그리고 부모 판단에 쓰는 디자이너 이름.
    /// </summary>
    internal class SydaZaRadioButtonConfig
    {
        internal static int _height = 21;
        internal static int _Smallheight = 17;

        internal static readonly string _SydaZaCompositeControl = "SydaZaCompositeControl";
        internal static readonly string _SydaZaContainer = "SydaZaContainer";
    }
}

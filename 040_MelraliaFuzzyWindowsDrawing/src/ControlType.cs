using System;

namespace Melralia.Fuzzy.Windows.Drawing
{
    /// <summary>
    /// MelraliaDesigns가 색을 고를 때 쓰는 컨트롤 종류.
    /// </summary>
    public enum ControlType
    {
        Label,
        SydaZaComboBox,
        MultiLineText,
        DzMaskedEdit,
        DzEditedText,
        FixedSingleLineEditor,
        TreeView,
    }
}

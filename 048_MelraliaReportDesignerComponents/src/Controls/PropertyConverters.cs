using System.ComponentModel;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>하위 속성을 펼쳐 보이는 라벨 속성 변환기들</summary>
    public class GradientConverter : ExpandableObjectConverter { }

    public class IndentConverter : ExpandableObjectConverter { }

    public class IndexLineConverter : ExpandableObjectConverter { }

    public class ImageTransParentConverter : ExpandableObjectConverter { }

    public class SBorderThicknessConverter : ExpandableObjectConverter { }

    public class SInterMarginConverter : ExpandableObjectConverter { }
}

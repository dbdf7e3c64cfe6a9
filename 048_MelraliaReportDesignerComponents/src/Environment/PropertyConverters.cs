using System;
using System.ComponentModel;
using System.Globalization;

namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// bool 값을 속성창에 두 개의 글자로 보여 주는 변환기의 바탕
    /// </summary>
    public abstract class BoolTextConverter : BooleanConverter
    {
        private readonly string _trueText;
        private readonly string _falseText;

        protected BoolTextConverter(string trueText, string falseText)
        {
            _trueText = trueText;
            _falseText = falseText;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
                return (bool)value ? _trueText : _falseText;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == _trueText) return true;
            if (s == _falseText) return false;
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>예 / 아니오</summary>
    public class YesNoConverter : BoolTextConverter
    {
        public YesNoConverter() : base("예", "아니오") { }
    }

    /// <summary>용지 방향: 세로(true) / 가로</summary>
    public class HorVerConverter : BoolTextConverter
    {
        public HorVerConverter() : base("세로", "가로") { }
    }

    /// <summary>제본 여백 위치: 오른쪽 / 왼쪽</summary>
    public class LeftRightConverter : BoolTextConverter
    {
        public LeftRightConverter() : base("오른쪽", "왼쪽") { }
    }

    /// <summary>출력 순서: 가로 우선 / 세로 우선</summary>
    public class PrintOrderConverter : BoolTextConverter
    {
        public PrintOrderConverter() : base("가로 우선", "세로 우선") { }
    }

    /// <summary>점선 모양 속성을 펼쳐 보인다</summary>
    public class MydashStyleConverter : ExpandableObjectConverter { }

    /// <summary>
    /// 속성창에 넘겨지는 선택 객체의 포장. 변환기와 편집기는 SelectedObject로 실제 객체를 얻는다.
    /// </summary>
    public class ObjectWrapper
    {
        public ObjectWrapper() { }

        public ObjectWrapper(object selectedObject)
        {
            SelectedObject = selectedObject;
        }

        [Browsable(false)]
        public object SelectedObject { get; set; }
    }
}

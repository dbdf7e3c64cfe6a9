using System;
using System.Drawing;

namespace Melralia.ReportDesigner.Components.Drawing
{
    /// <summary>
    /// 보고서 구성요소의 실수 크기 (직렬화, 복제 가능)
    /// </summary>
    [Serializable]
    public class DzSize : ICloneable
    {
        public float Width { get; set; }
        public float Height { get; set; }

        public DzSize() { }

        public DzSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public DzSize(SizeF s) : this(s.Width, s.Height) { }

        public object Clone()
        {
            return new DzSize(Width, Height);
        }

        public static implicit operator SizeF(DzSize s)
        {
            return s == null ? SizeF.Empty : new SizeF(s.Width, s.Height);
        }

        public static implicit operator DzSize(SizeF s)
        {
            return new DzSize(s.Width, s.Height);
        }

        public static implicit operator DzSize(Size s)
        {
            return new DzSize(s.Width, s.Height);
        }

        public override string ToString()
        {
            return "{Width=" + Width + ",Height=" + Height + "}";
        }
    }
}

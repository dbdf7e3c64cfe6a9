using System;
using System.Drawing;

namespace Melralia.ReportDesigner.Components.Drawing
{
    /// <summary>
    /// 보고서 구성요소의 실수 좌표 (직렬화, 복제 가능)
    /// </summary>
    [Serializable]
    public class DzPoint : ICloneable
    {
        public float X { get; set; }
        public float Y { get; set; }

        public DzPoint() { }

        public DzPoint(float x, float y)
        {
            X = x;
            Y = y;
        }

        public DzPoint(PointF p) : this(p.X, p.Y) { }

        public object Clone()
        {
            return new DzPoint(X, Y);
        }

        public static implicit operator PointF(DzPoint p)
        {
            return p == null ? PointF.Empty : new PointF(p.X, p.Y);
        }

        public static implicit operator DzPoint(PointF p)
        {
            return new DzPoint(p.X, p.Y);
        }

        public static explicit operator Point(DzPoint p)
        {
            return new Point((int)p.X, (int)p.Y);
        }

        public static implicit operator DzPoint(Point p)
        {
            return new DzPoint(p.X, p.Y);
        }

        public override string ToString()
        {
            return "{X=" + X + ",Y=" + Y + "}";
        }
    }
}

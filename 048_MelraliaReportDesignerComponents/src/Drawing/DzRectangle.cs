using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Melralia.ReportDesigner.Components.Drawing
{
    /// <summary>
    /// 보고서 구성요소의 실수 사각형 (직렬화, 복제 가능)
    /// </summary>
    [Serializable]
    public class DzRectangle : ICloneable, IDisposable
    {
        private readonly DzPoint _location = new DzPoint();
        private readonly DzSize _size = new DzSize();

        public float X { get { return _location.X; } set { _location.X = value; } }
        public float Y { get { return _location.Y; } set { _location.Y = value; } }
        public float Width { get { return _size.Width; } set { _size.Width = value; } }
        public float Height { get { return _size.Height; } set { _size.Height = value; } }

        public DzRectangle() { }

        public DzRectangle(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public DzRectangle(DzPoint location, DzSize size) : this(location.X, location.Y, size.Width, size.Height) { }

        public DzRectangle(RectangleF r) : this(r.X, r.Y, r.Width, r.Height) { }

        [XmlIgnore]
        public float Left { get { return X; } }
        [XmlIgnore]
        public float Top { get { return Y; } }
        [XmlIgnore]
        public float Right { get { return X + Width; } }
        [XmlIgnore]
        public float Bottom { get { return Y + Height; } }

        /// <summary>The rectangle's own corner: changing its X or Y moves the rectangle.</summary>
        [XmlIgnore]
        public DzPoint Location
        {
            get { return _location; }
            set { X = value.X; Y = value.Y; }
        }

        /// <summary>The rectangle's own size: changing its Width or Height resizes the rectangle.</summary>
        [XmlIgnore]
        public DzSize Size
        {
            get { return _size; }
            set { Width = value.Width; Height = value.Height; }
        }

        public bool Contains(float x, float y)
        {
            return X <= x && x < X + Width && Y <= y && y < Y + Height;
        }

        public bool Contains(PointF p)
        {
            return Contains(p.X, p.Y);
        }

        public bool Contains(RectangleF r)
        {
            return X <= r.X && r.Right <= Right && Y <= r.Y && r.Bottom <= Bottom;
        }

        public bool IntersectsWith(RectangleF r)
        {
            return r.X < Right && X < r.Right && r.Y < Bottom && Y < r.Bottom;
        }

        public void Offset(float x, float y)
        {
            X += x;
            Y += y;
        }

        public void Inflate(float x, float y)
        {
            X -= x;
            Y -= y;
            Width += 2 * x;
            Height += 2 * y;
        }

        /// <summary>Holds no resources; callers release rectangles they no longer use.</summary>
        public void Dispose() { }

        public object Clone()
        {
            return new DzRectangle(X, Y, Width, Height);
        }

        public static implicit operator RectangleF(DzRectangle r)
        {
            return r == null ? RectangleF.Empty : new RectangleF(r.X, r.Y, r.Width, r.Height);
        }

        public static implicit operator DzRectangle(RectangleF r)
        {
            return new DzRectangle(r.X, r.Y, r.Width, r.Height);
        }

        public static implicit operator DzRectangle(Rectangle r)
        {
            return new DzRectangle(r.X, r.Y, r.Width, r.Height);
        }

        public static explicit operator Rectangle(DzRectangle r)
        {
            return new Rectangle((int)r.X, (int)r.Y, (int)r.Width, (int)r.Height);
        }

        public override string ToString()
        {
            return "{X=" + X + ",Y=" + Y + ",Width=" + Width + ",Height=" + Height + "}";
        }
    }
}

/*
 * Carries the inputs needed to draw one menu node: the graphics surface, target rectangle, brush,
 * font, an image array, the label text, and flags telling whether the node has children and is
 * collapsed. It does no drawing itself. Callers either pass everything through the full
 * constructor or fill the read/write properties one by one, and a drawing routine then reads them
 * back.
 */
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    internal class MenuNodeDrawInfo
    {
        /// <summary>
        /// Reference fields start null and the rectangle starts as Rectangle.Empty, so an instance
        /// made with the parameterless constructor holds nothing drawable until its properties are
        /// set.
        /// </summary>
        private Graphics _graphics = null;

        private Rectangle _rectangle = Rectangle.Empty;

        private Brush _brush = null;

        private Font _font = null;

        private Image[] _imgae = null;

        private string _text = string.Empty;

        private bool _hasChildNode = false;

        private bool _IsCollapse = false;

        #region Constructor
        public MenuNodeDrawInfo()
        {
        }

        /// <summary>
        /// Stores each argument as given, without null checks. The image array is kept by
        /// reference, so later changes the caller makes to its elements show through NodeImage.
        /// </summary>
        public MenuNodeDrawInfo(Graphics g, Rectangle r, Brush b, Font f, Image[] img, string text, bool hasChildNode, bool isCollapse)
            : this()
        {
            this._graphics = g;
            this._rectangle = r;
            this._brush = b;
            this._font = f;
            this._imgae = img;
            this._text = text;
            this._hasChildNode = hasChildNode;
            this._IsCollapse = isCollapse;
        }
        #endregion

        #region Properties
        public Graphics NodeGraphics
        {
            set { _graphics = value; }
            get { return _graphics; }
        }

        public Rectangle NodeRectangle
        {
            set { _rectangle = value; }
            get { return _rectangle; }
        }

        public Brush NodeBrush
        {
            set { _brush = value; }
            get { return _brush; }
        }

        public Font NodeFont
        {
            set { _font = value; }
            get { return _font; }
        }

        public Image[] NodeImage
        {
            set { _imgae = value; }
            get { return _imgae; }
        }

        public string NodeText
        {
            set { _text = value; }
            get { return _text; }
        }

        public bool HasChildNode
        {
            set { _hasChildNode = value; }
            get { return _hasChildNode; }
        }

        public bool IsCollapse
        {
            set { _IsCollapse = value; }
            get { return _IsCollapse; }
        }
        #endregion

    }
}

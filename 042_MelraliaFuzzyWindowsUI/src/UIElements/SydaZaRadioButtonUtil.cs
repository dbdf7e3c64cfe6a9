using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SydaZaRadioButton의 그림, 크기, 글자 정렬 계산(그림은 체크 상자와 같은 스킨 그림을 쓴다).
    /// </summary>
    internal class SydaZaRadioButtonUtil
    {
        SydaZaRadioButtonRenderer _radioButtonRenderer;

        SydaZaRadioButton _owner = null;

        /// <summary>
        /// SydaZaCheckBoxUtil
        /// </summary>
        public SydaZaRadioButtonUtil(SydaZaRadioButton owner)
        {
            this._owner = owner;

            this._radioButtonRenderer = new SydaZaRadioButtonRenderer(owner);
        }

        #region Methods
        internal Image UpdateImage()
        {
            Image img = null;

            // Unchecked images are indexed by CheckBoxState minus one, so the state values are
            // expected to start at 1 and match the order of the image table.
            if (_owner.Enabled)
                img = _owner.Checked ?
                    SydaZaCheckBoxConfig._checkImags[SydaZaCheckBoxConfig._checkedImgKey] : SydaZaCheckBoxConfig._checkImags[((int)_owner.RadioState) - 1];
            else
                img = _owner.Checked ?
                SydaZaCheckBoxConfig._checkImags[SydaZaCheckBoxConfig._disableCheckedImgKey] : SydaZaCheckBoxConfig._checkImags[((int)_owner.RadioState) - 1];
            
            return img;
        }

        /// <summary>
        /// Returns the three slices (left, center, right) of the button-style image; slot 4 of the
        /// table holds the checked set, used only while the box is checked and not disabled.
        /// </summary>
        internal void UpdateImageIPlus(out Image leftImg, out Image centerImg, out Image rightImg)
        {
            int iLeft = 0;
            int iCenter = 1;
            int iRight = 2;
            int iCheck = 4;

            Image[] iAll = null;
            iAll = SydaZaCheckBoxConfig._buttonImgsIplus[((int)_owner.RadioState) - 1];
            if (_owner.Checked == true && _owner.RadioState != SydaZaRadioButton.State.Disable)
                iAll = SydaZaCheckBoxConfig._buttonImgsIplus[iCheck];

            leftImg = iAll[iLeft];
            centerImg = iAll[iCenter];
            rightImg = iAll[iRight];
        }

        internal bool IsNormalAppearance()
        {
            bool retVal = false;

            if (_owner.Appearance == Appearance.Normal)
                retVal = true;
            else
                retVal = false;

            return retVal;
        }

        /// <summary>
        /// Compares the parent's type name (not its type), so a renamed or derived parent class
        /// will not match; throws if the owner has no parent.
        /// </summary>
        internal bool CheckParent()
        {
            string parentName = GetParentName();

            if (parentName == SydaZaRadioButtonConfig._SydaZaCompositeControl ||
                parentName == SydaZaRadioButtonConfig._SydaZaContainer)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Walks up the parent chain and takes the first non-transparent BackColor; if every parent
        /// is transparent or there is none, the owner's own BackColor is returned.
        /// </summary>
        internal Color GetParentBackColor()
        {
            Color clr = _owner.BackColor;

            /* 컨트롤의 백단부터 Parent까지 반복하면서 부모들의 백의 색을 알아낸다. */
            Control parent = _owner.Parent;

            while (parent != null)
            {
                if (parent.BackColor == Color.Transparent)
                {
                    parent = parent.Parent;
                    continue;
                }

                clr = parent.BackColor;
                break;
            }

            return clr;
        }

        /// <summary>
        /// Horizontal reads the column of TextAlign (left, center, right) and Vertical reads its
        /// row (top, middle, bottom); any other combination falls back to Center.
        /// </summary>
        internal StringAlignment GetTextAlign(SydaZaRadioButton.TextPoint txtPt)
        {/* Text의 정렬방식을 알아내는 부분. */
            if (txtPt == SydaZaRadioButton.TextPoint.Horizontal)
            {
                switch (_owner.TextAlign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        return StringAlignment.Center;
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        return StringAlignment.Near;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        return StringAlignment.Far;
                }
            }
            else if (txtPt == SydaZaRadioButton.TextPoint.Vertical)
            {
                switch (_owner.TextAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        return StringAlignment.Near;
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleRight:
                        return StringAlignment.Center;
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:
                        return StringAlignment.Far;
                }
            }

            return StringAlignment.Center;
        }

        internal Size GetDefalutSize()
        {
            return new System.Drawing.Size(_owner.Width, SydaZaRadioButtonConfig._height);
        }

        internal Size GetSmallSize()
        {
			return new System.Drawing.Size(_owner.Width, SydaZaRadioButtonConfig._Smallheight);
        }

        private string GetParentName()
        {
            return _owner.Parent.GetType().Name;
        }

        /// <summary>
        /// CheckBox의 사각형을 계산
        /// </summary>
        internal Rectangle CalculateRectangle()
        {
            Rectangle cRect = _owner.ClientRectangle;
            // 13 pixels is the fixed side of the check box glyph.
            int boxSize = 13;

            // Only the three Middle alignments move the box; for any other CheckAlign the whole
            // client rectangle is returned unchanged.
            if (_owner.CheckAlign == ContentAlignment.MiddleLeft)
            {
                // Vertically centred: with a height of 21 the box spans y 3 to 17.
                cRect = Rectangle.FromLTRB(0, (cRect.Height - boxSize - 1) / 2,
                    boxSize, (cRect.Height + boxSize) / 2);
            }
            else if (_owner.CheckAlign == ContentAlignment.MiddleCenter)
            {
                // Horizontally centred on the right edge: with Right 100 the box spans x 43 to 56.
                cRect = Rectangle.FromLTRB(
                    (cRect.Right + boxSize - 1) / 2 - boxSize,
                    (cRect.Height - boxSize) / 2,
                    (cRect.Right + boxSize - 1) / 2,
                    (cRect.Height + boxSize) / 2);
            }
            else if (_owner.CheckAlign == ContentAlignment.MiddleRight)
            {
                cRect = Rectangle.FromLTRB(
                    cRect.Right - boxSize - 1,
                    (cRect.Height - boxSize) / 2,
                    cRect.Right, (cRect.Height + boxSize) / 2);
            }

            return cRect;
        }

        /// <summary>
        /// 체크박스를 그림
        /// </summary>
        internal void DrawRadioButton(Graphics g, Rectangle r)
        {
            _radioButtonRenderer.DrawRadioButton(g, r);
        }

        /// <summary>
        /// 단추 모양(보통/작은 크기)은 IPLUS 단추 그림을 쓴다.
        /// </summary>
        internal void UpdateImage(out Image leftImg, out Image centerImg, out Image rightImg)
        {
            UpdateImageIPlus(out leftImg, out centerImg, out rightImg);
        }

        internal void UpdateImageSmall(out Image leftImg, out Image centerImg, out Image rightImg)
        {
            UpdateImageIPlus(out leftImg, out centerImg, out rightImg);
        }

        /// <summary>
        /// 글자 색: 사용 안 함이면 회색, 눌렸거나 선택되면 흰색, 그 밖은 컨트롤의 글자 색.
        /// </summary>
        internal Color GetFontColor()
        {
            if (!_owner.Enabled) return Color.FromArgb(144, 144, 144);
            if (_owner.RadioState == SydaZaRadioButton.State.MouseDown || _owner.Checked) return Color.White;
            return _owner.ForeColor;
        }

        internal void Dispose()
        {
            _radioButtonRenderer.Dispose();
        }
        #endregion
    }
}

using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// A class that represents the border on a specific <see cref="SpCell"/>
    /// </summary>
    public sealed class SpCellBorder
    {
        private const char separator = ';';
        private SpCellBorderStyleEnum _style;
        private int _weight;
        private Color _color;


        /// <summary>
        /// Creates a new instance of <see cref="SpCellBorder"/>, with the <see cref="Style"/> set
        /// to NotSet.
        /// </summary>
        public SpCellBorder()
            : this(SpCellBorderStyleEnum.NotSet, Black, 1)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="SpCellBorder"/>.
        /// </summary>
        /// <param name="style">A <see cref="SpCellBorderStyleEnum"/> for the <see cref="SpCellBorder"/>.</param>
        public SpCellBorder(SpCellBorderStyleEnum style)
            : this(style, Black, 1)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="SpCellBorder"/>.
        /// </summary>
        /// <param name="style">A <see cref="SpCellBorderStyleEnum"/> for the <see cref="SpCellBorder"/>.</param>
        /// <param name="color">A <see cref="Color"/> value for the <see cref="SpCellBorder"/>.</param>
        public SpCellBorder(SpCellBorderStyleEnum style, Color color)
            : this(style, color, 1)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="SpCellBorder"/>.
        /// </summary>
        /// <param name="style">A <see cref="SpCellBorderStyleEnum"/> for the <see cref="SpCellBorder"/>.</param>
        /// <param name="color">A <see cref="Color"/> value for the <see cref="SpCellBorder"/>.</param>
        /// <param name="weight">A <see cref="System.Int32"/> value indicating the line thickness of the
        /// <see cref="SpCellBorder"/>.</param>
        public SpCellBorder(SpCellBorderStyleEnum style, Color color, int weight)
        {
            this._style = style;
            this._color = color;
            this._weight = weight;
        }

        ///<summary>
        ///Gets whether this <see cref="SpCellBorder"/> is an empty border.
        ///</summary>
        public bool IsEmpty
        {
            get
            {
                // Compares by value with the shared Empty instance, so any border that is NotSet,
                // black and weight 1 counts as empty.
                return this == Empty;
            }
        }

        /// <summary>
        /// Gets/Sets the <see cref="SpCellBorderStyleEnum"/> for this <see cref="SpCellBorder"/>.
        /// </summary>
        public SpCellBorderStyleEnum Style
        {
            get { return _style; }
            set { _style = value; }
        }

        /// <summary>
        /// Gets/Sets the line thickness for this <see cref="SpCellBorder"/>.
        /// </summary>
        public int Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// Gets/Sets the <see cref="Color"/> for this <see cref="SpCellBorder"/>.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Clone a border with color of black
        /// </summary>
        /// <returns>A Equal border with Black as its border color</returns>
        public SpCellBorder MakeBlackAndWhite()
        {
            return new SpCellBorder(this.Style, System.Drawing.Color.Black, this.Weight);
        }

        ///<summary>
        ///Compares two <see cref="SpCellBorder"/> instances.  Overrides <see cref="SpCellBorder.Equals(Object)"/>
        ///</summary>
        public override bool Equals(object o)
        {
            bool retval = false;

            // This uses the overloaded ==, which checks ReferenceEquals first. So passing this
            // returns true without recursing.
            if (this == o)
                return true;

            if (o is SpCellBorder)
            {
                SpCellBorder that = (SpCellBorder)o;
                retval = (that.Color == Color && that.Style == Style && that.Weight == Weight);
            }

            return retval;
        }

        ///<summary>
        ///Overridden.  Compares two SpreadCellBorder instances
        ///</summary>
        public static bool operator ==(SpCellBorder lhs, SpCellBorder rhs)
        {
            if (object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            if (null == (object)lhs || null == (object)rhs)
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        ///<summary>
        ///Overridden.  Compares two SpreadCellBorder instances
        ///</summary>
        public static bool operator !=(SpCellBorder lhs, SpCellBorder rhs)
        {
            if (object.ReferenceEquals(lhs, rhs))
            {
                return false;
            }

            if (null == (object)lhs || null == (object)rhs)
            {
                return true;
            }

            return !(lhs.Equals(rhs));
        }

        ///<summary>
        ///Statically compares two <see cref="SpCellBorder"/> instances.
        ///</summary>
        public static bool Compare(SpCellBorder lhs, SpCellBorder rhs)
        {
            if (object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            if (null == (object)lhs || null == (object)rhs)
            {
                return false;
            }
            return lhs.Equals(rhs);

        }

        ///<summary>
        ///Overrides <see>SpCellBorder.GetHashCode</see>.  Get a hashcode.
        ///</summary>
        public override int GetHashCode()
        {
            // Packs the style into bits 28 and up, the weight into bits 24 and up, and the low 20
            // bits of the ARGB colour. Weights above 15 or large style values overlap the other
            // fields, which still gives a valid hash.
            return ((int)this.Style << 28 | this.Weight << 24 | this.Color.ToArgb() & 0xFFFFF);
        }

        static readonly Color Black = System.Drawing.Color.Black;
        private static readonly char[] separators = new char[] { separator };

        ///<summary>
        /// Represents an empty border.
        ///</summary>
        public static readonly SpCellBorder Empty = new SpCellBorder();
    }
}

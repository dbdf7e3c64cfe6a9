/*
 * Holds a cell border's style, colour and weight as a mutable value with value equality. Equals,
 * ==, != and Compare all treat two borders as equal when those three properties match, and IsEmpty
 * compares against the shared Empty instance. The shorter constructors chain to the full one,
 * filling in black and a weight of 1.
 */
using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public sealed class CellBorder
	{
		#region Constructors

		public CellBorder()
			: this(CellBorderStyleEnum.NotSet, Color.Black, 1)
		{ }

		public CellBorder(CellBorderStyleEnum style)
			: this(style, Color.Black, 1)
		{ }

		public CellBorder(CellBorderStyleEnum style, Color color)
			: this(style, color, 1)
		{ }
		public CellBorder(CellBorderStyleEnum style, Color color, int weight)
		{
			this._style = style;
			this._color = color;
			this._weight = weight;
		}

		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// Because == compares values, any border whose style is NotSet, colour Black and weight 1
		/// reports empty, not just the Empty instance itself.
		/// </summary>
		public bool IsEmpty
		{
			get { return this == Empty; }
		}

		public CellBorderStyleEnum Style
		{
			get { return this._style; }
			set { this._style = value; }
		}

		public int Weight
		{
			get { return this._weight; }
			set { this._weight = value; }
		}

		public Color Color
		{
			get { return this._color; }
			set { this._color = value; }
		}

		/// <summary>
		/// Returns a new border that keeps style and weight but is black; this instance is left
		/// unchanged.
		/// </summary>
		public CellBorder MakeBlackAndWhite()
		{
			return new CellBorder(this.Style, Color.Black, this.Weight);
		}

		#endregion Public Properties

		#region Comparison Operator

		/// <summary>
		/// The same reference gives true at once; null or any object that is not a CellBorder gives
		/// false.
		/// </summary>
		public override bool Equals(object o)
		{
			bool result = false;
			if ((object)this == o)
			{
				return true;
			}
			else if (o is CellBorder)
			{
				CellBorder other = (CellBorder)o;
				result = other.Color == this.Color
					&& other.Style == this.Style
					&& other.Weight == this.Weight;
			}

			return result;
		}

		public static bool operator ==(CellBorder lhs, CellBorder rhs)
		{
			if (ReferenceEquals(lhs, rhs))
			{
				return true;
			}

			if ((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator !=(CellBorder lhs, CellBorder rhs)
		{
			if (ReferenceEquals(lhs, rhs))
			{
				return false;
			}

			if ((object)lhs == null || (object)rhs == null)
			{
				return true;
			}

			return !lhs.Equals(rhs);
		}

		public static bool Compare(CellBorder lhs, CellBorder rhs)
		{
			if (ReferenceEquals(lhs, rhs))
			{
				return true;
			}

			if ((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Style lands in the top four bits (shift 28), Weight is shifted up 24 bits, and the low
		/// 20 bits of the ARGB value fill the bottom; for weight 1 and black this gives 0x01000000
		/// combined with the shifted style.
		/// </summary>
		public override int GetHashCode()
		{
			// It doesn't matter how we calculate the hash code, it just needs to be reasonably unique.
			return (int)this.Style << (sizeof(int) * 8 - 4)
				| this.Weight << (sizeof(int) * 6)
				| this.Color.ToArgb() & 0x000FFFFF;			// Fuse the lowest 20 bits of the Color RGB value.
		}

		#endregion Comparison Operator

		#region Internal Members

		private CellBorderStyleEnum _style;
		private int _weight;
		private Color _color;

		private static readonly Color Black = Color.Black;
		private static readonly char[] separators = new char[] { ';' };
		public static readonly CellBorder Empty = new CellBorder();

		private const char separator = ';';

		#endregion Internal Members
	}
}

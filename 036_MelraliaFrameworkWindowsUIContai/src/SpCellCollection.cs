using System.Collections.Generic;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// SpRow Å¬·¡½ºÀÇ SpCell ÄÃ·º¼Ç Ŭ·¡½º
	/// </summary>
	public class SpCellCollection : List<SpCell>
	{
		/// <summary>
		/// ±âº» »ý¼ºÀÚÀÔ´Ï´Ù.
		/// </summary>
		public SpCellCollection()
		{
		}

		/// <summary>
		/// ÄÃ·ºÆ®³» ¿ä¼Ò¸¦ Ã£½À´Ï´Ù.
		/// </summary>
		/// <param name="cellId">¼¿ ID</param>
		public SpCell this[string cellId]
		{
			get
			{
				SpCell cell = null;

				for (int i = 0; i < this.Count; ++i)
				{
					// Ordinal, case-sensitive match, so "A1" and "a1" are different cells. The
					// first match wins when identifiers repeat.
					if (string.Compare(this[i].CellID, cellId, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
					{
						cell = this[i];
						break;
					}
				}
				// Returns null when no cell has the identifier, including on an empty list.
				return cell;
			}
		}

		/// <summary>
		/// ÄÃ·ºÆ®³» ¿ä¼Ò¸¦ Ã£Å°À§ÇÑ ÀÎµ¦½ºÀÔ´Ï´Ù.
		/// </summary>
		/// <param name="row">¼¿ÀÇ ÁÙ ¹øÈ£</param>
		/// <param name="col">¼¿ÀÌ Ç¥½ÃµÇ´Â ÄÃ·³ ¹øÈ£</param>
		public SpCell this[int row, int col]
		{
			get
			{
				SpCell cell = null;

				// Linear scan; the first cell at the given row and column is returned.
				foreach (SpCell sc in this)
				{
					cell = sc;
					if (cell.Row == row && cell.Col == col)
					{
						return cell;
					}
				}
				return null;
			}
			set
			{
				SpCell cell;
				int index = -1;

				for (int i = 0; i < this.Count; i++)
				{
					cell = this[i];
					if (cell.Row == row && cell.Col == col)
					{
						index = i;
						break;
					}
				}

				// When no cell sits at that position, the assignment is silently ignored and
				// nothing is added.
				if (index > -1)
				{
					this[index] = value;
				}
			}
		}
	}
}

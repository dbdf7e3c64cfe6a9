/*
 * Extends a list of Cell objects with lookups by cell identifier and by row and column, each a
 * linear scan that stops at the first match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class CellCollection : List<Cell>
	{
		public CellCollection() : base()
		{
		}
		public Cell this[string cellId]
		{
			get
			{
				Cell cell = null;
				for(int i = 0; i < this.Count; i++)
				{
					// Case-sensitive, culture-invariant comparison; with duplicate IDs the first
					// one wins, and no match returns null.
					if(String.Compare(base[i].CellID, cellId, false, CultureInfo.InvariantCulture) == 0)
					{
						cell = base[i];
						break;
					}
				}

				return cell;
			}
		}
		public Cell this[int row, int col]
		{
			get
			{
				Cell cell;
				for(int i = 0; i < this.Count; i++)
				{
					cell = base[i];
					if(cell.Row == row && cell.Col == col)
					{
						return cell;		
					}
				}
				return null;
			}
			set
			{
				Cell cell;
				int index = -1;
				for(int i = 0; i < this.Count; i++)
				{
					cell = base[i];
					if(cell.Row == row && cell.Col == col)
					{
						index = i;
						break;
					}
				}
				// Assigning to a position that has no cell does nothing, because the value is
				// never appended.
				if(index > -1)
				{
					base[index] = value;
				}
			}
		}
	}
}

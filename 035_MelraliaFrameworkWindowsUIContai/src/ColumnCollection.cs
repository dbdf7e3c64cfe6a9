/*
 * A list of grid columns that adds a lookup by each column's own Index value rather than by list
 * position.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    using Melralia.Interface.Business;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System;
    using System.Drawing.Design;

    public class ColumnCollection : List<Column>
    {
        public ColumnCollection()
        {
            
        }

        /// <summary>
        /// Scans linearly and stops at the first column whose Index equals idx. Returns false for
        /// an empty list or when nothing matches.
        /// </summary>
        public bool ContainsCol(int idx)
        {
            bool found = false;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Index == idx)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

    }

}

/*
 * Holds a column's index, fixed at construction, and a changeable width that starts at zero until
 * set.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class SpColumn
    {
        int width;
        /// <summary>
        /// The -1 default is always replaced by the only constructor.
        /// </summary>
        int index = -1;

        public SpColumn(int index)
        {
            this.index = index;
        }

        public int Index
        {
            get { return index;  }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
    }
}

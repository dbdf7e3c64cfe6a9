/*
 * Carries the kind of a data-source change together with the row and column it applies to, as
 * event arguments derived from SpMelraliaEventArgs. The change kind is fixed at construction,
 * while Row, Col and the wrapped source event object can be reset only from within the same
 * assembly.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System.Windows.Forms;

    public class SpDataSourceChangeEventArgs : SpMelraliaEventArgs
    {
        private int row;
        private int col;

        public SpDataSourceChangeEventArgs(SpDataSourceChangeType dataChangeType, int row, int col)
        {
            this.dataChangeType = dataChangeType;

            this.row = row;
            this.col = col;
        }

        /// <summary>
        /// Defaults to None, but the constructor always overwrites it with the passed value.
        /// </summary>
        private SpDataSourceChangeType dataChangeType = SpDataSourceChangeType.None;

        public SpDataSourceChangeType DataChangeType
        {
            get
            {
                return this.dataChangeType;
            }
        }

        public int Row
        {
            get { return this.row; }
            internal set { this.row = value; }
        }

        public int Col
        {
            get { return this.col; }
            internal set { this.col = value; }
        }

        private object orginEventArgs = null;

        public object OrginEventArgs
        {
            get { return orginEventArgs; }
            internal set { orginEventArgs = value; }
        }
    }
}

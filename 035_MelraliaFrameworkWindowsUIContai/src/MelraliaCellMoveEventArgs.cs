namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Event addtional arguments when OneGrid MelraliaCellUpDown/MelraliaCellTop/MelraliaCellBottom events call.
    /// </summary>
    public class MelraliaCellMoveEventArgs : MelraliaCancelEventArgs
    {

        /// <summary>
        /// Direction when current cell moves
        /// </summary>
        private DirectionType _direction;
        /// <summary>
        /// Old cell range
        /// </summary>
        private CellRange _oldRange;
        /// <summary>
        /// New cell range
        /// </summary>
        private CellRange _newRange;

        /// <summary>
        /// Old cell id
        /// </summary>
        private string _oldCellId;
        /// <summary>
        /// New cell id
        /// </summary>
        private string _newCellId;

        /// <summary>
        /// Initialize MelraliaCelllMoveEventArgs
        /// </summary>
        /// <param name="direction">Direction type for selection</param>
        /// <param name="oldRg">old cell range</param>
        /// <param name="newRg">new cell range</param>
        /// <param name="oldCellId">old cell id</param>
        /// <param name="newCellId">new cell id</param>
        public MelraliaCellMoveEventArgs(DirectionType direction, CellRange oldRg, CellRange newRg, string oldCellId, string newCellId)
        {
            // Every value is stored exactly as passed, with no null or range check, so handlers
            // may receive null ids or ranges.
            _direction = direction;
            _oldRange = oldRg;
            _newRange = newRg;
            _oldCellId = oldCellId;
            _newCellId = newCellId;
        }

        /// <summary>
        /// Current direction type when current cell(selection) moves
        /// </summary>
        public DirectionType Direction
        {
            // Read-only, so handlers can see the move but can change only Cancel.
            get
            {
                return _direction;
            }
        }

        /// <summary>
        /// Cell Id of old current cell
        /// </summary>
        public string OldCellID
        {
            // May be null when the caller passed null, because the constructor does not validate
            // it.
            get
            {
                return _oldCellId;
            }
        }

        /// <summary>
        /// Cell Id of new current cell
        /// </summary>
        public string NewCellID
        {
            get
            {
                return _newCellId;
            }
        }

        /// <summary>
        /// Old cell range
        /// </summary>
        public CellRange OldRange
        {
            // Together with NewRange, this tells a handler which span of cells the selection
            // leaves and which it enters.
            get
            {
                return _oldRange;
            }
        }

        /// <summary>
        /// New cell range
        /// </summary>
        public CellRange NewRange
        {
            get
            {
                return _newRange;
            }
        }
    }
}

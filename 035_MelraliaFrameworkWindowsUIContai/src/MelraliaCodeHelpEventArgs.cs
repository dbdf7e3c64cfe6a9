/*
 * Carries the details of a code-help request for one grid cell: the action, the cell identifier,
 * its row and column, a help identifier and the input text. All values are fixed at construction
 * and exposed as read-only properties. Deriving from MelraliaCancelEventArgs lets it be passed
 * wherever that type is expected.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class MelraliaCodeHelpEventArgs : MelraliaCancelEventArgs
    {
        private string cellId;
        private int row;
        private int col;
        private string helpId;
        private string inputData;
        private CodeHelpActionEnum action;

        /// <summary>
        /// Action comes first in the parameter list. Every value is stored as given, with no null
        /// or range checks.
        /// </summary>
        public MelraliaCodeHelpEventArgs(CodeHelpActionEnum action, string cellId, int row, int col, string helpId, string inputData)
        {
            this.cellId = cellId;
            this.row = row;
            this.col = col;
            this.helpId = helpId;
            this.action = action;
            this.inputData = inputData;
        }

        public string CellID
        {
            get
            {
                return this.cellId;
            }
        }

        public int Row
        {
            get
            {
                return this.row;
            }
        }

        public int Col
        {
            get
            {
                return this.col;
            }
        }

        public string HelpID
        {
            get
            {
                return this.helpId;
            }
        }

        public CodeHelpActionEnum HelpAction
        {
            get
            {
                return this.action;
            }
        }

        /// <summary>
        /// Returns the input text exactly as it was passed in, so it may be null.
        /// </summary>
        public string InputData
        {
            get
            {
                return this.inputData;
            }
        }
    }
}

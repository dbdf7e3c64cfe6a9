/*
 * Cancelable event data for a pop-up list result, carrying a cell identifier with a value string
 * and a separate text string. All three are set by the constructor and are read-only afterwards.
 */
#region Imports
using System.Windows.Forms;


#endregion


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class PopUpListCompletedEventArgs : MelraliaCancelEventArgs
    {
        #region Fields (3)

        private string cellId;
        private string value;
        private string text;

        #endregion Fields

        #region Constructors (1)

        public PopUpListCompletedEventArgs(string cellId, string value, string text)
        {
            this.cellId = cellId;
            this.value = value;
            this.text = text;
        }

        #endregion Constructors

        #region Properties (3)

        public string CellID
        {
            get { return cellId; }
        }

        public string Value
        {
            // Inside a get accessor there is no implicit value parameter, so value here refers to
            // the field.
            get { return value; }
        }

        public string Text
        {
            get { return text; }
        }

        #endregion Properties
    }
}

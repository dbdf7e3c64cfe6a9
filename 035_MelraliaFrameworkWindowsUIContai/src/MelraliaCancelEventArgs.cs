using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    ///  Event arguments when ovriding OneGrid events(before event handled by OneGrid)
    /// </summary>
    public class MelraliaCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Default initializes
        /// </summary>
        public MelraliaCancelEventArgs()
            : base()
        {
        }
        /// <summary>
        /// Initialize with cancel
        /// </summary>
        /// <param name="cancel">cancel the event</param>
        public MelraliaCancelEventArgs(bool cancel)
            : base(cancel)
        {
        }

        /// <summary>
        /// Return overrided ToString() method
        /// </summary>
        /// <returns>overrided to string</returns>
        public override string ToString()
        {
            // The override adds nothing, so the text is whatever CancelEventArgs reports for this
            // type.
            return base.ToString();
        }

    }
}

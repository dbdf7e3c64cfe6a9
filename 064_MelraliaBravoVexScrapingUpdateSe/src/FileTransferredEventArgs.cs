/*
 * Wraps a TransmitInfo value in an EventArgs subclass so it can be passed as event data.
 */
namespace Melralia.BravoVex.Scraping.UpdateService
{
    [System.Serializable]
    public class FileTransferredEventArgs : System.EventArgs
    {
        public TransmitInfo TransmitInfo { get; set; }

        /// <summary>
        /// The argument is stored as given without checks, so TransmitInfo may be null.
        /// </summary>
        public FileTransferredEventArgs(TransmitInfo transmitInfo)
        {
            this.TransmitInfo = transmitInfo;
        }
    }
}

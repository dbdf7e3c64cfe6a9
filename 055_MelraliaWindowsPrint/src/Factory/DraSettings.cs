/*
 * Holds the DRA output options. A new instance starts with the values Reset assigns: PrintToDRA
 * and IsAddFile false, and both names empty.
 */
namespace Melralia.Windows.Print.Factory
{
    public class DraSettings
    {
        public bool PrintToDRA { get; set; }
        public string SaveFileFullName { get; set; }
        public string BookMarkName { get; set; }
        public bool IsAddFile { get; set; }
        private readonly object _lock = new object();

        public DraSettings()
        {
            this.Reset();
        }

        public void Reset()
        {
            // The lock covers only the four assignments in Reset; the property setters take no
            // lock.
            lock (_lock)
            {
                this.PrintToDRA = false;
                this.SaveFileFullName = string.Empty;
                this.BookMarkName = string.Empty;
                this.IsAddFile = false;
            }
        }
    }
}

/*
 * Mutable holder of a theme's style, directory and language, with constructors taking successively
 * more of them.
 */
namespace Melralia.BravoVex.Windows.Resources
{
    public class ThemeInfo : IThemeInfo
    {
        /// <summary>
        /// Fields start as empty strings, so any value not passed to a constructor reads as empty
        /// rather than null, though setters may still store null.
        /// </summary>
        private string _Style = string.Empty;
        private string _Language = string.Empty;
        private string _Directory = string.Empty;

        public ThemeInfo() { }

        public ThemeInfo(string style)
        {
            _Style = style;
        }

        public ThemeInfo(string style, string directory)
        {
            _Style = style;
            _Directory = directory;
        }

        public ThemeInfo(string style, string directory, string language)
        {
            _Style = style;
            _Directory = directory;
            _Language = language;
        }

        public string Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        public string Directory
        {
            get { return _Directory; }
            set { _Directory = value; }
        }
    }
}

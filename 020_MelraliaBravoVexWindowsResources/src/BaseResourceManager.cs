/*
 * Base for resource managers whose theme info is assigned within this assembly and whose refresh
 * logic subclasses supply.
 */
namespace Melralia.BravoVex.Windows.Resources
{
    public abstract class BaseResourceManager : IBaseResourceManager
    {
        private IThemeInfo _ThemeInfo;

        public abstract void Update();

        public IThemeInfo ThemeInfo
        {
            get { return _ThemeInfo; }
        }

        internal void SetThemeInfo(IThemeInfo themeInfo)
        {
            _ThemeInfo = themeInfo;
        }
    }
}

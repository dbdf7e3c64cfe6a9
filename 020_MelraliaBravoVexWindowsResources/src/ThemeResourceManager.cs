/*
 * Static registry that shares one theme info across registered resource managers and triggers
 * their refresh. Registering an item hands it the current theme info, and assigning ThemeInfo
 * pushes the new value to every registered item without refreshing it. Calling Changed afterwards
 * runs Update on each item in registration order, then on the product theme manager if one is set.
 */
using System;
using System.Collections.Generic;

namespace Melralia.BravoVex.Windows.Resources
{
    public class ThemeResourceManager
    {
        private static IThemeInfo _ThemeInfo;
        private static List<IBaseResourceManager> _Items;
        private static IProductThemeManager _ProductThemeManager;

        static ThemeResourceManager()
        {
            _Items = new List<IBaseResourceManager>();
        }

        public static IProductThemeManager ProductThemeManager
        {
            get { return _ProductThemeManager; }
            set { _ProductThemeManager = value; }
        }

        public static IThemeInfo ThemeInfo
        {
            get { return _ThemeInfo; }
            set
            {
                _ThemeInfo = value;

                foreach (BaseResourceManager item in _Items)
                    item.SetThemeInfo(value);
            }
        }

        public static void Changed()
        {
            foreach (IBaseResourceManager item in _Items)
                item.Update();

            if (_ProductThemeManager != null)
                _ProductThemeManager.Update();
        }

        public static void AddThemeItem(IBaseResourceManager item)
        {
            // Already registered items are skipped, so each is updated only once per Changed call.
            if (!_Items.Contains(item))
            {
                // Items must derive from BaseResourceManager, since the cast result is used
                // without a null check.
                BaseResourceManager brm = item as BaseResourceManager;
                brm.SetThemeInfo(_ThemeInfo);
                _Items.Add(item);
            }
        }
    }
}

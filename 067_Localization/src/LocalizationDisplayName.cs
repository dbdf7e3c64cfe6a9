/*
 * Display-name attribute that reads its text from LocalizationResource under the constructor's
 * resource name each time DisplayName is read, not once at construction.
 */
using System;
using System.ComponentModel;

namespace Localization
{
    public class LocalizationDisplayName : DisplayNameAttribute
    {
        private readonly string _resourceName;

        public LocalizationDisplayName(string resourceName) : base(resourceName)
        {
            _resourceName = resourceName;
        }

        public override string DisplayName
        {
            get
            {
                // Any exception from the lookup is rethrown unchanged to whoever reads
                // DisplayName.
                try
                {
                    return LocalizationResource.ResourceManager.GetString(_resourceName);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
    }
}

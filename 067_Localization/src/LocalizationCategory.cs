/*
 * Category attribute whose text is looked up in LocalizationResource, using the constructor's name
 * as the key.
 */
using System.ComponentModel;

namespace Localization
{
    public class LocalizationCategory:CategoryAttribute
    {
        public LocalizationCategory(string resourceName) : base(resourceName)
        {
            
        }

        /// <summary>
        /// The base Category property calls this with the stored name to get the displayed text.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return LocalizationResource.ResourceManager.GetString(value);
        }
    }
}

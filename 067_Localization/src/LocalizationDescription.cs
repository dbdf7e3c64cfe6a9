/*
 * Description attribute that looks up its text in LocalizationResource under the given resource
 * name on each read of Description.
 */
using System.ComponentModel;

namespace Localization
{
    public class LocalizationDescription: DescriptionAttribute
    {
        private readonly string _resourceName;

        /// <summary>
        /// The base also receives the name, so DescriptionValue holds the key rather than the text.
        /// </summary>
        public LocalizationDescription(string resourceName) : base(resourceName)
        {
            _resourceName = resourceName;
        }

        public override string Description
        {
            get { return LocalizationResource.ResourceManager.GetString(_resourceName); }
        }
    }
}

using System.ComponentModel;
using Localization;
using Xunit;

namespace Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void PropertyGridReadsTheTextsFromTheResource()
        {
            PropertyDescriptor vendor = TypeDescriptor.GetProperties(typeof(Melralia.Data.Adapter.Mysql))["VenDorName"];
            Assert.Equal("PROPERTY_VENDORNAME", vendor.DisplayName);
            Assert.Equal("CATEGORY_DATA", new LocalizationCategory("CATEGORY_DATA").Category);
            Assert.Equal("DESCRIPTION_VECTORVALUE ", new LocalizationDescription("DESCRIPTION_VECTORVALUE ").Description);
        }
    }
}

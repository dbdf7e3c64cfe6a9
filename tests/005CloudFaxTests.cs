using DIALOG.CloudFaxReceiver;
using Xunit;

namespace Tests
{
    public class CloudFax005Tests
    {
        [Fact]
        public void NumbersAreCleanedAsTheDialogsExpect()
        {
            Assert.Equal("02-123-4567", CommonMethods.GetCorrectNumber("-02-123-4567"));
            Assert.Equal("", CommonMethods.GetCorrectNumber("--"));
            Assert.Null(CommonMethods.GetCorrectNumber(null));
            Assert.Equal("", CommonMethods.GetString(System.DBNull.Value));
        }
    }
}

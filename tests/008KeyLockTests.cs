using Xunit;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest.Extension.KeyLock;

namespace Tests
{
    [Collection("Cloud")]
    public class KeyLock008Tests : CloudTest
    {
        [Fact]
        public void KeyLockLicenceIsRefused()
        {
            QuamevelServerException e = Assert.Throws<QuamevelServerException>(() => QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient().GetInformation("KL-2026-0001"));
            Assert.Equal("키락조회 실패", e.Message);
            Assert.Equal("403", e.ResultCode);
        }
    }
}

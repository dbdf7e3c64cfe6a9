using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvinor.Quamevel.Rest.Extension.Master.SmartA;

namespace Tests
{
    [Collection("Cloud")]
    public class MasterClient010Tests : CloudTest
    {
        [Fact]
        public void CompanyInfoAsTable()
        {
            DataTable company = (DataTable)new Master_Entire().GetCompanyInfoS(Cno, new Dictionary<string, object>()).resultData;
            Assert.Equal("C1001", company.Rows[0]["COMPANY_CODE"]);
        }
    }
}

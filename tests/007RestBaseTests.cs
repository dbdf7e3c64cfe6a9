using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvinor.Quamevel.Client;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Tests
{
    [Collection("Cloud")]
    public class RestBase007Tests : CloudTest
    {
        IRestClient Client => QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient();

        [Fact]
        public void ConnectStatusGivesCompanyNumber()
        {
            Assert.Equal("1002", Client.GetBase("KL-1", "0002"));
        }

        [Fact]
        public void WrongHashKeyIsRefused()
        {
            ((QuamevelClient)QuamevelClientHelper.QuamevelClient).HashKey = "not-the-key";
            Assert.Equal("cno 가져오기 실패", Assert.Throws<QuamevelServerException>(() => Client.GetBase("KL-1", "0002")).Message);
        }

        [Fact]
        public void UserInfoGivesCompanyList()
        {
            IRestClient client = Client;
            client.로그인필요 = true;
            DataTable companies = (DataTable)client.PostUserInfo().resultData;
            Assert.Equal(new[] { "1001", "1002" }, new[] { companies.Rows[0]["company_no"], companies.Rows[1]["company_no"] });
        }

        [Fact]
        public void NoSessionCancelsTheCall()
        {
            ((QuamevelClient)QuamevelClientHelper.QuamevelClient).UserSessionContext = null;
            QuamevelServerException e = Assert.Throws<QuamevelServerException>(() => ExtensionMethods_Common.GetCommon("T", "/common/user/companyinfo", Cno, new Dictionary<string, object>()));
            Assert.Equal("사용자가 로그인을 취소하였습니다.", e.Message);
        }

        [Fact]
        public void GetCommonAddsCompanyCodeAndGivesJson()
        {
            Dictionary<string, object> p = new Dictionary<string, object> { { "method", "CodeHelp_Trade" } };
            ResponseResult r = ExtensionMethods_Common.GetCommon("T", "/smarta/cors/load/get/", Cno, p, isCcode: true);
            Assert.Equal("C1001", p["ccode"]);
            Assert.Equal(2, r.resultData.ToString().ParseJsonToDataTable().Rows.Count);
        }

        [Fact]
        public void FormPostGivesTableAndServerErrorThrows()
        {
            ResponseResult r = ExtensionMethods_Common.PostCommon("T", "/smarta/hybrid/acctcd/", Cno, new Dictionary<string, object> { { "cd_acctit", "10300" } }, false);
            Assert.Equal("10300", ((DataTable)r.resultData).Rows[0]["cd_acctit"]);
            Assert.Equal("T 실패", Assert.Throws<QuamevelServerException>(() => ExtensionMethods_Common.PostCommon("T", "/smarta/hybrid/acctcd/", Cno, new Dictionary<string, object>(), false)).Message);
        }

        [Fact]
        public void MultipartPostSendsTheLastFieldAsGiven()
        {
            ResponseResult r = ExtensionMethods_Common.PostCommon("T", "/smarta/hybrid/acctcd/", Cno, new Dictionary<string, object> { { "cd_acctit", "10400" } }, false, ExtensionMethods_Common.ContextTypeEnum.MultyPart);
            Assert.Equal(Cno, ((DataTable)r.resultData).Rows[0]["cno"]);
        }

        [Fact]
        public void JsonToTableRules()
        {
            Assert.Null("[]".ParseJsonToDataTable());
            DataTable one = "{\"a\":1,\"mn_sqc\":2.5,\"n\":[{\"b\":3}]}".ParseJsonToDataTable();
            Assert.Equal(typeof(decimal), one.Columns["MN_SQC"].DataType);
            Assert.Equal(3L, ((DataTable)one.Rows[0]["N"]).Rows[0]["B"]);
            Assert.Equal(new[] { "A" }, new[] { "[{\"a\":1,\"c\":2}]".ParseJsonToDataTable(new List<string> { "A" }).Columns[0].ColumnName });
        }
    }
}

using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Rest.Extension.Master;
using Zalvinor.Quamevel.Rest.Extension.Master.SmartA;

namespace Tests
{
    [Collection("Cloud")]
    public class Master009Tests : CloudTest
    {
        static Dictionary<string, object> P(params string[] pairs)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2) p[pairs[i]] = pairs[i + 1];
            return p;
        }

        static DataTable T(Zalvinor.Quamevel.Rest.Extension.Base.ResponseResult r) => (DataTable)r.resultData;

        [Fact]
        public void AccountCreatedChangedDeletedRestored()
        {
            Master_Acctit m = new Master_Acctit();
            m.PostAcctit(Cno, P("cd_acctit", "10300", "nm_acctit", "보통예금"));
            Assert.Equal("당좌", T(m.PutAcctit(Cno, P("cd_acctit", "10300", "nm_acctit", "당좌"))).Rows[0]["nm_acctit"]);
            Assert.Equal(0, T(m.DeleteAcctit(Cno, P("cd_acctit", "10300"))).Rows.Count);
            Assert.Equal("당좌", T(m.RestoreAcctit(Cno, P("cd_acctit", "10300"))).Rows[0]["nm_acctit"]);
        }

        [Fact]
        public void TradeCreatedChangedDeleted()
        {
            Master_Trade m = new Master_Trade();
            m.PostTrade(Cno, P("cd_trade", "00030", "nm_trade", "다솜"));
            Assert.Equal("다솜(주)", T(m.PutTrade(Cno, P("cd_trade", "00030", "nm_trade", "다솜(주)"))).Rows[0]["nm_trade"]);
            Assert.Equal(0, T(m.DeleteTrade(Cno, P("cd_trade", "00030"))).Rows.Count);
        }

        [Fact]
        public void OtherMastersCreatedAndDeleted()
        {
            Assert.Equal(1, T(new Master_Dept().PostDept_Insa(Cno, P("cd_dept", "200"))).Rows.Count);
            Assert.Equal(0, T(new Master_Dept().DeleteDept_Insa(Cno, P("cd_dept", "200"))).Rows.Count);
            Assert.Equal(1, T(new Master_Emp().PostEmp_Insa(Cno, P("no_emp", "7"))).Rows.Count);
            Assert.Equal(0, T(new Master_Emp().DeleteEmp_Insa(Cno, P("no_emp", "7"))).Rows.Count);
            Assert.Equal(1, T(new Master_Project().PostProject(Cno, P("cd_pjt", "P1"))).Rows.Count);
            Assert.Equal(0, T(new Master_Project().DeleteProject(Cno, P("cd_pjt", "P1"))).Rows.Count);
            Assert.Equal(1, T(new Master_Field().PostField(Cno, P("cd_field", "F1"))).Rows.Count);
            Assert.Equal(0, T(new Master_Field().DeleteField(Cno, P("cd_field", "F1"))).Rows.Count);
            Assert.Equal(1, T(new Master_Remark().PostRemark(Cno, P("cd_rmk", "R1"))).Rows.Count);
            Assert.Equal(0, T(new Master_Remark().DeleteRemark(Cno, P("cd_rmk", "R1"))).Rows.Count);
        }

        [Fact]
        public void EnvironmentGrantsFollowTheCodeLists()
        {
            Master_Environ m = new Master_Environ();
            Assert.Equal("16", T(m.PutEnviron_Acc(Cno, P("cd_env", "16", "yn_use", "Y"))).Rows[0]["cd_env"]);
            Assert.Null(m.PutEnviron_Acc(Cno, P("cd_env", "33")).resultData);
            Assert.Equal("41", T(m.PutEnviron_Insa(Cno, P("cd_env", "41"))).Rows[0]["cd_env"]);
            Assert.Throws<QuamevelServerException>(() => m.PutEnviron_Insa(Cno, P("cd_env", "42")));
        }

        [Fact]
        public void ChangeListsMergedAndMarked()
        {
            Master_Entire m = new Master_Entire();
            Assert.Throws<QuamevelServerException>(() => m.GetChangeBCB(Cno, P("ty_menu", "9")));
            DataSet changes = (DataSet)m.GetChangeBCB(Cno, P("ty_menu", "0")).resultData;
            Assert.Equal(new[] { "1", "2", "3" }, new[] { changes.Tables[0].TableName, changes.Tables[1].TableName, changes.Tables[2].TableName });
            changes.Tables.Remove("3");
            changes.Tables.Remove("2");
            changes.Tables["1"].Rows[0]["yn_change"] = "N";
            m.PutChangeBCB(Cno, new Dictionary<string, object> { { "json_set", changes } });
            Assert.Equal("N", ((DataSet)m.GetChangeBCB(Cno, P("ty_menu", "1")).resultData).Tables[0].Rows[0]["yn_change"]);
        }

        [Fact]
        public void NoticesReadAndStateChecked()
        {
            Master_Entire m = new Master_Entire();
            Assert.Equal(1, ((DataTable)m.PostGetHybridMsgBySd(Cno, P("yn_read", "N")).resultData).Rows.Count);
            m.PostReadHybridMsgBySd(Cno, P("seq", "1"));
            Assert.Null(m.PostGetHybridMsgBySd(Cno, P("yn_read", "N")).resultData);
            Assert.Equal("Y", ((Dictionary<string, object>)m.PostCheckInitialState(Cno, P()).resultData)["yn_initial"]);
        }
    }
}

using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Examples;
using Newtonsoft.Json.Linq;
using Xunit;
using Zalvinor.Quamevel.Rest.Extension.Service;
using Zalvinor.Quamevel.Rest.Extension.Service.Controls;

namespace Tests
{
    [Collection("Cloud")]
    public class Service011Tests : CloudTest
    {
        readonly Example011.ScreenClient screen = new Example011.ScreenClient();

        static Dictionary<string, object> P(params object[] pairs)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2) p[(string)pairs[i]] = pairs[i + 1];
            return p;
        }

        [Fact]
        public void ReportQueryGivesStoredRows()
        {
            DataTable t = screen.GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_1_SELECT("20260101", "20260331", "13500", Cno, P());
            Assert.Equal(50000L, t.Rows.Cast<DataRow>().Single()["MN_VAT"]);
        }

        [Fact]
        public void DecliningBalanceScheduleComputedFromAssets()
        {
            DataTable t = screen.Get_미상각자산조정명세서_유형고정_정률법(Cno, P());
            Assert.Equal(new[] { "000101", "000104" }, t.Rows.Cast<DataRow>().Select(r => (string)r["CD_FIXAST"]));
            Assert.Equal(2200000m, t.Rows[0]["TY_LOG1_MN_LOG"]);
            Assert.Equal("기계장치", t.Rows[0]["NM_ACCTIT"]);
        }

        [Fact]
        public void StraightLineSchedulesComputedFromAssets()
        {
            DataTable t = screen.Get_미상각자산조정명세서_유형고정_정액법(Cno, P());
            Assert.Equal("000102", (string)t.Rows.Cast<DataRow>().Single()["CD_FIXAST"]);
            Assert.Equal(3000000m, t.Rows[0]["MN_FTDEPSUM"]);
            t = screen.Get_성실용감가상각조정명세서_미상각분_정액법(Cno, P());
            Assert.Equal(new[] { "000101", "000102", "000104" }, t.Rows.Cast<DataRow>().Select(r => (string)r["CD_FIXAST"]));
            ServerStandIn.Server.Save("cloud_smarta_cors_load_get__fixast_sub", JArray.Parse("[{'cno':'1001','KEY_FIXAST':'A4','TY_LOG':'1','MN_LOG':''},{'cno':'1001','KEY_FIXAST':'A4','TY_LOG':'2','MN_LOG':120000}]"));
            Assert.Equal(120000m, screen.Get_성실용감가상각조정명세서_미상각분_정액법(Cno, P()).Rows[2]["MN_LOG"]);
        }

        [Fact]
        public void CodeHelpAndSessionList()
        {
            Assert.Equal(2, screen.GetCodeHelpTrade(Cno, P()).Rows.Count);
            DataTable companies = (DataTable)screen.GetSessionList(Cno, P()).resultData;
            Assert.Equal(1, companies.Select("COMPANY_NO = '1002'")[0]["COMPANY_TYPE"]);
        }

        [Fact]
        public void InvoiceSentSearchedAndCancelled()
        {
            JObject sent = JObject.Parse(screen.SendTax(Cno, P("TB_TAX", Table("YN_TURN", "N"), "TB_SERVICE", Table("UNIT_POINT", "100"))).resultData.ToString());
            Assert.Equal("00000", (string)sent["RESULT"]);
            screen.CancelTax(Cno, P("NO_ISS", (string)sent["NO_ISS"]));
            Assert.Equal("CANCEL", (string)JObject.Parse(screen.SearchTax(Cno, P()).resultData.ToString())["TB_TAX"][0]["ST_TAX"]);
            Assert.Equal(2900, (int)JObject.Parse(screen.GetPoint(Cno, P()).resultData.ToString())["total_point"]);
        }

        [Fact]
        public void ChargePlanChosenOrRefusedForPoints()
        {
            Example011.AnswerChargeDialog("S02");
            Assert.True(screen.ChargeWnd(P("cno", Cno, "TAX_CNT", "3"), out Dictionary<string, string> plan));
            Assert.Equal("600", plan["TOTAL_POINT"]);
            Example011.AnswerChargeDialog("S02");
            Assert.False(screen.ChargeWnd(P("cno", "1002", "TAX_CNT", "3"), out plan));
            Assert.Equal("99998", plan["result"]);
        }

        [Fact]
        public void ChargePlanRefusedWhenThePointsCannotBeRead()
        {
            Assert.False(screen.ChargeWnd(P("cno", "1003", "TAX_CNT", "3"), out Dictionary<string, string> plan));
            Assert.Equal("99999", plan["result"]);
        }

        [Fact]
        public void PointsChargedAndPasswordChecked()
        {
            Service_PointCharge point = new Service_PointCharge();
            Assert.Equal("[{\"cno\":\"1001\",\"remaining_point\":13000}]", point.PostPointCharge(Cno, P("point", "10000")).resultData);
            Assert.Equal("[{\"cno\":\"1001\",\"remaining_point\":13000}]", point.GetRemain(Cno, P()).resultData);
            Assert.Equal("[{\"yn_match\":\"N\"}]", point.GetCheckPw(Cno, P("password", "1111")).resultData);
        }

        [Fact]
        public void ButtonShowsStateImage()
        {
            CustomButton button = new CustomButton { NormalImage = new Bitmap(4, 4), SelectedImage = new Bitmap(4, 4), DisableImage = new Bitmap(4, 4) };
            button.Selected = true;
            button.DrawToBitmap(new Bitmap(4, 4), new Rectangle(0, 0, 4, 4));
            Assert.Same(button.SelectedImage, button.BackgroundImage);
            button.Enabled = false;
            button.DrawToBitmap(new Bitmap(4, 4), new Rectangle(0, 0, 4, 4));
            Assert.Same(button.DisableImage, button.BackgroundImage);
        }

        static DataTable Table(string column, string value)
        {
            DataTable t = new DataTable();
            t.Columns.Add(column);
            t.Rows.Add(value);
            return t;
        }
    }
}

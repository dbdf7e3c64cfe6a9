using Melralia.Windows.Print.IPrintModule;
using Melralia.Windows.Print.QUAMEVEL;
using Xunit;

namespace Tests
{
    // The dialogs are modal and wait on message boxes, so the jobs behind them run as the example program.
    public class QuamevelHelper058Tests
    {
        [Fact]
        public void ModifiedFormatIsBuiltAndSetInitBringsTheDefaultBack()
        {
            QUAMEVEL_HELPER helper = new QUAMEVEL_HELPER();
            helper.SetInit();
            helper.ModifySysForamt(SysFormatEnum.금액, 2, true, true);
            helper.ModifySysForamt(SysFormatEnum.수량, 0, false, false);
            Assert.Equal("##,##0.00;-##,##0.00;0", helper.NumberFormat[(int)SysFormatEnum.금액].FormatString);
            Assert.Equal("-1,234.50", (-1234.5).ToString(helper.NumberFormat[(int)SysFormatEnum.금액].FormatString));
            Assert.Equal(" ", 0.0.ToString(helper.NumberFormat[(int)SysFormatEnum.수량].FormatString));
            Assert.False(helper.NumberFormat[(int)SysFormatEnum.단가].IsModify);

            helper.SetInit();
            Assert.False(helper.NumberFormat[(int)SysFormatEnum.금액].IsModify);
            Assert.Equal("##,##0.##0;-##,##0.##0;0", helper.NumberFormat[(int)SysFormatEnum.금액].FormatString);
        }

        [Fact]
        public void DesignNamedRelativelyIsFoundUnderThePrintPathAndPrinted()
        {
            string output = DigitalTests.RunExample("058 path");
            Assert.Contains("language KOR", output);
            Assert.Matches(@"batch pdf: .*EX058\.PDF \(\d+ bytes\)", output);
        }

        [Fact]
        public void FaxOpensTheReceiverDialogWithTheFaxDataUpToTheRefusedSignIn()
        {
            string output = DigitalTests.RunExample("058 fax C001");
            Assert.Contains("receiver dialog open: CNO C001, membership OP, tax agent False", output);
            Assert.Contains("인증 토큰이 유효하지 않습니다", output);
        }

        [Fact]
        public void RefusedLoginLeavesTheListAsItWas()
        {
            string output = DigitalTests.RunExample("058 login");
            Assert.Contains("login wizard 'Fax Login': key C001, form type npm", output);
            Assert.Contains("로그인 서버에 연결할 수 없습니다.", output);
            Assert.Contains("OPLogin returned False", output);
            Assert.Contains("list: ['', '', '', 'C001',", output);
        }

        [Fact]
        public void WeTalkSendsThePdfToThePickedRecipients()
        {
            string output = DigitalTests.RunExample("058 wetalk");
            Assert.Contains("recipients: 김하늘/U01, 박구름/U03", output);
            Assert.Contains("WeTalk closed after sending: True", output);
            Assert.Contains("inbox U03: 거래명세서_058.PDF", output);
        }
    }
}

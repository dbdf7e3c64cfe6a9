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

        [Fact]
        public void SendDialogAcceptsFilledReceiversAndRefusesAnEmptyFaxNumber()
        {
            // The dialog is modal and waits on message boxes, so it runs in its own process.
            string output = DigitalTests.RunExample("005 send C001");
            Assert.Contains("receiver 김수신 fax 02-123-4567: accepted", output);
            Assert.Contains("receiver 이수신 fax 031-765-4321: accepted", output);
            Assert.Contains("알림: 팩스번호(2) 를 입력하시기 바랍니다.", output);
            Assert.Contains("receiver 박수신 fax 02--9999: refused", output);
        }

        [Fact]
        public void BatchDialogStopsAtTheRefusedSignInAndItsCoversArePreviewed()
        {
            string output = DigitalTests.RunExample("005 batch C001");
            Assert.Contains("batch dialog: 2 documents, '발신 페이지수 : 4장', fax number '', send enabled False", output);
            Assert.Contains("send: refused", output);
            Assert.Contains("fax results: none", output);
            Assert.Contains("cover preview 김수신: 1 page(s)", output);
            Assert.Contains("cover preview 이수신: 1 page(s)", output);
        }

        [Fact]
        public void SendDialogsPointTheSharedFaxServiceAtTheirOwnCompany()
        {
            // The example sets the shared service before the dialog opens, made for no company.
            Assert.Contains("fax service company: 'C002'", DigitalTests.RunExample("005 send C002"));
            Assert.Contains("fax service company: 'C002'", DigitalTests.RunExample("005 batch C002"));
        }
    
        [Fact]
        public void CoverEntryIsPreviewedFromTheCoverLayoutAndHandedBack()
        {
            string output = DigitalTests.RunExample("005 cover");
            Assert.Contains("cover preview 김수신: 1 page(s)", output);
            Assert.Contains("cover dialog '팩스 표지 작성': OK", output);
            Assert.Contains("TEL_SENDER = 02-555-1234", output);
            Assert.Contains("MN_TOTALPAGE = 3", output);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using Examples;
using Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk;
using Xunit;
using Zalvinor.Quamevel.Helper;

namespace Tests
{
    [Collection("Cloud")]
    public class WeTalkTests : CloudTest
    {
        [Fact]
        public void PickedPersonAndDepartmentBecomeRecipientsAndGetThePdf()
        {
            string pdf = Path.GetTempFileName();
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            using (WeTalk weTalk = new WeTalk())
            using (ViewOrganizationChart chart = new ViewOrganizationChart { _restClient = QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient(), _cno = Cno })
            {
                weTalk.SetInit(new List<string> { "kim", "", "", Cno }, pdf);
                weTalk.Show();
                List<전송정보> targets = Example057.PickRecipients(weTalk, chart);
                Assert.Equal(new[] { "U01", "U03" }, targets.Select(t => t.user_no));
                Assert.Equal("박구름", targets[1].user_name);

                weTalk.SetTargets(targets);
                Assert.True(weTalk.Send());
            }
            Assert.Equal(new[] { "U01", "U03" }, ServerStandIn.Server.Load("print_messages").Select(m => (string)m["user_no"]));
            File.Delete(pdf);
        }
    }
}

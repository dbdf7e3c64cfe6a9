using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

        [Fact]
        public void DepartmentMembersAreListedWithCrossThreadCallsChecked()
        {
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (WeTalk weTalk = new WeTalk())
                using (ViewOrganizationChart chart = new ViewOrganizationChart { _restClient = QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient(), _cno = Cno, Owner = weTalk })
                {
                    chart.Show();
                    TreeView tree = (TreeView)chart.Controls.Find("tvOrganization", true)[0];
                    ListView members = (ListView)chart.Controls.Find("lvDetail", true)[0];
                    Example057.WaitFor(() => tree.Nodes.Count > 0);
                    tree.SelectedNode = tree.Nodes[0].Nodes["O1100"];
                    Example057.WaitFor(() => members.Items.Count == 2);
                    Assert.Equal(2, members.Items.Count);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }
    }
}

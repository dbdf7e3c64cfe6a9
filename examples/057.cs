using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk;
using Newtonsoft.Json.Linq;

namespace Examples
{
    // 057: send a printed PDF by the messenger. The WeTalk window opens the organization chart against
    // the cloud stand-in (company tree, a department's members), a person and a whole department are
    // picked as recipients, and the PDF is sent to them.  Examples.exe 057 [pdf]
    public static class Example057
    {
        static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        /// <summary>Pumps the window's messages until the condition holds (or 10 s pass).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Picks U01 (경영지원팀) and the whole 영업팀 in the chart, as a user would, and presses OK.</summary>
        public static List<전송정보> PickRecipients(WeTalk weTalk, ViewOrganizationChart chart)
        {
            chart.Owner = weTalk;
            chart.Show();
            TreeView tree = Find<TreeView>(chart, "tvOrganization");
            ListView members = Find<ListView>(chart, "lvDetail");
            WaitFor(() => tree.Nodes.Count > 0);
            tree.SelectedNode = tree.Nodes[0].Nodes["O1100"];
            WaitFor(() => members.Items.Count == 2);
            members.Items["U01"].Focused = true;
            Find<Button>(chart, "btnAdd").PerformClick();
            tree.SelectedNode = tree.Nodes[0].Nodes["O1200"];
            WaitFor(() => members.Items.Count == 1);
            members.FocusedItem = null;
            Find<Button>(chart, "btnAdd").PerformClick();
            Find<Button>(chart, "btnOK").PerformClick();
            return chart.SendTargets;
        }

        public static int Run(string[] args)
        {
            string pdf = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "거래명세서_057.PDF");
            if (!File.Exists(pdf)) File.WriteAllText(pdf, "%PDF-1.4\n% example\n%%EOF\n");
            using (ServerStandIn.Server server = Example007.Connect(new string[0]))
            using (WeTalk weTalk = new WeTalk())
            {
                weTalk.SetInit(new List<string> { "kim", "dev-kim-01", Example007.HashKey, Example007.Cno }, pdf);
                weTalk.Show();
                using (ViewOrganizationChart chart = new ViewOrganizationChart { _restClient = Zalvinor.Quamevel.Helper.QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient(), _cno = Example007.Cno })
                {
                    List<전송정보> targets = PickRecipients(weTalk, chart);
                    Console.WriteLine("== recipients: " + string.Join(", ", targets.ConvertAll(t => t.user_name + "/" + t.user_no)));
                    weTalk.SetTargets(targets);
                }
                Console.WriteLine("== sent: " + weTalk.Send());
                foreach (JToken message in ServerStandIn.Server.Load("print_messages"))
                    Console.WriteLine("   inbox " + message["user_no"] + ": " + message["file_name"] + " (" + message["size"] + " bytes)");
            }
            return 0;
        }
    }
}

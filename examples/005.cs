using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using DIALOG.CloudFaxReceiver;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;

namespace Examples
{
    // 005 DIALOG.CloudFaxReceiver (the cloud-fax dialogs; the fax service is the stand-in on 127.0.0.1, whose sign-in
    // refuses; the single and batch send dialogs wait for 052/055):
    //   phone <number>        the number as the dialogs clean it
    //   recent                the recent-receivers file (Config/SmartFaxRecentData.xml beside the program) created
    //   receiver <cno> <name> <mobile 3 parts>   the receiver-info panel (tax-agent mode): filled, kept as the recent
    //                         receiver, and offered again by a new panel
    //   senders <cno>         the sender register, listed from the fax service, opened and closed
    //   receivers <cno>       the receiver register, likewise
    //   sender-info <cno>     the sender-info panel loaded from the fax service
    //   callbacks             the SMS callback-number list
    //   remark                the help text dialog
    //   points                the point-charge message box
    //   send <cno>            the single send dialog opened through ReceiverFactory as the print helper does (test mode:
    //                         no preview handle); two receivers filled and one with an empty fax number, each judged
    //                         by the dialog's own check, whose refusal box is read and closed
    public static class Example005
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "phone":
                    Console.WriteLine("'{0}'", CommonMethods.GetCorrectNumber(args[1]));
                    return 0;
                case "receiver":
                    {
                        var panel = new DIALOG.CloudFaxReceiver.Ctl.수신자정보 { _cno = args[1], _세무대리여부 = true };
                        panel.Initialize();
                        panel.SetCellValue("1:NAME", args[2]);
                        panel.SetCellValue("1:CEL1", args[3]);
                        panel.SetCellValue("1:CEL2", args[4]);
                        panel.SetCellValue("1:CEL3", args[5]);
                        panel.Save수신자정보();
                        var again = new DIALOG.CloudFaxReceiver.Ctl.수신자정보 { _cno = args[1], _세무대리여부 = true };
                        again.Initialize();
                        Console.WriteLine("recent receiver: {0} {1}-{2}-{3}", again.GetCellValue("1:NAME"), again.GetCellValue("1:CEL1"), again.GetCellValue("1:CEL2"), again.GetCellValue("1:CEL3"));
                        return 0;
                    }
                case "recent":
                    CommonMethods.Create최근송신정보파일();
                    Console.WriteLine(CommonMethods.최근송수신자정보파일 + ": " + new FileInfo(CommonMethods.최근송수신자정보파일).Length + " bytes");
                    return 0;
            }

            ServerStandIn.Server server = new ServerStandIn.Server(Example001.FreePort(), Path.Combine(Path.GetTempPath(), "standin-005-" + Guid.NewGuid().ToString("N")));
            server.Start();
            OneShotAPI api = new OneShotAPI();
            api.API.Url = server.BaseUrl + "SmartFax/SmartA.asmx";
            api.CallBackAPI.Url = server.BaseUrl + "SmartFax/wsCallbackNo.asmx";
            api.MmsAPI.Url = server.BaseUrl + "SmartFax/ws_PayMms.asmx";
            Console.WriteLine("sign-in: " + api.LogIn());
            try
            {
                switch (args[0])
                {
                    case "senders":
                        Show(new 발신담당자등록(api, args[1]));
                        return 0;
                    case "receivers":
                        Show(new 수신담당자등록(api, args[1]));
                        return 0;
                    case "sender-info":
                        {
                            var info = new DIALOG.CloudFaxReceiver.Ctl.발신자정보 { _OneShotAPI = api, _cno = args[1] };
                            Form host = new Form { Text = "발신자정보" };
                            host.Controls.Add(info);
                            host.Shown += delegate { info.Initialize(); Console.WriteLine("CODE '{0}', NAME '{1}'", info.GetCellValue("CODE"), info.GetCellValue("NAME")); };
                            Show(host);
                            return 0;
                        }
                    case "callbacks":
                        try { Show(new CallBackCelListDialog { OneShotAPI = api, mCNO = "C001" }); }
                        catch (ObjectDisposedException) { Console.WriteLine("CallBackCelListDialog closed itself while opening (no callback numbers without the sign-in)"); }
                        return 0;
                    case "remark":
                        Show(new RemarkDialog());
                        return 0;
                    case "points":
                        Show(new PaymentMessageBox(api));
                        return 0;
                    case "send":
                        Zalvinor.Quamevel.Helper.QuamevelClientHelper.QuamevelClient = new Zalvinor.Quamevel.Client.QuamevelClient(server.BaseUrl) { ClientId = "smarta", HashKey = "hash1" };
                        Send(api, args[1]);
                        return 0;
                }
            }
            finally
            {
                server.Dispose();
            }
            Console.WriteLine("usage: 005 phone|recent|senders|receivers|sender-info|callbacks|remark|points|send ...");
            return 1;
        }

        static void Send(OneShotAPI api, string cno)
        {
            CommonMethods.IsTestMode = true;
            ReceriverDalog.OneShotAPI = api;
            string[][] receivers = { new[] { "김수신", "02", "123", "4567" }, new[] { "이수신", "031", "765", "4321" }, new[] { "박수신", "02", "", "9999" } };
            int next = 0;
            bool busy = false;
            Timer timer = new Timer { Interval = 300 };
            // A second timer answers the dialog's message boxes (a tick does not fire again while its own handler runs):
            // its text is read and it is closed as the user would.
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += delegate
            {
                if (!busy && next < receivers.Length) return;
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is ReceriverDalog) && f.Visible).ToList())
                {
                    var message = box.GetType().GetField("_argument", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as Melralia.Common.Windows.Forms.MsgBoxArgument;
                    Console.WriteLine("  message box: {0}", message != null ? message.Caption + ": " + message.Text : box.Text);
                    box.Close();
                }
            };
            answer.Start();
            timer.Tick += delegate
            {
                ReceriverDalog dialog = Application.OpenForms.OfType<ReceriverDalog>().FirstOrDefault();
                if (dialog == null || !dialog.Visible || busy) return;
                if (next == receivers.Length) { timer.Stop(); return; }
                string[] r = receivers[next++];
                var panel = (DIALOG.CloudFaxReceiver.Ctl.수신자정보)typeof(ReceriverDalog).GetField("수신자정보", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                panel.SetCellValue("1:NAME", r[0]);
                dialog.Fax1 = r[1]; dialog.Fax2 = r[2]; dialog.Fax3 = r[3];
                busy = true;
                object valid = typeof(ReceriverDalog).GetMethod("SendFaxValid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
                busy = false;
                Console.WriteLine("receiver {0} fax {1}-{2}-{3}: {4}", panel.GetCellValue("1:NAME"), dialog.Fax1, dialog.Fax2, dialog.Fax3, (bool)valid ? "accepted" : "refused");
            };
            timer.Start();
            ReceiverFactory.IsOpenReceiverDialog(new Dictionary<string, object> { { "Quamevel", new List<string> { "user1", "token1", "hash1", cno, "OP", "", "www.quamevel.com", "", "MENU01" } } });
            // The checks run while the dialog's load shows the fax service's refused sign-in; once that is answered the
            // load goes on without company data and the dialog stops there.
            try { Console.WriteLine("dialog result: {0}", ReceiverFactory.ShowDialog()); }
            catch (Exception e) { Console.WriteLine("dialog stopped after the refused sign-in: {0}", (e.InnerException ?? e).GetType().Name); }
            answer.Stop();
        }

        // Shows the dialog as the program does, closes it after a moment and tells what it held.
        static void Show(Form form)
        {
            if (form.IsDisposed) { Console.WriteLine("{0} closed itself while opening", form.GetType().Name); return; }
            Timer close = new Timer { Interval = 1500 };
            close.Tick += delegate { close.Stop(); Console.WriteLine("{0} '{1}' shown, {2} controls", form.GetType().Name, form.Text, form.Controls.Count); form.Close(); };
            close.Start();
            form.ShowDialog();
        }
    }
}

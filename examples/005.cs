using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DIALOG.CloudFaxReceiver;
using DIALOG.CloudFaxReceiver.BatchFax;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Examples
{
    // 005 DIALOG.CloudFaxReceiver (the cloud-fax dialogs; the fax service is the stand-in on 127.0.0.1, whose sign-in
    // refuses):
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
    //   cover                 the single send dialog's cover entry (FaxCoverInputDialog): filled, previewed from
    //                         print/kor/SFDC0001.drf beside the program (made here with 048's designer), confirmed
    //   batch <cno>           the batch send dialog opened through ReceiverFactory as 054's FaxSender does, for two
    //                         receivers; its sign-in is refused, so it has no fax number and its send check refuses;
    //                         then the receivers' covers (print/kor/SFDC0001.drf beside the program, made here with
    //                         048's designer) shown in FaxCoverDialogBatch and previewed one by one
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
                case "cover":
                    Example048.SaveDrf(CoverTemplate(), CoverPath());
                    Cover();
                    return 0;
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
                    case "batch":
                        Zalvinor.Quamevel.Helper.QuamevelClientHelper.QuamevelClient = new Zalvinor.Quamevel.Client.QuamevelClient(server.BaseUrl) { ClientId = "smarta", HashKey = "hash1" };
                        Batch(api, args[1]);
                        return 0;
                }
            }
            finally
            {
                server.Dispose();
            }
            Console.WriteLine("usage: 005 phone|recent|senders|receivers|sender-info|callbacks|remark|points|send|cover|batch ...");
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
            Console.WriteLine("fax service company: '{0}'", ReceriverDalog.OneShotAPI._CNO);
            answer.Stop();
        }

        static void Batch(OneShotAPI api, string cno)
        {
            Console.WriteLine("cover layout: " + Example048.SaveDrf(CoverTemplate(), CoverPath()));
            ReceriverDalogBatch.OneShotAPI = api;
            string[][] receivers = { new[] { "김수신", "0212345678", "01012345678" }, new[] { "이수신", "0317654321", "01098765432" } };
            List<FDOCPrintPreview> faxParams = new List<FDOCPrintPreview>();
            foreach (string[] r in receivers)
            {
                FDOCPrintPreview p = new FDOCPrintPreview();
                p.FSInfo.RcptName = r[0]; p.FSInfo.FAX_TO = r[1]; p.FSInfo.MobileNo = r[2];
                p.FSInfo.DocuName = p.FSInfo.FAX_TITLE = "거래명세서"; p.FSInfo.Pages = "2"; p.FSInfo.ComName = "멜랄리아";
                p.FSInfo.FAX_FILE_NM = Guid.NewGuid().ToString("N").ToUpper() + ".tif";
                faxParams.Add(p);
            }
            Timer answer = AnswerBoxes();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                ReceriverDalogBatch dialog = Application.OpenForms.OfType<ReceriverDalogBatch>().FirstOrDefault();
                // Read once the dialog is idle (it then makes its hidden cover viewer) and no message box is open.
                if (dialog == null || !dialog.Visible || Application.OpenForms.Count > 1 || typeof(ReceriverDalogBatch).GetProperty("PreviewControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog) == null) return;
                timer.Stop();
                Func<string, object> field = name => typeof(ReceriverDalogBatch).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                Console.WriteLine("batch dialog: {0} documents, '{1}', fax number '{2}', send enabled {3}", dialog.FaxParams.Count, ((Control)field("lblPage")).Text, ((Control)field("lblFaxNumber")).Text, ((Control)field("btnSendFax")).Enabled);
                object valid = typeof(ReceriverDalogBatch).GetMethod("SendFaxValid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
                Console.WriteLine("send: {0}", (bool)valid ? "accepted" : "refused");
                typeof(ReceriverDalogBatch).GetMethod("btnCancel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
            };
            timer.Start();
            ReceiverFactory.IsOpenReceiverDialog(new Dictionary<string, object> { { "FaxParams", faxParams }, { "SendType", "1" }, { "Quamevel", new List<string> { "user1", "token1", "hash1", cno, "" } } });
            DataTable results = ReceiverFactory.ShowBatchDialog();
            Console.WriteLine("fax results: {0}", results == null ? "none (nothing sent)" : results.Rows.Count + " rows");
            Console.WriteLine("fax service company: '{0}'", ReceriverDalogBatch.OneShotAPI._CNO);
            Covers(receivers);
            answer.Stop();
        }

        // The covers as the batch dialog lists them (CreateCoverData's columns), previewed from the cover layout.
        static void Covers(string[][] receivers)
        {
            DataTable covers = new DataTable("Cover");
            foreach (string c in new[] { "NM_RECEIVER", "TEL1_RECEIVER", "TEL2_RECEIVER", "TEL3_RECEIVER", "FAX1_RECEIVER", "FAX2_RECEIVER", "FAX3_RECEIVER", "NM_SENDER", "TEL1_SENDER", "TEL2_SENDER", "TEL3_SENDER", "FAX1_SENDER", "FAX2_SENDER", "FAX3_SENDER", "NO_DOCUMENT", "NM_TITLE", "NM_CONTENT", "MN_TOTALPAGES", "BT_PREVIEW" })
                covers.Columns.Add(c);
            OneShotAPI split = new OneShotAPI();
            foreach (string[] r in receivers)
            {
                string[] fax = split.GetDividePhoneNumber_public(r[1]), tel = split.GetDividePhoneNumber_public(r[2]);
                covers.Rows.Add(r[0], tel[0], tel[1], tel[2], fax[0], fax[1], fax[2], "멜랄리아 (홍발신)", "02", "555", "1234", "02", "555", "1235", "FAX-00" + (covers.Rows.Count + 1), "[거래명세서] 송부의 건", "1. 귀사(기관) 의 무궁한 발전을 기원합니다.\r\n2. [거래명세서] 을(를) 송부하오니 확인 바랍니다.", "3", "");
            }
            FaxCoverDialogBatch dialog = new FaxCoverDialogBatch { DataSource = covers };
            var grid = (Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid)typeof(FaxCoverDialogBatch).GetField("flexCover", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Action[] clicks = covers.Rows.Cast<DataRow>().Select(r => (Action)delegate
            {
                grid.Row = grid.Rows.Fixed + covers.Rows.IndexOf(r);
                typeof(FaxCoverDialogBatch).GetMethod("flexCover_CellButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { grid, new C1.Win.C1FlexGrid.RowColEventArgs(grid.Row, grid.Cols["BT_PREVIEW"].Index) });
            }).ToArray();
            PreviewCovers(dialog, () => grid.GetDataRow()["NM_RECEIVER"], clicks);
            Console.WriteLine("cover dialog '{0}': {1}, {2} covers", dialog.Text, dialog.ShowDialog(), dialog.DataSource.Rows.Count);
        }

        // The single send dialog's cover entry, filled as ReceriverDalog fills it, previewed and confirmed.
        static void Cover()
        {
            FaxCoverInputDialog dialog = new FaxCoverInputDialog { 제목 = "[거래명세서] 송부의 건", 문서번호 = "FAX-001", 발신자 = "멜랄리아 (홍발신)", 수신자 = "김수신", 총페이지수 = 3, 내용 = "거래명세서를 보내드립니다.", 수신자연락처 = "010-1234-5678", 수신자팩스 = "02-1234-5678", 발신자연락처 = "-02-555-1234", 발신자팩스 = "--" };
            PreviewCovers(dialog, () => dialog.수신자, () => typeof(FaxCoverInputDialog).GetMethod("btnPreview_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null }));
            Console.WriteLine("cover dialog '{0}': {1}", dialog.Text, dialog.ShowDialog());
            foreach (var pair in dialog.StringData) Console.WriteLine("  {0} = {1}", pair.Key, pair.Value);
        }

        // Presses each preview in turn, reads the cover viewer it opens and closes it, then confirms the dialog (OK).
        static void PreviewCovers(Form dialog, Func<object> receiver, params Action[] clicks)
        {
            int next = 0;
            Melralia.ReportViewer.Viewer.ViewerForm2 shown = null;
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                if (!dialog.Visible) return;
                Melralia.ReportViewer.Viewer.ViewerForm2 viewer = Application.OpenForms.OfType<Melralia.ReportViewer.Viewer.ViewerForm2>().FirstOrDefault(v => v.Visible);
                if (viewer != null)
                {
                    // The viewer refuses to close (and to be disposed) while it is still drawing: read once it is done.
                    if (new[] { "preDrawWorker", "testWorker", "executeVirtualWorker" }.Any(w => ((System.ComponentModel.BackgroundWorker)typeof(Melralia.ReportViewer.Viewer.ViewerForm2).GetField(w, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer)).IsBusy)) return;
                    if (viewer != shown) Console.WriteLine("cover preview {0}: {1} page(s)", receiver(), (shown = viewer).GetTotalPage());
                    viewer.Close();
                    if (!viewer.IsDisposed) return;
                }
                else if (next > 0 && dialog.GetType().GetProperty("PreviewFaxCoverBw", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog) != null) return;
                // Finalizers run here, not on their own thread while the next preview loads its layout off the UI thread.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (next < clicks.Length) { clicks[next++](); return; }
                timer.Stop();
                dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
            };
            timer.Start();
        }

        // Where the cover dialogs read the layout: print/kor beside the program.
        static string CoverPath()
        {
            string drf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor", "SFDC0001.drf");
            Directory.CreateDirectory(Path.GetDirectoryName(drf));
            return drf;
        }

        // The fax cover layout: its fields are the parameters the cover dialogs set (SetStringData), each beside its caption.
        static ReportTemplate CoverTemplate()
        {
            ReportTemplate template = new ReportTemplate { Name = "SFDC0001" };
            Report report = new Report(1) { Id = Guid.NewGuid().ToString(), Name = "Report1" };
            BandTitle band = new BandTitle(new DzRectangle(0, 0, 700, 520)) { Name = "BandTitle1" };
            string[] fields = { "NM_TITLE", "제목", "NO_DOCUMENT", "문서번호", "MN_YEAR", "년", "MN_MONTH", "월", "MN_DAY", "일", "NM_RECEIVER", "수신", "TEL_RECEIVER", "수신 전화", "FAX_RECEIVER", "수신 팩스", "NM_SENDER", "발신", "TEL_SENDER", "발신 전화", "FAX_SENDER", "발신 팩스", "MN_TOTALPAGE", "총 매수", "NM_CONTENTS", "내용" };
            for (int i = 0; i < fields.Length; i += 2)
            {
                int y = i * 15 + 10;
                band.ControlList.Add(new ControlLabel(new DzRectangle(10, y, 120, 26)) { Name = "Caption" + i, Text = fields[i + 1], NoBorder = true });
                band.ControlList.Add(new ControlLabel(new DzRectangle(130, y, 560, i == 24 ? 80 : 26)) { Name = fields[i], DataType = DataTypes.ParameterLabel, ParameterName = fields[i], Font = new Font(FontFamily.GenericSansSerif, 10) });
            }
            report.Layers[1].Bands.Add(band);
            report.Layers[1].Bands.InSequence();
            foreach (ComponentsObject co in report.GetChildComponent<ComponentsObject>(true)) co.Id = Guid.NewGuid().ToString();
            template.ReportList.Add(report);
            Common.SetParent(template);
            return template;
        }

        // Reads and closes each message box as the user would (a second timer: a tick does not fire again while its own
        // handler runs).
        static Timer AnswerBoxes()
        {
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().GetField("_argument", BindingFlags.NonPublic | BindingFlags.Instance) != null).ToList())
                {
                    var message = (Melralia.Common.Windows.Forms.MsgBoxArgument)box.GetType().GetField("_argument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    Console.WriteLine("  message box: {0}: {1}", message.Caption, message.Text.Split('\n')[0].Trim());
                    box.Close();
                }
            };
            answer.Start();
            return answer;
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

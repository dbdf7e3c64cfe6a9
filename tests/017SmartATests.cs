using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Examples;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class SmartA017Tests
    {
        [Fact]
        public void ScreenWritesAndReadsRowsThroughItsBusinessLayer()
        {
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", Path.Combine(Path.GetTempPath(), "sdb-t017-" + Guid.NewGuid().ToString("N").Substring(0, 8)));
            IWorkspaceContext wc = Example016.Workspace("KL-TEST");
            using (Screen017 screen = new Screen017 { WorkspaceContext = wc })
            {
                Assert.Equal(2, screen.SaveAndList());
                Assert.IsType<FORM.SAPP0080.Logics.BusinessProcessLayer>(screen.BusinessProcessLayer);
            }
        }

        [Fact]
        public void FaxForPreviewAndItsResultAreWrittenAndRefusedByTheFaxService()
        {
            using (Example007.Connect(new string[0]))
            {
                Example016.Workspace("KL-TEST");
                OneShotAPI api = new OneShotAPI { _CNO = Example007.Cno };
                string tif = Path.Combine(Path.GetTempPath(), "t017.tif");
                File.WriteAllBytes(tif, new byte[] { 0x49, 0x49, 0x2A, 0 });
                FDOCPrintPreview fax = Example017.PreviewFax();
                Assert.Equal(0, api.SendFaxForPreview(Example007.Cno, tif, fax));
                Assert.Contains("QuamevelInvalidTokenException", Example017.LastTrace("SendFaxForPreview")); // the fax service's 401
                FSDOCFaxResult query = new FSDOCFaxResult();
                query.FSInfo.FaxInfo.Add(new FaxInfoResult(new FaxRequestList("202612", fax.FSInfo.SmartFaxKey)));
                string xml;
                Assert.Equal(0, api.GetFaxResult(query, out xml));
                Assert.Contains("QuamevelInvalidTokenException", Example017.LastTrace("GetFaxResult"));
            }
        }

        [Fact]
        public void SuperBookScreenAndDialogOpenOnAWorkspace()
        {
            IWorkspaceContext wc = Example016.Workspace("KL-TEST");
            using (SBForm form = new SBForm { WorkspaceContext = wc })
            using (SBDialog dialog = new SBDialog())
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                Assert.True(form.Visible);
                dialog.WorkspaceContext = wc;
                Assert.Same(wc, dialog.WorkspaceContext);
                form.Close();
            }
        }

        [Fact]
        public void KeyLockExceptionStaysOffWithoutACertificate()
        {
            IWorkspaceContext wc = Example016.Workspace("KL-TEST");
            using (Screen017 screen = new Screen017 { WorkspaceContext = wc })
            {
                Assert.False(screen.KeyLock);
                Assert.False(screen.KeyLockEU);
            }
        }

        [Fact]
        public void DualBarGivesTheEdgeToTheLayerAhead()
        {
            using (var bar = new Melralia.Common.BpControls.RarProgressBar { Size = new System.Drawing.Size(100, 12) })
            {
                bar.Value = 40;
                bar.MasterValue = 70;
                Assert.True(((Melralia.Common.BpControls.RarProgressPainter)bar.MasterPainter).ShowEdge);
                Assert.False(((Melralia.Common.BpControls.RarProgressPainter)bar.ProgressPainter).ShowEdge);
                bar.Value = 70;
                Assert.True(((Melralia.Common.BpControls.RarProgressPainter)bar.ProgressPainter).ShowEdge);
                using (var bmp = new System.Drawing.Bitmap(100, 12))
                {
                    bar.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, 100, 12));
                    Assert.NotEqual(bmp.GetPixel(20, 6), bmp.GetPixel(90, 6)); // the filled part differs from the background
                }
            }
        }

        [Fact]
        public void UserDefinedColumnsComeBackTyped()
        {
            IWorkspaceContext wc = Example016.Workspace("");
            DzDirectCommand command = new DzDirectCommand(wc);
            command.ExecuteNonQuery(DatabaseTypeEnum.Business, "CREATE TABLE IF NOT EXISTS T017 (AM TEXT)");
            command.ExecuteNonQuery(DatabaseTypeEnum.Business, "INSERT INTO T017 VALUES ({0})", "1500");
            DataSet ds = command.ExecuteQuery(DatabaseTypeEnum.Business, "SELECT AM FROM T017", null, new Dictionary<string, Type> { { "AM", typeof(decimal) } });
            Assert.Equal(typeof(decimal), ds.Tables[0].Columns["AM"].DataType);
            Assert.Equal(1500m, ds.Tables[0].Rows[0]["AM"]);
        }
    }
}

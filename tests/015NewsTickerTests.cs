using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Examples;
using Melralia.BravoVex.NewsTicker;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class NewsTickerTests
    {
        [Fact]
        public void TickerSlidesTheRowsOfItsTable()
        {
            var table = new DataTable();
            foreach (string c in new[] { "T", "S", "TITLE", "D", "SEQ", "URL", "KEY" }) table.Columns.Add(c);
            table.Rows.Add("뉴스", "A", "first", "", "1", "", "");
            table.Rows.Add("뉴스", "B", "second", "", "2", "", "");
            var form = new Form();
            var ticker = new NewsTickerControl { Size = new Size(300, 20) };
            form.Controls.Add(ticker);
            Control inner = null;
            int top = 0, rows = 0;
            string second = null;
            var script = new Script(form);
            script.Do(() => { ticker.SetDataSource(table, 100, 5); inner = ticker.Controls.Cast<Control>().First(c => c.Height > ticker.Height); });
            for (int i = 0; i < 20; i++) script.Do(() => { });
            script.Do(() => { top = inner.Top; rows = inner.Controls.Count; second = inner.Controls[1].Text; });
            Assert.Equal(0, script.Run());
            Assert.Equal(3, rows);               // two rows and the first again for the wrap
            Assert.Contains("second", second);
            Assert.True(top < 0, "the rows did not move: " + top);
        }

        [Fact]
        public void ClickedRowOpensItsArticleWindow()
        {
            var table = new DataTable();
            foreach (string c in new[] { "T", "S", "TITLE", "D", "SEQ", "URL", "KEY" }) table.Columns.Add(c);
            table.Rows.Add("뉴스", "A", "first", "", "1", "http://127.0.0.1:1/a", "");
            var form = new Form();
            var ticker = new NewsTickerControl { Size = new Size(300, 20) };
            form.Controls.Add(ticker);
            bool opened = false;
            var script = new Script(form);
            script.Do(() =>
            {
                ticker.SetDataSource(table, 100000, 100);
                Control row = ticker.Controls.Cast<Control>().First(c => c.Height > ticker.Height).Controls[0];
                Melralia.Framework.Win32.User32.PostMessage(row.Handle, 0x0201, 1, 5 | (5 << 16));
                Melralia.Framework.Win32.User32.PostMessage(row.Handle, 0x0202, 0, 5 | (5 << 16));
            });
            script.Do(() => { });
            script.Do(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is NewsTickerDropDown) { opened = f.Visible; f.Close(); }
            });
            Assert.Equal(0, script.Run());
            Assert.True(opened);
        }

        [Fact]
        public void UnreadNoticeComesFirstUntilItIsRead()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ticker-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string xml = Path.Combine(folder, "news.xml");
            Example015.WriteNews(xml, new[] { "S|headline" });
            string read = Path.Combine(Application.StartupPath, "NotifyTicker.upw");
            File.Delete(read);
            var ticker = new NewsTickerControl { NewsWorkSpaceContext = new Example015.Workspace(Example015.NoticeDatabase(folder)) };

            DataTable before = ticker.GetXmlData(xml);
            ticker.emUpdater("N001", read);
            DataTable after = ticker.GetXmlData(xml);
            File.Delete(read);

            Assert.Equal(new[] { "긴급공지", "S" }, before.Rows.Cast<DataRow>().Select(r => r[1].ToString()).ToArray());
            Assert.Equal(new[] { "S" }, after.Rows.Cast<DataRow>().Select(r => r[1].ToString()).ToArray());
        }
    }
}

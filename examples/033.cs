using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Windows.Shared.Drawing;
using Melralia.Framework.Windows.Shared.Formatter;

namespace Examples
{
    // 033: the shared UI helpers. Examples.exe 033 [data.xml]
    // Date strings, word helpers, fill-char formatting, subtotal rows, XML-to-INSERT, spreadsheet detection,
    // and a border painted from WndProc through the Win32 wrapper (read back from the screen).
    public static class Example033
    {
        public static int Run(string[] args)
        {
            Console.WriteLine("AddMonths(20240131, 1) = " + DateUtil.AddMonths("20240131", 1));
            Console.WriteLine("AddYears(20240229, 1) = " + DateUtil.AddYears("20240229", 1));
            Console.WriteLine("AddDays(20241231, 1) = " + DateUtil.AddDays("20241231", 1));
            Console.WriteLine("MakeDateString(2024, 3, 5) = " + DateUtil.MakeDateString(2024, 3, 5));
            Console.WriteLine("GetStringDateFromTermMonths(2024-01-31, 1) = " + DateUtil.GetStringDateFromTermMonths(new DateTime(2024, 1, 31), 1));
            Console.WriteLine("HIWORD/LOWORD(0x00050003) = {0}/{1}, MAKELONG(3, 5) = 0x{2:X8}", ControlUtil.HIWORD(0x00050003), ControlUtil.LOWORD(0x00050003), ControlUtil.MAKELONG(3, 5));
            Console.WriteLine("Format {0:-*6}|{1:010} = " + string.Format(FillCharFormat.Formatter, "{0:-*6}|{1:010}", "ab", 42));

            DataTable table = new DataTable("ledger");
            foreach (string c in new[] { "dept", "acct", "title", "amt" }) table.Columns.Add(c);
            table.Rows.Add("D1", "A1", "rent", "100");
            table.Rows.Add("D1", "A1", "rent", "50");
            table.Rows.Add("D1", "A2", "fee", "30");
            table.Rows.Add("D2", "A1", "rent", "70");
            PrintUtil.AddStatistics(table, new[] { "dept", "acct" }, "title", new[] { "account total", "department total" }, new[] { "amt" }, true);
            foreach (DataRow row in table.Rows) Console.WriteLine("  {0} {1} {2,-16} {3}", row[0], row[1], row[2], row[3]);

            string xml = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example033.xml");
            if (args.Length == 0)
            {
                DataSet set = new DataSet("data");
                DataTable items = set.Tables.Add("item");
                items.Columns.Add("code"); items.Columns.Add("name"); items.Columns.Add("qty", typeof(int));
                items.Rows.Add("A01", "O'Brien's", 3);
                items.Rows.Add("A02", DBNull.Value, 5);
                items.Rows.Add("A03", "plain", 7);
                set.WriteXml(xml, XmlWriteMode.WriteSchema);
            }
            foreach (string batch in XmlUtil.GetXmlQuery(xml, "ITEM", 2)) Console.Write("batch:\n" + batch);

            Console.WriteLine("InstalledExcel = " + ExcelTemplate.InstalledExcel);

            Color border = BorderPixel(Color.Red);
            Console.WriteLine("border pixel after WM_PAINT = " + border);
            return border.ToArgb() == Color.Red.ToArgb() ? 0 : 1;
        }

        /// <summary>Shows a panel that paints a 1 px border from its WndProc with DrawUtil, and reads the top-left pixel off the screen.</summary>
        public static Color BorderPixel(Color color)
        {
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(640, 420), Size = new Size(200, 150), TopMost = true })
            {
                BorderedPanel panel = new BorderedPanel { BorderColor = color, Location = new Point(20, 20), Size = new Size(100, 60), BackColor = Color.White };
                form.Controls.Add(panel);
                form.Show();
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Color pixel = Color.Empty;
                for (int i = 0; i < 50 && pixel.ToArgb() != color.ToArgb(); i++)
                {
                    // Waits for the X server to show the window; each round repaints and reads the top-left pixel again.
                    panel.Invalidate();
                    panel.Update();
                    System.Windows.Forms.Application.DoEvents();
                    Point origin = panel.PointToScreen(Point.Empty);
                    using (Bitmap shot = new Bitmap(1, 1))
                    {
                        using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(origin, Point.Empty, new Size(1, 1));
                        pixel = shot.GetPixel(0, 0);
                    }
                    if (pixel.ToArgb() != color.ToArgb()) System.Threading.Thread.Sleep(50);
                }
                return pixel;
            }
        }

        /// <summary>As the framework's bordered controls do: after the default paint, DrawUtil draws the border on WM_PAINT.</summary>
        public class BorderedPanel : Panel
        {
            public Color BorderColor;

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                DrawUtil.DrawBorder(ref m, Width, Height, BorderColor, ButtonBorderStyle.Solid);
            }
        }
    }
}

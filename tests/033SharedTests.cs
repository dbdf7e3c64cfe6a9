using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Windows.Shared.Formatter;
using Melralia.Fuzzy.Framework;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class SharedTests
    {
        [Fact]
        public void DateStringsClampToTheMonthEnd()
        {
            Assert.Equal("20240229", DateUtil.AddMonths("20240131", 1));
            Assert.Equal("20250101", DateUtil.AddDays("20241231", 1));
        }

        [Fact]
        public void FillCharFormatPadsLeftOrRight()
        {
            Assert.Equal("ab***|00042", string.Format(FillCharFormat.Formatter, "{0:-*5}|{1:05}", "ab", 42));
        }

        [Fact]
        public void SubtotalRowsFollowEachAccountAndDepartment()
        {
            DataTable t = new DataTable();
            foreach (string c in new[] { "dept", "acct", "title", "amt" }) t.Columns.Add(c);
            t.Rows.Add("D1", "A1", "x", "10");
            t.Rows.Add("D1", "A2", "x", "5");
            t.Rows.Add("D2", "A1", "x", "7");
            PrintUtil.AddStatistics(t, new[] { "dept", "acct" }, "title", new[] { "acc", "dep" }, new[] { "amt" }, false);
            List<string> rows = new List<string>();
            foreach (DataRow r in t.Rows) rows.Add(r["title"] + ":" + r["amt"]);
            Assert.Equal(new[] { "x:10", "acc:10", "x:5", "acc:5", "dep:15", "x:7", "acc:7", "dep:7" }, rows);
        }

        [Fact]
        public void XmlRowsBecomeInsertBatches()
        {
            DataSet set = new DataSet("d");
            DataTable items = set.Tables.Add("item");
            items.Columns.Add("name"); items.Columns.Add("qty", typeof(int));
            items.Rows.Add("it's", 1);
            items.Rows.Add(DBNull.Value, 2);
            items.Rows.Add("c", 3);
            MemoryStream stream = new MemoryStream();
            set.WriteXml(stream, XmlWriteMode.WriteSchema);
            stream.Position = 0;
            List<string> batches = XmlUtil.GetXmlQuery(stream, "T", 2);
            Assert.Equal(2, batches.Count);
            Assert.Contains("INSERT INTO T (name, qty) VALUES ('it''s', 1);", batches[0]);
            Assert.Contains("VALUES (null, 2);", batches[0]);
            Assert.Contains("VALUES ('c', 3);", batches[1]);

            // A second table's rows follow the first table's last batch once, and its dates are quoted.
            DataTable days = set.Tables.Add("day");
            days.Columns.Add("at", typeof(DateTime));
            days.Rows.Add(new DateTime(2024, 3, 1));
            stream = new MemoryStream();
            set.WriteXml(stream, XmlWriteMode.WriteSchema);
            stream.Position = 0;
            batches = XmlUtil.GetXmlQuery(stream, "T", 2);
            Assert.Equal(3, batches.Count);
            Assert.Equal("INSERT INTO T (at) VALUES ('2024-03-01 00:00:00.000');" + Environment.NewLine, batches[2]);
        }

        [Fact]
        public void SpreadsheetFoundByPlatformOrLastRegistryProbe()
        {
            const string hcell = @"SOFTWARE\HNC\Shared\Install Information\HCell2010";
            FuzzyFramework.GlobalObjects["Platform"] = "2";
            try { Assert.True(ExcelTemplate.InstalledExcel); }
            finally { FuzzyFramework.GlobalObjects["Platform"] = "1"; }
            Assert.False(ExcelTemplate.InstalledExcel);
            Registry.LocalMachine.CreateSubKey(hcell).Close();
            try { Assert.True(ExcelTemplate.InstalledExcel); }
            finally { Registry.LocalMachine.DeleteSubKey(hcell); }
        }

        [Fact]
        public void BorderIsPaintedFromWndProcThroughTheWin32Wrapper()
        {
            Assert.Equal(Color.Blue.ToArgb(), Examples.Example033.BorderPixel(Color.Blue).ToArgb());
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Examples;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class OneGridTests
    {
        [Fact]
        public void LayoutScriptMakesTypedCellsBoundToTheTable()
        {
            DataTable data = Example035.Data();
            SpOneGrid grid = Example035.Grid(data);
            Assert.Equal(CellTypeEnum.TextBox, grid.GetCell("0:NAME").CellType);
            Assert.Equal(CellTypeEnum.CurrencyEditBox, grid.GetCell("0:AMT").CellType);
            Assert.Equal(CellTypeEnum.MaskEditBox, grid.GetCell("0:DT").CellType);
            Assert.Equal(CellTypeEnum.MultiLineTextBox, grid.GetCell("0:NOTE").CellType);
            Assert.Equal("20240101", grid.GetData("0:DT"));
            grid.SetData("0:NAME", "Park");
            Assert.Equal("Park", data.Rows[0]["NAME"]);
        }

        [Fact]
        public void TypedValuesAndLookupReachTheTable()
        {
            DataTable data = Example035.Data();
            var form = new Form { ClientSize = new Size(400, 120) };
            SpOneGrid grid = Example035.Grid(data);
            form.Controls.Add(grid);
            ((OneGridControlBase)grid).CodeHelp += (s, e) => grid.SetData(e.CellID, "X-" + e.HelpID);
            var script = new Script(form);
            // The window loses activation while a cell is being edited: later edits still open.
            script.Do(() => { grid.Focus(); grid.Select("0:NAME"); }).Chars("Lee");
            script.Do(() => typeof(Form).GetMethod("OnDeactivate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty }));
            script.Do(() => { grid.Focus(); grid.Select("0:AMT"); }).Chars("12345").Key(Keys.Enter);
            script.Do(() => grid.Select("0:DT")).Chars("20250315").Key(Keys.Enter);
            script.Do(() => grid.Select("0:CODE")).Key(Keys.F2);
            Assert.Equal(0, script.Run());
            Assert.Equal("12345", data.Rows[0]["AMT"]);
            Assert.Equal("20250315", data.Rows[0]["DT"]);
            Assert.Equal("X-CUSTOMER", data.Rows[0]["CODE"]);
        }

        [Fact]
        public void MemosComeFromAndGoBackToTheMemoTable()
        {
            SpOneGrid grid = Example035.Grid(Example035.Data());
            var memo = new DataTable();
            foreach (string c in new[] { "PRD", "FORM", "PAGE", "GRP", "CODE", "ID_CELL", "NM_MEMO_TITLE", "NM_MEMO" }) memo.Columns.Add(c);
            memo.Rows.Add("2024", "F1", "1", "G", "C", "0:AMT", "t", "note text");
            memo.Rows.Add("2024", "F1", "1", "G", "C", "9:NONE", "x", "no such cell");
            grid.SetMemoDataSource(memo, new MemoInitInfo());
            Assert.Equal("note text", grid.GetCell("0:AMT").MemoContent);
            grid.GetMemoDataSource();
            DataTable back = grid.GetMemoDataSource();
            Assert.Single(back.Select("ID_CELL = '0:AMT'"));
        }
    }
}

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
    public class SpOneGridTests
    {
        [Fact]
        public void SpEventsCarryTheEditAndTheMoveDirection()
        {
            var data = new DataTable();
            foreach (string c in new[] { "KEY", "NAME", "KIND", "OPT", "AGREE" }) data.Columns.Add(c);
            data.Rows.Add("0", "", "", "", "");
            var form = new Form();
            var grid = new SpOneGrid { Size = new Size(270, 100), AllowEditing = true };
            form.Controls.Add(grid);
            grid.CellInfo = Example036.Layout();
            grid.SetDataSource(data, "KEY");
            string finished = null;
            SpDirectionType? moved = null;
            grid.FinishEdit += (s, e) => finished = e.CellID + "=" + e.NewData;
            grid.CellMove += (s, e) => { if (moved == null) moved = e.Direction; };
            var script = new Script(form);
            script.Do(() => { grid.Focus(); grid.Select("0:NAME"); }).Chars("Yun").Key(Keys.Enter);
            Assert.Equal(0, script.Run());
            Assert.Equal("0:NAME=Yun", finished);
            Assert.Equal(SpDirectionType.Enter, moved);
            Assert.Equal("Yun", data.Rows[0]["NAME"]);
        }

        [Fact]
        public void MaskFormattingFillsDigitsAroundLiterals()
        {
            Assert.Equal("120-81-47521", SpMaskUtil.ApplyMaskFormatting("###-##-#####", "1208147521"));
        }
    }
}

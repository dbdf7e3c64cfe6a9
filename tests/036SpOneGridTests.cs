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
        public void ValueListPickIsWrittenAsItsValue()
        {
            var data = new DataTable();
            foreach (string c in new[] { "KEY", "NAME", "KIND", "OPT", "AGREE" }) data.Columns.Add(c);
            data.Rows.Add("0", "", "", "", "");
            var form = new Form();
            var grid = new SpOneGrid { Size = new Size(270, 100), AllowEditing = true };
            form.Controls.Add(grid);
            grid.CellInfo = Example036.Layout();
            grid.SetDataSource(data, "KEY");
            grid.SetDataMap("0:KIND", new[] { "P", "C", "G" }, new[] { "개인", "법인", "단체" });
            var script = new Script(form);
            script.Do(() => { grid.Focus(); grid.Select("0:KIND"); });
            script.Do(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is PopupList && f.Visible)
                        Melralia.Framework.Win32.User32.PostMessage(f.Handle, 0x0201, 1, 10 | ((4 + 1 * 18 + 9) << 16));
            });
            script.Do(() => { });
            Assert.Equal(0, script.Run());
            Assert.Equal("C", data.Rows[0]["KIND"]);
        }

        [Fact]
        public void MaskFormattingFillsDigitsAroundLiterals()
        {
            Assert.Equal("120-81-47521", SpMaskUtil.ApplyMaskFormatting("###-##-#####", "1208147521"));
            Assert.Equal("2024년03월", SpMaskUtil.ApplyMaskFormatting("####년##월", "202403"));
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.OneGrid;

namespace Examples
{
    // 036: SpOneGrid as screens use it. Examples.exe 036 [name] [kind index] [screenshot.png]
    // Lays out a grid with a text cell, a value-list cell, radio buttons and a check box, handles
    // its Sp events (FinishEdit, CellMove, CodeHelp, OwnerDrawCell), types a name, moves on with Enter,
    // picks a kind from the drop-down list, sets the choice cells and prints what the table holds.
    public static class Example036
    {
        public static string Layout()
        {
            var sb = new StringBuilder("FONT(-12,0,\"굴림\",400,0,0,0,0,0)\n");
            for (int side = 0; side < 4; side++) sb.AppendFormat("LINETYPE({0},0,1,0)\n", side);
            string[,] cells = { { "이름", "@0:NAME", "EX(20)" }, { "구분", "@0:KIND", "EX(10)" }, { "방식", "@0:OPT", "EX(10)" }, { "동의", "@0:AGREE", "EX(10)" } };
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                sb.Append(Example035.Cell(0, i * 24, 60, i * 24 + 24, i, 0, cells[i, 0], "", "S", 15790320, 37));
                sb.Append(Example035.Cell(60, i * 24, 260, i * 24 + 24, i, 1, cells[i, 1], "", cells[i, 2], 16777215, 36));
            }
            return sb.ToString();
        }

        public static int Run(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "Lee";
            int kind = args.Length > 1 ? int.Parse(args[1]) : 1;
            string shot = args.Length > 2 ? args[2] : null;

            var data = new DataTable("T");
            foreach (string c in new[] { "KEY", "NAME", "KIND", "OPT", "AGREE" }) data.Columns.Add(c);
            data.Rows.Add("0", "", "", "", "");

            var form = new Form { Text = "036 SpOneGrid", ClientSize = new Size(300, 200) };
            var grid = new SpOneGrid { Location = new Point(10, 10), Size = new Size(270, 100), AllowEditing = true, BorderStyle = SpBorderStyleEnum.FixedSingle };
            form.Controls.Add(grid);
            grid.CellInfo = Layout();
            grid.SetDataSource(data, "KEY");
            grid.SetDataMap("0:KIND", new[] { "P", "C", "G" }, new[] { "개인", "법인", "단체" });
            grid.SetButtonInfo("0:OPT", CellTypeEnum.RadioButton, new[] { "우편", "팩스" });
            grid.SetButtonInfo("0:AGREE", CellTypeEnum.CheckBox, new[] { "예" });

            grid.FinishEdit += (s, e) => Console.WriteLine("Sp finish edit {0}: '{1}' -> '{2}'", e.CellID, e.OldData, e.NewData);
            grid.CellMove += (s, e) => Console.WriteLine("Sp cell move {0} -> {1} ({2})", e.OldCellID, e.NewCellID, e.Direction);
            grid.OwnerDrawCell += (s, e) => { if (e.CellID == "0:NAME" && e.Text.Length > 0) e.Style.ForeColor = Color.Blue; };

            var script = new Script(form);
            script.Do(() => { grid.Focus(); grid.Select("0:NAME"); }).Chars(name).Key(Keys.Enter);
            script.Do(() => { });
            script.Do(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is PopupList && f.Visible)
                    {
                        Console.WriteLine("value list open under {0}", grid.GetCell(grid.Row, grid.Col).CellID);
                        int y = 4 + kind * 18 + 9;   // rows of the default item height
                        Melralia.Framework.Win32.User32.PostMessage(f.Handle, 0x0201, 1, 10 | (y << 16));
                    }
            });
            script.Do(() => { });
            script.Do(() =>
            {
                grid.SetCellCheck("0:OPT", 1, CheckStateEnum.Checked);
                grid.SetCellCheck("0:AGREE", 0, CheckStateEnum.Checked);
                Console.WriteLine("choices: OPT[1]={0} AGREE[0]={1}", grid.GetCellCheck("0:OPT", 1), grid.GetCellCheck("0:AGREE", 0));
                Console.WriteLine("table: NAME='{0}' KIND='{1}' OPT='{2}' AGREE='{3}'", data.Rows[0]["NAME"], data.Rows[0]["KIND"], data.Rows[0]["OPT"], data.Rows[0]["AGREE"]);
            });
            if (shot != null) script.Do(() => Screenshot.Save(form, shot));
            return script.Run();
        }
    }
}

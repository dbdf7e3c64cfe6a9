using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.OneGrid;

namespace Examples
{
    // 035: OneGrid. Examples.exe 035 [name] [amount] [screenshot.png]
    // Lays a grid out from a layout script, binds it to a DataTable by cell id, types a name and an
    // amount into their cells (read back from the table), asks for a lookup on the code cell (the
    // screen's CodeHelp handler fills it), shows a cell's memo from a memo table, and prints the table.
    public static class Example035
    {
        // One layout script line per cell: CELL(left,top,right,bottom,_,text colour,back colour,
        // back mode,_,brush,_,row,col,cell attr,lines,align,text,format,_,_,_,cell id,_,_,_,_,_,_,mask,_)
        public static string Layout()
        {
            var sb = new StringBuilder();
            sb.Append("FONT(-12,0,\"굴림\",400,0,0,0,0,0)\n");
            for (int side = 0; side < 4; side++) sb.AppendFormat("LINETYPE({0},0,1,0)\n", side);
            string[,] cells =
            {
                { "이름", "@0:NAME", "", "EX(20)" }, { "코드", "@0:CODE", "", "EX(10)" },
                { "금액", "@0:AMT", "", "E9(12,0)" }, { "일자", "@0:DT", "yyyy-MM-dd", "EX(10)" },
                { "비고", "@0:NOTE", "", "M" },      { "사업자", "@0:BIZ", "###-##-#####", "EX(12)" },
            };
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                int row = i / 2, col = (i % 2) * 2, top = row * 24, left = col * 90;
                sb.Append(Cell(left, top, left + 60, top + 24, row, col, cells[i, 0], "", "S", 15790320, 37));
                sb.Append(Cell(left + 60, top, left + 180, top + 24, row, col + 1, cells[i, 1], cells[i, 2], cells[i, 3], 16777215, 36));
            }
            return sb.ToString();
        }

        public static string Cell(int l, int t, int r, int b, int row, int col, string text, string format, string mask, int back, int align)
        {
            return string.Format("CELL({0},{1},{2},{3},0,0,{4},1,0,0,0,{5},{6},4096,15,{7},\"{8}\",\"{9}\",0,0,0,\"\",0,0,0,0,0,0,\"{10}\",0)\n",
                l, t, r, b, back, row, col, align, text, format, mask);
        }

        public static DataTable Data()
        {
            var table = new DataTable("T");
            foreach (string c in new[] { "KEY", "NAME", "CODE", "AMT", "DT", "NOTE", "BIZ" }) table.Columns.Add(c);
            table.Rows.Add("0", "", "", "0", "20240101", "", "1208147521");
            return table;
        }

        public static SpOneGrid Grid(DataTable data)
        {
            var grid = new SpOneGrid { Location = new Point(10, 10), Size = new Size(380, 90), AllowEditing = true, UseMemo = true };
            grid.CellInfo = Layout();
            grid.SetDataSource(data, "KEY");
            grid.SetCodeHelp("0:CODE", "CUSTOMER");
            return grid;
        }

        public static int Run(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "Kim";
            string amount = args.Length > 1 ? args[1] : "1500000";
            string shot = args.Length > 2 ? args[2] : null;

            DataTable data = Data();
            var form = new Form { Text = "035 OneGrid", ClientSize = new Size(400, 200) };
            SpOneGrid grid = Grid(data);
            form.Controls.Add(grid);
            var navigator = new NavigatorBar { Location = new Point(10, 110), Size = new Size(200, 24), Text = "1 / 3" };
            form.Controls.Add(navigator);
            navigator.ArrowButtonClick += (s, e) => Console.WriteLine("navigator arrow: {0}", e.ArrowType);
            ContextMenuStripExt menu = null;
            grid.BeforeShowContextMenu += (s, e) => { menu = e.ContextMenuStrip; Console.WriteLine("context menu on {0}: {1} items", e.CellID, e.ContextMenuStrip.Items.Count); };
            grid.ShowMemoEditor += (s, e) => Console.WriteLine("memo editor {0} for {1}: '{2}'", e.State, e.CellID, e.Content);
            string fontFile = args.Length > 3 ? args[3] : "/usr/share/fonts/truetype/nanum/NanumGothic.ttf";
            if (System.IO.File.Exists(fontFile))
            {
                FontFamily family = Melralia.Framework.UI.Windows.Themes.FontUtil.AddFontFile(fontFile);
                Console.WriteLine("private font: {0} (found again: {1})", family.Name, Melralia.Framework.UI.Windows.Themes.FontUtil.GetPrivateFont(family.Name) != null);
            }
            ((OneGridControlBase)grid).FinishEdit += (s, e) => Console.WriteLine("finish edit {0}: '{1}' -> '{2}'", e.CellID, e.OldData, e.NewData);
            ((OneGridControlBase)grid).CodeHelp += (s, e) =>
            {
                Console.WriteLine("lookup {0} on {1} ({2})", e.HelpID, e.CellID, e.HelpAction);
                grid.SetData("0:CODE", "C-0042");          // the screen's lookup answers with a code
            };

            var memo = new DataTable("MEMO");
            foreach (string c in new[] { "PRD", "FORM", "PAGE", "GRP", "CODE", "ID_CELL", "NM_MEMO_TITLE", "NM_MEMO" }) memo.Columns.Add(c);
            memo.Rows.Add("2024", "F035", "1", "", "", "0:AMT", "금액 메모", "부가세 포함 금액");

            var script = new Script(form);
            script.Do(() =>
            {
                Console.WriteLine("layout: {0} cells, cell 0:NAME is {1}", grid.Cells.Count, grid.GetCell("0:NAME").CellType);
                grid.SetMemoDataSource(memo, new MemoInitInfo());
                grid.Focus();
                grid.Select("0:NAME");
            });
            script.Chars(name).Key(Keys.Enter);
            script.Do(() => grid.Select("0:AMT")).Chars(amount).Key(Keys.Enter);
            script.Do(() => grid.Select("0:DT")).Chars("20241231").Key(Keys.Enter);
            script.Do(() => grid.Select("0:CODE")).Key(Keys.F2);
            script.Do(() =>
            {
                Console.WriteLine("table: NAME='{0}' CODE='{1}' AMT='{2}' DT='{3}' BIZ='{4}'", data.Rows[0]["NAME"], data.Rows[0]["CODE"], data.Rows[0]["AMT"], data.Rows[0]["DT"], data.Rows[0]["BIZ"]);
                Console.WriteLine("grid: 0:NAME='{0}' 0:AMT='{1}' memo on 0:AMT: '{2}'", grid.GetData("0:NAME"), grid.GetData("0:AMT"), grid.GetCell("0:AMT").MemoContent);
                Rectangle r = grid.GetCell("0:AMT").Rectangle;
                Point mark = new Point(r.Right - 3, r.Top + 2);                 // the memo mark at the cell's top right
                Cursor.Position = grid.PointToScreen(mark);
                Melralia.Framework.Win32.User32.PostMessage(grid.Handle, 0x0200, 0, mark.X | (mark.Y << 16));   // WM_MOUSEMOVE
            });
            script.Do(() =>
            {
                Rectangle r = grid.GetCell("0:AMT").Rectangle;
                Melralia.Framework.Win32.User32.PostMessage(grid.Handle, 0x0204, 2, (r.X + 10) | ((r.Y + 10) << 16));   // WM_RBUTTONDOWN: the context menu
                Melralia.Framework.Win32.User32.PostMessage(navigator.Handle, 0x0201, 1, 10 | (10 << 16));             // the first arrow
                Melralia.Framework.Win32.User32.PostMessage(navigator.Handle, 0x0202, 0, 10 | (10 << 16));
            });
            script.Do(() => { if (menu != null) foreach (ToolStripItem item in menu.Items) if (item.Name == "TSM_MEMO_MODIFY") item.PerformClick(); if (menu != null) menu.Close(); });
            for (int i = 0; i < 5; i++) script.Do(() => { });
            script.Do(() => { foreach (Form f in Application.OpenForms) if (f is CellNote) Console.WriteLine("memo note shown: {0} at {1}", f.Visible, f.Location); });
            if (shot != null) script.Do(() => Screenshot.Save(form, shot));
            return script.Run();
        }
    }
}

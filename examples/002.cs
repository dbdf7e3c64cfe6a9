using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CONTROL.ImageZoom.ImageControls;

namespace Examples
{
    // 002: compare two image lists side by side. Two pages on the left, one on the right; both boards
    // are zoomed to 200% together, the left side moves to its second page, and a board is zoomed alone.
    // Examples.exe 002 [left1 left2 right]
    public static class Example002
    {
        /// <summary>A picture of the given size with a label, saved as PNG in the temp folder.</summary>
        public static string MakeImage(string name, int width, int height, Color color)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                g.DrawString(name, SystemFonts.DefaultFont, Brushes.Black, 10, 10);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        public static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        /// <summary>Raises a button's click as the mouse would .</summary>
        public static void Press(Control button, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { e });
        }

        public static string Describe(ImageBoard board)
        {
            return board.boardImage == null ? "(empty)"
                : string.Format("{0} {1}x{2} at {3:0.00}, shift {4},{5}", board.boardImage.FileName, board.boardImage.Width, board.boardImage.Height, board.boardImage.Ratio, board.boardImage.ShiftX, board.boardImage.ShiftY);
        }

        public static int Run(string[] args)
        {
            List<string> left = args.Length >= 2 ? new List<string> { args[0], args[1] }
                : new List<string> { MakeImage("left-1", 800, 1100, Color.LightYellow), MakeImage("left-2", 800, 1100, Color.LightBlue) };
            List<string> right = new List<string> { args.Length >= 3 ? args[2] : MakeImage("right-1", 800, 1100, Color.MistyRose) };
            using (Form form = new Form { ClientSize = new Size(900, 500) })
            {
                ImageControl control = new ImageControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.SetLeftImage(left);
                control.SetRightImage(right);
                ImageBoard l = Find<ImageBoard>(control, "imageBoardL"), r = Find<ImageBoard>(control, "imageBoardR");
                Console.WriteLine("== fitted:  L " + Describe(l) + " | R " + Describe(r) + " | page " + Find<Label>(control, "labelPageLeft").Text);
                Press(Find<Control>(control, "btZoom200"), "OnClick", EventArgs.Empty);
                Console.WriteLine("== 200%:    L " + Describe(l) + " | R " + Describe(r));
                Press(Find<Control>(control, "btNextPageLeft"), "OnClick", EventArgs.Empty);
                Console.WriteLine("== next:    L " + Describe(l) + " | page " + Find<Label>(control, "labelPageLeft").Text);
                r.Zoom(150);
                Console.WriteLine("== R 150%:  R " + Describe(r));
            }
            return SmartViewerZoom(Path.Combine(Path.GetTempPath(), "example002"));
        }

        /// <summary>The report pane: a DRF report on the smart viewer, zoomed to 150% by its zoom button's handler.</summary>
        public static int SmartViewerZoom(string outDir)
        {
            Directory.CreateDirectory(outDir);
            string drf = Example048.SaveDrf(Example048.MakeTemplate(), Path.Combine(outDir, "smart.drf"));
            using (Form form = new Form { ClientSize = new Size(900, 600) })
            {
                CONTROL.ImageZoom.DoubleViewer.SmartViewer smart = new CONTROL.ImageZoom.DoubleViewer.SmartViewer { Dock = DockStyle.Fill };
                form.Controls.Add(smart);
                form.Show();
                Melralia.ReportViewer.Viewer.ViewerForm2 viewer = new Melralia.ReportViewer.Viewer.ViewerForm2(false) { TopLevel = false, ProgressVisible = false };
                smart.SetTitle("전기");
                smart.SetViewer(viewer);
                viewer.SetScript(drf);
                viewer.SetRecordset("Items", Example048.MakeData(40)[0].Tables["Items"].Copy());
                viewer.PreDraw();
                viewer.Show();
                System.Windows.Forms.Application.DoEvents();
                smart.Zoom150(null, null);
                System.Windows.Forms.Application.DoEvents();
                Console.WriteLine("== smart viewer: {0} pages, zoom {1}%", viewer.GetTotalPage(), viewer.GetZoom());
            }
            return 0;
        }
    }
}

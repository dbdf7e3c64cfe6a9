using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CONTROL.ImageZoom.ImageControls;

namespace Melralia.Quamevel.Print.Extension.function
{
    /// <summary>
    /// Shows the pages of a filing's TIFF before it is sent: OK sends it, Cancel stops the filing.
    /// </summary>
    internal class TIFCheckDlg : Form
    {
        private readonly List<string> _pages = new List<string>();
        private readonly ImageBoard _board = new ImageBoard { Dock = DockStyle.Fill };
        private readonly Label _page = new Label { AutoSize = true };
        private int _current;

        internal TIFCheckDlg(string tiffPath)
        {
            Text = "전송 서식 확인";
            ClientSize = new Size(620, 820);
            using (Image tiff = Image.FromFile(tiffPath))
            {
                int count = tiff.GetFrameCount(FrameDimension.Page);
                for (int i = 0; i < count; i++)
                {
                    tiff.SelectActiveFrame(FrameDimension.Page, i);
                    string page = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1}.png", Path.GetFileNameWithoutExtension(tiffPath), i + 1));
                    tiff.Save(page, ImageFormat.Png);
                    _pages.Add(page);
                }
            }
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            bar.Controls.Add(Button("◀", (s, e) => ShowPage(_current - 1)));
            bar.Controls.Add(_page);
            bar.Controls.Add(Button("▶", (s, e) => ShowPage(_current + 1)));
            bar.Controls.Add(Button("전송", (s, e) => { DialogResult = DialogResult.OK; Close(); }));
            bar.Controls.Add(Button("취소", (s, e) => { DialogResult = DialogResult.Cancel; Close(); }));
            Controls.Add(_board);
            Controls.Add(bar);
            Shown += (s, e) => ShowPage(0);
        }

        private static Button Button(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private void ShowPage(int index)
        {
            if (index < 0 || index >= _pages.Count) return;
            _current = index;
            _board.ClearImage();
            _board.LoadImage(_pages[index]);
            _page.Text = string.Format("{0}/{1}", index + 1, _pages.Count);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 멀티(MUX) 스크래핑 상태창: 모듈(INI7, INI6, XEC, ETC)마다 기관 아이콘, 현재 조회 문구, 건수, 진행 막대.
    /// imgLst는 "NoData.png", "Complete.png"와 "{CB코드}.png" 키로 찾는다.
    /// </summary>
    public class frmMultiStatus : Form
    {
        public ImageList imgLst;
        public PictureBox picINI7, picINI6, picXEC, picETC;
        public Label lbl_INI7, lbl_INI6, lbl_XEC, lbl_ETC;
        public Label lblINI7, lblINI6, lblXEC, lblETC;
        public ProgressBar progINI7, progINI6, progXEC, progETC;

        public frmMultiStatus()
        {
            this.Name = "frmMultiStatus";
            this.Text = "통합 스크래핑";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(420, 4 * 56 + 8);
            this.BackgroundImageLayout = ImageLayout.Stretch;

            imgLst = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
            imgLst.Images.Add("NoData.png", new Bitmap(32, 32));
            imgLst.Images.Add("Complete.png", new Bitmap(32, 32));

            AddRow(0, out picINI7, out lbl_INI7, out lblINI7, out progINI7);
            AddRow(1, out picINI6, out lbl_INI6, out lblINI6, out progINI6);
            AddRow(2, out picXEC, out lbl_XEC, out lblXEC, out progXEC);
            AddRow(3, out picETC, out lbl_ETC, out lblETC, out progETC);
        }

        private void AddRow(int row, out PictureBox pic, out Label text, out Label count, out ProgressBar prog)
        {
            int top = 8 + row * 56;
            pic = new PictureBox { Location = new Point(8, top), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent };
            text = new Label { Location = new Point(48, top), Size = new Size(290, 32), BackColor = Color.Transparent };
            count = new Label { Location = new Point(342, top), Size = new Size(70, 32), TextAlign = ContentAlignment.MiddleRight, BackColor = Color.Transparent };
            prog = new ProgressBar { Location = new Point(48, top + 34), Size = new Size(364, 12) };
            this.Controls.AddRange(new Control[] { pic, text, count, prog });
        }
    }
}

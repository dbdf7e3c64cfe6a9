using System.Drawing;
using System.Windows.Forms;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 단건 스크래핑 상태창: 기관 아이콘(imgLst의 "{CB코드}.png"), 진행 막대, 단계 아이콘과 상태 문구.
    /// </summary>
    public class frmSingleStatus : Form
    {
        public PictureBox picImage;
        public PictureBox picInfo;
        public ImageList imgLst;
        public ProgressBar progStatus;
        public Label lblStatus;

        public frmSingleStatus()
        {
            this.Name = "frmSingleStatus";
            this.Text = "스크래핑";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(360, 130);
            this.BackgroundImageLayout = ImageLayout.Stretch;

            imgLst = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
            picImage = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent };
            picInfo = new PictureBox { Location = new Point(12, 56), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent };
            lblStatus = new Label { Location = new Point(56, 12), Size = new Size(292, 76), BackColor = Color.Transparent };
            progStatus = new ProgressBar { Location = new Point(12, 100), Size = new Size(336, 16) };
            this.Controls.AddRange(new Control[] { picImage, picInfo, lblStatus, progStatus });
        }
    }
}

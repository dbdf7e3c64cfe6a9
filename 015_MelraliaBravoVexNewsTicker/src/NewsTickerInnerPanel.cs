using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// The tall panel the ticker slides: one row per news item, each as high as the ticker, and
    /// the first item once more at the bottom so the slide wraps without a jump. A click on a
    /// row opens its article in a NewsTickerDropDown and marks an urgent notice read.
    /// Row values are read by position, as GetXmlData builds them: type, source, title, date,
    /// sequence, address, notice key.
    /// </summary>
    internal class NewsTickerInnerPanel : Panel
    {
        private readonly NewsTickerControl _owner;
        private NewsTickerDropDown _dropDown;

        public NewsTickerInnerPanel(NewsTickerControl owner)
        {
            _owner = owner;
            BackColor = ColorConfig.TICKER_BACK_COLOR;
            DoubleBuffered = true;
        }

        public void UpdatePanelItem()
        {
            Controls.Clear();
            DataTable data = _owner.NewsData;
            if (data == null || data.Rows.Count == 0) return;
            for (int i = 0; i <= data.Rows.Count; i++)
            {
                DataRow row = data.Rows[i % data.Rows.Count];
                Label item = new Label();
                item.AutoSize = false;
                item.Location = new Point(0, i * _owner.Height);
                item.Size = new Size(Width, _owner.Height);
                item.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                item.TextAlign = ContentAlignment.MiddleLeft;
                item.Font = new Font("굴림체", 9.0f, FontStyle.Regular);
                item.Cursor = Cursors.Hand;
                item.Tag = row;
                item.Text = string.Format(" [{0}] {1}", row[1], row[2]);
                item.ForeColor = row[0].ToString() == "긴급공지" ? ColorConfig.TICKER_EMERGENCY_COLOR : ColorConfig.TICKER_TEXT_COLOR;
                item.Click += new EventHandler(item_Click);
                Controls.Add(item);
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            DataRow row = (DataRow)((Control)sender).Tag;
            string url = row[5].ToString();
            string key = row[6].ToString();

            if (_dropDown != null && !_dropDown.IsDisposed) _dropDown.Close();
            _dropDown = new NewsTickerDropDown();
            if (url.Length > 0)
                _dropDown.Content.StartNavigate(url);
            else if (row[4].ToString().Length > 0)
                _dropDown.Content.StartNavigate(ProductConfig.DEFAULT_GUBUN, row[4].ToString());
            else
                _dropDown.Content.StartNavigate();
            _dropDown.Show(_owner, new Point(0, _owner.Height));

            if (key.Length > 0)
                _owner.emUpdater(key, Path.Combine(System.Windows.Forms.Application.StartupPath, EmergencyLoader.READ_FILE));
        }
    }
}

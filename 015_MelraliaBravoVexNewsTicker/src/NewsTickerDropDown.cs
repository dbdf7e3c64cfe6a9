using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// Borderless pop-up window that holds the article viewer (NewsTickerContent) under a ticker
    /// row. Closing it releases the viewer's browser.
    /// </summary>
    public class NewsTickerDropDown : Form
    {
        private readonly NewsTickerContent _content;

        public NewsTickerDropDown()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            _content = new NewsTickerContent(this);
            ClientSize = ProductConfig.CONTENT_SIZE;
            _content.Dock = DockStyle.Fill;
            Controls.Add(_content);
        }

        public NewsTickerContent Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Shows the pop-up at a point in the ticker's client coordinates.
        /// </summary>
        public void Show(Control ticker, Point location)
        {
            Location = ticker.PointToScreen(location);
            Show(ticker.FindForm());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _content.Dispose();
        }
    }
}

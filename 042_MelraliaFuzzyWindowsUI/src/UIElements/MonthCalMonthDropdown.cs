/*
 * Pops up a 42 by 192 dropdown that lists twelve consecutive months, starting at the month passed
 * in, as labels stacked inside a bordered panel. Hovering over a label tints it. Clicking a label
 * stores its month number in SelectedValue and closes the dropdown. If the dropdown closes any
 * other way, SelectedValue stays 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public class MonthCalMonthDropdown : ToolStripDropDown
    {
        int _startMonth;
        /// <summary>
        /// 0 means no month was picked; otherwise it holds a value from 1 to 12.
        /// </summary>
        int _selectedValue;

        Panel _hostPanel;
        ToolStripControlHost _host;

        public int SelectedValue
        {
            get
            {
                return _selectedValue;
            }
        }        

        public MonthCalMonthDropdown(int year, int month)
        {
            _startMonth = month;
            _selectedValue = 0;
            
            _hostPanel = new Panel();

            this.AutoSize = false;
            this.DoubleBuffered = true;
            this.ResizeRedraw = false;
            this.DropShadowEnabled = false;
            this.Margin = Padding.Empty;
            this.Padding = Padding.Empty;
            // Twelve rows of 16 pixels give the 192-pixel height, and the host panel is sized to
            // match.
            this.Size = new Size(42, 192);

            _hostPanel.BorderStyle = BorderStyle.FixedSingle;
            _hostPanel.Location = new Point(0, 0);
            _hostPanel.Size = new Size(42, 192);

            SetLabels();
          
            // The panel is wrapped in a ToolStripControlHost because a ToolStripDropDown holds
            // ToolStripItems, not plain controls.
            _host = new ToolStripControlHost(_hostPanel);
            _host.Margin = Padding.Empty;
            _host.Padding = Padding.Empty;
            _host.AutoSize = false;
            this.Items.Add(_host);     
        }

        private void SetLabels()
        {
            Label _hostLabel;

            for (int i = 0; i < 12; i++)
            {
                _hostLabel = new Label();
                _hostLabel.BackColor = Color.White;
                _hostLabel.Font = new Font("굴림", 9F, FontStyle.Regular);
                // Rows stack downward 16 pixels apart, so the last row (i = 11) starts at y 176
                // and ends on the panel's bottom edge. With _startMonth 11 the rows read 11, 12, 1
                // and so on through 10.
                _hostLabel.Location = new Point(0, i * 16);
                _hostLabel.Size = new Size(42, 16);
                // Months run from _startMonth for 12 rows, wrapping from 12 back to 1. The Name
                // holds the bare number that the click handler parses back.
                _hostLabel.Text = (((i + _startMonth - 1) % 12) + 1).ToString() + " 월";
                _hostLabel.Name = (((i + _startMonth - 1) % 12) + 1).ToString();
                _hostLabel.TextAlign = ContentAlignment.MiddleCenter;
                _hostLabel.MouseEnter += new EventHandler(_hostLable_MouseEnter);
                _hostLabel.MouseLeave += new EventHandler(_hostLable_MouseLeave);
                _hostLabel.MouseClick += new MouseEventHandler(hostLable_MouseClick);
             
                _hostPanel.Controls.Add(_hostLabel);
            }
        }
        private void hostLable_MouseClick(object sender, MouseEventArgs e)
        {
            // Parses the month from the label's Name, which holds only the number, so the caller
            // can read SelectedValue once the dropdown has closed.
            _selectedValue = Convert.ToInt32(((Label)sender).Name);
            this.Close();
        }
        private void _hostLable_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).BackColor = Color.White;
        }
        private void _hostLable_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).BackColor = Color.SkyBlue;
        }
    }
}

/*
 * Provides a character picker dialog. Each category in the list carries one or more hexadecimal
 * code point ranges in its Tag. Selecting a category expands those ranges into one-character
 * strings, packs them 15 per row into a DataTable and binds it to the grid. The Copy button and a
 * double-click gather the selected cells into the text box, and Apply puts that text in front of
 * the text of each selected label in the current report template. When the private font collection
 * has a family, the first one is used in the text box and the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing;
using System.ComponentModel;

namespace Melralia.ReportDesigner.Components.Dialog
{
    public class CharMapForm : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox_copyBox;
        private Label label1;
        private Button button_Copy;
        private Button button_app;
        private ListView listView1;
        private Label label2;
        private Button button1;
        private Label label3;
        private Label label4;
        private DataGridView Gridview_charmap;


        public CharMapForm()
        {
            InitializeComponent();
            // The first private font family replaces the text box's font, keeping its size and
            // style.
            if (Environment.Common._privateFontCollection.Families.Length > 0)
            {
                textBox_copyBox.Font = new Font(Environment.Common._privateFontCollection.Families[0], textBox_copyBox.Font.Size, textBox_copyBox.Font.Style);
            }

            InitializeListView();
            // Selecting the first item raises SelectedIndexChanged, so the grid is filled when the
            // dialog opens. This must follow InitializeListView, because Items[0] does not exist
            // before then.
            listView1.Items[0].Selected = true;

        }

        private void InitializeListView()
        {

            ListViewItem Charitem = new ListViewItem();
            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_CIRCLECHAR);
            Charitem.Tag = new string[] { "\\ue11d,\\ue14e", "\\u2460,\\u246e", "\\ue000,\\ue11c" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_MONEY);
            Charitem.Tag = new string[] { "\\u20a0,\\u20cf" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_ARROW);
            Charitem.Tag = new string[] { "\\u2190,\\u21ff", "\\u27f0,\\u27ff", "\\u2900,\\u297f" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_MATH);
            Charitem.Tag = new string[] { "\\u2200,\\u22ff" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_TECH);
            Charitem.Tag = new string[] { "\\u2300,\\u23ff" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_CONTROL);
            Charitem.Tag = new string[] { "\\u2400,\\u243f" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_BOX);
            Charitem.Tag = new string[] { "\\u2500,\\u257f" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_RECTANGLE);
            Charitem.Tag = new string[] { "\\u2580,\\u259f" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_SHAPE);
            Charitem.Tag = new string[] { "\\u25a0,\\u25ff" };

            Charitem = listView1.Items.Add(Localization.LocalizationResource.CHARTMAP_SYMBOL);
            Charitem.Tag = new string[] { "\\u2600,\\u26ff" };
        }

        private void button_Copy_Click(object sender, EventArgs e)
        {
            // Appends without clearing, in SelectedCells order. DBNull cells are the unfilled
            // padding columns of the last grid row and are skipped.
            foreach (DataGridViewCell cell in Gridview_charmap.SelectedCells)
            {
                if (cell.Value != DBNull.Value)
                {
                    textBox_copyBox.Text += (string)cell.Value;
                }
            }
        }

        private void button_app_Click(object sender, EventArgs e)
        {
            // With no open report or template, Apply does nothing.
            if (Environment.Common.UxReport == null || Environment.Common.UxReport.ReportTemplate == null) return;

            List<ComponentsObject> selectedObjectCollection = Environment.Common.UxReport.ReportTemplate.SelectedObjectList;

            foreach (ComponentsObject comp in selectedObjectCollection)
            {
                 // Only label controls change, and the picked text is prepended. For example, "x"
                 // plus "Total" gives "xTotal".
                 if (comp is Controls.ControlLabel)
		            ((Controls.ControlLabel)comp).Text = string.Format("{0}{1}", textBox_copyBox.Text, ((Controls.ControlLabel)comp).Text);
            }

            Environment.Common.UxReport.SelectEvent();
        }


        private void textBox_CharMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private int GetIntFromUnicodeString(string stringUnicode) 
        {
            stringUnicode = stringUnicode.Remove(0, 2);
            return Convert.ToInt32(stringUnicode, 16);
        }

        private string GetStringFromInt(int intUnicode)
        {
            // {0:x2} writes lowercase hex with at least two digits. Every tagged range uses four
            // digits, which is the length the regex below expects. A code point below 0x1000 gets
            // fewer digits, goes unmatched, and comes back as escape text.
            string strUnicode = "\\u" + String.Format("{0:x2}", intUnicode);

            return GetUnicodeValue(strUnicode);

        }

        private string GetUnicodeValue(string stringUnicode)
        {
            // Matches a backslash, u or U, and exactly four hex digits. Each match is replaced by
            // the single UTF-16 char with that value.
            Regex reg = new Regex(@"\\[uU]([0-9A-F]{4})", RegexOptions.IgnoreCase);

            return reg.Replace(stringUnicode, match =>
                ((char)int.Parse(match.Groups[1].Value, NumberStyles.HexNumber)).ToString()
           );
        }





        private void SetDataGrid(ListViewItem item)
        {
            List<string> _datasource = new List<string>();

            string[] stringRangeList = (string[])item.Tag;

            foreach (string str in stringRangeList)
                _datasource.AddRange(SetDataGrid(str.Split(',')[0], str.Split(',')[1]));

            Gridview_charmap.AllowUserToResizeColumns = false;
            Gridview_charmap.AllowUserToResizeRows = false;
            Gridview_charmap.RowHeadersVisible = false;
            Gridview_charmap.ColumnHeadersVisible = false;

            if (Environment.Common._privateFontCollection.Families.Length > 0)
            {
                Gridview_charmap.DefaultCellStyle.Font = new Font(Environment.Common._privateFontCollection.Families[0], 12.5F, Gridview_charmap.Font.Style);
            }
            Gridview_charmap.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Binding a new table replaces the previous category's contents.
            Gridview_charmap.DataSource = ConvertListToDataTable(_datasource);


        }

        private List<String> SetDataGrid(string startStringUnicode, string endStringUnicode)
        {


            List<string> _dataSource = new List<string>();

            int startRangeInt = GetIntFromUnicodeString(startStringUnicode);
            int endRangeInt = GetIntFromUnicodeString(endStringUnicode);

            // Both ends are inclusive. If the end is below the start, the list is empty.
            for (int i = startRangeInt; i <= endRangeInt; i++)
                _dataSource.Add(GetStringFromInt(i));

            return _dataSource;


        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is handled. While the selection is being
            // cleared the collection is empty, and the grid keeps its current table.
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                    SetDataGrid(item);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            textBox_copyBox.Clear();
        }

        private DataTable ConvertListToDataTable(List<string> list)
        {
            // New table.
            DataTable table = new DataTable();
            int column;
            // Creates 15 unnamed columns, which sets the grid width at 15 characters.
            for (column = 0, column = 0; column < 15; column++)
            {
                // Add one column.
                table.Columns.Add();
            }

            int i = 0;

            DataRow row = table.NewRow();
            foreach (string str in list)
            {
                // IndexOf returns a string's first position. The tagged code points do not repeat,
                // so that is its position in the list. Every 15th item starts a new row. With 48
                // items, rows hold items 0-14, 15-29 and 30-44, and items 45-47 fill 3 cells of
                // the last row, leaving 12 DBNull cells.
                if (list.IndexOf(str) != 0 && list.IndexOf(str) % 15 == 0)
                {
                    table.Rows.Add(row);
                    row = table.NewRow();
                    i = 0;
                    row[i++] = str;
                    
                }
                else
                {
                    row[i++] = str;
                }
            }
           
            // The pending row is always added. An empty list therefore gives one row of DBNull
            // cells.
            table.Rows.Add(row);

            return table;
        }

        private void Gridview_charmap_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Unlike the Copy button, this clears the box first, so it holds only the current
            // selection.
            textBox_copyBox.Clear();
            foreach (DataGridViewCell cell in Gridview_charmap.SelectedCells)
            {
                if (cell.Value != DBNull.Value)
                {
                    textBox_copyBox.Text += (string)cell.Value;
                }
            }
        }



        #region Dispose 및 컴포넌트 디자이너에서 생성한 코드

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Layout and text come from the form's resources. The grid is read-only, and the dialog is
        /// fixed-size and stays on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharMapForm));
            this.textBox_copyBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Copy = new System.Windows.Forms.Button();
            this.button_app = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Gridview_charmap = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Gridview_charmap)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_copyBox
            // 
            resources.ApplyResources(this.textBox_copyBox, "textBox_copyBox");
            this.textBox_copyBox.Name = "textBox_copyBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_Copy
            // 
            resources.ApplyResources(this.button_Copy, "button_Copy");
            this.button_Copy.Name = "button_Copy";
            this.button_Copy.UseVisualStyleBackColor = true;
            this.button_Copy.Click += new System.EventHandler(this.button_Copy_Click);
            // 
            // button_app
            // 
            resources.ApplyResources(this.button_app, "button_app");
            this.button_app.Name = "button_app";
            this.button_app.UseVisualStyleBackColor = true;
            this.button_app.Click += new System.EventHandler(this.button_app_Click);
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.MediumBlue;
            this.label4.Name = "label4";
            // 
            // Gridview_charmap
            // 
            this.Gridview_charmap.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.Gridview_charmap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.Gridview_charmap, "Gridview_charmap");
            this.Gridview_charmap.Name = "Gridview_charmap";
            this.Gridview_charmap.ReadOnly = true;
            this.Gridview_charmap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Gridview_charmap.RowTemplate.Height = 23;
            this.Gridview_charmap.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Gridview_charmap_CellMouseDoubleClick);
            // 
            // CharMapForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.Gridview_charmap);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button_app);
            this.Controls.Add(this.button_Copy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_copyBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CharMapForm";
            this.ShowIcon = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.Gridview_charmap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




        #endregion


    }
}

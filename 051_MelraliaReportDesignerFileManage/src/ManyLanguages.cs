/*
 * Keeps multilingual text in a DataTable, with one string column per Languages value and a row key
 * in the DEFAULT column, plus the selected and default language choices. The constructor builds
 * the schema from the enum. Assigning ContentData replaces the whole table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.FileManager
{
    /// <summary>
    /// Each value's ToString is used as a column name in the contents table.
    /// </summary>
    public enum Languages
    {
        DEFAULT,
        KOR,
        ENG,
        CHN,
        JPN,
        LAN1,
        LAN2,
        LAN3,
        LAN4,
        LAN5
    }

    public class ManyLanguages
    {
        private DataTable _dtContents = new DataTable("ManyLanguages");
        private Languages _selecteLanguage = Languages.KOR;
        private Languages _defaultLanguage = Languages.KOR;

        public ManyLanguages()
        {
            InitContentsData();
        }

        public DataTable ContentData
        {
            get { return _dtContents; }
            set
            {
                _dtContents = value;

                // The replacement table keeps its own schema, so a table lacking DEFAULT or KOR
                // stays without them, and no primary key is set here.
                if (!_dtContents.Columns.Contains("LAN1")) { _dtContents.Columns.Add("LAN1"); }
                if (!_dtContents.Columns.Contains("LAN2")) { _dtContents.Columns.Add("LAN2"); }
                if (!_dtContents.Columns.Contains("LAN3")) { _dtContents.Columns.Add("LAN3"); }
                if (!_dtContents.Columns.Contains("LAN4")) { _dtContents.Columns.Add("LAN4"); }
                if (!_dtContents.Columns.Contains("LAN5")) { _dtContents.Columns.Add("LAN5"); }
            }
        }

        public Languages DefaultLanguage
        {
            get { return _defaultLanguage; }
            set { _defaultLanguage = value; }
        }

        public Languages SelectedLanguage
        {
            get { return _selecteLanguage; }
            set { _selecteLanguage = value; }
        }

        private void InitContentsData()
        {
            // Enum.GetValues follows declaration order, giving ten columns: DEFAULT, KOR, ENG, and
            // so on through LAN5.
            foreach (Languages lang in Enum.GetValues(typeof(Languages)))
            {
                _dtContents.Columns.Add(lang.ToString(), typeof(string));
            }

            // Because DEFAULT is the key, each row needs a unique, non-null DEFAULT text. Adding a
            // duplicate throws ConstraintException.
            _dtContents.PrimaryKey = new DataColumn[] { _dtContents.Columns[Languages.DEFAULT.ToString()] };
        }

        public void GetContents()
        {
        }
    }
}

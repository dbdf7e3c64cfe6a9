/*
 * Lets a Ctrl+click on a flex grid's check-box column copy the new check state to every other data
 * row whose compare columns hold the same values as the clicked row. Attach builds an instance
 * whose constructor hooks the grid's ChangedChecked event. The handler raises the _isEventJob flag
 * while it calls SetCellCheck on matching rows, so any ChangedChecked those calls raise returns at
 * once. The compare columns' types are read from the grid's DataTable on the first comparison and
 * kept.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;

namespace Melralia.SPlus.Dev3.Business.FlexHelper
{
    public class ControlKeyCheck
    {
        public static ControlKeyCheck Attach(SpFlexGrid flex, string checkBoxCol, params string[] compareColList)
        {
            return new ControlKeyCheck(flex, checkBoxCol, compareColList);
        }
        public static ControlKeyCheck Attach(SpFlexGrid flex, int checkBoxCol, params string[] compareColList)
        {
            return new ControlKeyCheck(flex, checkBoxCol, compareColList);
        }

        /// <summary>
        /// Resolves the column index to its name, so the instance only ever works with the column
        /// name.
        /// </summary>
        private ControlKeyCheck(SpFlexGrid flex, int checkBoxCol, params string[] compareColList)
            : this(flex, flex.Cols[checkBoxCol].Name, compareColList) { }

        string _checkCol = "S";
        List<string> _compareCols = null;
        /// <summary>
        /// Built lazily by IsEqualData from _compareCols and kept for the life of the instance.
        /// </summary>
        Dictionary<string, System.Type> _compCols = null;

        bool _isEventJob = false;

        #region##############  생 성 자  ##################
        private ControlKeyCheck(SpFlexGrid flex, string checkBoxCol, params string[] compareColList)
        {            
            _checkCol = checkBoxCol;
            _compareCols = new List<string>(compareColList);
            _isEventJob = false;


            flex.ChangedChecked -= new SpCheckedChangedEventHandler(flex_ChangedChecked);
            flex.ChangedChecked += new SpCheckedChangedEventHandler(flex_ChangedChecked);

        }

        void flex_ChangedChecked(object sender, SpCheckedChangedEventArgs e)
        {
            // Set while this handler is copying checks to other rows, so events from its own
            // SetCellCheck calls are skipped.
            if (_isEventJob) return;
            try
            {
                SpFlexGrid flex = sender as SpFlexGrid;
                // Header (fixed) rows are ignored.
                if (e.Row < flex.Rows.Fixed) return;

                if (flex.Cols[e.Col].Name == _checkCol
                    && Control.ModifierKeys == Keys.Control)
                {
                    _isEventJob = true;

                    // Example: with data rows 1 to 5 and a Ctrl+click on row 3, rows 1, 2, 4 and 5
                    // are compared with row 3, and each match gets e.Checked.
                    for (int r1 = flex.Rows.Fixed; r1 < flex.Rows.Count; r1++)
                    {
                        if (e.Row == r1) continue;
                        if (IsEqualData(flex, r1, e.Row)) flex.SetCellCheck(r1, _checkCol, e.Checked);
                    }
                }
            }
            catch (System.Exception)
            { }
            finally
            {
                _isEventJob = false;
            }
        }

        private bool IsEqualData(SpFlexGrid flex, int r1, int r2)
        {
            try
            {
                // Needs DataSource to be a DataTable, or the exception ends the handler's loop
                // through its empty catch. A compare column the table lacks is compared as a
                // string.
                if (_compCols == null)
                {
                    DataTable dt = flex.DataSource as DataTable;
                    _compCols = new Dictionary<string, System.Type>();
                    foreach (string col in _compareCols)
                        if (dt.Columns.Contains(col)) _compCols.Add(col,dt.Columns[col].DataType); else _compCols.Add(col,typeof(string));
                }

                foreach (KeyValuePair<string, System.Type> type in _compCols)
                {
                    // Numeric columns compare parsed values, so "1.0" equals "1". A null or
                    // unparseable value becomes 0, so a blank cell equals 0.
                    if (type.Value == typeof(decimal)) { if (DecParse(flex[r1, type.Key]) != DecParse(flex[r2, type.Key])) return false; }
                    else if (type.Value == typeof(double)) { if (DoubleParse(flex[r1, type.Key]) != DoubleParse(flex[r2, type.Key])) return false; }
                    else if (type.Value == typeof(int)) { if (IntParse(flex[r1, type.Key]) != IntParse(flex[r2, type.Key])) return false; }
                    else { if (Str(flex[r1, type.Key]) != Str(flex[r2, type.Key])) return false; }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        private string Str(object data)
        {
            try
            {
                // Null and DBNull both count as an empty string.
                if (data == null || data == System.DBNull.Value) return string.Empty;
                return data.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        private decimal DecParse(object data)
        {
            try
            {
                return decimal.Parse(data.ToString());
            }
            catch
            {
                return 0;
            }
        }
        private double DoubleParse(object data)
        {
            try
            {
                return double.Parse(data.ToString());
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Parses as int, then widens the result to decimal. Any parse failure gives 0.
        /// </summary>
        private decimal IntParse(object data)
        {
            try
            {
                return int.Parse(data.ToString());
            }
            catch
            {
                return 0;
            }
        }
        #endregion

    }
}

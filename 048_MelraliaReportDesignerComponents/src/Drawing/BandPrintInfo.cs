/*
 * Holds one band's print cursor: the index of the band being drawn, its current data row, a
 * printed flag and filter terms that Filter joins into one DataTable.Select expression. Clone
 * makes the independent copies that DzPrintInfo page snapshots rely on.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Melralia.ReportDesigner.Components.Drawing
{
    public class BandPrintInfo
    {
        public int drawingBandIndex;
        public DataRow  PrintDataRow;
        /// <summary>
        /// groupband일때 다음 page인지 확인하는 boolen
        /// </summary>
        public bool WasPrinted;
        public List<string> filterList;
        BandPrintInfo cloneBandPrintInfo = null;
        public BandPrintInfo(int index)
        {
            this.drawingBandIndex = index;
        }

        public string Filter
        {
            // Joins the non-empty terms with " and " and trims the trailing joiner; a null list
            // gives "". Example: ["A = 1", "", "B = 2"] builds "A = 1 and B = 2 and ", which is
            // trimmed to "A = 1 and B = 2".
            get {
                string str = "";
                if (filterList == null)
                    return str;
                foreach (var value in filterList)
                {
                    if (string.IsNullOrEmpty(value) == false)
                        str += value + " and ";
                }
                return str.TrimEnd(new char[] { ' ', 'a', 'n', 'd' });
                
            }
        }

        public BandPrintInfo Clone() {
            // The filter list gets a new list object, but the DataRow is shared and is kept only
            // when its table has a non-empty name.
            cloneBandPrintInfo = new BandPrintInfo(this.drawingBandIndex);
            
            if (this.PrintDataRow != null)
	        {
                if (this.PrintDataRow.Table.TableName != "")
                {
                    cloneBandPrintInfo.PrintDataRow = this.PrintDataRow;
                }
	        }
            if (this.filterList != null)
            {
                cloneBandPrintInfo.filterList = new List<string>();
                foreach (var item in this.filterList)
                {
                    cloneBandPrintInfo.filterList.Add(item);
                }
            }
            cloneBandPrintInfo.WasPrinted = this.WasPrinted;

            return cloneBandPrintInfo;
        }
    }
    
    
}

/*
 * Holds one report's per-page DzPrintInfo snapshots, which
 * globalprintinfo.saveAllReportDzPrintInfo appends in page order and getAllReportDzPrintInfo reads
 * back by index.
 */
using System.Collections.Generic;

namespace Melralia.ReportDesigner.Components.Drawing
{   //Report 및 AnnexReport마다 가지고 있는 DzPrintInfoList임.
    public class DzPrintInfoList
    {
        public List<DzPrintInfo> dzprintList = new List<DzPrintInfo>();
        
        public string Name { get; set; }

        public DzPrintInfoList()
        {

        }

        public DzPrintInfoList(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Returns null when the list is empty; otherwise an out-of-range index throws.
        /// </summary>
        public DzPrintInfo this[int index]
        {
            get { return dzprintList.Count == 0 ? null : dzprintList[index]; }
        }
        public void Add(DzPrintInfo obj)
        {
            dzprintList.Add(obj);
        }
        public void Clear()
        {
            dzprintList.Clear();
        }
    }
}

/*
 * Carries one report's printing state across pages: the row being printed, page and group
 * counters, band cursors keyed by band id, the active row filter and the components placed so far.
 * Row data comes from PrintDataSet through GetDataSource, GetResultRowCount and GetResultRow.
 * These fall back to the "NewDataSet" entry and, unless globalInfo.IsExactData is set, to the
 * first table. GetResultRow caches its selection in PrintingData under a key built from the data
 * set name, table name and filter. Clone takes the per-page snapshot that globalprintinfo stores
 * and restores, and fields Clone leaves out are not carried into a restored page.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
namespace Melralia.ReportDesigner.Components.Drawing
{
	/// <summary>
	/// 출력에 필요한 각종정보를 가지고 있는 클래스.
	/// </summary>
	public class DzPrintInfo
	{
		private bool _hasMorePage = false;		// currentPage에 계속출력될정보가 남아있는가?
		private bool _wasPrintApprobalBand = false;
		private string _currentMajorGroup;
		private string _currentMajorGroupKorean;
		public static CheckUtil checkUtil = new CheckUtil();
		public int SkipRowCount {			// 각 페이지마다 출력되길 원하는 Row를 담고있는 로우.
			get;			set;		}
		public int StartRowInPage {			get;			set;		}	
		public int StartRowInPageStartGroup {			get;			set;		}
		/// <summary>
		/// Run-wide state shared by all reports; GetReportFromName, GetDataSource and the row
		/// methods read it, so it must be set before they are called.
		/// </summary>
		public globalprintinfo globalInfo { get; set; }
		public DzDataSet PrintDataSet { get; set; }
		public int ReportIndex { get; set; }
		public int PageNumber { get; set; }                                      //보여지는 페이지
		public int TotalPage { get; set; }                                               //총페이지 
		public float PrintStartPosition { get; set; }

		public System.Collections.Generic.Dictionary<string, int> PageIndexRowIndex = new System.Collections.Generic.Dictionary<string, int>();	// 페이지Index 별로 한컴파일에 row Index를 가지고 있음.
		public System.Collections.Generic.Dictionary<string, int> PageIndexRowIndexStart = new System.Collections.Generic.Dictionary<string, int>();	// 페이지Index 별로 한컴파일에 row Index를 가지고 있음.
		public float StartPostionX { get; set; }
		public float EndPostionX { get; set; }
		public bool IsSpanPage { get; set; }         //그룹 또는 스판으로 부르는 페이지. Report가 end를 다하고 그리는 다음 페이지

		public System.Collections.Generic.Dictionary<string, float> ValueHeight = new System.Collections.Generic.Dictionary<string, float>();
		public int PrintRow { get; set; }
		public bool HasMorePage {
			get { return _hasMorePage; }
			set { _hasMorePage = value; }
		}
		public bool HasMoreCrossTab { get; set; }
		public bool HasMoreReport { get; set; } // 결과 DataSource가 더 있는가? 없으면 false, 결과 DataSource가 2개 이상(Report가 2개 이상), true

		public bool HasMoreAnnexReport { get; set; } // 별도설정가 있느냐가 아니고 해당 페이지에 출력해야할 별도설정가 있느냐?..
		public States State { get; set; }
		/// <summary>
		/// Records the filter of the last selection GetResultRow made; it is otherwise only copied
		/// by Clone.
		/// </summary>
		private string beforefilter = string.Empty;
		private bool _isFirstPage = true;
		public bool IsEndGroupPage { get; set; }
		public int GroupPageNumber { get; set; }
		public bool WasPrintApprobalBand {
			get { return _wasPrintApprobalBand; }
			set { _wasPrintApprobalBand = value; }
		}
		public string CurrentMajorGroup {
			get { return _currentMajorGroup; }
			set { _currentMajorGroup = value; }
		}
		public string CurrentMajorGroupKorean {
			get { return _currentMajorGroupKorean; }
			set { _currentMajorGroupKorean = value; }
		}
		public DzRectangle PageEveryBottomMargin { get; set; }
		public bool IsFirstPage {
			get { return _isFirstPage; }
			set { _isFirstPage = value; }
		}
		private bool _isFirstRegion = true;
		public bool IsFirstRegion {
			get { return _isFirstRegion; }
			set { _isFirstRegion = value; }
		}

		/// <summary>
		/// DataTable.Select expression applied by GetResultRowCount and GetResultRow; it is part of
		/// the cache key, so changing it forces a fresh selection.
		/// </summary>
		public string filter = "";
		public float MaxRightPosition = 0;
		/// <summary>
		/// Cache key of PrintingData: the data set name, table name and filter concatenated with no
		/// separator.
		/// </summary>
		public string PrintDataName = "";
		public System.Collections.Generic.List<groupclass> groupclassList = new System.Collections.Generic.List<groupclass>();
		
		public System.Drawing.Printing.PrintPageEventArgs PrintPageEvent { get; set; }
		public bool IsRealDraw { get; set; }

		//미리보기용 이벤트. 그려지는 밴드 Y시작 위치와, 그려지는 밴드수.
		public SideSteps SideStep { get; set; }
		public System.Drawing.SizeF PaperSize { get; set; }
		/// <summary>
		/// Band cursors keyed by band id; BandPrintInfoMapPageStart holds clones of them taken at
		/// page start by globalprintinfo.SetReportInfo.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, BandPrintInfo> BandPrintInfoMap = new System.Collections.Generic.Dictionary<string, BandPrintInfo>();
		public System.Collections.Generic.Dictionary<string, BandPrintInfo> BandPrintInfoMapPageStart = new System.Collections.Generic.Dictionary<string, BandPrintInfo>();

		/// <summary>
		/// Searches ReportList, then AnnexReportList, for the first report with this name; with no
		/// match it returns globalInfo.basicReport rather than null.
		/// </summary>
		public Report GetReportFromName(string reportName)
		{
			foreach (Report report in globalInfo.ReportList)
			{
				if (report.Name == reportName)
					return report;
			}
			foreach (Report report in globalInfo.AnnexReportList)
			{
				if (report.Name == reportName)
					return report;
			}
			return globalInfo.basicReport;
		}

		/// <summary>
		/// Null or empty keys become "", and every key is upper-cased, so "deptCode" is looked up
		/// as "DEPTCODE". Params wins. UserParams is consulted only when Params gave no value,
		/// which includes Params holding the key with a null value.
		/// </summary>
		public object GetParams(string key)
		{
			object value = null;
			if (string.IsNullOrEmpty(key))
				key = "";
			key = key.ToUpper();
			if (PrintDataSet.Params.ContainsKey(key))
				value = PrintDataSet.Params[key];
			if (value == null && PrintDataSet.UserParams.ContainsKey(key))
				value = PrintDataSet.UserParams[key];
			return value;
		}

		/// <summary>
		/// Throws KeyNotFoundException for an id that was never registered through
		/// SetdrawingBandIndex.
		/// </summary>
		public int drawingBandIndex(string id) { return BandPrintInfoMap[id].drawingBandIndex; }
		public void drawingBandIndexMoveNext(string id) { BandPrintInfoMap[id].drawingBandIndex += 1; }
		/// <summary>
		/// The first call for an id adds a fresh cursor to both BandPrintInfoMap and
		/// BandPrintInfoMapPageStart; later calls only move the live cursor and leave the
		/// page-start copy alone.
		/// </summary>
		public void SetdrawingBandIndex(string id, int index)
		{
			if (BandPrintInfoMap.ContainsKey(id))
				BandPrintInfoMap[id].drawingBandIndex = index;
			else
			{
				BandPrintInfoMap.Add(id, new BandPrintInfo(index));
				BandPrintInfoMapPageStart.Add(id, new BandPrintInfo(index));
			}
		}

		public int TotalPrintCount = 0;
		/// <summary>
		/// Resets counters to the start of a print run, with PageNumber and GroupPageNumber
		/// restarting at 1. Components may be the same list object that
		/// globalprintinfo.SetReportInfo handed in, in which case the clear empties that list as
		/// well.
		/// </summary>
		public void ClearPrintInfo() {
			PrintRow = 0;
			PageNumber = 1;
			PrintStartPosition = 0f;
			HasMorePage = false;
			TotalPrintCount = 0;
			this.Components.Clear();
			GroupPageNumber = 1;
			IsEndGroupPage = false;
		}
		public System.Drawing.Graphics Graphics { get; set; }

		public Jint.JintEngine JintEngine
		{
			get { return this.globalInfo.JintEngine; }
		}
		public System.Data.DataRow[] PrintingData { get; set; }

        public System.Collections.Generic.List<ComponentsObject> Components = new System.Collections.Generic.List<ComponentsObject>();
        /// <summary>
        /// Stamps the component with a viewer position copied from its absolute offset, the current
        /// PrintRow and the current major group names before appending it, so each placed component
        /// records the row and group it was drawn for.
        /// </summary>
        public void AddComponents(ComponentsObject com)
        {
            com.AbsoluteInViewerOffset.X = com.AbsoluteOffset.X;
            com.AbsoluteInViewerOffset.Y = com.AbsoluteOffset.Y;
            com.RowIndex = this.PrintRow;
            com.CurrentMajorGroup = this.CurrentMajorGroup;
            com.CurrentMajorGroupKorean = this.CurrentMajorGroupKorean;

            this.Components.Add(com);
        }

        /// <summary>
        /// Resolves a table without applying the filter. An unknown dziName falls back to
        /// "NewDataSet". A missing table yields null when IsExactData is set, otherwise the first
        /// table, and null again if the set has no tables.
        /// </summary>
        public System.Data.DataTable GetDataSource(string dziName, string dataTableName)
        {
            if (PrintDataSet.Find(dziName) == null)
                dziName = "NewDataSet";

            System.Data.DataTable table = null;
            if (PrintDataSet.Find(dziName) != null)
            {
                System.Data.DataTableCollection tables = PrintDataSet[dziName].Tables;
                if (tables.Contains(dataTableName))
                    table = PrintDataSet[dziName].Tables[dataTableName];
                else if (globalInfo.IsExactData)
                    table = null;
                else if (PrintDataSet[dziName].Tables.Count > 0)
                    table = PrintDataSet[dziName].Tables[0];
            }
            return table;
        }

        /// <summary>
        /// Counts the rows matching filter, using the same name fallbacks as GetDataSource. An
        /// invalid filter makes Select throw; the exception is caught, so the count stays 0.
        /// </summary>
        public int GetResultRowCount(string dziName, string dataTableName, string GroupFiledName)
        {
            int count = 0;
            if (PrintDataSet.Find(dziName) == null)
                dziName = "NewDataSet";

            if (PrintDataSet[dziName] == null || !PrintDataSet[dziName].Tables.Contains(dataTableName))
            {
                if (!globalInfo.IsExactData && PrintDataSet[dziName] != null && PrintDataSet[dziName].Tables.Count > 0)
                    dataTableName = PrintDataSet[dziName].Tables[0].TableName;
            }

            if (dziName == null || dataTableName == null)
                return count;

            if (PrintDataSet[dziName] != null && PrintDataSet[dziName].Tables[dataTableName] != null)
            {
                try
                {
                    count = PrintDataSet[dziName].Tables[dataTableName].Select(filter).Length;
                }
                catch (Exception)
                {
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the filtered rows and keeps them in PrintingData. The selection runs again only
        /// when PrintingData is null or the key has changed. For example, data set "NewDataSet",
        /// table "T1" and filter "AMT &gt; 0" give the key "NewDataSetT1AMT &gt; 0", and a later
        /// call with the same three values reuses the cached array without touching the table.
        /// </summary>
        public System.Data.DataRow[] GetResultRow(string dziName, string dataTableName)
        {
            if (PrintDataSet == null)
                return null;
            if (PrintDataSet.Find(dziName) == null)
                dziName = "NewDataSet";

            if (PrintDataSet[dziName] == null || !PrintDataSet[dziName].Tables.Contains(dataTableName))
            {
                if (!globalInfo.IsExactData && PrintDataSet[dziName] != null && PrintDataSet[dziName].Tables.Count > 0)
                    dataTableName = PrintDataSet[dziName].Tables[0].TableName;
            }

            if (dziName == null || dataTableName == null)
                return null;

            if (PrintingData == null || !PrintDataName.Equals(dziName + dataTableName + filter))
            {
                if (PrintDataSet[dziName] != null && PrintDataSet[dziName].Tables[dataTableName] != null)
                {
                    System.Data.DataTable table = PrintDataSet[dziName].Tables[dataTableName];
                    try
                    {
                        // Sets the table's primary key to the DRDSEQ column. If the column is
                        // absent or its values are not unique, the key is left unset and the
                        // rows are still selected below.
                        table.PrimaryKey = new System.Data.DataColumn[] { table.Columns["DRDSEQ"] };
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        PrintingData = table.Select(filter);
                    }
                    catch (Exception)
                    {
                    }
                    PrintDataName = dziName + dataTableName + filter;
                    beforefilter = filter;
                }
                else
                {
                    // A missing table clears the rows but leaves PrintDataName unchanged, so the
                    // next call selects again.
                    PrintingData = null;
                }
            }
            return PrintingData;
        }

        /// <summary>
        /// Builds a detached table: the source schema is cloned and each selected row is imported,
        /// so editing the result does not change PrintDataSet.
        /// </summary>
        public System.Data.DataTable GetDataTable(string dziName, string dataTableName)
        {
            System.Data.DataRow[] rows = GetResultRow(dziName, dataTableName);
            System.Data.DataTable result = null;
            if (rows != null)
            {
                System.Data.DataTable source = GetDataSource(dziName, dataTableName);
                if (source != null)
                {
                    result = source.Clone();
                    foreach (System.Data.DataRow row in rows)
                        result.ImportRow(row);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the row at PrintRow from the cached selection. With no selection it returns a
        /// blank row of an empty, column-less table. When PrintRow is past the end it returns a new
        /// blank row with the source table's columns, which is not added to that table. Example:
        /// three cached rows and PrintRow 3 give a blank row.
        /// </summary>
        public System.Data.DataRow GetDataRow()
        {
            if (PrintingData == null || PrintingData.Length == 0)
                return new System.Data.DataTable().NewRow();
            if (PrintingData.Length <= PrintRow)
                return PrintingData[0].Table.NewRow();
            return PrintingData[PrintRow];
        }

        /// <summary>
        /// Linear search by GroupName; groups with a null name are skipped, and the method returns
        /// null when no group matches.
        /// </summary>
        public groupclass GetGroupClass(string GroupFiledName)
        {
            foreach (groupclass group in groupclassList)
            {
                if (group.GroupName != null && group.GroupName.Equals(GroupFiledName))
                    return group;
            }
            return null;
        }

        /// <summary>
        /// Band cursors and group cursors are cloned, so the snapshot's positions move
        /// independently. ValueHeight, Components, PrintingData, PrintDataSet and globalInfo are
        /// shared with the source. HasMorePage, Graphics, IsRealDraw and PrintPageEvent are not
        /// copied and start at their defaults; SetReportInfo fills Graphics, IsRealDraw and
        /// HasMorePage after a restore.
        /// </summary>
        public DzPrintInfo Clone()
        {
            DzPrintInfo clonePrintInfo = new DzPrintInfo();
            clonePrintInfo.ValueHeight = this.ValueHeight;
            foreach (var item in this.BandPrintInfoMap)
                clonePrintInfo.BandPrintInfoMap.Add(item.Key, item.Value.Clone());
            foreach (var item in this.BandPrintInfoMapPageStart)
                clonePrintInfo.BandPrintInfoMapPageStart.Add(item.Key, item.Value.Clone());
            clonePrintInfo.PageIndexRowIndex = new System.Collections.Generic.Dictionary<string, int>(this.PageIndexRowIndex);
            clonePrintInfo.PageIndexRowIndexStart = new System.Collections.Generic.Dictionary<string, int>(this.PageIndexRowIndex);
            clonePrintInfo.PrintingData = this.PrintingData;
            clonePrintInfo.SideStep = this.SideStep;
            clonePrintInfo.HasMoreCrossTab = this.HasMoreCrossTab;
            clonePrintInfo.IsSpanPage = this.IsSpanPage;
            clonePrintInfo.TotalPage = this.TotalPage;
            clonePrintInfo.StartPostionX = this.StartPostionX;
            clonePrintInfo.EndPostionX = this.EndPostionX;
            clonePrintInfo.IsFirstPage = this.IsFirstPage;
            clonePrintInfo.IsFirstRegion = this.IsFirstRegion;
            clonePrintInfo.filter = this.filter;
            clonePrintInfo.PageNumber = this.PageNumber;
            clonePrintInfo.PrintRow = this.PrintRow;
            clonePrintInfo.Components = this.Components;
            clonePrintInfo.PageEveryBottomMargin = this.PageEveryBottomMargin;
            clonePrintInfo.PrintDataName = this.PrintDataName;
            clonePrintInfo.PrintDataSet = this.PrintDataSet;
            clonePrintInfo.SkipRowCount = this.SkipRowCount;
            clonePrintInfo.StartRowInPage = this.StartRowInPage;
            clonePrintInfo.StartRowInPageStartGroup = this.StartRowInPageStartGroup;
            clonePrintInfo.State = this.State;
            clonePrintInfo.TotalPrintCount = this.TotalPrintCount;
            clonePrintInfo.HasMoreReport = this.HasMoreReport;
            clonePrintInfo.ReportIndex = this.ReportIndex;
            clonePrintInfo.globalInfo = this.globalInfo;
            clonePrintInfo.HasMoreAnnexReport = this.HasMoreAnnexReport;
            clonePrintInfo.MaxRightPosition = this.MaxRightPosition;
            clonePrintInfo.beforefilter = this.beforefilter;
            clonePrintInfo.PaperSize = this.PaperSize;
            clonePrintInfo.WasPrintApprobalBand = this.WasPrintApprobalBand;
            clonePrintInfo.CurrentMajorGroup = this.CurrentMajorGroup;
            clonePrintInfo.CurrentMajorGroupKorean = this.CurrentMajorGroupKorean;
            clonePrintInfo.GroupPageNumber = this.GroupPageNumber;
            clonePrintInfo.IsEndGroupPage = this.IsEndGroupPage;
            foreach (groupclass item in this.groupclassList)
                clonePrintInfo.groupclassList.Add(item.Clone());
            return clonePrintInfo;
        }

        /// <summary>
        /// Returns the first component from report.GetChildComponent whose Name equals name
        /// exactly, or null for a null report or no match.
        /// </summary>
        public ComponentsObject GetComponentFromReport(Report report, string name)
        {
            if (report == null)
                return null;
            foreach (ComponentsObject com in report.GetChildComponent<ComponentsObject>(true))
            {
                if (com.Name.Equals(name))
                    return com;
            }
            return null;
        }

        /// <summary>
        /// Orders rows by their DRDSEQ value, with null rows first; the column value must unbox to
        /// decimal or the cast throws InvalidCastException.
        /// </summary>
        private int CompareDinosByLength(System.Data.DataRow x, System.Data.DataRow y)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;
                return -1;
            }
            if (y == null)
                return 1;
            decimal xSeq = (decimal)x["DRDSEQ"];
            decimal ySeq = (decimal)y["DRDSEQ"];
            return xSeq.CompareTo(ySeq);
        }

        /// <summary>
        /// Returns the text unchanged.
        /// </summary>
        public string CL(string text)
        {
            return text;
        }

        public DzPrintInfo()
        {
        }
	}
}

/*
 * Holds state shared by a whole print run: the report lists, page and group counters, the data set
 * and the Jint script engine. Page flow works through snapshots. saveAllReportDzPrintInfo appends
 * a clone of every listed report's DzPrintInfo. GetReportFromPage restores those clones for a page
 * index and then picks the report to draw through SetReport. SetReportInfo then copies the
 * run-wide counters, Graphics and Components into the chosen report's DzPrintInfo and records its
 * band cursors at page start. SetJintParams builds the engine that each DzPrintInfo reaches
 * through its JintEngine property.
 */
using System;
using System.Collections.Generic;
using Melralia.ReportDesigner.Components.ReportFrame;
namespace Melralia.ReportDesigner.Components.Drawing
{
    /// <summary>
    /// 출력에 필요한 각종정보를 가지고 있는 클래스.
    /// </summary>
    public class globalprintinfo
    {
        /// <summary>
        /// When set, DzPrintInfo table lookups return null for a missing table instead of falling
        /// back to the first table of the data set.
        /// </summary>
        public bool IsExactData { get; set; }
        public Report Report { get; set;}
        public DzDataSet PrintDataSet { get; set; }
        /// <summary>
        /// SetReportInfo hands this list to the current report's DzPrintInfo by reference, so
        /// components placed there accumulate here.
        /// </summary>
        public System.Collections.Generic.List<ComponentsObject> Components = new System.Collections.Generic.List<ComponentsObject>();
        public bool HasMorePage { get; set; }                                          //결과값이 끝나지 않았다면 true를 반환
        public System.Drawing.Printing.PrintPageEventArgs PrintPageEvent { get; set; }
        public System.Drawing.Graphics Graphics { get; set; }
        public int PageNumber { get; set; }                                  //보여지는 페이지
        public int TotalPage { get; set; }                                         //총페이지 
        public float PrintStartPosition { get; set; }
        public int GroupPageNumber { get; set; }
        public bool IsEndGroupPage { get; set; }
        /// <summary>
        /// Position in ReportList where SerReportFromReportList starts its search and where it
        /// stores the report it picks.
        /// </summary>
        public int ReportIndex = 0;
        /// <summary>
        /// When set, SetReport can choose NeedPrintReportList[0] over the other candidates.
        /// </summary>
        public bool hasmoreAnnexReport = false;

        public globalprintinfo()
        {
            this.PrintDataSet = new DzDataSet();
            PageNumber = 1;
            GroupPageNumber = 1;
            IsEndGroupPage = false;
        }

        //report, annexreport, 체크된 보고서 리스트이나, AnnexReportList, NeedPrintReportList에서 가져온 report만 가지고 있는다.
        public System.Collections.Generic.List<Report> AnnexReportList = new System.Collections.Generic.List<Report>();
        public System.Collections.Generic.List<Report> ReportList = new System.Collections.Generic.List<Report>();
        public System.Collections.Generic.List<Report> NeedPrintReportList = new System.Collections.Generic.List<Report>();
        public System.Collections.Generic.List<Report> RegionList = new System.Collections.Generic.List<Report>();
        /// <summary>
        /// 페이지 흐름
        /// </summary>
        public System.Collections.Generic.List<Report> ReportListPerPage = new System.Collections.Generic.List<Report>();
        
        /// <summary>
        /// 프로퍼티가 설정되지 않은 파라미터를 Clone
        /// </summary>
        /// <returns></returns>
        public globalprintinfo Clone()
        {
            // The report lists get new list objects holding the same Report instances, while
            // PrintDataSet, the Jint engine and ReportListPerPage are shared. Report, Graphics,
            // PrintPageEvent, TotalPage and PrintStartPosition are not copied. The clone keeps the
            // fresh Components list and new basicReport from its own field initializers.
            globalprintinfo clonePrintInfo = new globalprintinfo();
            clonePrintInfo.IsExactData = this.IsExactData;
            clonePrintInfo.PrintDataSet = this.PrintDataSet;
            clonePrintInfo.HasMorePage = this.HasMorePage;
            clonePrintInfo.PageNumber = this.PageNumber;
            clonePrintInfo.ReportIndex = this.ReportIndex;
            clonePrintInfo.hasmoreAnnexReport = this.hasmoreAnnexReport;
            clonePrintInfo.printorder = this.printorder;

            clonePrintInfo.JintEngine = this.JintEngine;
            
            clonePrintInfo.GroupPageNumber = this.GroupPageNumber;
            clonePrintInfo.IsEndGroupPage = this.IsEndGroupPage;

            foreach (var item in this.AnnexReportList)
                clonePrintInfo.AnnexReportList.Add(item);

            foreach (var item in this.NeedPrintReportList)
                clonePrintInfo.NeedPrintReportList.Add(item);

            foreach (var item in this.ReportList)
                clonePrintInfo.ReportList.Add(item);

            foreach (var item in this.RegionList)
                clonePrintInfo.RegionList.Add(item);

            clonePrintInfo.ReportListPerPage = this.ReportListPerPage;
            

            return clonePrintInfo;
        }

        public Jint.JintEngine JintEngine
        {
            get
            {
                return _jintEngine;
            }
            set
            {
                _jintEngine = value;
            }
        }

        /// <summary>
        /// Replaces any existing engine with a new one, turns debug mode off and exposes the shared
        /// DzPrintInfo.checkUtil as CheckUtil. It then runs a script that binds short names to
        /// System.Drawing.Color and to types from the library's Environment and Drawing namespaces,
        /// so report scripts can write States or HorizontalAlign directly. Any exception is caught
        /// and ignored, and the new engine stays assigned even if the script did not finish.
        /// </summary>
        public void SetJintParams()
        {
            try
            {
                _jintEngine = new Jint.JintEngine();
                this.SetDebugMode(false);

                _jintEngine.SetParameter("CheckUtil", DzPrintInfo.checkUtil);
                _jintEngine.Run(@"var Color = System.Drawing.Color; 
                                var CheckUtilEnum = Melralia.ReportDesigner.Components.Environment.CheckUtilEnum;
                                var HorizontalAlign  = Melralia.ReportDesigner.Components.Environment.HorizontalAlign; 
                                var EnumToTextType = Melralia.ReportDesigner.Components.Environment.EnumToTextType; 
                                var ElabelTextType = Melralia.ReportDesigner.Components.Environment.ElabelTextType;
                                var EAutoFont = Melralia.ReportDesigner.Components.Environment.EAutoFont; 
                                var EformatType = Melralia.ReportDesigner.Components.Environment.EformatType; 
                                var Edirection = Melralia.ReportDesigner.Components.Environment.Edirection; 
                                var EimageDataType = Melralia.ReportDesigner.Components.Environment.EimageDataType; 
                                var AxisYDisplayTypes = Melralia.ReportDesigner.Components.Environment.AxisYDisplayTypes;
                                var WordWropTypes = Melralia.ReportDesigner.Components.Environment.WordWropTypes;
                                var TextDirections = Melralia.ReportDesigner.Components.Environment.TextDirections;
                                var SummaryTypes = Melralia.ReportDesigner.Components.Environment.SummaryTypes;
                                var GroupingRules = Melralia.ReportDesigner.Components.Environment.GroupingRules;
                                var DataTypes = Melralia.ReportDesigner.Components.Environment.DataTypes;
                                var HorizontalAlign = Melralia.ReportDesigner.Components.Environment.HorizontalAlign;
                                var VerticalAlign = Melralia.ReportDesigner.Components.Environment.VerticalAlign;
                                var MyPenAlignment = Melralia.ReportDesigner.Components.Environment.MyPenAlignment;
                                var EdrawType = Melralia.ReportDesigner.Components.Environment.EdrawType;
                                var ECrossTabFunctions = Melralia.ReportDesigner.Components.Environment.ECrossTabFunctions;
                                var SaveFileType = Melralia.ReportDesigner.Components.Environment.SaveFileType;
                                var MesureUnit = Melralia.ReportDesigner.Components.Environment.MesureUnit;
                                var CloneType = Melralia.ReportDesigner.Components.Environment.CloneType;
                                var States = Melralia.ReportDesigner.Components.Drawing.States;");
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Requires an engine; when _jintEngine is null, the call throws NullReferenceException.
        /// </summary>
        public void SetDebugMode(bool mode)
        {
            _jintEngine.SetDebugMode(mode);
        }

        /// <summary>
        /// Empties the caches held by the static ProxyHelper.Default, so the effect is process-wide
        /// and needs no instance.
        /// </summary>
        public static void ReleaserJint()
        {
            Jint.Marshal.ProxyHelper.Default.ctorCache.Clear();
            Jint.Marshal.ProxyHelper.Default.fieldGetCache.Clear();
            Jint.Marshal.ProxyHelper.Default.fieldSetCache.Clear();
            Jint.Marshal.ProxyHelper.Default.indexerGetCache.Clear();
            Jint.Marshal.ProxyHelper.Default.indexerSetCache.Clear();
            Jint.Marshal.ProxyHelper.Default.methodCache.Clear();
            Jint.Marshal.ProxyHelper.Default.propGetCache.Clear();
            Jint.Marshal.ProxyHelper.Default.propSetCache.Clear();
        }

        /// <summary>
        /// 페이지에 해당하는 밴드리스트를 가져온다
        /// </summary>
        /// <returns></returns>
        public Report GetReportFromPage(int pageIndex)
        {
            // Restores every report's snapshot for pageIndex before SetReport picks one, so the
            // returned report already carries that page's state.
            getAllReportDzPrintInfo(pageIndex);
            SetReport();
            return this.Report;
        }
        /// <summary>
        /// 모든 보고서에 있는 printinfo를 정보를 저장합니다.
        /// </summary>
        public void saveAllReportDzPrintInfo()
        {
            // Called once per page in page order, so entry n of every report's list belongs to the
            // same page. Each entry is a clone, so later printing does not alter it.
            foreach (var item in AnnexReportList)
                item._dzPrintInfoList.Add(item._dzPrintInfo.Clone());
            foreach (var item in NeedPrintReportList)
                item._dzPrintInfoList.Add(item._dzPrintInfo.Clone());
            foreach (var item in ReportList)
                item._dzPrintInfoList.Add(item._dzPrintInfo.Clone());
            foreach (var item in RegionList)
                item._dzPrintInfoList.Add(item._dzPrintInfo.Clone());
        }
        /// <summary>
        /// 모든 보고서에 있는 printinfo를 가져옵니다.
        /// </summary>
        public void getAllReportDzPrintInfo(int index)
        {
            // Every listed report needs a snapshot at index: an out-of-range index throws, and an
            // empty list returns null, so the Clone call then throws. The stored entry is cloned
            // again, so drawing the restored page leaves the saved snapshot untouched.
            foreach (var item in AnnexReportList)
                item._dzPrintInfo = item._dzPrintInfoList[index].Clone();
            foreach (var item in NeedPrintReportList)
                item._dzPrintInfo = item._dzPrintInfoList[index].Clone();
            foreach (var item in ReportList)
                item._dzPrintInfo = item._dzPrintInfoList[index].Clone();
            foreach (var item in RegionList)
                item._dzPrintInfo = item._dzPrintInfoList[index].Clone();
        }

        public void GetReport()
        {
            // PageNumber is 1-based, so page 3 reads ReportListPerPage[2].
            Report = ReportListPerPage[PageNumber - 1];
        }

        /// <summary>
        /// Copies run-wide page state into the current Report's DzPrintInfo before drawing; Report
        /// and its _dzPrintInfo must be set. A report with an empty name receives only WasPrinted,
        /// IsRealDraw and Graphics. For any other report, HasMorePage and HasMoreReport are reset
        /// to false. Its band cursors are also cloned into BandPrintInfoMapPageStart, keeping the
        /// page's starting positions apart from the live ones.
        /// </summary>
        public void SetReportInfo(bool isRealDraw)
        {
            Report.WasPrinted = false;
            Report._dzPrintInfo.IsRealDraw = isRealDraw;
            Report._dzPrintInfo.Graphics = this.Graphics;
            if (this.Report.Name.Equals(""))
                return;

            Report._dzPrintInfo.TotalPage = this.TotalPage;
            Report._dzPrintInfo.PrintStartPosition = this.PrintStartPosition;

            Report._dzPrintInfo.HasMoreReport = false;
            Report._dzPrintInfo.HasMorePage = false;
            Report._dzPrintInfo.PageNumber = this.PageNumber;
            Report._dzPrintInfo.ReportIndex = this.ReportIndex;
            Report._dzPrintInfo.globalInfo = this;
            Report._dzPrintInfo.HasMoreAnnexReport = this.hasmoreAnnexReport;
            Report._dzPrintInfo.Components = this.Components;

            Report._dzPrintInfo.GroupPageNumber = this.GroupPageNumber;
            Report._dzPrintInfo.IsEndGroupPage = this.IsEndGroupPage;

            Report._dzPrintInfo.BandPrintInfoMapPageStart.Clear();
            foreach (var item in Report._dzPrintInfo.BandPrintInfoMap)
                Report._dzPrintInfo.BandPrintInfoMapPageStart.Add(item.Key, item.Value.Clone());

        }

        public Report GetTempReport()
        {
            // Falls back to the first report when ReportIndex has run past the end; ReportList
            // must not be empty.
            int tempReportIndex = this.ReportIndex;
            if (this.ReportIndex >= this.ReportList.Count)
            {
                tempReportIndex = 0;
            }
            return ReportList[tempReportIndex];
        }

        /// <summary>
        /// 일반보고서 리스트중에 출력해아하는 보고서 객체를 무든다.//지정순서그대로 출력Check.
        /// </summary>
        /// <returns></returns>
        private bool SerReportFromReportList()
        {
            // Scans from ReportIndex to the end, then wraps to the start, taking the first report
            // not marked IsIgnore. Example: four reports, ReportIndex 2, reports 2 and 3 ignored
            // and report 0 not; the first loop finds nothing, the second picks report 0, and
            // ReportIndex becomes 0. When every report is ignored or the list is empty, it returns
            // false and leaves Report unchanged.
            for (int i = this.ReportIndex; i < this.ReportList.Count; i++)
            {
                if (ReportList[i].IsIgnore == false)
                {
                    Report = ReportList[i];
                    this.ReportIndex = i;
                    return true;
                }
            }

            for (int i = 0; i < this.ReportIndex; i++)
            {
                if (ReportList[i].IsIgnore == false)
                {
                    Report = ReportList[i];
                    this.ReportIndex = i;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 해당페이지에 해당하는 보고서를 가져온다. 보고서 출력일자순 출력, 지정순서대로 출력에 따라 분기
        /// </summary>
        public void SetReport()
        {
            // In both branches basicReport is used only when neither a pending annex report nor a
            // non-ignored listed report is available. The branches differ only in which of those
            // two is tried first.
            if (printorder)
            {
                //지정순서그대로 출력Check.
                if (SerReportFromReportList() == false)
                {
                    //출력할 일반보고서가 없을 경우: 별도설정가 존재(별도설정가 우선) 및 그외 경우
                    if (hasmoreAnnexReport)
                    {
                        // Assumes NeedPrintReportList holds at least one report whenever
                        // hasmoreAnnexReport is set; otherwise the indexer throws.
                        Report = this.NeedPrintReportList[0];
                    }
                    else
                    {
                        Report = basicReport;
                    }
                }
            }
            else
            {
                //별도 설정가 우선
                if (hasmoreAnnexReport)
                {
                    Report = this.NeedPrintReportList[0];
                }
                else
                {
                    //일반보고서 출력 
                    if (SerReportFromReportList() == false)
                    {
                        //기본보고서 출력
                        Report = basicReport;
                    }
                }

            }
        }
        /// <summary>
        /// 설정순서대로 출력
        /// </summary>
        public bool printorder = false;
        /// <summary>
        /// 기본보고서
        /// </summary>
        public Report basicReport = new Report(3);


        /// <summary>
        /// Dropping the engine makes IsNullJintEngine return true, and SetDebugMode would then
        /// throw.
        /// </summary>
        public void ClearJinEngine()
        {
            this._jintEngine = null;
        }
        public bool IsNullJintEngine()
        {
            if (this._jintEngine == null)
                return true;
            return false;
        }

        /// <summary>
        /// SetJinEngine, GetJintEngine and the JintEngine property all read or write the same
        /// _jintEngine field.
        /// </summary>
        public void SetJinEngine(Jint.JintEngine jint)
        {
            this._jintEngine = jint;
        }

        public Jint.JintEngine GetJintEngine()
        {
            return this._jintEngine;
        }

        private Jint.JintEngine _jintEngine = null;
    }
}

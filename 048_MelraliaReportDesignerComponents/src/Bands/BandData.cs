/*
 * Binds a report band to one table of a data set (DziName, DataTableName) and prints its controls
 * once per row of that table. At design time, Draw paints the band and the child header and footer
 * bands that intersect the clip area. Drops from the data tree set the data source or add labels.
 * At print time, DrawBinding keeps a per-band index in DzPrintInfo that walks the child header
 * bands, the band itself and the child footer bands. For the band itself it calls DrawBindingSelf,
 * which clones the band per row, places it at PrintStartPosition and binds each control. A page
 * break sets HasMorePage and leaves PrintRow and the band index in printInfo, so the next call
 * resumes where this one stopped.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using Localization;
using Melralia.ReportDesigner.Components.ReportFrame;
using System.Text;

namespace Melralia.ReportDesigner.Components.Bands
{
    /// <summary>
    /// 데이터 밴드 입니다.
    /// </summary>
    [XmlInclude(typeof(BandDataFooter))]
	[XmlInclude(typeof(BandDataHeader))]
	[XmlInclude(typeof(BandGroupHeader))]
	[XmlInclude(typeof(BandGroupFooter))]
	public class BandData : BandObject, IDataBindContainer
	{
        #region Private 멤버 변수

		/// <summary>
		/// Set by Dispose; while it is false, a disposing call clears the master band and repeat
		/// table references.
		/// </summary>
		private bool _disposed = false;
		private bool _hasHeader = false;
		private bool _hasFooter = false;
		private bool _showGroupLink = false;
		/// <summary>
		/// A non-empty value makes IsDetailBand true, which turns on the master-row filtering in
		/// DrawBindingSelf.
		/// </summary>
		private string _masterBandName;
		private int _dummyHeaderCount = 0;
		private int _dummyFooterCount = 0;
		private int _subBandCount = 0;
		private bool _fixMaster = false;
        private bool _fixTitle = false;
		private bool _forceNewPage = false;
        private bool _invisible = false;
        private bool _fixPriorGroupHeader = false;
        private bool _fixPriorGroupFooter = false;
        private bool _autoSize = false;
        private int _repeatNumber = 0;
        private string _dziName;
        private string _dataTableName;
        /// <summary>
        /// Resolved master band; its current print row in BandPrintInfoMap supplies the values
        /// substituted into JoinString. Not serialized.
        /// </summary>
        private BandData _masterBand = null;
        /// <summary>
        /// Filter expression for a detail band; tokens of the form MASTERTABLE.COLUMN are replaced
        /// by quoted values from the master's current row before printing.
        /// </summary>
        private string _joinString;
        /// <summary>
        /// Not serialized; when set, DrawBinding calls its FillPage once the band's rows are
        /// printed.
        /// </summary>
        private ControlTable _repeatTable = null;
        /// <summary>
        /// 로우가 없을 경우 반복 처리를 위한 Table
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public ControlTable RepeatTable
        {
            get
            {
                return _repeatTable;
            }
            set
            {
                _repeatTable = value;
            }
        }
		/// <summary>
		/// 마스터 밴드
		/// </summary>
		[Browsable(false), XmlIgnore]
		public BandData MasterBand
		{
            get 
			{
				return _masterBand;
			}
			set 
			{
				_masterBand = value;
			}
		}
		/// <summary>
		/// 상세 밴드 여부
		/// </summary>
		[Browsable(false)]
		public bool IsDetailBand
		{
			get
			{
				// Depends only on the name, so a band counts as a detail band even when MasterBand
				// has not been resolved.
				if (string.IsNullOrEmpty(MasterBandName)) return false;
				return true;
			}
		}
        #endregion

        #region [Design]
        /// <summary>
        /// 헤더가 있는가
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_HASHEADER")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        public bool HasHeader
		{
            get { return _hasHeader; }
            set { _hasHeader = value; }
		}
        /// <summary>
        /// 푸터가 있는가
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_HASFOOTER")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        public bool HasFooter
		{
            get { return _hasFooter; }
            set { _hasFooter = value; }
		}
        /// <summary>
        /// 하위 그릅 표시 여부
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_SHOWGROUPLINK")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        public bool ShowGroupLink
		{
            get { return _showGroupLink; }
            set { _showGroupLink = value; }
		}
        /// <summary>
        /// 상세밴드일 경우 마스터 밴드 명
        /// </summary>
        [LocalizationDescription("DESCRIPTION_MASTERBANDNAME")]
		[LocalizationDisplayName("DISPLAYNAME_MASTERBANDNAME")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [TypeConverter(typeof(MasterBandNameConverter))]
        public string MasterBandName
		{
            get { return _masterBandName; }
            set { _masterBandName = value; }
		}
        /// <summary>
        /// 데이터 연결 문자열
        /// </summary>
        [LocalizationDescription("DESCRIPTION_JOINSTRING")]
		[LocalizationDisplayName("DISPLAYNAME_JOINSTRING")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        public string JoinString
        {
            get { return _joinString; }
            set { _joinString = value; }
        }
        /// <summary>
        /// 더미 헤더 개수
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_DUMMYHEADERCOUNT")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [ReadOnly(true)]
        public int DummyHeaderCount
		{
            get { return _dummyHeaderCount; }
            set { _dummyHeaderCount = value; }
		}
        /// <summary>
        /// 더미 푸터 개수
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_DUMMYFOOTERCOUNT")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [ReadOnly(true)]
        public int DummyFooterCount
        {
            get { return _dummyFooterCount; }
            set { _dummyFooterCount = value; }
        }
        /// <summary>
        /// 서브 밴드 개수
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_SUBBANDCOUNT")]
		[LocalizationCategory("CATEGORY_DESIGN")]
        [ReadOnly(true)]
        public int SubBandCount
        {
            get { return _subBandCount; }
            set { _subBandCount = value; }
        }
		#endregion

        #region [Dynamic]
	
        /// <summary>
        /// 마스터 고정
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_FIXMASTER")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        public bool FixMaster
        {
            get { return _fixMaster; }
            set { _fixMaster = value; }
        }

        /// <summary>
        /// 타이틀 고정
        /// </summary>
        [LocalizationDescription("DESCRIPTION_FIXTITLE")]
		[LocalizationDisplayName("DISPLAYNAME_FIXTITLE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool FixTitle
        {
            get { return _fixTitle; }
            set { _fixTitle = value; }
        }
        /// <summary>
        /// 강제 페이지 바꿈
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool ForceNewPage
        {
            get { return _forceNewPage; }
            set { _forceNewPage = value; }
        }
     
        /// <summary>
        /// 숨김
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_INVISIBLE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        public bool Invisible
        {
            get { return _invisible; }
            set { _invisible = value; }
        }
        /// <summary>
        /// 이전 그룹 헤더 출력 여부
        /// </summary>
        [LocalizationDescription("DESCRIPTION_FIXPRIORGROUPHEADER")]
		[LocalizationDisplayName("DISPLAYNAME_FIXPRIORGROUPHEADER")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool FixPriorGroupHeader
        {
            get { return _fixPriorGroupHeader; }
            set { _fixPriorGroupHeader = value; }
        }
        /// <summary>
        /// 이전 그룹 푸터 출력 여부
        /// </summary>
        [LocalizationDescription("DESCRIPTION_FIXPRIORGROUPFOOTER")]
		[LocalizationDisplayName("DISPLAYNAME_FIXPRIORGROUPFOOTER")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool FixPriorGroupFooter
        {
            get { return _fixPriorGroupFooter; }
            set { _fixPriorGroupFooter = value; }
        }
        /// <summary>
        /// 자동 크기
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_AUTOSIZE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        public bool AutoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; }
        }
        /// <summary>
        /// 반복 개수 
        /// </summary>
		[LocalizationDisplayName("DISPLAYNAME_REPEATNUMBER")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
        [ReadOnly(true)]
        public int RepeatNumber
        {
            get { return _repeatNumber; }
            set { _repeatNumber = value; }
        }
        #endregion

        #region [Data]
        /// <summary>
        /// 데이터 스키마 명
        /// </summary>
        [LocalizationDescription("DESCRIPTION_DZINAME")]
		[LocalizationDisplayName("DISPLAYNAME_DZINAME")]
		[LocalizationCategory("CATEGORY_DATA")]
        [TypeConverter(typeof(DziNameConverter))]
        public string DziName
        {
            get { return _dziName; }
            set { _dziName = value; }
        }

        /// <summary>
        /// 데이터 테이블 명
        /// </summary>
        [LocalizationDescription("DESCRIPTION_DATATABLENAME")]
		[LocalizationDisplayName("DISPLAYNAME_DATATABLENAME")]
		[LocalizationCategory("CATEGORY_DATA")]
        [TypeConverter(typeof(DataSetConverter))]
        public string DataTableName
        {
            get { return _dataTableName; }
            set { _dataTableName = value; }
        }
        /// <summary>
        /// 밴드 위에 다이나믹 테이블이 있으면 true 입니다.
        /// </summary>
        [Browsable(false)]
        public bool IsContainTypeDynamicTable { get; set; }

        /// <summary>
        /// 밴드 위에 차트 있으면 true 입니다.
        /// </summary>
        [Browsable(false)]
        public bool IsContainTypeChart { get; set; }

        /// <summary>
        /// 밴드 위에 크로스탭 있으면 true 입니다.
        /// </summary>
        [Browsable(false)]
        public bool IsContainTypeCrossTable { get; set; }

        /// <summary>
        /// 밴드 위에 다이나믹 영역이 있으면 true 입니다.
        /// </summary>
        [Browsable(false)]
        public bool IsContainTypeRegion { get; set; }

        #endregion

        #region 생성자
        /// <summary>
        /// ReportDesigner.BandData 인스턴스를 초기화 합니다.
        /// </summary>
        public BandData()
        {
            BandYOrder = 3;
            imageKey = "021.png";
            Type = LocalizationResource.BANDDATA_TYPE;
            // The flags are OR-ed onto the value already set, so menu entries enabled by the base
            // class are kept.
            ContextMenuType |= ContextMenuTypes.CanEditScript;
            ContextMenuType |= ContextMenuTypes.CanEditBandYOrder;
            ContextMenuType |= ContextMenuTypes.CanAddSubBand;
            ContextMenuType |= ContextMenuTypes.CanAddDataSub;
        }

        /// <summary>
        /// 데이터 밴드를 static_rectanglef으로 초기화 합니다.
        /// </summary>
        /// <param name="rectanglef">static_rectanglef</param>
        public BandData(DzRectangle rectanglef) : this()
		{
			// X is forced to 0, so a data band always starts at the left edge; only Y and the size
			// come from the argument.
			_rectangle.X = 0;
            _rectangle.Y = rectanglef.Y;
			_rectangle.Width = rectanglef.Width;
			_rectangle.Height = rectanglef.Height;
            // Defaults the data source to the first DZI and its first table when a report is open,
            // so a new band is bound to something.
            SetDziNameFirstDasaSet();
        }
        #endregion

        #region [Override]
        /// <summary>
        /// 핸들의 개수 입니다.
        /// </summary>
		[Browsable(false)]
		public override int HandleCount
        {
            // Number of resize handles the designer shows for this band.
            get { return 6; }
        }
        /// <summary>
        /// 도면에 나타낼때 입니다.
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        public override void Draw(PaintEventArgs e)
        {
            // 분석헤더가 있을 경우 변경 추가본
            foreach (BandObject childBand in ChildHeaderBands)
            {
                // The clip rectangle is converted by GetGlovalReverseRectangleF and shifted by the
                // child's absolute offset, so the hit test runs in the child's coordinates;
                // children outside the repaint area are skipped.
                RectangleF visualRegion = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
                visualRegion.Offset(-childBand.AbsoluteOffset.X, -childBand.AbsoluteOffset.Y);
                if (visualRegion.IntersectsWith(new RectangleF(childBand.AllBandLocation, childBand.AllBandSize)))
                {
                    childBand.Draw(e);
                }
            }
            // 데이터 밴드 일 때의 ID 타입 출력
            RectangleF visualRegion2 = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
            visualRegion2.Offset(-AbsoluteOffset.X, -AbsoluteOffset.Y);
            // The band body is painted only when its own rectangle meets the shifted clip area,
            // using the same conversion as for the children.
            if (visualRegion2.IntersectsWith(Rectangle))
            {
                GraphicsPath hLine = new GraphicsPath();
                // The fill is inset by one unit so the border line drawn below stays visible.
                e.Graphics.FillRectangle(Brushes.PaleTurquoise, Rectangle.X + 1,
                                         Rectangle.Y + 1, Rectangle.Width - 1,
                                         Rectangle.Height - 1);
                // A single line along the bottom edge separates this band from the next one.
                hLine.AddLine(Rectangle.X, Rectangle.Y + Rectangle.Height,
                              Rectangle.X + Rectangle.Width,
                              Rectangle.Y + Rectangle.Height);
                e.Graphics.DrawPath(Pens.Silver, hLine);
                // The localized type name is written two units inside the top-left corner as the
                // band's caption.
                e.Graphics.DrawString(LocalizationResource.BANDDATA_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, Location.X + 2,
                                      Location.Y + 2);
                // The GraphicsPath holds native resources, so it is disposed once it has been
                // drawn.
                hLine.Dispose();
            }
            foreach (BandObject childBand in ChildFooterBands)
            {
                RectangleF visualRegion = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
                visualRegion.Offset(-childBand.AbsoluteOffset.X, -childBand.AbsoluteOffset.Y);
                if (visualRegion.IntersectsWith(new RectangleF(childBand.AllBandLocation, childBand.AllBandSize)))
                {
                    childBand.Draw(e);
                }
            }
            // Base drawing runs last, after the headers, the body and the footers.
            base.Draw(e);
        }
        /// <summary>
        /// 출력 시 Layer의 BindData 메소드에서 호출이 되며, 특정 밴드 하위의 자료를 출력하고자 하는 위치로 PrintStartPosition
        /// 를 가져다 놓으며, 컨트롤에 DataBind를 호출합니다.
        /// </summary>
        /// <remarks>
        /// 데이터를 출력 할 수 없는 경우 HasMorePage=true를 설정합니다.
        /// </remarks>
        /// <param name="PrintInfo">DZ 출력 정보</param>
		override public void DrawBinding(DzPrintInfo printInfo)
		{
            #region 출력 내용중 데이터 밴드 데이터를 가져오고 출력하기 전에 처리해야할 데이터
            // A band earlier on the page already asked for a new page, so nothing more goes on
            // this one.
            if (printInfo.HasMorePage) return;
            // 디테일 밴드import
            if (IsDetailBand)
            {
                // A detail band restarts at index 0 with WasPrinted cleared, so it prints again
                // for each master row.
                printInfo.SetdrawingBandIndex(Id, 0);
                printInfo.BandPrintInfoMap[this.Id].WasPrinted = false;
            }
			// The bind script runs before the rows are fetched, so it can still influence what
			// gets printed.
			RunScriptOnBind(printInfo);
			// 출력 처리      
			printInfo.StartRowInPage = printInfo.PrintRow;
			printInfo.StartRowInPageStartGroup = printInfo.PrintRow;
			// Loads the rows for this band's data set and table into printInfo before any header
			// is measured.
			printInfo.GetResultRow(DziName, DataTableName);
            #endregion

            #region 헤더출력
            // 페이지 출력 여부가 결정되면 기본적으로 출력
            // H순 우선배치(본문, 분석포함), 
            float sesameFactor = 0;
            // sesameFactor is the height that must fit for the band to start on this page: the
            // band itself plus the headers and footers that are repeated on every page.
            sesameFactor = Rectangle.Height; // 데이터밴드 높이를 우선 더한다.

            // ------ 항상 출력 - 순서 변경 불필요 ------ //

            // 이전 그룹 헤더 스킵

            if (FixPriorGroupHeader)
            {
                // 그룹 헤더 합산
                foreach (BandObject childBand in ChildHeaderBands)
                {
                    if (childBand is BandGroupHeader && !(childBand as BandGroupHeader).Invisible)
                    {
                        // Group headers add AllBandSize.Height, which includes their nested bands,
                        // while group footers and the other headers add only Rectangle.Height.
                        sesameFactor += childBand.AllBandSize.Height;
                    }
                }
            }

            // 이전 그룹 푸터 스킵
            if (FixPriorGroupFooter)
            {
                // 그룹 푸터 합산
                foreach (BandObject childBand in ChildFooterBands)
                {
                    if (childBand is BandGroupFooter && !(childBand as BandGroupFooter).Invisible)
                    {
                        sesameFactor += childBand.Rectangle.Height;
                    }
                }
            }

            // 데이터 헤더 합산
            if (FixTitle)
            {
                foreach (BandObject childBand in ChildHeaderBands)
                {
                    if (childBand is BandDataHeader)
                    {
                        sesameFactor += childBand.Rectangle.Height;
                    }
                }
            }

            // 더미 헤더 합산
            foreach (BandObject childBand in ChildHeaderBands)
            {
                // Dummy headers are always counted, whatever the Fix flags are.
                if (childBand is BandDummyHeader)
                {
                    sesameFactor += childBand.Rectangle.Height;
                }
            }
            #endregion

            #region 본문 출력
            // Example: band 20, a visible group header 15 with FixPriorGroupHeader, a data header
            // 10 with FixTitle and a dummy header 5 give 50; with a bottom margin of 400 and a
            // start position of 360, 40 > 50 is false, so the fixed parts are not printed here.
            var bothHeaderFtooterFix = (printInfo.PageEveryBottomMargin.Height - printInfo.PrintStartPosition > sesameFactor);
            // ------ 필요시 출력 ------ //
            // 항상 출력은 다른 경우체크 x
            // H순 우선배치(본문, 분석포함)
            // 데이터 헤더 출력
            
            if (bothHeaderFtooterFix &&
                ChildHeaderBands.Count > 0 && ChildHeaderBands[0] is BandDataHeader &&
                FixTitle)
            {
                // The data header is printed first only when it occupies header slot 0 and the
                // required height fits.
                ChildHeaderBands[0].DrawBinding(printInfo);

                // 데이터 헤더는 한번만 step 한다.
                if (printInfo.drawingBandIndex(Id) == 0)
                {
                    // The data header occupies index 0, so the index steps past it once and is not
                    // advanced again when later pages repeat it.
                    printInfo.drawingBandIndexMoveNext(Id);
                }
            }

            // 이전 그룹 헤더 출력
            if (bothHeaderFtooterFix && FixPriorGroupHeader)
            {
                foreach (BandObject childBand in ChildHeaderBands)
                {
                    // Only group headers before the current index are reprinted, that is, groups
                    // already entered on an earlier page.
                    if (childBand is BandGroupHeader && ChildHeaderBands.IndexOf(childBand) < printInfo.drawingBandIndex(Id)) //BandGroupHeader
                    {
                        childBand.DrawBinding(printInfo);
                    }
                }
            }
            
            // 이전 그룹 푸터를 출력하기 위해 남겨 둔다.
            if (bothHeaderFtooterFix && FixPriorGroupFooter)
            {
                foreach (BandObject childBand in ChildFooterBands)
                {
                    if (childBand is BandGroupFooter && !(childBand as BandGroupFooter).Invisible) //BandGroupFooter
                    {
                        // Room for the group footers is reserved by shrinking the usable page
                        // height; the footer pass after the loop adds it back.
                        printInfo.PageEveryBottomMargin.Height -= childBand.Rectangle.Height;
                    }
                }
            }

            // FirstPageSizeStep is raised only when a page-index table exists and the page starts
            // at row 0.
            printInfo.SideStep = SideSteps.None;
            if (printInfo.PrintDataSet.PageIndexTable != null &&
                printInfo.StartRowInPage == 0)
            {
                printInfo.SideStep |= SideSteps.FirstPageSizeStep;
            }
            // The index runs over the header bands, the band itself and the footer bands;
            // JumpFooterGroup places footer i at header count + 1 + i. Example: 2 headers and 1
            // footer give indexes 0 to 3.
            while (printInfo.drawingBandIndex(Id) < ChildHeaderBands.Count + ChildFooterBands.Count + 1)
            {
                // At index 0, with a header still to come and too little room, the whole band
                // moves to the next page before anything is printed.
                if (GetBand(printInfo.drawingBandIndex(Id)) != this && printInfo.drawingBandIndex(Id) == 0 && !bothHeaderFtooterFix)
                {
                    printInfo.HasMorePage = true;
                    break;
                }

                // A negative index ends the call without printing and without marking the band
                // printed.
                if (printInfo.drawingBandIndex(Id) < 0)
                {
                    return; // exception 발생
                }

                if (printInfo.BandPrintInfoMap[this.Id].WasPrinted == false)
                {
                    // GetBand turns the index into a child header, this band or a child footer.
                    BandObject drawingBand = GetBand(printInfo.drawingBandIndex(Id));

                    if (drawingBand != this)
                    {
                        // A header or footer prints through its own DrawBinding.
                        drawingBand.DrawBinding(printInfo); // 본인 아랫부분 헤더, 푸터 처리.
                    }
                    else
                    {
                        // Prints the rows; it can stop part-way and set HasMorePage.
                        drawingBand.DrawBindingSelf(printInfo); // 본문 출력, 하지만 forcebreak에 따라 페이지가 나갈 수 도있고 계속 출력 될 수도 있다.
                        // DrawBindingSelf resets PrintRow to 0 once all rows are printed, so 0
                        // here marks the end of the group's data.
                        if (printInfo.PrintRow == 0)
                        {
                            printInfo.IsEndGroupPage = true;
                        }
                    }
                }

               

                // 마지막 페이지면 페이지 개수만큼 출력
                if (printInfo.PrintDataSet.PageIndexTable != null &&
                    printInfo.PrintingData != null && printInfo.PrintRow == printInfo.PrintingData.Length - 1 )
                {
                    // LastPageSizeStep is added once the current row is the last row of the
                    // fetched data.
                    printInfo.SideStep |= SideSteps.LastPageSizeStep;
                }

                // Breaking before MoveNext keeps the index on the unfinished band, so the next
                // page resumes with it.
                if (printInfo.HasMorePage) break; 

                printInfo.drawingBandIndexMoveNext(Id);
                // Once HasMoreReport is set, no further bands of this data band are printed.
                if (printInfo.HasMoreReport)
                {
                    break; // 모든 리포트가 다 출력된 상태
                }
            }
           

            // 이전 그룹 푸터 출력
            if (bothHeaderFtooterFix && FixPriorGroupFooter == true)
            {
                if (bothHeaderFtooterFix)
                {
                    foreach (BandObject childBand in ChildFooterBands)
                    {
                        if (childBand is BandGroupFooter && !(childBand as BandGroupFooter).Invisible)
                        {
                            // The height reserved before the loop is given back first, so the
                            // footer has room on this page.
                            printInfo.PageEveryBottomMargin.Height += childBand.Rectangle.Height;

                            // While the loop stopped on a group footer, HasMorePage is cleared so
                            // that footer can print. If a break was pending and the footer then
                            // printed without overflow, the index moves past it. The pending break
                            // is restored while the index is still in range.
                            if (GetBand(printInfo.drawingBandIndex(Id)) is BandGroupFooter)
                            {
                                var tmpHasMorePage = printInfo.HasMorePage;
                                printInfo.HasMorePage = false;
                                childBand.DrawBinding(printInfo);
                                if (tmpHasMorePage && !printInfo.HasMorePage)
                                {
                                    printInfo.drawingBandIndexMoveNext(Id);
                                }
                                if (ChildHeaderBands.Count + ChildFooterBands.Count + 1 > printInfo.drawingBandIndex(Id))
                                {
                                    printInfo.HasMorePage = tmpHasMorePage;
                                }
                            }
                            else if (GetBand(printInfo.drawingBandIndex(Id)) is BandData)
                            {
                                // When the loop stopped on the band itself, the footer is simply
                                // printed below the rows printed so far.
                                childBand.DrawBinding(printInfo);
                            }
                        }
                    }
                }
            }
					
            #endregion
            #region 출력 내용 이후에 처리해야할 내용
            // 메모리에 테이블을 가지고 있는 경우
            if (printInfo.PrintDataSet.PageIndexTable != null)
            {
                // With a page-index table, each of its rows reprints the same data. Example: 3
                // rows at index 0 → index 1, HasMorePage is set, PrintRow rewinds, and band and
                // group state return to the page-start snapshot.
                if (printInfo.PrintDataSet.PageIndexTable.Rows.Count-1 > printInfo.PageIndexRowIndex[printInfo.PrintingData[0].Table.TableName])
                {
                    printInfo.PageIndexRowIndex[printInfo.PrintingData[0].Table.TableName]++;
                    printInfo.HasMorePage = true;
                    printInfo.PrintRow = printInfo.StartRowInPageStartGroup;

                    // 밴드 출력 정보 원복
                    printInfo.BandPrintInfoMap.Clear();
                    foreach (var item in printInfo.BandPrintInfoMapPageStart)
                    {
                        // Each entry is cloned, so changes made while reprinting do not alter the
                        // page-start snapshot.
                        printInfo.BandPrintInfoMap.Add(item.Key, item.Value.Clone());
                    }
                    // 그룹 별 현재 그룹 인덱스 원복
                    foreach (var item in printInfo.groupclassList)
                    {
                        // A start index of -1 means the group did not change on the previous page,
                        // so the group starts over at 0.
                        if (item.groupIndexStartPage != -1)
                        {// 이전 페이지에서 그룹의 인덱스 변경이 있는 경우
                            item.groupIndex = item.groupIndexStartPage;
                        }
                        else// 이전 페이지에서 그룹의 인덱스 변경이 없는 경우
                        {
                            item.groupIndex = 0;
                        }
                    }
                }
                else if(printInfo.PrintDataSet.PageIndexTable.Rows.Count - 1 == printInfo.PageIndexRowIndex[printInfo.PrintingData[0].Table.TableName])
                {//마지막페이지인 경우 인덱스 초기화
                    // On the last page-index row the index goes back to 0, the current group
                    // indexes become the new start points, and SideStep is cleared.
                    printInfo.PageIndexRowIndex[printInfo.PrintingData[0].Table.TableName] = 0;
                    foreach (var item in printInfo.groupclassList)
                    {
                        item.groupIndexStartPage = item.groupIndex;
                    }
                    printInfo.SideStep = SideSteps.None;
                }
            }
			#endregion
			#region 마무리
            if (printInfo.BandPrintInfoMap[this.Id].WasPrinted == false)
			{
                if (RepeatTable != null)
                {
                    // The repeat table fills the rest of the page before the band is marked as
                    // printed.
                    RepeatTable.FillPage(printInfo);
                }

                // The band is left unmarked while a page break or further report output is
                // pending, so it runs again on the next call.
                if (printInfo.HasMorePage || printInfo.HasMoreReport) return; // onbind 이벤트에서 Printing을 True로 한 경우

                printInfo.BandPrintInfoMap[this.Id].WasPrinted = true;
                if (this.Parent is Report && (this.Parent as Report).AnnexPaper)
                {
                    // On an annex paper report, the index starts over at 0, so the whole band
                    // prints from the beginning again.
                    printInfo.BandPrintInfoMap[Id].drawingBandIndex = 0; // annex 일 때는 처음부터 다시 출력한다
                }
			}
			#endregion
		}

        /// <summary>
        /// 출력 헤더 헤더 내역 출력
        /// </summary>
        /// <param name="printInfo"></param>
        /// <param name="GroupFiledName"></param>
        public void JumpHeaderGroup(DzPrintInfo printInfo, string GroupFiledName)
        {
            // The index is set to one before the matching header; the MoveNext after the current
            // band in DrawBinding then lands on it. Example: header at slot 2 → 1 → 2. If several
            // headers match, the last one wins; if none match, the index is unchanged.
            foreach (BandObject childBand in ChildHeaderBands)
            {
                if (childBand is BandGroupHeader && (childBand as BandGroupHeader).GroupFiledName.Equals(GroupFiledName))
                {
                    var bandIndex = ChildHeaderBands.IndexOf(childBand);
                    printInfo.SetdrawingBandIndex(Id, bandIndex - 1);
                }
            }
        }

        /// <summary>
        /// 출력 푸터 그룹까지
        /// </summary>
        /// <param name="printInfo"></param>
        /// <param name="GroupFiledName"></param>
        public void JumpFooterGroup(DzPrintInfo printInfo, string GroupFiledName)
        {
            foreach (BandObject childBand in ChildFooterBands)
            {
                if (childBand is BandGroupFooter && (childBand as BandGroupFooter).GroupFiledName.Equals(GroupFiledName))
                {
                    var bandIndex = ChildFooterBands.IndexOf(childBand);
                    // Footer slots come after all headers and the band itself. Example: 2 headers,
                    // footer slot 1 → 1 + 3 = 4, stored as 3 so that MoveNext reaches 4.
                    bandIndex += ChildHeaderBands.Count + 1;
                    printInfo.SetdrawingBandIndex(Id, bandIndex - 1);
                }
            }
        }

        /// <summary>
        ///  출력 시 Layer의 BindData 메소드에서 호출이 되며, 특정 밴드 자신의 자료를 출력하고자 하는 위치로 PrintStartPosition
        /// 를 가져다 놓으며, 컨트롤에 DataBind를 호출합니다.
        /// </summary>
        /// <param name="PrintInfo">리포트 출력 정보</param>
        public override void DrawBindingSelf(DzPrintInfo printInfo)
        {
            // 밴드 위에 차트 , 동적테이블, 분석테이블이 있는지 여부 판단
            bool isAddType = false;
            // Any dynamic table, chart or cross tab on the band selects the block-layout path
            // instead of row-by-row printing.
            isAddType = IsContainTypeDynamicTable || IsContainTypeChart || IsContainTypeCrossTable;

            // 밴드에 동적영역이 있는 경우 영역 안에 동적 테이블 , 차트, 분석테이블이 있을 경우 처리
            if (IsContainTypeRegion)
            {
                // When the band holds a dynamic region, the result of CheckSameDataRegion replaces
                // the flags checked above.
                isAddType = CheckSameDataRegion() ;
            }

            float currPos;
            if (isAddType == true)
            {
                // 동적 테이블
                currPos = printInfo.PrintStartPosition;

                // The current row is recorded for this band only when PrintRow still points inside
                // the fetched data.
                printInfo.GetResultRow(DziName, DataTableName);
                if (printInfo.PrintingData != null && printInfo.PrintingData.Length > printInfo.PrintRow) printInfo.BandPrintInfoMap[Id].PrintDataRow =
                    		printInfo.PrintingData[printInfo.PrintRow];
                BandData thisClone =  null;
                // Real output works on a clone, so moving it to the print position leaves the
                // designed band unchanged; on the layout pass the band itself is moved.
                if (printInfo.IsRealDraw)
                {
                    // 출력을 위해 Clone inst, 서브 밴드의 경우 이미 Y값이 정해져 있으므로, printStartposition
                    // PageEveryBottomMargin
                    thisClone = Clone() as BandData;
                }
                else
                {
                    thisClone = this;
                }
                thisClone.Location.Y = printInfo.PrintStartPosition;

                // If the band's rectangle does not fit inside the usable page area, nothing is
                // drawn and a new page is requested.
                if (!printInfo.PageEveryBottomMargin.Contains(thisClone.Rectangle))
                {
                    printInfo.HasMorePage = true;
                    return;
                }
                // The translation makes control coordinates relative to the band's top-left corner
                // until it is undone below.
                printInfo.Graphics.TranslateTransform(thisClone.Location.X, thisClone.Location.Y);
                // 차트, 동적영역, 동적 테이블 출력 영역에 맞춰 출력 ,있는 경우 띄어 쓰기 증가
                foreach (ControlObject control in thisClone.ControlList)
                {
                    // Each dynamic control starts at its own offset within the band and moves
                    // PrintStartPosition forward as it grows.
                    if (control is ControlDynamicTable || control is ControlCrossTabTable ||
                        control is ControlRegion || control is ControlChart)
                    {
                        printInfo.PrintStartPosition = currPos + control.Location.Y;
                        control.DrawBinding(printInfo);
                    }
                }

                // If the dynamic controls moved the position by more than 1 unit, the static
                // controls are drawn and the position is pushed to the lowest one. Example:
                // currPos 100, dynamic end 120, label bottom 30 → 130.
                if (System.Math.Abs(currPos - printInfo.PrintStartPosition) > 1)
                {
                    // 동적영역이 하나도 없는 경우에 처리
                    foreach (ControlObject control in thisClone.ControlList)
                    {
                        if (!(control is ControlDynamicTable) && !(control is ControlCrossTabTable) &&
                            !(control is ControlRegion) && !(control is ControlChart))
                        {
                            // 동적영역이 아닌 경우 그대로 출력
                            if (!(control is ControlRegion)) control.DrawBinding(printInfo);
                            if (currPos + control.Rectangle.Bottom > printInfo.PrintStartPosition)
                                printInfo.PrintStartPosition = currPos + control.Rectangle.Bottom;
                        }
                    }
                }
                // With none of the three flags set (the region-only path), the position ends
                // exactly one band height below the start.
                if (!IsContainTypeChart && !IsContainTypeCrossTable && !IsContainTypeDynamicTable)
                {
                    printInfo.PrintStartPosition = currPos + Rectangle.Height;
                }
                // Undoes the translation above, so later bands draw in page coordinates.
                printInfo.Graphics.TranslateTransform(-thisClone.Location.X,
                                               -thisClone.Location.Y);
                return;
            }
            
            // 동적 영역 체크
            // 1. 안에 동적 테이블, 차트, 크로스탭 테이블이 있는지 구하기
            // 2. 있으면 이전 동적 영역과 동일한 영역인지 체크
            // 3. bool 타입으로 설정하여 판단

            printInfo.filter = printInfo.BandPrintInfoMap[Id].Filter;
            // The filter saved for this band in BandPrintInfoMap is used unless a detail band
            // rebuilds it below.
            if (IsDetailBand)
            {
                // 마스터 밴드의 필드와 동일한 값만 처리하도록 JoinString 빌드
                // 부서 = '10'과 같이 마스터 밴드의 필드를 포함하고 있는 필드를 대체
                StringBuilder joinStringSb = new StringBuilder((JoinString ?? "").ToUpper());
                // The whole join string is upper-cased, then each MASTERTABLE.COLUMN is replaced
                // by the quoted value of the master's current row. Example: "EMP.DEPT = DEPT.CODE"
                // with CODE 10 becomes "EMP.DEPT = '10'".
                if (MasterBand != null && printInfo.BandPrintInfoMap[MasterBand.Id].PrintDataRow != null) // Summary 밴드는 마스터 밴드 출력 row 없이 출력이 된다.
                {
                    foreach (DataColumn column in printInfo.BandPrintInfoMap[MasterBand.Id].PrintDataRow.Table.Columns)
                    {
                        joinStringSb.Replace(printInfo.BandPrintInfoMap[MasterBand.Id].PrintDataRow.Table.TableName.ToUpper() + "." + column.ColumnName.ToUpper(), "'" + printInfo.BandPrintInfoMap[MasterBand.Id].PrintDataRow[column].ToString() + "'");
                    }
                }

                // Without a master row, the upper-cased join string is used as the filter
                // unchanged.
                printInfo.filter = joinStringSb.ToString();
            }

            // The rows are fetched with the filter set above, so a detail band sees only its
            // master's matching rows.
            DataRow[] rows = printInfo.GetResultRow(DziName, DataTableName);
            if (rows != null && rows.Length > 0)
            {
                // Starting at PrintRow resumes a table that was interrupted by a page break.
                for (int row = printInfo.PrintRow; row < rows.Length; row++)
                {
                    BandData thisClone = null;

                    if (printInfo.IsRealDraw)
                    {
                        // 출력을 위해 Clone inst, 서브 밴드의 경우 이미 Y값이 정해져 있으므로, printStartposition
                        // PageEveryBottomMargin
                        thisClone = Clone() as BandData;
                    }
                    else
                    {
                        thisClone = this;
                    }
                    thisClone.Location.Y = printInfo.PrintStartPosition;
                    // PrintRow is stored before the fit test, so a page break resumes at this same
                    // row.
                    printInfo.PrintRow = row;
                    
                    printInfo.BandPrintInfoMap[Id].PrintDataRow =
                    		printInfo.PrintingData[printInfo.PrintRow];
                    
                    // A row that does not fit breaks the page without being drawn or counted.
                    if (!printInfo.PageEveryBottomMargin.Contains(thisClone.Rectangle))
                    {
                        printInfo.HasMorePage = true;

                        return;
                    }


                    // Counts every row placed on a page; the region case below derives the loop
                    // index from it.
                    printInfo.TotalPrintCount++;
                    // If one more band height would not fit below this row, the row is the last
                    // one on the page. Example: band 20 at Y 370 with a bottom of 400 → the next
                    // rectangle spans 390 to 410.
                    if (!printInfo.PageEveryBottomMargin.Contains(new RectangleF(PointF.Add(thisClone.Location, new SizeF(0, thisClone.Size.Height)),thisClone.Size)))
                    {
                        printInfo.State = States.LastRowPrinting;
                    }
                    // The final data row is also treated as a last row.
                    if (printInfo.PrintRow == printInfo.PrintingData.Length - 1)
                    {
                        printInfo.State = States.LastRowPrinting;
                    }

                    printInfo.Graphics.TranslateTransform(thisClone.Location.X,
                                               thisClone.Location.Y);

                    foreach (ControlObject control in thisClone.ControlList)
                    {
                        // DynamicTable가 밴드 내부에 있을경우 출력 후 PrintStartposition에 변화가 있을경우
                        // 값을 보관 한 후 출력 이후 돌려줌
                        var savePrintStartPosition = printInfo.PrintStartPosition;
                        // Controls are bound only on real output, for regions, or in
                        // virtualization mode.
                        if (printInfo.IsRealDraw || control is ControlRegion || Environment.Common.IsVirtualization)
                        {
                            control.DrawBinding(printInfo);
                        }
                        // A dynamic table may move the print position; restoring it keeps row
                        // spacing fixed by the band height.
                        if (control is ControlDynamicTable)
                        {
                            printInfo.PrintStartPosition = savePrintStartPosition;
                        }

                        // With a region, the loop index is taken from TotalPrintCount - 1 instead
                        // of only counting up.
                        if (thisClone.IsContainTypeRegion)
                        {
                            row = printInfo.TotalPrintCount - 1;
                        }
                    }

                    printInfo.Graphics.TranslateTransform(-thisClone.Location.X,
                                               -thisClone.Location.Y);

                    // Without a region, the position advances by one band height and the row state
                    // cycles from first to middle to last.
                    if (!IsContainTypeRegion)
                    {
                        printInfo.PrintStartPosition += thisClone.Size.Height;
                        // first print
                        if (printInfo.State == States.FirstRowPrinting)
                        {
                            printInfo.State = States.MiddleRowPrinting;
                        }

                        // JumpNextPageState
                        if (printInfo.State == States.LastRowPrinting)
                        {
                            // After the last row on a page, the state returns to FirstRowPrinting
                            // and StartRowInPage to 0 for the next page.
                            printInfo.State = States.FirstRowPrinting;
                            printInfo.StartRowInPage = 0;
                        }
                    }
                    else if (printInfo.HasMorePage)
                    {
                        return;
                    }
                    // Forece Break, 만약 마지막이 강제 개행이면 else문 skip
                    if (thisClone.ForceNewPage && row + 1 < rows.Length)
                    {
                        printInfo.HasMorePage = true;
                        printInfo.PrintRow = row + 1;
                        return;
                    }
                }
                // All rows are printed: PrintRow goes back to 0 (which DrawBinding checks) and any
                // page request is cleared.
                printInfo.PrintRow = 0;
                printInfo.HasMorePage = false;
            }
            else
            {
                // With no rows, the band is printed once as a static block, always on a clone.
                BandData thisClone = Clone() as BandData;
                thisClone.Location.Y = printInfo.PrintStartPosition;

                if (!printInfo.PageEveryBottomMargin.Contains(thisClone.Rectangle))
                {
                    printInfo.HasMorePage = true;

                    return;
                }

                printInfo.Graphics.TranslateTransform(thisClone.Location.X,
                                                thisClone.Location.Y);
                foreach (ControlObject control in thisClone.ControlList)
                {
                    var savePrintStartPosition = printInfo.PrintStartPosition;

                    control.DrawBinding(printInfo);

                    if (control is ControlDynamicTable)
                    {
                        printInfo.PrintStartPosition = savePrintStartPosition;
                    }
                }

                printInfo.Graphics.TranslateTransform(-thisClone.Location.X,
                                               -thisClone.Location.Y);
                printInfo.PrintStartPosition += thisClone.Rectangle.Height;
            }
        }

        /// <summary>
        /// 밴드 안에 동적테이블, 차트, 분석테이블이 있는지 체크하는 메소드 밴드 안에 있을 경우 차트, 동적 테이블, 
        /// 분석 테이블은 같이 출력하게 된다.
        /// </summary>
        /// <returns></returns>
        private bool CheckSameDataRegion()
        {
            // Only the first layer of each region is inspected. The first data band found decides
            // the result: a detail band gives false, and a band with a dynamic table or chart
            // gives true. Cross tabs are not tested here.
            foreach (ControlObject control in  ControlList)
            {
                if (control is ControlRegion)
                {
                    foreach (BandObject bandObject in (control as ControlRegion).Layers[0].Bands)
                    {
                        if (bandObject is BandData)
                        {
                            if ((bandObject as BandData).IsDetailBand == true)
                            {
                                return false;
                            }
                            else
                            {
                                if ((bandObject as BandData).IsContainTypeDynamicTable ||
                                    (bandObject as BandData).IsContainTypeChart)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// 동일한 GroupFieldName 으로부터 BandGroupFooter를 가져옵니다.
		/// </summary>
		/// <param name="bandGroupHeader">BandGroupHeader</param>
		/// <returns></returns>
		public BandGroupFooter GetSameGroupFooter(BandGroupHeader bandGroupHeader)
		{
			// foreach를 써서 동일한 GroupFiledName를 가진 BandGroupFooter를 찾고 리턴
			BandGroupFooter bandGroupFooter = new BandGroupFooter();

			// The search covers the footers of the header's own parent, which must be a BandData.
			// The last match wins, and if none matches, a new empty BandGroupFooter is returned
			// instead of null.
			foreach (BandObject childBand in (bandGroupHeader.Parent as BandData).ChildFooterBands)
			{
				if(childBand is BandGroupFooter && (childBand as BandGroupFooter).GroupFiledName == bandGroupHeader.GroupFiledName)
				{
					bandGroupFooter = childBand as BandGroupFooter;
				}
			}

			return bandGroupFooter;
		}
		
		/// <summary>
		/// 동일한 GroupFiledName 으로부터 BandGroupHeader를 가져옵니다.
		/// </summary>
		/// <param name="bandGroupFooter">BandGroupFooter</param>
		/// <returns></returns>
		public BandGroupHeader GetSameGroupHeader(BandGroupFooter bandGroupFooter)
		{
			// foreach를 써서 동일한 GroupFiledName를 가진 BandGroupHeader를 찾고 리턴
			BandGroupHeader bandGroupHeader = new BandGroupHeader();

			// Mirrors GetSameGroupFooter: the footer's parent must be a BandData, the last
			// matching header wins, and a new BandGroupHeader is returned when none matches.
			foreach (BandObject childBand in (bandGroupFooter.Parent as BandData).ChildHeaderBands)
			{
				if(childBand is BandGroupHeader && (childBand as BandGroupHeader).GroupFiledName == bandGroupFooter.GroupFiledName)
				{
					bandGroupHeader = childBand as BandGroupHeader;
				}
			}

			return bandGroupHeader;
		}
        
        
        /// <summary>
		/// Set Drag & Drop Item
		/// </summary>
		/// <param name="dragItem">TreeNode</param>
		/// <param name="pointf">PointF</param>
        public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
            object dragTreeNode = dragItem.Tag;

            // Dropping a DZI node binds the band to that data set and its first table node.
            if (dragTreeNode.GetType() == typeof(DZI))
            {
                this.DziName = dragItem.Text;
                this.DataTableName = dragItem.FirstNode.Text;
            }
            else if (dragTreeNode.GetType() == typeof(DZITable) && !dragItem.Parent.Text.Equals(LocalizationResource.TREENODE_DATA))
            {
                // A table node binds the band to that table and its parent data set, unless it
                // hangs directly under the data root node.
                this.DataTableName = dragItem.Text;
                this.DziName = dragItem.Parent.Text;
            }
            else if (dragTreeNode.GetType() == typeof(DZIField))
			{          
                // A field node creates a label at the drop point instead of rebinding the band.
                this.AddDragAndDropItem(dragItem, pointf);
			}
		}

        /// <summary>
		/// Add Drag & Drop Item
		/// </summary>
		/// <param name="dragItem">TreeNode</param>
		/// <param name="pointf">PointF</param>
		public override void AddDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
            // The kind of label follows the dragged node's parent: system variable, parameter or
            // product variable; otherwise it is a data label.
            DataTypes type = DataTypes.DataLabel;
            if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
            {
                type = DataTypes.SystemLabel;
            }
            else if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
            {
                type = DataTypes.ParameterLabel;
            }
            else if (dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
            {
                type = DataTypes.ParameterLabel;
            }
            else if (this.DataTableName != dragItem.Parent.Text)
            {
                // A field from a table other than the band's own asks whether to add a summary
                // label; Cancel adds nothing.
                if (DialogResult.OK ==
                    MessageBox.Show(LocalizationResource.QUESTION_SUMMARYLABEL,
                                    LocalizationResource.QUSTIONMSG_QUSTION,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question))
                {
                    type = DataTypes.SummaryLabel;
                }
                else
                {
                    return;
                }
            }
            // The label spans from the drop point to a point 100 right and 50 down.
            PointF sizePointf = new PointF(pointf.X + 100, pointf.Y + 50);
			// ActiveType must be set first, because the tool lookup below goes through
			// DrawType[ActiveType].
			Environment.Common.ActiveType = typeof(ControlLabel);

            ControlLabel control = ((Tools.LabelTool)Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]]).AddNewContolLabel(Environment.Common.UxReport, 
															pointf,  
															sizePointf,  
															type);

            // Links the new label to the dragged field's data.
            this.SetLabelDziData(control, dragItem);
        }

        /// <summary>
        /// 밴드를 복사 합니다.
        /// </summary>
        /// <returns>ComponentsObject</returns>
		public override ComponentsObject Clone() 
        {
			// The constructor also picks a default data source; the copied DataTableName and
			// DziName below overwrite it.
			BandData thisNew = new BandData(new DzRectangle());

			// 리포트 디자인 정보
			thisNew._autoSize         = this._autoSize;
			thisNew._dummyFooterCount = this._dummyFooterCount;
			thisNew._dummyHeaderCount = this._dummyHeaderCount;
			thisNew._fixMaster        = this._fixMaster;
            thisNew._fixPriorGroupHeader = this._fixPriorGroupHeader;
            thisNew._fixPriorGroupFooter= this._fixPriorGroupFooter;
			thisNew._fixTitle         = this._fixTitle;
			thisNew._forceNewPage     = this._forceNewPage;
			thisNew._hasFooter        = this._hasFooter;
			thisNew._hasHeader        = this._hasHeader;
			thisNew._invisible        = this._invisible;
			thisNew._masterBandName   = this._masterBandName;
			thisNew._repeatNumber     = this._repeatNumber;
			thisNew._showGroupLink    = this._showGroupLink;
			thisNew._subBandCount     = this._subBandCount;

            // 데이터 정보
            thisNew._dataTableName    = this.DataTableName;
            thisNew._dziName          = this.DziName;

            // The master band, the repeat table and the content flags are shared references or
            // values, not deep copies.
            thisNew._masterBand       = this.MasterBand;
            thisNew._joinString       = this.JoinString;
            thisNew._repeatTable = this._repeatTable;

            // 밴드정보를 가진 변수
            thisNew.IsContainTypeDynamicTable = this.IsContainTypeDynamicTable;
            thisNew.IsContainTypeChart = this.IsContainTypeChart;
            thisNew.IsContainTypeCrossTable = this.IsContainTypeCrossTable;
            thisNew.IsContainTypeRegion = this.IsContainTypeRegion;
            // FillBandObjectField fills thisNew with the remaining state of this band.
            FillBandObjectField(thisNew);

            return thisNew;
		}

        /// <summary>
        /// 밴드의 데이타 셋팅의 데이터가 설정이 되었는지?
        /// </summary>
        /// <returns>설정 되었는가</returns>
		public override bool CheckDataSetting()
		{
            // The base check runs first; the name checks then add each message only if it is not
            // already in the list.
            base.CheckDataSetting();
            bool isCheck = true;

	        if (DziName == "" || DziName == null)
	        {
		        if (!ErrorList.Contains(ErrorResource.NOSET_DZINAME))
			        ErrorList.Add(ErrorResource.NOSET_DZINAME);
	        }
	        if (DataTableName == "" || DataTableName == null)
	        {
		        if (!ErrorList.Contains(ErrorResource.NOSET_DATATABLENAME))
			        ErrorList.Add(ErrorResource.NOSET_DATATABLENAME);
	        }

            // 동적 테이블이 밴드 하나에 한 개만 있는지 체크
            int dynamicCount = 0;
            // GetChildComponent is called with false and each returned dynamic table is counted.
            foreach (ComponentsObject dynamicTable in GetChildComponent<ControlDynamicTable>(false))
            {
                dynamicCount++;
            }
            // 다이나믹 테이블이 2개 이상인 경우
            if (dynamicCount > 1)
            {
                if (!WarningList.Contains(WarningResource.CONTAIN_MORE_DYNAMICTABLE))
                {
                    ErrorList.Add(WarningResource.CONTAIN_MORE_DYNAMICTABLE);
                }
            }
            
	        // isCheck is never changed, so the method returns true; the problems found are
	        // reported through ErrorList.
	        return isCheck;
        }

        /// <summary>
        /// Uses the first DZI of the open report and its first table as the band's data source; if
        /// that DZI has no tables, DataTableName is left as it was.
        /// </summary>
        public void SetDziNameFirstDasaSet()
        {
            if (Environment.Common.UxReport != null && Environment.Common.UxReport.ReportTemplate.DataTree.DZIList.Count > 0)
            {
                this.DziName = Environment.Common.UxReport.ReportTemplate.DataTree.DZIList[0].Name;

                if (Environment.Common.UxReport.ReportTemplate.DataTree.DZIList[0].DZITableList.Count > 0)
                    this.DataTableName = Environment.Common.UxReport.ReportTemplate.DataTree.DZIList[0].DZITableList[0].Name;
            }
        }

        /// <summary>
        /// 리소스를 정리합니다.
        /// </summary>
		/// <param name="disposing">Dispose 진행 여부, 관리되지 않는 리소스 삭제</param>
        protected override void Dispose(bool disposing)
		{
            if (!_disposed)
            {
                if (disposing)
                {
                    // 관리되는 리소스 삭제
                    if (_masterBand != null)
                    {
                        // The master band and repeat table are only dropped: the master is a band
                        // of the report, the repeat table a control of the band, and clones share both.
                        _masterBand = null;
                    }
                    if (_repeatTable != null)
                    {
                        _repeatTable = null;
                    }
                }
            }
            // The flag is set and base.Dispose is called on every call, including repeated ones.
            _disposed = true;
            base.Dispose(disposing);
        }
		#endregion
	}
}

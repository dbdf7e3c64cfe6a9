/*
 * Models one report page in the designer and at print time: three layers of bands sit on a sheet
 * whose size comes from a paper preset or a user size, with margins and an orientation. The
 * PaperType, PaperSize, PaperDirection and Margin setters keep Size in step with the printable
 * area, but only while _initialing is false, which Clone sets on both objects. RealSize is rebuilt
 * on each read from Location, the margins and PaperSize. At design time, Draw, HitTest,
 * GetHitChildComponent and Move work on the active layer and the report rectangle. For printing,
 * setprintinfo loads _dzPrintInfo, then Drawgraphics shifts the graphics to the RealSize corner,
 * lets every layer bind and draw, updates WasPrinted and HasMoreReport, and adds generated labels
 * before undoing the shift.
 */
namespace Melralia.ReportDesigner.Components.ReportFrame
{
    #region Using

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using Melralia.ReportDesigner.Components.Bands;
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.Drawing;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Layers;

    using Localization;

    #endregion Using

    /// <summary>
    /// A collection of ReportFrame that can be displayed by <see cref="DzReportViewer"/>.
    /// This is also used to fill data to the contained report.
    /// </summary>
    [Serializable]
    public class Report : ControlObject
    {
        /// <summary>
        /// 용지 종류
        /// </summary>
        public enum PaperTypes
        {
            /// <summary>
            /// A3 : 420x297 mm
            /// </summary>
            [Description("A3 : 420x297 mm")]
            A3,

            /// <summary>
            /// A4 : 297x210 mm
            /// </summary>
            [Description("A4 : 297x210 mm")]
            A4,

            /// <summary>
            /// A5 : 210x148 mm
            /// </summary>
            [Description("A5 : 210x148 mm")]
            A5,

            /// <summary>
            /// B4 : 364x257 mm
            /// </summary>
            [Description("B4 : 364x257 mm")]
            B4,

            /// <summary>
            /// B5 : 257x182 mm
            /// </summary>
            [Description("B5 : 257x182 mm")]
            B5,

            /// <summary>
            /// Letter : 279x216 mm
            /// </summary>
            [Description("Letter : 279x216 mm")]
            Letter,

            /// <summary>
            /// 사용자용지
            /// </summary>
            [LocalizationDescription("DESCRIPTION_USERSIZE")]
            UserSize
        }

        /// <summary>
        /// 출력 페이지 무시
        /// <para xml:lang="ko">이 보고서 출력시 무시 여부.</para>
        /// </summary>
        [XmlIgnore]
        public bool _tempIsIgnore = false;

        /// <summary>
        /// 출력 페이지 무시 여부를 나타냅니다. (참조 : _tempIsIgnore)
        /// </summary>
        [Browsable(false)]
        public bool IsIgnore { get; set; }

        #region Fields

        /// <summary>
        /// Printing Object
        /// </summary>
        [XmlIgnore]
        public DzPrintInfo _dzPrintInfo = new DzPrintInfo();

        /// <summary>
        /// Printing Object
        /// </summary>
        [XmlIgnore]
        public DzPrintInfo _tempdzPrintInfo = new DzPrintInfo();

        /// <summary>
        /// dispose
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Field for LayerCollection
        /// </summary>
        protected Layers _layers;

        /// <summary>
        /// Field for Margin
        /// </summary>
        private DzRectangle _margin = new DzRectangle();

        /// <summary>
        /// gutter of binding
        /// </summary>
        private int _gutter;

        /// <summary>
        /// position of gutter
        /// </summary>
        private bool _gutterPosition;

        /// <summary>
        /// wether alter right and left margin
        /// </summary>
        private bool _morrirMargins;

        /// <summary>
        /// Field for PaperType
        /// </summary>
        private PaperTypes _paperType;

        /// <summary>
        /// Field for PaperSize
        /// </summary>
        private DzSize _paperSize = new DzSize(798.0F, 1128.6F);

        /// <summary>
        /// Paper Direction
        /// 
        /// true : Portrait, false : Landscape
        /// </summary>
        private bool _paperDirection = true;

        /// <summary>
        /// Field for ShowBorder
        /// </summary>
        private bool _showPageBorder;

        /// <summary>
        /// Field for HideVirtualArea
        /// </summary>
        private bool _hideVirtualArea;

        /// <summary>
        /// Field for Scale
        /// </summary>
        private float _scale = 1.0f;

        /// <summary>
        /// Field for RealSize
        /// </summary>
        private DzRectangle _realSize = new DzRectangle();

        /// <summary>
        /// Field for AnnexPaper
        /// </summary>
        private bool _annexPaper;

        /// <summary>
        /// Field for ForceNextReport
        /// </summary>
        private bool _forceNextReport;

        /// <summary>
        /// Field for ForceNewPage
        /// </summary>
        private bool _forceNewPage = true;

        /// <summary>
        /// Field for MutiPageCount
        /// </summary>
        private int _multyFormCount = 1;

        /// <summary>
        /// Field for NoPrintIfNoData
        /// <para xml:lang="ko">데이터가 없으면 출력하지 않는가 여부.</para>
        /// </summary>
        private bool _noPrintIfNoData;

        /// <summary>
        /// Field for IsNotApplicable
        /// </summary>
        private bool _isNotApplicable;

        /// <summary>
        /// 전자문서 표준서식 여부.
        /// </summary>
        private bool _isEletricReport;

        /// <summary>
        /// Field for IsDialogHeader (< 다이얼로그 머릿글 사용. >).
        /// </summary>
        private bool _isDialogHeader;

        /// <summary>
        /// Field for IsDialogFooter (< 다이얼로그 바닥글 사용. >).
        /// </summary>
        private bool _isDialogFooter;

        /// <summary>
        /// Field for IsPrintDate (< 다이얼로그 인쇄일 표시. >).
        /// </summary>
        private bool _isPrintDate;

        /// <summary>
        /// Field for IsPageNumber (< 다이얼로그 페이지 번호 표시. >).
        /// </summary>
        private bool _isPageNumber;

        /// <summary>
        /// Field for DialigHeaderString (< 다이얼로그 머릿글 문구 >).
        /// </summary>
        private string _dialigHeaderString;

        /// <summary>
        /// Field for DialigFooterString (< 다이얼로그 바닥글 문구 >).
        /// </summary>
        private string _dialigFooterString;

        /// <summary>
        /// Field for DialogHeaderAlign (< 다이얼로그 머릿글 정렬. >).
        /// </summary>
        private HorizontalAlignment _dialogHeaderAlign;

        /// <summary>
        /// Field for DialogFooterAlign (< 다이얼로그 바닥글 정렬. >).
        /// </summary>
        private HorizontalAlignment _dialogFooterAlign;

        /// <summary>
        /// Field for IsCurrentPageNumber (< 현재 페이지 번호 표시. >).
        /// </summary>
        private bool _isCurrentPageNumber;

        /// <summary>
        /// Field for Page (< 사용자 페이지 번호 표시 위해. >)
        /// </summary>
        private int _userPageNumber;

        /// <summary>
        /// Printing page list (# calculate page count)
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.List<DzPrintInfo> _dzPrintInfoList = new System.Collections.Generic.List<DzPrintInfo>();

        /// <summary>
        /// Viewer zoom scale 
        /// </summary>
        [XmlIgnore]
        public float _viewerScale = 1.0f;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initialize Report Object
        /// </summary>
        public Report()
            : base()
        {
            // Sets designer metadata: the tree image key, the localized type name and the
            // context-menu actions that are allowed.
            this.imageKey = "016.png";
            this.Type = LocalizationResource.REPORT_TYPE;
            this.ContextMenuType = ContextMenuTypes.CanEditScript | ContextMenuTypes.CanCutPaste | ContextMenuTypes.CanEditZorder | ContextMenuTypes.CanShowPorperty;

            // Goes through the Margin setter rather than the field, so outside initialization it
            // may also change Size when Size matches the printable area, as that setter describes.
            this.Margin = new DzRectangle(38, 38, 38, 38);
            // A locked report is skipped by Move and gets no resize-handle hit in HitTest, so a
            // new report cannot be dragged until Lock is cleared.
            this.Lock = true;
        }

        /// <summary>
        /// Initialize Report Object
        /// </summary>
        /// <param name="reportCount">Report count</param>
        public Report(int reportCount) : this()
        {
            // Runs the PaperType setter, which assigns PaperSize through its setter (that setter
            // sets _paperType to UserSize) and then writes A4 last, so A4 wins. With the 38-unit
            // margins above, Size becomes 798 - 76 = 722 wide and 1128.6 - 76 = 1052.6 high.
            this.PaperType = PaperTypes.A4;

            // Layers are created in a fixed order that later code indexes directly: 0 is the
            // background layer, 1 the design layer and 2 the foreground layer. Only the design
            // layer gets true as its second argument.
            this._layers = new Layers();
            this._layers.CreateNewLayer("BackGroundLayer", false);
            this._layers.CreateNewLayer("DesignLayer", true);
            this._layers.CreateNewLayer("ForeGroundLayer", false);

            // Seeds the background layer with one band that has a fresh Guid id and an
            // AbsoluteOffset at the margin corner, for example (38, 38) with the default margins.
            BandBackGround backBand = new BandBackGround();
            backBand.Parent = this;
            backBand.Name = "BackgroundBand1";
            backBand.Id = Guid.NewGuid().ToString();
            backBand.AbsoluteOffset = this.Margin.Location;
            this._layers[0].Bands.Add(backBand);

            // The foreground band becomes Bands[0] of layer 2, which AddImage uses as the parent
            // of every image label it adds.
            BandForeGround foreGround = new BandForeGround();
            foreGround.Parent = this;
            foreGround.Id = Guid.NewGuid().ToString();
            foreGround.Name = "ForegroundBand1";
            foreGround.AbsoluteOffset = this.Margin.Location;
            this._layers[2].Bands.Add(foreGround);
        }


        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the start page print
        /// ForceNewPage
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        public virtual bool ForceNewPage
        {
            get
            {
                // Defaults to true. This class only stores and clones it.
                return this._forceNewPage;
            }

            set
            {
                this._forceNewPage = value;
            }
        }

        /// <summary>
        /// Gets or sets the NextReport Start Page
        /// ForceNextReport
        /// </summary>
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationDisplayName("DISPLANYNAME_FORCENEWREPORT")]
        public virtual bool ForceNextReport
        {
            get
            {
                // Drawgraphics reads this after deciding WasPrinted and sets HasMoreReport to true
                // when it is on.
                return this._forceNextReport;
            }

            set
            {
                this._forceNextReport = value;
            }
        }

        /// <summary>
        /// Gets or sets the mutli page split count of printing
        /// MutyFormCount
        /// </summary>
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [LocalizationDescription("DESCRIPTION_MULTYFORMCOUNT")]
        [ReadOnly(true)]
        [LocalizationDisplayName("DISPLAYNAME_MULTYFORMCOUNT")]
        public virtual int MultyFormCount
        {
            get
            {
                // Starts at 1 and shows read-only in the property grid. This class only stores and
                // clones it.
                return this._multyFormCount;
            }

            set
            {
                this._multyFormCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the AnnexPaper
        /// </summary>
        [LocalizationDescription("DESCRIPTION_ANNEXPAPER")]
        [LocalizationDisplayName("DISPLAYNAME_ANNEXPAPER")]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationCategory("CATEGORY_DESIGN")]
        public virtual bool AnnexPaper
        {
            get
            {
                // When true, Drawgraphics clears WasPrinted at the start of every pass, so this
                // report counts as unprinted again until that pass's later checks set it.
                return this._annexPaper;
            }

            set
            {
                this._annexPaper = value;
            }
        }

        /// <summary>
        /// Gets or sets the NoPrintIfNoData
        /// (데이터가 없으면 출력하지 않는가 여부)
        /// NoPrintIfNoData
        /// </summary>
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationDisplayName("DISPLAYNAME_NOPRINTIFNODATA")]
        [LocalizationDescription("DESCRIPTION_NOPRINTIFNODATA")]
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        public virtual bool NoPrintIfNoData
        {
            get
            {
                // This class only stores and clones it. Nothing here reads it during printing.
                return this._noPrintIfNoData;
            }

            set
            {
                this._noPrintIfNoData = value;
            }
        }

        /// <summary>
        /// Gets or sets the current report scale
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public float Scale
        {
            get
            {
                // Starts at 1.0 and is excluded from XML. It is separate from _viewerScale, which
                // Drawgraphics uses for the page-number label.
                return this._scale;
            }

            set
            {
                this._scale = value;
            }
        }

        /// <summary>
        /// Gets or sets the absolute offset
        /// </summary>
        [XmlIgnore]
        public override DzPoint AbsoluteOffset
        {
            get
            {
                // Always derived from the current margin corner, so bands and controls measure
                // from the top-left margin whatever was last assigned. Drawgraphics also uses
                // negative AbsoluteOffset values to place labels relative to the paper edge.
                return this.Margin.Location;
            }

            set
            {
                // Stores into the inherited _absoluteOffset field; the getter above does not read
                // it.
                this._absoluteOffset = value;
            }
        }

        /// <summary>
        /// Gets or sets layers in report
        /// Layers
        /// </summary>
        [Browsable(false)]
        public Layers Layers
        {
            get
            {
                // Only Report(int) and Clone assign a collection; the parameterless constructor
                // leaves it null until this setter runs. Draw, Drawgraphics, GetHitChildComponent
                // and AddImage all dereference it.
                return this._layers;
            }
            set
            {
                this._layers = value;
            }
        }

        /// <summary>
        /// Gets or sets the Margin
        /// </summary>
        [LocalizationCategory("CATEGORY_LAYOUT")]
        [LocalizationDescription("DESCRIPTION_MARGIN")]
        [LocalizationDisplayName("DISPLAYNAME_MARGIN")]
        public virtual DzRectangle Margin
        {
            get
            {
                return this._margin;
            }

            set
            {
                // Resizing is skipped during initialization and cloning, so loaded or copied
                // margins do not disturb a stored Size.
                if (this._initialing == false)
                {
                    // Runs before _margin is overwritten, so RealSize and the deltas below still
                    // use the old margins. It applies only when the frame exactly fills the old
                    // printable area.
                    if (this.Size.Equals(this.RealSize.Size) == true)
                    {
                        // Each margin that shrinks adds the same amount to Size. With all margins
                        // at 38 and a width of 722, setting left and right to 20 gives 722 + 18 +
                        // 18 = 758, which again fills the paper.
                        this.Size.Width += this._margin.X - value.X;
                        this.Size.Height += this._margin.Y - value.Y;
                        this.Size.Width += this._margin.Width - value.Width;
                        this.Size.Height += this._margin.Height - value.Height;
                    }
                }
                // Copies the values into the existing _margin object instead of storing the passed
                // rectangle, so later changes to the caller's rectangle do not reach this report.
                this._margin.X = value.X;
                this._margin.Y = value.Y;
                this._margin.Width = value.Width;
                this._margin.Height = value.Height;
            }
        }

        /// <summary>
        /// Gets或sets Paper의 방향.
        /// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_PAPERDIRECTION")]
        [TypeConverter(typeof(HorVerConverter))]
        public virtual bool PaperDirection
        {
            get
            {
                return this._paperDirection;
            }

            set
            {
                // Assigning the current orientation again does nothing, so nothing gets swapped
                // twice.
                if (this._paperDirection != value)
                {
                    // Stored first, so a PaperType assignment made after this picks the matching
                    // preset orientation.
                    this._paperDirection = value;

                    if (this._initialing == false)
                    {
                        // Turns the frame a quarter turn while keeping the margins on their own
                        // sides. The old full paper width (Size.Width plus the left and right
                        // margins) becomes the new paper height, less the top and bottom margins.
                        // With 722 x 1052.6 and 76 on each axis, the result is 1052.6 x 722. If
                        // the top and bottom margins totalled 100 instead, the new height would be
                        // 722 + 76 - 100 = 698.
                        float tempValue = this.Size.Height;
                        this.Size.Height = this.Size.Width + (this.Margin.X + this.Margin.Width) - (this.Margin.Y + this.Margin.Height);
                        this.Size.Width = tempValue + (this.Margin.Y + this.Margin.Height) - (this.Margin.X + this.Margin.Width);

                        // PaperSize is swapped through its own fields rather than its setter, so
                        // _paperType stays as it was instead of turning into UserSize.
                        tempValue = this.PaperSize.Height;
                        this.PaperSize.Height = this.PaperSize.Width;
                        this.PaperSize.Width = tempValue;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the real captioned report rectangle boundary.
        /// </summary>
        [Browsable(false)]
        public virtual DzRectangle RealSize
        {
            get
            {
                // Rebuilt from Location, the margins and PaperSize on every read; Size plays no
                // part, which is why the Margin setter can compare Size against RealSize.Size. A4
                // portrait at Location (0, 0) with 38-unit margins gives (38, 38, 722, 1052.6).
                if (this._realSize.X !=
                    this.Location.X + this._margin.X)
                {
                    this._realSize.X = this.Location.X + this._margin.X;
                }

                if (this._realSize.Y !=
                    this.Location.Y + this._margin.Y)
                {
                    this._realSize.Y = this.Location.Y + this._margin.Y;
                }

                if (this._realSize.Width !=
                    this.PaperSize.Width - this._margin.X - this._margin.Width)
                {
                    this._realSize.Width = this.PaperSize.Width - this._margin.X - this._margin.Width;
                }

                if (this._realSize.Height !=
                    this.PaperSize.Height - this._margin.Y - this._margin.Height)
                {
                    this._realSize.Height = this.PaperSize.Height - this._margin.Y - this._margin.Height;
                }

                // Returns the same _realSize instance each time, updated in place, so a caller
                // that keeps the reference sees the values from the most recent read.
                return this._realSize;
            }
        }

        /// <summary>
        /// Gets or sets the Gutter
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_GUTTER")]
        [ReadOnly(true)]
        [LocalizationCategory("CATEGORY_LAYOUT")]
        public virtual int Gutter
        {
            get
            {
                // Shown read-only in the grid, like GutterPosition and MorrirMargins. This class
                // only stores and clones these three values.
                return this._gutter;
            }

            set
            {
                this._gutter = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that decide whether item is in Right-Left Gutter<seealso order="DzPageOrder" />.
        /// </summary>
        [ReadOnly(true)]
        [LocalizationDisplayName("DISPLAYNAME_GUTTERPOSITION")]
        [LocalizationCategory("CATEGORY_LAYOUT")]
        [TypeConverter(typeof(LeftRightConverter))]
        public virtual bool GutterPosition
        {
            get
            {
                return this._gutterPosition;
            }

            set
            {
                this._gutterPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets whether Right-Left-Gutter order for counter changeable whrn Gutter support.
        /// </summary>
        [ReadOnly(true)]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationDisplayName("DISPLAYNAME_MORRIRMARGINS")]
        [LocalizationCategory("CATEGORY_LAYOUT")]
        public virtual bool MorrirMargins
        {
            get
            {
                return this._morrirMargins;
            }

            set
            {
                this._morrirMargins = value;
            }
        }

        /// <summary>
        /// Gets or sets the PaperType
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        [LocalizationDisplayName("DISPLAYNAME_PAPERTYPE")]
        [LocalizationDescription("DESCRIPTION_PAPERTYPE")]
        [LocalizationCategory("CATEGORY_LAYOUT")]
        public virtual PaperTypes PaperType
        {
            get
            {
                return this._paperType;
            }

            set
            {
                // Each preset is its millimetre size in the enum description multiplied by 3.8
                // (A4: 210 x 3.8 = 798, 297 x 3.8 = 1128.6), with the axes swapped for landscape.
                // UserSize matches no case and leaves PaperSize as it is.
                switch (value)
                {
                    case PaperTypes.A3:
                        // Assigning through the PaperSize setter may already resize the frame and
                        // sets _paperType to UserSize when not initializing; the line at the end
                        // of this setter then puts the requested type back.
                        this.PaperSize = this.PaperDirection ? new DzSize(1128.6F, 1596.0F) : new DzSize(1596.0F, 1128.6F);
                        break;
                    case PaperTypes.A4:
                        this.PaperSize = this.PaperDirection ? new DzSize(798.0F, 1128.6F) : new DzSize(1128.6F, 798.0F);
                        break;
                    case PaperTypes.A5:
                        this.PaperSize = this.PaperDirection ? new DzSize(562.4F, 798.0F) : new DzSize(798.0F, 562.4F);
                        break;
                    case PaperTypes.B4:
                        this.PaperSize = this.PaperDirection ? new DzSize(976.6F, 1383.2F) : new DzSize(1383.2F, 976.6F);
                        break;
                    case PaperTypes.B5:
                        this.PaperSize = this.PaperDirection ? new DzSize(691.6F, 976.6F) : new DzSize(976.6F, 691.6F);
                        break;
                    case PaperTypes.Letter:
                        this.PaperSize = this.PaperDirection ? new DzSize(820.8F, 1060.2F) : new DzSize(1060.2F, 820.8F);
                        break;
                }

                // During initialization the frame is sized only when it is still 0 x 0, so a
                // deserialized Size survives. Otherwise Size is reset to the printable area, for
                // example 722 x 1052.6 for A4 portrait with 38-unit margins.
                if ((this.Size.Width == 0 && this.Size.Height == 0) || this._initialing == false)
                {
                    this.Size.Width = this.PaperSize.Width - this.Margin.X - this.Margin.Width;
                    this.Size.Height = this.PaperSize.Height - this.Margin.Y - this.Margin.Height;
                }

                // Written last, so it overrides the UserSize that the PaperSize setter wrote a few
                // lines earlier.
                this._paperType = value;
            }
        }

        /// <summary>
        /// Gets or sets the PaperSize
        /// </summary>
        [LocalizationCategory("CATEGORY_LAYOUT")]
        [LocalizationDescription("DESCRIPTION_PAPERSIZE")]
        [LocalizationDisplayName("DISPLAYNAME_PAPERSIZE")]
        public virtual DzSize PaperSize
        {
            get
            {
                return this._paperSize;
            }

            set
            {
                // During initialization the value is stored without any resizing or type change.
                if (this._initialing == false)
                {
                    // Tests against the old _paperSize, before it is replaced, whether the frame
                    // sits at the origin and fills the printable area, allowing under one unit of
                    // error on each check.
                    bool isSameWithPaper =
                        Math.Abs(this.Location.X) < 1f &&
                        Math.Abs(this.Location.Y) < 1f &&
                        Math.Abs(_paperSize.Width - this.Margin.X - this.Margin.Width - this.Size.Width) < 1f &&
                        Math.Abs(_paperSize.Height - this.Margin.Y - this.Margin.Height - this.Size.Height) < 1f;

                    if (isSameWithPaper)
                    {
                        //reportFrame의 PaperSize속성이 바뀔 때 reportframe의 크기도 바뀌도록 한다. 
                        this.Size.Width = value.Width - this.Margin.X - this.Margin.Width;
                        // Only a frame that filled the old paper follows the new size. From A4
                        // with 38-unit margins to 1000 x 1400, the frame becomes 924 x 1324; a
                        // frame the user moved or resized keeps its size.
                        this.Size.Height = value.Height - this.Margin.Y - this.Margin.Height;
                    }
                    // Any direct size change outside initialization marks the paper as user-sized.
                    // The PaperType setter relies on overwriting this afterwards.
                    this._paperType = PaperTypes.UserSize;
                }

                this._paperSize = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that decide whether show page border
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_SHOWPAGEBORDER")]
        [LocalizationDescription("DESCRIPTION_SHOWPAGEBORDER")]
        [Browsable(false)]
        [LocalizationCategory("CATEGORY_LAYOUT"), TypeConverter(typeof(YesNoConverter))]
        public bool ShowPageBorder
        {
            get
            {
                return this._showPageBorder;
            }

            set
            {
                this._showPageBorder = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that decide whether hide virtual area
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_HIDEVIRTUALAREA")]
        [TypeConverter(typeof(YesNoConverter))]
        [ReadOnly(true)]
        [LocalizationCategory("CATEGORY_LAYOUT")]
        public bool HideVirtualArea
        {
            get
            {
                return this._hideVirtualArea;
            }

            set
            {
                this._hideVirtualArea = value;
            }
        }

        /// <summary>
        /// Gets or sets the 표준 여백(픽셀).
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_STANDARD_MARGINPIXEL")]
        [LocalizationCategory("CATEGORY_LAYOUT")]
        public float StandardMarginPixel
        {
            get
            {
                // Not stored on the report: it reads and writes Common._BasicInnerMargin, so any
                // code that reads that value sees the change.
                return Common._BasicInnerMargin;
            }

            set
            {
                Common._BasicInnerMargin = value;
            }
        }

        /// <summary>
        /// HitTest Object
        /// </summary>
        /// <param name="point">Position</param>
        /// <returns>Nearby Point value</returns>
        public override int HitTest(PointF point)
        {
            // Handle and body tests both use the converted absolute point.
            PointF absolutePoint = this.GetAbsolutePoint(point);

            // Only a selected, unlocked report tests a resize handle, and only the one at index
            // HandleCount. A hit returns that index; a hit on the body returns 0 and a miss
            // returns -1.
            if (this.Selected && this.Lock == false)
            {
                if (this.GetHandleRectangle(this.HandleCount).Contains(absolutePoint))
                {
                    return this.HandleCount;
                }
            }

            if (this.PointInObject(absolutePoint))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Search HitTest
        /// </summary>
        /// <param name="point">Position</param>
        /// <returns>Search instance</returns>
        public override ComponentsObject GetHitChildComponent(PointF point)
        {
            PointF absolutePoint = this.GetAbsolutePoint(point);

            // Bands of the active layer only, in collection order; the first band that reports a
            // child hit wins, so children take priority over the report itself.
            foreach (BandObject band in this.Layers.ActiveLayer.Bands)
            {
                // Each band receives the original point, not absolutePoint, and does its own
                // conversion.
                var hitObject = band.GetHitChildComponent(point);
                if (hitObject != null)
                {
                    return hitObject;
                }
            }

            // Falls back to the report when no band claimed the point; null means neither the
            // bands nor the report was hit.
            if (this.HitTest(point) >= 0)
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is application
        /// Specifies whether the application.
        /// </summary>
        /// <value><see langword="true"/> if "Not applicable" to print this report; otherwise, <see langword="false"/>.</value>
        [Browsable(false)]
        [XmlIgnore]
        public bool IsNotApplicable
        {
            get
            {
                return this._isNotApplicable;
            }

            set
            {
                this._isNotApplicable = value;

            }
        }

        /// <summary>
        ///전자문서 구 표준 서식인가 여부
        /// IsEletricReport
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool IsEletricReport
        {
            get
            {
                return this._isEletricReport;
            }

            set
            {
                this._isEletricReport = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is dialog header
        /// Specifies whether the dialog header.
        /// </summary>
        [XmlIgnore]
        public bool IsDialogHeader
        {
            get
            {
                return this._isDialogHeader;
            }

            set
            {
                this._isDialogHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is dialog footer
        /// Specifies whether the dialog footer.
        /// </summary>
        [XmlIgnore]
        public bool IsDialogFooter
        {
            get
            {
                return this._isDialogFooter;
            }

            set
            {
                this._isDialogFooter = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is print date
        /// Specifies whether the print date.
        /// </summary>
        /// <value><see langword="true"/> if this instance is print date; otherwise, <see langword="false"/>.</value>
        [XmlIgnore]
        public bool IsPrintDate
        {
            get
            {
                return this._isPrintDate;
            }

            set
            {
                this._isPrintDate = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is page number
        /// Specifies whether the page number.
        /// </summary>
        /// <value><see langword="true"/> if this instance is page number; otherwise, <see langword="false"/>.</value>
        [XmlIgnore]
        public bool IsPageNumber
        {
            get
            {
                return this._isPageNumber;
            }

            set
            {
                this._isPageNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the dialig header string.
        /// </summary>
        /// <value>The dialig header string.</value>
        [XmlIgnore]
        public string DialigHeaderString
        {
            get
            {
                return this._dialigHeaderString;
            }

            set
            {
                this._dialigHeaderString = value;
            }
        }

        /// <summary>
        /// Gets or sets the dialig footer string.
        /// </summary>
        /// <value>The dialig footer string.</value>
        [XmlIgnore]
        public string DialigFooterString
        {
            get
            {
                return this._dialigFooterString;
            }

            set
            {
                this._dialigFooterString = value;
            }
        }

        /// <summary>
        /// Gets or sets the dialog header align.
        /// </summary>
        /// <value>The dialog header align.</value>
        [XmlIgnore]
        public HorizontalAlignment DialogHeaderAlign
        {
            get
            {
                return this._dialogHeaderAlign;
            }

            set
            {
                this._dialogHeaderAlign = value;
            }
        }

        /// <summary>
        /// Gets or sets the dialog footer align.
        /// </summary>
        /// <value>The dialog footer align.</value>
        [XmlIgnore]
        public HorizontalAlignment DialogFooterAlign
        {
            get
            {
                return this._dialogFooterAlign;
            }

            set
            {
                this._dialogFooterAlign = value;
            }
        }
        #endregion Properties


        #region Methods

        /// <summary>
        /// Dash Draw
        /// </summary>
        /// <param name="graphics">Graphics object</param>
        private void DrawDashPoint(Graphics graphics)
        {
            // 도시양식일경우만.            
            if (this.Parent is ReportTemplate && ((ReportTemplate)this.Parent).DrawGrid)
            {
                // The grid is drawn only when the parent is a ReportTemplate with DrawGrid turned
                // on.
                using (Pen dashPen = new Pen(Brushes.DarkGray))
                {
                    // Gaps of 1 or less are skipped, because the dash pattern below would then
                    // have a space of zero or less.
                    if (Common.GridGap.Width > 1 &&
                        Common.GridGap.Height > 1)
                    {
                        // One unit drawn, then GridGap.Width - 1 skipped, so each line shows one
                        // dot per grid column. A gap of 10 gives {1, 9}.
                        float[] myFloat = { 1, Common.GridGap.Width - 1 };

                        dashPen.DashPattern = myFloat;

                        // Lines sit at every whole multiple of the grid height strictly inside the
                        // frame. A height of 100 with a gap of 10 gives i = 1 to 9, nine lines.
                        // Each line starts one grid width from the left edge and is offset by
                        // Location itself.
                        for (int i = 1; i < (this.Size.Height / Common.GridGap.Height); i++)
                        {
                            graphics.DrawLine(
                                dashPen,
                                0 + Common.GridGap.Width + this.Location.X,
                                0 + (Common.GridGap.Height * i) + this.Location.Y,
                                0 + this.Size.Width + this.Location.X,
                                0 + (Common.GridGap.Height * i) + this.Location.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 현재 페이지 번호 표시 여부.
        /// </summary>
        [XmlIgnore]
        public bool IsCurrentPageNumber
        {
            get { return this._isCurrentPageNumber; }
            set { _isCurrentPageNumber = value; }
        }

        /// <summary>
        /// User Page에서 쓰는 페이지번호.
        /// </summary>
        [XmlIgnore]
        public int UserPageNumber
        {
            get { return this._userPageNumber; }
            set { this._userPageNumber = value; }
        }

        #region 화면 표시 관련 메서드

        /// <summary>
        /// Draw Component
        /// </summary>
        /// <param name="e">PainetEventArgs</param>
        public override void Draw(PaintEventArgs e)
        {
            // The translations are applied and undone in pairs, so the caller's Graphics transform
            // is the same on return. The outline and the grid are drawn in margin-shifted space;
            // the bands are drawn in margin-plus-Location space.
            e.Graphics.TranslateTransform(this.Margin.X, this.Margin.Y);

            // 도시양식용지.
            e.Graphics.DrawRectangle(Pens.SkyBlue, this.Rectangle.X, Rectangle.Y, this.Rectangle.Width, this.Rectangle.Height);

            e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);

            // Only the active layer's bands are drawn here; at print time Drawgraphics draws every
            // layer.
            this.Layers.ActiveLayer.Bands.Draw(e);

            // Undone before the grid because DrawDashPoint already adds Location to its
            // coordinates; keeping the translation would shift the grid twice.
            e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);

            // grid 표시.
            this.DrawDashPoint(e.Graphics);

            e.Graphics.TranslateTransform(-this.Margin.X, -this.Margin.Y);

        }

        /// <summary>
        /// Call printing method in report
        /// </summary>
        /// <param name="info">Gets the carriage of information</param>
        public void setprintinfo(globalprintinfo info)
        {
            // Clears the previous pass first and then copies only these fields from the shared
            // info. Drawgraphics depends on it for Graphics, so this call has to come first.
            this._dzPrintInfo.ClearPrintInfo();
            this._dzPrintInfo.PrintDataSet = info.PrintDataSet;
            this._dzPrintInfo.HasMorePage = info.HasMorePage;
            this._dzPrintInfo.PrintPageEvent = info.PrintPageEvent;
            this._dzPrintInfo.Graphics = info.Graphics;
            this._dzPrintInfo.Components = info.Components;
            this._dzPrintInfo.PrintStartPosition = info.PrintStartPosition;
        }

        /// <summary>
        /// 화면을 이동시킨다.
        /// </summary>
        /// <param name="deltaX">이동할 X좌표</param>
        /// <param name="deltaY">이동할 Y좌표</param>
        /// <param name="moveGap">중심선 좌표에 따라서 이동할것인지</param>        
        public override void Move(float deltaX, float deltaY, bool moveGap)
        {
            // A locked report ignores moves entirely.
            if (this.Lock == false)
            {
                this._rectangle.X += deltaX;
                this._rectangle.Y += deltaY;

                // With grid snapping, only an axis that actually moved is snapped, so a horizontal
                // drag leaves Y as it was.
                if (moveGap == true)
                {
                    if (deltaX != 0F)
                    {
                        this._rectangle.X = Common.getGridSnapWidth(this._rectangle.X);
                    }

                    if (deltaY != 0F)
                    {
                        this._rectangle.Y = Common.getGridSnapHeight(this._rectangle.Y);
                    }
                }

                // The report never goes to negative coordinates. X = 5 with deltaX = -10 gives -5,
                // which is clamped to 0.
                if (this._rectangle.X < 0)
                {
                    this._rectangle.X = 0;
                }

                if (this._rectangle.Y < 0)
                {
                    this._rectangle.Y = 0;
                }
            }
        }

        /// <summary>
        /// 출력시 해야될 일들
        /// </summary>
        public void Drawgraphics()
        {
            // Replaces PageEveryBottomMargin with the result of its own Clone cast to DzRectangle
            // before any layer draws this pass.
            this._dzPrintInfo.PageEveryBottomMargin = this._dzPrintInfo.PageEveryBottomMargin.Clone() as DzRectangle;

            // AnnexPaper clears WasPrinted at the start of each pass; the checks further down
            // decide whether it becomes true again.
            if (this.AnnexPaper)
            {
                this.WasPrinted = false;
            }

            // Makes the printable corner the origin for every layer and label. The matching
            // reverse shift at the end reads RealSize again, so it only cancels out if Location,
            // the margins and PaperSize stay unchanged during the pass.
            this._dzPrintInfo.Graphics.TranslateTransform(this.RealSize.X, this.RealSize.Y);

            foreach (Layer layer in this.Layers)
            {
                // Every layer binds and draws in collection order, not just the active one; for a
                // report built by Report(int) that is background, design, foreground.
                layer.DrawBinding(this._dzPrintInfo);
            }

            // 외부데이터가 있는데 외부데이터를 바인딩시키지 못할경우가 이곳에 주석.
            if (Common._emptyReport.IsUseOutSideData
                && (bool)Common._emptyReport.OutSideData == true)
            {
                // When the shared empty-report holder uses outside data and its value is true,
                // this page is closed off. The (bool) unboxing throws if OutSideData holds
                // anything other than a boxed bool.
                this._dzPrintInfo.HasMorePage = false;
                this.WasPrinted = true;
            }

            // 다음 Report로 넘어 갈 경우 WasPrinted를 True로 설정.
            if (this._dzPrintInfo.HasMorePage == false &&
                this._dzPrintInfo.HasMoreReport== false &&
                this._dzPrintInfo.HasMoreCrossTab == false)
            {
                // Marked as printed only when no more pages, reports or cross-tab pages are
                // pending for this report.
                this.WasPrinted = true;
            }

            if (this.ForceNextReport)
            {
                // Applied after the WasPrinted decision, so forcing the next report does not stop
                // this one being marked as printed in this pass.
                this._dzPrintInfo.HasMoreReport = true;
            }

            if (this.IsNotApplicable)
            {        
                // A 200 x 50 label centred on the whole sheet. Subtracting RealSize undoes the
                // printable-corner shift. For A4 portrait at Location (0, 0) with 38-unit margins:
                // x = 399 - 100 - 38 = 261 and y = 564.3 - 25 - 38 = 501.3.
                ControlLabel notApplicableText = new ControlLabel(this.PaperSize.Width / 2 - 100 - this.RealSize.X, this.PaperSize.Height / 2 - 25 - this.RealSize.Y, 200, 50);
                notApplicableText.Font = new Font("dotumche", 11);
                notApplicableText.Text = LocalizationResource.REPORT_NOAPPLICABLE;
                notApplicableText.Parent = this;
                notApplicableText.HorizontalTextAlignment = HorizontalAlign.Center;
                notApplicableText.VerticalTextAlignment = VerticalAlign.Middle;

                // Generated labels are added to the print info instead of the bands, so they are
                // not kept in the report layout.
                this._dzPrintInfo.AddComponents(notApplicableText);
            }

            // 전자문서 표준서식이라고 알림 바를 그려줍니다.
            if (this.IsEletricReport)
            {
                // 120 wide with its right edge on RealSize.Right, at the top of the translated
                // space.
                ControlLabel 전자문서표시 =
                    new ControlLabel(this.RealSize.Right - 120, 0, 120, 50);
                전자문서표시.Font = new Font("dotumche", 11);
                전자문서표시.Text = LocalizationResource.REPORT_ELECTRICREPORT;
                전자문서표시.BackGroundColor = Color.Transparent;
                전자문서표시.HorizontalTextAlignment = HorizontalAlign.Center;
                전자문서표시.VerticalTextAlignment = VerticalAlign.Middle;
                전자문서표시.Parent = this;
                전자문서표시.NoBorder = true;

                this._dzPrintInfo.AddComponents(전자문서표시);
            }


            // 다이얼로그 사용 머릿글
            if (this.IsDialogHeader == true)
            {
                // Starts 18 units below the top of the sheet: -AbsoluteOffset.Y cancels the top
                // margin, so with a 38 top margin y = -20.
                ControlLabel imsi = new ControlLabel(
                 0,
                 -this.AbsoluteOffset.Y + 18,
                 260,
                 20);
                imsi.Text = this.DialigHeaderString;
                // The external font setting may be a plain family name or a FontValues whose
                // TitleFontName is used; any other object makes the as-cast null and the member
                // access throw. Without external data a fixed family is used, at size 10.
                imsi.Font = Common._fontStyle.IsUseOutSideData == true ? new Font((Common._fontStyle.OutSideData is string ? Common._fontStyle.OutSideData as string : (Common._fontStyle.OutSideData as FontValues).TitleFontName), 10) : new Font("고딕체", 10);
                imsi.BackGroundColor = Color.Transparent;
                imsi.VerticalTextAlignment = VerticalAlign.Middle;
                imsi.Parent = this;
                imsi.NoBorder = true;
                imsi.Name = "_D_i_a_l_o_g_H_e_a_d_e_r_";

                // Positions are measured from the sheet edge with a 36-unit inset. With a 38 left
                // margin on A4 portrait: Left gives x = -2; Center gives x = -38 + 399 - 101 = 260
                // with a width of 200; Right gives x = -38 + 798 - 296 = 464, so the 260-wide
                // label ends 36 from the right edge.
                switch (this.DialogHeaderAlign)
                {
                    case HorizontalAlignment.Left:
                        imsi.Location.X = -this.AbsoluteOffset.X + 36;
                        imsi.HorizontalTextAlignment = HorizontalAlign.Left;
                        break;
                    case HorizontalAlignment.Center:
                        imsi.Location.X = -this.AbsoluteOffset.X + PaperSize.Width / 2 - 101;
                        imsi.Size.Width = 200;
                        imsi.HorizontalTextAlignment = HorizontalAlign.Center;
                        break;
                    case HorizontalAlignment.Right:
                        imsi.Location.X = -this.AbsoluteOffset.X + PaperSize.Width - 36 - 260;
                        imsi.HorizontalTextAlignment = HorizontalAlign.Right;
                        break;
                }
                this._dzPrintInfo.AddComponents(imsi);
            }

            // 다이얼로그 사용 바닥글
            if (this.IsDialogFooter == true)
            {
                // The top of the label sits 36 above the bottom of the sheet: 1128.6 - 38 - 36 =
                // 1054.6 for A4 portrait with a 38 top margin. Horizontal placement follows the
                // same three cases as the header.
                ControlLabel imsi = new ControlLabel(
                  0,
                  this.PaperSize.Height - this.AbsoluteOffset.Y - 36,
                  260,
                  20);
                imsi.Font = Common._fontStyle.IsUseOutSideData == true ? new Font((Common._fontStyle.OutSideData is string ? Common._fontStyle.OutSideData as string : (Common._fontStyle.OutSideData as FontValues).TitleFontName), 10) : new Font("고딕체", 10);
                imsi.BackGroundColor = Color.Transparent;
                imsi.VerticalTextAlignment = VerticalAlign.Middle;
                imsi.Parent = this;
                imsi.NoBorder = true;
                imsi.Text = this.DialigFooterString;
                imsi.Name = "_D_i_a_l_o_g_F_o_o_t_e_r_";
                switch (this.DialogFooterAlign)
                {
                    case HorizontalAlignment.Left:
                        imsi.Location.X = -this.AbsoluteOffset.X + 36;
                        imsi.HorizontalTextAlignment = HorizontalAlign.Left;
                        break;
                    case HorizontalAlignment.Center:
                        imsi.Location.X = -this.AbsoluteOffset.X + PaperSize.Width / 2 - 101;
                        imsi.Size.Width = 200;
                        imsi.HorizontalTextAlignment = HorizontalAlign.Center;
                        break;
                    case HorizontalAlignment.Right:
                        imsi.Location.X = -this.AbsoluteOffset.X + PaperSize.Width - 36 - 260;
                        imsi.HorizontalTextAlignment = HorizontalAlign.Right;
                        break;
                }
                this._dzPrintInfo.AddComponents(imsi);
            }

            // 페이지 번호, 출력일 표시.
            if (this.IsPrintDate || this.IsPageNumber)
            {
                // Placed like a right-aligned header at the bottom, but its y uses the print
                // info's PaperSize height, not this report's.
                ControlLabel imsi = new ControlLabel(
                       -this.AbsoluteOffset.X + PaperSize.Width - 36 - 260,
                       _dzPrintInfo.PaperSize.Height - this.AbsoluteOffset.Y - 36,
                       260,
                       20);
                imsi.Font = new Font(SystemFonts.MenuFont.FontFamily, 8);
                imsi.BackGroundColor = Color.Transparent;
                imsi.VerticalTextAlignment = VerticalAlign.Middle;
                imsi.Parent = this;
                imsi.NoBorder = true;
                imsi.HorizontalTextAlignment = HorizontalAlign.Right;

                // The date is written first, so when page numbers are also on, the text reads like
                // "yyyy/MM/dd HH:mm 3/10" and the name stays the date name.
                if (this.IsPrintDate)
                {
                    imsi.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                    imsi.Name = "_P_r_i_n_t_D_a_t_e_";
                }

                // The user's starting page number becomes an offset that is never negative: 0 or 1
                // gives 0, and 5 gives 4.
                int printpage = _userPageNumber - 1 >= 0 ? _userPageNumber - 1 : 0;

                // 실제 페이지는 +1을 해줘야 함.
                int CurrentPage = _dzPrintInfo.PageNumber + printpage;
                // Both numbers get the same offset. PageNumber 1 and TotalPage 3 with
                // UserPageNumber 5 print " 5/7".
                int TotalPage = _dzPrintInfo.TotalPage + printpage;

                if (this.IsPageNumber)
                {
                    imsi.Text += string.Format(" {0}/{1}", CurrentPage, TotalPage);
                    if (string.IsNullOrEmpty(imsi.Name))
                    {
                        imsi.Name = "_P_a_g_e_N_u_m_b_e_r_";
                    }
                }

                // 현재 페이지 표시.
                if (this.IsCurrentPageNumber)
                {
                    // Replaces the whole text, including any date, with a "- n -" marker that is
                    // centred on the report.
                    imsi.Text = string.Format("- {0} -", CurrentPage);
                    if (string.IsNullOrEmpty(imsi.Name))
                    {
                        imsi.Name = "_P_a_g_e_N_u_m_b_e_r_";
                    }
                    imsi.HorizontalTextAlignment = HorizontalAlign.Center;

                    // Distance from the label's current X to the spot that centres it under the
                    // parent's right edge halved. A parent right edge of 760 and a 260-wide label
                    // target 380 - 130 = 250, so the move is 250 minus the current X. The move
                    // passes true for moveGap.
                    float 임시 = imsi.Parent.Rectangle.Right / 2 - imsi.Rectangle.Width / 2;
                    임시 -= imsi.Rectangle.X;
                    imsi.Move(임시, 0, true);
                }
                else
                {
                    // 뷰어에만.
                    if (this._viewerScale > 1)
                    {
                        // Only at zoom above 1 in the viewer: the label is pulled left by its own
                        // X times the extra zoom, rounded to two places, and by a further 10 in
                        // portrait. X = 464 at zoom 1.5 becomes 464 - 232 - 10 = 222.
                        var tempViewerScale = (float)Math.Round((this._viewerScale - 1), 2); // 배율이 1보다 크면.
                        if (this._paperDirection)
                        {
                            imsi.Rectangle.X = imsi.Rectangle.X - ((imsi.Rectangle.X) * tempViewerScale) - 10;
                        }
                        else
                        {
                            imsi.Rectangle.X = imsi.Rectangle.X - ((imsi.Rectangle.X) * tempViewerScale);
                        }
                    }
                }

                this._dzPrintInfo.AddComponents(imsi);
            }

            // Undoes the shift from the start of this method, using RealSize read again.
            this._dzPrintInfo.Graphics.TranslateTransform(-this.RealSize.X, -this.RealSize.Y);
        }

        #endregion

        #endregion Methods


        #region ICloneable 멤버

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>ComponentsObject</returns>
        public override ComponentsObject Clone()
        {
            // Both objects are flagged as initializing while copying, so any Margin,
            // PaperDirection, PaperSize or PaperType setter reached by the base-field copy skips
            // its resizing. Both flags are cleared before returning.
            Report data = new Report();
            this._initialing = true;
            data._initialing = true;
            // Layers, margin, paper size, real size and print info are copied through their Clone
            // methods; most of the other settings are plain value copies.
            data._layers = this._layers.Clone();
            data._margin = this._margin.Clone() as DzRectangle;
            data._gutter = this._gutter;
            data._gutterPosition = this._gutterPosition;
            data._morrirMargins = this._morrirMargins;
            data._paperType = this._paperType;
            data._paperSize = (DzSize)this._paperSize.Clone();
            data._showPageBorder = this._showPageBorder;
            data._hideVirtualArea = this._hideVirtualArea;
            data._paperDirection = this._paperDirection;
            data._scale = this._scale;
            data._realSize = (DzRectangle)this._realSize.Clone();
            data._annexPaper = this._annexPaper;
            data._dzPrintInfo = this._dzPrintInfo.Clone();
            data._forceNextReport = this.ForceNextReport;
            data._forceNewPage = this._forceNewPage;
            data._multyFormCount = this._multyFormCount;
            data._paperDirection = this._paperDirection;
            data._noPrintIfNoData = this.NoPrintIfNoData;
            data.IsDialogFooter = this.IsDialogFooter;
            data.IsDialogHeader = this.IsDialogHeader;
            data.IsPageNumber = this.IsPageNumber;
            data.IsPrintDate = this.IsPrintDate;
            data.DialigHeaderString = this.DialigHeaderString;
            data.DialigFooterString = this.DialigFooterString;
            data.DialogFooterAlign = this.DialogFooterAlign;
            data.DialogHeaderAlign = this.DialogHeaderAlign;
            data.IsIgnore = this.IsIgnore;
            data._isNotApplicable = this._isNotApplicable;
            data._isEletricReport = this._isEletricReport;
            // The copy gets its own list object, holding the same entries in the same order.
            foreach (var pItem in this._dzPrintInfoList)
            {
                data._dzPrintInfoList.Add(pItem);
            }

            this.FillComponentObjectFields(data);

            // After the layers are cloned, every band is pointed at the new report, so drawing and
            // offsets in the copy go through the copy's margins.
            foreach (Layer layer in data.Layers)
            {
                foreach (BandObject band in layer.Bands)
                {
                    band.SetParent(data);
                }
            }
            
            this._initialing = false;
            data._initialing = false;
            return data;
        }

        #endregion

        #region Components.Environment.IBindingConnect Member

        /// <summary>
        /// Set TreeNode
        /// In case the use has designed and implemented the selected one
        /// </summary>
        /// <returns>Node that condition</returns>
        public override System.Windows.Forms.TreeNode SetTreeNode(TreeNode node)
        {
            // Builds the tree only from the active layer, matching what Draw shows.
            return this.Layers.ActiveLayer.SetTreeNode(node);
        }
        #endregion

        #region 자식객체를 찾는다.
        /// <summary>
        /// 범용적인 컨트롤 찾기 함수.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="deepSearch">Search Child Infinity</param>
        /// <returns>doing with all controls</returns>
        public override System.Collections.Generic.IEnumerable<ComponentsObject> GetChildComponent<T>(bool deepSearch)
        {


            // Unlike hit-testing, every layer is searched. Because this is an iterator, nothing
            // runs until it is enumerated, and it reads Layers as they are at that moment.
            foreach (Layer layer in this.Layers)
            {
                foreach (BandObject band in layer.Bands)
                {
                    // A matching band is returned before its children, and its children are still
                    // searched when deepSearch is true even if the band itself did not match.
                    // Without deepSearch only bands come back.
                    if (band is T)
                    {
                        yield return band;
                    }

                    if (deepSearch)
                    {
                        foreach (ComponentsObject item in band.GetChildComponent<T>(deepSearch))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="rec">The Rect.</param>
        public void AddImage(RectangleF rec)
        {
            // The rectangle is taken in absolute coordinates and is converted to band-relative
            // coordinates once the parent is set below.
            ControlLabel lb = new ControlLabel((DzRectangle)rec);
            lb.Id = Guid.NewGuid().ToString();
            string name = lb.GetType().Name;
            var nlist = Common.GetSimilarNameList(this, name);

            // Tries the type name with 1, 2, 3 and so on, stopping at the first one not yet used.
            // With ControlLabel1 and ControlLabel2 taken, the list has 2 entries and the loop
            // settles on ControlLabel3. At most Count + 1 candidates are tried, so the last one is
            // not tested against the list.
            string genName = name + 1;

            for (int i = 1; i <= nlist.Count; i++)
            {
                if (nlist.Contains(genName) == false)
                    break;

                genName = name + (i + 1);
            }

            lb.Name = genName;
            lb.NoBorder = true;
            lb.DrawingType = EdrawType.Image;
            lb.BackGroundColor = Color.Transparent;
            lb.HorizontalTextAlignment = HorizontalAlign.Center;
            lb.VerticalTextAlignment = VerticalAlign.Middle;
            // Every image goes into the first band of the foreground layer, so layer 2 must have a
            // band, as Report(int) provides. The parent is set before reading AbsoluteOffset,
            // which converts the absolute rectangle into band-relative coordinates.
            lb.Parent = this.Layers[2].Bands[0];
            lb.Rectangle.X = lb.Rectangle.X - lb.AbsoluteOffset.X;
            lb.Rectangle.Y = lb.Rectangle.Y - lb.AbsoluteOffset.Y;
            lb.SourceObject = lb;
            lb.Editable = true;

            // Added to the band's control list only after the name, parent and position are final.
            this.Layers[2].Bands[0].ControlList.Add(lb);
        }


        #region IDisposable 멤버

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing value</param>
        protected override void Dispose(bool disposing)
        {
            // A second call skips the release work but still reaches base.Dispose.
            if (!this._disposed)
            {
                // References are released only on an explicit dispose; a finalizer-style call with
                // disposing false leaves them alone.
                if (disposing)
                {
                    this._dzPrintInfo = null;
                    this._tempdzPrintInfo = null;

                    if (this._layers != null)
                    {
                        // The layer collection is disposed before being dropped, which disposes it
                        // even if a clone shares it.
                        this._layers.Dispose();
                        this._layers = null;
                    }

                    if (this._margin != null)
                    {
                        this._margin.Dispose();
                        this._margin = null;
                    }

                    if (this._paperSize != null)
                    {
                        this._paperSize = null;
                    }

                    if (this._realSize != null)
                    {
                        this._realSize.Dispose();
                        this._realSize = null;
                    }

                    if (this._dzPrintInfoList != null)
                    {
                        this._dzPrintInfoList.Clear();
                        this._dzPrintInfoList = null;
                    }
                }
                this._disposed = true;
            }

            // The base runs its own cleanup on every call, after this class has released its own
            // references.
            base.Dispose(disposing);
        }

        #endregion
    }
}

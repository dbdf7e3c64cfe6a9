/*
 * Holds the settings and page definitions for one report file and passes them to PrintBase to
 * write it. A caller sets the file-wide colors, image paths and edit flag on DRF, calls AddPage
 * for each report page, and fills in each returned Page: its title, condition font and the Complex
 * table layout of fixed header rows, data columns and fonts. The caller then calls Make. Make
 * copies the file-wide settings into a new PrintBase, passes every page to CreateReport in
 * collection order, and saves to FileName. Page IDs come from the collection count, and the
 * generated report uses them as the data table names its bands bind to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportDesigner.DRFGenerator
{
    /// <summary>
    /// Settings only take effect when Make runs, so changing them after Make does not alter a file
    /// that has already been saved.
    /// </summary>
    public class DRF
    {
        // ReportDesigner DRF 작성기

        #region 변수
        bool _PageDivide = false;
        bool _isUseTitleImage;
        string _FileName = string.Empty;
        string _ProjectName = string.Empty;
        bool _enableViewerEdit = true;
        /// <summary>
        /// Colors are kept as comma-separated decimal "R,G,B" text and handed unchanged to the
        /// label color properties in PrintBase. The defaults give black header text on a white
        /// header background.
        /// </summary>
        string _titleColorRGB = "0,0,0";
        string _tableHeaderColorRGB = "0,0,0";
        string _tableHeaderBGColorRGB = "255,255,255";
        /// <summary>
        /// A null or empty path means PrintBase adds no image label on that side of the title.
        /// </summary>
        string _tableLeftImagePath;
        string _tableRightImagePath;
        PrintOrientation _Orientation = PrintOrientation.DMORIENT_PORTRAIT;
        /// <summary>
        /// Order matters: PrintBase names reports Report1, Report2 and so on in this order, and
        /// only the first page gets the approval header base.
        /// </summary>
        Collection<Page> _PageCollection = new Collection<Page>();

        public DRF()
        {
        }

        #endregion

        #region 프로퍼티

        /// <summary>
        /// Inverted on save into IsLinkedReport, so the default false produces a linked report.
        /// </summary>
        public bool PageDivide
        {
            get { return _PageDivide; }
            set { _PageDivide = value; }
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }

        }

        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }

        }

        public bool IsUseTitleImage
        {
            get { return _isUseTitleImage; }
            set { _isUseTitleImage = value; }

        }

        public bool EnableViewerEdit
        {
            get { return _enableViewerEdit; }
            set { _enableViewerEdit = value; }
        }

        public string TitleColorRGB
        {
            get { return _titleColorRGB; }
            set { _titleColorRGB = value; }
        }

        public string TableHeaderColorRGB
        {
            get { return _tableHeaderColorRGB; }
            set { _tableHeaderColorRGB = value; }
        }

        public string TableHeaderBGColorRGB
        {
            get { return _tableHeaderBGColorRGB; }
            set { _tableHeaderBGColorRGB = value; }
        }

        public string TableLeftImagePath
        {
            set
            {
                _tableLeftImagePath = value;
            }

            get
            {
                return _tableLeftImagePath;
            }
        }

        public string TableRightImagePath
        {
            set
            {
                _tableRightImagePath = value;
            }

            get
            {
                return _tableRightImagePath;
            }
        }

        /// <summary>
        /// Returns the live collection. Pages added directly here skip the ID numbering done by
        /// AddPage.
        /// </summary>
        public Collection<Page> Pages
        {
            get { return _PageCollection; }
        }
        #endregion

        #region 메서드

        /// <summary>
        /// IDs are 1-based positions at the time of adding, so the first page gets 1 and the third
        /// gets 3. This ID later becomes the data table name of that page's data band.
        /// </summary>
        public Page AddPage()
        {
            Page page = new Page();
            page.Complex.ID = _PageCollection.Count + 1;
            _PageCollection.Add(page);
            return page;
        }

        /// <summary>
        /// Settings are copied before any CreateReport call because CreateReport reads them while
        /// it builds controls. SaveDRF comes last because it writes every report collected so far.
        /// Each call uses a fresh PrintBase, so calling Make twice writes all pages again rather
        /// than appending.
        /// </summary>
        public void Make()
        {
            PrintBase printBase = new PrintBase();
            printBase.TitleColorRGB = TitleColorRGB;
            printBase.TableHeaderColorRGB = TableHeaderColorRGB;
            printBase.TableHeaderBGColorRGB = TableHeaderBGColorRGB;
            printBase.TableLeftImagePath = TableLeftImagePath;
            printBase.TableRightImagePath = TableRightImagePath;
            printBase.PageDivide = this.PageDivide;
            printBase.EnableViewerEdit = EnableViewerEdit;

            foreach (Page page in _PageCollection)
            {
                printBase.CreateReport(page);
            }
            printBase.SaveDRF(FileName);
        }

        #endregion
    }

    /// <summary>
    /// Describes one report page. PrintBase.CreateReport reads its orientation, title, title font,
    /// condition font and Complex layout.
    /// </summary>
    public class Page
    {
        #region 개체변수
        /// <summary>
        /// The TITLE type raises the size to 19. PrintBase also uses this font's family, with the
        /// condition font's size, for every table cell.
        /// </summary>
        private FontInfo _TitleFont = new FontInfo(FontType.TITLE);
        private string _Title = string.Empty;
        private Condition _Condition = new Condition();
        private Complex _Complex = new Complex();
        private bool _ShowColumnLine = true;
        private bool _ShowDataLine = true;
        /// <summary>
        /// PrintBase treats portrait as vertical paper and any other value as landscape.
        /// </summary>
        private PrintOrientation _Orientation = PrintOrientation.DMORIENT_PORTRAIT;

        #endregion

        #region 프로퍼티

        public Page()
        { }

        public PrintOrientation Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        public bool ShowDataLine
        {
            get { return _ShowDataLine; }
            set { _ShowDataLine = value; }
        }

        public bool ShowColumnLine
        {
            get { return _ShowColumnLine; }
            set { _ShowColumnLine = value; }
        }

        public FontInfo TitleFont
        {
            get { return _TitleFont; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public Condition Condition
        {
            get { return _Condition; }
        }

        public Complex Complex
        {
            get { return _Complex; }
        }

        #endregion
    }

    /// <summary>
    /// Defaults to size 10 with white color unless the constructor or the owning object changes
    /// them.
    /// </summary>
    public class FontInfo
    {

        public int FontSize = 10;
        public string FontName = "돋움체";
        public Color color = Color.White;

        public FontInfo()
        { }

        public FontInfo(FontType type)
        {
            if (type == FontType.TITLE)
                FontSize = 19;
        }

        /// <summary>
        /// Packs the color into 0xRRGGBB and drops alpha. For example, LightGray (211, 211, 211)
        /// gives 211&lt;&lt;16 | 211&lt;&lt;8 | 211 = 13882323.
        /// </summary>
        public int GetRGB()
        {
            return (color.R << 16) | (color.G << 8) | color.B;
        }
    }

    public enum FontType
    {
        TITLE,
        NOMAL
    }

    /// <summary>
    /// PrintBase reads the Font of this object for the DATE and CONDITION labels and for the table
    /// cell size.
    /// </summary>
    public class Condition
    {
        // 출력물 조건
        private int _ConditionCount = 0;
        private int _ConditionDivideCount = -1;
        public int ConditionCount
        {
            get { return _ConditionCount; }
            set { _ConditionCount = value; }
        }

        public int ConditionDivideCount
        {
            get { return _ConditionDivideCount; }
            set { _ConditionDivideCount = value; }
        }

        public FontInfo Font = new FontInfo();

        public Collection<TextAlign> TextAligns = new Collection<TextAlign>();

        public Condition()
        { }
    }


    /// <summary>
    /// Table layout of a page. ID is set by DRF.AddPage and becomes the data band's table name.
    /// </summary>
    public class Complex
    {
        private int _ID;
        private FixedRowCollection _FixedRows = new FixedRowCollection();
        private ColumnCollection _DataColumns = new ColumnCollection();
        private SumColCollection _SumColumns = new SumColCollection();
        private FontInfo _HeaderFont = new FontInfo();
        private FontInfo _DataFont = new FontInfo();
        private FontInfo _SumFont = new FontInfo();
        private bool _ListHeaderCenterAlign = true;

        /// <summary>
        /// Header and sum fonts are recolored to LightGray, while DataFont keeps the white FontInfo
        /// default.
        /// </summary>
        public Complex()
        {
            HeaderFont.color = Color.LightGray;
            SumFont.color = Color.LightGray;
        }

        // Report ID
        public int ID { get { return _ID; } set { _ID = value; } }

        public FontInfo HeaderFont { get { return _HeaderFont; } }

        public FontInfo DataFont { get { return _DataFont; } }

        public FontInfo SumFont { get { return _SumFont; } }

        // Data Table
        public FixedRowCollection FixedRows { get { return _FixedRows; } }

        // Data Column
        public ColumnCollection DataColumns { get { return _DataColumns; } }

        // Sum Table
        public SumColCollection SumColumns { get { return this._SumColumns; } }

        //헤더부분 중앙 정렬 사용여부
        public bool ListHeaderCenterAlign { get { return this._ListHeaderCenterAlign; } set { this._ListHeaderCenterAlign = value; } }
    }

    /// <summary>
    /// PrintBase uses Width and DisplayData from fixed-row columns for header widths and texts.
    /// From data columns it uses Name for the field binding, TextAlign, Format, and Type to choose
    /// number or date formatting.
    /// </summary>
    public class Column
    {
        public int Index;
        public string Name;
        public string DisplayData;
        public string Format;
        public Type Type;
        public int Width = 30;
        public int Height = 20;
        public TextAlign TextAlign;
        public int X;
        public int Y;
        public bool Visible = true;
        public int MergeStart = -1;
        public int MergeEnd;

        public Column()
        {
        }
    }

    /// <summary>
    /// PrintBase reads only the first fixed row's columns, taking its header texts and the width
    /// proportions from them.
    /// </summary>
    public class FixedRow
    {
        int _Height = 0;
        int _Top = 0;
        ColumnCollection _Columns = new ColumnCollection();

        public FixedRow()
        {
        }

        public ColumnCollection Columns { get { return _Columns; } }
        public int Height { get { return _Height; } set { _Height = value; } }
        public int Top { get { return _Top; } set { _Top = value; } }
    }

    /// <summary>
    /// Column 의 컬렉션입니다.
    /// </summary>
    public class ColumnCollection : List<Column>
    {
    }

    public class FixedRowCollection : List<FixedRow>
    {
    }

    public class SumColCollection : List<Column>
    {
    }

    /// <summary>
    /// Dsg 파일의 구조
    /// </summary>
    public class DesignSchema
    {
        public DesignSchema()
        {
        }
    }

    public enum PrintOrientation
    {
        DMORIENT_PORTRAIT = 1,
        DMORIENT_LANDSCAPE = 2
    }

    /// <summary>
    /// PrintBase casts these numerically to HorizontalAlign, so cell alignment depends on the
    /// numbers 0, 1 and 2, not on the names.
    /// </summary>
    public enum TextAlign
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}

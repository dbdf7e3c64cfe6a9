/*
 * Holds the settings of a report-designer label control. The settings cover appearance (colours,
 * borders, margins, fonts), data binding (data type, field, parameter and system-field names,
 * grouping) and drawing mode (plain text, barcode or QR code). Almost every public setter follows
 * one pattern: compare with the stored value, call OnlavelPropertyChangeBefore, assign, then call
 * OnlavelPropertyChangeAfter. Both calls are skipped while _initialing is set. Changing DataType
 * or DrawingType re-runs SetHideProperties, and changing the drawing mode or QR encoding rebuilds
 * InnerImage from the current Text. Colours are stored as Color but persisted through string
 * "Html" twins, because the Color properties carry XmlIgnore.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

using Localization;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using ThoughtWorks.QRCode.Codec;
using BarcodeLib;
using System.Windows.Forms.Design;

namespace Melralia.ReportDesigner.Components.Controls
{
    public partial class ControlLabel : ControlObject, IDataBind, IDataBindContainer
    {
        /// <summary>
        /// Native GDI call that releases a GDI object handle and returns false if the handle could
        /// not be freed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Barcode encoder instance from BarcodeLib, kept per label.
        /// </summary>
        BarcodeLib.Barcode _barCodeEncoder;

        private float _addFontSize;
        private ElabelTypeForSetFont _labelTypeForSetFont;
        private bool _isContainsCircleNum;
        private EshowZeroState _showZeroState;
        private bool _isdisposed;
        private Font drawFont;
        private Font _fontForUserString;
        private float _beforeRecWidth;
        private bool _isSameWidth;
        private LBIndexUnderLine _IndexUnderLine;
        private float _tempFontOffset;
        private int _leftSpaceLength;
        private EformatType _formatType;
        private bool _isDrawUnderLine;
        private bool _isDrawStrikeOutLine;
        private object _imageData;
        private EimageDataType _imageDataType;
        /// <summary>
        /// Parallel string arrays for the initial text and the current text, held as separate
        /// arrays.
        /// </summary>
        private string[] arrayInitString;
        private string[] arrayString;
        private string _initString;
        private float _leftWhiteSpace;
        private float _rightWhiteSpace;
        private float _topWhiteSpace;
        private float _bottomWhiteSpace;
        /// <summary>
        /// Public but marked XmlIgnore, so XmlSerializer never writes this inline edit box into the
        /// saved layout.
        /// </summary>
        [XmlIgnore]
        public TextBox _textBox;
        /// <summary>
        /// Public but excluded from XML in the same way as _textBox; this is the list box used by
        /// the label's pick-list handlers.
        /// </summary>
        [XmlIgnore]
        public ListBox _listBox;
        private EnumToTextType _numberToTextType;
        private ElabelTextType _labelTextType;
        private string[] _hideProperties;
        private string _imagePath;
        private Image _innerImage;
        private bool _isViewAddImage;
        private string _text;
        private EAutoFont _autoFontType;
        private string _distinctFieldName;
        private string _conditionFieldName;
        private string _detailWhere;
        private string _priorLabel;
        private GroupingRules _groupingRule;
        private bool _fixNewPage;
        private string _parameterSetName;
        private string _parameterName;
        private string _separator;
        private string _expressText;
        private EVectorCharacter _isVectorCharacter;
        private string _dziName;
        private string _dataTableName;
        private string _fieldName;
        private DataTypes _dataType;
        private int _tableOfContentsLevel;
        private LBIndent _indentLB;
        private LBGradient _gradientLb;
        private Color _circleLineColor;
        private float _circleLineThickness;
        private ELabelShape _labelShape;
        private Color _bottomBorderColor;
        private EdrawType _drawingType;
        private bool _transparent;
        private int _transparency;
        private bool _clipping;
        private SBorderThickness _borderThickness;
        private bool _noBorder;
        private DzRectangle _borderDottedLineOffsets;
        private MyPenAlignment _borderLineLocation;
        private Color _textColor;
        private Font _font;
        private bool _underLine;
        private TextDirections _textDirection;
        private HorizontalAlign _horizontalTextAlignment;
        private VerticalAlign _verticalTextAlignment;
        private string _writeDirection;
        private string _effect;
        private float _characterSpacing;
        private float _lineSpacing;
        private string _indent;
        private string _gradient;
        private bool _autoSize;
        private bool _enableToShrink;
        private bool _autoFontSize;
        private bool _wordWrap;
        private WordWropTypes _wordWropType;
        private bool _cRLFToLF;
        private string _format;
        private bool _movable;
        private bool _changeable;
        private bool _printable;
        private string _exportable;
        private string _tooltipText;
        private QRCodeEncoder _qrCodeEncoder;
        private EImageSizeType _ImaegSizeType;
        private QRCodeEncoder.ENCODING_TYPE _qrCodeEncodingType;
        private string _serializeFontAttribute;
        private int _fnt;

        /// <summary>
        /// Arrays of property names grouped by label data kind and by drawing mode. DataType and
        /// DrawingType both call SetHideProperties after every change, so each name must match a
        /// public property name exactly to be found.
        /// </summary>
        private string[] NOMALLABEL = new string[] { "FieldName", "DziName", "DataTableName", "ConditionFieldName", "SystemFieldName", "DistinctFieldName", "ConditionFiedlName", "SummaryType", "PriorLabel", "GroupingRule", "FixNewPage", "ParameterSetName", "ParameterName", "SystemFieldName", "Separator", "ExpressText", "DetailWhere" };
        private string[] SUMMARYLABEL = new string[] { "Text", "PriorLabel", "GroupingRule", "FixNewPage", "ParameterSetName", "ParameterName", "SystemFieldName", "Separator", "ExpressText" };
        private string[] DATALABEL = new string[] { "ConditionFieldName", "Text", "DistinctFieldName", "ConditionFiedlName", "SummaryType", "PriorLabel", "GroupingRule", "FixNewPage", "ParameterSetName", "ParameterName", "SystemFieldName", "Separator", "ExpressText", "DetailWhere" };
        private string[] GROUPLABEL = new string[] { "ConditionFieldName", "Text", "DistinctFieldName", "ConditionFiedlName", "SummaryType", "ParameterSetName", "ParameterName", "SystemFieldName", "Separator", "ExpressText", "DetailWhere" };
        private string[] PARAMETERLABEL = new string[] { "FieldName", "DziName", "ConditionFieldName", "DataTableName", "ConditionFieldName", "SystemFieldName", "Text", "DistinctFieldName", "ConditionFiedlName", "SummaryType", "PriorLabel", "GroupingRule", "FixNewPage", "SystemFieldName", "Separator", "ExpressText", "DetailWhere" };
        private string[] SYSTEMLABEL = new string[] { "FieldName", "DziName", "DataTableName", "ConditionFieldName", "Text", "DistinctFieldName", "ConditionFiedlName", "SummaryType", "PriorLabel", "GroupingRule", "FixNewPage", "ParameterSetName", "ParameterName", "ExpressText", "DetailWhere" };
        private string[] EXPRESSLABEL = new string[] { "FieldName", "DataTableName", "ConditionFieldName", "SystemFieldName", "Text", "DistinctFieldName", "ConditionFiedlName", "SummaryType", "PriorLabel", "GroupingRule", "FixNewPage", "ParameterSetName", "ParameterName", "SystemFieldName", "Separator", "DetailWhere" };
        /// <summary>
        /// Drawing-mode groups: image, barcode, QR barcode and plain label. The plain-label list
        /// names only the barcode/QR-specific properties, while the image and code lists name the
        /// text-layout properties.
        /// </summary>
        private string[] IMAGE_DRAW = new string[] { "QRCodeEncodingType", "Font", "TextDirection", "WriteDirection", "Effect", "CharacterSpacing", "LineSpacing", "Indent", "InternalMargin", "AutoFontSize", "WordWrap", "WordWropType", "NumberToTextType", "IsVectorCharacter", "VectorValue", "AutoFontType", "Format", "FormatType", "IsSameWidth", "AutoSize", "BarcodeType" };
        private string[] BACODE_DRAW = new string[] { "QRCodeEncodingType", "Font", "TextDirection", "WriteDirection", "Effect", "CharacterSpacing", "LineSpacing", "Indent", "InternalMargin", "AutoFontSize", "WordWrap", "WordWropType", "NumberToTextType", "IsVectorCharacter", "VectorValue", "AutoFontType", "Format", "FormatType", "IsSameWidth", "AutoSize", "ImageSizeType", "ImageTransparent" };
        private string[] QRBARCODE_DRAW = new string[] { "Font", "TextDirection", "WriteDirection", "Effect", "CharacterSpacing", "LineSpacing", "Indent", "InternalMargin", "AutoFontSize", "WordWrap", "WordWropType", "NumberToTextType", "IsVectorCharacter", "VectorValue", "AutoFontType", "Format", "FormatType", "IsSameWidth", "AutoSize", "BarcodeType", "ImageSizeType", "ImageTransparent" };
        private string[] LABEL_DRAW = new string[] { "BarcodeType", "QRCodeEncodingType", "ImageSizeType", "ImageTransparent" };

        /// <summary>
        /// Field initialiser and the DefaultValue on SummaryType must agree. XmlSerializer omits a
        /// property whose value equals its DefaultValue, so a mismatch would change what is
        /// restored on load.
        /// </summary>
        private SummaryTypes _summaryType = SummaryTypes.Sum;
        /// <summary>
        /// Matches DefaultValue("Date") on SystemFieldName, so a label left at "Date" writes no
        /// SystemFieldName element when serialised.
        /// </summary>
        private string _systemFieldName = "Date";
        private float _vectorValue = 100f;
        /// <summary>
        /// Four border switches, all on by default.
        /// </summary>
        private bool[] _enableBorder = new bool[] { true, true, true, true };
        private MydashStyle _borderDottedLines = new MydashStyle();
        /// <summary>
        /// All four inner margins start at zero. VirtualRec always reads Top and Bottom from this
        /// field, and reads Left and Right from it only when IsUseBasicInnerMargin is false.
        /// </summary>
        private SInternelMargin _interMargin = new SInternelMargin(0f, 0f, 0f, 0f);
        private bool _visible = true;
        private DzPoint _dummyEditBoxLocation = new DzPoint();

        [DefaultValue(false)]
        public readonly int WHITE_CIRCLE_NUM_16 = 57344;
        public readonly int WHITE_CIRCLE_NUM_300 = 57628;

        public readonly int BLACK_CIRCLE_NUM_16 = 57626;
        public readonly int BLACK_CIRCLE_NUM_50 = 57678;

        #region 서식문자열
        /// <summary>
        /// Custom .NET numeric format strings. With '#' placeholders a zero value prints nothing
        /// before the decimal point: 0 formatted with "###,###" gives an empty string, and with
        /// "###,###.00" gives ".00".
        /// </summary>
        [DefaultValue("")]
        public string _formatFieldNone = "";

        /// <summary>
        /// Comma grouping with no decimals: 1234567.8 rounds and prints as "1,234,568".
        /// </summary>
        [DefaultValue("###,###")]
        public string _formatFieldAmountSosu = "###,###";

        /// <summary>
        /// Two fixed decimals with grouping: 1234.5 prints as "1,234.50".
        /// </summary>
        [DefaultValue("###,###.00")]
        public string _formatFieldWonHwaDangaSosu = "###,###.00";

        /// <summary>
        /// Three fixed decimals: 12.3456 prints as "12.346".
        /// </summary>
        [DefaultValue("###,###.000")]
        public string _formatFieldExchangeDangaSosu = "###,###.000";

        [DefaultValue("###,###.000")]
        public string _formatFieldBiyulSosu = "###,###.000";

        [DefaultValue("###,###")]
        public string _formatFieldMoneySosu = "###,###";

        [DefaultValue("###,###.00")]
        public string _formatFieldExchangeSosu = "###,###.00";

        [DefaultValue("###,###.00")]
        public string _formatFieldExchangeRateSosu = "###,###.00";

        [DefaultValue("###,###.000")]
        public string _formatFieldExchangeAmountSosu = "###,###.000";
        #endregion

        /// <summary>
        /// Puts every default in place; called once from the parameterless constructor. Order
        /// matters: _backGroundColor is set before _gradientLb is built, so the gradient starts
        /// from white. The gradient takes this.Rectangle as it is at that moment, which comes
        /// before SetRectangle runs in the sized constructors. drawFont copies whatever this.Font
        /// returns at that moment.
        /// </summary>
        private void Initialize()
        {
            // Assigns the field directly rather than through IsSaveImage, so no ImageToBase64 call
            // and no change notifications happen here.
            _isSaveImage = false;
            _labelShape = ELabelShape.Rectangle;
            _underLine = false;
            _isVectorCharacter = EVectorCharacter.None;
            _horizontalTextAlignment = HorizontalAlign.Center;
            _verticalTextAlignment = VerticalAlign.Middle;			
            // Runs before the drawing type and data type are given their final defaults, so the
            // hidden set it produces reflects their values at this point.
            SetHideProperties();
            _circleLineThickness = 1;
            _circleLineColor = Color.Black;
            _backGroundColor = Color.White;
            _leftBorderColor = Color.Black;
            _topBorderColor = Color.Black;
            _rightBorderColor = Color.Black;
            _bottomBorderColor = Color.Black;            
            // One unit of thickness on each of the four sides.
            _borderThickness = new SBorderThickness(1f, 1f, 1f, 1f);
            _visible = true;
            _textColor = Color.Black;
            _text = string.Empty;
            _initString = string.Empty;
            _expressText = string.Empty;
            _textDirection = TextDirections.Horizontal;
            _borderLineLocation = MyPenAlignment.Middle;
            _labelTextType = ElabelTextType.Text;
			_autoFontType = EAutoFont.None;
            _imageData = null;
            _isDrawUnderLine = false;
            _isDrawStrikeOutLine = false;
            // Gradient from blue to the label background over the label's current rectangle.
            _gradientLb = new LBGradient(this.Rectangle, Color.Blue, this.BackGroundColor);
            _IndexUnderLine = new LBIndexUnderLine();
            _indentLB = new LBIndent();
            this.drawFont = this.Font;
            _labelTypeForSetFont = ElabelTypeForSetFont.Auto;
        }
        /// <summary>
        /// Reusable graphics path owned by the label.
        /// </summary>
        private GraphicsPath _gPath = new GraphicsPath();

        /// <summary>
        /// Configures the inline editor as a multi-line box with both scroll bars and no wrapping,
        /// then subscribes the key and focus handlers. _textBox must already be assigned, since it
        /// is dereferenced without a check. Each call adds another subscription, so calling this
        /// twice on the same box would run each handler twice per event.
        /// </summary>
        private void InitTextBox()
        {
            this._textBox.Multiline = true;
            this._textBox.WordWrap = false;
            this._textBox.ScrollBars = ScrollBars.Both;
            this._textBox.KeyDown += new KeyEventHandler(this._textBox_KeyDown);
            this._textBox.LostFocus += new EventHandler(this._textBox_LostFocus);
        }

        /// <summary>
        /// Commits the edit when the inline box loses focus. It goes through the Text property
        /// rather than the field, so that setter's own logic runs for the typed value.
        /// </summary>
        private void _textBox_LostFocus(object sender, EventArgs e)
        {
            Text = this._textBox.Text;
        }

        /// <summary>
        /// Gives the pick list a single-line border and hooks key and double-click handlers.
        /// _listBox must be set beforehand, and repeated calls stack the subscriptions.
        /// </summary>
        private void InitListBox()
        {
            this._listBox.BorderStyle = BorderStyle.FixedSingle;
            this._listBox.KeyDown += new KeyEventHandler(this._listBox_KeyDown);
            this._listBox.DoubleClick += new EventHandler(this._listBox_DoubleClick);
        }

        /// <summary>
        /// Every constructor ends up here: base construction, then the toolbox image key, then
        /// Initialize.
        /// </summary>
        public ControlLabel()
            : base()
        {
            imageKey = "035.png";
            Initialize();
        }

        /// <summary>
        /// Applies the given bounds only after the parameterless constructor has run Initialize, so
        /// the gradient created there does not see these bounds.
        /// </summary>
        public ControlLabel(float x, float y, float width, float height)
            : this()
        {
            SetRectangle(x, y, width, height);
        }
        /// <summary>
        /// Unpacks the rectangle into its four components and delegates to the coordinate
        /// constructor.
        /// </summary>
        public ControlLabel(DzRectangle rectf)
            : this(rectf.X, rectf.Y, rectf.Width, rectf.Height)
        {
        }
        /// <summary>
        /// Reference to another label. It uses the setter pattern shared by the data properties:
        /// assigning the value already held does nothing, and while _initialing is set the value is
        /// stored with no Before/After calls.
        /// </summary>
        [LocalizationCategory("CATEGORY_DESIGN")]
        [LocalizationDisplayName("DISPLAYNAME_PRIORLABEL")]
        [IntellisenseUse(true)]   
        public virtual string PriorLabel
        {
            get { return this._priorLabel; }
            set
            {
                if (this._priorLabel != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._priorLabel = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        /// <summary>
        /// Flag stored with the same guarded Before/assign/After pattern. XmlSerializer skips
        /// writing it while it is false, because of the DefaultValue attribute.
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_FIXNEWPAGE")]
        [LocalizationCategory("CATEGORY_DESIGN")]
        [DefaultValue(false)]
        public virtual bool FixNewPage
        {
            get { return this._fixNewPage; }
            set
            {
                if (this._fixNewPage != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._fixNewPage = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Grouping rule stored with the guarded change pattern. Only Merge is declared as the
        /// default, so only that value is left out of the XML.
        /// </summary>
        [LocalizationCategory("CATEGORY_DESIGN")]
        [LocalizationDisplayName("DISPLAYNAME_GROUPINGRULE")]
        [DefaultValue(GroupingRules.Merge)]
        public virtual GroupingRules GroupingRule
        {
            get { return this._groupingRule; }
            set
            {
                if (this._groupingRule != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._groupingRule = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Chooses which horizontal margin VirtualRec subtracts: true uses the shared
        /// Environment.Common._BasicInnerMargin on both sides, false uses _interMargin.Left and
        /// Right.
        /// </summary>
        private bool _isUseBasicInnerMargin = true;

        /// <summary>
        /// 여백을 계산하고 남은 가상의 영역
        /// </summary>
        DzRectangle _vitualRec = new DzRectangle();

        /// <summary>
        /// Computes the inner drawing area. It subtracts the white spaces and margins from
        /// Rectangle and, when indenting is on, also shifts right by _leftSpaceLength ×
        /// IndentLB.IndentWidth. Example with X=10, Width=100, left/right white space 2/3,
        /// _interMargin Left/Right 4/5, _leftSpaceLength 2, IndentWidth 6 and basic margin off: X =
        /// 10+(2+4+12) = 28 and Width = (100-(3+5))-((2+4)+12) = 74.
        /// </summary>
        public DzRectangle VirtualRec
        {
            get
            {
                // Zeroes the cached rectangle first; every branch below then assigns X, Width, Y
                // and Height afresh.
                _vitualRec.Location.X = 0;
                _vitualRec.Location.Y = 0;
                _vitualRec.Size.Width = 0;
                _vitualRec.Size.Height = 0;
                if (this._indentLB.Isindent)
                {
                    if (this.IsUseBasicInnerMargin)
                    {
                        // Indented case with the shared margin: the indent widens only the left
                        // side, so it both moves X right and shrinks Width by the same amount.
                        _vitualRec.X = this.Rectangle.X + (_leftWhiteSpace + Environment.Common._BasicInnerMargin + (_leftSpaceLength * this.IndentLB.IndentWidth));
                        _vitualRec.Width = (this.Rectangle.Width - (_rightWhiteSpace + Environment.Common._BasicInnerMargin)) - ((_leftWhiteSpace + Environment.Common._BasicInnerMargin) + (_leftSpaceLength * this.IndentLB.IndentWidth));
                    }
                    else
                    {
                        _vitualRec.X = this.Rectangle.X + (_leftWhiteSpace + this._interMargin.Left + (_leftSpaceLength * this.IndentLB.IndentWidth));
                        _vitualRec.Width = (this.Rectangle.Width - (_rightWhiteSpace + this._interMargin.Right)) - ((_leftWhiteSpace + this._interMargin.Left) + (_leftSpaceLength * this.IndentLB.IndentWidth));
                    }
                }
                else
                {
                    if (this.IsUseBasicInnerMargin)
                    {
                        // Without indent, Width loses the white space plus the margin on both
                        // sides; for example, Width 100, white spaces 2 and 3 and a margin of 1
                        // give 100-(3+1)-(2+1) = 93.
                        _vitualRec.X = this.Rectangle.X + (_leftWhiteSpace + Environment.Common._BasicInnerMargin);
                        _vitualRec.Width = (this.Rectangle.Width - (_rightWhiteSpace + Environment.Common._BasicInnerMargin)) - (_leftWhiteSpace + Environment.Common._BasicInnerMargin);
                    }
                    else
                    {
                        _vitualRec.X = this.Rectangle.X + (_leftWhiteSpace + this._interMargin.Left);
                        _vitualRec.Width = (this.Rectangle.Width - (_rightWhiteSpace + this._interMargin.Right)) - (_leftWhiteSpace + this._interMargin.Left);
                    }
                }
                // The vertical inset always comes from _interMargin, whatever
                // IsUseBasicInnerMargin says: Y moves down by top white space plus top margin, and
                // Height loses both top and bottom insets.
                _vitualRec.Y = this.Rectangle.Y + (_topWhiteSpace + this._interMargin.Top);
                _vitualRec.Height = (this.Rectangle.Height - (_topWhiteSpace + this._interMargin.Top)) - (_bottomWhiteSpace + this._interMargin.Bottom);

                return _vitualRec;
            }
        }

        /// <summary>
        /// Summary function with the guarded change pattern; its default matches the field
        /// initialiser, Sum.
        /// </summary>
        [DefaultValue(SummaryTypes.Sum)]
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_SUMMARYTYPE")]
        public virtual SummaryTypes SummaryType
        {
            get { return this._summaryType; }
            set
            {
                if (this._summaryType != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._summaryType = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the property grid; code can still assign it through
        /// the guarded setter.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_PARAMETERSETNAME")]
        [ReadOnly(true)]
        public virtual string ParameterSetName
        {
            get { return this._parameterSetName; }
            set
            {
                if (this._parameterSetName != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._parameterSetName = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        /// <summary>
        /// Parameter name chosen in the grid through ParameterFieldNameConverter, and stored with
        /// the guarded change pattern.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_PARAMETERNAME")]
        [TypeConverter(typeof(ParameterFieldNameConverter))]
        public virtual string ParameterName
        {
            get { return this._parameterName; }
            set
            {
                if (this._parameterName != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._parameterName = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Changing the encoding always rebuilds InnerImage as a QR image from the current Text,
        /// whatever the current DrawingType. The rebuild happens between the Before and After
        /// notifications.
        /// </summary>
        [DefaultValue(default(QRCodeEncoder.ENCODING_TYPE))]
        [DisplayName("QR코드 인코딩 타입")]
        [LocalizationCategory("CATEGORY_DATA")]
        public virtual QRCodeEncoder.ENCODING_TYPE QRCodeEncodingType
        {
            get { return this._qrCodeEncodingType; }
            set
            {
                if (this._qrCodeEncodingType != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._qrCodeEncodingType = value;
                    // Runs even while _initialing is set, so loading this property also
                    // regenerates the image.
                    this.InnerImage = GetQrCodeImage(this.Text);

                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Data kind of the label; the notification pair surrounds the icon and hidden-property
        /// updates.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_DATATYPE")]
        [LocalizationDescription("DESCRIPTION_DATATYPE")]
        [DefaultValue(DataTypes.NomalLabel)]
        public virtual DataTypes DataType
        {
            get { return this._dataType; }
            set
            {
                if (this._dataType != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    // ChooseIconType is given the new value while _dataType still holds the old
                    // one. SetHideProperties runs only after the assignment, so it sees the new
                    // kind.
                    this.ChooseIconType(value);
                    this._dataType = value;
                    this.SetHideProperties();
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Switching the drawing mode rebuilds InnerImage before _drawingType is updated. QR mode
        /// gets a QR image of Text, barcode mode gets a barcode image, and any other mode clears
        /// the image. Entering QR mode also turns on _noBorder; switching away again leaves that
        /// flag as it is.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA"),
         LocalizationDisplayName("DISPLAYNAME_DRAWINGTYPE"),
         LocalizationDescription("DESCRIPTION_DRAWINGTYPE"),
         DefaultValue(EdrawType.Label)]
        public virtual EdrawType DrawingType
        {
            get { return _drawingType; }
            set
            {
                if (_drawingType != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    // Picking QR mode forces _noBorder on, and leaving QR mode later does not turn
                    // it back off.
                    if (value == EdrawType.QrBarcode)
                    {
                        this._noBorder = true;
                        InnerImage = GetQrCodeImage(this.Text);
                    }
                    else if (value == EdrawType.Barcode)
                    {
                        InnerImage = GetBarCodeImage(this.Text);
                    }
                    else
                    {
                        InnerImage = null;
                    }

                    _drawingType = value;

                    // Recomputed after the assignment so that the hidden list follows the new
                    // drawing mode.
                    this.SetHideProperties();

                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Name chosen through SystemFieldNameConverter, with "Date" as both field default and
        /// declared default.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA"),
        LocalizationDisplayName("DISPLAYNAME_SYSTEMFIELDNAME"),
        DefaultValue("Date"),
        TypeConverter(typeof(SystemFieldNameConverter))]
        public virtual string SystemFieldName
        {
            get { return this._systemFieldName; }
            set
            {
                if (this._systemFieldName != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._systemFieldName = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Filter text for detail rows, stored with the guarded change pattern and no default
        /// attribute, so it is always written when not null.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_DETAILWHERE")]
        [LocalizationDescription("DESCRIPTION_DETAILWHERE")]
        public virtual string DetailWhere
        {
            get { return this._detailWhere; }
            set
            {
                if (this._detailWhere != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._detailWhere = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }

        }
        /// <summary>
        /// Expression text; Initialize sets it to an empty string, which matches its DefaultValue,
        /// so an unused expression is not written to XML.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA")]
        [LocalizationDisplayName("DISPLAYNAME_EXPRESSTEXT"),
        DefaultValue("")]
        public virtual string ExpressText
        {
            get { return this._expressText; }
            set
            {
                if (this._expressText != value)
                {
                    if (!this._initialing)
                    {
                        OnlavelPropertyChangeBefore();
                    }
                    this._expressText = value;
                    if (!this._initialing)
                    {
                        OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Private, so neither the property grid nor XmlSerializer sees it, though setting it still
        /// raises the change notifications.
        /// </summary>
        private string Separator
        {
            get { return this._separator; }
            set
            {
                if (this._separator != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._separator = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        private bool _isSaveImage;
        /// <summary>
        /// Turning this on outside initialisation calls ImageToBase64 before the flag is stored.
        /// Turning it off clears _base64ImageFromViewer. Turning it on while _initialing is set
        /// also takes the clearing branch, so the encoded image is not rebuilt at load time.
        /// </summary>
        [DefaultValue(false)]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationCategory("CATEGORY_DATA"),
        LocalizationDescription("DESCRIPTION_ISSAVEIMAGE"),
        LocalizationDisplayName("DISPLAYNAME_ISSAVEIMAGE")]
        public bool IsSaveImage
        {
            get { return this._isSaveImage; }
            set
            {
                if (this._isSaveImage != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    if (value && !this._initialing)
                    {
                        ImageToBase64();
                    }
                    else
                    {
                        this._base64ImageFromViewer = "";
                    }
                    this._isSaveImage = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Image transparency settings, created once per label.
        /// </summary>
        ImageTransParent _imageTransParent = new ImageTransParent();

        /// <summary>
        /// CODE39 is both the field start value and the declared default.
        /// </summary>
        BarcodeLib.TYPE _barcodeType = TYPE.CODE39;

        /// <summary>
        /// Unlike DrawingType and QRCodeEncodingType, changing the symbology here stores the value
        /// and notifies but leaves InnerImage unchanged.
        /// </summary>
        [LocalizationCategory("CATEGORY_DATA")]
        [DefaultValue(TYPE.CODE39)]
        [LocalizationDisplayName("BARCODE_TYPE")]
        public BarcodeLib.TYPE BarcodeType
        {
            get { return this._barcodeType; }
            set
            {
                if (this._barcodeType != value)
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._barcodeType = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Plain backing value with no default initialiser; ReVectorValue exposes it.
        /// </summary>
        float reVectorValue;

        /// <summary>
        /// Direct store with no equality check and no change notifications.
        /// </summary>
        [DefaultValue(100)]
        public float ReVectorValue
        {
            get { return this.reVectorValue; }
            set
            {
                this.reVectorValue = value;
            }
        }

        /// <summary>
        /// Angle kept only in memory: it is hidden from the grid and excluded from XML, so it
        /// resets to 0 on every load.
        /// </summary>
        float _rotatedAngle = 0;

        [Browsable(false)]
        [XmlIgnore]
        public float RotatedAngle
        {
            get { return _rotatedAngle; }
            set { _rotatedAngle = value; }
        }

        /// <summary>
        /// Base64 text of the label image. IsSaveImage clears it when switched off and, when
        /// switched on, calls ImageToBase64 before storing the flag.
        /// </summary>
        string _base64ImageFromViewer = string.Empty;

        #region 회사색
        ///
        ///<summary>Label Backgroung Color </summary>
        ///    		
        private Color _backGroundColor;

        /// <summary>
        /// The Color value itself is not serialised; BackGroundColorHtml below carries it into XML.
        /// </summary>
        [XmlIgnore]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_BACKGROUNDCOLOR")]
        [LocalizationDescription("DESCRIPTION_BACKGROUNDCOLOR")]
        public virtual Color BackGroundColor
        {
            get
            {
                return this._backGroundColor;
            }
            set
            {
                if (!this._backGroundColor.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._backGroundColor = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        /// <summary>
        /// Persisted colour text, written under the element name "BackgGoundColor". ColorTranslator
        /// gives a name such as "White" for named colours and "#RRGGBB" otherwise, and any alpha is
        /// lost in that round trip.
        /// </summary>
        [DefaultValue("White")]
        [Browsable(false)]
        [XmlElement("BackgGoundColor")]
        public virtual string BackGroundColorHtml
        {
            get
            {
                return ColorTranslator.ToHtml(this.BackGroundColor);
            }
            set
            {
                // Compares the string forms, so a hex spelling of a named colour, such as
                // "#FFFFFF" against "White", counts as a change.
                if (!this.BackGroundColorHtml.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    // Goes through the BackGroundColor property, so that setter's own comparison
                    // and Before/After pair runs inside this setter's pair.
                    this.BackGroundColor = ColorTranslator.FromHtml(value);
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        private Color _leftBorderColor;

        /// <summary>
        /// Left border colour, excluded from XML and persisted through LeftBorderColorHtml.
        /// </summary>
        [Localization.LocalizationDisplayName("DISPLAYNAME_LEFTBORDERCOLOR")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [XmlIgnore]
        public virtual Color LeftBorderColor
        {
            get { return this._leftBorderColor; }
            set
            {
                if (!this._leftBorderColor.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._leftBorderColor = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        /// <summary>
        /// XML twin of LeftBorderColor with default "Black", matching Initialize, so a black left
        /// border is not written out.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("Black")]
        [XmlElement("LeftBorderColor")]
        public virtual string LeftBorderColorHtml
        {
            get
            {
                return ColorTranslator.ToHtml(this.LeftBorderColor);
            }
            set
            {
                if (!this.LeftBorderColorHtml.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    // Writes the field directly rather than the LeftBorderColor property, so only
                    // this setter's single notification pair fires.
                    this._leftBorderColor = ColorTranslator.FromHtml(value);
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        private Color _topBorderColor;
        /// <summary>
        /// Top border colour, with the same guarded pattern and XmlIgnore as the other border
        /// colours.
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_TOPBORDERCOLOR")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [XmlIgnore]
        public virtual Color TopBorderColor
        {
            get { return this._topBorderColor; }
            set
            {
                if (!this._topBorderColor.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._topBorderColor = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        /// <summary>
        /// String twin used for XML. Its comparison is on the HTML text, as with the other colour
        /// twins.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("Black")]
        [XmlElement("TopBorderColor")]
        public virtual string TopBorderColorHtml
        {
            get
            {
                return ColorTranslator.ToHtml(this.TopBorderColor);
            }
            set
            {
                if (!this.TopBorderColorHtml.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    // Stores straight into the field, which avoids a nested notification from
                    // TopBorderColor.
                    this._topBorderColor = ColorTranslator.FromHtml(value);
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        private Color _rightBorderColor;
        /// <summary>
        /// Right border colour, excluded from XML and stored with the guarded Before/assign/After
        /// pattern.
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_RIGHTBORDERCOLOR")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [XmlIgnore]
        public virtual Color RightBorderColor
        {
            get { return this._rightBorderColor; }
            set
            {                
                if (!this._rightBorderColor.Equals(value))
                {
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeBefore();
                    }
                    this._rightBorderColor = value;
                    if (!this._initialing)
                    {
                        this.OnlavelPropertyChangeAfter();
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Describes a tooltip made of header, body and footer sections, and measures and lays out each
 * section. SpToolTipInfo holds tooltip-wide colors and a separator flag. Each nested ToolTipItem
 * holds one section's text, font, image and alignment, and reaches back to its owner. Most setters
 * report a real change through the owner's PropertyChanged event, passing a SpToolTipPropertyID
 * that names what changed, so a listener can re-measure or repaint. GetPreferredSize sizes an item
 * for a width limit. Once Bounds is assigned, ImageBounds and TextBounds split that rectangle
 * between the image and the text.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    #region using
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    public class SpToolTipInfo
    {
        #region Fields
        #region Events
        /// <summary>
        /// Backing delegate for the PropertyChanged event. It is null until a handler is added, and
        /// OnPropertyChanged checks for that before invoking it.
        /// </summary>
        private SpToolTipPropertyChangedEventHandler _PropertyChanged;
        #endregion

        private Color m_backColor = Color.LightBlue;
        /// <summary>
        /// Color.Empty means unset here. The ForeColor and BorderColor getters substitute a system
        /// default for it, and the matching ShouldSerialize methods leave it out of serialized
        /// output.
        /// </summary>
        private Color m_foreColor = Color.Empty;
        private Color m_borderColor = Color.Empty;
        private bool m_bSeparator = false;

        private ToolTipItem m_ttHeader = null;
        private ToolTipItem m_ttFooter = null;
        private ToolTipItem m_ttBody = null;
        #endregion

        #region Constructors
        public SpToolTipInfo()
        {
        }
        /// <summary>
        /// Copies the tooltip-wide colors and separator flag, and builds a body item owned by the
        /// new instance, so events from the copied body go to this instance's handlers. Reading
        /// template.Body creates an empty body on the template if it had none. A null template
        /// leaves every default in place.
        /// </summary>
        public SpToolTipInfo(SpToolTipInfo template)
        {
            if (template != null)
            {
                m_backColor = template.m_backColor;
                m_foreColor = template.m_foreColor;
                m_borderColor = template.m_borderColor;
                m_bSeparator = template.m_bSeparator;

                m_ttBody = new ToolTipItem(this, template.Body);
            }
        }
        #endregion

        #region Public
        #region Properties
        [Category("Appearance"), DefaultValue(typeof(Color), "LightBlue")]
        public Color BackColor
        {
            get { return m_backColor; }
            set
            {
                // Like most setters in this class, this one raises PropertyChanged only when the
                // stored value actually differs, always with the Unspecified id.
                if (m_backColor != value)
                {
                    m_backColor = value;
                    OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
        }
        public Color ForeColor
        {
            // An unset color falls back to Control.DefaultForeColor. Items that have no fore color
            // of their own inherit this resolved value.
            get { return (m_foreColor == Color.Empty) ? Control.DefaultForeColor : m_foreColor; }
            set
            {
                if (m_foreColor != value)
                {
                    m_foreColor = value;
                    OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
        }
        public Color BorderColor
        {
            // An unset border color is reported as SystemColors.ControlDark, so readers never see
            // Color.Empty.
            get { return (m_borderColor == Color.Empty) ? SystemColors.ControlDark : m_borderColor; }
            set
            {
                if (m_borderColor != value)
                {
                    m_borderColor = value;
                    OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
        }
        [DefaultValue(true)]
        public bool Separator
        {
            get { return false; }
            set
            {
                if (m_bSeparator != value)
                {
                    m_bSeparator = value;
                    OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
        }
        /// <summary>
        /// Content visibility makes the designer write out the item's own properties rather than
        /// assign a new item object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipItem Header
        {
            get { return m_ttHeader; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipItem Body
        {
            get
            {
                // The body is created lazily with no template, so reading Body never returns null,
                // and the new item is owned by this instance.
                if (m_ttBody == null) m_ttBody = new ToolTipItem(this, null);
                return m_ttBody;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipItem Footer
        {
            get { return m_ttFooter; }
        }
        #endregion

        #region ShouldSerialize
        /// <summary>
        /// The designer serializer finds these methods by name. Only an explicitly set color is
        /// persisted, because otherwise the getter reports a computed default.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return m_foreColor != Color.Empty;
        }
        private bool ShouldSerializeBorderColor()
        {
            return m_borderColor != Color.Empty;
        }
        #endregion

        #region Events
        /// <summary>
        /// Explicit add and remove accessors keep handlers in the private _PropertyChanged delegate
        /// that OnPropertyChanged invokes.
        /// </summary>
        public event SpToolTipPropertyChangedEventHandler PropertyChanged
        {
            add { _PropertyChanged += value; }
            remove { _PropertyChanged -= value; }
        }
        #endregion
        #endregion

        #region Internal

        #endregion

        #region Private
        /// <summary>
        /// Although private, this method is reachable from the nested ToolTipItem, which is how
        /// items raise events on their owner. The sender is either the item or this info object,
        /// and id says what changed.
        /// </summary>
        private void OnPropertyChanged(object sender, SpToolTipPropertyID id)
        {
            if (_PropertyChanged != null)
                _PropertyChanged(sender, id);
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// One section of the tooltip. ExpandableObjectConverter lets a property grid expand the
        /// item into its own properties.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class ToolTipItem
        {
            #region Fields
            /// <summary>
            /// Every setter that reports a change calls through this owner. An item therefore needs
            /// a non-null owner before any such setter changes a value.
            /// </summary>
            private SpToolTipInfo m_owner = null;
            private bool m_bHidden = false;
            private Image m_image = null;
            private string m_text = null;
            private Font m_font = null;
            private Color m_foreColor = Color.Empty;
            private Color m_imageTransparentColor = Color.Empty;
            private ContentAlignment m_imageAlign = ContentAlignment.MiddleLeft;
            private ContentAlignment m_textAlign = ContentAlignment.TopLeft;
            private SpToolTipTextImageRelation m_textImageRelation = SpToolTipTextImageRelation.ImageBeforeText;
            /// <summary>
            /// An empty scaling size means the image is laid out at its own size.
            /// </summary>
            private Size m_imageScalingSize = Size.Empty;
            private Padding m_pTextMargin = Padding.Empty;

            /// <summary>
            /// Layout rectangle of the item. It is the base from which ImageBounds and TextBounds
            /// are computed.
            /// </summary>
            private Rectangle m_bounds;

            /// <summary>
            /// A fixed 2-pixel gap on every side. It surrounds the image, and it is added to
            /// TextMargin to give the text padding.
            /// </summary>
            private static Padding defaultMagrin = new Padding(2);
            /// <summary>
            /// Design-mode floor for GetPreferredSize, so an item with no image or text still gets
            /// a visible size.
            /// </summary>
            private static Size minimumSize = new Size(60, 15);
            /// <summary>
            /// One 1x1 bitmap Graphics is shared by every item and used only for measuring text.
            /// The static constructor sets its rendering hint before any measuring happens.
            /// </summary>
            private static Graphics m_graphics = Graphics.FromImage(new System.Drawing.Bitmap(1, 1));
            static ToolTipItem()
            {
                m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            }
            #endregion

            #region Constructors
            /// <summary>
            /// Copies every appearance setting from the template except Bounds, which stays empty.
            /// Image and Font are copied as references, so both items point at the same objects.
            /// </summary>
            public ToolTipItem(SpToolTipInfo owner, ToolTipItem template)
            {
                m_owner = owner;

                if (template != null)
                {
                    m_bHidden = template.m_bHidden;
                    m_text = template.m_text;
                    m_font = template.m_font;
                    m_foreColor = template.m_foreColor;
                    m_textAlign = template.m_textAlign;
                    m_textImageRelation = template.m_textImageRelation;
                    m_image = template.m_image;
                    m_imageAlign = template.m_imageAlign;
                    m_imageTransparentColor = template.m_imageTransparentColor;
                    m_imageScalingSize = template.m_imageScalingSize;
                    m_pTextMargin = template.m_pTextMargin;
                }
            }
            #endregion

            #region Public
            /// <summary>
            /// Lays an image column and a text column side by side. For example, with nMaxWidth
            /// 200, a 16x16 image and a zero TextMargin, the image column is 20x20. That leaves
            /// 180, and the text is measured at 176. A text of 100x13 then gives a width of
            /// 20+100+4 = 124 and a height of max(20, 17) = 20. A hidden item returns Size.Empty.
            /// </summary>
            public System.Drawing.Size GetPreferredSize(int nMaxWidth, bool bDesignMode)
            {
                System.Drawing.Size result = System.Drawing.Size.Empty;
                if (!Hidden)
                {
                    // nWidth tracks the width left for text once the image column is taken out.
                    int nWidth = nMaxWidth;
                    System.Drawing.Size imageSize = GetImageSize();
                    if (!imageSize.IsEmpty)
                    {
                        // The image column is clamped to nMaxWidth. nWidth can therefore drop to
                        // 0, and then no text is measured.
                        result.Width = Math.Min(imageSize.Width + defaultMagrin.Horizontal, nMaxWidth);
                        result.Height = imageSize.Height + defaultMagrin.Vertical;

                        nWidth -= result.Width;
                    }

                    Padding pad = defaultMagrin + TextMargin;
                    // Text is measured only if some width remains inside the text padding.
                    if (nWidth > pad.Horizontal)
                    {
                        System.Drawing.Size textSize = GetTextSize(nWidth - pad.Horizontal);
                        if (!textSize.IsEmpty)
                        {
                            result.Width += textSize.Width + pad.Horizontal;
                            // The height is that of the taller column, image or text.
                            result.Height = Math.Max(result.Height, textSize.Height + pad.Vertical);
                        }
                    }

                    // In design mode the size is raised to at least 60x15. The width floor never
                    // exceeds nMaxWidth.
                    if (bDesignMode)
                    {
                        int nMinWidth = Math.Min(minimumSize.Width, nMaxWidth);
                        if (result.Width < nMinWidth)
                            result.Width = nMinWidth;
                        if (result.Height < minimumSize.Height)
                            result.Height = minimumSize.Height;
                    }
                }
                return result;
            }
            #endregion

            #region Internal
            /// <summary>
            /// Gets or sets item hiding. When set to true, this item is not drawn.
            /// </summary>
            [DefaultValue(false)]
            public bool Hidden
            {
                get { return m_bHidden; }
                set
                {
                    if (m_bHidden != value)
                    {
                        m_bHidden = value;
                        // Hiding has its own ItemHidden id, so a listener can tell it apart from a
                        // content change.
                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.ItemHidden);
                    }
                }
            }

            /// <summary>
            /// Gets or sets text.
            /// </summary>
            [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(null)]
            public string Text
            {
                get { return m_text; }
                set
                {
                    if (m_text != value)
                    {
                        m_text = value;
                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.ItemTextChanged);
                    }
                }
            }
            /// <summary>
            /// Gets or sets the text font.
            /// </summary>
            [AmbientValue(null)]
            public Font Font
            {
                // A null font falls back to Control.DefaultFont, and ShouldSerializeFont keeps
                // that fallback out of serialized output.
                get { return (m_font == null) ? Control.DefaultFont : m_font; }
                set
                {
                    if (m_font != value)
                    {
                        m_font = value;

                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.ItemFontChanged);
                    }
                }
            }
            /// <summary>
            /// Gets or sets the color of the text.
            /// </summary>
            [AmbientValue(null)]
            public Color ForeColor
            {
                // Falls back to the owner's resolved ForeColor, so the item follows the
                // tooltip-wide color until it is given its own.
                get { return (m_foreColor == Color.Empty) ? m_owner.ForeColor : m_foreColor; }
                set
                {
                    // Unlike most setters here, this one raises PropertyChanged even when the
                    // value is unchanged. TextAlign and ImageAlign behave the same way.
                    m_foreColor = value;
                    m_owner.OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
            /// <summary>
            /// Gets or sets text align.
            /// </summary>
            [DefaultValue(typeof(ContentAlignment), "TopLeft")]
            public ContentAlignment TextAlign
            {
                get { return m_textAlign; }
                set
                {
                    m_textAlign = value;
                    m_owner.OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
            /// <summary>
            /// Gets or sets text&image's relation position.
            /// </summary>
            [DefaultValue(typeof(SpToolTipTextImageRelation), "ImageBeforeText")]
            public SpToolTipTextImageRelation TextImageRelation
            {
                get { return m_textImageRelation; }
                set
                {
                    if (m_textImageRelation != value)
                    {
                        m_textImageRelation = value;
                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                    }
                }
            }
            /// <summary>
            /// Gets or sets the image associated with text.
            /// </summary>
            [DefaultValue(typeof(Image), "")]
            public Image Image
            {
                get { return m_image; }
                set
                {
                    if (m_image != value)
                    {
                        m_image = value;

                        // If a transparent color is already set, a newly assigned Bitmap is made
                        // transparent at once. MakeTransparent changes that bitmap object itself,
                        // and images that are not Bitmaps are stored as given.
                        if (m_imageTransparentColor != Color.Empty)
                        {
                            Bitmap bitmap = value as Bitmap;
                            if (bitmap != null)
                                bitmap.MakeTransparent(m_imageTransparentColor);
                        }

                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.ItemImageChanged);
                    }
                }
            }
            /// <summary>
            /// Gets or sets the align of the image.
            /// </summary>
            [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
            public ContentAlignment ImageAlign
            {
                get { return m_imageAlign; }
                set
                {
                    m_imageAlign = value;
                    m_owner.OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                }
            }
            /// <summary>
            /// Gets or sets the color that is treated as transparent.
            /// </summary>
            public Color ImageTransparentColor
            {
                get { return m_imageTransparentColor; }
                set
                {
                    if (m_imageTransparentColor != value)
                    {
                        m_imageTransparentColor = value;
                        // Only a non-empty color applied to a Bitmap image changes pixels and
                        // raises the event. Setting Color.Empty just stores it and raises nothing.
                        if (value != Color.Empty)
                        {
                            Bitmap bitmap = Image as Bitmap;
                            if (bitmap != null)
                            {
                                bitmap.MakeTransparent(value);
                                m_owner.OnPropertyChanged(this, SpToolTipPropertyID.Unspecified);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Gets or sets the scaling size for Image.
            /// </summary>
            public Size ImageScalingSize
            {
                get
                {
                    // With no scaling size set, this reports the image's own size, which is the
                    // same size GetImageSize uses for layout. ShouldSerializeImageScalingSize
                    // checks the field instead, so the fallback is never persisted.
                    return (m_imageScalingSize.IsEmpty && m_image != null) ? m_image.Size : m_imageScalingSize;
                }
                set
                {
                    if (m_imageScalingSize != value)
                    {
                        m_imageScalingSize = value;
                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.ItemImageScaleChanged);
                    }
                }
            }
            /// <summary>
            /// Gets or sets text's inner margin.
            /// </summary>
            public Padding TextMargin
            {
                get { return m_pTextMargin; }
                set
                {
                    if (m_pTextMargin != value)
                    {
                        m_pTextMargin = value;
                        m_owner.OnPropertyChanged(this, SpToolTipPropertyID.TextMarginsChanged);
                    }
                }
            }

            /// <summary>
            /// Setting Bounds raises no event, and every later ImageBounds or TextBounds read uses
            /// the new rectangle.
            /// </summary>
            internal Rectangle Bounds
            {
                get { return m_bounds; }
                set
                {
                    if (m_bounds != value)
                        m_bounds = value;
                }
            }
            /// <summary>
            /// Gets the image bounds.
            /// </summary>
            [Browsable(false)]
            internal Rectangle ImageBounds
            {
                get
                {
                    // Positions the image inside Bounds according to TextImageRelation, then
                    // shifts it vertically according to ImageAlign. The horizontal position does
                    // not depend on ImageAlign.
                    System.Drawing.Size size = GetImageSize();
                    Rectangle clipRect = Bounds;

                    Rectangle result = Rectangle.Empty;
                    // ImageBeforeText places the image at the left margin. TextBeforeImage places
                    // it at the right margin, but only if it fits. Any other relation leaves the
                    // result empty.
                    switch (m_textImageRelation)
                    {
                        case SpToolTipTextImageRelation.ImageBeforeText:
                            {
                                Point pos = new Point(clipRect.X + defaultMagrin.Left, clipRect.Y);
                                result = new Rectangle(pos, size);
                                break;
                            }
                        case SpToolTipTextImageRelation.TextBeforeImage:
                            {
                                Padding pad = defaultMagrin + TextMargin;
                                // With a 16-pixel image and a zero TextMargin, 16+4+4 = 24 must be
                                // less than Bounds.Width, or the image gets no rectangle.
                                if (size.Width + defaultMagrin.Horizontal + pad.Horizontal < Bounds.Width)
                                {
                                    // This X is measured from the right edge of the bounds, so the
                                    // image sits against the item's right margin.
                                    Point pos = new Point(clipRect.Right - (size.Width + defaultMagrin.Right), clipRect.Y);
                                    result = new Rectangle(pos, size);
                                }
                            }
                            break;

                    }

                    // Vertical alignment: for a clip height of 30 and an image height of 16, a top
                    // alignment adds 2, a bottom alignment adds 30-(16+2) = 12, and any middle
                    // alignment adds (30-16)/2 = 7.
                    if (!result.IsEmpty)
                    {
                        switch (ImageAlign)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                result.Y += defaultMagrin.Top;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                result.Y += clipRect.Height - (size.Height + defaultMagrin.Bottom);
                                break;
                            default:
                                result.Y += (clipRect.Height - size.Height) / 2;
                                break;
                        }
                    }
                    return result;
                }
            }
            /// <summary>
            /// Gets the text bounds.
            /// </summary>
            [Browsable(false)]
            internal Rectangle TextBounds
            {
                get
                {
                    // Starts from Bounds shrunk by the text padding, then removes the image's
                    // space on the side where it sits. For example, Bounds (0,0,124,20) with a
                    // 2-pixel pad becomes (2,2,120,16). A 16-pixel image placed before the text
                    // then moves it to X=22 with width 100.
                    Rectangle result = Bounds;
                    Padding pad = defaultMagrin + TextMargin;

                    result.X += pad.Left;
                    result.Width -= pad.Horizontal;
                    result.Y += pad.Top;
                    result.Height -= pad.Vertical;

                    switch (m_textImageRelation)
                    {
                        case SpToolTipTextImageRelation.ImageBeforeText:
                            System.Drawing.Size size = GetImageSize();
                            if (size.Width > 0)
                            {
                                int width = size.Width + defaultMagrin.Horizontal;
                                result.X += width;
                                result.Width -= width;
                            }
                            break;
                        case SpToolTipTextImageRelation.TextBeforeImage:
                            // Reads ImageBounds, so the text gives up width only when the image
                            // actually fit on the right.
                            Rectangle rect = ImageBounds;
                            if (!rect.IsEmpty)
                                result.Width -= rect.Width + defaultMagrin.Horizontal;
                            break;
                    }
                    return result;
                }
            }
            #endregion

            #region Private

            #region ShouldSerialize
            /// <summary>
            /// Each check reports true only for a value the user set explicitly, leaving the
            /// fallbacks in the getters out of serialization.
            /// </summary>
            private bool ShouldSerializeFont()
            {
                return m_font != null;
            }
            private bool ShouldSerializeForeColor()
            {
                return m_foreColor != Color.Empty;
            }
            private bool ShouldSerializeImageTransparentColor()
            {
                return m_imageTransparentColor != Color.Empty;
            }
            private bool ShouldSerializeImageScalingSize()
            {
                return !m_imageScalingSize.IsEmpty;
            }
            private bool ShouldSerializeTextMargin()
            {
                return m_pTextMargin != Padding.Empty;
            }
            #endregion

            /// <summary>
            /// A set scaling size replaces the image's own size everywhere in layout. Without an
            /// image the result is Size.Empty, which GetPreferredSize treats as having no image
            /// column.
            /// </summary>
            private System.Drawing.Size GetImageSize()
            {
                if (m_image != null)
                    return m_imageScalingSize.IsEmpty ? m_image.Size : m_imageScalingSize;
                return System.Drawing.Size.Empty;
            }
            /// <summary>
            /// Null text gives Size.Empty, which GetPreferredSize treats as having no text column.
            /// </summary>
            private System.Drawing.Size GetTextSize(int nMaxWidth)
            {
                System.Drawing.Size result = System.Drawing.Size.Empty;
                if (Text != null)
                {
                    // A proposed height of 0 leaves the height unbounded, so WordBreak wraps
                    // within nMaxWidth and the height grows with the number of lines. NoPadding
                    // drops the renderer's own side padding, because the margins are added by the
                    // callers.
                    result = TextRenderer.MeasureText(m_graphics, Text, Font, new System.Drawing.Size(nMaxWidth, 0), TextFormatFlags.ExpandTabs | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
                    // The measured width can still exceed the limit, so it is capped at nMaxWidth
                    // to keep the layout inside the width the caller passed.
                    if (result.Width > nMaxWidth)
                        result.Width = nMaxWidth;
                }
                return result;
            }
            #endregion
        }
        #endregion
    }
}

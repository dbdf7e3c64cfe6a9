/*
 * Holds the label's appearance and data properties that a property grid edits and that are saved
 * to XML. Most setters follow one pattern. If the value is unchanged they do nothing; otherwise
 * they call OnlavelPropertyChangeBefore, store the field, then call OnlavelPropertyChangeAfter,
 * and both calls are skipped while _initialing is set so loading raises no notifications. Color
 * and font properties are paired with string properties that the XML serializer reads and writes
 * instead, converting through ColorTranslator and FontXmlConverter. When DrawingSources is
 * Printer, thickness getters scale the stored values by Common.DPItoPrintingValue and leave the
 * stored field unchanged. CreateStringFormat builds a StringFormat from the clipping, wrap and
 * same-width flags.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Melralia.ReportDesigner.Components.Environment;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.ReportDesigner.Components.Bands;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.BravoVex.AppVirtualzation;
using System.Drawing.Text;
using Melralia.ReportDesigner.Components.Interface;
using System.ComponentModel.Design;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls {
    /// <summary>
    /// 라벨 클래스
    /// </summary>
    public partial class ControlLabel : ControlObject, IDataBind, IDataBindContainer {
		
		#region  Properity External Use

		/// <summary>
		/// 오른쪽 테두리 라인의 색상
		/// </summary>
		[XmlElement("RightBorderColor"), DefaultValue("Black"), Browsable(false)]
		public virtual string RightBorderColorHtml {
			get { return ColorTranslator.ToHtml(RightBorderColor); }
			set {
				// The check compares HTML strings, so a different spelling of the current color,
				// such as another letter case, still counts as a change and raises the
				// notification pair.
				if (RightBorderColorHtml.Equals(value) == false) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					// FromHtml accepts color names and #RRGGBB forms. A string it cannot parse
					// throws here, after OnlavelPropertyChangeBefore has already run, which leaves
					// the pair unbalanced.
					_rightBorderColor = ColorTranslator.FromHtml(value);
                    if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 하단 테두리 라인의 색상
		/// </summary> 
		[XmlIgnore, LocalizationCategory("CATEGORY_APPEARANCE"), LocalizationDisplayName("DISPLAYNAME_BOTTOMBORDERCOLOR")]
		public virtual System.Drawing.Color BottomBorderColor {
			get { return _bottomBorderColor; }
			set {
				// Color.Equals also compares how a color was made, not only its ARGB value. So
				// Color.Black and Color.FromArgb(255, 0, 0, 0) count as different and still raise
				// the notification pair.
				if (_bottomBorderColor.Equals(value) == false) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_bottomBorderColor = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 하단 테두리 라인의 색상 (직렬화용)
		/// </summary>
		[Browsable(false), DefaultValue("Black"), XmlElement("BottomBorderColor")]
		public virtual string BottomBorderColorHtml {
			get { return ColorTranslator.ToHtml(BottomBorderColor); }
			set {
				// Compared as strings like RightBorderColorHtml, and the field is written
				// directly, so BottomBorderColor's own setter does not run.
				if (BottomBorderColorHtml.Equals(value) == false) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_bottomBorderColor = ColorTranslator.FromHtml(value);
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// Transparent 속성
		/// </summary>
		[
		LocalizationDisplayName("DISPLAYNAME_TRANSPARENT"),
		Browsable(false),
		ReadOnly(true),
		System.ComponentModel.TypeConverter(typeof(YesNoConverter)),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		DefaultValue(false)
		]
		public virtual bool Transparent {
			get { return _transparent; }
			set {
				if (_transparent != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					// Turning the flag on also sends Color.Transparent through the BackGroundColor
					// property. Turning it off leaves the background color as it is, so the
					// earlier color is not restored.
					if (value == true) {
						_transparent = value;
						BackGroundColor = System.Drawing.Color.Transparent;
					} else {
						_transparent = value;
					}
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}


		/// <summary>
		/// 투명도 속성
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_TRANSPARENCY"),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		DefaultValue(0),
		Browsable(false),
		ReadOnly(true)
		]
		public virtual int Transparency {
			get { return _transparency; }
			set {
				// Any int is stored as given; this setter checks no range.
				if (_transparency != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_transparency = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

        /// <summary>
        /// 이미지 투명지정
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_IMAGETRANSPARENT"),
		LocalizationCategory("CATEGORY_APPEARANCE"),
        TypeConverter(typeof(ImageTransParentConverter))]
        public ImageTransParent ImageTransparent {
			get {
				return _imageTransParent; 
			}
			set {
				if (_imageTransParent != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_imageTransParent = value;
					// Unlike Transparent, this writes _backGroundColor directly instead of going
					// through BackGroundColor. Turning image transparency off afterwards does not
					// bring back the earlier background color.
					if (_imageTransParent.IsUseTransParent) {
						_backGroundColor = Color.Transparent;
					}
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

        /// <summary>
        /// 이미지 크기
        /// </summary>
        [DisplayName("이미지 크기"),       //LocalizedDisplayName 없음
		LocalizationCategory("CATEGORY_APPEARANCE"),
        DefaultValue(EImageSizeType.ImageScale)]
        public EImageSizeType ImageSizeType {
            get { 
                return _ImaegSizeType; 
            }
            set {
                if (_ImaegSizeType != value) {
                    if (_initialing == false)
                        OnlavelPropertyChangeBefore();
                    _ImaegSizeType = value;
                    if (_initialing == false)
                        OnlavelPropertyChangeAfter();
                }
            }
        }

		/// <summary>
		/// TextDrawFormat 생성
		/// </summary>
		/// <returns></returns>
		private StringFormat CreateStringFormat() {
			// Starts from NoWrap | NoClip with no trimming, then clears or adds flags below; the
			// caller owns the new disposable StringFormat. Example: clipping off, word wrap on and
			// same width off gives NoClip | FitBlackBox. Clipping off re-adds NoClip, wrap on
			// subtracts NoWrap and adds FitBlackBox, and MeasureTrailingSpaces stays clear.
			StringFormat sFormat = new StringFormat();
            sFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            sFormat.Trimming = StringTrimming.None;

			// Clipping 옵션
			if (_clipping == true) {
				// Subtraction clears NoClip correctly only because that flag was set when the
				// format was created. Subtracting a flag that is not set would change other bits
				// instead.
				sFormat.FormatFlags -= StringFormatFlags.NoClip;
				sFormat.Trimming = StringTrimming.None;
			} else {
				sFormat.FormatFlags |= StringFormatFlags.NoClip;
				sFormat.Trimming = StringTrimming.None; 
			}

			// Wrap 옵션
			if (_wordWrap == true) {
				// NoWrap is still set at this point because the clipping branch never touches it,
				// so the subtraction clears exactly that bit.
				sFormat.FormatFlags -= StringFormatFlags.NoWrap;
				sFormat.FormatFlags |= StringFormatFlags.FitBlackBox;
				sFormat.Trimming = StringTrimming.None;
			} else {
				// Both wrap branches add FitBlackBox; they differ only in whether NoWrap stays
				// set. Trimming is None on every path.
				sFormat.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.FitBlackBox;
				sFormat.Trimming = StringTrimming.None;
			}

			// MeasureTrailingSpaces makes text measurement count trailing spaces, and _isSameWidth
			// alone decides whether it is on.
			if (_isSameWidth) {
				sFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			} else {
				sFormat.FormatFlags &= ~StringFormatFlags.MeasureTrailingSpaces;
			}
			return sFormat;
		}

		/// <summary>
		/// 글자 잘림 처리: false(디자이너 실제 렌더링 간에 미세한 차이로 기본값으로는 false가 적용됨. 만약, true를 줄 경우 Viewer에서 보이지 않는 문제 발생)
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_CLIPPING"),
		Localization.LocalizationCategory("CATEGORY_APPEARANCE"),		
		System.ComponentModel.TypeConverter(typeof(YesNoConverter)),
		DefaultValue(false),
		Localization.LocalizationDescription("DESCRIPTION_CLIPPING")
		]
		public virtual bool Clipping {
			get { return _clipping; }
			set {
				// CreateStringFormat reads this flag. True removes NoClip, so text is cut off at
				// the layout rectangle; false keeps NoClip, so overhanging parts still draw.
				if (_clipping != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_clipping = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 테두리 두께
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_BORDERTHICKNESS"),		
		LocalizationCategory("CATEGORY_APPEARANCE"),
		Localization.LocalizationDescription("DESCRIPTION_BORDERTHICKNESS")
		]
		public virtual SBorderThickness BorderThickness {
			get { 
				// In printer mode each read returns a new scaled copy and the stored value stays
				// in screen units. Writing a value read in printer mode back into this property
				// stores the scaled numbers.
				if (DrawingSources == EDrawingSources.Printer)
					return new SBorderThickness { Left = _borderThickness.Left * Environment.Common.DPItoPrintingValue, Top = _borderThickness.Top * Environment.Common.DPItoPrintingValue, Right = _borderThickness.Right * Environment.Common.DPItoPrintingValue, Bottom = _borderThickness.Bottom * Environment.Common.DPItoPrintingValue };
				else
					return _borderThickness; 
			}

			set {
				if (_borderThickness != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_borderThickness = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 테두리 표시 여부		
		/// </summary>
		[LocalizationDescription("DESCRIPTION_NOBORDER"),
		DefaultValue(false),
		System.ComponentModel.TypeConverter(typeof(YesNoConverter)),
		Localization.LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_NOBORDER")
		]
		public virtual bool NoBorder {
			get { return _noBorder; }
			set {
				if (_noBorder != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_noBorder = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 테두리 표시 여부 (BandModifyDialog에서만 사용)
		/// </summary>
		[Browsable(false)]
		public bool[] EnableBorder {
			// Both accessors pass the caller's array reference straight through, with no change
			// check and no notifications, so later edits to its elements reach the label silently.
			get { return _enableBorder; }
			set { _enableBorder = value; }
		}

		/// <summary>
		/// 테두리 dot/실선 (bool Dash(LEFT, TOP, RIGHT, BOTTOM) Dot(LEFT, TOP, RIGHT, BOTTOM))
		/// </summary>
		[LocalizationDescription("DESCRIPTION_BORDERDOTTEDLINES"),
		LocalizationDisplayName("DISPLAYNAME_BORDERDOTTEDLINES"),
		LocalizationCategory("CATEGORY_APPEARANCE")
		]
		public virtual MydashStyle BorderDottedLines {
			get { return _borderDottedLines; }
			set {
				if (_borderDottedLines != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_borderDottedLines = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 테두리 대쉬/ 도트
		/// </summary>
		[Browsable(false), ReadOnly(true), LocalizationCategory("CATEGORY_APPEARANCE"), LocalizationDisplayName("DISPLAYNAME_BORDERDOTTEDLINEOFFSETS")]
		public virtual DzRectangle BorderDottedLineOffsets {
			get { return _borderDottedLineOffsets; }
			set {
				if (_borderDottedLineOffsets != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_borderDottedLineOffsets = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 테두리선 위치
		/// </summary>
        [LocalizationDescription("DESCRIPTION_BORDERLINELOCATION"),
        LocalizationDisplayName("DISPLAYNAME_BORDERLINELOCATION"),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		DefaultValue(MyPenAlignment.Middle)]
		public virtual MyPenAlignment BorderLineLocation {
			get { return _borderLineLocation; }
			set {
				if (_borderLineLocation != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_borderLineLocation = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 텍스트의 색상
		/// </summary>
		[XmlIgnore,
		LocalizationDescription("DESCRIPTION_TEXTCOLOR"),
		LocalizationDisplayName("DISPLAYNAME_TEXTCOLOR"),
		LocalizationCategory("CATEGORY_APPEARANCE")]
		public virtual System.Drawing.Color TextColor {
			get { return _textColor; }
			set {
				// Compares by Color equality, so the same ARGB value created another way still
				// counts as a change.
				if (_textColor != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_textColor = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 텍스트의 색상 (직렬화용)
		/// </summary>
		[XmlElement("TextColor"), Browsable(false), DefaultValue("Black")]
		public virtual string TextColorHtml {
			get { return ColorTranslator.ToHtml(TextColor); }
			set {
				// Assigning through TextColor instead of the field runs TextColor's own check and
				// notification pair inside this one. Outside initialization, one change therefore
				// fires the before and after hooks twice.
				if (TextColor.Equals(value) == false) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					TextColor = ColorTranslator.FromHtml(value);
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}


		/// <summary>
		/// 폰트 정보
		/// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE"),
        LocalizationDisplayName("DISPLAYNAME_FONT"),
        XmlIgnore,
        Editor(typeof(LabelFontEditor), typeof(System.Drawing.Design.UITypeEditor)),
        LocalizationDescription("DESCRIPTION_FONT")]
        public virtual Font Font {
			get {
                // A null field falls back to Environment.Common.Font. A label with no font of its
                // own therefore reads as that default, and SerializeFontAttribute writes the
                // default's string.
                if(_font == null) {
                    return Environment.Common.Font;
                }else
				    return _font;
			}
			set {
                // Compared by reference, so a different Font object with the same family, size and
                // style still counts as a change. Assigning null makes the getter fall back to the
                // default font again.
                if (!ReferenceEquals(_font, value)) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
                    // Sets the same _isNeedCalculate flag that Text, initString and
                    // CharacterSpacing set when they change.
                    _isNeedCalculate = true;
                    _font = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 폰트 정보 직렬화용
		/// </summary>
		[XmlElement("Font"), Browsable(false)]
		public virtual String SerializeFontAttribute {
			get {
				// Serializes whatever Font returns, including the fallback default when no font
				// was assigned.
				return FontXmlConverter.ConvertToString(Font);
			}
			set {
                // The check compares against the shared default font string, not this label's
                // current font. A value equal to Common.FontString is skipped entirely, and the
                // label keeps whatever _font it already has.
                if (Environment.Common.FontString.Equals(value) == false) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_serializeFontAttribute = value;
                    // Fonts are pooled by their serialized string. ConvertToFont runs only the
                    // first time a string is seen, and every later label loading the same string
                    // gets the same Font instance from FontPool.
                    if(Environment.Common.FontPool.ContainsKey(_serializeFontAttribute) == false)
                        Environment.Common.FontPool.Add(_serializeFontAttribute, FontXmlConverter.ConvertToFont(value));
                    // Goes through the Font setter, which runs its own reference check,
                    // notification pair and _isNeedCalculate update inside this pair. If the
                    // pooled instance is already this label's font, the inner pair does not fire.
                    Font = Environment.Common.FontPool[_serializeFontAttribute];
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 텍스트의 방향 속성 (가로, 세로)
		/// </summary>
        [DefaultValue(TextDirections.Horizontal),
        LocalizationDescription("DESCRIPTION_TEXTDIRECTION"),
		LocalizationCategory("CATEGORY_APPEARANCE"),
        LocalizationDisplayName("DISPLAYNAME_TEXTDIRECTION")
		]
		public virtual TextDirections TextDirection {
			get { return _textDirection; }
			set {
				if (_textDirection != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_textDirection = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}


		/// <summary>
		/// 텍스트의 정렬위치 (가로)
		/// </summary>
		[DefaultValue(HorizontalAlign.Center),
		LocalizationCategory("CATEGORY_APPEARANCE"),
        LocalizationDescription("DESCRIPTION_HORIZONTALTEXTALIGNMENT"),
        LocalizationDisplayName("DISPLAYNAME_HORIZONTALTEXTALIGNMENT")
		]
		public virtual HorizontalAlign HorizontalTextAlignment {
			// The getter returns GetHorAlignment() instead of the field, while the setter's change
			// check and storage both use _horizontalTextAlignment.
			get { return GetHorAlignment(); }
			set {
				if (_horizontalTextAlignment != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_horizontalTextAlignment = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}


		/// <summary>
		/// 텍스트의 정렬위치 (세로)
		/// </summary>
		[LocalizationCategory("CATEGORY_APPEARANCE"),
        LocalizationDisplayName("DISPLAYNAME_VERTICALTEXTALIGNMENT"),
        LocalizationDescription("DESCRIPTION_VERTICALTEXTALIGNMENT"),
        DefaultValue(VerticalAlign.Middle)]
		public virtual VerticalAlign VerticalTextAlignment {
			// As with the horizontal alignment, the getter goes through GetVerAlignment() and the
			// setter works on the raw field.
			get { return GetVerAlignment(); }
			set {
				if (_verticalTextAlignment != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_verticalTextAlignment = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 텍스트 방향 (ㄱㄴ, ㄴㄱ, 위에서 아래, 아래에서 위)
		/// </summary>
		[LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_WRITEDIRECTION"),
		ReadOnly(true), Browsable(false)]
		public virtual String WriteDirection {
			get { return _writeDirection; }
			set {
				// String != compares contents, so assigning an equal string built elsewhere raises
				// no notification.
				if (_writeDirection != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_writeDirection = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 효과
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_EFFECT"),
		ReadOnly(true), Browsable(false),
		LocalizationCategory("CATEGORY_APPEARANCE")]
		public virtual String Effect {
			get { return _effect; }
			set {
				if (_effect != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_effect = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 문자 간격
		/// </summary>
		[DefaultValue(0),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_CHARACTERSPACING"),
		LocalizationDescription("DESCRIPTION_CHARACTERSPACING")
		]
		public virtual float CharacterSpacing {
			get { return _characterSpacing; }
			set {
				// Floats are compared exactly, so any difference, however small, counts as a
				// change and sets _isNeedCalculate.
				if (_characterSpacing != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_characterSpacing = value;
                    _isNeedCalculate = true;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 줄 간격
		/// 라벨 라인의 문자 간격
		/// </summary>
		[DefaultValue(0),
		LocalizationDescription("DESCRIPTION_LINESPACING"),
		Localization.LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_LINESPACING")
		]
		public virtual float LineSpacing {
			get { return _lineSpacing; }
			set {
				if (_lineSpacing != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_lineSpacing = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 들여쓰기 (Left:Right:Top:Bottom)
		/// 직렬화용
		/// </summary>
		[Browsable(false),
		ReadOnly(true),
		LocalizationDisplayName("DISPLAYNAME_INDENT"),
		LocalizationCategory("CATEGORY_APPEARANCE")]
		public virtual String Indent {
			// Kept in its own field, separate from IndentLB; neither setter updates the other's
			// field.
			get { return _indent; }
			set {
				if (_indent != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_indent = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 들여쓰기 (Left:Right:Top:Bottom)
		/// </summary>
		[TypeConverter(typeof(IndentConverter)),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_INDENT")]
		public LBIndent IndentLB {
			get { return _indentLB; }
			set {
				if (value != _indentLB) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_indentLB = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

        /// <summary>
        /// 내부여백값 사용 여부
        /// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE"),
        DefaultValue(true),
        LocalizationDisplayName("DISPLAYNAME_ISUSEBASICINNERMARGIN"),
        System.ComponentModel.TypeConverter(typeof(YesNoConverter)),
        System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        public bool IsUseBasicInnerMargin {
            get {
                return _isUseBasicInnerMargin;
            }
            set {
                if (_isUseBasicInnerMargin != value) {
                    if (_initialing == false)
                        OnlavelPropertyChangeBefore();
                    _isUseBasicInnerMargin = value;
                    if (_initialing == false)
                        OnlavelPropertyChangeAfter();
                }
                // Runs on every assignment outside initialization, even when the value did not
                // change. It locks or unlocks InterMargin in the property grid by setting the
                // private isReadOnly field of its ReadOnlyAttribute through reflection.
                if (_initialing == false) {
                    // The descriptor is looked up by type, not by instance, so the attribute being
                    // changed is shared by every label of this type that the grid shows.
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(GetType())["InterMargin"];
                    ReadOnlyAttribute attr = (ReadOnlyAttribute) descriptor.Attributes[typeof(ReadOnlyAttribute)];
                    FieldInfo fd = attr.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
                    // True makes InterMargin read-only while the basic margin is in use, and false
                    // lets it be edited. RefreshProperties.All on this property makes the grid
                    // re-read every property, so the new state appears at once.
                    if(_isUseBasicInnerMargin) {
                        fd.SetValue(attr, true);
                    }else {
                        fd.SetValue(attr, false);
                    }
                }
            }
        }
	
		/// <summary>
		/// 내부여백
		///		Bottom:Left:Right:Top
		/// </summary>
		[ReadOnly(true),
		LocalizationDisplayName("DISPLAYNAME_INTERMARGIN"),
		Localization.LocalizationCategory("CATEGORY_APPEARANCE")]
		public virtual SInternelMargin InterMargin {
			// Declared ReadOnly(true); IsUseBasicInnerMargin switches that attribute at run time.
			get { return _interMargin; }
			set {
				if (_interMargin != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_interMargin = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}


		/// <summary>
		/// 컨트롤 Shape 설정
		/// </summary>
		[DefaultValue(ELabelShape.Rectangle),
		LocalizationDisplayName("DISPLAYNAME_LABELSHAPE"),
		LocalizationCategory("CATEGORY_APPEARANCE")]
		public virtual ELabelShape LabelShape {
			get { return _labelShape; }
			set {
				if (_labelShape != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_labelShape = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 원선 색상
		/// </summary>
		[LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_CIRCLELINECOLOR"),
		XmlIgnore]
		public virtual System.Drawing.Color CircleLineColor {
			get { return _circleLineColor; }
			set {
				if (_circleLineColor != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_circleLineColor = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 원선 색상
		/// </summary>
		[XmlElement("CircleLineColor"),
		DefaultValue("Black"),
		Browsable(false)]
		public virtual string CircleLineColorHtml {
			get { return ColorTranslator.ToHtml(CircleLineColor); }
			set {
				if (BackGroundColor.Equals(value) == false) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					// Writes the field directly, so CircleLineColor's own setter does not run.
					_circleLineColor = ColorTranslator.FromHtml(value);
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 원선굵기
		/// </summary>
		[DefaultValue(1),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_CIRCLELINETHICKNESS")]
		public virtual float CirCleLineThickness {
			get { 
				// Uses the same printer scaling as BorderThickness; the stored value stays
				// unscaled.
				if (DrawingSources == EDrawingSources.Printer)
					return _circleLineThickness * Environment.Common.DPItoPrintingValue;
				else
					return _circleLineThickness; 
			}
			set {
				if (_circleLineThickness != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_circleLineThickness = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}


		/// <summary>
		/// 그라디언트 타입
		///		None,Up,Down,Left,Right,Auto
		/// </summary>
		[Browsable(false),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_GRADIENT"),
		ReadOnly(true)]
		public virtual string Gradient {
			// Stored separately from GradientLB, just as Indent is kept apart from IndentLB.
			get { return _gradient; }
			set {
				if (_gradient != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_gradient = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 그라디언트 타입
		/// </summary>
		[TypeConverter(typeof(GradientConverter)),
		LocalizationCategory("CATEGORY_APPEARANCE"),
		LocalizationDisplayName("DISPLAYNAME_GRADIENT")]
		public LBGradient GradientLB {
			get { return _gradientLb; }
			set {
				if (value != _gradientLb) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_gradientLb = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// 밑줄
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_INDEXUNDERLINE"),
		TypeConverter(typeof(IndexLineConverter)),
		LocalizationCategory("CATEGORY_APPEARANCE")]
		public LBIndexUnderLine IndexUnderLine {
			get {
				// In printer mode a clone is returned with both line thicknesses scaled, so the
				// stored object keeps its screen-unit values.
				if (DrawingSources == EDrawingSources.Printer) {
					LBIndexUnderLine tmp = (LBIndexUnderLine)_IndexUnderLine.Clone();
					tmp.FirstLineThickness = _IndexUnderLine.FirstLineThickness * Environment.Common.DPItoPrintingValue;
					tmp.SecondLineThickness = _IndexUnderLine.SecondLineThickness * Environment.Common.DPItoPrintingValue;
					return tmp;
				}
				return _IndexUnderLine;
			}
			set {
				if (value != _IndexUnderLine) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					_IndexUnderLine = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		/// <summary>
		/// Binding Hide 속성
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual string[] hideProperties {
			// Plain pass-through of the array reference, with no change check and no
			// notifications.
			get { return _hideProperties; }
			set { _hideProperties = value; }
		}

		/// <summary>
		/// 텍스트 속성
		/// </summary>
		[
		LocalizationDisplayName("DISPLAYNAME_TEXT"),
		Editor(typeof(OpenFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		LocalizationDescription("DESCRIPTION_TEXT"),
		LocalizationCategory("CATEGORY_DATA")
		]
		public virtual string Text {
			get { return _text; }
			set {
				if (_text != value) {
					// Both the notification pair and the image conversion are skipped while
					// initializing and while the viewer draws.
					if (_initialing == false && _isViewerDraw == false) {
						OnlavelPropertyChangeBefore();
						// ImageToBase64 receives the new value before _text is assigned, so during
						// that call _text still holds the previous text.
						if (_isSaveImage == true) {
							ImageToBase64(value);
						}
					}
					_text = value;
                    _isNeedCalculate = true;					
					if (_initialing == false && _isViewerDraw == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

        /// <summary>
        /// 이미지처럼 빌드 시에만 사용하는 임시 값
        /// </summary>
        [Browsable(false), XmlIgnore]
        public virtual string initString {
            get { return _initString; }
            set {
                // Follows the same suppression rule as Text but never converts an image.
                if (_initString != value) {
                    if (_initialing == false && _isViewerDraw == false)
                        OnlavelPropertyChangeBefore();
                    _initString = value;
                    _isNeedCalculate = true;
                    if (_initialing == false && _isViewerDraw == false)
                        OnlavelPropertyChangeAfter();
                }
            }
        }
		
		/// <summary>
		/// 테이블에서만 사용(중복콘트롤 이미지출력전)
		/// </summary>
		[
		LocalizationCategory("CATEGORY_DATA"),
		ReadOnly(true),
		TypeConverter(typeof(FieldNameConverter)),
		Localization.LocalizationDisplayName("DISPLAYNAME_DISTINCTFIELDNAME")
		]
		public virtual String DistinctFieldName {
			get {
				return _distinctFieldName;
			}
			set {
				// Unlike most properties here, assignment skips both the change check and the
				// notification pair.
				_distinctFieldName = value;
			}
		}

		/// <summary>
		/// 테이블, 라벨에서 값이 있으면 출력 없으면 안함
		/// </summary>
		[
		LocalizationDisplayName("DISPLAYNAME_CONDITIONFIELDNAME"),
		Localization.LocalizationCategory("CATEGORY_DATA"),
		ReadOnly(true),
		TypeConverter(typeof(FieldNameConverter)),
		]
		public virtual String ConditionFieldName {
			get {
				return _conditionFieldName;
			}
			set {
				// Stored the same way as DistinctFieldName, with no change check or notifications.
				_conditionFieldName = value;
			}
		}

		/// <summary>
		/// 라벨에서 집계함수 바인딩 시 참조할 DSI 명
		/// </summary>
		[TypeConverter(typeof(DziNameConverter)),
		LocalizationDisplayName("DISPLAYNAME_DZINAME"),
		LocalizationDescription("DESCRIPTION_DZINAME"),
		LocalizationCategory("CATEGORY_DATA")]
		public virtual string DziName {
			// A summary label reports its own stored name. Any other label walks up Parent until
			// it reaches a BandData and reports that container's DziName. Example: a label nested
			// two levels below a BandData returns the band's name; with no BandData ancestor the
			// loop stops at null and the result is String.Empty.
			get { 
				// 합계 라벨은 _dziName 중요
				if(DataType == DataTypes.SummaryLabel)
					return _dziName; 
				
				// 기타 라벨들은 각 위치한 컨테이너의 DziName을 IDataBindContainer.DziName으로 찾아서 Return
				ComponentsObject co = Parent; 
				
				while((co is BandData) == false && co != null)
					co = co.Parent;
				// If co is null or is not an IDataBindContainer, the cast yields null and the
				// empty string is returned.
				IDataBindContainer bindContainer = co as IDataBindContainer; 
				if(bindContainer != null)
					return bindContainer.DziName;
				else
					return String.Empty;
			}
			set { 
				// The change check uses the stored field, not the getter's result, and only a
				// summary label keeps the new value. For other labels the before/after pair still
				// runs but nothing is stored.
				if (_dziName != value) {
					if (_initialing == false)
						OnlavelPropertyChangeBefore();
					if(DataType == DataTypes.SummaryLabel)
						_dziName = value;
					if (_initialing == false)
						OnlavelPropertyChangeAfter();
				}
			}
		}

		#endregion
	}
}

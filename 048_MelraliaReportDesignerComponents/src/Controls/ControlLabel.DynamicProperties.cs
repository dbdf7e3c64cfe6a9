/*
 * Holds the designer-visible properties of a report label and the helpers that render and format
 * its text. Almost every setter follows one pattern: it does nothing if the value is unchanged,
 * otherwise it wraps the assignment in OnlavelPropertyChangeBefore and OnlavelPropertyChangeAfter,
 * and it skips both calls while _initialing is set. The Font* write-only setters raise _initialing
 * around their Font assignment. The drawing helpers draw plain, double index and strike-out lines
 * either on the given Graphics or, when _isPdfPrint is set, on _pdfGraphics through the current
 * transform. GetTextApplyTextType sends string data to number, date or text conversion according
 * to LabelTextType, Format and ShowZeroState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Localization;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;

namespace Melralia.ReportDesigner.Components.Controls
{
	/// <summary>
	/// Label
	/// </summary>
	public partial class ControlLabel : ControlObject, IDataBind, IDataBindContainer
	{
		#region DataBind

		/// <summary>
		/// 데이터 테이블 이름
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_DATATABLENAME"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.DataSetConverter)),
		Localization.LocalizationCategory("CATEGORY_DATA")]
		public virtual string DataTableName
		{
			// A summary label returns its own stored table name; any other label takes the name
			// from the nearest BandData ancestor in the Parent chain.
			get
			{
				// 데이타 타입이 summary 일 경우에는 Defalut값을 그대로 사용한다
				if( this.DataType == DataTypes.SummaryLabel )
				{
					// Only summary labels ever store a value here, because the setter writes the
					// field for that data type alone.
					return this._dataTableName;
				}

				// 테이블 이 Label 에 BandData가 있으면 테이블을 가져와서 세팅한다.
				ComponentsObject parent = this.Parent;

				// Climbs one Parent at a time and stops at the first BandData or at the top of the
				// chain. For example, label → group → BandData stops after two steps.
				while(!(parent is BandData) && parent != null)
				{
					parent = parent.Parent;
				}

				// If no BandData was found, parent is null here, the test fails, and the getter
				// falls through to the empty result.
				if( parent is IDataBindContainer )
				{
					IDataBindContainer dbc = parent as IDataBindContainer;
					return dbc.DataTableName;
				}

				// Also reached when the nearest BandData does not implement IDataBindContainer.
				return string.Empty;
			}

			set
			{
				// The comparison is against the stored field, not against the getter's result. For
				// a non-summary label the notifications below still run, but the field keeps its
				// old value.
				if ( this._dataTableName != value )
				{
					// _initialing marks bulk loading or internal updates; while it is true, the
					// before and after change hooks are skipped.
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					// 데이타 타입이 Summary 일 경우에만 _dataTableName을 수정한다.
					if( this.DataType == DataTypes.SummaryLabel )
					{
						// Non-summary labels get their table from the band, so a value assigned to
						// them is never kept.
						this._dataTableName = value;
					}
					
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 필드 이름
		/// </summary>
		[Localization.LocalizationCategory("CATEGORY_DATA"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.FieldNameConverter)),
		Localization.LocalizationDisplayName("DISPLAYNAME_FIELDNAME")]
		public virtual string FieldName
		{
			// Plain storage with no change check and no before or after notification, unlike most
			// properties in this file.
			get
			{
				return this._fieldName;
			}
			set
			{
				this._fieldName = value;
			}
		}
		#endregion

		#region 라벨 속성
		/// <summary>
		/// LabelTypeForSetFont
		/// </summary>
		[Localization.LocalizationDescription("DESCRIPTION_LABELTYPEFORSETFONT"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_LABELTYPEFORSETFONT"),
		DefaultValue(ElabelTypeForSetFont.Auto)]
		public virtual ElabelTypeForSetFont LabelTypeForSetFont
		{
			get
			{
				return this._labelTypeForSetFont;
			}
			set
			{
				// Same guarded pattern as the other grid properties: an equal value is ignored, so
				// repeated assignments raise no notifications.
				if( this._labelTypeForSetFont != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._labelTypeForSetFont = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}


		/// <summary>
		/// LabelTextType
		/// </summary>
		[Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(ElabelTextType.Text),
		Localization.LocalizationDescription("DESCRIPTION_LABELTEXTTYPE"),
		Localization.LocalizationDisplayName("DISPLAYNAME_LABELTEXTTYPE")]
		public virtual ElabelTextType LabelTextType
		{
			get
			{
				return this._labelTextType;
			}
			set
			{
				// The value chosen here picks the conversion branch in GetTextApplyTextType:
				// Number, Datetime, Text or the error message.
				if( this._labelTextType != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._labelTextType = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 자동 크기 조정
		/// </summary>
		[Localization.LocalizationDescription("DESCRIPTION_AUTOSIZE"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_AUTOSIZE"),
		DefaultValue(false),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
		public virtual bool AutoSize
		{
			get
			{
				return this._autoSize;
			}
			set
			{
				// Changing AutoSize only stores the flag and notifies; no size is recomputed in
				// this setter.
				if( this._autoSize != value )
				{

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._autoSize = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}
				
		/// <summary>
		/// 벡터문자 사용 여부
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_ISVECTORCHARACTER"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDescription("DESCRIPTION_ISVECTORCHARACTER"),		
		DefaultValue(EVectorCharacter.None)]		
		public virtual Melralia.ReportDesigner.Components.Environment.EVectorCharacter IsVectorCharacter
		{
			get
			{
				return this._isVectorCharacter;
			}
			set
			{				
				// Stored as an enum rather than a bool; None is the default shown in the property
				// grid.
				if( this._isVectorCharacter != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._isVectorCharacter = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 벡터 값
		/// </summary>
		[Localization.LocalizationDescription("DESCRIPTION_VECTORVALUE "),
		Localization.LocalizationDisplayName("DISPLAYNAME_VECTORVALUE"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(100f)]		
		public virtual float VectorValue
		{
			get
			{
				return this._vectorValue;
			}
			set
			{				
				// Accepts only 1 to 600 inclusive. For example, 600 is stored, while 0.5 or 601 is
				// rejected.
				if( value >= 1 && value <= 600 )
				{
					if( this._vectorValue != value )
					{
						if( !this._initialing )
						{
							this.OnlavelPropertyChangeBefore();
						}

						this._vectorValue = value;

						if( !this._initialing )
						{
							this.OnlavelPropertyChangeAfter();
						}
					}
				}
				else 
				{
					// A rejected value shows a warning box and leaves _vectorValue unchanged, with
					// no change notification.
					MessageBox.Show( Localization.LocalizationResource.WARNINGMSG_VECTORVALUE, Localization.LocalizationResource.WARNINGMSG_WARNING, 
						MessageBoxButtons.OK, MessageBoxIcon.Warning );							
				}
			}
		}

		/// <summary>
		/// 인쇄시 문자열 길이에 맞춰서 Label의 크기를 조절할지 여부
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_ENABLETOSHRINK"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		DefaultValue(false),Browsable(false)]
		public virtual bool EnableToShrink
		{
			get
			{
				return this._enableToShrink;
			}
			set
			{
				// Hidden from the property grid by Browsable(false), but code assignments still go
				// through the notification pattern.
				if( this._enableToShrink != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._enableToShrink = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 인쇄시 자동 폰트 크기를 조절할지 여부
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_AUTOFONTTYPE"),
		DefaultValue(false),Browsable(false),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
		public virtual bool AutoFontSize
		{
			get
			{
				return this._autoFontSize;
			}
			set
			{
				// Hidden from the grid like EnableToShrink. AutoFontType is the visible setting
				// for the same display name.
				if( this._autoFontSize != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._autoFontSize = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 자동 폰트를 어떤 방식으로 조절 할 것인지에 대한 속성
		/// </summary>
		[Localization.LocalizationDescription("DESCRIPTION_AUTOFONTTYP"),
		Localization.LocalizationDisplayName("DISPLAYNAME_AUTOFONTTYPE"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(EAutoFont.None)]		
		public virtual EAutoFont AutoFontType
		{
			get
			{
				return this._autoFontType;
			}
			set
			{
				if( this._autoFontType != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._autoFontType = value;
					// Raises _isNeedCalculate so that code reading this flag knows the
					// font-fitting mode changed. WordWrap is the other setter here that raises it.
					this._isNeedCalculate = true;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 문자 개체를 지정한 개체 경계 내에 맞추어 배치할지를 설정하는 속성
		/// </summary>
		[Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_WORDWRAP"),
		DefaultValue(false),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		Localization.LocalizationDescription("DESCRIPTION_WORDWRAP")]
		public virtual bool WordWrap
		{
			get
			{
				return this._wordWrap;
			}
			set
			{
				if( this._wordWrap != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._wordWrap = value;
					// Wrapping changes how text breaks into lines, so the same recalculation flag
					// is raised as for AutoFontType.
					this._isNeedCalculate = true;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 문자 개체에 문자열을 채우기 위한 라인에 문자가 어떻게 추가될 지에 대한 속성
		/// </summary>
		[Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(WordWropTypes.Basic),
		Browsable(false),
		Localization.LocalizationDisplayName("DISPLAYNAME_WORDWROPTYPE"),
		ReadOnly(true)]
		public virtual WordWropTypes WordWropType
		{
			get
			{
				return this._wordWropType;
			}
			set
			{
				// Read-only and hidden in the grid, so only code or deserialization changes it.
				if( this._wordWropType != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._wordWropType = value;
					
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 라벨 내에 Enter키를 LF로 변환할 것인지 여부
		/// </summary>
		[ReadOnly(true),
		DefaultValue(false),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		Browsable(false),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_CRLFTOLF")]
		public virtual bool CRLFToLF
		{
			get
			{
				return this._cRLFToLF;
			}
			set
			{
				// Like WordWropType, hidden and read-only in the grid; it only stores the flag.
				if( this._cRLFToLF != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._cRLFToLF = value;
					
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}


		/// <summary>
		/// FormatType
		/// </summary>
		[Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDescription("DESCRIPTION_FORMATTYPE"),
		Localization.LocalizationDisplayName("DISPLAYNAME_FORMATTYPE"),
		DefaultValue(EformatType.None)]
		public virtual EformatType FormatType
		{
			get
			{
				return this._formatType;
			}
			set
			{
				// Format reads and writes the format string filed under this type, so changing
				// FormatType changes what Format returns.
				if( this._formatType != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._formatType = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// Format - - 1) , 2) Font.Control properties
		/// </summary>
		[DefaultValue(""),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_FORMAT"),
		Localization.LocalizationDescription("DESCRIPTION_FORMAT")]
		public virtual string Format
		{
			get
			{
				// Returns the format stored for the current _formatType through GetNumberFormat,
				// not the _format field directly.
				return GetNumberFormat(_formatType);
			}
			set
			{
				// The change test uses _format, the last string set through this property, even
				// though the getter reads through GetNumberFormat.
				if( this._format != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._format = value;
					// The string is filed under the current _formatType, so set FormatType before
					// Format when loading both.
					SetNumberFormat(_formatType, value);
					
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 라벨 내의 바인딩 데이타 중에 0의 값을 표시할지 여부 결정하기 위한 속성
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_SHOWZEROSTATE"),
		DefaultValue(EshowZeroState.Auto),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC")]
		public virtual EshowZeroState ShowZeroState
		{
			get
			{
				return this._showZeroState;
			}
			set
			{
				// Read by ConvertDataToNumber to decide whether a zero value is shown with the
				// full format, hidden, or shown without the format's zero section.
				if( this._showZeroState != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._showZeroState = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		#endregion    

		#region 라벨 프로퍼티
		/// <summary>
		/// Movable - control behavior, determines eather the control moveble or not in design time
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_MOVABLE"),
		Browsable(false),
		Localization.LocalizationDescription("DESCRIPTION_MOVABLE"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(false),
		ReadOnly(true)]
		public virtual bool Movable
		{
			get
			{
				return this._movable;
			}
			set
			{
				// Hidden and read-only in the grid; the setter only stores the flag and notifies.
				if( this._movable != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
                    this._movable = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		
		/// <summary>
		/// Changeable - control behavior, determines eather the control changeable or not in design time
		/// </summary>
		[Browsable(false),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		Localization.LocalizationDisplayName("DISPLAYNAME_CHANGEABLE"),
		ReadOnly(true),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(false)]
		public virtual bool Changeable
		{
			get
			{
				return this._changeable;
			}
			set
			{
				if( this._changeable != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._changeable = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}					
		}

		/// <summary>
		/// Visible -  control behavior, determines eather the control visible or not
		/// </summary>
		[Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		DefaultValue(true),
		Localization.LocalizationDescription("DESCRIPTION_VISIBLE"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		Localization.LocalizationDisplayName("DISPLAYNAME_VISIBLE")]
		public virtual bool Visible
		{
			get
			{
				return this._visible;
			}
			set
			{
				// Default true, unlike most other flags here. This setter does not repaint or hide
				// anything itself.
				if( this._visible != value )
				{					
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._visible = value;
					
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

			
		/// <summary>
		/// Printable - control behavior, determines eather the control printable or not
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_PRINTABLE"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		ReadOnly(true),
		DefaultValue(false)]
		public virtual bool Printable
		{
			get
			{
				return this._printable;
			}
			set
			{
				// Visible in the grid but marked read-only, so users can see it but not edit it
				// there.
				if( this._printable != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._printable = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// Exportable - control behavior, determines eather the control exportable or not
		/// </summary>
		[ReadOnly(true),
		Browsable(false),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_EXPORTABLE")]
		public virtual string Exportable
		{
			get
			{
				return this._exportable;
			}
			set
			{
				// String inequality in C# compares by value, so assigning an equal but separate
				// string raises no notification.
				if( this._exportable != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._exportable = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// TooltipText - Binded string appears on the screen as tooltip in runtime 
		/// </summary>
		[Browsable(false),
		Localization.LocalizationDisplayName("DISPLAYNAME_TOOLTIPTEXT"),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		ReadOnly(true)]
		public virtual string TooltipText	
		{
			get
			{
				return this._tooltipText;
			}
			set
			{
				// Hidden and read-only like Exportable; the same value-based string comparison
				// applies.
				if( this._tooltipText != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._tooltipText = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// NumberToTextType
		/// </summary>
		[Localization.LocalizationDisplayName("DISPLAYNAME_NUMBERTOTEXTTYPE"),
		DefaultValue(Melralia.ReportDesigner.Components.Environment.EnumToTextType.NONE),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDescription("DESCRIPTION_NUMBERTOTEXTTYPE")]
		public virtual EnumToTextType NumberToTextType
		{
			get
			{
				return this._numberToTextType;
			}
			set
			{
				// Only stores the conversion mode; GetTextApplyTextType does not consult it.
				if( this._numberToTextType != value )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}

					this._numberToTextType = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		#endregion
        
		#region 추가 속성
		/// <summary>
		/// 라벨 길이를 한글 길이로 자동 수정
		/// </summary>
		[DefaultValue(false),
		Localization.LocalizationCategory("CATEGORY_DYNAMIC"),
		Localization.LocalizationDisplayName("DISPLAYNAME_ISSAMEWIDTH"),
		Localization.LocalizationDescription("DESCRIPTION_ISSAMEWIDTH"),
		TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
		public bool IsSameWidth
		{
			get
			{
				return this._isSameWidth;
			}
			set
			{
				// Same guarded pattern, with the comparison written as value first.
				if( value != this._isSameWidth )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._isSameWidth = value;

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		/// <summary>
		/// Font Name
		/// </summary>
		[Browsable(false)]
		public string FontName
		{
			set
			{
				// Raises _initialing around the Font assignment, then resets it to false rather
				// than to its earlier value. A call made during initialization therefore ends that
				// state.
				this._initialing = true;
				Font font = (Font)this.Font.Clone();
				// Keeps the current size and style and replaces only the family name.
				this.Font = new Font(value, font.Size, font.Style);
				this._initialing = false;

			}
		}

		/// <summary>
		/// Font 밑줄
		/// </summary>
		[Browsable(false)]
		public bool FontUnderLine
		{
			set
			{
				this._initialing = true;
				// The clone is not used. This setter only stores _isDrawUnderLine directly, which
				// bypasses the IsDrawUnderLine setter, so _font is not rebuilt and no
				// notifications fire.
				Font font = (Font)this.Font.Clone();
				this._isDrawUnderLine = value;
				this._initialing = false;

			}
		}

		/// <summary>
		/// Font 볼드
		/// </summary>
		[Browsable(false)]
		public bool FontBold
		{
			set
			{
				this._initialing = true;
				Font font = (Font)this.Font.Clone();
				// Turning bold on ORs the flag in. Turning it off only happens when the font is
				// currently bold, so the XOR below always clears the flag rather than setting it.
				if(value)
				{
					this.Font = new Font(font, font.Style | FontStyle.Bold);
				}
				else if(font.Bold)
				{
					// Example: Bold|Italic XOR Bold leaves Italic. The same steps with the Italic
					// and Strikeout flags are used by the next setters.
					this.Font = new Font(font, font.Style ^ FontStyle.Bold);
				}
				this._initialing = false;

			}
		}

		/// <summary>
		/// Font 이태릭
		/// </summary>
		[Browsable(false)]
		public bool FontItalic
		{
			set
			{
				this._initialing = true;
				Font font = (Font)this.Font.Clone();
				// Same add-or-clear logic as FontBold, applied to FontStyle.Italic.
				if(value)
				{
					this.Font = new Font(font, font.Style | FontStyle.Italic);
				}
				else if(font.Italic)
				{
					this.Font = new Font(font, font.Style ^ FontStyle.Italic);
				}
				this._initialing = false;

			}
		}

		/// <summary>
		/// Font 크기
		/// </summary>
		[Browsable(false)]
		public float FontSize
		{
			set
			{
				this._initialing = true;
				Font font = (Font)this.Font.Clone();
				// Keeps the family and style and replaces only the size, in the clone's unit.
				this.Font = new Font(font.FontFamily, value, font.Style);
				this._initialing = false;

			}
		}

		/// <summary>
		/// Font 취소선 처리
		/// </summary>
		[Browsable(false)]
		public bool FontStrikeout
		{
			set
			{
				this._initialing = true;
				Font font = (Font)this.Font.Clone();
				// Same add-or-clear logic as FontBold, applied to FontStyle.Strikeout.
				if(value)
				{
					this.Font = new Font(font, font.Style | FontStyle.Strikeout);
				}
				else if(font.Strikeout)
				{
					this.Font = new Font(font, font.Style ^ FontStyle.Strikeout);
				}
				this._initialing = false;

			}
		}

		/// <summary>
		/// Embed 된 이미지를 보여주기 위한 변수
		/// </summary>
		[Browsable(false),
		XmlIgnore]
		public Image InnerImage
		{
			get
			{
				return this._innerImage;
			}
			set
			{
				// The label owns the image it holds: the previous one is disposed before the new
				// reference is stored, so callers must not use the old image afterwards.
				if( this._innerImage != null )
				{
					this._innerImage.Dispose();
				}
				this._innerImage = value;
			}
		}
		#endregion	

        #region 밑줄 및 이미지 속성
		/// <summary>
		/// 밑줄 추가
		/// </summary>
		[DefaultValue(false),
		Browsable(false)]
		public bool IsDrawUnderLine
		{
			get
			{
				return this._isDrawUnderLine;
			}
			set
			{
				// Besides storing the flag, this setter rebuilds _font from the current Font, so
				// underline state is kept in both the flag and the font style.
				if( value != this._isDrawUnderLine )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._isDrawUnderLine = value;

					if(value)
					{
						this._font = new Font(this.Font, this.Font.Style | FontStyle.Underline);
					}
					else
					{
						// Masking with ~Underline clears only that bit. For example,
						// Bold|Underline becomes Bold, and a style without underline is left as it
						// is.
						this._font = new Font(this.Font, this.Font.Style & ~FontStyle.Underline);
					}

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 취소선 추가
		/// </summary>
		[DefaultValue(false),
		Browsable(false)]
		public bool IsDrawStrikeOutLine
		{
			get
			{
				return this._isDrawStrikeOutLine;
			}
			set
			{
				if( value != this._isDrawStrikeOutLine )
				{
					if( !this._initialing )
					{
						this.OnlavelPropertyChangeBefore();
					}
					this._isDrawStrikeOutLine = value;
					// Mirrors IsDrawUnderLine using the Strikeout bit, writing _font directly
					// rather than through the Font property.
					if(value)
					{
						this._font = new Font(this.Font, this.Font.Style | FontStyle.Strikeout);
					}
					else
					{
						this._font = new Font(this.Font, this.Font.Style & ~FontStyle.Strikeout);
					}

					if( !this._initialing )
					{
						this.OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		/// <summary>
		/// 이미지를 뷰 어 상에서 나타낼 것인지를 결정하는 속성
		/// </summary>
		[DefaultValue(false),
        Browsable(false)]
		public bool IsViewAddImage
		{
			get
			{
				return this._isViewAddImage;
			}
			set
			{
				// Plain storage with no change check or notification; the same holds for the
				// viewer, position and HWP fields below.
				this._isViewAddImage = value;
			}
		}

        /// <summary>
        /// 컨트롤 박스 시작 위치
        /// </summary>
        [XmlIgnore,
        Browsable(false)]
        public DzPoint DummyEditBoxLocation
        {
            get
            {
                return _dummyEditBoxLocation;
            }
            set
            {
                // XmlIgnore keeps this runtime position out of XML serialization, as with
                // InnerImage.
                _dummyEditBoxLocation = value;
            }
        }
		#endregion

		#region 2010-06-28 신규 Viewer 대응으로 추가
		/// <summary>
		/// Viewer에서 서버로 넘어왔을때 Base64로 변환된 이미지
		/// </summary>
		[Browsable(false)]
		public string Base64ImageFromViewer
		{
			get
			{
				return this._base64ImageFromViewer;
			}
			set
			{
				// Only holds the string; nothing here decodes it into an image.
				this._base64ImageFromViewer = value;
			}
		}
		#endregion
		
		#region HWP 변환
		/// <summary>
		/// HWP 변환시 처리를 위해 추가
		/// </summary>
		public string HWPText
		{
			get
			{
				string strText = string.Empty;
				// If arrayString has entries, they are joined with Environment.NewLine. For
				// example, ["A","B","C"] becomes A, newline, B, newline, C, with no trailing
				// newline.
				if(arrayString != null && arrayString.Length > 0)
				{
					for(int i = 0 ; i < arrayString.Length ; i++)
					{
						strText += arrayString[i];
						// The separator is skipped after the last element so the result does not
						// end with a line break.
						if(i != arrayString.Length-1)
						{
							strText += System.Environment.NewLine;
						}
					}
				}
				else
				{
					// A null or empty arrayString falls back to the label's Text.
					strText = Text;
				}
				return strText;
			}
		}		

		/// <summary>
		/// HWP 변환시 원문자 사용여부 처리를 위해 추가
		/// </summary>
		[DefaultValue(false)]
		public bool IsContainsCircleNum
		{
			get
			{
				return _isContainsCircleNum;
			}	
			set
			{
				// Plain flag with no notification; its default of false matches the DefaultValue
				// attribute.
				this._isContainsCircleNum = value;
			}
		}		

		/// <summary>
		/// HWP 변환시 폰트 보정값 처리를 위해 추가
		/// </summary>
		[DefaultValue(0)]
		public float AddFontSize
		{
			get
			{
				return _addFontSize;
			}
			set
			{
				// Plain value with no validation or notification; negative values are stored as
				// given.
				_addFontSize = value;
			}
		}
		#endregion	

        private void SetFormatFromType(EformatType formatType)
        {
            // Saves the caller's _initialing state so it can be restored exactly, unlike the Font*
            // setters, which force it back to false.
            bool init = _initialing;
            _initialing = true;
            
            // A null or empty Environment.Common._formatDic1 leaves every stored format untouched.
            if (Environment.Common._formatDic1 != null && Environment.Common._formatDic1.Count > 0)
            {
                foreach (KeyValuePair<EformatType, string> kvp in Environment.Common._formatDic1)
                {
                    // Entries with an empty string are skipped, so they never overwrite a format
                    // already stored for that type.
                    if (!kvp.Value.Equals(""))
                    {
                        SetNumberFormat(kvp.Key, kvp.Value);
                    }
                }
            }

            // Restoring the saved value keeps an outer initialization still in progress.
            _initialing = init;
        }

       
        #region Drawing Function

        /// <summary>
        /// 밑줄 추가 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="startP"></param>
        /// <param name="endP"></param>
        private void DrawUnderLine(Graphics g, PointF startP, PointF endP)
        {
            // A zero-length segment (start equal to end) draws nothing, neither the plain
            // underline nor the index underline.
            if (startP != endP)
            {
                if (_isDrawUnderLine)
                {
                    // The using block disposes the pen after drawing, on both the PDF and the
                    // screen branch.
                    using (Pen p = new Pen(TextColor))
                    {
                        if (_isPdfPrint)
                        {
                            using (Matrix matrix = g.Transform)
                            {
                                float penwidth = p.Width;
                                // In PDF output the pen width is scaled by 3 and then by the
                                // transform's x scale. For example, width 1 at scale 2 becomes 6.
                                p.Width *= 3;
                                p.Width *= matrix.Elements[0];
                                
                                // Each point is mapped by hand: offset Elements[4] or [5] plus the
                                // coordinate times Elements[0], then times 3. For example, offset
                                // 10, x 5 and scale 2 give (10+10)*3 = 60. Elements[0] is used for
                                // both x and y.
                                _pdfGraphics.DrawLine(p,
                                    (matrix.Elements[4] + startP.X * matrix.Elements[0]) * 3,
                                    (matrix.Elements[5] + startP.Y * matrix.Elements[0]) * 3,
                                    (matrix.Elements[4] + endP.X * matrix.Elements[0]) * 3,
                                    (matrix.Elements[5] + endP.Y * matrix.Elements[0]) * 3);
                            }
                        }
                        else
                        {
                            // On screen the line goes straight to g, so g's own transform applies.
                            g.DrawLine(p, startP, endP);
                        }
                    }
                }

                // The index underline is independent of _isDrawUnderLine, so a label can draw both
                // the plain line and this double line.
                if (this.IndexUnderLine.IsUse)
                {
                    #region Point 선언

                    // These pens are not in using blocks; they are disposed explicitly at the end
                    // of this branch.
                    Pen orgPen = new Pen(TextColor);
                    Pen addPen = new Pen(TextColor);
                    orgPen.Width = IndexUnderLine.FirstLineThickness;
                    addPen.Width = IndexUnderLine.SecondLineThickness;

                    #endregion
                    
                    if( _isPdfPrint )
                    {
                        // In PDF the widths are tripled but not multiplied by the transform scale,
                        // unlike the plain underline above.
                        orgPen.Width *= 3;
                        addPen.Width *= 3;
                        using (Matrix matrix = g.Transform)
                        {
                            // Same manual mapping as above, applied to the first line after moving
                            // it down by VerSpace and extending it by EdgeSpace at both ends.
                            _pdfGraphics.DrawLine(orgPen,
                                (matrix.Elements[4] + (startP.X - IndexUnderLine.EdgeSpace) * matrix.Elements[0]) * 3,
                                (matrix.Elements[5] + (startP.Y + IndexUnderLine.VerSpace) * matrix.Elements[0]) * 3,
                                (matrix.Elements[4] + (endP.X + IndexUnderLine.EdgeSpace) * matrix.Elements[0]) * 3,
                                (matrix.Elements[5] + (endP.Y + IndexUnderLine.VerSpace) * matrix.Elements[0]) * 3);
                            
                            // The second line sits a further BetweenLineSpace below the first.
                            _pdfGraphics.DrawLine(addPen,
                                (matrix.Elements[4] + (startP.X - IndexUnderLine.EdgeSpace) * matrix.Elements[0]) * 3,
                                (matrix.Elements[5] + (startP.Y + IndexUnderLine.VerSpace + IndexUnderLine.BetweenLineSpace) * matrix.Elements[0]) * 3,
                                (matrix.Elements[4] + (endP.X + IndexUnderLine.EdgeSpace) * matrix.Elements[0]) * 3,
                                (matrix.Elements[5] + (endP.Y + IndexUnderLine.VerSpace + IndexUnderLine.BetweenLineSpace) * matrix.Elements[0]) * 3);
                        }
                    }
                    else
                    {
                        // Example: start (10,20), end (50,20), EdgeSpace 2, VerSpace 1,
                        // BetweenLineSpace 3. The first line runs (8,21)-(52,21) and the second
                        // (8,24)-(52,24).
                        g.DrawLine(orgPen, startP.X - IndexUnderLine.EdgeSpace, startP.Y + IndexUnderLine.VerSpace,
                                           endP.X + IndexUnderLine.EdgeSpace, endP.Y + IndexUnderLine.VerSpace);

                        g.DrawLine(addPen, startP.X - IndexUnderLine.EdgeSpace, startP.Y + IndexUnderLine.VerSpace + IndexUnderLine.BetweenLineSpace,
                                           endP.X + IndexUnderLine.EdgeSpace, endP.Y + IndexUnderLine.VerSpace + IndexUnderLine.BetweenLineSpace);
                    }

                    orgPen.Dispose();
                    addPen.Dispose();
                }
            }

        }

        /// <summary>
        /// 취소선 추가 
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="middlePointY"></param>
        private void DrawStrikeOutLine(Graphics g, PointF startpoint, PointF endPoint, float middlePointY)
        {
            // As with underlines, a segment whose endpoints are equal is skipped.
            if (startpoint != endPoint)
            {
                if (_isDrawStrikeOutLine)
                {
                    using ( Pen p = new Pen(this.TextColor))
                    {
                        if (_isPdfPrint)
                        {
                            // Width is tripled here and then multiplied by the x scale below,
                            // matching the plain underline.
                            p.Width = p.Width * 3;
                            using (Matrix matrix = g.Transform)
                            {
                                p.Width = p.Width * matrix.Elements[0];
                                // The line is raised by middlePointY before mapping, then mapped
                                // as offset plus coordinate times Elements[0], times 3.
                                _pdfGraphics.DrawLine(p,
                                    (matrix.Elements[4] + startpoint.X * matrix.Elements[0]) * 3,
                                    (matrix.Elements[5] + (startpoint.Y - middlePointY) * matrix.Elements[0]) * 3,
                                    (matrix.Elements[4] + endPoint.X * matrix.Elements[0]) * 3,
                                    (matrix.Elements[5] + (endPoint.Y - middlePointY) * matrix.Elements[0]) * 3);
                            }
                        }
                        else
                        {
                            // Example: start (10,30), end (60,30), middlePointY 6 draws from
                            // (10,24) to (60,24).
                            g.DrawLine(p, new PointF(startpoint.X, startpoint.Y - middlePointY), new PointF(endPoint.X, endPoint.Y - middlePointY));
                        }
                        
                    }

                }
            }
        }

        #endregion

        #region private function
        /// <summary>
        /// Label TextType에 따라 문자열의 형태를 바꾸는 함수
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetTextApplyTextType(object data)
        {
            // Non-string data becomes null here, so numbers or dates passed as objects produce an
            // empty result.
            string stringData = data as string;
            string returnString = string.Empty;

            // Null or empty input skips the switch and returns string.Empty.
            if (stringData != null && stringData != "")
            {
                switch (LabelTextType)
                {
                    case ElabelTextType.Number:
                        {
                            returnString = ConvertDataToNumber(stringData);
                            break;
                        }
                    case ElabelTextType.Datetime:
                        {
                            returnString = ConvertDataToDateTime(stringData);
                            break;
                        }
                    case ElabelTextType.Text:
                        {
                            returnString = TextToString(stringData);
                            break;
                        }
                    default:
                        {
                            // Any LabelTextType value other than the three handled ones yields the
                            // localized conversion error text instead of the data.
                            returnString = LocalizationResource.ERRORMSG_STRINGCONVERT;
                            break;
                        }
                }
            }

            return returnString;
        }

        /// <summary>
        /// 데이타를 해당 포맷에 맞춰서 숫자형으로 보여줌
        /// 표현할수 있는 형식: 0 (숫자),     # (선택적, 0으로만 채워진겨우 보여지지 않음.)
        ///                     . (소숫점),   %    (퍼센트)
        ///                     , (자릿수 구분),   E/e (과학적 표기)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ConvertDataToNumber(string data)
        {
            decimal decData;

            
            // decimal.TryParse uses the current culture. Text that does not parse, such as "abc",
            // is returned unchanged.
            if (decimal.TryParse(data, out decData))
            {
                //! 값이 0일때 처리
                if (decData == 0)
                {
                    // Show applies the whole format to zero, so a three-section format such as
                    // "#,##0;(#,##0);-" prints its zero section, "-".
                    if (ShowZeroState == EshowZeroState.Show)
                    {
                        // With no format, the original text is returned, so "0.00" stays "0.00"
                        // rather than becoming "0".
                        if (string.IsNullOrEmpty(Format))
                            return data;
                        else
                            return decData.ToString(Format);
                    }
                    else if (ShowZeroState == EshowZeroState.NoShow)
                        return string.Empty;
                    else
                    {
                        // This branch handles every ShowZeroState other than Show and NoShow.
                        if (string.IsNullOrEmpty(Format))
                            return data;

                        string formatForZero = string.Empty;
                        // Sections of a .NET custom numeric format are separated by ';' in the
                        // order positive, negative, zero.
                        string[] arrFormat = Format.Split(';');

                        // Keeping only the first one or two sections drops the zero section. For
                        // example, "#,##0;(#,##0);-" becomes "#,##0;(#,##0)" and zero prints as
                        // "0".
                        if (arrFormat.Length == 1)
                            formatForZero = string.Format("{0}", arrFormat[0]);
                        else if (arrFormat.Length == 2 || arrFormat.Length == 3)
                            formatForZero = string.Format("{0};{1}", arrFormat[0], arrFormat[1]);

                        // With four or more sections, formatForZero stays empty, and an empty
                        // format string gives the general format, so zero prints as "0".
                        return decData.ToString(formatForZero);

                    }
                }

                // Non-zero values use the full format. For example, 1234.5 with "#,##0.00" gives
                // "1,234.50" under a culture using those separators.
                return decData.ToString(Format);
            }
            else
            {
                return data;
            }
        }

        /// <summary>
        /// 데이타를 해당 포맷에 맞춰서 날짜형태로 맞춰줌.
        /// 표현할수 있는 형식: 도우미 버튼 참고
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ConvertDataToDateTime(string data)
        {
            // The current culture is used only for the exact eight-digit parse below.
            CultureInfo culture = CultureInfo.CurrentCulture;

            // A new DateTimeFormatInfo is culture-invariant, so month and day names in the output
            // do not follow the current culture.
            DateTimeFormatInfo english = new DateTimeFormatInfo();
            
            DateTime dtValue;

            // Trailing spaces are removed first, so padded values still parse.
            data = data.TrimEnd();

            // The general parse uses the current culture. Both branches need a non-empty Format;
            // without one, the trimmed text is returned as it is.
            if (DateTime.TryParse(data, out dtValue) && !String.IsNullOrEmpty(Format))
            {
                return dtValue.ToString(Format, english);
            }
            //20071212 쳅입일로만 들어갈 경우 체크
            else if (DateTime.TryParseExact(data, "yyyyMMdd", culture, DateTimeStyles.None, out dtValue) && !String.IsNullOrEmpty(Format))
            {
                // Reached for compact year-month-day digits such as eight digits in yyyyMMdd
                // order, which the general parse does not accept.
                return dtValue.ToString(Format, english);
            }
            else
            {
                // Text that neither parse accepts is returned after trimming, not replaced with an
                // error message.
                return data;
            }
        }

        #endregion        
	}
}

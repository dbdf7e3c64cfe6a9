namespace Melralia.Framework.Windows.UI.Containers.FlexGrids {
	using System;
	using System.Windows.Forms;
	
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Globalization;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Reflection;
	using System.Resources;
 

			
	/// <summary>
	/// NumericEditor control to manage number input.
	/// </summary>
	[ToolboxItem(false)]
	public class SpNumericEditor : NumberTextBoxBase {
		// Note: Total Length including decimals and currency symbol
		// can't be more than MaxNumberLength
		private string[] currencyNegativePatterns = null;
		private decimal minValue = Decimal.MinValue;
		private decimal maxValue = Decimal.MaxValue;
		public static int MaxNumberLength = 27;					// Max Length of the Number (including Currency symbol)		
		
		// NumberLength: Should be the Max allowed length of the number 
		// including currency symbol and decimal symbols
		// (e.g. "$12346.22" has number length 9.)
		private int numberDigitsValue = SpNumericEditor.MaxNumberLength;	

		private int initCurrencyDecimalDigits = -1;
		private string initCurrencyDecimalSeparator = null;
		private string initCurrencyGroupSeparator = null;
		private int[] initCurrencyGroupSizes = null;
		private int initCurrencyNegativePattern = -1;
		private int initCurrencyPositivePattern = -1;
		private string initCurrencySymbol = null;
		private char c_cLeadingSymbol = '0';
		private bool m_bRemoveDecimalZeros = false;
		private bool m_bCorrectConcatModifiedText = false;
		private int m_iZerosNeedAddedCount = 0;
		
		/// <summary>
		/// Formats currencyText with nfi's "C" format and returns the parsed amount in dValue.
		/// Unparseable text is traced, not thrown, so it formats as zero currency and dValue is 0.
		/// </summary>
		public static string CurrencyFormattedText(NumberFormatInfo nfi, string currencyText, string nullString, out decimal dValue) {
			decimal value = 0;
			bool valueIsNull = false;
			
			if (currencyText!=null && currencyText!=String.Empty) {
				try {
					value = Decimal.Parse(currencyText, NumberStyles.Currency, nfi); 
				}
				catch(Exception ex) {
					TraceUtil.TraceExceptionCatched(ex);
				}
			}
			else {
				valueIsNull = true;
			}

			dValue = value;
			// Only null or empty input yields nullString. If nullString is itself null, empty
			// input still formats as zero, e.g. "$0.00" under a dollar culture.
			return ((!valueIsNull || nullString == null) ? string.Format(nfi, "{0:C}", value) : string.Format(nfi, "{0}", nullString));
		}
		
		// CREATE CONSTANT STRING ARRAYS
		// "^\\((<CurrencySymbol>){0,<CurrencySymbolLength>}(.*)\\)$" - ($100.00)	
		// "^-(<CurrencySymbol>){0,<CurrencySymbolLength>}(.*)" - -$100.00
		// "^(<CurrencySymbol>){0,<CurrencySymbolLength>}-(.*)" - $-100.00
		// "^(<CurrencySymbol>){0,<CurrencySymbolLength>}(.*)-$" - $100.00-
		// "^\\((.*)(<CurrencySymbol>){0,<CurrencySymbolLength>}\\)$" - (100.00$)			
		// "^-(.*)(<CurrencySymbol>){0,<CurrencySymbolLength>}$" - -100.00$
		// "(.*)-(<CurrencySymbol>){0,<CurrencySymbolLength>}$" - 100.00-$
		// "(.*)(<CurrencySymbol>){0,<CurrencySymbolLength>}-$" - 100.00$-
		// "^-(.*) (<CurrencySymbol>){0,<CurrencySymbolLength>}$" - -100.00 $
		// "^-(<CurrencySymbol>){0,<CurrencySymbolLength>} (.*)" - -$ 100.00
		// "(.*) (<CurrencySymbol>){0,<CurrencySymbolLength>}-$" - 100.00 $-
		// "^(<CurrencySymbol>){0,<CurrencySymbolLength>} (.*)-$" - $ 100.00-
		// "^(<CurrencySymbol>){0,<CurrencySymbolLength>} -(.*)" - $ -100.00
		// "(.*)- {0,<CurrencySymbolLength>}(<CurrencySymbol>)$" - 100.00- $
		// "^\\({0,<CurrencySymbolLength>}(<CurrencySymbol>) (.*)\\)$" - ($ 100.00)
		// "^\\((.*) {0,<CurrencySymbolLength>}(<CurrencySymbol>)\\)$" - (100.00 $)
		
		/// <summary>
		/// The NumericEditor Constructor.
		/// </summary>
		public SpNumericEditor() {

			// Pre-creating the RegEx pattern strings once per instance.
			currencyNegativePatterns = new string[] { "^\\((<CurrencySymbol>){0,<CurrencySymbolLength>}(.*)\\)$",			// ($100.00)	
														"^-(<CurrencySymbol>){0,<CurrencySymbolLength>}(.*)",			// -$100.00
														"^(<CurrencySymbol>){0,<CurrencySymbolLength>}-(.*)",			// $-100.00
														"^(<CurrencySymbol>){0,<CurrencySymbolLength>}(.*)-$",			// $100.00-
														"^\\((.*)(<CurrencySymbol>){0,<CurrencySymbolLength>}\\)$",	// (100.00$)			
														"^-(.*)(<CurrencySymbol>){0,<CurrencySymbolLength>}$",			// -100.00$
														"(.*)-(<CurrencySymbol>){0,<CurrencySymbolLength>}$",			// 100.00-$
														"(.*)(<CurrencySymbol>){0,<CurrencySymbolLength>}-$",			// 100.00$-
														"^-(.*) (<CurrencySymbol>){0,<CurrencySymbolLength>}$",		// -100.00 $
														"^-(<CurrencySymbol>){0,<CurrencySymbolLength>} (.*)",			// -$ 100.00
														"(.*) (<CurrencySymbol>){0,<CurrencySymbolLength>}-$",			// 100.00 $-
														"^(<CurrencySymbol>){0,<CurrencySymbolLength>} (.*)-$",		// $ 100.00-
														"^(<CurrencySymbol>){0,<CurrencySymbolLength>} -(.*)",			// $ -100.00
														"(.*)- {0,<CurrencySymbolLength>}(<CurrencySymbol>)$",			// 100.00- $
														"^\\({0,<CurrencySymbolLength>}(<CurrencySymbol>) (.*)\\)$",	// ($ 100.00)
														"^\\((.*) {0,<CurrencySymbolLength>}(<CurrencySymbol>)\\)$" };	// (100.00 $)
			
			InitializeComponent();
		}

		/// <summary>
		/// This Method is used to Initialize NumericEditor.
		/// </summary>
		private void InitializeComponent() 
		{
			Multiline = false;
		}

		/// <summary>
		/// InitializeNumberTextBox() - Initializes/Resets the NettControl with default values.
		/// </summary>
		protected override void InitializeNumberTextBox() {
			// Suppresses text-change handling while the base reset and the re-application of
			// design-time values rewrite the text.
			ignoreTextChange = true;
			
			base.InitializeNumberTextBox();

			// Must run after base.InitializeNumberTextBox so that values captured during
			// Initializing are applied on top of the reset format info.
			SetNumberFormatInfoInitValues();
					
			ignoreTextChange = false;
		}

		/// <summary>
		/// SetNumberFormatInfoInitValues() - When NumberEdit Control is initializing, 
		/// this method sets the appropriate number 
		/// format info values from the Init values stored by Code.
		/// </summary>
		private void SetNumberFormatInfoInitValues() 
		{
			// Copy NumberFormatInfo pre-values;
			NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
			// FormatChanged runs only when at least one captured value was applied, so a control
			// with no design-time overrides keeps its text untouched.
			bool bNumberFormatInfoHasChanged = false;
											
			// New Culture has been specified by User during Design
			if (initNumberFormatInfoObject != null) {
				// The designer-chosen culture is applied first, so the individual overrides below
				// are layered on top of it rather than replaced by it.
				NumberFormatInfoObject = initNumberFormatInfoObject;
			}

			// -1 marks "not set at design time". The same sentinel is used for both currency
			// patterns below.
			if (initCurrencyDecimalDigits != -1) {
				NumberFormatInfoObject.CurrencyDecimalDigits = initCurrencyDecimalDigits;
				bNumberFormatInfoHasChanged = true;
			}

			// When both separators were set, they are applied together, and only if they differ.
			// Equal separators are dropped entirely, leaving the current ones in place.
			if (initCurrencyDecimalSeparator != null && initCurrencyGroupSeparator != null) {
				// Must make sure to assign GroupSeparator first if they are different
				// This is important because they could ever be swapped I.E. 1,00.25 which then
				// evaluates out with a leading decimal as ,0.25.

				if (initCurrencyDecimalSeparator != initCurrencyGroupSeparator) {
					NumberFormatInfoObject.CurrencyDecimalSeparator = initCurrencyDecimalSeparator;
					NumberFormatInfoObject.NumberDecimalSeparator = initCurrencyDecimalSeparator;
					NumberFormatInfoObject.CurrencyGroupSeparator = initCurrencyGroupSeparator;
					NumberFormatInfoObject.NumberGroupSeparator = initCurrencyGroupSeparator;
					bNumberFormatInfoHasChanged = true;
				}
			}
			else {
				// With only one separator set, it is applied only when it differs from the other,
				// current separator, so decimal and group never end up equal.
				if (initCurrencyDecimalSeparator != null && 
					initCurrencyDecimalSeparator != NumberFormatInfoObject.CurrencyGroupSeparator) {
					NumberFormatInfoObject.CurrencyDecimalSeparator = initCurrencyDecimalSeparator;
					NumberFormatInfoObject.NumberDecimalSeparator = initCurrencyDecimalSeparator;
					bNumberFormatInfoHasChanged = true;
				}
				if (initCurrencyGroupSeparator != null && 
					initCurrencyGroupSeparator != NumberFormatInfoObject.CurrencyDecimalSeparator) {
					NumberFormatInfoObject.CurrencyGroupSeparator = initCurrencyGroupSeparator;
					NumberFormatInfoObject.NumberGroupSeparator = initCurrencyGroupSeparator;
					bNumberFormatInfoHasChanged = true;
				}
			}
			if (initCurrencyGroupSizes != null) {
				NumberFormatInfoObject.CurrencyGroupSizes = initCurrencyGroupSizes;
				bNumberFormatInfoHasChanged = true;
			}
			if (initCurrencyNegativePattern != -1) {
				NumberFormatInfoObject.CurrencyNegativePattern = initCurrencyNegativePattern;
				bNumberFormatInfoHasChanged = true;
			}
			if (initCurrencyPositivePattern != -1) {
				NumberFormatInfoObject.CurrencyPositivePattern = initCurrencyPositivePattern;
				bNumberFormatInfoHasChanged = true;
			}
			if (initCurrencySymbol != null) {
				NumberFormatInfoObject.CurrencySymbol = initCurrencySymbol;
				bNumberFormatInfoHasChanged = true;
			}
			// We've changed the NumberFormat values of the current culture;
			if (bNumberFormatInfoHasChanged == true) {
				// Reformats the old text using the format info captured before the overrides, so
				// the value survives the separator or symbol change.
				FormatChanged(GetTextBoxText(), nfiPreValues);
			}
		}
		

		/// <summary>
		/// Gets or sets the NumberDigits for the NumericEditor.
		/// </summary>
		public int NumberDigits
		{
			get
			{
				return numberDigitsValue;
			}
			set
			{
				// Values above MaxNumberLength are silently ignored, not clamped. Zero and
				// negative values are accepted as they are.
				if(value <= MaxNumberLength)
					numberDigitsValue = value;
			}
		}
		
		protected bool ShouldSerializeNumberDigits()
		{
			return (NumberDigits != MaxNumberLength);
		}
		protected void ResetNumberDigits()
		{
			this.NumberDigits = MaxNumberLength;
		}
		
		/// <summary>
		/// Number of Decimal Digits in the Currency Value. Same as NumberFormat.CurrencyDecimalDigits.
		/// Initial value = 2. This value is a property which can be integer.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		public int CurrencyDecimalDigits {
			get {
				return NumberFormatInfoObject.CurrencyDecimalDigits;
			}
			set {
				// At runtime the text is re-parsed with the old format and rewritten with the new
				// one. During Initializing the value is only stored, so
				// SetNumberFormatInfoInitValues can re-apply it after the base reset.
				if (!Initializing) {
					// Copy current Values before changing.

					string tempCurrentText = GetTextBoxText();
					
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencyDecimalDigits = value;
					FormatChanged(tempCurrentText, nfiPreValues);
				} 
				else {
					initCurrencyDecimalDigits = value;
					NumberFormatInfoObject.CurrencyDecimalDigits = value;
			 
				}
			}
		}

		/// <summary>
		/// Gets or sets the patterns used to detect a negative currency value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected string[] CurrencyNegativePatterns {
			get {
				return currencyNegativePatterns;
			}
			set {
				currencyNegativePatterns = value;
			}
		}

		protected bool ShouldSerializeCurrencyDecimalDigits() {
			if (Culture.NumberFormat.CurrencyDecimalDigits != CurrencyDecimalDigits)
				return true;
			return false;
		}
		protected void ResetCurrencyDecimalDigits() {
			CurrencyDecimalDigits = Culture.NumberFormat.CurrencyDecimalDigits;
		}


		/// <summary>
		/// Same as NumberFormat.CurrencyDecimalSeparator
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CurrencyDecimalSeparator {
			get {
				return NumberFormatInfoObject.CurrencyDecimalSeparator;
			}
			set {
				if (!Initializing) {
					string tempCurrentText = GetTextBoxText();
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencyDecimalSeparator = value;
					FormatChanged(tempCurrentText, nfiPreValues);

				} else {
					initCurrencyDecimalSeparator = value;
					NumberFormatInfoObject.CurrencyDecimalSeparator = value;       
				}
			}
		}		
		protected bool ShouldSerializeCurrencyDecimalSeparator() {
			if (Culture.NumberFormat.CurrencyDecimalSeparator != CurrencyDecimalSeparator)
				return true;
			return false;
		}
		protected void ResetCurrencyDecimalSeparator() {
			CurrencyDecimalSeparator = Culture.NumberFormat.CurrencyDecimalSeparator;
		}
		/// <summary>
		/// Same as NumberFormat.CurrencyGroupSeparator
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Localizable(false)]
		public string CurrencyGroupSeparator {
			get {
				return NumberFormatInfoObject.CurrencyGroupSeparator;
			}
			set {
				if (!Initializing) {
					string tempCurrentText = GetTextBoxText();
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencyGroupSeparator = value;
					FormatChanged(tempCurrentText, nfiPreValues);

				} else {
					initCurrencyGroupSeparator = value;
					NumberFormatInfoObject.CurrencyGroupSeparator = value;       
				}
			}
		}

		protected bool ShouldSerializeCurrencyGroupSeparator() {
			if (Culture.NumberFormat.CurrencyGroupSeparator != CurrencyGroupSeparator)
				return true;
			return false;
		}
		protected void ResetCurrencyGroupSeparator() {
			CurrencyGroupSeparator = Culture.NumberFormat.CurrencyGroupSeparator;
		}



		/// <summary>
		/// Same as NumberFormat.CurrencyGroupSizes
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("Appearance"), Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Localizable(false)]
		public int[] CurrencyGroupSizes {
			get {
				return NumberFormatInfoObject.CurrencyGroupSizes;
			}
			set {
				if (!Initializing) {
					string tempCurrentText = GetTextBoxText();
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencyGroupSizes = value;
					FormatChanged(tempCurrentText, nfiPreValues);

				} else {
					initCurrencyGroupSizes = value;
					NumberFormatInfoObject.CurrencyGroupSizes = value;       
				}
			}
		}

		protected bool ShouldSerializeCurrencyGroupSizes() {
			// Serializes when the group size arrays differ in length or in any element, e.g. {3}
			// vs {3,2} differ by length.
			if (Culture.NumberFormat.CurrencyGroupSizes.Length == CurrencyGroupSizes.Length) { 
				for (int i = 0; i < Culture.NumberFormat.CurrencyGroupSizes.Length; i++) {
					if (!Culture.NumberFormat.CurrencyGroupSizes[i].Equals(CurrencyGroupSizes[i]))
						return true;
				}
			}
			else {
				return true;
			}
			return false;
		}
		protected void ResetCurrencyGroupSizes() {
			CurrencyGroupSizes = Culture.NumberFormat.CurrencyGroupSizes;
		}
		


		/// <summary>
		/// Gets or sets the value of CurrencyNegativePattern.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Localizable(false)]
		public int CurrencyNegativePattern {
			get {
				return NumberFormatInfoObject.CurrencyNegativePattern;
			}
			set {
				if (!Initializing) {
					string tempCurrentText = GetTextBoxText();
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencyNegativePattern = value;
					FormatChanged(tempCurrentText, nfiPreValues);

				} else {
					initCurrencyNegativePattern = value;
					NumberFormatInfoObject.CurrencyNegativePattern = value;
				}
			}
		}
		protected bool ShouldSerializeCurrencyNegativePattern() {
			if (Culture.NumberFormat.CurrencyNegativePattern != CurrencyNegativePattern)
				return true;
			return false;
		}
		protected void ResetCurrencyNegativePattern() {
			CurrencyNegativePattern = Culture.NumberFormat.CurrencyNegativePattern;
		}
		

		/// <summary>
		/// Gets or sets the value of CurrencyPositivePattern.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		public int CurrencyPositivePattern {
			get {
				return NumberFormatInfoObject.CurrencyPositivePattern;
			}
			set {
				if (!Initializing) {
					string tempCurrentText = GetTextBoxText();
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencyPositivePattern = value;
					FormatChanged(tempCurrentText, nfiPreValues);

				} else {
					initCurrencyPositivePattern = value;
					NumberFormatInfoObject.CurrencyPositivePattern = value;
				}
			}
		}
		protected bool ShouldSerializeCurrencyPositivePattern() {
			if (Culture.NumberFormat.CurrencyPositivePattern != CurrencyPositivePattern)
				return true;
			return false;
		}
		protected void ResetCurrencyPositivePattern() {
			CurrencyPositivePattern = Culture.NumberFormat.CurrencyPositivePattern;
		}


		/// <summary>
		/// Gets or sets the CurrencySymbol used in the NumericEditor.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CurrencySymbol {
			get {
				return NumberFormatInfoObject.CurrencySymbol;
			}
			set {
				if (!Initializing) {
					string tempCurrentText = GetTextBoxText();
					NumberFormatInfo nfiPreValues = GetCopyOfCurrentNumberFormatInfo();
					
					NumberFormatInfoObject.CurrencySymbol = value;
					FormatChanged(tempCurrentText, nfiPreValues);
				} else {
					initCurrencySymbol = value;
					NumberFormatInfoObject.CurrencySymbol = value;
				}
			}
		}
		protected bool ShouldSerializeCurrencySymbol() {
			// Assumes Culture's symbol is non-null. Equals is called on it, not on
			// this.CurrencySymbol.
			if (!Culture.NumberFormat.CurrencySymbol.Equals(this.CurrencySymbol))
				return true;
			return false;
		}
		protected void ResetCurrencySymbol() {
			CurrencySymbol = Culture.NumberFormat.CurrencySymbol;
		}

							
		/// <summary>
		/// Gets or sets the NumberLength for the NumericEditor.
		/// NumberLength: Should be the Max allowed length of the number 
		///	including currency symbol and decimal symbols
		///	(e.g. "$12346.22" has number length 9.)
		/// </summary>
		[Localizable(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int CurrencyNumberDigits
		{
			get
			{
				return NumberDigits;		
			}
			set
			{
				NumberDigits = value;
			}
		}

		protected bool ShouldSerializeCurrencyNumberDigits()
		{
			return (CurrencyNumberDigits != MaxNumberLength);
		}
		protected void ResetCurrencyNumberDigits()
		{
			CurrencyNumberDigits = MaxNumberLength;
		}
		
		/// <summary>
		/// The whole body is skipped while Initializing. Text that fails to parse under
		/// previousFormat is replaced by empty text rather than raising.
		/// </summary>
		protected override void FormatChanged(string currentText, NumberFormatInfo previousFormat) {
			decimal numericValue = 0;
			string rawValue = string.Empty;
			if (!Initializing) {
			
				try {
					currentText = currentText.Trim();

					if (currentText != string.Empty) {
						numericValue = Decimal.Parse(currentText, NumberStyles.Currency, previousFormat);
						rawValue     = numericValue.ToString();
					} else {					
						rawValue = string.Empty;
					}
				} catch {
					rawValue = string.Empty;
				}
				finally {
				    // Runs in finally so the text is always rewritten, either with the re-parsed
				    // value or with empty on failure.
				    ApplyFormattingAndSetText(rawValue);
				}
			}
		}

		/// <summary>
		/// 금액이 'C" format일 경우 .00을 제거한다.
		/// 예) 2006 -> 2006.00 -> 2006
		/// </summary>
		[Category("Appearance")]
        [Description("Gets or sets remove last decimal zeros.")]
		[DefaultValue(false)]
		public bool RemoveDecimalZeros { 
			get { 
				return this.m_bRemoveDecimalZeros; 
			} 
			set { 
				if (this.m_bRemoveDecimalZeros != value) {
					this.m_bRemoveDecimalZeros = value;
				}
			} 
		}

		/// <summary>
		/// When the user typed the decimal key into text with no separator, the separator and any
		/// zeros typed since are spliced back in before the base concatenation. For example, after
		/// "12", then the decimal key, then "0", startCurrentText "12" becomes "12.0".
		/// </summary>
		protected override string ConcatModifiedText(string startCurrentText, string inputRawText, string endCurrentText) {
			if (this.RemoveDecimalZeros && this.m_bCorrectConcatModifiedText && startCurrentText.IndexOf(this.CurrencyDecimalSeparator) == -1 &&
				endCurrentText.IndexOf(this.CurrencyDecimalSeparator) == -1) {
				startCurrentText += this.CurrencyDecimalSeparator;
				for (int i = 0; i < this.m_iZerosNeedAddedCount; i++) {
					startCurrentText += this.c_cLeadingSymbol;
				}
			}
			return base.ConcatModifiedText(startCurrentText, inputRawText, endCurrentText);
		}

		protected override bool HandleDecimalKey() {
			// Currencies with no decimal digits swallow the decimal key, which is reported as
			// handled.
			if (this.CurrencyDecimalDigits <= 0) return true;			

			// The flag is set only when trailing zeros are being removed and the text has no
			// separator yet. HandleCharacterKey clears it on the first non-zero key.
			if (this.RemoveDecimalZeros && this.Text.IndexOf(this.CurrencyDecimalSeparator) == -1) this.m_bCorrectConcatModifiedText = true;
			return base.HandleDecimalKey();
		}

		/// <summary>
		/// Shows at most CurrencyDecimalDigits decimals, but never more than rawValue actually has.
		/// For example, with 2 digits: "12.5" shows one decimal, "12" shows none, and "12.345" is
		/// rounded to two.
		/// </summary>
		protected override string ApplyFormatting(string rawValue) {
			if (rawValue == null || rawValue == String.Empty)
				return String.Empty;
			
			string formattedCurrencyValue;
			decimal numericValue = 0;
			if (rawValue != null && rawValue != String.Empty)
				numericValue = Convert.ToDecimal(rawValue);

			// Clone the NumberFormatInfo so we do not change the original one
			NumberFormatInfo nfiClone = (NumberFormatInfo) NumberFormatInfoObject.Clone();

			/*
			 * Currency decimal digits는 실제 입력된 값과 비교, 낮은 값으로 지정한다.
			 */ 
			if (this.CurrencyDecimalDigits > 0) {
				// rawValue comes from decimal.ToString(), so it is searched with the current
				// culture's number separator, not the control's currency separator.
				int iPos = rawValue.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				if (iPos != -1) {
					string rawValues = rawValue;
					int iLen = 0;
					iLen = rawValue.Length - iPos - 1;
					if (this.CurrencyDecimalDigits >= iLen) nfiClone.CurrencyDecimalDigits = iLen;
					else nfiClone.CurrencyDecimalDigits = this.CurrencyDecimalDigits;
				} 
				else {
					// A whole-number raw value always formats without decimals, whatever
					// CurrencyDecimalDigits is.
					nfiClone.CurrencyDecimalDigits = 0;
				}
			}

			// "C" is the format specifier for Currency Amounts (ToString)		
			formattedCurrencyValue = string.Format(nfiClone, "{0:C}", numericValue);
			return formattedCurrencyValue;
		}
		

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
	
		[RefreshProperties(RefreshProperties.Repaint)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]		
		public override string Text {
			get 
			{
				// Depending on ClipMode, reading Text returns either the formatted display or the
				// clip text.
				if (ClipMode == SpCurrencyClipModes.IncludeFormatting) {
                    return FormattedText;
                }
                return ClipText;
			}
			set {
				SetTextProperty(value);
			}
		}

		
		/// <summary>
		/// Gets or sets the MaxValue.
		/// </summary>
		[Category("Behavior")]
		public decimal MaxValue {
			get { return maxValue; }
			set { maxValue = value; }
		}
		
		protected bool ShouldSerializeMaxValue()
		{
			if (maxValue!=Decimal.MaxValue)
				return true;
			return false;
		}  
		protected void ResetMaxValue()
		{   
			MaxValue = Decimal.MaxValue;           
		}  


		/// <summary>
		/// Gets or sets the MinValue.
		/// </summary>
		[Category("Behavior")]
		public decimal MinValue {
			get { return minValue; }
			set { minValue = value; }
		}

		protected bool ShouldSerializeMinValue()
		{
			if (minValue!=Decimal.MinValue)
				return true;
			return false;
		}
		protected void ResetMinValue()
		{   
			MinValue = Decimal.MinValue;          
		}
		
		protected override bool IsAssignable(object val) {
			if (val == null || Convert.IsDBNull(val))
				return false;
			return typeof(Decimal).IsAssignableFrom(val.GetType());
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
		}

		protected override void SetNullNumberValue()
		{
			this.SetPreserveData(true);
		}

		/// <summary>
		/// Returns the index of the first digit outside the currency symbol. It returns 0 when
		/// there is no symbol, and -1 when there is no digit at all.
		/// </summary>
		private int GetNumberStartPosition() {
			if (this.CurrencySymbol == null || this.CurrencySymbol.Length == 0) return 0;
			var t = FormattedText;
			var i = FormattedText.IndexOf(CurrencySymbol);
			var z = i + CurrencySymbol.Length;
			int position = 0;
			int count = t.Length; ;
			while (position < count) {
				char c = t[position];
				// The exclusion i >= position && z <= position only holds when the symbol is
				// empty-length at that spot. In practice, digits inside a symbol are not skipped
				// by this test.
				if (char.IsNumber(c) && !(i >= position && z <= position)) {
					return position;
				}
				position++;

			} 
			return -1;


		}

		/// <summary>
		/// Mirror of GetNumberStartPosition, scanning from the end. It returns t.Length when there
		/// is no symbol, and -1 when there is no digit.
		/// </summary>
		private int GetNumberEndPosition() {
			var t = FormattedText;
			if (this.CurrencySymbol == null || this.CurrencySymbol.Length == 0) return t.Length;
			var i = FormattedText.IndexOf(CurrencySymbol);
			var z = i + CurrencySymbol.Length;
			int position = t.Length - 1;
			while (position >= 0) {
				char c = t[position];
				if (char.IsNumber(c) && !(i >= position && z <= position)) {
					return position;
				}
				position--;

			} 
			return -1;
		}

		/*---------------------------------------------------------------
		 * -102,331.1200(음수 금액 중 소수 둘째자리까지 있는)대상에서, '-' 키를 계속 누르면 '-' 가 삭제되지 않아, '-' 키를 누를 때만, 삭제되도록 함. 
		 * '-' 키를 누른 채로 '-' 기호가 삭제되어도 다시 재 입력되는 현상이 발생.
		 *---------------------------------------------------------------*/
		protected override bool HandleBackspaceKey() {
			// Special path when the caret sits just after the negative sign, or the selection
			// contains it. The sign is toggled off through the subtract-key handler instead of
			// being deleted as a character.
			if( this.SelectionStart >= 0 
				&& this.SelectionStart <= this.FormattedText.Length
				&& (this.SelectionLength > 0 && this.NegativeSign != "" && this.FormattedText.Substring(this.SelectionStart, this.SelectionLength).IndexOf(this.NegativeSign) >= 0
				|| (this.SelectionStart > 0 && this.SelectionLength == 0 && this.FormattedText[this.SelectionStart-1].ToString() == this.NegativeSign))
			){
				var strText = GetTextBoxText();
				var iStartPosition = GetNumberStartPosition();
				var iEndPosition = GetNumberEndPosition();
				var iCurSelEnd = this.SelectionStart + this.SelectionLength;
				var iCurSelStart = this.SelectionStart;
				// Works out the span of digits to delete: from the number start to the selection
				// end when the selection begins before the digits, otherwise from the caret to the
				// last digit.
				var iAllSelectionLength = (iStartPosition>=iCurSelStart?iCurSelEnd - iStartPosition:iEndPosition - iCurSelStart);

				// A text holding only the sign still needs one character removed.
				if(strText.Trim() == this.NegativeSign) iAllSelectionLength = 1;

				// The flag tells the subtract handler that this toggle came from Backspace. It is
				// cleared right after, so a held '-' key does not re-add the sign.
				this.backspaceKeyPress = true;
				var s = this.HandleSubtractKey();
				this.CompleteSubtractKey(s);
				this.backspaceKeyPress = false;
				if( iAllSelectionLength > 0 ){

					// Re-reads the number start because removing the sign shifts the digits left.
					this.SelectionStart = (iStartPosition>=iCurSelStart?GetNumberStartPosition():iCurSelStart-iStartPosition);

					this.SelectionLength = iAllSelectionLength;

					// 음수 입력이 처음이고, 전체 8자리를 선택했을 떄, 음수 입력은 하나의 값으로 봐야하므로, '-' 도 입력될 수 있도록 수정.
					if(iCurSelStart == 1 && strText[0] == '-'){
						this.SelectionStart = 0;
						this.SelectionLength = 0;
						this.deleteNegativeSign = true;
					}
					
					return base.HandleBackspaceKey();
				}else{
					// Nothing is left to delete after removing the sign, so the caret is parked at
					// the start and the key is reported handled.
					this.SelectionStart = 0;
					this.SelectionLength = 0;
					return true;	//지울 숫자가 없으면, '-' 가 선택되도록
				}
			}else{
				return base.HandleBackspaceKey();
			}
		}

		/*---------------------------------------------------------------
		 * -11,111.1200 대상에서, '-' 기호 맨 앞에서 delete키를 누를 경우 '-'기호를 지우지 못하는 현상 수정, '-' 키를 누른 채로 '-' 기호가 삭제되어도 다시 재 입력되는 현상이 발생.
		 *---------------------------------------------------------------*/
		protected override bool HandleDeleteKey(){
			// Forward-delete counterpart of HandleBackspaceKey. It triggers when the selection
			// contains the sign or the caret sits on it. SelectionStart must be below the length
			// because the character at the caret is read.
			if( this.SelectionStart >= 0 
				&& this.SelectionStart < this.FormattedText.Length				
				&& (this.NegativeSign != "" && this.FormattedText.Substring(this.SelectionStart, this.SelectionLength).IndexOf(this.NegativeSign) >= 0 || this.FormattedText[this.SelectionStart].ToString() == this.NegativeSign)
				){
				var strText = GetTextBoxText();
				var iStartPosition = GetNumberStartPosition();
				var iEndPosition = GetNumberEndPosition();
				var iCurSelEnd = this.SelectionStart + this.SelectionLength;
				var iCurSelStart = this.SelectionStart;
				var iAllSelectionLength =  (iStartPosition>=iCurSelStart?iCurSelEnd - iStartPosition:iEndPosition - iCurSelStart);

				// Same guard as the backspace path. The flag stops the sign from being re-entered
				// while the key repeats.
				this.deleteKeyPress = true;
				var s = this.HandleSubtractKey();
				this.CompleteSubtractKey(s);
				this.deleteKeyPress = false;
				if( iAllSelectionLength > 0 ){

					this.SelectionStart = (iStartPosition>=iCurSelStart?GetNumberStartPosition():iCurSelStart-iStartPosition);

					this.SelectionLength = iAllSelectionLength;

					return base.HandleDeleteKey();
				}else{
					// 맨 앞에서 '-' 부호 삭제시키기 위해
					if(iCurSelStart == 0 && strText[0] == '-')
					{
						this.SelectionStart = 0;
						this.SelectionLength = 1;
						this.deleteNegativeSign = true;
						return base.HandleDeleteKey();	//지울 숫자가 없으면, '-' 가 선택되도록
					}else{
						this.SelectionStart = 0;
						this.SelectionLength = 0;
						return true;					//지울 숫자가 없으면, '-' 가 선택되도록
					}
				}
			}else{
				return base.HandleDeleteKey();
			}
		}

		/// <summary>
		/// Returns how many characters may still be typed. An empty field allows NumberDigits plus
		/// any decimals carried in inputText. A caret past the separator allows the currency
		/// decimal digits.
		/// </summary>
		protected override int CanInsert(string currentText, string inputText, int initialZeroCount) {
			int iStart = this.SelectionStart;
			
			int decimalSeperatorPos = GetDecimalSeparatorPosition(currentText);
			int newDecimalSeperatorPos = GetDecimalSeparatorPosition(inputText);
			
			if (currentText == null || currentText.Length == 0) {
				
				if (newDecimalSeperatorPos < 0) {
					return this.NumberDigits;
				}
				else { // In the case of LOADTEXT inputText will contain the decimal seperator
				       // and so the round must be computed in terms of the inputText
					return this.NumberDigits + (inputText.Length - newDecimalSeperatorPos) + GetDecimalSeparator().Length;
				}
			}
			else if (decimalSeperatorPos >= 0 && iStart > decimalSeperatorPos) {
				return GetDecimalDigits();   // Already has a decimal point
			}

			int preZeroCount = initialZeroCount;
			int totalCharacters = 0;
			if (decimalSeperatorPos < 0) decimalSeperatorPos = currentText.Length;

			string beforeDecimalCurrentText = currentText.Substring(0, decimalSeperatorPos); 

			string totalCurrentText = RemoveFormatting(beforeDecimalCurrentText, false);
			int totalCurrentCharacters = totalCurrentText.Length;
			// The insertPosition is now in terms of the actual characters in the field
			// i.e the decimal separator and the currency symbol are factored out
			int insertPosition = iStart - (beforeDecimalCurrentText.Length - totalCurrentCharacters);
			
			// One leading zero counts as free only when the caret is inside the leading zeros.
			if (insertPosition < preZeroCount) 
				--preZeroCount;
			
			if (newDecimalSeperatorPos < 0)
				totalCharacters = Math.Max(0, NumberDigits - (totalCurrentCharacters-preZeroCount));
			else {
				// Same remaining-digit budget, widened by inputText's decimal part and the
				// separator. Math.Max keeps the result at 0 or above.
				totalCharacters = Math.Max(0, NumberDigits - (totalCurrentCharacters - preZeroCount) + inputText.Length - newDecimalSeperatorPos + GetDecimalSeparator().Length);
			}

			return totalCharacters;
		}
			


		/// <summary>
		/// Throws a format exception if rawValue isn't a decimal string in the current culture.
		/// Empty or null counts as non-negative.
		/// </summary>
		protected override bool CheckIfNegative(string rawValue) {
			if (rawValue != null && rawValue != String.Empty) {
				decimal numericValue = Convert.ToDecimal(rawValue);
				if (numericValue >= 0) return false;
				else return true;
			}
			else {
				return false;
			}

		}


		protected int GetNumberPartLength(decimal numberValue)
		{
			return GetNumberPartLength(numberValue.ToString());			
		}

		protected bool CheckForMinMax(decimal numericValue) {
			if (numericValue < MinValue || numericValue > MaxValue)
				return false;
			return true;
		}

		/// <summary>
		/// With ignoreLength, a plain range check is done, and unparseable text counts as 0.
		/// Otherwise MinValue is always enforced, but MaxValue is enforced only once the digit
		/// count reaches NumberDigits.
		/// </summary>
		protected override bool CheckForMinMax(string currentTextValue, bool ignoreLength) { //(e.g. currentTextValue = "$-1.2355")
			
			if (currentTextValue == null || currentTextValue == String.Empty)
				return true;
			
			bool isValid = true;
			string rawValue = RemoveFormatting(currentTextValue);
			decimal numericValue = 0;
			bool parseOk = Decimal.TryParse(GetNumberValue(rawValue, 0), out numericValue); 
			if (!parseOk)
				numericValue = 0;
			
			if (!ignoreLength) {
				int numberPartLength = this.GetNumberPartLength(rawValue);
				int vminValLen       = 0;
				int vmaxValLen       = NumberDigits;
				
				string sNumericValue = GetNumberValue(rawValue, 0); // 숫자만 얻기
				// Text with no number is accepted.
				if(string.IsNullOrEmpty(sNumericValue)) return true;
				numericValue = Convert.ToDecimal(sNumericValue);

				if (numberPartLength >= vminValLen) {
					if (numericValue < MinValue) isValid = false;
				}

				if (numberPartLength >= vmaxValLen) {
					if (numericValue > MaxValue) isValid = false;
				} else {
					// Below NumberDigits, the result is forced to valid, which also clears a
					// MinValue failure set just above.
					isValid = true;
				}
			}
			else {
				if (numericValue < MinValue || numericValue > MaxValue) 
					isValid = false;
			}
			
			return isValid; 
		}

		/// <summary>
		/// GetDecimalSeparatorPosition() - returns the position of the decimal separator.
		/// </summary>
		/// <returns>Position of the decimal separator.</returns>
		protected override int GetDecimalSeparatorPosition(string currentText) {
			// Skips a decimal separator that occurs inside the currency symbol, as when the symbol
			// itself contains the separator character.
			int tempSymbolPosition = CurrencySymbol.Length > 0 ? currentText.IndexOf(CurrencySymbol) : -1;  //Currency Symbol Needs to Be Factored Out of the equation here!
			int tempSymbolLength = CurrencySymbol.Length;													// When Computing Decimal Separator position.
			int startingSearchPosition = 0;
			
			int decimalSeparatorPosition = 0;
			
			decimalSeparatorPosition = currentText.IndexOf(CurrencyDecimalSeparator, startingSearchPosition);

			if (tempSymbolPosition != -1) {
				if (decimalSeparatorPosition > tempSymbolPosition && decimalSeparatorPosition < (tempSymbolPosition + tempSymbolLength)) {
					// The search restarts one past the symbol's end, so a separator directly after
					// the symbol is not found.
					startingSearchPosition = (tempSymbolPosition + tempSymbolLength + 1);			// Searching one index further in the following case.
					decimalSeparatorPosition = currentText.IndexOf(CurrencyDecimalSeparator, startingSearchPosition);
				}
			}		

			return decimalSeparatorPosition;
		}
		
		/// <summary>
		/// Checks to see if the index of this postion is past the decimal point or not.
		/// </summary>
		/// <param name="currentText">Text of the NumericEditor control.</param>
		/// <param name="startPosition">Position being examined.</param>
		/// <returns>True/False</returns>
		protected override bool IsInDecimalPosition(string currentText, int startPosition) {
			bool isInDecimalPosition = false;
						
			//e.g. for "$12345.45-" case; startPosition = cursor index position = 9.
			int currencySymbolPosition = CurrencySymbol.Length > 0 ? currentText.IndexOf(CurrencySymbol) : -1; //Here needed to be factored out.
			
			// Both branches do the same test. The caret is in the decimals when it lies after the
			// separator.
			if (currencySymbolPosition != -1 && currencySymbolPosition < startPosition) {
				int decimalSeparatorPosition = GetDecimalSeparatorPosition(currentText); //without currency symbol length factored in.
				if (decimalSeparatorPosition != -1 && startPosition > decimalSeparatorPosition) isInDecimalPosition = true;
			}
			else {
				int decimalSeparatorPosition = GetDecimalSeparatorPosition(currentText);
				if (decimalSeparatorPosition != -1 && startPosition > decimalSeparatorPosition) isInDecimalPosition = true;
			}			
			return isInDecimalPosition;
		}

		/// <summary>
		/// GetNumberValue returns the numeric value of the string formattedText.
		/// </summary>
		/// <param name="formattedText">Formatted number as string.</param>
		/// <param name="startPosition"></param>
		/// <returns>The numeric value of the formattedText.</returns>
		protected override string GetNumberValue(string formattedText, int startPosition) {
			if (formattedText == null || formattedText == String.Empty)
				return String.Empty;
						
			decimal numericValue = 0;
			string tempValue = String.Empty;
			string tempRemovedFormatting = String.Empty;
			
			bool isNegative = false;
			
			// If cursor position is very astern at ending point of the string, 
			// GetNextNumberPostion(int) function creates startPosition value greater
			// than first index.
			if (startPosition < formattedText.Length)
				tempValue = formattedText.Substring(0, startPosition) + formattedText.Substring(startPosition);
			else 
				tempValue = formattedText;
			
			// Removes currency symbols, percentages, commas, and decimal 
			// separators but keeps the '-' sign
			// Will only include the decimal separator if its before the 
			// startPosition
			try {
				tempRemovedFormatting = this.RemoveFormatting(tempValue);
				// Throws IndexOutOfRange when formatting removal leaves an empty string. That is
				// caught and rethrown as the generic exception below.
				if(tempRemovedFormatting[0] == '-')  {
					tempRemovedFormatting = tempRemovedFormatting.Substring(1); //(e.g  "12345.67", from "$-12345.67-")
					isNegative = true;
				} 
				if (tempRemovedFormatting != String.Empty) {
					// A leading '-' is stripped first and re-applied after parsing, because
					// NumberStyles.Any with this format info may read the sign differently.
					bool parseOk = decimal.TryParse(tempRemovedFormatting, NumberStyles.Any, NumberFormatInfoObject, out numericValue);
					if (!parseOk) {
						return String.Empty;
					}
					if (isNegative)
						numericValue *= -1;
				} else return String.Empty;
			}
			catch (Exception badValue) {
				throw new Exception("Invalid value has been set for the currency.", badValue);
			}

			// The result is in the current culture's format, not the control's.
			return numericValue.ToString();
		}		

		protected override string GetDecimalSeparator(NumberFormatInfo info) {
			return info.CurrencyDecimalSeparator;
		}

		protected override string GetGroupSeparator(NumberFormatInfo info) {
			return info.CurrencyGroupSeparator;
		}

		protected override bool ParseForNegativeFormat(string currentText, NumberFormatInfo info) {									// include info as Param
			string replacedText = null;
			
			// RegEx Match object
			Match currencyMatch = null;
			
			// Getting the Currency Symbol.
			string currencySymbol = info.CurrencySymbol; //NumberFormat is how you access the current numberFormatInfo.
			// "$" must be escaped to be a regex literal. An empty symbol is matched as a literal
			// '$'. Other symbols are inserted unescaped.
			if (currencySymbol == "$")
				currencySymbol = @"\" + currencySymbol;
			else if (currencySymbol == string.Empty) {
				currencySymbol = @"\$";
			}
			
			string currentPattern;
			
			// RegEx replace key strings with their actual values.
			foreach (string aPattern in CurrencyNegativePatterns) {
				currentPattern = aPattern;
				replacedText = Regex.Replace(currentPattern, "<CurrencySymbol>", currencySymbol);
				// The {0,N} quantifier uses the length of the escaped symbol, so "\$" gives 2.
				replacedText = Regex.Replace(replacedText, "<CurrencySymbolLength>", currencySymbol.Length.ToString());
				currencyMatch = Regex.Match(currentText, replacedText);
				// If the text fits any of the negative patterns then it must be handled differently
				// when removing formatting characters
				if (currencyMatch.Success) return true;
			}
			
			return false;
		}

		protected override string RemoveFormatting(string formattedText) {
			return RemoveFormatting(formattedText, true);
		}

		protected override string RemoveFormatting(string formattedText, bool padIfEmpty) {
			string tempFormattedText = formattedText;
			// The symbol is removed before the base strips its formatting, so a symbol containing
			// digits does not leak into the number.
			if (ContainsNumbers(CurrencySymbol)) 
				tempFormattedText = formattedText.Replace(CurrencySymbol, "");
			if (tempFormattedText.IndexOf(CurrencySymbol) >=0 && CurrencySymbol != String.Empty && CurrencySymbol !="") 
				tempFormattedText = tempFormattedText.Replace(CurrencySymbol, "");
			return base.RemoveFormatting(tempFormattedText, padIfEmpty);
		}

		protected override int GetStartPositionJustNumbers(string formattedText, int startPosition) {
			if (ContainsNumbers(CurrencySymbol)) {
				int currencySymbolStart = formattedText.IndexOf(CurrencySymbol, 0);
				// Symbols containing digits are removed so the base counts only real digits. The
				// start is shifted left by the symbol length and clamped at 0.
				if (startPosition >= currencySymbolStart) {
					string tempFormattedText = formattedText.Replace(CurrencySymbol, "");
					return base.GetStartPositionJustNumbers(tempFormattedText, Math.Max(startPosition - CurrencySymbol.Length, 0));
				}
			}
			return base.GetStartPositionJustNumbers(formattedText, startPosition);
		}

		protected override void PositionCursorAfterEdit(int startPositionJustNumbers, bool inDecimalPosition, bool back, bool delete) {
			if (ContainsNumbers(CurrencySymbol)) {
				string currentText = this.GetTextBoxText();
				int currencySymbolStart = currentText.IndexOf(this.CurrencySymbol, 0);
				// Adds back the digits of the symbol, so the base places the caret by counting
				// digits in the visible text.
				if (startPositionJustNumbers >= currencySymbolStart) {
					int symbolNumberCount = GetNumberCharactersCount(CurrencySymbol);

					base.PositionCursorAfterEdit(startPositionJustNumbers + symbolNumberCount, inDecimalPosition, back, delete);
					return;
				}
			}

			if (m_bCorrectConcatModifiedText) {
				int decimalPosition = this.Text.IndexOf(this.CurrencyDecimalSeparator);
				if (decimalPosition != -1) {
					// After re-inserting the separator and zeros, the caret is put past them. For
					// example, separator at 2, length 1 and one zero give position 5.
					this.SelectionStart = decimalPosition + this.CurrencyDecimalSeparator.Length + m_iZerosNeedAddedCount + 1;
					return;
				}				
			}

			base.PositionCursorAfterEdit(startPositionJustNumbers, inDecimalPosition, back, delete);
		}

		private bool ContainsNumbers(string s) {
			// RegEx Match object
			Match numbersMatch = null;
						
			numbersMatch  = Regex.Match(s,"[0-9]");
			if (numbersMatch.Success)
				return true;

			return false;
		}

		private int GetNumberCharactersCount(string s) {
			int count = 0;
			for (int i = 0; i < s.Length; i++) {
				if (Char.IsDigit(s[i]))
					count++;
			}
			return count;
		}

		protected override bool HandleCharacterKey(char charToBeInserted) {
			// 통화기호에 커서가 가있기 때문에 장벽이 커서를 번호 입력 시작 위치로 둔다 (전체 선택인 경우는 제외)
			if (ContainsNumbers(CurrencySymbol)) {
				var currentText = this.GetTextBoxText();
				var currencySymbolStart = currentText.IndexOf(this.CurrencySymbol, 0);
				// A caret inside a digit-bearing symbol is moved to the first data position after
				// the symbol before the key is inserted.
				if (this.SelectionStart > currencySymbolStart && this.SelectionStart < currencySymbolStart+CurrencySymbol.Length)
					this.SelectionStart = this.GetNextDataPos(currencySymbolStart + CurrencySymbol.Length, false, false, false);
			}

			
			bool returnVal = base.HandleCharacterKey(charToBeInserted);
			
			if (m_bCorrectConcatModifiedText) {
				// While the separator is being restored, typed zeros are counted so
				// ConcatModifiedText re-inserts them. Any other character ends the mode and resets
				// the count.
				if (charToBeInserted == c_cLeadingSymbol)
					m_iZerosNeedAddedCount++;
				else {
					m_bCorrectConcatModifiedText = false;
					m_iZerosNeedAddedCount = 0;
				}
			}
			return returnVal;
		}

		protected override int GetDecimalDigits() {
			return NumberFormatInfoObject.CurrencyDecimalDigits;
		}

		/// <summary>
		/// ToggleNegative - Returns the text unchanged.
		/// </summary>
		/// <returns>The current text.</returns>
		protected override string ToggleNegative(string currentText) {
			// The text is returned unchanged because the sign is handled by parse patterns and the
			// subtract key, not by rewriting text.
			return currentText; // Currency will not toggle any formatting because it is (-100.25)
		}
			
		protected override bool IsDataPosition(string formattedText, int position) {
			
			if (position >= formattedText.Length)
				return false;
				
			StringBuilder replaceText = new StringBuilder(formattedText);
			
			int positionOfCurrencySymbol = formattedText.IndexOf(CurrencySymbol);
			

			if (positionOfCurrencySymbol >= 0 && CurrencySymbol != "") {
				// Masks the symbol's characters with a non-digit so digits inside the symbol are
				// not treated as data positions.
				string foo = new string('Ā', CurrencySymbol.Length);	// A value outside of [0-9] and [^0-9] 
				replaceText.Replace(CurrencySymbol, foo);
				formattedText = replaceText.ToString();
			}
			
			return Char.IsDigit(formattedText[position]);		

		}
	}
}

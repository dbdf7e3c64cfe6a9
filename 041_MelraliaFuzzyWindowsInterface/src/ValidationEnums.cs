/*
 * Enumerations for validation errors, validation kinds and date or number fields. Several members
 * are aliases: None and NONE have the same value as none and compare equal to it.
 */
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.Interface {
	#region Enumerator
	public enum ValidationError {
		none,
		PreSettingsLack,
		ParamLack,
		ResultFail
	}
	public enum ValidationLevel {
		none,
		None = none,
		YMD_YMD,
		YM_YM,
		YMD,
		YM,
		FromToDigit,
		FromToString
	}

	public enum ValidateionField {
		none,
		FromYear,
		FromMon,
		FromDay,
		ToYear,
		ToMon,
		ToDay,
		FromDigit,
		ToDigit,
		KeyField,
		Undefined,
		None = none,
		NONE = none
	}

	#endregion
}

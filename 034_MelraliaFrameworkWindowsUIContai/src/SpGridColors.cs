/*
 * Keeps one table of named grid colors for the whole AppDomain and returns them through static
 * read-only properties. The static constructor fills the table from one of three palettes, chosen
 * by the AppDomain data slot "UI Pattern Code". Each table-backed property looks up its string key
 * through GetValue, which returns Color.Empty for any key the current table lacks. SetValue edits
 * single entries and SetStyleObject swaps in a whole caller-built table. SetProductStyle rebuilds
 * the palette from scratch, so any of those edits made before it runs are lost. A few header and
 * footer properties return fixed colors and never read the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	#region [SPlus Color(Windows 8 Color set)]

	/// <summary>
	/// All members are static, so an instance carries no state and every caller in the AppDomain
	/// reads the same table.
	/// </summary>
	public struct SpGridColors
	{
		#region == Field ==
		/// <summary>
		/// Key-to-color table behind the table-backed properties, with keys such as
		/// "Normal.BackColor". The builders here use the default comparer, so keys are
		/// case-sensitive. The static constructor makes the table non-null before any member runs,
		/// and SetStyleObject ignores null, so GetValue reads it without a null check.
		/// </summary>
		private static Dictionary<string, System.Drawing.Color> DataObject = null;
		private static System.Drawing.Color m_ColumnHeaderCustomColor1;
		private static System.Drawing.Color m_ColumnHeaderCustomColor2;
		private static System.Drawing.Color m_HeaderBottomLineColor;
		private static System.Drawing.Color m_FooterTopLineColor;
		private static System.Drawing.Color m_FooterCustomColor;
		#endregion

		#region == Property ==

		/// <summary>
		/// Reads the "FooterBackColor" key, which all three palettes built by SetDefaulColors set
		/// to (227, 239, 253). A table without that key yields Color.Empty.
		/// </summary>
		public static System.Drawing.Color FooterCellBorderColor
		{
			get { return GetValue("FooterCellBorderColor"); }
		}

		/// <summary>
		/// Reads "FooterCellBorderColor", which is (169, 177, 194) in the default and pattern "2"
		/// palettes and (178, 196, 212) in pattern "3".
		/// </summary>
		public static System.Drawing.Color FooterBackColor
		{
			get { return GetValue("FooterBackColor"); }
		}

		/// <summary> 에러 셀 글자색상 </summary>
		public static System.Drawing.Color ErrorCellForeColor
		{
			// Most keys follow the form area name, a dot, then the color role, so
			// "ErrorCell.ForeColor" is the text color of the ErrorCell area. A mistyped key here
			// silently returns Color.Empty instead of failing.
			get { return GetValue("ErrorCell.ForeColor"); }
		}

		/// <summary> 에러 셀 경계선 색상 </summary>
		public static System.Drawing.Color ErrorCellBorderColor
		{
			get { return GetValue("ErrorCell.BorderColor"); }
		}

		/// <summary> 에러 셀 배경색상 </summary>
		public static System.Drawing.Color ErrorCellBackColor
		{
			get { return GetValue("ErrorCell.BackColor"); }
		}

		/// <summary> 컬럼헤더2 배경색상 </summary>
		public static System.Drawing.Color ColumnHeaderBackColor2
		{
			// Pattern "3" gives both column header keys the same color (128, 151, 193), while the
			// default and pattern "2" palettes use (192, 212, 240) here and (206, 223, 247) for
			// header 1.
			get { return GetValue("ColumnHeader2.BackColor"); }
		}

		/// <summary> 컬럼헤더1 배경색상 </summary>
		public static System.Drawing.Color ColumnHeaderBackColor1
		{
			get { return GetValue("ColumnHeader1.BackColor"); }
		}

		/// <summary> 행 선택 셀 글자색상 </summary>
		public static System.Drawing.Color RowSelectionForeColor
		{
			get { return GetValue("RowSelection.ForeColor"); }
		}

		/// <summary> 행 선택 셀 배경색상 </summary>
		public static System.Drawing.Color RowSelectionBackColor
		{
			get { return GetValue("RowSelection.BackColor"); }
		}

		/// <summary> 셀 선택 셀 글자색상 </summary>
		public static System.Drawing.Color CellSelectionForeColor
		{
			get { return GetValue("CellSelection.ForeColor"); }
		}

		/// <summary> 셀 선택 셀 배경색상 </summary>
		public static System.Drawing.Color CellSelectionBackColor
		{
			get { return GetValue("CellSelection.BackColor"); }
		}

		/// <summary> 합계 행 (전체) 글자 색상 </summary>
		public static System.Drawing.Color SubTotal10ForeColor
		{
			// In every palette SetDefaulColors builds, the three SubTotal levels share the
			// foreground (80, 80, 80). They differ only in background: _00 is (234, 234, 234), _01
			// is (211, 211, 211) and _10 is (212, 218, 200).
			get { return GetValue("SubTotal_10.ForeColor"); }
		}

		/// <summary> 합계 행 (전체) 배경 색상 </summary>
		public static System.Drawing.Color SubTotal10BackColor
		{
			get { return GetValue("SubTotal_10.BackColor"); }
		}

		/// <summary> 합계 행 2단위 글자 색상 </summary>
		public static System.Drawing.Color SubTotal01ForeColor
		{
			get { return GetValue("SubTotal_01.ForeColor"); }
		}

		/// <summary> 합계 행 2단위 배경 색상 </summary>
		public static System.Drawing.Color SubTotal01BackColor
		{
			get { return GetValue("SubTotal_01.BackColor"); }
		}

		/// <summary> 합계 행 1단위 글자 색상 </summary>
		public static System.Drawing.Color SubTotal00ForeColor
		{
			get { return GetValue("SubTotal_00.ForeColor"); }
		}

		/// <summary> 합계 행 1단위 배경 색상 </summary>
		public static System.Drawing.Color SubTotal00BackColor
		{
			get { return GetValue("SubTotal_00.BackColor"); }
		}

		/// <summary> 에디터 경체선 색상 </summary>
		public static System.Drawing.Color EditorBorderColor
		{
			get { return GetValue("Editor.BorderColor"); }
		}

		/// <summary> 에디터 글자 색상 </summary>
		public static System.Drawing.Color EditorForeColor
		{
			get { return GetValue("Editor.ForeColor"); }
		}

		/// <summary> 에디터 배경 색상 </summary>
		public static System.Drawing.Color EditorBackcolor
		{
			// Every palette stores the named Color.White here. System.Drawing.Color equality also
			// compares the name, so this is unequal under == to FromArgb(255, 255, 255) even
			// though ToArgb matches. Compare ToArgb values when testing for white.
			get { return GetValue("Editor.BackColor"); }
		}

		/// <summary> 일반 행 경계선 색상 </summary>
		public static System.Drawing.Color NormalBorderColor
		{
			get { return GetValue("Normal.BorderColor"); }
		}

		/// <summary> 일반 행 글자 색상 </summary>
		public static System.Drawing.Color NormalForeColor
		{
			get { return GetValue("Normal.ForeColor"); }
		}

		/// <summary> 일반 행 배경 색상 </summary>
		public static System.Drawing.Color NormalBackColor
		{
			get { return GetValue("Normal.BackColor"); }
		}

		/// <summary> 체크박스 보여지지 않을때 배경 색상 </summary>
		public static System.Drawing.Color EmptyAreaNoDataBackColor
		{
			// Set to (239, 239, 239) in all three SetDefaulColors palettes, while
			// EmptyArea.BackColor is the named White.
			get { return GetValue("EmptyAreaNoData.BackColor"); }
		}

		/// <summary> 체크박스 보여지나 행이 없을 때 배경 색상 </summary>
		public static System.Drawing.Color EmptyAreaBackColor
		{
			get { return GetValue("EmptyArea.BackColor"); }
		}

		/// <summary> 헤더 셀 경계선 색상 </summary>
		public static System.Drawing.Color FixedBorderColor
		{
			get { return GetValue("Fixed.BorderColor"); }
		}

		/// <summary> 헤더 셀 글자 색상 </summary>
		public static System.Drawing.Color FixedForeColor
		{
			get { return GetValue("Fixed.ForeColor"); }
		}

		/// <summary> 헤더 셀 배경 색상 </summary>
		public static System.Drawing.Color FixedBackColor
		{
			// Pattern "3" pairs a header background of (128, 151, 193) with white text. The other
			// two palettes use (234, 237, 243) with black text.
			get { return GetValue("Fixed.BackColor"); }
		}

		/// <summary> 그리드 글자 색상 </summary>
		public static System.Drawing.Color ForeColor
		{
			// Set to (0, 0, 0) for ForeColor and (255, 255, 255) for BackColor by all five palette
			// builders in this file.
			get { return GetValue("ForeColor"); }
		}

		/// <summary> 그리드 배경 색상 </summary>
		public static System.Drawing.Color BackColor
		{
			get { return GetValue("BackColor"); }
		}

		/// <summary>
		/// The five step colors and three scale colors are set only by the SetDefaulColors
		/// palettes, with the same values in all three of its branches. A table supplied through
		/// SetStyleObject without these keys makes them return Color.Empty.
		/// </summary>
		public static System.Drawing.Color StepColorOne
		{
			get { return GetValue("StepColorOne"); }
		}

		public static System.Drawing.Color StepColorTwo
		{
			get { return GetValue("StepColorTwo"); }
		}

		public static System.Drawing.Color StepColorThree
		{
			get { return GetValue("StepColorThree"); }
		}

		public static System.Drawing.Color StepColorFour
		{
			get { return GetValue("StepColorFour"); }
		}

		public static System.Drawing.Color StepColorFive
		{
			get { return GetValue("StepColorFive"); }
		}

		public static System.Drawing.Color LargeScaleColor
		{
			get { return GetValue("LargeScaleColor"); }
		}

		public static System.Drawing.Color MediumScaleColor
		{
			get { return GetValue("MediumScaleColor"); }
		}

		public static System.Drawing.Color SmallScaleColor
		{
			get { return GetValue("SmallScaleColor"); }
		}

		/// <summary>
		/// Returns a fixed color built with FromArgb, which gives alpha 255. It does not read the
		/// table, so SetValue, SetStyleObject and the UI pattern never change it, unlike
		/// ColumnHeaderBackColor1.
		/// </summary>
		public static System.Drawing.Color ColumnHeaderCustomColor1
		{
			get { return System.Drawing.Color.FromArgb(206, 233, 247); }
		}

		public static System.Drawing.Color ColumnHeaderCustomColor2
		{
			// This value equals ColumnHeader2.BackColor in the default and pattern "2" palettes,
			// but stays fixed when the table changes.
			get { return System.Drawing.Color.FromArgb(192, 212, 240); }
		}

		public static System.Drawing.Color HeaderBottomLineColor
		{
			// Built with FromArgb, so it has the same ARGB as Color.White but is unequal to it
			// under ==.
			get { return System.Drawing.Color.FromArgb(255, 255, 255); }
		}

		public static System.Drawing.Color FooterTopLineColor
		{
			// Same RGB as RowSelection.BackColor in the default and pattern "2" palettes, but
			// fixed rather than read from the table.
			get { return System.Drawing.Color.FromArgb(197, 209, 233); }
		}

		public static System.Drawing.Color ColumnFooterCustomColor
		{
			// Same RGB as the "FooterBackColor" entry of the SetDefaulColors palettes. It does not
			// follow SetValue("FooterBackColor", ...) because it never reads the table.
			get { return System.Drawing.Color.FromArgb(227, 239, 253); }
		}

		#endregion

		#region == Constructs ==

		/// <summary>
		/// Runs once, before the first access to any static member, so the table is filled before
		/// any property or GetValue call. If a builder throws, for example because a key is added
		/// twice, every later use of the type fails with TypeInitializationException.
		/// </summary>
		static SpGridColors()
		{
			SetDefaulColors();
		}

		#endregion

		#region == Public Method ==

		/// <summary>
		/// Returns the stored color for key, or Color.Empty when the key is absent. The builders
		/// never store Color.Empty, so a caller can test IsEmpty to tell "no entry" from a real
		/// color unless SetValue or SetStyleObject put Empty in. The ContainsKey check keeps a
		/// missing key from throwing KeyNotFoundException.
		/// </summary>
		internal static System.Drawing.Color GetValue(string key)
		{
			if (DataObject.ContainsKey(key))
				return DataObject[key];
			else
				return System.Drawing.Color.Empty;
		}

		/// <summary>
		/// Inserts or overwrites one entry; an existing key is replaced instead of throwing as Add
		/// would. The edit lasts until SetProductStyle rebuilds the table or SetStyleObject
		/// replaces it. When the table came from SetStyleObject, this writes straight into the
		/// caller's dictionary, because that reference is kept as is.
		/// </summary>
		internal static void SetValue(string key, System.Drawing.Color color)
		{
			if (DataObject == null)
				DataObject = new Dictionary<string, System.Drawing.Color>();

			if (DataObject.ContainsKey(key))
				DataObject[key] = color;
			else
				DataObject.Add(key, color);
		}

		#endregion

		#region == Private Method ==

		/// <summary>
		/// Builds a palette into a fresh dictionary, replacing whatever table was current. Its
		/// footer entries are keyed "Footer.BackColor" and "Footer.Cell.BorderColor", and it adds
		/// no step or scale keys.
		/// </summary>
		private static void SetDefaulColors_NeoU()
		{
			DataObject = new Dictionary<string, System.Drawing.Color>();

			// 그리드 전체 영역
			DataObject.Add("BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
			DataObject.Add("ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
			DataObject.Add("Fixed.BackColor", System.Drawing.Color.FromArgb(227, 231, 235));
			DataObject.Add("Fixed.ForeColor", System.Drawing.Color.FromArgb(34, 43, 58));
			DataObject.Add("Fixed.BorderColor", System.Drawing.Color.FromArgb(177, 191, 208));  // P2
			DataObject.Add("EmptyArea.BackColor", System.Drawing.Color.FromArgb(245, 247, 249));
			DataObject.Add("EmptyAreaNoData.BackColor", System.Drawing.Color.FromArgb(245, 247, 249));

			// 일반 셀
			DataObject.Add("Normal.BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
			DataObject.Add("Normal.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
			DataObject.Add("Normal.BorderColor", System.Drawing.Color.FromArgb(177, 191, 208));

			// 에디터
			DataObject.Add("Editor.BackColor", System.Drawing.Color.White);
			DataObject.Add("Editor.ForeColor", System.Drawing.Color.FromArgb(111, 111, 111));
			DataObject.Add("Editor.BorderColor", System.Drawing.Color.FromArgb(212, 208, 200));

			// 합계 셀
			DataObject.Add("SubTotal_00.BackColor", System.Drawing.Color.FromArgb(234, 234, 234));
			DataObject.Add("SubTotal_00.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
			DataObject.Add("SubTotal_01.BackColor", System.Drawing.Color.FromArgb(211, 211, 211));
			DataObject.Add("SubTotal_01.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
			DataObject.Add("SubTotal_10.BackColor", System.Drawing.Color.FromArgb(212, 218, 200));
			DataObject.Add("SubTotal_10.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));

			// 선택 셀
			DataObject.Add("CellSelection.BackColor", System.Drawing.Color.FromArgb(161, 223, 227));
			DataObject.Add("CellSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

			// 행 선택 셀
			DataObject.Add("RowSelection.BackColor", System.Drawing.Color.FromArgb(210, 240, 242));
			DataObject.Add("RowSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

			// 그리드 표시프레임에서 컬럼 인포영역의 Color(Frame.dll)
			DataObject.Add("ColumnHeader1.BackColor", System.Drawing.Color.White);
			DataObject.Add("ColumnHeader2.BackColor", System.Drawing.Color.FromArgb(192, 200, 228));

			// 에러 셀
			DataObject.Add("ErrorCell.BackColor", System.Drawing.Color.FromArgb(194, 90, 69));
			DataObject.Add("ErrorCell.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
			DataObject.Add("ErrorCell.BorderColor", System.Drawing.Color.FromArgb(118, 20, 0));

			// footer 셀
			DataObject.Add("Footer.BackColor", System.Drawing.Color.FromArgb(247, 222, 180));
			DataObject.Add("Footer.Cell.BorderColor", System.Drawing.Color.FromArgb(177, 191, 208));

		}

		/// <summary>
		/// Uses the same key set as SetDefaulColors_NeoU. The Fixed, ColumnHeader1 and
		/// ColumnHeader2 backgrounds are all (55, 113, 138), with white header text.
		/// </summary>
		private static void SetDefaulColors_NeoiCube()
		{
			DataObject = new Dictionary<string, System.Drawing.Color>();

			// 그리드 전체 영역
			DataObject.Add("BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
			DataObject.Add("ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
			DataObject.Add("Fixed.BackColor", System.Drawing.Color.FromArgb(55, 113, 138));
			DataObject.Add("Fixed.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
			DataObject.Add("Fixed.BorderColor", System.Drawing.Color.FromArgb(230, 230, 230));  // P2
			DataObject.Add("EmptyArea.BackColor", System.Drawing.Color.FromArgb(245, 245, 245));
			DataObject.Add("EmptyAreaNoData.BackColor", System.Drawing.Color.FromArgb(239, 239, 239));

			// 일반 셀
			DataObject.Add("Normal.BackColor", System.Drawing.Color.FromArgb(248, 249, 249));
			DataObject.Add("Normal.ForeColor", System.Drawing.Color.FromArgb(47, 52, 62));
			DataObject.Add("Normal.BorderColor", System.Drawing.Color.FromArgb(212, 218, 230));

			// 에디터
			DataObject.Add("Editor.BackColor", System.Drawing.Color.White);
			DataObject.Add("Editor.ForeColor", System.Drawing.Color.FromArgb(111, 111, 111));
			DataObject.Add("Editor.BorderColor", System.Drawing.Color.FromArgb(212, 208, 200));

			// 합계 셀
			DataObject.Add("SubTotal_00.BackColor", System.Drawing.Color.FromArgb(206, 223, 221));
			DataObject.Add("SubTotal_00.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
			DataObject.Add("SubTotal_01.BackColor", System.Drawing.Color.FromArgb(214, 232, 209));
			DataObject.Add("SubTotal_01.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
			DataObject.Add("SubTotal_10.BackColor", System.Drawing.Color.FromArgb(238, 241, 228));
			DataObject.Add("SubTotal_10.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

			// 선택 셀
			DataObject.Add("CellSelection.BackColor", System.Drawing.Color.FromArgb(142, 171, 213));
			DataObject.Add("CellSelection.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));

			// 행 선택 셀
			DataObject.Add("RowSelection.BackColor", System.Drawing.Color.FromArgb(211, 229, 255));
			DataObject.Add("RowSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

			// 그리드 표시프레임에서 컬럼 인포영역의 Color(Frame.dll)
			DataObject.Add("ColumnHeader1.BackColor", System.Drawing.Color.FromArgb(55, 113, 138));
			DataObject.Add("ColumnHeader2.BackColor", System.Drawing.Color.FromArgb(55, 113, 138));

			// 에러 셀
			DataObject.Add("ErrorCell.BackColor", System.Drawing.Color.FromArgb(194, 90, 69));
			DataObject.Add("ErrorCell.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
			DataObject.Add("ErrorCell.BorderColor", System.Drawing.Color.FromArgb(118, 20, 0));

			// footer 셀
			DataObject.Add("Footer.BackColor", System.Drawing.Color.FromArgb(87, 137, 158));
			DataObject.Add("Footer.Cell.BorderColor", System.Drawing.Color.FromArgb(87, 137, 158));
		}

		/// <summary>
		/// 최초 그리드 컬러 값을 설정해준다.
		/// </summary>
		private static void SetDefaulColors()
		{
			// Reads a process-wide AppDomain setting. A value stored with AppDomain.SetData only
			// takes effect if it is set before the first use of this type or before a later
			// SetProductStyle call.
			object p = AppDomain.CurrentDomain.GetData("UI Pattern Code");

			// The value is compared through ToString, so either the string "2" or the int 2
			// matches. A missing slot (null) or any other value falls through to the last branch.
			// The "2" branch and the last branch add the same keys with the same colors.
			if (p != null && p.ToString() == "2")
			{
				// Each branch creates a new dictionary instead of clearing the old one, so a table
				// adopted through SetStyleObject is dropped, not modified. Add throws on a
				// duplicate key, so each key may appear only once per branch.
				DataObject = new Dictionary<string, System.Drawing.Color>();

				// 그리드 전체 영역
				DataObject.Add("BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Fixed.BackColor", System.Drawing.Color.FromArgb(234, 237, 243)); ;
				DataObject.Add("Fixed.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Fixed.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));
				DataObject.Add("EmptyArea.BackColor", System.Drawing.Color.White);
				DataObject.Add("EmptyAreaNoData.BackColor", System.Drawing.Color.FromArgb(239, 239, 239));

				// 일반 셀
				DataObject.Add("Normal.BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("Normal.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Normal.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				// 에디터
				DataObject.Add("Editor.BackColor", System.Drawing.Color.White);
				DataObject.Add("Editor.ForeColor", System.Drawing.Color.FromArgb(111, 111, 111));
				DataObject.Add("Editor.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				// 합계 셀
				DataObject.Add("SubTotal_00.BackColor", System.Drawing.Color.FromArgb(234, 234, 234));
				DataObject.Add("SubTotal_00.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
				DataObject.Add("SubTotal_01.BackColor", System.Drawing.Color.FromArgb(211, 211, 211));
				DataObject.Add("SubTotal_01.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
				DataObject.Add("SubTotal_10.BackColor", System.Drawing.Color.FromArgb(212, 218, 200));
				DataObject.Add("SubTotal_10.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));

				// 선택 셀
				DataObject.Add("CellSelection.BackColor", System.Drawing.Color.FromArgb(93, 122, 182));
				DataObject.Add("CellSelection.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));

				// 행 선택 셀
				DataObject.Add("RowSelection.BackColor", System.Drawing.Color.FromArgb(197, 209, 233));
				DataObject.Add("RowSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

				// 그리드 표시프레임에서 컬럼 인포영역의 Color(Frame.dll)
				DataObject.Add("ColumnHeader1.BackColor", System.Drawing.Color.FromArgb(206, 223, 247));
				DataObject.Add("ColumnHeader2.BackColor", System.Drawing.Color.FromArgb(192, 212, 240));

				// 에러 셀
				DataObject.Add("ErrorCell.BackColor", System.Drawing.Color.FromArgb(255, 85, 52));
				DataObject.Add("ErrorCell.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("ErrorCell.BorderColor", System.Drawing.Color.FromArgb(222, 72, 43));

				// footer 셀
				DataObject.Add("FooterBackColor", System.Drawing.Color.FromArgb(227, 239, 253));
				DataObject.Add("FooterCellBorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				DataObject.Add("StepColorOne", System.Drawing.Color.FromArgb(220, 247, 220));
				DataObject.Add("StepColorTwo", System.Drawing.Color.FromArgb(212, 247, 239));
				DataObject.Add("StepColorThree", System.Drawing.Color.FromArgb(230, 240, 255));
				DataObject.Add("StepColorFour", System.Drawing.Color.FromArgb(255, 226, 226));
				DataObject.Add("StepColorFive", System.Drawing.Color.FromArgb(255, 254, 229));

				DataObject.Add("LargeScaleColor", System.Drawing.Color.FromArgb(216, 239, 219));
				DataObject.Add("MediumScaleColor", System.Drawing.Color.FromArgb(245, 246, 228));
				DataObject.Add("SmallScaleColor", System.Drawing.Color.FromArgb(255, 255, 255));
			}
			else if (p != null && p.ToString() == "3")
			{
				// Pattern "3" differs from the default palette in its header, border and selection
				// colors. It uses (128, 151, 193) header backgrounds with white text and (178,
				// 196, 212) cell, header and footer borders. Cell selection is (171, 222, 234)
				// with black text and row selection is (211, 236, 243). The editor border stays
				// (169, 177, 194).
				DataObject = new Dictionary<string, System.Drawing.Color>();

				// 그리드 전체 영역
				DataObject.Add("BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Fixed.BackColor", System.Drawing.Color.FromArgb(128, 151, 193));
				DataObject.Add("Fixed.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("Fixed.BorderColor", System.Drawing.Color.FromArgb(178, 196, 212));
				DataObject.Add("EmptyArea.BackColor", System.Drawing.Color.White);
				DataObject.Add("EmptyAreaNoData.BackColor", System.Drawing.Color.FromArgb(239, 239, 239));

				// 일반 셀
				DataObject.Add("Normal.BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("Normal.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Normal.BorderColor", System.Drawing.Color.FromArgb(178, 196, 212));

				// 에디터
				DataObject.Add("Editor.BackColor", System.Drawing.Color.White);
				DataObject.Add("Editor.ForeColor", System.Drawing.Color.FromArgb(111, 111, 111));
				DataObject.Add("Editor.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				// 합계 셀
				DataObject.Add("SubTotal_00.BackColor", System.Drawing.Color.FromArgb(234, 234, 234));
				DataObject.Add("SubTotal_00.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
				DataObject.Add("SubTotal_01.BackColor", System.Drawing.Color.FromArgb(211, 211, 211));
				DataObject.Add("SubTotal_01.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
				DataObject.Add("SubTotal_10.BackColor", System.Drawing.Color.FromArgb(212, 218, 200));
				DataObject.Add("SubTotal_10.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));

				// 선택 셀
				DataObject.Add("CellSelection.BackColor", System.Drawing.Color.FromArgb(171, 222, 234));
				DataObject.Add("CellSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

				// 행 선택 셀
				DataObject.Add("RowSelection.BackColor", System.Drawing.Color.FromArgb(211, 236, 243));
				DataObject.Add("RowSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

				// 그리드 표시프레임에서 컬럼 인포영역의 Color(Frame.dll)
				DataObject.Add("ColumnHeader1.BackColor", System.Drawing.Color.FromArgb(128, 151, 193));
				DataObject.Add("ColumnHeader2.BackColor", System.Drawing.Color.FromArgb(128, 151, 193));

				// 에러 셀
				DataObject.Add("ErrorCell.BackColor", System.Drawing.Color.FromArgb(255, 85, 52));
				DataObject.Add("ErrorCell.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("ErrorCell.BorderColor", System.Drawing.Color.FromArgb(222, 72, 43));

				// footer 셀
				DataObject.Add("FooterBackColor", System.Drawing.Color.FromArgb(227, 239, 253));
				DataObject.Add("FooterCellBorderColor", System.Drawing.Color.FromArgb(178, 196, 212));

				DataObject.Add("StepColorOne", System.Drawing.Color.FromArgb(220, 247, 220));
				DataObject.Add("StepColorTwo", System.Drawing.Color.FromArgb(212, 247, 239));
				DataObject.Add("StepColorThree", System.Drawing.Color.FromArgb(230, 240, 255));
				DataObject.Add("StepColorFour", System.Drawing.Color.FromArgb(255, 226, 226));
				DataObject.Add("StepColorFive", System.Drawing.Color.FromArgb(255, 254, 229));

				DataObject.Add("LargeScaleColor", System.Drawing.Color.FromArgb(216, 239, 219));
				DataObject.Add("MediumScaleColor", System.Drawing.Color.FromArgb(245, 246, 228));
				DataObject.Add("SmallScaleColor", System.Drawing.Color.FromArgb(255, 255, 255));
			}
			else
			{
				// Used when "UI Pattern Code" is unset or is neither "2" nor "3", which includes a
				// fresh AppDomain where nothing was stored.
				DataObject = new Dictionary<string, System.Drawing.Color>();

				// 그리드 전체 영역
				DataObject.Add("BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Fixed.BackColor", System.Drawing.Color.FromArgb(234, 237, 243)); ;
				DataObject.Add("Fixed.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Fixed.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));
				DataObject.Add("EmptyArea.BackColor", System.Drawing.Color.White);
				DataObject.Add("EmptyAreaNoData.BackColor", System.Drawing.Color.FromArgb(239, 239, 239));

				// 일반 셀
				DataObject.Add("Normal.BackColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("Normal.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));
				DataObject.Add("Normal.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				// 에디터
				DataObject.Add("Editor.BackColor", System.Drawing.Color.White);
				DataObject.Add("Editor.ForeColor", System.Drawing.Color.FromArgb(111, 111, 111));
				DataObject.Add("Editor.BorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				// 합계 셀
				DataObject.Add("SubTotal_00.BackColor", System.Drawing.Color.FromArgb(234, 234, 234));
				DataObject.Add("SubTotal_00.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
				DataObject.Add("SubTotal_01.BackColor", System.Drawing.Color.FromArgb(211, 211, 211));
				DataObject.Add("SubTotal_01.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));
				DataObject.Add("SubTotal_10.BackColor", System.Drawing.Color.FromArgb(212, 218, 200));
				DataObject.Add("SubTotal_10.ForeColor", System.Drawing.Color.FromArgb(80, 80, 80));

				// 선택 셀
				DataObject.Add("CellSelection.BackColor", System.Drawing.Color.FromArgb(93, 122, 182));
				DataObject.Add("CellSelection.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));

				// 행 선택 셀
				DataObject.Add("RowSelection.BackColor", System.Drawing.Color.FromArgb(197, 209, 233));
				DataObject.Add("RowSelection.ForeColor", System.Drawing.Color.FromArgb(0, 0, 0));

				// 그리드 표시프레임에서 컬럼 인포영역의 Color(Frame.dll)
				DataObject.Add("ColumnHeader1.BackColor", System.Drawing.Color.FromArgb(206, 223, 247));
				DataObject.Add("ColumnHeader2.BackColor", System.Drawing.Color.FromArgb(192, 212, 240));

				// 에러 셀
				DataObject.Add("ErrorCell.BackColor", System.Drawing.Color.FromArgb(255, 85, 52));
				DataObject.Add("ErrorCell.ForeColor", System.Drawing.Color.FromArgb(255, 255, 255));
				DataObject.Add("ErrorCell.BorderColor", System.Drawing.Color.FromArgb(222, 72, 43));

				// footer 셀
				DataObject.Add("FooterBackColor", System.Drawing.Color.FromArgb(227, 239, 253));
				DataObject.Add("FooterCellBorderColor", System.Drawing.Color.FromArgb(169, 177, 194));

				DataObject.Add("StepColorOne", System.Drawing.Color.FromArgb(220, 247, 220));
				DataObject.Add("StepColorTwo", System.Drawing.Color.FromArgb(212, 247, 239));
				DataObject.Add("StepColorThree", System.Drawing.Color.FromArgb(230, 240, 255));
				DataObject.Add("StepColorFour", System.Drawing.Color.FromArgb(255, 226, 226));
				DataObject.Add("StepColorFive", System.Drawing.Color.FromArgb(255, 254, 229));

				DataObject.Add("LargeScaleColor", System.Drawing.Color.FromArgb(216, 239, 219));
				DataObject.Add("MediumScaleColor", System.Drawing.Color.FromArgb(245, 246, 228));
				DataObject.Add("SmallScaleColor", System.Drawing.Color.FromArgb(255, 255, 255));
			}
		}


		#endregion

		#region == NeoSimple Style ==
		/// <summary>
		/// Both the SPlus case and every other value call SetDefaulColors, so the argument does not
		/// change the result. The call re-reads "UI Pattern Code" and rebuilds the table,
		/// discarding SetValue edits and any table from SetStyleObject. For example, after
		/// SetValue("Normal.BackColor", Color.Yellow), calling this restores (255, 255, 255).
		/// </summary>
		public static void SetProductStyle(SpProductTypeEnum product)
		{
			switch (product)
			{
				case SpProductTypeEnum.SPlus:
					SetDefaulColors();
					break;

				default:
					SetDefaulColors();
					break;
			}
		}
		#endregion

		#region == VersionMigration_StyleSetting ==
		/// <summary>
		/// Adopts the caller's dictionary by reference, so later changes the caller makes show up
		/// in the properties, and SetValue writes into it. A null argument is ignored and the
		/// current table stays, so GetValue never sees a null table. Keys the supplied table lacks
		/// read as Color.Empty, and its own comparer decides how keys match.
		/// </summary>
		internal static void SetStyleObject(Dictionary<string, System.Drawing.Color> styleObject)
		{
			if (styleObject != null)
			{
				DataObject = styleObject;
			}
		}
		#endregion
	}

	#endregion
}

/*
 * Static helpers for forms built from SydaZa controls: they build year/month/day input rows and
 * code/help-button/name rows inside an L_Base parent, move date strings between those controls and
 * yyyyMMdd text, and run a code-help dialog or search to get back a code and name. GetDate and
 * SetDate read and write each part through GetText and SetText, so text editors, labels and combo
 * boxes are handled alike. GetCodeHelpResult sets the help's parameters, pushes the caller's
 * inputs, runs the help, reads the first result row using the field names from
 * GetHelpCodeNameFields, and then removes those inputs again. The remaining switch-based lookups
 * map a BpCodeHelpID to its database type, help name, result fields and editor length. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.View;
using ICodeHelp = Melralia.Interface.Business.View.IBusinessCodeHelp;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Fuzzy.Windows.UI.UIElements;

namespace Melralia.SPlus.Dev3.Business.BpControls {
    public class BpControlUtil {
        #region AddTypeValue
        /// <summary>
        /// Inserts or overwrites the key, so a repeated key replaces the old value instead of
        /// throwing as Dictionary.Add would.
        /// </summary>
        public static void AddHelpInputs(Dictionary<string, object> dic, BpCodeHelpID helpID, string key, object value) {
            // Only for the item code help and the asset-division key, a value that is not already
            // an int is first converted with Util.IntParse.
            if (helpID == BpCodeHelpID.물류품목코드도움 && key == ParamDef.자산구분 && !(value is int))
                value = Util.IntParse(value);

            if (dic.ContainsKey(key))
                dic[key] = value;
            else
                dic.Add(key, value);
        }
        #endregion

        #region Property Method
        #region GetFomattedDate
        /// <summary>
        /// Splits yyyyMMdd text by position into year, month and day, builds the Korean 년/월/일 form,
        /// then converts it to a separator form when the format asks for one. Pieces missing from
        /// short input stay 0, so "1990" with a zero-padded format gives "1990년 00월 00일". 한글1
        /// leaves the numbers unpadded: "19901103" gives "1990년 11월 3일".
        /// </summary>
        public static string GetFomattedDate(DateFormat dateFormat, string sSource) {
            try {
                // '19901103' -> '1990-11-03'

                int nValue = 0; try { nValue = int.Parse(sSource); } catch { }

                // 문자열를 잘라낸다.
                int nYear = 0, nMonth = 0, nDay = 0;
                if (sSource.Length >= 4) nYear = int.Parse(sSource.Substring(0, 4));
                if (sSource.Length >= 6) nMonth = int.Parse(sSource.Substring(4, 2));
                if (sSource.Length >= 8) nDay = int.Parse(sSource.Substring(6, 2));

                // 표시모양 만들기
                string sTarget = dateFormat == DateFormat.한글1 ? string.Format("{0}년 {1}월 {2}일", nYear, nMonth, nDay) : string.Format("{0:0000}년 {1:00}월 {2:00}일", nYear, nMonth, nDay);

                // 특문문자 처리.
                string separator = null;
                // Only 대시, 슬래시 and 점 pick a separator; any other format returns the Korean text
                // unchanged.
                switch (dateFormat) {
                    case DateFormat.대시: separator = "-"; break;
                    case DateFormat.슬래시: separator = "/"; break;
                    case DateFormat.점: separator = "."; break;
                    default: break;
                }

                // Trace for 대시 and "19901103": "1990년 11월 03일" loses 일, 년 and 월 become "-", and
                // the spaces are removed, giving "1990-11-03".
                if (separator != null)
                    sTarget = sTarget.Replace("일", string.Empty)
                        .Replace("년", separator).Replace("월", separator)
                        .Replace(" ", string.Empty);

                return sTarget;
            } catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Completes a partial date from today's date, moves it into the from..to range by swapping
        /// in a bound's year, and shortens the day when CheckUtil.HfxIsDate rejects the result. All
        /// three strings are compared as integers, so they are expected in yyyyMMdd form.
        /// </summary>
        public static string GetSafeDate(string date, string from, string to) {
            try {
                string result = System.DateTime.Now.ToString("yyyyMMdd");
                // Null becomes today. Four characters get today's MMdd appended and six characters
                // get today's dd. Other lengths are used as they are.
                if (date == null) date = result;
                else if (date.Trim().Length == 4) date = date + result.Substring(4, 4);
                else if (date.Trim().Length == 6) date = date + result.Substring(6, 2);

                // Before the range: keep month and day but take from's year. If that is still too
                // early, take to's year. Example: 20230101 with from 20240601 and to 20251231
                // becomes 20240101, which is still below from, so it becomes 20250101.
                if (int.Parse(from) > int.Parse(date)) {
                    date = from.Substring(0, 4) + date.Substring(4, 4);

                    if (int.Parse(from) > int.Parse(date))
                        date = to.Substring(0, 4) + date.Substring(4, 4);
                } else if (int.Parse(to) < int.Parse(date)) {
                    date = to.Substring(0, 4) + date.Substring(4, 4);
                    if (int.Parse(to) < int.Parse(date))
                        date = from.Substring(0, 4) + date.Substring(4, 4);
                }

                // 당월의 말일보다 큰경우
                if (!CheckUtil.HfxIsDate(date)) {
                    // Keeps yyyyMM and appends the month's last day from HfxGetLastDay, e.g.
                    // 20230231 becomes 20230228 if 28 is returned.
                    string substr_date = date.Substring(0, 6) + CheckUtil.HfxGetLastDay(int.Parse(date.Substring(0, 4)), int.Parse(date.Substring(4, 2))).ToString();
                    // The last-day form replaces the date only when it is numerically smaller.
                    if (int.Parse(substr_date) < int.Parse(date)) date = substr_date;
                }

                return date;
            } catch { return from; }
        }

        /// <summary>
        /// Joins zero-padded parts in order. Month is used only when the year is set, and day only
        /// when the month is set. Example: year "24", month "3", day "15" gives "00240315", and an
        /// empty month gives "0024" whatever the day holds.
        /// </summary>
        public static string GetDate(SydaZaTextEditor year, IDzControl month, SydaZaTextEditor day) {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(year.Text)) {
                sb.Append(year.Text.PadLeft(4, '0'));

                if (!string.IsNullOrEmpty(GetText(month))) {
                    sb.Append(GetText(month).PadLeft(2, '0'));

                    if (!string.IsNullOrEmpty(day.Text))
                        sb.Append(day.Text.PadLeft(2, '0'));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Spreads a 4-, 6- or 8-character date across the three controls and clears the parts not
        /// given. 4 and 6 characters are checked by completing them to a full date with 0101 or 01.
        /// Empty input clears all three parts, and anything else throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void SetDate(SydaZaTextEditor year, IDzControl month, SydaZaTextEditor day, string value) {
            if (string.IsNullOrEmpty(value)) {
                year.Text = string.Empty;
                SetText(month, string.Empty);
                day.Text = string.Empty;
            } else if (value.Length == 4 && CheckUtil.HfxIsDate(value + "0101")) {
                year.Text = value.Substring(0, 4);
                SetText(month, string.Empty);
                day.Text = string.Empty;
            } else if (value.Length == 6 && CheckUtil.HfxIsDate(value + "01")) {
                year.Text = value.Substring(0, 4);
                SetText(month, value.Substring(4, 2));
                day.Text = string.Empty;
            } else if (CheckUtil.HfxIsDate(value)) {
                year.Text = value.Substring(0, 4);
                SetText(month, value.Substring(4, 2));
                // The day is filled only if the month control reads back two characters. A month
                // combo that found no matching item reads back empty, so the day is cleared too.
                if (GetText(month).Length == 2)
                    day.Text = value.Substring(6, 2);
                else
                    day.Text = string.Empty;
            } else throw new ArgumentOutOfRangeException("YMD_InputFrom", "4(년),6(년월),8(년월일)자리의 유효한 일자를 입력해 주십시오.");
        }

        /// <summary>
        /// Writes a value to any IDzControl. A combo selects the first item that matches: by
        /// ItemKey in Code_Name mode, otherwise by the item's ToString(). When nothing matches,
        /// SelectedIndex becomes -1 and the selection is cleared. Labels, text editors and other
        /// controls get their Text set.
        /// </summary>
        public static void SetText(IDzControl ctrl, string value) {
            try {
                if (ctrl is SydaZaComboBox) {
                    SydaZaComboBox combo = ctrl as SydaZaComboBox;

                    // -1 stays when no item matches, including when the value is null or empty.
                    int nCode = -1;
                    if (combo.SetComboType == SydaZaComboBox.ComboTypes.Code_Name) {
                        for (int i = 0; i < combo.CollectionItems.Count; i++) {
                            if (combo.CollectionItems[i].ItemKey == value) {
                                nCode = i;
                                break;
                            }
                        }
                    } else {
                        for (int i = 0; i < combo.DzItems.Count; i++) {
                            if (combo.DzItems[i].ToString().Equals(value)) {
                                nCode = i;
                                break;
                            }
                        }
                    }
                    combo.SelectedIndex = nCode;
                } else if (ctrl is SydaZaLabel)
                    (ctrl as SydaZaLabel).Text = value;
                else if (ctrl is SydaZaTextEditor)
                    (ctrl as SydaZaTextEditor).Text = value;
                else 
                    (ctrl as Control).Text = value;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Mirror of SetText. A combo returns the selected item's key (Code_Name) or text, and
        /// returns empty when nothing is selected or the index is beyond its item list. Other
        /// controls return their Text.
        /// </summary>
        public static string GetText(IDzControl ctrl) {
            if (ctrl is SydaZaComboBox) {
                SydaZaComboBox combo = ctrl as SydaZaComboBox;
                if (combo.SelectedIndex < 0)
                    return string.Empty;

                if (combo.SetComboType == SydaZaComboBox.ComboTypes.Code_Name) {
                    // In Code_Name mode a null CollectionItems list or an index past its end falls
                    // through to the empty result below.
                    if (combo.CollectionItems != null && combo.SelectedIndex < combo.CollectionItems.Count)
                        return combo.CollectionItems[combo.SelectedIndex].ItemKey;
                } else if (combo.DzItems != null && combo.SelectedIndex < combo.DzItems.Count)
                    return combo.DzItems[combo.SelectedIndex].ToString();

                return string.Empty;
            } else if (ctrl is SydaZaLabel)
                return (ctrl as SydaZaLabel).Text;
            else if (ctrl is SydaZaTextEditor)
                return (ctrl as SydaZaTextEditor).Text;
            else 
                return (ctrl as Control).Text;
        }
        #endregion

        #region CreateControl
        #region CreateHelpButton
        /// <summary>
        /// Builds the 21x21 small-help-style button used beside code editors. It is not focusable,
        /// has a transparent background and has no menu items.
        /// </summary>
        public static SydaZaButton CreateHelpButton() {
            SydaZaButton btn = new SydaZaButton();
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.Focusable = false;
            btn.ForeColor = System.Drawing.Color.Black;
            btn.GuideKey = null;
            btn.Margin = new Padding(2, 0, 2, 0);
            btn.MenuItems = new string[0];
            btn.NowButtonStyle = SydaZaButton.ButtonStyle.SMALL_HELP;
            btn.Size = new System.Drawing.Size(21, 21);
            btn.UseVisualStyleBackColor = true;

            return btn;
        }
        #endregion

        #region CreateLabel
        /// <summary>
        /// Passes null so the text line in CreateLabel is skipped.
        /// </summary>
        public static SydaZaLabel CreateLabel() {
            return CreateLabel(null);
        }

        /// <summary>
        /// The bordered label is 43 wide, the same width as the four-digit year editors built
        /// below.
        /// </summary>
        public static SydaZaLabel CreateLabelYear() {
            SydaZaLabel label = CreateLabel();
            label.dZBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label.Width = 43;
            return label;
        }

        /// <summary>
        /// Unlike CreateLabel, it keeps the label's defaults and only turns on text spacing and
        /// adds a 4-pixel right margin.
        /// </summary>
        public static SydaZaLabel CreateLabeTitle() {
            SydaZaLabel label = new SydaZaLabel();
            label.TextSpace = true;
            label.Margin = new Padding(0, 0, 4, 0);
            return label;
        }

        /// <summary>
        /// Base label: black text, centered, 20x21, no margin, tooltip off. Text is assigned only
        /// when non-null, so an empty string is still set.
        /// </summary>
        public static SydaZaLabel CreateLabel(string text) {
            SydaZaLabel label = new SydaZaLabel();
            label.CurrentForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            label.DzLabelDeadLineType = SydaZaLabel.LabelDeadLineType.NONE;
            label.DzLabelStepType = SydaZaLabel.LabelStepType.NONE;
            label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            label.LabelToolTip = false;
            label.Margin = new Padding(0, 0, 0, 0);
            label.OutterLIneColor = System.Drawing.Color.Empty;
            label.Size = new System.Drawing.Size(20, 21);
            label.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            if (text != null)
                label.Text = text;
            return label;
        }
        #endregion

        #region CreateTextEditor
        /// <summary>
        /// The zero margin lets the editors sit flush against the unit labels placed next to them.
        /// </summary>
        public static SydaZaTextEditor CreateTextEditor() {
            SydaZaTextEditor editor = new SydaZaTextEditor();
            editor.Margin = new Padding(0);
            return editor;
        }

        /// <summary>
        /// Numeric editor with a fixed height of 21. It accepts digits only, is limited to
        /// maxLength characters and has IsFillToZero on.
        /// </summary>
        public static SydaZaTextEditor CreateTextEditorNumber(int width, System.Drawing.StringAlignment align, ushort maxLength) {
            SydaZaTextEditor editor = CreateTextEditor();
            editor.Size = new System.Drawing.Size(width, 21);
            editor.HAlign = align;
            editor.InputChars = "0123456789";
            editor.MaxLength = maxLength;
            editor.IsFillToZero = true;

            return editor;
        }

        /// <summary>
        /// Year editor that is disabled. CreateTextEditorEx4 builds the same editor but leaves it
        /// enabled.
        /// </summary>
        public static SydaZaTextEditor CreateTextEditor4() {
            SydaZaTextEditor editor = CreateTextEditorNumber(43, System.Drawing.StringAlignment.Center, 4);
            editor.Enabled = false;
            return editor;
        }

        /// <summary>
        /// Two-digit month or day editor, 35 wide and centered.
        /// </summary>
        public static SydaZaTextEditor CreateTextEditor2() {
            return CreateTextEditorNumber(35, System.Drawing.StringAlignment.Center, 2);
        }
        #endregion

        /// <summary>
        /// Adds one combo with zero margin to the parent and hands it back to the caller.
        /// </summary>
        public static void AddControls(L_Base parent, out SydaZaComboBox combo) {
			try {
				combo = new SydaZaComboBox();
				combo.Margin = new Padding(0);
				parent.Controls.Add(combo);

			} catch (Exception ex) {
				throw ex;
			}
		}

        // 메인 컨트롤
        public static void AddControls(L_Base parent, int width, out SydaZaTextEditor code, out SydaZaButton button, out SydaZaLabel name) {
            // Adds, in order, a code editor of the given width, a help button, and a bordered
            // left-aligned name label of the same width.
            try {
                code = CreateTextEditor();
                code.Width = width;
                parent.Controls.Add(code);

                button = CreateHelpButton();
                parent.Controls.Add(button);

                name = CreateLabel();
                name.Width = width;
                name.Margin = new Padding(0);
                name.dZTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                name.dZBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                parent.Controls.Add(name);

            } catch (Exception ex) {
                throw ex;
            }
        }

        // Multi, YmdFromTo 컨트롤
        public static void AddControlsEx(L_Base parent, out SydaZaTextEditor year, out SydaZaTextEditor month, out SydaZaTextEditor day) {
            // Adds six controls in order: an enabled year editor, the 년 label, the month editor,
            // the 월 label, the day editor and the 일 label.
            try {
                year = CreateTextEditorEx4();
                parent.Controls.Add(year);

                parent.Controls.Add(CreateLabel("년"));

                month = CreateTextEditor2();
                parent.Controls.Add(month);

                parent.Controls.Add(CreateLabel("월"));

                day = CreateTextEditor2();
                parent.Controls.Add(day);

                parent.Controls.Add(CreateLabel("일"));
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Adds editors that the caller already created between the same three unit labels. No
        /// settings are changed on the editors.
        /// </summary>
        public static void AddControlsEx2(L_Base parent, SydaZaTextEditor year, SydaZaTextEditor month, SydaZaTextEditor day) {
            try {
                parent.Controls.Add(year);

                parent.Controls.Add(CreateLabel("년"));

                parent.Controls.Add(month);

                parent.Controls.Add(CreateLabel("월"));

                parent.Controls.Add(day);

                parent.Controls.Add(CreateLabel("일"));
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Same editor as CreateTextEditor4, but left enabled.
        /// </summary>
        public static SydaZaTextEditor CreateTextEditorEx4() {
            return CreateTextEditorNumber(43, System.Drawing.StringAlignment.Center, 4);
        }
        // UseMonthCombo YmdFromTo 컨트롤
        public static void AddControlsEx(L_Base parent, out SydaZaTextEditor year, out SydaZaComboBox month, out SydaZaTextEditor day) {
            // Month is a Normal-type combo, so SetText and GetText match it by item text. It shows
            // up to 12 items and takes at most 2 characters. The day editor is narrowed to 31.
            try {
                year = CreateTextEditorEx4();
                parent.Controls.Add(year);

                parent.Controls.Add(CreateLabel("년"));

                month = new SydaZaComboBox();
                month.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                month.IntegralHeight = false;
                month.Margin = new Padding(0);
                month.MaxDropDownItems = 12;
                month.MaxLength = 2;
                
				month.SetComboType = SydaZaComboBox.ComboTypes.Normal;
                month.Size = new System.Drawing.Size(39, 21);
                parent.Controls.Add(month);

                parent.Controls.Add(CreateLabel("월"));

                day = CreateTextEditor2();
                day.Width = 31;

                parent.Controls.Add(day);

                parent.Controls.Add(CreateLabel("일"));
            } catch (Exception ex) {
                throw ex;
            }
        }

        // YmdFromTo 컨트롤
        public static void AddControls(L_Base parent, out SydaZaTextEditor year, out SydaZaTextEditor month, out SydaZaTextEditor day) {
            // Same layout as the text-editor AddControlsEx, except that the year editor comes from
            // CreateTextEditor4 and is disabled.
            try {
                year = CreateTextEditor4();
                parent.Controls.Add(year);

                parent.Controls.Add(CreateLabel("년"));

                month = CreateTextEditor2();
                parent.Controls.Add(month);

                parent.Controls.Add(CreateLabel("월"));

                day = CreateTextEditor2();
                parent.Controls.Add(day);

                parent.Controls.Add(CreateLabel("일"));
            } catch (Exception ex) {
                throw ex;
            }
        }

        // UseMonthCombo YmdFromTo 컨트롤
        public static void AddControls(L_Base parent, out SydaZaTextEditor year, out SydaZaComboBox month, out SydaZaTextEditor day) {
            // Same as the combo AddControlsEx, except that the year editor comes from
            // CreateTextEditor4 and is disabled.
            try {
                year = CreateTextEditor4();
                parent.Controls.Add(year);

                parent.Controls.Add(CreateLabel("년"));

                month = new SydaZaComboBox();
                month.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                month.IntegralHeight = false;
                month.Margin = new Padding(0);
                month.MaxDropDownItems = 12;
                month.MaxLength = 2;

                month.SetComboType = SydaZaComboBox.ComboTypes.Normal;
                month.Size = new System.Drawing.Size(39, 21);
                parent.Controls.Add(month);

                parent.Controls.Add(CreateLabel("월"));

                day = CreateTextEditor2();
                day.Width = 31;

                parent.Controls.Add(day);

                parent.Controls.Add(CreateLabel("일"));
            } catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region DlgEvents
        /// <summary>
        /// Prepares e.CodeHelp, runs it, and returns the chosen code and name. The result is null
        /// when e.Cancel ends up true. The caller's inputs are added to the help's Inputs only for
        /// this call and removed afterwards.
        /// </summary>
        public static string[] GetCodeHelpResult(DzCodeHelpEventArgs e, BpHelpType helpType, BpCodeHelpID helpID, Dictionary<string, object> inputs) {
            try {
                string[] results = null;

				DataRow row = null;
				IBusinessCodeHelp cHelp = e.CodeHelp;

				// 부서/사원 도움 사용시 구분값 주기.
				if(helpID == BpCodeHelpID.FTA_DEPTEMP_0 || helpID == BpCodeHelpID.FTA_DEPTEMP_1) {
					// For the two department/employee IDs, a search passes "W" and a WHERE clause
					// that doubles single quotes in the search text, with YN_EMP 0 for _0 and 1
					// for _1. The dialog passes "2" for _0 and "1" for _1. Every other ID passes
					// "S" with the search text, or "A" with null.
					if(helpType != BpHelpType.CodeHelp) {
						((ICodeHelp)e.CodeHelp).Parameters = new object[] {
							"W",			// 도움 타입 CodeSearch
							string.Format(" WHERE CD_DEPTEMP = '{0}' AND YN_EMP = {1}", (e.SearchData + string.Empty).Replace("'", "''"), helpID == BpCodeHelpID.FTA_DEPTEMP_0 ? 0 : 1),
						};
					} else {
						((ICodeHelp)e.CodeHelp).Parameters = new object[] {
							helpID == BpCodeHelpID.FTA_DEPTEMP_0 ? "2" : "1",			// 도움 타입 CodeHelp
						};
						
					}
				} else {				
					((ICodeHelp)e.CodeHelp).Parameters = new object[] {
						helpType == BpHelpType.CodeSearch ? "S" : "A",
						helpType == BpHelpType.CodeSearch ? e.SearchData : null,
					};
				}

				// Upserts each caller input into the help's Inputs, so an existing key is
				// overwritten.
				foreach (var item in inputs) {
					if (((IDataView)cHelp).Inputs.ContainsKey(item.Key))
						((IDataView)cHelp).Inputs[item.Key] = item.Value;
					else
						((IDataView)cHelp).Inputs.Add(item);
				}

                // The dialog counts only when it returns OK with at least one result row. A search
                // counts when Search() returns true.
                if (helpType == BpHelpType.CodeHelp) {
                    e.Cancel = ((ICodeHelp)cHelp).Show(false) != System.Windows.Forms.DialogResult.OK
                        || ((ICodeHelp)cHelp).Result == null || ((ICodeHelp)cHelp).Result.Length < 1;
                } else 
                    e.Cancel = !((ICodeHelp)cHelp).Search();

				// Item code help returns three values: CD_GOODS, NM_GOODS and CD_AST. Every other
				// ID returns a code and a name. Document-number help reads its row from
				// Outputs[ParamDef.상단문서] rather than from Result. Example: FTB_PJT gives the
				// CD_PROJECT and NM_PROJECT values.
				if (!e.Cancel) {
					row = null;
					string[] codeHelpField = GetHelpCodeNameFields(helpID);
					if (helpID == BpCodeHelpID.물류품목코드도움) {
						row = ((ICodeHelp)cHelp).Result[0];
						results = new string[] {
							row["CD_GOODS"].ToString(),
							row["NM_GOODS"].ToString(),
							row["CD_AST"].ToString(),
						};
					} else {
						if (helpID == BpCodeHelpID.물류문서번호코드도움)
							row = ((IDataView)cHelp).Outputs[ParamDef.상단문서] as DataRow;
						else
							row = ((ICodeHelp)cHelp).Result[0];
						results = new string[] {
							row[codeHelpField[0]].ToString(), 
							string.Empty,
						};

						// A null name field, as for document-number help, leaves the name as an
						// empty string.
						if (codeHelpField[1] != null)
							results[1] = row[codeHelpField[1]].ToString();
					}
				}
				// Removes every key the caller passed, including one that was already in Inputs
				// before this call.
				foreach (var item in inputs) {
					if (((IDataView)cHelp).Inputs.ContainsKey(item.Key))
						((IDataView)cHelp).Inputs.Remove(item.Key);
				}

                return results;
            } catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region HelpID
        /// <summary>
        /// NONE and CUSTOM keep the enum's zero value, the FTW controls use MAIN, the two 물류 helps
        /// use LOGISTICS, and every other ID uses SERVER_COMMON.
        /// </summary>
        public static DatabaseTypeEnum GetDBType(BpCodeHelpID helpID) {
            DatabaseTypeEnum dbType = 0;

            switch (helpID) {
                case BpCodeHelpID.NONE:
                case BpCodeHelpID.CUSTOM:
                    break;

                // W
                case BpCodeHelpID.FTW_CTRL_D:
                case BpCodeHelpID.FTW_CONTRL_BUSEO_NOMU:
                case BpCodeHelpID.FTW_CONTRL_JIKJONG_NOMU:
                    dbType = DatabaseTypeEnum.MAIN;
                    break;

                // 물류
                case BpCodeHelpID.물류품목코드도움:
                case BpCodeHelpID.물류문서번호코드도움:
                    dbType = DatabaseTypeEnum.LOGISTICS;
                    break;

                default:
                    dbType = DatabaseTypeEnum.SERVER_COMMON;
                    break;
            }

            return dbType;
        }

        /// <summary>
        /// Defaults to the enum member's name. NONE gives an empty string. All three FTA_DEPTEMP
        /// variants share "FTA_DEPTEMP", so _0 and _1 differ only in the parameters set in
        /// GetCodeHelpResult.
        /// </summary>
        public static string GetHelpString(BpCodeHelpID helpID) {
            string result = helpID.ToString();

            switch (helpID) {
                case BpCodeHelpID.NONE:
                    result = string.Empty;
                    break;

                case BpCodeHelpID.물류품목코드도움:
                    result = "CodeHelp.물류물품코드도움.SuperPlus";
                    break;
                case BpCodeHelpID.물류문서번호코드도움:
                    result = "CodeHelp.물류문서번호코드도움.SuperPlus";
                    break;

                case BpCodeHelpID.FTA_DEPTEMP:
                case BpCodeHelpID.FTA_DEPTEMP_0:
                case BpCodeHelpID.FTA_DEPTEMP_1:
                    result = "FTA_DEPTEMP";
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns [code field, name field] for reading the result row. An unlisted ID gives ["",
        /// null], and document-number help has a code field only.
        /// </summary>
        public static string[] GetHelpCodeNameFields(BpCodeHelpID helpID) {
            string[] results = new string[2] { string.Empty, null, };

            switch (helpID) {
                // FTA
                case BpCodeHelpID.FTA_DEPTEMP:
                case BpCodeHelpID.FTA_DEPTEMP_0:
                case BpCodeHelpID.FTA_DEPTEMP_1:
                    results[0] = "CD_DEPTEMP";
                    results[1] = "NM_DEPTEMP";
                    break;

                // FTB
                case BpCodeHelpID.FTB_PJT:
                    results[0] = "CD_PROJECT";
                    results[1] = "NM_PROJECT";
                    break;
                case BpCodeHelpID.FTB_FIELD:
                    results[0] = "CD_FIELD";
                    results[1] = "NM_FIELD";
                    break;
                case BpCodeHelpID.FTB_TRADE:
                case BpCodeHelpID.FTB_TRADEII:
                    results[0] = "CD_TRADE";
                    results[1] = "NM_TRADE";
                    break;
                
                // FTH
                case BpCodeHelpID.FTH_STOREHOUSE:
                    results[0] = "CD_STORHOCD";
                    results[1] = "NM_STORHOUS";
                    break;

                // FTW
                case BpCodeHelpID.FTW_CTRL_D:
                case BpCodeHelpID.FTW_CONTRL_BUSEO_NOMU:
                case BpCodeHelpID.FTW_CONTRL_JIKJONG_NOMU:
                    results[0] = "CD_CTRLD";
                    results[1] = "NM_CTRLD";
                    break;

                // 물류
                case BpCodeHelpID.물류품목코드도움:
                    results[0] = "CD_GOODS";
                    results[1] = "NM_GOODS";
                    break;
                case BpCodeHelpID.물류문서번호코드도움:
                    results[0] = "CD_DOC";
                    break;

                default: break;
            }
            return results;
        }
        #endregion

        #region Editor
        /// <summary>
        /// Applies the ID's maximum length and zero-fill setting to every editor passed. Example:
        /// FTB_TRADE sets MaxLength 5 with IsFillToZero on, while FTB_PJT sets 4 with it off.
        /// </summary>
        public static void SetMaxLength(BpCodeHelpID helpID, params SydaZaTextEditor[] editor) {
            try {
                int maxLength = -1;
                bool isFillToZero = false;

                switch (helpID) {
                    // FTA
                    case BpCodeHelpID.FTA_DEPTEMP:
                    case BpCodeHelpID.FTA_DEPTEMP_0:
                    case BpCodeHelpID.FTA_DEPTEMP_1:
                    // FTB
                    case BpCodeHelpID.FTB_FIELD:
                        isFillToZero = true;
                        maxLength = 4;
                        break;

                    // FTB
                    case BpCodeHelpID.FTB_PJT:
                        maxLength = 4;
                        break;

                    // FTW
                    case BpCodeHelpID.FTW_CTRL_D:
                    case BpCodeHelpID.FTW_CONTRL_BUSEO_NOMU:
                    case BpCodeHelpID.FTW_CONTRL_JIKJONG_NOMU:
                        maxLength = 6;
                        break;

                    // FTB
                    case BpCodeHelpID.FTB_TRADE:
                    case BpCodeHelpID.FTB_TRADEII:
                        isFillToZero = true;
                        maxLength = 5;
                        break;

                    // FTH
                    case BpCodeHelpID.FTH_STOREHOUSE:
                        maxLength = 2;
                        break;

                    // 물류
                    case BpCodeHelpID.물류품목코드도움:
                        maxLength = 18;
                        break;
                    case BpCodeHelpID.물류문서번호코드도움:
                        maxLength = 18;
                        break;

                    default: break;
                }

                // IDs with no listed length leave the editors unchanged, including their
                // IsFillToZero setting.
                if (maxLength < 0) return;

                foreach (SydaZaTextEditor edit in editor) {
                    edit.MaxLength = (ushort)maxLength;
                    edit.IsFillToZero = isFillToZero;
                }
            } catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Focus
        /// <summary>
        /// Moves focus to the sibling that follows the composite in its parent's Controls, wrapping
        /// to index 0 after the last. Example: a composite at index 2 of 3 sends focus to index 0.
        /// Nothing happens when the parent holds only this control.
        /// </summary>
        public static void SetFocusToNextComposite(SydaZaCompositeControl composite) {
            try {
                if (composite.Parent.Controls.Count > 1) {
                    int index = composite.Parent.Controls.IndexOf(composite) + 1;
                    if (index >= composite.Parent.Controls.Count) index = 0;

                    // A hidden or disabled next composite still receives SetFocusControl. Both
                    // paths focus the same control and do not search further.
                    if (composite.Parent.Controls[index] is SydaZaCompositeControl) {
                        SydaZaCompositeControl next = composite.Parent.Controls[index] as SydaZaCompositeControl;
                        if (!next.Visible || !next.Enabled) {
                            SetFocusControl(next);
                            return;
                        }
                    }

                    SetFocusControl(composite.Parent.Controls[index]);
                }
            } catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Focuses the control itself. For a composite, it then focuses the first enabled inner
        /// edited-text, text, combo or numeric editor, in InnerControl order.
        /// </summary>
        public static void SetFocusControl(System.Windows.Forms.Control ctrl) {
            try {
                ctrl.Focus();

                if (ctrl is SydaZaCompositeControl) {
                    foreach (System.Windows.Forms.Control control in (ctrl as SydaZaCompositeControl).InnerControl) {
                        if (!control.Enabled) continue;
                        if (control is SydaZaEditedText
                            || control is SydaZaTextEditor
                            || control is SydaZaComboBox
                            || control is SydaZaNumericEditor) {
                            control.Focus();
                            break;
                        }
                    }
                }
            } catch (Exception ex) { throw ex; }
        }
        #endregion
    }
}

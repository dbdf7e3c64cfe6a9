/*
 * Binds a set of year, month and day input controls, either a from/to pair or a single date, to an
 * accounting period given as two yyyyMMdd strings. A constructor maps the controls into the two
 * dictionaries, limits each editor to digits of fixed length, and subscribes either the period
 * handlers (comp_*) or the single-date handlers (Single_*) to the parent composite's MoveCell,
 * CodeSearch and CodeHelp events. When Enter is pressed on an empty part, that part is filled from
 * the period bounds or from today. Typed months and days go through CheckDate, which derives a
 * locked year and clamps the day to the month and the period. Code help opens a calendar whose
 * pick comes back through cal_DateSelected, and leaving the last day field is forwarded to UserMV
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.Interface;
using System.Drawing;

using Melralia.Framework.Windows.Interfaces;
using Melralia.SPlus.Dev3.Business.Utils;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.SPlus.Dev3.Business.HelpHelper
{
    /// <summary>
    /// Its work happens in event handlers; after construction, the composite's event subscriptions
    /// hold references to this instance.
    /// </summary>
    public class FromToDateEx
    {
        // 컨트롤 입력 타입
        private enum DateGubunEnum
        {
            FROM,
            TO,
            /// <summary>
            /// Only GetDate handles ONE, and it reads the from controls for it exactly as for FROM;
            /// SetDate and EnableYear ignore it.
            /// </summary>
            ONE
        }
        // 게정년도 타입
        private enum DateTypeEnum
        {
            YEAR,
            MON,
            DAY
        }

        /// <summary>
        /// Year, month and day controls of the from date, or of the only date in single mode; every
        /// constructor fills all three keys before calling SetDateCtrl, which reads the YEAR entry.
        /// </summary>
        private Dictionary<DateTypeEnum, Control> _fCtrl;
        /// <summary>
        /// To-date controls; only the two period constructors create this map, so in single mode it
        /// stays null and must only be read on paths reached from period handlers.
        /// </summary>
        private Dictionary<DateTypeEnum, Control> _tCtrl;
        /// <summary>
        /// Handed to each calendar popup as SelectCtrl, and passed again when ShowCalendar reopens
        /// a refused period pick.
        /// </summary>
        private Control _btn;
        /// <summary>
        /// Accounting period start and end, sliced as yyyyMMdd by Substring(0,4), (4,2) and (6,2);
        /// they need at least eight characters or the auto-fill, clamping and message code throws
        /// ArgumentOutOfRangeException. For example, 20230401 gives year 2023, month 04 and day 01.
        /// </summary>
        private string _sDate;
        private string _eDate;

        // 자동 입력 사용 여부
        public bool IsAutoInput
        {
            // Write-only and true by default; only Single_MoveCell and Single_CodeSearch read it,
            // so the period handlers auto-fill regardless of it.
            set { isAutoInput = value; }
        }

        // API 에서 사용자 가 입력 가족을 알수 있게 하흏
        public bool IsInputFrYear
        {
            // True when the from year can be typed in; the handlers treat a disabled year, or a
            // SydaZaLabel year, as locked and derive it from the period instead.
            get { return this._fCtrl[DateTypeEnum.YEAR].Enabled; }
        }

        // API 에서 사용자 가 입력 가족을 알수 있게 하흏
        public bool IsInputToYear
        {
            // Reads _tCtrl, so on an instance built by a single-date constructor it throws
            // NullReferenceException.
            get { return this._tCtrl[DateTypeEnum.YEAR].Enabled; }
        }

        /// <summary>
        /// Signature of the UserMV event; it takes the composite's MoveCell arguments so they can
        /// be forwarded unchanged.
        /// </summary>
        public delegate void User_MoveCell(object sender, DzMoveFocusEventArgs e);
        /// <summary>
        /// Backing delegate for UserMV; it is null while there are no subscribers, which User_Move
        /// checks before invoking.
        /// </summary>
        private User_MoveCell _userMoveCell;
        
        /// <summary>
        /// 텍스트 박스컨트롤 사용시 배경색 처리
        /// </summary>
        /// <param name="ctrl"></param>
        private void DisableTxtCtrl(Control ctrl)
        {
            // Only restyles controls that are already disabled; an enabled control keeps its look.
            if(ctrl.Enabled) return;

            // A disabled editor gets a grey background and border; other control types, such as a
            // SydaZaLabel year, are left untouched.
            if (ctrl as SydaZaTextEditor != null)
            {
                (ctrl as SydaZaTextEditor).BackColor = Color.FromArgb(239, 239, 239);
                (ctrl as SydaZaTextEditor).BorderColor = Color.FromArgb(120, 120, 120);
            }
        }

        /// <summary>
        /// 년도 입력 비활성화
        /// </summary>
        /// <param name="type"></param>
        private void EnableYear(DateGubunEnum type)
        {
            // Leaves Enabled as it is and only passes the chosen side's year to DisableTxtCtrl;
            // ONE matches neither branch and does nothing.
            if (type == DateGubunEnum.FROM)
                DisableTxtCtrl(this._fCtrl[DateTypeEnum.YEAR]);
            else if (type == DateGubunEnum.TO)
                DisableTxtCtrl(this._tCtrl[DateTypeEnum.YEAR]);
        }

        /// <summary>
        /// 년도 입력 비활성화
        /// </summary>
        private void EnableYear()
        {
            // Touches _tCtrl, so only the period constructors call this overload; the single-date
            // constructors call EnableYear(FROM).
            EnableYear(DateGubunEnum.FROM);
            EnableYear(DateGubunEnum.TO);
        }

        /// <summary>
        /// 날짜 컨트롤 이벤트 핸들러
        /// </summary>
        public event User_MoveCell UserMV
        {

            // Adds without a lock: it combines against a snapshot, and CompareExchange writes only
            // if the field still holds that snapshot. Otherwise the returned current value becomes
            // the new snapshot and the loop retries, so a concurrent add or remove is never lost.
            add
            {
                User_MoveCell expected;
                User_MoveCell actual = _userMoveCell;

                do
                {
                    expected = actual;
                    User_MoveCell updated = (User_MoveCell)Delegate.Combine(expected, value);
                    actual = System.Threading.Interlocked.CompareExchange<User_MoveCell>(ref _userMoveCell, updated, expected);
                }
                while (actual != expected);
            }
            // Same retry loop as add, but with Delegate.Remove; removing a handler that was never
            // added leaves the delegate unchanged, so the loop ends on the first pass.
            remove
            {
                User_MoveCell expected;
                User_MoveCell actual = _userMoveCell;

                do
                {
                    expected = actual;
                    User_MoveCell updated = (User_MoveCell)Delegate.Remove(expected, value);
                    actual = System.Threading.Interlocked.CompareExchange<User_MoveCell>(ref _userMoveCell, updated, expected);
                }
                while (actual != expected);
            }
        }        

        private void User_Move(object sender, DzMoveFocusEventArgs e)
        {
            // Passes the composite's MoveCell arguments on to UserMV subscribers, with the day
            // control as sender; with no subscribers nothing happens.
            if (_userMoveCell != null)
            {
                this._userMoveCell(sender, e);
            }
        }
        
        /// <summary>
        /// 일자 자동 입력 여부
        /// </summary>
        private bool isAutoDay = true;
        /// <summary>
        /// Cleared through IsAutoInput. When false, Single_MoveCell skips all auto-fill and
        /// forwards any focus move off the day, and Single_CodeSearch empties a field whose search
        /// text is blank.
        /// </summary>
        private bool isAutoInput = true;

        /// <summary>
        /// Period mode over one composite whose children hold the from parts at indexes 1, 3 and 5,
        /// the to parts at 8, 10 and 12, and the button at 14. The maps are filled before
        /// SetDateCtrl runs, because it compares each control against the YEAR entries.
        /// </summary>
        public FromToDateEx(SydaZaCompositeControl comp, string sAcct, string eAcct)
        {
            if (this._fCtrl == null)
                this._fCtrl = new Dictionary<DateTypeEnum, Control>();

            if (this._tCtrl == null)
                this._tCtrl = new Dictionary<DateTypeEnum, Control>();

            if (this._fCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                this._fCtrl.Add(DateTypeEnum.YEAR, comp.Controls[1]);

            if (this._fCtrl.ContainsKey(DateTypeEnum.MON) == false)
                this._fCtrl.Add(DateTypeEnum.MON, comp.Controls[3]);

            if (this._fCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                this._fCtrl.Add(DateTypeEnum.DAY, comp.Controls[5]);

            if (this._tCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                this._tCtrl.Add(DateTypeEnum.YEAR, comp.Controls[8]);

            if (this._tCtrl.ContainsKey(DateTypeEnum.MON) == false)
                this._tCtrl.Add(DateTypeEnum.MON, comp.Controls[10]);

            if (this._tCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                this._tCtrl.Add(DateTypeEnum.DAY, comp.Controls[12]);

            this._sDate = sAcct;
            this._eDate = eAcct;
            this._btn = comp.Controls[14];
            // Every child is passed, not only the six mapped ones, so any other SydaZaTextEditor
            // in the composite also becomes a digit-only, two-character, zero-filled field.
            foreach (Control ctrl in comp.Controls)
            {
                this.SetDateCtrl(ctrl);
            }

            // A SydaZaButton with an empty CodeHelpID is given "CUSTOM"; a non-empty ID, or a
            // control of another type, is kept as it is.
            if (this._btn as SydaZaButton != null)
            {
                if ((this._btn as SydaZaButton).CodeHelpID == string.Empty)
                    (this._btn as SydaZaButton).CodeHelpID = "CUSTOM";
            }

            // Runs after both maps exist; a year editor that is disabled at this point gets the
            // grey styling.
            this.EnableYear();

            // The period handlers are attached last, once every field they read has been set.
            comp.CodeHelp -= new DzCodeHelpEventHandler(comp_CodeHelp);
            comp.CodeHelp += new DzCodeHelpEventHandler(comp_CodeHelp);

            comp.CodeSearch -= new DzCodeHelpEventHandler(comp_CodeSearch);
            comp.CodeSearch += new DzCodeHelpEventHandler(comp_CodeSearch);

            comp.MoveCell -= new DzMoveFocusEventHandler(comp_MoveCell);
            comp.MoveCell += new DzMoveFocusEventHandler(comp_MoveCell);
        }


        /// <summary>
        /// Period mode over separately supplied controls. Both year controls must have a
        /// SydaZaCompositeControl parent; the other parts are not checked. The from and to parts
        /// may sit in one composite or in two.
        /// </summary>
        public FromToDateEx(Control fYear, Control fMon, Control fDay, Control tYear, Control tMon, Control tDay, Control Btn, string sAcct, string eAcct)
        {
            SydaZaCompositeControl fComp = null;
            SydaZaCompositeControl tComp = null;
            
            if (fYear.Parent is SydaZaCompositeControl) fComp = (SydaZaCompositeControl)fYear.Parent;
            if (tYear.Parent is SydaZaCompositeControl) tComp = (SydaZaCompositeControl)tYear.Parent;            
            
            // If either parent is not a composite, only a message box is shown: the maps stay
            // null, nothing is subscribed, and IsInputFrYear and IsInputToYear then throw.
            if (fComp != null && tComp != null)
            {
                if (this._fCtrl == null)
                    this._fCtrl = new Dictionary<DateTypeEnum, Control>();

                if (this._tCtrl == null)
                    this._tCtrl = new Dictionary<DateTypeEnum, Control>();

                if (this._fCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                    this._fCtrl.Add(DateTypeEnum.YEAR, fYear);

                if (this._fCtrl.ContainsKey(DateTypeEnum.MON) == false)
                    this._fCtrl.Add(DateTypeEnum.MON, fMon);

                if (this._fCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                    this._fCtrl.Add(DateTypeEnum.DAY, fDay);

                if (this._tCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                    this._tCtrl.Add(DateTypeEnum.YEAR, tYear);

                if (this._tCtrl.ContainsKey(DateTypeEnum.MON) == false)
                    this._tCtrl.Add(DateTypeEnum.MON, tMon);

                if (this._tCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                    this._tCtrl.Add(DateTypeEnum.DAY, tDay);

                this._sDate = sAcct;
                this._eDate = eAcct;
                this._btn = Btn;
                // Only the six supplied controls are configured here, whereas the single-composite
                // constructor configures every child.
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.YEAR]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.MON]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.DAY]);
                this.SetDateCtrl(this._tCtrl[DateTypeEnum.YEAR]);
                this.SetDateCtrl(this._tCtrl[DateTypeEnum.MON]);
                this.SetDateCtrl(this._tCtrl[DateTypeEnum.DAY]);

                if (this._btn as SydaZaButton != null)
                {
                    if ((this._btn as SydaZaButton).CodeHelpID == string.Empty)
                        (this._btn as SydaZaButton).CodeHelpID = "CUSTOM";
                }

                this.EnableYear();

                fComp.CodeHelp -= new DzCodeHelpEventHandler(comp_CodeHelp);
                fComp.CodeHelp += new DzCodeHelpEventHandler(comp_CodeHelp);

                fComp.CodeSearch -= new DzCodeHelpEventHandler(comp_CodeSearch);
                fComp.CodeSearch += new DzCodeHelpEventHandler(comp_CodeSearch);

                fComp.MoveCell -= new DzMoveFocusEventHandler(comp_MoveCell);
                fComp.MoveCell += new DzMoveFocusEventHandler(comp_MoveCell);

                // When both years share one composite, tComp is fComp, and this remove-then-add
                // replaces the handler just attached instead of adding a second copy, since
                // delegates with the same target and method compare equal.
                tComp.CodeHelp -= new DzCodeHelpEventHandler(comp_CodeHelp);
                tComp.CodeHelp += new DzCodeHelpEventHandler(comp_CodeHelp);

                tComp.CodeSearch -= new DzCodeHelpEventHandler(comp_CodeSearch);
                tComp.CodeSearch += new DzCodeHelpEventHandler(comp_CodeSearch);

                tComp.MoveCell -= new DzMoveFocusEventHandler(comp_MoveCell);
                tComp.MoveCell += new DzMoveFocusEventHandler(comp_MoveCell);
            }
            else
            {
                MessageBox.Show("컴포지트 매개변수가 NULL 입니다.\r\n컨트롤의 부모 컴포지트를 확인하세요.");
            }
        }

        /// <summary>
        /// Single-date mode: only _fCtrl is built, the Single_* handlers are attached, and
        /// isAutoDay keeps its default of true.
        /// </summary>
        public FromToDateEx(Control Year, Control Mon, Control Day, Control Btn, string sAcct, string eAcct)
        {
            SydaZaCompositeControl comp = null;
            // The year's parent must be a composite; with any other parent, only an error message
            // is shown and nothing is subscribed.
            if (Year.Parent is SydaZaCompositeControl) comp = Year.Parent as SydaZaCompositeControl;

            if (comp != null)
            {
                if (this._fCtrl == null)
                    this._fCtrl = new Dictionary<DateTypeEnum, Control>();

                if (this._fCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                    this._fCtrl.Add(DateTypeEnum.YEAR, Year);

                if (this._fCtrl.ContainsKey(DateTypeEnum.MON) == false)
                    this._fCtrl.Add(DateTypeEnum.MON, Mon);

                if (this._fCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                    this._fCtrl.Add(DateTypeEnum.DAY, Day);

                this._sDate = sAcct;
                this._eDate = eAcct;
                this._btn = Btn;

                if (this._btn as SydaZaButton != null)
                {
                    if ((this._btn as SydaZaButton).CodeHelpID == string.Empty)
                        (this._btn as SydaZaButton).CodeHelpID = "CUSTOM";
                }

                this.SetDateCtrl(this._fCtrl[DateTypeEnum.YEAR]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.MON]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.DAY]);

                // Only the from side exists, so EnableYear(FROM) is used; the parameterless
                // overload would read the null _tCtrl.
                this.EnableYear(DateGubunEnum.FROM);

                // A combo-box month becomes a numeric list bounded by the period's start and end
                // months; for 20230401 to 20240331 these are 4 and 3. FinishEdit and
                // SelectedIndexChanged are then attached so that each pick is checked. A
                // text-editor month gets neither.
                if (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox != null)
                {
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).MaxLength = 2;
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SetComboType = SydaZaComboBox.ComboTypes.NumberComboBox;
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox)._StartMon = int.Parse(this._sDate.Substring(4, 2));
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox)._EndMon = int.Parse(this._eDate.Substring(4, 2));
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SetAddRange();

                    comp.FinishEdit -= new DzEditEventHandler(Single_FinishEdit);
                    comp.FinishEdit += new DzEditEventHandler(Single_FinishEdit);
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SelectedIndexChanged -= new EventHandler(Single_SelectedIndexChanged);
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SelectedIndexChanged += new EventHandler(Single_SelectedIndexChanged);
                }

                // The calendar and search handlers are attached whatever the month control's type.
                comp.CodeHelp -= new DzCodeHelpEventHandler(Single_CodeHelp);
                comp.CodeHelp += new DzCodeHelpEventHandler(Single_CodeHelp);

                comp.CodeSearch -= new DzCodeHelpEventHandler(Single_CodeSearch);
                comp.CodeSearch += new DzCodeHelpEventHandler(Single_CodeSearch);

                comp.MoveCell -= new DzMoveFocusEventHandler(Single_MoveCell);
                comp.MoveCell += new DzMoveFocusEventHandler(Single_MoveCell);
            }
            else
            {
                MessageBox.Show("Error : 날짜 컨트롤의 부모가 컴포지트인지 확인하세요.");
            }
        }

        /// <summary>
        /// Same as the single-date constructor above, plus isDayAutoInput. That flag decides
        /// whether Enter on a blank day fills in the period start day, and whether a zero day
        /// search is cancelled or cleared.
        /// </summary>
        public FromToDateEx(Control Year, Control Mon, Control Day, Control Btn, string sAcct, string eAcct, bool isDayAutoInput)
        {
            SydaZaCompositeControl comp = null;
            if (Year.Parent is SydaZaCompositeControl) comp = Year.Parent as SydaZaCompositeControl;

            if (comp != null)
            {
                if (this._fCtrl == null)
                    this._fCtrl = new Dictionary<DateTypeEnum, Control>();

                if (this._fCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                    this._fCtrl.Add(DateTypeEnum.YEAR, Year);

                if (this._fCtrl.ContainsKey(DateTypeEnum.MON) == false)
                    this._fCtrl.Add(DateTypeEnum.MON, Mon);

                if (this._fCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                    this._fCtrl.Add(DateTypeEnum.DAY, Day);

                this._sDate = sAcct;
                this._eDate = eAcct;
                this._btn = Btn;
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.YEAR]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.MON]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.DAY]);

                if (this._btn as SydaZaButton != null)
                {
                    if ((this._btn as SydaZaButton).CodeHelpID == string.Empty)
                        (this._btn as SydaZaButton).CodeHelpID = "CUSTOM";
                }
                                
                // Read at event time by Single_MoveCell and Single_CodeSearch.
                this.isAutoDay = isDayAutoInput;
                this.EnableYear(DateGubunEnum.FROM);

                if (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox != null)
                {
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).MaxLength = 2;
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SetComboType = SydaZaComboBox.ComboTypes.NumberComboBox;
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox)._StartMon = int.Parse(this._sDate.Substring(4, 2));
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox)._EndMon = int.Parse(this._eDate.Substring(4, 2));
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SetAddRange();

                    comp.FinishEdit -= new DzEditEventHandler(Single_FinishEdit);
                    comp.FinishEdit += new DzEditEventHandler(Single_FinishEdit);
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SelectedIndexChanged -= new EventHandler(Single_SelectedIndexChanged);
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SelectedIndexChanged += new EventHandler(Single_SelectedIndexChanged);
                }

                comp.CodeHelp -= new DzCodeHelpEventHandler(Single_CodeHelp);
                comp.CodeHelp += new DzCodeHelpEventHandler(Single_CodeHelp);

                comp.CodeSearch -= new DzCodeHelpEventHandler(Single_CodeSearch);
                comp.CodeSearch += new DzCodeHelpEventHandler(Single_CodeSearch);

                comp.MoveCell -= new DzMoveFocusEventHandler(Single_MoveCell);
                comp.MoveCell += new DzMoveFocusEventHandler(Single_MoveCell);
            }
            else
            {
                MessageBox.Show("Error : 날짜 컨트롤의 부모가 컴포지트인지 확인하세요.");
            }
        }

        public FromToDateEx(SydaZaCompositeControl comp, string sAcct, string eAcct, bool isDayAutoInput)
        {            
            // A composite with fewer than eight inner controls shows a message and returns with
            // the maps still null. A null composite skips this check and reaches the else branch
            // below.
            if (comp != null && comp.InnerControl.Count < 8)
            {
                SydaZaMessageBox.Show("컴포지트 자식 컨트롤의 인덱스가 일치하지 않아 사용할 수 없습니다.");
                return;
            }

            if (comp != null)
            {
                if (this._fCtrl == null)
                    this._fCtrl = new Dictionary<DateTypeEnum, Control>();

                if (this._fCtrl.ContainsKey(DateTypeEnum.YEAR) == false)
                    this._fCtrl.Add(DateTypeEnum.YEAR, comp.Controls[1]);

                if (this._fCtrl.ContainsKey(DateTypeEnum.MON) == false)
                    this._fCtrl.Add(DateTypeEnum.MON, comp.Controls[3]);

                if (this._fCtrl.ContainsKey(DateTypeEnum.DAY) == false)
                    this._fCtrl.Add(DateTypeEnum.DAY, comp.Controls[5]);

                this._sDate = sAcct;
                this._eDate = eAcct;
                // Here the button is child 7, whereas in the period composite it is child 14.
                this._btn = comp.Controls[7];
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.YEAR]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.MON]);
                this.SetDateCtrl(this._fCtrl[DateTypeEnum.DAY]);

                if (this._btn as SydaZaButton != null)
                {
                    if ((this._btn as SydaZaButton).CodeHelpID == string.Empty)
                        (this._btn as SydaZaButton).CodeHelpID = "CUSTOM";
                }

                this.isAutoDay = isDayAutoInput;
                this.EnableYear(DateGubunEnum.FROM);

                if (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox != null)
                {
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).MaxLength = 2;
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SetComboType = SydaZaComboBox.ComboTypes.NumberComboBox;
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox)._StartMon = int.Parse(this._sDate.Substring(4, 2));
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox)._EndMon = int.Parse(this._eDate.Substring(4, 2));
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SetAddRange();

                    comp.FinishEdit -= new DzEditEventHandler(Single_FinishEdit);
                    comp.FinishEdit += new DzEditEventHandler(Single_FinishEdit);
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SelectedIndexChanged -= new EventHandler(Single_SelectedIndexChanged);
                    (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox).SelectedIndexChanged += new EventHandler(Single_SelectedIndexChanged);
                }

                comp.CodeHelp -= new DzCodeHelpEventHandler(Single_CodeHelp);
                comp.CodeHelp += new DzCodeHelpEventHandler(Single_CodeHelp);

                comp.CodeSearch -= new DzCodeHelpEventHandler(Single_CodeSearch);
                comp.CodeSearch += new DzCodeHelpEventHandler(Single_CodeSearch);

                comp.MoveCell -= new DzMoveFocusEventHandler(Single_MoveCell);
                comp.MoveCell += new DzMoveFocusEventHandler(Single_MoveCell);
            }
            else
            {
                MessageBox.Show("Error : 날짜 컨트롤의 부모가 컴포지트인지 확인하세요.");
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Single_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            // Single-date Enter handling; which part is losing focus decides what is filled. While
            // auto input is on, keys other than Return do nothing here.
            if (isAutoInput)
            {
                if (e.Keyboard == Keys.Return)
                {
                    // An empty, editable year takes the period start year, for example 2023 for
                    // 20230401.
                    if (e.KillControl == this._fCtrl[DateTypeEnum.YEAR])
                    {
                        if (e.KillControl.Text == string.Empty && e.KillControl.Enabled)
                            e.KillControl.Text = this._sDate.Substring(0, 4);
                    }
                    else if (e.KillControl == this._fCtrl[DateTypeEnum.MON])
                    {
                        if (e.KillControl.Text == string.Empty)
                        {
                            // When the year is locked, filling the month also sets the year.
                            if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                            {
                                string today = DateTime.Now.ToString("yyyyMMdd");
                                // If today lies in the period, the month is today's month. The
                                // year is the start year when that month is on or after the start
                                // month, and the end year otherwise. For 20230401 to 20240331 and
                                // a date in February 2024, 02 is below 04, so the year is 2024.
                                if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, today))
                                {
                                    //2010.01.05 년월이 회계기간 마지막 달인데 다음 회계년도로 입력되는 문제
                                    this._fCtrl[DateTypeEnum.YEAR].Text = ((int.Parse(today.Substring(4, 2)) >= int.Parse(this._sDate.Substring(4, 2))) ? this._sDate.Substring(0, 4) : this._eDate.Substring(0, 4));
                                    e.KillControl.Text = today.Substring(4, 2);
                                }
                                else
                                {
                                    // Outside the period, the period's start year and start month
                                    // are used.
                                    this._fCtrl[DateTypeEnum.YEAR].Text = this._sDate.Substring(0, 4);
                                    e.KillControl.Text = this._sDate.Substring(4, 2);
                                }
                            }
                            else
                            {
                                // With an editable year, only the month is filled, with the start
                                // month, and the year is left as typed.
                                e.KillControl.Text = this._sDate.Substring(4, 2);
                            }

                            // A combo-box month is rechecked against an existing day, and a true
                            // result from CheckDate cancels the move.
                            if (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox != null)
                            {
                                if (this._fCtrl[DateTypeEnum.DAY].Text != string.Empty)
                                    e.Cancel = CheckDate(DateTypeEnum.MON, e.KillControl);
                            }
                        }
                    }
                    else if (e.KillControl == this._fCtrl[DateTypeEnum.DAY])
                    {
                        // A blank day takes the start day only when isAutoDay is on; either way,
                        // UserMV subscribers are then told about the move.
                        if (e.KillControl.Text == string.Empty)
                            if (this.isAutoDay)
                                e.KillControl.Text = this._sDate.Substring(6, 2);

                        this.User_Move(e.KillControl, e);
                    }
                }
            }
            else
            {
                // With auto input off, any focus move off the day is forwarded, whatever the key,
                // and nothing is filled.
                if (e.KillControl == this._fCtrl[DateTypeEnum.DAY])
                    this.User_Move(e.KillControl, e);
            }
        }

        /// <summary>날짜 체크</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Single_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs the check only for its side effects: the year may be derived and the day
            // clamped, but the selection change is never refused.
            CheckDate(DateTypeEnum.MON, sender);
        }

        private void Single_FinishEdit(object sender, DzEditEventArgs e)
        {
            // Only combo-box senders are checked here; text-editor months and days are validated
            // through CodeSearch.
            if (sender is SydaZaComboBox)
            {
                if (sender.Equals(this._fCtrl[DateTypeEnum.MON]))
                    e.Cancel = CheckDate(DateTypeEnum.MON, sender);
                else if (sender.Equals(this._fCtrl[DateTypeEnum.DAY]))
                    e.Cancel = CheckDate(DateTypeEnum.DAY, sender);
            }
        }

        private void Single_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            Control ctrl = sender as Control;
            // With auto input off, blank search text clears the field and skips validation.
            if (isAutoInput == false)
            {
                if (e.SearchData.Trim() == string.Empty)
                {
                    ctrl.Text = string.Empty;
                    return;
                }
            }

            // Zero here usually means the field was blank (see BlankAsZeroInt.Parse), so an
            // empty day falls through to auto-fill or clearing rather than validation.
            if (BlankAsZeroInt.Parse(e.SearchData) == 0)
            {
                // A zero or blank day is cancelled when auto day fill is on, and emptied
                // otherwise; a zero in any other part is cancelled. Typed text such as "00" lands
                // here too.
                if (ctrl.Equals(this._fCtrl[DateTypeEnum.DAY]))
                {
                    if (isAutoDay) e.Cancel = true;
                    else ctrl.Text = string.Empty;
                }
                else
                    e.Cancel = true;
            }
            else
            {
                // Non-zero months and days go to the CheckDate overload that edits e.SearchData
                // and e.Cancel; other parts, such as the year, pass unchecked.
                if (sender.Equals(this._fCtrl[DateTypeEnum.MON]))
                    CheckDate(DateTypeEnum.MON, sender, e);
                else if (sender.Equals(this._fCtrl[DateTypeEnum.DAY]))
                    CheckDate(DateTypeEnum.DAY, sender, e);
            }
        }

        private void Single_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            // Single-date code help opens a one-month calendar.
            CalInit(SydaZaCalendar.CALENDAR_NUM.MONTH_FORMAT);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comp_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            // Period Enter handling: each blank part is filled from the period bounds, the from
            // side from _sDate and the to side from _eDate. It ignores isAutoInput and isAutoDay.
            // For 20230401 to 20240331, pressing Enter through blank fields gives 2023/04/01 and
            // 2024/03/31.
            if (e.KillControl == this._fCtrl[DateTypeEnum.YEAR] && e.Keyboard == Keys.Return)
            {
                if (e.KillControl.Text == string.Empty && e.KillControl.Enabled)
                    e.KillControl.Text = this._sDate.Substring(0, 4);
            }
            else if (e.KillControl == this._fCtrl[DateTypeEnum.MON] && e.Keyboard == Keys.Return)
            {
                if (e.KillControl.Text == string.Empty)
                {
                    // A locked from year is overwritten with the start year whenever a blank month
                    // is filled, even if the year already held text.
                    if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                        this._fCtrl[DateTypeEnum.YEAR].Text = this._sDate.Substring(0, 4);

                    e.KillControl.Text = this._sDate.Substring(4, 2);
                }
            }
            else if (e.KillControl == this._fCtrl[DateTypeEnum.DAY] && e.Keyboard == Keys.Return)
            {
                if (e.KillControl.Text == string.Empty)
                {
                    // Unlike Single_MoveCell, the day is filled without checking isAutoDay.
                    e.KillControl.Text = this._sDate.Substring(6, 2);
                }
            }
            else if (e.KillControl == this._tCtrl[DateTypeEnum.YEAR] && e.Keyboard == Keys.Return)
            {
                if (e.KillControl.Text == string.Empty && e.KillControl.Enabled)
                    e.KillControl.Text = this._eDate.Substring(0, 4);
            }
            else if (e.KillControl == this._tCtrl[DateTypeEnum.MON] && e.Keyboard == Keys.Return)
            {
                if (e.KillControl.Text == string.Empty)
                {
                    if (!this._tCtrl[DateTypeEnum.YEAR].Enabled || this._tCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                        this._tCtrl[DateTypeEnum.YEAR].Text = this._eDate.Substring(0, 4);

                    e.KillControl.Text = this._eDate.Substring(4, 2);
                }
            }
            else if (e.KillControl == this._tCtrl[DateTypeEnum.DAY] && e.Keyboard == Keys.Return)
            {
                if (e.KillControl.Text == string.Empty)
                {
                    e.KillControl.Text = this._eDate.Substring(6, 2);
                }
                // In period mode, only Enter on the to day raises UserMV, and it does so whether
                // or not the day was blank.
                this.User_Move(e.KillControl, e);
            }
        }

        private void comp_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            Control ctrl = sender as Control;
            // Zero or blank search text is cancelled for every part in period mode; there is no
            // clearing path here.
            if (BlankAsZeroInt.Parse(e.SearchData) == 0)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // Month and day of either side are checked; CheckDate picks the side by which map
                // holds the sender.
                if (sender.Equals(this._fCtrl[DateTypeEnum.MON]) || sender.Equals(this._tCtrl[DateTypeEnum.MON]))
                    CheckDate(DateTypeEnum.MON, sender, e);
                else if (sender.Equals(this._fCtrl[DateTypeEnum.DAY]) || sender.Equals(this._tCtrl[DateTypeEnum.DAY]))
                    CheckDate(DateTypeEnum.DAY, sender, e);
            }
        }

        private void comp_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            // Period code help opens a two-date calendar.
            CalInit(SydaZaCalendar.CALENDAR_NUM.PERIOD_FORMAT);
        }

        /// <summary>날짜 컨트롤에 속성 설정</summary>
        /// <param name="ctrl">
        /// <para>InputChars: 입력 가능한 문자 설정</para>
        /// <para>MaxLength: 년도 4자리, 월/일 2자리</para>
        /// <para>IsFillToZero: 월/일 앞에 0을 붙임</para>
        /// </param>
        private void SetDateCtrl(Control ctrl)
        {
            // Only SydaZaTextEditor controls are configured; a combo-box month is set up by the
            // single-date constructors instead.
            if (ctrl as SydaZaTextEditor != null)
            {
                SydaZaTextEditor date = ctrl as SydaZaTextEditor;
                //날짜타입 셋팅
                date.InputChars = "0123456789";
                // A year takes four digits, and any other editor is treated as a month or day. The
                // _tCtrl null test is needed because the single-date constructors call this with
                // no to map.
                if (date.Equals(this._fCtrl[DateTypeEnum.YEAR]) || (this._tCtrl != null && date.Equals(this._tCtrl[DateTypeEnum.YEAR])))
                {
                    date.MaxLength = 4;
                }
                else
                {
                    //앞에 0을 붙임
                    date.IsFillToZero = true;
                    date.MaxLength = 2;
                }
            }
        }

        /// <summary>날짜 컨트롤 초기화</summary>
        private void ClearDate()
        {
            // Needs both maps, so it applies only to an instance built in period mode.
            this._fCtrl[DateTypeEnum.YEAR].Text = string.Empty;
            this._fCtrl[DateTypeEnum.MON].Text = string.Empty;
            this._fCtrl[DateTypeEnum.DAY].Text = string.Empty;
            this._tCtrl[DateTypeEnum.YEAR].Text = string.Empty;
            this._tCtrl[DateTypeEnum.MON].Text = string.Empty;
            this._tCtrl[DateTypeEnum.DAY].Text = string.Empty;
        }

        /// <summary>날짜 컨트롤 셋팅</summary>
        /// <param name="from">8자리 날짜형식</param>
        /// <param name="to">8자리 날짜형식</param>
        private void SetDateAll(string from, string to)
        {
            // Expects two yyyyMMdd strings, for example 20230401 and 20240331, giving 2023/04/01
            // and 2024/03/31. A short or null string throws inside Substring, and the empty catch
            // stops there, so fields before the failing one keep their new text.
            try
            {
                this._fCtrl[DateTypeEnum.YEAR].Text = from.Substring(0, 4);
                this._fCtrl[DateTypeEnum.MON].Text = from.Substring(4, 2);
                this._fCtrl[DateTypeEnum.DAY].Text = from.Substring(6, 2);
                this._tCtrl[DateTypeEnum.YEAR].Text = to.Substring(0, 4);
                this._tCtrl[DateTypeEnum.MON].Text = to.Substring(4, 2);
                this._tCtrl[DateTypeEnum.DAY].Text = to.Substring(6, 2);
            }
            catch { }
        }

        /// <summary>날짜 컨트롤 셋팅</summary>
        /// <param name="oneDate">insert시 사용</param>
        private void SetDateAll(string oneDate)
        {
            try
            {
                // Single-date counterpart used for a one-month calendar pick; a short string
                // leaves the same partial update.
                this._fCtrl[DateTypeEnum.YEAR].Text = oneDate.Substring(0, 4);
                this._fCtrl[DateTypeEnum.MON].Text = oneDate.Substring(4, 2);
                this._fCtrl[DateTypeEnum.DAY].Text = oneDate.Substring(6, 2);
            }
            catch { }
        }

        /// <summary>날짜 컨트롤 셋팅</summary>
        /// <param name="gubun">
        /// <para>0: 사용자 기간 FROM</para>
        /// <para>1: 사용자 기간 TO</para>
        /// </param>
        /// <param name="date">8자리 날짜형식</param>
        private void SetDate(DateGubunEnum gubun, string date)
        {
            // There is no try block here, so a date shorter than eight characters throws to the
            // caller; ONE sets nothing.
            if (gubun == DateGubunEnum.FROM)
            {
                this._fCtrl[DateTypeEnum.YEAR].Text = date.Substring(0, 4);
                this._fCtrl[DateTypeEnum.MON].Text = date.Substring(4, 2);
                this._fCtrl[DateTypeEnum.DAY].Text = date.Substring(6, 2);
            }
            else if (gubun == DateGubunEnum.TO)
            {
                this._tCtrl[DateTypeEnum.YEAR].Text = date.Substring(0, 4);
                this._tCtrl[DateTypeEnum.MON].Text = date.Substring(4, 2);
                this._tCtrl[DateTypeEnum.DAY].Text = date.Substring(6, 2);
            }
        }

        /// <summary>날짜 컨트롤 Text</summary>
        /// <param name="gubun">
        /// <para>0: 사용자 기간 FROM</para>
        /// <para>1: 사용자 기간 TO</para>
        /// </param>
        /// <returns>8자리 날짜형식</returns>
        private string GetDate(DateGubunEnum gubun)
        {
            // Joins the three texts as they stand, without padding; whatever CheckUtil.HfxIsDate
            // rejects comes back as an empty string, so callers test the result instead of
            // catching.
            string date = string.Empty;
            if (gubun == DateGubunEnum.FROM)
                date = string.Format("{0}{1}{2}", this._fCtrl[DateTypeEnum.YEAR].Text, this._fCtrl[DateTypeEnum.MON].Text, this._fCtrl[DateTypeEnum.DAY].Text);
            else if (gubun == DateGubunEnum.TO)
                date = string.Format("{0}{1}{2}", this._tCtrl[DateTypeEnum.YEAR].Text, this._tCtrl[DateTypeEnum.MON].Text, this._tCtrl[DateTypeEnum.DAY].Text);
            else if (gubun == DateGubunEnum.ONE)
                date = string.Format("{0}{1}{2}", this._fCtrl[DateTypeEnum.YEAR].Text, this._fCtrl[DateTypeEnum.MON].Text, this._fCtrl[DateTypeEnum.DAY].Text);

            if (CheckUtil.HfxIsDate(date)) return date;
            return string.Empty;
        }

        private void ShowCalendar(Control ctrl)
        {
            try
            {
                // Opens a fresh non-modal period calendar preset to the whole accounting period;
                // it is used after a picked range was refused.
                SydaZaCalendar smallCal = new SydaZaCalendar();
                smallCal.AccountingStartDay = this._sDate;
                smallCal.SelectCtrl = ctrl;
                smallCal.CalNum = SydaZaCalendar.CALENDAR_NUM.PERIOD_FORMAT;

                smallCal.SetDate(this._sDate, this._eDate);
                // The new calendar also reports through cal_DateSelected, so its pick is validated
                // the same way.
                smallCal.DateSelected -= new SydaZaCalendarEventHandler(cal_DateSelected);
                smallCal.DateSelected += new SydaZaCalendarEventHandler(cal_DateSelected);
                smallCal.Show();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>달력</summary>
        /// <param name="type">
        /// <para>MONTH_FORMAT: 1개의 달력</para>
        /// <para>PERIOD_FORMAT: 기간</para>
        /// </param>
        private void CalInit(SydaZaCalendar.CALENDAR_NUM type)
        {
            // Builds a modal calendar of the requested kind, seeds it from the fields, and moves
            // focus when the dialog returns OK; the fields themselves are written by
            // cal_DateSelected.
            SydaZaCalendar popCal = new SydaZaCalendar();
            popCal.CalNum = type;
            string from, to, sDate, now;
            if (type == SydaZaCalendar.CALENDAR_NUM.PERIOD_FORMAT)
            {
                popCal.AccountingStartDay = this._sDate;
                popCal.SelectCtrl = this._btn;
                popCal.DateSelected -= new SydaZaCalendarEventHandler(cal_DateSelected);
                popCal.DateSelected += new SydaZaCalendarEventHandler(cal_DateSelected);

                // Each side falls back to its period bound when its fields do not form a valid
                // date, so an empty form opens on the whole period.
                from = GetDate(DateGubunEnum.FROM);
                to = GetDate(DateGubunEnum.TO);
                if (!CheckUtil.HfxIsDate(from)) from = this._sDate;
                if (!CheckUtil.HfxIsDate(to)) to = this._eDate;

                popCal.SetDate(from, to);
                // On OK, focus goes to the to day.
                if (popCal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    this._tCtrl[DateTypeEnum.DAY].Focus();
            }
            else if (type == SydaZaCalendar.CALENDAR_NUM.MONTH_FORMAT)
            {
                popCal.SelectCtrl = this._btn;
                popCal.DateSelected -= new SydaZaCalendarEventHandler(cal_DateSelected);
                popCal.DateSelected += new SydaZaCalendarEventHandler(cal_DateSelected);

                // The single date is read through ONE, which uses the from controls.
                sDate = GetDate(DateGubunEnum.ONE);
                if (!CheckUtil.HfxIsDate(sDate))
                {
                    now = DateTime.Now.ToString("yyyyMMdd");

                    // A blank or invalid date opens on today, except when the year is locked and
                    // today is outside the period; then it opens on the period end.
                    if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                    {
                        //2010.01.05 년월이 회계기간 마지막 달인데 다음 회계년도로 입력되는 문제
                        if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, now))
                            sDate = now;
                        else
                            sDate = this._eDate;
                    }
                    else
                        sDate = now;

                }

                popCal.SetDate(sDate);
                // On OK, focus goes to the day part.
                if (popCal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    this._fCtrl[DateTypeEnum.DAY].Focus();
            }
        }

        /// <summary>달력 선택시 Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cal_DateSelected(object sender, SydaZaCalendarEventArgs e)
        {
            // The calendar's CalNum, set in CalInit or ShowCalendar, decides whether a range or a
            // single date came back.
            SydaZaCalendar cal = sender as SydaZaCalendar;
            SydaZaCalendar.CALENDAR_NUM cType = cal.CalNum;
            if (cType == SydaZaCalendar.CALENDAR_NUM.PERIOD_FORMAT)
            {
                string sDate = e.strStartDate;
                string eDate = e.strEndDate;
                // The range is held to the period only when both years are locked; with either
                // year editable, any range is written straight to the fields.
                if ((!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel) &&
                    (!this._tCtrl[DateTypeEnum.YEAR].Enabled || this._tCtrl[DateTypeEnum.YEAR] is SydaZaLabel))
                {
                    // The message ends with the period as yyyy/MM/dd ~ yyyy/MM/dd, for example
                    // 2023/04/01 ~ 2024/03/31 for 20230401 and 20240331.
                    string ms = "다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}";
                    ms = string.Format(ms, this._sDate.Substring(0, 4), this._sDate.Substring(4, 2), this._sDate.Substring(6, 2),
                        this._eDate.Substring(0, 4), this._eDate.Substring(4, 2), this._eDate.Substring(6, 2));

                    // BusinessUtils.CheckAcctDate decides whether the picked range fits; on
                    // refusal, the user is told and a fresh non-modal calendar opens on the
                    // button.
                    if (BusinessUtils.CheckAcctDate(sDate, eDate, this._sDate, this._eDate))
                        SetDateAll(sDate, eDate);
                    else
                    {
                        SydaZaMessageBox.Show(ms, SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                        ShowCalendar(this._btn);
                    }
                }
                else
                    SetDateAll(sDate, eDate);
            }
            else if (cType == SydaZaCalendar.CALENDAR_NUM.MONTH_FORMAT)
            {
                // A locked year keeps the single date inside the period; an editable year accepts
                // any date.
                if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                {
                    string ms = "다음 기간 내의 기간을 입력해 주십시오.\n{0}/{1}/{2} ~ {3}/{4}/{5}";
                    ms = string.Format(ms, this._sDate.Substring(0, 4), this._sDate.Substring(4, 2), this._sDate.Substring(6, 2),
                        this._eDate.Substring(0, 4), this._eDate.Substring(4, 2), this._eDate.Substring(6, 2));
                    if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, e.strSelectDate))
                        SetDateAll(e.strSelectDate);
                    else
                    {
                        SydaZaMessageBox.Show(ms, SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                        // On refusal, the same calendar is reset to the period start and shown
                        // again modally; on OK, focus goes to the day.
                        cal.SetDate(this._sDate);
                        if (cal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            this._fCtrl[DateTypeEnum.DAY].Focus();
                    }
                }
                else
                    SetDateAll(e.strSelectDate);
            }
        }

        /// <summary>
        /// Validates typed text before it is applied: it reads the new value from e.SearchData, may
        /// rewrite it or neighbouring fields, and sets e.Cancel to refuse it.
        /// </summary>
        private void CheckDate(DateTypeEnum type, object sender, DzCodeHelpEventArgs e)
        {
            Control ctrl = sender as Control;
            // The side is chosen by whether the sender is in _fCtrl, and anything else is taken as
            // the to side; the single-date handlers only pass from controls, so _tCtrl is not read
            // there.
            Control year = this._fCtrl.ContainsValue(ctrl) ? this._fCtrl[DateTypeEnum.YEAR] : this._tCtrl[DateTypeEnum.YEAR];
            Control mon = this._fCtrl.ContainsValue(ctrl) ? this._fCtrl[DateTypeEnum.MON] : this._tCtrl[DateTypeEnum.MON];
            Control day = this._fCtrl.ContainsValue(ctrl) ? this._fCtrl[DateTypeEnum.DAY] : this._tCtrl[DateTypeEnum.DAY];

            if (type == DateTypeEnum.MON) // 월
            {
                // useMon is read before the clamp below, so a typed 13 is still refused even
                // though the field and the search text become 12.
                int useMon = BlankAsZeroInt.Parse(e.SearchData);
                int selYear = BlankAsZeroInt.Parse(year.Text);

                if (int.Parse(e.SearchData) > 12) ctrl.Text = e.SearchData = "12";
                else if (int.Parse(e.SearchData) < 1) ctrl.Text = e.SearchData = "1";


                if (useMon < 1 || useMon > 12)
                {
                    e.Cancel = true;
                }
                else
                {
                    // A locked year is derived from the month: a month before the start month and
                    // no later than the end month belongs to the end year. For 20230401 to
                    // 20240331, 02 gives 2024 and 05 gives 2023.
                    if (!year.Enabled || year is SydaZaLabel)
                    {
                        int sMon = BlankAsZeroInt.Parse(this._sDate.Substring(4, 2));
                        int eMon = BlankAsZeroInt.Parse(this._eDate.Substring(4, 2));

                        //선택한 월이 회계 시작월보다 앞설 때
                        if (useMon < sMon && useMon <= eMon)
                            year.Text = this._eDate.Substring(0, 4);
                        else
                            year.Text = this._sDate.Substring(0, 4);

                        selYear = BlankAsZeroInt.Parse(year.Text);

                        // The year and the search text are compared as one number against the
                        // period's yyyyMM bounds; with search text 02 and year 2024, that is
                        // 202402, inside 202304 to 202403.
                        int mmdd = int.Parse(year.Text + e.SearchData);
                        int sYear = int.Parse(this._sDate.Substring(0, 6));
                        int eYear = int.Parse(this._eDate.Substring(0, 6));

                        if (mmdd < sYear || mmdd > eYear)
                            e.Cancel = true;
                    }
                    else
                    {
                        // An editable but blank year refuses the month, empties it, and sends
                        // focus to the year.
                        if (year.Text == string.Empty)
                        {
                            e.Cancel = true;
                            ctrl.Text = string.Empty;
                            year.Focus();
                            return;
                        }
                    }

                    // An existing day is reconciled with the new month using selYear, which for a
                    // locked year is the derived one.
                    if (day.Text != string.Empty)
                    {
                        int lastDay = CheckUtil.HfxGetLastDay(selYear, useMon);

                        int selDay = BlankAsZeroInt.Parse(day.Text);

                        // Locked-year handling tests the from map's year, even when the to side is
                        // being edited.
                        if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                        {
                            // d is the month's last day and nd the entered day, both as yyyyMMdd
                            // built from the year text and the month field's current text.
                            string d = year.Text + mon.Text + lastDay.ToString("00");
                            string nd = year.Text + mon.Text + selDay.ToString("00");

                            // An in-period day past month end is cut to the last day. If that last
                            // day is itself outside the period, the day becomes the period start
                            // day when the month is the start month, and the end day otherwise.
                            if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, nd))
                            {
                                //일 수가 갈만한 월보다 클경우
                                if (selDay > lastDay)
                                {
                                    if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, d))
                                        day.Text = lastDay.ToString("00");
                                    else
                                    {
                                        if (this._sDate.Substring(0, 6) == d.Substring(0, 6))
                                            day.Text = this._sDate.Substring(6, 2);
                                        else
                                            day.Text = this._eDate.Substring(6, 2);
                                    }
                                }
                            }
                            else
                            {
                                // An out-of-period day is pulled back only in the period's first
                                // or last month: a day above the end day drops to it, and a day
                                // below the start day rises to it.
                                if (mon.Text == this._eDate.Substring(4, 2) && year.Text == this._eDate.Substring(0, 4))
                                {
                                    if (selDay > BlankAsZeroInt.Parse(this._eDate.Substring(6, 2)))
                                        day.Text = this._eDate.Substring(6, 2);
                                }
                                else if (mon.Text == this._sDate.Substring(4, 2) && year.Text == this._sDate.Substring(0, 4))
                                {
                                    if (selDay < BlankAsZeroInt.Parse(this._sDate.Substring(6, 2)))
                                        day.Text = this._sDate.Substring(6, 2);
                                }
                            }
                        }
                        else
                        {
                            // With an editable year, the day is only cut to month end; for
                            // example, 31 under a last day of 29 becomes 29.
                            if (selDay > lastDay)
                                day.Text = lastDay.ToString("00");
                        }
                    }
                }
            }
            else if (type == DateTypeEnum.DAY) // 일
            {
                // A day needs a month first: a blank month cancels the search and moves focus
                // there.
                if (mon.Text == string.Empty)
                {
                    e.Cancel = true;
                    mon.Focus();
                    return;
                }

                // year.Text and mon.Text go through int.Parse, not BlankAsZeroInt, so both must
                // hold digits here.
                int selYear = int.Parse(year.Text);
                int selMon = int.Parse(mon.Text);
                int lastDay = CheckUtil.HfxGetLastDay(selYear, selMon);
                int selDay = int.Parse(e.SearchData);

                if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                {
                    string dd = year.Text + mon.Text + lastDay.ToString("00");

                    // Past month end, the day becomes the last day when that date is in the
                    // period; otherwise the from side takes the period start day and the to side
                    // the end day.
                    if (selDay > lastDay)
                    {
                        if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, dd))
                            ctrl.Text = lastDay.ToString("00");
                        else
                        {
                            if (this._fCtrl.ContainsValue(ctrl))
                                day.Text = this._sDate.Substring(6, 2);
                            else
                                day.Text = this._eDate.Substring(6, 2);
                        }
                    }
                    else
                    {
                        // A day within the month that falls outside the period is refused.
                        string nd = year.Text + mon.Text + selDay.ToString("00");
                        if (!CheckUtil.IsInAccountYear(this._sDate, this._eDate, nd))
                            e.Cancel = true;
                    }
                }
                else
                {
                    // With an editable year, only the month-end cut applies.
                    if (selDay > lastDay)
                        ctrl.Text = lastDay.ToString("00");
                }
            }
        }

        /// <summary>
        /// Same checks as the overload above, but it reads the current control texts instead of
        /// search text and fixes fields in place. It returns true where that overload would cancel;
        /// callers copy the result into their Cancel flag or ignore it.
        /// </summary>
        private bool CheckDate(DateTypeEnum type, object sender)
        {
            Control ctrl = sender as Control;
            Control year = this._fCtrl.ContainsValue(ctrl) ? this._fCtrl[DateTypeEnum.YEAR] : this._tCtrl[DateTypeEnum.YEAR];
            Control mon = this._fCtrl.ContainsValue(ctrl) ? this._fCtrl[DateTypeEnum.MON] : this._tCtrl[DateTypeEnum.MON];
            Control day = this._fCtrl.ContainsValue(ctrl) ? this._fCtrl[DateTypeEnum.DAY] : this._tCtrl[DateTypeEnum.DAY];

            if (type == DateTypeEnum.MON) // 월
            {
                int selMon = BlankAsZeroInt.Parse(mon.Text);
                int selYear = BlankAsZeroInt.Parse(year.Text);

                // An out-of-range or blank month is refused outright, with no clamping.
                if (selMon < 1 || selMon > 12)
                    return true;

                // Derives a locked year exactly as the other overload does.
                if (!year.Enabled || year is SydaZaLabel)
                {
                    int sMon = BlankAsZeroInt.Parse(this._sDate.Substring(4, 2));
                    int eMon = BlankAsZeroInt.Parse(this._eDate.Substring(4, 2));

                    //선택한 월이 회계 시작월보다 앞설 때
                    if (selMon < sMon && selMon <= eMon)
                        year.Text = this._eDate.Substring(0, 4);
                    else
                        year.Text = this._sDate.Substring(0, 4);

                    selYear = BlankAsZeroInt.Parse(year.Text);
                }
                else
                {
                    if (year.Text == string.Empty)
                    {
                        ctrl.Text = string.Empty;
                        year.Focus();
                        return true;
                    }
                }

                if (day.Text != string.Empty)
                {
                    int lastDay = CheckUtil.HfxGetLastDay(selYear, selMon);
                    int selDay = BlankAsZeroInt.Parse(day.Text);
                    if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                    {
                        string d = year.Text + mon.Text + lastDay.ToString("00");

                        // A combo-box month, which is set up only in single mode, snaps any
                        // out-of-period day to the start day or the end day, even when that day is
                        // within the month.
                        if (this._fCtrl[DateTypeEnum.MON] as SydaZaComboBox != null)
                        {
                            //일 수가 갈만한 월보다 클경우
                            if (selDay > lastDay)
                            {
                                if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, d))
                                    day.Text = lastDay.ToString("00");
                                else
                                {
                                    if (this._sDate.Substring(0, 6) == d.Substring(0, 6))
                                        day.Text = this._sDate.Substring(6, 2);
                                    else
                                        day.Text = this._eDate.Substring(6, 2);
                                }
                            }
                            else
                            {
                                // Example: with a period start of 20230415, year 2023, month text
                                // 04 and day 10, d becomes 20230410; if IsInAccountYear rejects
                                // it, its yyyyMM matches the start, so the day becomes 15.
                                d = year.Text + mon.Text + selDay.ToString("00");
                                if (!CheckUtil.IsInAccountYear(this._sDate, this._eDate, d))
                                {
                                    if (this._sDate.Substring(0, 6) == d.Substring(0, 6))
                                        day.Text = this._sDate.Substring(6, 2);
                                    else
                                        day.Text = this._eDate.Substring(6, 2);
                                }
                            }
                        }
                        else
                        {
                            // A text month follows the same in-period rule and first-or-last-month
                            // rule as the search-text overload.
                            string nd = year.Text + mon.Text + lastDay.ToString("00");
                            string od = year.Text + mon.Text + selDay.ToString("00");

                            if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, od))
                            {
                                if (selDay > lastDay)
                                {
                                    if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, nd))
                                        day.Text = lastDay.ToString("00");
                                    else
                                    {
                                        if (this._sDate.Substring(0, 6) == d.Substring(0, 6))
                                            day.Text = this._sDate.Substring(6, 2);
                                        else
                                            day.Text = this._eDate.Substring(6, 2);
                                    }
                                }
                            }
                            else
                            {
                                if (mon.Text == this._eDate.Substring(4, 2) && year.Text == this._eDate.Substring(0, 4))
                                {
                                    if (selDay > BlankAsZeroInt.Parse(this._eDate.Substring(6, 2)))
                                        day.Text = this._eDate.Substring(6, 2);
                                }
                                else if (mon.Text == this._sDate.Substring(4, 2) && year.Text == this._sDate.Substring(0, 4))
                                {
                                    if (selDay < BlankAsZeroInt.Parse(this._sDate.Substring(6, 2)))
                                        day.Text = this._sDate.Substring(6, 2);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (selDay > lastDay)
                            day.Text = lastDay.ToString("00");
                    }
                }
            }
            else if (type == DateTypeEnum.DAY) // 일
            {
                // With a blank month, focus moves there and true is returned.
                if (mon.Text == string.Empty)
                {
                    mon.Focus();
                    return true;
                }
                int selMon = BlankAsZeroInt.Parse(mon.Text);
                int selYear = BlankAsZeroInt.Parse(year.Text);
                int lastDay = CheckUtil.HfxGetLastDay(selYear, selMon);
                // The day is read from the day field, not from search data.
                int selDay = BlankAsZeroInt.Parse(day.Text);

                if (!this._fCtrl[DateTypeEnum.YEAR].Enabled || this._fCtrl[DateTypeEnum.YEAR] is SydaZaLabel)
                {
                    string d = year.Text + mon.Text + lastDay.ToString("00");

                    if (selDay > lastDay)
                    {
                        if (CheckUtil.IsInAccountYear(this._sDate, this._eDate, d))
                            ctrl.Text = lastDay.ToString("00");
                        else
                        {
                            if (this._fCtrl.ContainsValue(ctrl))
                                day.Text = this._sDate.Substring(6, 2);
                            else
                                day.Text = this._eDate.Substring(6, 2);
                        }
                    }
                    else
                    {
                        string nd = year.Text + mon.Text + selDay.ToString("00");
                        // A day within the month that lies outside the period is refused; a day
                        // past month end is fixed in place and accepted.
                        if (!CheckUtil.IsInAccountYear(this._sDate, this._eDate, nd)) return true;
                    }
                }
                else
                {
                    if (selDay > lastDay)
                        ctrl.Text = lastDay.ToString("00");
                }
            }
            // Nothing was refused; any fixes were made in place.
            return false;
        }

        /// <summary>
        /// The int parse of the date handlers here, which takes blank text as 0.
        /// </summary>
        public struct BlankAsZeroInt
        {
            /// <summary>
            /// Blank or whitespace gives 0, and anything else goes to int.Parse, so non-digits
            /// throw FormatException and null throws from Trim. "0" and "00" also give 0, which the
            /// handlers treat the same as blank.
            /// </summary>
            public static int Parse(string s)
            {
                if (s.Trim() == string.Empty) return 0;
                return int.Parse(s);
            }
        }
    }
}

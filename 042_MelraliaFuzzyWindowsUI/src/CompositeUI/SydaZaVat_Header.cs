/*
 * Drives a VAT search header. SetInt reads the company's fiscal start and end year-months from a
 * business object, fills both month combos with that range, and AutoSettingMoth picks the start
 * and end months from the 기수 and 예확 combos. User edits reach m_Container's FinishEdit, MoveCell
 * and EnterCell handlers. There, year and date fields are validated, a filing date is proposed
 * from the end month, field names go out through OnStatusBar, and OnSearchData fires when the
 * control picked by SearchControl finishes. Public properties show, hide or enable composite
 * groups and store _SH_ and _EN_ backup flags that focus routing and month selection later read.
 * StartDate, EndDate and SingoDate build yyyyMMdd strings from the fields and from the _StartYear,
 * _StartMon, _EndYear and _EndMon state, which stays zero until SetInt runs outside design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Framework.Business.Impl.View;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Windows.Interfaces;

using Melralia.Fuzzy.Windows.UI.UIElements;

using Melralia.Interface;
using Melralia.Interface.Business.Object;
using Melralia.Framework.Windows.Interface;
using Melralia.Interface.Business;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.CompositeUI;



namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    public partial class SydaZaVat_Header : BusinessUserControlBase
    {


        #region Delegate(이벤트)

        /// <summary>
        /// Raised by m_Container_FinishEdit, comMonEnd_FinishEdit and the 차수 code-help handlers,
        /// and only after UsrDateCheck passes. The args are always a new DzMoveFocusEventArgs built
        /// with DirectionEnum.editcell and Keys.Return, not the event args those handlers received.
        /// </summary>
        public delegate void SearchData(object sender, DzMoveFocusEventArgs e);
        [Description("조회를 시작한다."), Category("_Melralia")]
        public event SearchData OnSearchData;

        /// <summary>
        /// Receives btnEvent's Checked value from btnEvent_CheckedChanged, so subscribers get the
        /// toggle state instead of a sender.
        /// </summary>
        public delegate void CheckedBtn(bool bChecked);
        [Description("버튼의 체크를 이벤트 처리한다."), Category("_Melralia")]
        public event CheckedBtn OnCheckedBtn;  

        /// <summary>
        /// m_Container_EnterCell passes one fixed string per entered field. Besides the listed
        /// names, comSingo_Gu sends 신고구분, and a field whose Name is not matched there sends
        /// nothing.
        /// </summary>
        public delegate void StatusBar(string status);
        /// <SUMMARY>
        /// status : 스테터스바 설정 : [기수],[예확],[시작년],[종료년],[시작월],[종료월],[신고년],[신고월],[신고일],[과세],[차수] 로 넘어옴
        /// </SUMMARY>
        [Category("_Melralia"), Description("스테터스바 설정 : [기수],[예확],[시작년],[종료년],[시작월],[종료월],[신고년],[신고월],[신고일],[과세],[차수] 로 넘어옴")]
        public event StatusBar OnStatusBar;

        /// <SUMMARY>		
        /// 포커스가 넘어왓을때.
        /// <SUMMARY>
        public delegate void GetFocus(object sender);
        /// <summary>
        /// Raised by m_Container_Enter when focus enters the header anywhere other than the three
        /// filing-date fields. The filing year, month and day are cleared just before the call, so
        /// a subscriber always sees them empty.
        /// </summary>
        [Description("포커스가 넘어왓을때."), Category("_Melralia")]
        public event GetFocus OnGetFocus;

        /// <SUMMARY>
        /// key down 이벤트 처리.
        /// </SUMMARY>
        public delegate void DzkeyDown(object sender, DzKeyEventArgs e);
        /// <summary>
        /// m_Container_KeyDown raises this with a new DzKeyEventArgs constructed from the incoming
        /// one, not with the original args object.
        /// </summary>
        [Description("key down 이벤트 처리."), Category("_Melralia")]
        public event DzkeyDown OnDzkeyDown;


        /// <SUMMARY>
        /// 신고일자 이벤트 처리.
        /// </SUMMARY>
        public delegate void SingoUpdate(object sender, DzEditEventArgs e);
        /// <summary>
        /// Raised from m_Container_FinishEdit when a filing-date field's new value differs from its
        /// old one, after that field's checks pass. The call sits in a try with an empty catch, so
        /// having no subscriber, or a subscriber throwing, does not stop the rest of the edit
        /// handling.
        /// </summary>
        [Description("신고일자 이벤트 처리."), Category("_Melralia")]
        public event SingoUpdate OnSingoUpdate;


        /// <summary>
        /// 과세유형 StartEdit 이벤트 처리.
        /// </summary>
        public delegate void GStartEdit(ref object sender, ref DzEditEventArgs e);
        /// <summary>
        /// compGase's StartEdit sender and args are passed by ref, so a subscriber may reassign
        /// either. compGase_StartEdit does nothing with them after the call returns.
        /// </summary>
        [Description("과세유형 StartEdit 이벤트 처리."), Category("_Melralia")]
        public event GStartEdit OnGStartEdit;

        /// <summary>
        /// 차수 CodeHelp, CodeSearch 이벤트 처리.
        /// </summary>
        public enum HelpAction { CodeHelp, CodeSearch };
        /// <summary>
        /// ChaSu_Codehelp and ChaSu_CodeSearch call this first, with HelpAction naming which one is
        /// running. If the subscriber sets e.Cancel, those handlers return before they normalise
        /// txtChaSu or raise OnSearchData.
        /// </summary>
        public delegate void CSCodeHelp(ref object sender, ref DzCodeHelpEventArgs e, HelpAction h);
        [Category("_Melralia"), Description("차수 CodeHelp, CodeSearch 이벤트 처리.")]
        public event CSCodeHelp OnCSCodeHelp;

        #endregion

        /// <summary>
        /// 검색조건을 넣을 기간 초기치
        /// </summary>

        private int _StartYear = 0;
        /// <summary>
        /// With _StartYear above and the next two fields, this holds the working period that
        /// StartDate and EndDate read, where 0 means unset. SetInt loads the years from the company
        /// profile and loads the months only while _AutoSetting is true. AutoSettingMoth, the
        /// StartDate and EndDate setters, and the month branches of m_Container_FinishEdit
        /// overwrite them later.
        /// </summary>
        private int _StartMon = 0;
        private int _EndYear = 0;
        private int _EndMon = 0;

        /// <summary>
        /// These four hold the company's fiscal range exactly as SetInt read it, and nothing else
        /// in this class writes them. AutoSettingMoth uses them to pick quarter months, and
        /// m_Container_FinishEdit uses them to decide which calendar year a chosen month falls in.
        /// </summary>
        private int nStartYear = 0;
        private int nStartMon = 0;
        private int nEndYear = 0;
        private int nEndMon = 0;

        /// <summary>
        /// Written by the SortText setter, while the SortText getter reads lblSortText.Text
        /// directly.
        /// </summary>
        private string _SortText = "";
        /// <summary>
        /// Focus target used by NextFocus. The designer-side Dispose disposes this control and sets
        /// the field to null, so whatever is assigned through NextControl is disposed along with
        /// this header.
        /// </summary>
        Control _NextControl = null;

        private bool _IsFinished = false;
        /// <summary>
        /// Gates two things: SetInt copying the profile months into _StartMon and _EndMon, and
        /// AutoSettingMoth's automatic quarter selection.
        /// </summary>
        private bool _AutoSetting = true;

        /// <summary>
        /// GetSearchCtl and GetSearchCtl_Sec map each value to one input: 기간 to comMonEnd, 신고 to
        /// txtSinDay, 예확 to comYehak, 과세구분 to comGase, 신고구분 to comSingo_Gu, and 차수 to txtChaSu.
        /// </summary>
        public enum SearchControlEnum { 예확, 기간, 신고, 과세구분, 신고구분, 차수 };

        /// <summary>
        /// Handled by SetFocus(VatHeader_FocusPositionEnum). StartDate and EndDate focus the month
        /// combos, not the year editors.
        /// </summary>
        public enum VatHeader_FocusPositionEnum { First, Search, Last, Auto, StartDate, EndDate };

        /// <summary>
        /// _SearchControl decides when searches start and where Return leaves the header.
        /// _SearchControl_Sec is read only through GetSearchCtl_Sec.
        /// </summary>
        private SearchControlEnum _SearchControl = SearchControlEnum.기간;
        private SearchControlEnum _SearchControl_Sec = SearchControlEnum.기간;

        /// <summary>
        /// SingoGuComboSetting keeps a 신고구분 entry only when the value's name contains that entry's
        /// first letter. For example, 정 yields key 1, 정조 yields keys 1 and 2, 정조수 yields 1 to 3,
        /// and 정조수경폐 yields all five.
        /// </summary>
        public enum SinGoGuComboEnum { 정, 정조, 정조수, 정조수경폐 };
        /// <summary>
        /// The default builds all five 신고구분 entries.
        /// </summary>
        private SinGoGuComboEnum _SinGoCombo = SinGoGuComboEnum.정조수경폐;

        /// <summary>
        /// When true, YeHakSetting gives comYehak three entries with keys 1 to 3; when false, only
        /// keys 1 and 2.
        /// </summary>
        private bool _YeHakEditVisible = false;

        /// <summary>
        /// 숨김처리 백업
        /// </summary>
        #region private bool _SH
        private bool _SH_Gubun = true;
        /// <summary>
        /// The _SH_ flags mirror the Visible values set through the 숨감_ properties, and SetFocus
        /// reads _SH_Gubun and _SH_Gigan instead of asking the controls. The false defaults match
        /// the designer, where compGase, compSingo_Gu, compChaSu and compBigo start hidden.
        /// </summary>
        private bool _SH_Gigan = true;
        private bool _SH_Fin = true;
        private bool _SH_Singo = true;
        /// <summary>
        /// _SH_Btn, _SH_Sort and _SH_Fin are each written by two properties that hide different
        /// controls: the group versus the inner button or label. Each flag therefore reflects
        /// whichever of the two was set last.
        /// </summary>
        private bool _SH_Btn = true;
        private bool _SH_Sort = true;
        private bool _SH_Gase = false;
        private bool _SH_SingoGu = false;
        #endregion

        /// <summary>
        /// 비고사항
        /// </summary>
        private bool _SH_Bigo = false;

        /// <summary>
        /// 비활성화 백업
        /// </summary>
        #region private bool _EN
        private bool _EN_Gubun = true;
        /// <summary>
        /// _EN_Gubun also gates all of AutoSettingMoth. When it is false, CboRefresh repaints
        /// comGisu and comYehak before each FinishEdit and MoveCell, and SetFocus skips compGubun.
        /// </summary>
        private bool _EN_Gigan = true;
        private bool _EN_SingoGu = true;
        private bool _EN_Gase = true;        
        private bool _EN_SingoIl = true;

        /// <summary>
        /// 차수표시 여부
        /// </summary>
        private bool _SH_ChaSu = false;
        /// <summary>
        /// 차수 활성여부
        /// </summary>
        private bool _EN_ChaSu = false;
        /// <summary>
        /// 차수버튼 활성여부
        /// </summary>
        private bool _EN_ChaSuButton = false;
        #endregion
        /// <summary>
        /// 신고일자를 백업
        /// </summary>
        private string _SingoYear = "";
        private string _SingoMonth = "";
        private string _SingoDay = "";

        /// <summary>
        /// 처음 포커스를 세팅
        /// </summary>
        private bool _SearchCtlFocus = false;

        /// <summary>
        /// Write-only, one-shot flag. OnGotFocus reads it, clears it, and focuses the search
        /// control once instead of the first field.
        /// </summary>
        public bool IsSearchCtlFocus
        {
            set { _SearchCtlFocus = value; }
        }

        #region 프로퍼티

        #region 초기입력
        /// <summary>
        /// 일자 설정
        /// </summary>

        [Description("일자 설정"), Category("_Melralia_신고일자")]
        public string SetSingoYear
        {
            // Stores the value and pushes it into txtSinYear. The getter returns the stored copy,
            // so later typing in the field is not reflected here; SingoDate reads the live fields.
            get { return _SingoYear; }
            set
            {
                _SingoYear = value;
                txtSinYear.Text = _SingoYear;
            }
        }

        [Description("일자 설정"), Category("_Melralia_신고일자")]
        public string SetSingoMonth
        {
            // Same stored-copy pattern for comSinMon. Only Text is assigned, not SelectedIndex,
            // and CheckSingoDate reads the month through SelectedIndex.
            get { return _SingoMonth; }
            set
            {
                _SingoMonth = value;
                comSinMon.Text = _SingoMonth;
            }
        }

        [Description("일자 설정"), Category("_Melralia_신고일자")]
        public string SetSingoDay
        {
            // Same stored-copy pattern for txtSinDay. No range check is made here; day validation
            // happens only in m_Container_FinishEdit and CheckSingoDate.
            get { return _SingoDay; }
            set
            {
                _SingoDay = value;
                txtSinDay.Text = _SingoDay;
            }
        }

        #endregion

        #region 비활성화 처리

        /// <summary>
        /// 구분
        /// </summary>

        [Category("_Melralia_컨트롤_비활성화처리"), Description("구분 활성/비활성")]
        public bool 구분_비활성화
        {
            // The value goes straight to compGubun.Enabled, so true enables the group. False also
            // makes SetFocus start at compGigan or compSingo_Gu and turns AutoSettingMoth into a
            // no-op.
            get { return _EN_Gubun; }
            set
            {
                _EN_Gubun = value;
                compGubun.Enabled = _EN_Gubun;
            }
        }

        /// <summary>
        /// 기간
        /// </summary>
        [Category("_Melralia_컨트롤_비활성화처리"), Description("기간 활성/비활성")]
        public bool 기간_비활성화
        {
            // True enables compGigan. The two year editors inside it have their own Enabled state,
            // which SetInt sets from whether the fiscal years differ, so enabling the group does
            // not by itself make the years editable.
            get { return _EN_Gigan; }
            set
            {
                _EN_Gigan = value;
                compGigan.Enabled = _EN_Gigan;
            }
        }

        /// <summary>
        /// 신고구분
        /// </summary>
        [Category("_Melralia_컨트롤_비활성화처리"), Description("기간 활성/비활성")]
        public bool 신고구분_비활성화
        {
            // Writes compSingo_Gu.Enabled directly, and the getter returns the backup flag.
            get { return _EN_SingoGu; }
            set
            {
                _EN_SingoGu = value;
                compSingo_Gu.Enabled = _EN_SingoGu;
            }
        }

        /// <summary>
        /// 과세유무
        /// </summary>
        [Description("과세 활성/비활성"), Category("_Melralia_컨트롤_비활성화처리")]
        public bool 과세_비활성화
        {
            // Writes compGase.Enabled directly. compGase_StartEdit still forwards StartEdit to
            // OnGStartEdit whenever the group raises it.
            get { return _EN_Gase; }
            set
            {
                _EN_Gase = value;
                compGase.Enabled = _EN_Gase;
            }
        }

        /// <summary>
        /// 신고일자
        /// </summary>
        [Description("신고일자 활성/비활성"), Category("_Melralia_컨트롤_비활성화처리")]
        public bool 신고일자_비활성화
        {
            // Writes compSingo.Enabled, the group that holds the filing year, month and day
            // editors.
            get { return _EN_SingoIl; }
            set
            {
                _EN_SingoIl = value;
                compSingo.Enabled = _EN_SingoIl;
            }
        }

        /// <summary>
        /// 차수 
        /// </summary>
        [Category("_Melralia_컨트롤_비활성화처리"), Description("차수 활성/비활성")]
        public bool 차수_비활성화
        {
            // Enabling compChaSu reapplies a false _EN_ChaSuButton to BtnChaSu, so the code-help
            // button stays off inside an enabled group. A true button flag leaves BtnChaSu as it
            // is, and disabling only turns off the group. Callers in this class set 차수버튼_비활성화
            // before this property.
            get { return _EN_ChaSu; }
            set
            {
                _EN_ChaSu = value;
                if (_EN_ChaSu)
                {
                    compChaSu.Enabled = _EN_ChaSu;
                    if (_EN_ChaSuButton == false)
                    {
                        BtnChaSu.Enabled = _EN_ChaSuButton;
                    }
                }
                else
                {
                    compChaSu.Enabled = _EN_ChaSu;
                }
            }
        }

        /// <summary>
        /// 차수 버튼
        /// </summary>
        [Category("_Melralia_컨트롤_비활성화처리"), Description("차수 버튼 활성/비활성")]
        public bool 차수버튼_비활성화
        {
            // Writes BtnChaSu.Enabled directly. Because WinForms disables children of a disabled
            // parent, this has a visible effect only while compChaSu is enabled.
            get { return _EN_ChaSuButton; }
            set
            {
                _EN_ChaSuButton = value;
                BtnChaSu.Enabled = _EN_ChaSuButton;
            }
        }

        #endregion

        #region 보이기/감추기 처리

        [Category("_Melralia_컨트롤_보이기/감추기 처리"), Description("과세구분 보이기/감추기")]
        public bool 숨감_과세구분
        {
            // Default false matches compGase's designer Visible=false. The combo's value can still
            // be read through 과세구분 while the group is hidden.
            get { return _SH_Gase; }
            set
            {
                _SH_Gase = value;
                compGase.Visible = _SH_Gase;
            }
        }


        /// <summary>
        /// 구분
        /// </summary>
        [Description("구분 보이기/감추기"), Category("_Melralia_컨트롤_보이기/감추기 처리")]
        public bool 숨감_구분
        {
            // Hiding compGubun also redirects SetFocus() and SetFocus(First) to compGigan, or to
            // compSingo_Gu when the period group is hidden too.
            get { return _SH_Gubun; }
            set
            {
                _SH_Gubun = value;                
                compGubun.Visible = _SH_Gubun;
            }
        }

        /// <summary>
        /// 기간
        /// </summary>
        [Category("_Melralia_컨트롤_보이기/감추기 처리"), Description("기간 보이기/감추기")]
        public bool 숨감_기간
        {
            // _SH_Gigan also decides whether m_Container_FinishEdit proposes a filing date after
            // the search control finishes, and which group SetFocus uses as the first stop.
            get { return _SH_Gigan; }
            set
            {
                _SH_Gigan = value;                
                compGigan.Visible = _SH_Gigan;
            }
        }

        [Description("신고구분 보이기/감추기"), Category("_Melralia_컨트롤_보이기/감추기 처리")]
        public bool 숨감_신고구분
        {
            // Default false matches compSingo_Gu's designer Visible=false. SetFocus may still
            // focus this group when both 구분 and 기간 are unavailable.
            get { return _SH_SingoGu; }
            set
            {
                _SH_SingoGu = value;
                compSingo_Gu.Visible = _SH_SingoGu;
            }
        }


        /// <summary>
        /// 차수
        /// </summary>
        [Category("_Melralia_컨트롤_보이기/감추기 처리"), Description("차수 보이기/감추기")]
        public bool 숨감_차수
        {
            // Default false matches compChaSu's designer Visible=false. Enabling is separate,
            // through 차수_비활성화 and AutoSettingMoth.
            get { return _SH_ChaSu; }
            set
            {
                _SH_ChaSu = value;
                compChaSu.Visible = _SH_ChaSu;
            }
        }

        /// <summary>
        /// 신고일
        /// </summary>
        [Description("신고기간 보이기/감추기"), Category("_Melralia_컨트롤_보이기/감추기 처리")]
        public bool 숨감_신고
        {
            get { return _SH_Singo; }
            set
            {
                _SH_Singo = value;
                compSingo.Visible = _SH_Singo;
            }
        }

        /// <summary>
        /// 내용버튼
        /// </summary>
        [Category("_Melralia_컨트롤_보이기/감추기 처리"), Description("내용버튼 보이기/감추기")]
        public bool 숨감_버튼
        {
            // Hides the whole compBtn group. IsEventContents shares _SH_Btn but hides only
            // btnEvent inside the group.
            get { return _SH_Btn; }
            set
            {
                _SH_Btn = value;
                compBtn.Visible = _SH_Btn;
            }
        }

        /// <summary>
        /// 정렬
        /// </summary>
        [Category("_Melralia_컨트롤_보이기/감추기 처리"), Description("정렬 보이기/감추기")]
        public bool 숨감_정렬
        {
            // Hides the compSort group. lblSortTextVisible shares _SH_Sort but hides only
            // lblSortText.
            get { return _SH_Sort; }
            set
            {
                _SH_Sort = value;
                compSort.Visible = _SH_Sort;
            }
        }

        /// <summary>
        /// 마감
        /// </summary>
        [Description("마감 보이기/감추기"), Category("_Melralia_컨트롤_보이기/감추기 처리")]
        public bool 숨감_마감
        {
            // compFin contains both lblFinish and compSort, so hiding it also hides the sort
            // label, whatever _SH_Sort says.
            get { return _SH_Fin; }
            set
            {
                _SH_Fin = value;
                compFin.Visible = _SH_Fin;
            }
        }

        #endregion

        #region 특별처리

        [Description("수정추가여부"), Category("_Melralia")]
        public bool 수정추가여부
        {
            // Each assignment rebuilds comYehak's items through YeHakSetting, replacing the
            // designer's three entries. With false only keys 1 and 2 remain, so a later YeHak =
            // "3" targets index 2, fails, and is swallowed by that setter's catch.
            get { return _YeHakEditVisible; }
            set
            {
                _YeHakEditVisible = value;
                YeHakSetting();
            }
        }
        #endregion

        /// <summary>
        /// 조회담당콘트롤
        /// </summary>

        [Category("_Melralia"), Description("조회를 담당할 콘트롤")]
        public SearchControlEnum SearchControl
        {
            // Chooses the field that ends the header. Finishing it raises OnSearchData, and Return
            // on it or leaving it moves focus to NextControl. The default 기간 maps to comMonEnd.
            get { return _SearchControl; }
            set { _SearchControl = value; }
        }

        [Category("_Melralia"), Description("조회를 담당할 콘트롤")]
        public SearchControlEnum SearchControl_Sec
        {
            // Stored only; GetSearchCtl_Sec maps it with the same table as GetSearchCtl.
            get { return _SearchControl_Sec; }
            set { _SearchControl_Sec = value; }
        }

        [Description("과세구분"), Category("_Melralia")]
        public string 과세구분
        {
            // Returns the selected Setting's ItemKey, either "1" or "2" from the designer items,
            // or an empty string when nothing is selected. The setter maps key n to index n-1, so
            // "2" selects index 1. Non-numeric or out-of-range values are dropped by the empty
            // catch.
            get
            {
                if (comGase.SelectedItem != null)
                {
                    return (comGase.SelectedItem as SydaZaComboBox.Setting).ItemKey;
                }
                return "";
            }
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        comGase.SelectedIndex = Convert.ToInt32(value) - 1;
                    }
                }
                catch { }
            }
        }

        #region public property Gisu(기수),YeHak(예확) -> No judgment (판단 하지 말것)


        /// <SUMMARY>
        /// 기수(미지정시 get())
        /// </SUMMARY>
        [DefaultValue("1"), Description("기수 구분(get)"), Category("_Melralia")]
        public string Gisu
        {
            // The getter returns the ItemKey, not the display text. Setting "2" selects index 1,
            // and because the index changes, comGisu_SelectedIndexChanged runs
            // AutoSettingMoth(true), which may move both month combos.
            get
            {
                if (comGisu.SelectedItem != null)
                {
                    return (comGisu.SelectedItem as SydaZaComboBox.Setting).ItemKey;
                }
                return "";
            }
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        comGisu.SelectedIndex = Convert.ToInt32(value) - 1;
                    }
                }
                catch { }
            }
        }

        /// <SUMMARY>
        /// 예확구분(미지정시 get())
        /// </SUMMARY>
        [DefaultValue("1"), Description("예정확정 구분(get)"), Category("_Melralia")]
        public string YeHak
        {
            // Same key-to-index mapping as Gisu. A change raises comYehak_SelectedIndexChanged and
            // re-runs AutoSettingMoth(true); "3" works only while 수정추가여부 is true.
            get
            {
                if (comYehak.SelectedItem != null)
                {
                    return (comYehak.SelectedItem as SydaZaComboBox.Setting).ItemKey;
                }
                return "";
            }
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        comYehak.SelectedIndex = Convert.ToInt32(value) - 1;
                    }
                }
                catch { }
            }
        }
        #endregion

        /// <SUMMARY>
        /// 신고차수
        /// </SUMMARY>
        /// 
        [DefaultValue("1"), Description("신고 구분(get)"), Category("_Melralia")]
        public string SingoGu 
        {
            // Every SinGoGuComboEnum value produces a leading run of the five entries, so key k
            // always sits at index k-1, and the setter relies on that. With 정조, for example, only
            // keys 1 and 2 exist and setting "3" is ignored.
            get
            {
                if (comSingo_Gu.SelectedItem != null)
                {
                    return (comSingo_Gu.SelectedItem as SydaZaComboBox.Setting).ItemKey;
                }
                return "";
            }
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Accepts only 1 to 5. The combo is built on demand if empty, and
                        // SingoGuComboSetting adds only the entries of the chosen setting. An index
                        // beyond them fails and is swallowed by the catch.
                        if (Convert.ToInt32(value) >= 1 && Convert.ToInt32(value) <= 5)
                        {
                            if(comSingo_Gu.Items.Count == 0) SingoGuComboSetting();
                            comSingo_Gu.SelectedIndex = Convert.ToInt32(value) - 1;
                        }
                    }
                }
                catch { }
            }
        }

        /// <SUMMARY>
        /// 신고구분콤보설정
        /// </SUMMARY>
        /// 
        [DefaultValue(SinGoGuComboEnum.정조수경폐)]
        [Category("_Melralia"),Description("신고구분 콤보 설정 [정 : 정기 - 정조수 : 정기조기수정 - 정조수경폐 : 정기조기수정경정폐업")]
        public SinGoGuComboEnum 신고구분콤보선택
        {
            // Setting this rebuilds comSingo_Gu at once and reselects its first entry, so any
            // earlier SingoGu choice is lost. Assign it before SingoGu.
            get { return _SinGoCombo; }
            set
            {
                _SinGoCombo = value;
                SingoGuComboSetting();
            }
        }

        /// <SUMMARY>
        /// 다음컨트롤 설정
        /// </SUMMARY>
        [Category("_Melralia"), Description("다음컨트롤을 설정한다.(플렉스그리드나 DzContainer 혹은 DzCompositeControl만 정의해놨습니다. 차후 필요한건 말씀하세요")]
        public Control NextControl
        {
            // NextFocus reads this. SydaZaCompositeControl and SydaZaContainer targets get
            // SetFocus(First), and any other control gets Focus().
            get { return _NextControl; }
            set { _NextControl = value; }
        }
        

        /// <SUMMARY>
        /// 시작조건
        /// </SUMMARY>
        /// 
        [DefaultValue(""), Description("기간 시작(get)"), Category("_Melralia")]
        public string StartDate
        {
            // If the fiscal year crosses a calendar year and the start month is greater than the
            // end month, this returns the first day of the start month. For example, with a start
            // of 2023-07 and an end of 2024-06 it returns "20230701". Otherwise it returns the
            // first of the month, built from the start-year text.
            get
            {
                if (_StartYear != _EndYear)
                {
                    if (_StartMon > _EndMon)
                    {
                        return _StartYear.ToString() + _StartMon.ToString().PadLeft(2, '0') + "01";
                    }
                }
                // In every other case the year comes from txtStartYear's text, not _StartYear, so
                // a year typed by the user or derived in m_Container_FinishEdit is used. With
                // _StartMon at 0 and text "2024", the result is "20240001".
                return txtStartYear.Text.ToString() + _StartMon.ToString().PadLeft(2, '0') + "01";
            }
            // Accepts yyyyMM or longer. The year is applied even when the month is outside 1 to
            // 12, and then the month fields keep their previous value. A non-numeric year throws
            // after txtStartYear.Text was already assigned, and the catch ignores it.
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.ToString().Length >= 6)
                        {
                            txtStartYear.Text = value.Substring(0, 4);
                            _StartYear = Convert.ToInt32(value.Substring(0, 4));
                            if (Convert.ToInt32(value.Substring(4, 2)) >= 1 && Convert.ToInt32(value.Substring(4, 2)) <= 12)
                            {
                                comMonStart.Text = value.Substring(4, 2);
                                _StartMon = Convert.ToInt32(value.Substring(4, 2));
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <SUMMARY>
        /// 종료조건
        /// </SUMMARY>
        [DefaultValue(""), Description("기간 종료(get)"), Category("_Melralia")]
        public string EndDate
        {
            // In the cross-year case the last day comes from DaysInMonth on _EndYear and _EndMon;
            // a 2023-07 to 2024-06 period gives "20240630". Otherwise the year text is used: text
            // "2024" with _EndMon 2 gives "20240229". When the year text is empty or "0", or
            // _EndMon is 0, the day falls back to 31, so "2024" with _EndMon 0 gives "20240031".
            get
            {
                int lastDay = 0;
                if (_StartYear != _EndYear)
                {
                    if (_StartMon > _EndMon)
                    {
                        lastDay = System.DateTime.DaysInMonth(_EndYear, _EndMon);
                        return _EndYear.ToString() + _EndMon.ToString().PadLeft(2, '0') + lastDay.ToString().PadLeft(2, '0');
                    }
                }
                if (txtEndYear.Text != string.Empty && txtEndYear.Text != "0" && _EndMon != 0)
                    lastDay = System.DateTime.DaysInMonth(Convert.ToInt16(txtEndYear.Text), _EndMon);
                else
                    lastDay = 31;

                return txtEndYear.Text.ToString() + _EndMon.ToString().PadLeft(2, '0') + lastDay.ToString().PadLeft(2, '0');
            }
            // Mirrors the StartDate setter for txtEndYear, _EndYear, comMonEnd and _EndMon,
            // including applying the year even when the month is rejected.
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.ToString().Length >= 6)
                        {
                            txtEndYear.Text = value.Substring(0, 4);
                            _EndYear = Convert.ToInt32(value.Substring(0, 4));
                            if (Convert.ToInt32(value.Substring(4, 2)) >= 1 && Convert.ToInt32(value.Substring(4, 2)) <= 12)
                            {
                                comMonEnd.Text = value.Substring(4, 2);
                                _EndMon = Convert.ToInt32(value.Substring(4, 2));
                            }
                        }
                    }
                }
                catch { }
            }
        }

        [DefaultValue(""), Description("신고일자(get)"), Category("_Melralia")]
        public string SingoDate
        {
            // Reads the three fields live and pads month and day to two characters. Empty parts
            // still add padding: year "2024", no month and day "5" produce "20240005".
            get
            {
                return txtSinYear.Text.ToString() + comSinMon.Text.PadLeft(2, '0') + txtSinDay.Text.PadLeft(2, '0');
            }
            // Only values exactly eight characters long are applied. The month sets SelectedIndex
            // to n-1 and then the padded text, while the day is copied unchecked. Null or empty
            // clears all three fields, and any other length leaves them unchanged.
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.ToString().Length == 8)
                        {
                            txtSinYear.Text = value.Substring(0,4);
                            if (Convert.ToInt32(value.Substring(4, 2)) >= 1 && Convert.ToInt32(value.Substring(4, 2)) <= 12)
                            {
                                comSinMon.SelectedIndex = Convert.ToInt32(value.Substring(4, 2)) - 1;
                                comSinMon.Text = value.Substring(4, 2).PadLeft(2,'0');
                            }
                            txtSinDay.Text = value.Substring(6,2);
                        }
                    }
                    else
                    {
                        txtSinYear.Clear();
                        comSinMon.Clear();
                        txtSinDay.Clear();
                    }
                }
                catch { }
            }
        }

        [Category("_Melralia"), Description("차수(get)"), DefaultValue("")]
        public string ChaSu
        {
            // The getter returns the raw text. The setter normalises through int.Parse, so "02"
            // becomes "2"; zero, negative and non-numeric values leave the text unchanged, and
            // empty clears it.
            get
            {
                return txtChaSu.Text;
            }
            // Parsing failures land in the empty catch, so a bad value never reaches txtChaSu.
            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (int.Parse(value) > 0)
                        {
                            txtChaSu.Text = int.Parse(value).ToString();
                        }
                    }
                    else
                    {
                        txtChaSu.Clear();
                    }
                }
                catch { }
            }
        }

        [Description("사건내용 별도기재여부(get)"), Category("_Melralia"), DefaultValue(false)]
        public bool IsEventDispay
        {
            // Reads btnEvent.Checked live; btnEvent_CheckedChanged passes the same value to
            // OnCheckedBtn.
            get 
            {
                return btnEvent.Checked;
            }
        }
        [Description("사건내용별도기재 표시여부"), Category("_Melralia"), DefaultValue(true)]
        public bool IsEventContents
        {
            get
            {
                return _SH_Btn;
            }
            // Hides only btnEvent inside compBtn; the surrounding group stays visible unless 숨감_버튼
            // hides it.
            set
            {
                _SH_Btn = value;
                btnEvent.Visible = _SH_Btn;
            }
        }

        [DefaultValue(true),Description("정렬 Label보일지 여부"), Category("_Melralia")]
        public bool lblSortTextVisible
        {
            get
            {
                return _SH_Sort;
            }
            set
            {
                _SH_Sort = value;
                lblSortText.Visible = _SH_Sort;
            }
        }

        [Description("마감 Label보일지 여부"), Category("_Melralia"),DefaultValue(true)]
        public bool lblFinishVisible
        {
            get
            {
                return _SH_Fin;
            }
            set
            {
                _SH_Fin = value;
                lblFinish.Visible = _SH_Fin;
            }
        }

        [DefaultValue(true), Category("_Melralia"), Description("사건내용별도기재 타이틀")]
        public string EventContentsTitle
        {
            // Passes straight through to btnEvent.Text; no backup field is kept.
            get
            {
                return btnEvent.Text;
            }
            set
            {
                btnEvent.Text = value;
            }
        }

        [Description("사건내용별도기재 타이틀 길이"), Category("_Melralia"), DefaultValue(140)]
        public int EventContentsTitle_Width
        {
            // The getter reads btnEvent's width, but the setter resizes compBtn. The designer
            // docks btnEvent to fill compBtn, so the button's width follows the group's.
            get
            {
                return btnEvent.Width;
            }
            set
            {
                compBtn.Width= value;
            }
        }

        [DefaultValue(""), Category("_Melralia"), Description("정렬내용")]
        public string SortText
        {
            // Returns the label text, which can differ from _SortText only if lblSortText.Text is
            // changed elsewhere.
            get
            {
                return lblSortText.Text;
            }
            set
            {
                _SortText = value;
                lblSortText.Text = _SortText;
            }
        }

        [Description("마감여부"), Category("_Melralia"), DefaultValue(false)]
        public bool IsFinished
        {
            // True shows the label text with the red LabelColor, white fore color and a single
            // border. False empties the text, resets LabelColor and dZFontColor to their defaults,
            // and removes the border. The flag is stored only after the label is restyled.
            get { return _IsFinished; }
            set
            {
                if (value)
                {
                    lblFinish.Text = "마감";
                    lblFinish.LabelColor = SydaZaLabel.eLabelColor.빨강;
                    lblFinish.ForeColor = Color.White;
                    lblFinish.BorderStyle = BorderStyle.FixedSingle;                    
                }
                else
                {
                    lblFinish.Text = string.Empty;
                    lblFinish.LabelColor = SydaZaLabel.eLabelColor.기본;
                    lblFinish.dZFontColor = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.eForeColor.기본;
                    lblFinish.BorderStyle = BorderStyle.None;
                }
                _IsFinished = value;
            }
        }

        /// <summary>
        /// Read by AutoSettingMoth each time it runs and by SetInt once. Changing it afterwards
        /// does not by itself move the month combos.
        /// </summary>
        [Description("기수와 예정/확정에 따라 자동으로 월을 선택할지 말지"), Category("_Melralia"), DefaultValue(true)]
        public bool AutoSetting
        {
            get { return _AutoSetting; }
            set { _AutoSetting = value; }
        }

        /// <summary>
        /// Hides the base member with one that carries these designer attributes; get and set go
        /// straight to the base property. SetInt may fall back to it as the business container.
        /// </summary>
        [Category("_Melralia"), Description("사용할 폼을 선택해주세요")]
        public new IBusinessItem ParentBusinessItem
        {
            get { return base.ParentBusinessItem; }
            set { base.ParentBusinessItem = value; }
        }


        [Category("_Melralia"), Description("사용할 폼을 선택해주세요")]
        public new IBusinessItemContainer BusinessItemContainer
        {
            get { return base.BusinessItemContainer; }
            set { base.BusinessItemContainer = value; }
        }

        [Description("정렬 보이기/감추기"), Category("_Melralia_컨트롤_보이기/감추기 처리"), DefaultValue(false)]
        public bool 숨감_비고
        {
            get { return _SH_Bigo; }
            set
            {                
                _SH_Bigo = value;
                compBigo.Visible = _SH_Bigo;
            }
        }

        /// <summary>
        /// Passes straight through to dzlblBigo, which sits inside compBigo, the group that 숨감_비고
        /// shows or hides.
        /// </summary>
        [Description("비고 Label text"), Category("_Melralia")]
        public string BigoText
        {
            get { return dzlblBigo.Text; }
            set { dzlblBigo.Text = value; }
        }

        [Category("_Melralia"), Description("차수 Label text")]
        public string ChaSuText
        {
            get { return lbChaSu.Text; }
            set { lbChaSu.Text = value; }
        }

        /// <summary>
        /// Changes only compChaSu's CodeHelpID. lbChaSu, txtChaSu and BtnChaSu keep the CodeHelpID
        /// the designer gave them.
        /// </summary>
        [Description("차수 CodeHelpID"),Category("_Melralia")]
        public string ChaSuCodeHelpID
        {
            get { return compChaSu.CodeHelpID; }
            set { compChaSu.CodeHelpID = value; }
        }

        /// <summary>
        /// Any exception from assigning Margin is swallowed, so a rejected value leaves the old
        /// margin in place.
        /// </summary>
        [Category("_Melralia"), Description("차수 Padding")]
        public Padding ChaSuMargin
        {
            get
            {
                return compChaSu.Margin;
            }
            set
            {
                try
                {
                    compChaSu.Margin = value;
                }
                catch { }
            }
        }

        [Description("신고일 Padding"), Category("_Melralia")]
        public Padding compSingoMargin
        {
            get
            {
                return compSingo.Margin;
            }
            set
            {
                try
                {
                    compSingo.Margin = value;
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Set by m_Container_Enter when focus entered the header on one of the filing-date fields.
        /// m_Container_EnterCell then replays the Enter logic once focus moves to any other field,
        /// so OnGetFocus still fires after the user leaves the date.
        /// </summary>
        private bool _Checkbool = false;

        /// <summary>
        /// Enter and KeyDown are attached here in code, not in the designer. btnEvent_MouseMove and
        /// btnEvent_MouseLeave later detach and reattach this same Enter handler.
        /// </summary>
        public SydaZaVat_Header()
        {
            InitializeComponent();
            m_Container.Enter += new EventHandler(m_Container_Enter);
            m_Container.KeyDown += new DzKeyEventHandler(m_Container_KeyDown);
        }

        /// <summary>
        /// Only when focus is outside the date fields and OnGetFocus has a subscriber are the date
        /// fields cleared and the event raised. With no subscriber the fields keep their values,
        /// and _Checkbool is reset either way.
        /// </summary>
        private void m_Container_Enter(object sender, EventArgs e)
        {
            if (txtSinYear.ContainsFocus || comSinMon.ContainsFocus || txtSinDay.ContainsFocus)
            {
                _Checkbool = true;
            }
            else
            {
                _Checkbool = false;
                if (OnGetFocus != null)
                {
                    txtSinYear.Text = "";
                    comSinMon.Text = "";
                    txtSinDay.Text = "";
                    OnGetFocus(sender);
                }
            }
        }

        /// <summary>
        /// Return on txtSinDay always moves on to NextControl. Otherwise, Return on the search
        /// control, when it is a combo, does the same. When focus leaves the search control by
        /// Return or a leftward edit-cell move, it also moves on, except txtChaSu, which advances
        /// only after a code help set Use_ChaSu. That flag is cleared here, so the next leave stays
        /// in the header. e.Cancel stops the container's own move first.
        /// </summary>
        private void m_Container_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            if (sender == null) return;
            if (sender.Equals(txtSinDay) && e.Keyboard == Keys.Return)
            {
                e.Cancel = true;
                NextFocus();
            }
            else
            {
                CboRefresh();
                if (sender is Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox && GetSearchCtl() == sender && e.Keyboard == Keys.Return)
                {
                    e.Cancel = true;
                    NextFocus();
                }
                else if (GetSearchCtl() != null && e.KillControl == GetSearchCtl())
                {
                    if (e.Keyboard == Keys.Return || (e.FocusActor == FocusActorEnum.editcell && e.Direction == DirectionEnum.Lefts))
                    {
                        if (sender.Equals(txtChaSu))
                        {
                            if (Use_ChaSu)
                            {
                                Use_ChaSu = false;
                                e.Cancel = true;
                                NextFocus();
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            NextFocus();
                        }
                    }
                }
            }
        }
        private void txtSinDay_Leave(object sender, EventArgs e)
        {
            txtSinDayCheck = true;
        }

        /// <summary>
        /// While the pointer is over btnEvent, the Enter handler is detached, so clicking the
        /// toggle does not clear the filing date or raise OnGetFocus. Removing a handler that is
        /// not attached has no effect, so repeated MouseMove calls are harmless.
        /// </summary>
        private void btnEvent_MouseMove(object sender, MouseEventArgs e)
        {
            m_Container.Enter -= new EventHandler(m_Container_Enter);
        }

        /// <summary>
        /// Reattaches the Enter handler that btnEvent_MouseMove removed, restoring the normal enter
        /// behaviour once the pointer leaves the button.
        /// </summary>
        private void btnEvent_MouseLeave(object sender, EventArgs e)
        {
            m_Container.Enter += new EventHandler(m_Container_Enter);
        }
        
        /// <summary>
        /// OnDzkeyDown gets a newly constructed args object, and nothing from it is copied back
        /// into e afterwards.
        /// </summary>
        private void m_Container_KeyDown(object sender, DzKeyEventArgs e)
        {
            if (OnDzkeyDown != null)
            {
                DzKeyEventArgs v_dzkeyDown = new DzKeyEventArgs(e);
                OnDzkeyDown(sender, v_dzkeyDown);
            }
        }

        /// <summary>
        /// After the base handling, focus is pushed into a child control. It goes to the search
        /// control once if IsSearchCtlFocus was set, otherwise to the first field by the SetFocus()
        /// rules.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (_SearchCtlFocus)
            {
                _SearchCtlFocus = false;
                SetFocus(VatHeader_FocusPositionEnum.Search);
            }
            else SetFocus();
        }

        /// <summary>
        /// SetInt reads runtime business objects, so it is skipped while the control is hosted in
        /// the designer.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();            
            if (!DesignMode)
            {
                SetInt();
            }
        }

        /// <summary>
        /// Reads the company object from BusinessObjects and takes yyyy and MM from its fiscal
        /// start and end strings. Each month combo gets nStartMon and nEndMon before SetAddRange.
        /// The year editors are enabled only when the two years differ, and when the years match
        /// both editors get that year. The 신고구분 combo is rebuilt even when no business objects are
        /// found.
        /// </summary>
        private void SetInt()
        {
            // When the current container has no BusinessObjects, ParentBusinessItem is tried as
            // the container instead.
            if (this.BusinessItemContainer.BusinessObjects == null) BusinessItemContainer = this.ParentBusinessItem as IBusinessItemContainer;
            if (this.BusinessItemContainer != null && this.BusinessItemContainer.BusinessObjects != null)
            {
                //회사프로파일
                txtStartYear.Enabled = false;
                txtEndYear.Enabled = false;

                I회사 I회사프로파일 = (I회사)this.BusinessItemContainer.BusinessObjects["Object.회사@Object.BusinessContext.dll"];
                // Example: fiscal strings starting "20230701" and "20240630" give years 2023 and
                // 2024 and months 7 and 6. Because the years differ, both year editors become
                // editable and stay empty until a month choice or StartDate/EndDate fills them.
                _StartYear = Convert.ToInt32(I회사프로파일.회계기간시작년월일.Substring(0, 4));
                _EndYear = Convert.ToInt32(I회사프로파일.회계기간종료년월일.Substring(0, 4));
                // With AutoSetting off, _StartMon and _EndMon keep whatever StartDate or EndDate
                // set before this ran.
                if (_AutoSetting)
                {
                    _StartMon = Convert.ToInt32(I회사프로파일.회계기간시작년월일.Substring(4, 2));
                    _EndMon = Convert.ToInt32(I회사프로파일.회계기간종료년월일.Substring(4, 2));
                }
                nStartYear = Convert.ToInt32(I회사프로파일.회계기간시작년월일.Substring(0, 4));
                nStartMon = Convert.ToInt32(I회사프로파일.회계기간시작년월일.Substring(4, 2));
                nEndYear = Convert.ToInt32(I회사프로파일.회계기간종료년월일.Substring(0, 4));
                nEndMon = Convert.ToInt32(I회사프로파일.회계기간종료년월일.Substring(4, 2));
                comMonStart._StartMon = nStartMon;
                comMonStart._EndMon = nEndMon;
                comMonStart.SetAddRange();
                comMonEnd._StartMon = nStartMon;
                comMonEnd._EndMon = nEndMon;
                comMonEnd.SetAddRange();
                // The years are parsed again here; the block matches the nStartYear != nEndYear
                // test.
                if ((Convert.ToInt32(I회사프로파일.회계기간시작년월일.Substring(0, 4)) == Convert.ToInt32(I회사프로파일.회계기간종료년월일.Substring(0, 4))) == false)
                {
                    txtStartYear.Enabled = true;
                    txtEndYear.Enabled = true;
                }

                if (nStartYear == nEndYear)
                {
                    txtStartYear.Text = nStartYear.ToString();
                    txtEndYear.Text = nEndYear.ToString();
                }

                // Passing false lets months already present in the combos take precedence over the
                // automatic quarter choice.
                AutoSettingMoth();
            }
            // Runs whether or not business objects were found. SingoGuComboSetting already selects
            // index 0, and this line sets it again.
            SingoGuComboSetting();
            comSingo_Gu.SelectedIndex = 0;
            
        }
        /// <SUMMARY>
        /// 포커스 처음위치로
        /// </SUMMARY>
        public void SetFocus()
        {
            // If 구분 is disabled or hidden, focus goes to compGigan's first field, or to
            // compSingo_Gu's when 기간 is hidden too; otherwise it goes to m_Container's first
            // field. SetFocus(First) uses the same rules.
            if (_EN_Gubun == false || _SH_Gubun == false)
            {
                if (_SH_Gigan == false)
                    compSingo_Gu.SetFocus(FocusPositionEnum.First);
                else
                    compGigan.SetFocus(FocusPositionEnum.First);
            }
            else
                m_Container.SetFocus(FocusPositionEnum.First);
        }

        /// <summary>
        /// First repeats SetFocus(). Search focuses the GetSearchCtl result, Last and Auto are
        /// passed on to m_Container, and StartDate and EndDate focus the month combos directly.
        /// </summary>
        public void SetFocus(VatHeader_FocusPositionEnum Focus)
        {
            if (Focus == VatHeader_FocusPositionEnum.First)//첫포커스
            {
                if (_EN_Gubun == false || _SH_Gubun == false)
                {
                    if (_SH_Gigan == false)
                        compSingo_Gu.SetFocus(FocusPositionEnum.First);
                    else
                        compGigan.SetFocus(FocusPositionEnum.First);
                }
                else
                    m_Container.SetFocus(FocusPositionEnum.First);
            }
            else if (Focus == VatHeader_FocusPositionEnum.Search)//조회
            {
                // Every named SearchControlEnum value maps to a control in GetSearchCtl, so c is
                // non-null for all six values.
                Control c = GetSearchCtl();
                c.Focus();
            }
            else if (Focus == VatHeader_FocusPositionEnum.Last)//끝포커스
            {
                m_Container.SetFocus(FocusPositionEnum.Last);
            }
            else if (Focus == VatHeader_FocusPositionEnum.Auto)
                m_Container.SetFocus(FocusPositionEnum.Auto);
            else if (Focus == VatHeader_FocusPositionEnum.StartDate)//시작기간으로 포커스
            {
                // Focus goes to the start month rather than txtStartYear, which SetInt may have
                // disabled.
                comMonStart.Focus();
            }
            else if (Focus == VatHeader_FocusPositionEnum.EndDate)//종료기간으로 포커스
            {
                comMonEnd.Focus();
            }
        }

        /// <summary>
        /// Returns null only for a value outside the six named members. Callers compare the result
        /// with sender by reference.
        /// </summary>
        private Control GetSearchCtl()
        {
            Control c = null;
            if (SearchControl == SearchControlEnum.기간)
            {
                c = comMonEnd;
            }
            else if (SearchControl == SearchControlEnum.신고)
            {
                c = txtSinDay;
            }
            else if (SearchControl == SearchControlEnum.예확)
            {
                c = comYehak;
            }
            else if (SearchControl == SearchControlEnum.과세구분)
            {
                c = comGase;
            }
            else if (SearchControl == SearchControlEnum.신고구분)
            {
                c = comSingo_Gu;
            }
            else if (SearchControl == SearchControlEnum.차수)
            {
                c = txtChaSu;
            }
            return c;
        }
        /// <summary>
        /// Same mapping as GetSearchCtl, applied to SearchControl_Sec.
        /// </summary>
        private Control GetSearchCtl_Sec()
        {
            Control c = null;
            if (SearchControl_Sec == SearchControlEnum.기간)
            {
                c = comMonEnd;
            }
            else if (SearchControl_Sec == SearchControlEnum.신고)
            {
                c = txtSinDay;
            }
            else if (SearchControl_Sec == SearchControlEnum.예확)
            {
                c = comYehak;
            }
            else if (SearchControl_Sec == SearchControlEnum.과세구분)
            {
                c = comGase;
            }
            else if (SearchControl_Sec == SearchControlEnum.신고구분)
            {
                c = comSingo_Gu;
            }
            else if (SearchControl_Sec == SearchControlEnum.차수)
            {
                c = txtChaSu;
            }
            return c;
        }

        /// <summary>
        /// Acts only while _EN_Gubun is false, repainting comGisu and comYehak. It is called at the
        /// start of FinishEdit and MoveCell handling.
        /// </summary>
        private void CboRefresh()
        {
            if (_EN_Gubun == false)
            {
                comGisu.Refresh();
                comYehak.Refresh();
            }
        }

        /// <summary>
        /// Any exception from focusing is swallowed, so a target that cannot take focus leaves
        /// focus where it was. With no NextControl set, Return is still cancelled by the callers
        /// and focus stays put.
        /// </summary>
        private void NextFocus()
        {
            try
            {
                if (_NextControl == null) return;
                if (_NextControl != null && _NextControl is SydaZaCompositeControl)
                {
                    (NextControl as SydaZaCompositeControl).SetFocus(FocusPositionEnum.First);
                }
                else if (_NextControl != null && _NextControl is SydaZaContainer)
                {
                    (NextControl as SydaZaContainer).SetFocus(FocusPositionEnum.First);
                }
                else
                {
                    _NextControl.Focus();
                }
            }
            catch
            {
                //Focus안됨.
            }
        }
        /// <summary>
        /// The date order is checked only when all four period parts are filled, 4+2+4+2 = 12
        /// characters. The comparison uses the entered years and months. For example,
        /// 202403 &gt; 202309 is true, so the check fails.
        /// </summary>
        private bool UsrDateCheck()
        {
            //자료시작일자 유무를 체크
            if (txtStartYear.Text.Length + comMonStart.Text.ToString().Length + txtEndYear.Text.Length + comMonEnd.Text.Length == 12)
            {
                // Failure means the start year-month is later than the end year-month, compared as
                // yyyyMM integers.
                if (Convert.ToInt32(txtStartYear.Text + comMonStart.Text.PadLeft(2, '0')) > Convert.ToInt32(txtEndYear.Text + comMonEnd.Text.PadLeft(2, '0')))
                {
                    // Focus returns to comMonStart, and every caller returns without raising
                    // OnSearchData.
                    comMonStart.Focus();
                    return false;
                }
            }
            return true;
        }

        /*신고구분을 콤보설정하는 함수*/
        private void SingoGuComboSetting()
        {
            // Called from SetInt, the 신고구분콤보선택 setter and, when the combo is empty, the SingoGu
            // setter. Clearing first keeps repeated calls from duplicating entries.
            comSingo_Gu.DzItemClear();
            SydaZaComboBox.Setting set =null;
            // An entry is added when the setting's name holds the entry's first letter. Every
            // enum name contains "정", so the "1" entry is always present.
            string[] names = { "정기", "조기", "수정", "경정", "폐업" };
            for (int i = 0; i < names.Length; i++)
            {
                if (_SinGoCombo.ToString().IndexOf(names[i][0]) >= 0)
                {
                    set = new SydaZaComboBox.Setting();
                    set.ItemKey = (i + 1).ToString();
                    set.ItemValue = names[i];
                    comSingo_Gu.DzItemAdd(set);
                }
            }

            // Selects the first entry after a rebuild so that SingoGu never reads empty once the
            // combo is set up.
            if (comSingo_Gu.Items.Count > 0)
            {
                comSingo_Gu.SelectedIndex = 0;
            }
        }

        /*예정/확정/수정 콤보박스를 설정하는 함수*/
        private void YeHakSetting()
        {
            // Clears and refills comYehak, so whatever was selected before is no longer guaranteed
            // to be selected.
            comYehak.DzItemClear();
            if (_YeHakEditVisible)
            {
                comYehak.DzItemAddRange(new SydaZaComboBox.Setting[] {
                    new SydaZaComboBox.Setting() { ItemKey = "1", ItemValue = "1. 예정" },
                    new SydaZaComboBox.Setting() { ItemKey = "2", ItemValue = "2. 확정" },
                    new SydaZaComboBox.Setting() { ItemKey = "3", ItemValue = "3. 수정" }
                });
            }
            else
            {
                comYehak.DzItemAddRange(new SydaZaComboBox.Setting[] {
                    new SydaZaComboBox.Setting() { ItemKey = "1", ItemValue = "1. 예정" },
                    new SydaZaComboBox.Setting() { ItemKey = "2", ItemValue = "2. 확정" }
                });
            }
        }

        /// <summary>
        /// 기수별 자동월 선택기능
        /// </summary>
        private void AutoSettingMoth()
        {
            // Used by SetInt, where months the user or StartDate/EndDate already placed in the
            // combos take precedence.
            AutoSettingMoth(false);
        }

        /// <summary>
        /// 기수별 자동월 선택
        /// </summary>
        /// <param name="isSelectedChange">선택값 변경여부</param>
        private void AutoSettingMoth(bool isSelectedChange)
        {
            // Does nothing while 구분 is disabled. The month logic below also needs the fiscal range
            // to lie within one calendar year.
            if (_EN_Gubun == true)
            {
                if (nStartYear == nEndYear)
                {
                    try
                    {
                        var isMonStartSelectedYet = comMonStart.Text != string.Empty;
                        var isMonEndSelectedYet = comMonEnd.Text != string.Empty;
                        // On the initial call, with months already present, the indexes are
                        // resynced from the text, so "04" becomes index 3, and the quarter logic
                        // is skipped.
                        if (isSelectedChange == false && (isMonStartSelectedYet || isMonEndSelectedYet))
                        {
                            if (isMonStartSelectedYet)
                            {
                                comMonStart.SelectedIndex = Convert.ToInt32(comMonStart.Text) - 1;
                            }
                            if (isMonEndSelectedYet)
                            {
                                comMonEnd.SelectedIndex = Convert.ToInt32(comMonEnd.Text) - 1;
                            }
                        }
                        else
                        {
                            // Quarter selection runs only for a January to December fiscal year,
                            // and only when both 기수 and 예확 have selections and AutoSetting is on.
                            // Any other single-year range clears both months and sets _StartMon
                            // and _EndMon to 0.
                            if (nStartMon == 1 && nEndMon == 12)
                            {
                                if (comYehak.SelectedIndex >= 0 && comGisu.SelectedIndex >= 0 && AutoSetting == true)
                                {
                                    // For a January to December year, 1/1 picks months 1 to 3, 1/2
                                    // picks 4 to 6, 2/1 picks 7 to 9, and 2/2 picks 10 to 12. An
                                    // 예확 of 3 matches no branch and leaves the months untouched.
                                    if (Gisu == "1" && YeHak == "1")
                                    {
                                        if (nStartMon >= 1 && nStartMon <= 3 && nEndMon >= 1 && nEndMon <= 3)
                                        {
                                            if (nStartMon == 1) comMonStart.SelectedIndex = 0; if (nStartMon == 2) comMonStart.SelectedIndex = 1; if (nStartMon == 3) comMonStart.SelectedIndex = 2;
                                            if (nEndMon == 1) comMonEnd.SelectedIndex = 0; if (nEndMon == 2) comMonEnd.SelectedIndex = 1; if (nEndMon == 3) comMonEnd.SelectedIndex = 2;
                                            _StartMon = nStartMon;
                                            _EndMon = nEndMon;
                                        }
                                        else if (nStartMon >= 1 && nStartMon <= 3 && nEndMon > 3)
                                        {
                                            // Month m maps to index m-1. For a January to December
                                            // year this branch runs: start index 0 and end index 2
                                            // give the period 1 to 3, with _EndMon fixed at 3.
                                            if (nStartMon == 1) comMonStart.SelectedIndex = 0; if (nStartMon == 2) comMonStart.SelectedIndex = 1; if (nStartMon == 3) comMonStart.SelectedIndex = 2;
                                            comMonEnd.SelectedIndex = 2;
                                            _StartMon = nStartMon;
                                            _EndMon = 3;
                                        }
                                        else
                                        {
                                            comMonStart.Text = "";
                                            comMonEnd.Text = "";
                                            _StartMon = 0;
                                            _EndMon = 0;
                                        }
                                    }
                                    else if (Gisu == "1" && YeHak == "2")
                                    {
                                        if (nStartMon >= 4 && nStartMon <= 6 && nEndMon >= 4 && nEndMon <= 6)
                                        {
                                            if (nStartMon == 4) comMonStart.SelectedIndex = 3; if (nStartMon == 5) comMonStart.SelectedIndex = 4; if (nStartMon == 6) comMonStart.SelectedIndex = 5;
                                            if (nEndMon == 4) comMonEnd.SelectedIndex = 3; if (nEndMon == 5) comMonEnd.SelectedIndex = 4; if (nEndMon == 6) comMonEnd.SelectedIndex = 5;
                                            _StartMon = nStartMon;
                                            _EndMon = nEndMon;
                                        }
                                        else if (nStartMon >= 4 && nStartMon <= 6 && nEndMon > 6)
                                        {
                                            if (nStartMon == 4) comMonStart.SelectedIndex = 3; if (nStartMon == 5) comMonStart.SelectedIndex = 4; if (nStartMon == 6) comMonStart.SelectedIndex = 5;
                                            comMonEnd.SelectedIndex = 5;
                                            _StartMon = nStartMon;
                                            _EndMon = 6;
                                        }
                                        else if (nStartMon < 4 && (nEndMon >= 4 && nEndMon <= 6))
                                        {
                                            comMonStart.SelectedIndex = 3;
                                            if (nEndMon == 4) comMonEnd.SelectedIndex = 3; if (nEndMon == 5) comMonEnd.SelectedIndex = 4; if (nEndMon == 6) comMonEnd.SelectedIndex = 5;
                                            _StartMon = 4;
                                            _EndMon = nEndMon;
                                        }
                                        else if (nStartMon < 4 && nEndMon > 6)
                                        {
                                            // For a January to December year this branch runs:
                                            // indexes 3 and 5 give the period 4 to 6.
                                            comMonStart.SelectedIndex = 3;
                                            comMonEnd.SelectedIndex = 5;
                                            _StartMon = 4;
                                            _EndMon = 6;
                                        }
                                        else
                                        {
                                            comMonStart.Text = "";
                                            comMonEnd.Text = "";
                                            _StartMon = 0;
                                            _EndMon = 0;
                                        }
                                    }
                                    else if (Gisu == "2" && YeHak == "1")
                                    {
                                        if (nStartMon >= 7 && nStartMon <= 9 && nEndMon >= 7 && nEndMon <= 9)
                                        {
                                            if (nStartMon == 7) comMonStart.SelectedIndex = 6; if (nStartMon == 8) comMonStart.SelectedIndex = 7; if (nStartMon == 9) comMonStart.SelectedIndex = 8;
                                            if (nEndMon == 7) comMonEnd.SelectedIndex = 6; if (nEndMon == 8) comMonEnd.SelectedIndex = 7; if (nEndMon == 9) comMonEnd.SelectedIndex = 8;
                                            _StartMon = nStartMon;
                                            _EndMon = nEndMon;
                                        }
                                        else if (nStartMon >= 7 && nStartMon <= 9 && nEndMon > 9)
                                        {
                                            if (nStartMon == 7) comMonStart.SelectedIndex = 6; if (nStartMon == 8) comMonStart.SelectedIndex = 7; if (nStartMon == 9) comMonStart.SelectedIndex = 8;
                                            comMonEnd.SelectedIndex = 8;
                                            _StartMon = nStartMon;
                                            _EndMon = 9;
                                        }
                                        else if (nStartMon < 7 && (nEndMon >= 7 && nEndMon <= 9))
                                        {
                                            comMonStart.SelectedIndex = 6;
                                            if (nEndMon == 7) comMonEnd.SelectedIndex = 6; if (nEndMon == 8) comMonEnd.SelectedIndex = 7; if (nEndMon == 9) comMonEnd.SelectedIndex = 8;
                                            _StartMon = 7;
                                            _EndMon = nEndMon;
                                        }
                                        else if (nStartMon < 7 && nEndMon > 9)
                                        {
                                            // For a January to December year this branch runs:
                                            // indexes 6 and 8 give the period 7 to 9.
                                            comMonStart.SelectedIndex = 6;
                                            comMonEnd.SelectedIndex = 8;
                                            _StartMon = 7;
                                            _EndMon = 9;
                                        }
                                        else
                                        {
                                            comMonStart.Text = "";
                                            comMonEnd.Text = "";
                                            _StartMon = 0;
                                            _EndMon = 0;
                                        }
                                    }
                                    else if (Gisu == "2" && YeHak == "2")
                                    {
                                        if (nStartMon >= 10 && nStartMon <= 12 && nEndMon >= 10 && nEndMon <= 12)
                                        {
                                            if (nStartMon == 10) comMonStart.SelectedIndex = 9; if (nStartMon == 11) comMonStart.SelectedIndex = 10; if (nStartMon == 12) comMonStart.SelectedIndex = 11;
                                            if (nEndMon == 10) comMonEnd.SelectedIndex = 9; if (nEndMon == 11) comMonEnd.SelectedIndex = 10; if (nEndMon == 12) comMonEnd.SelectedIndex = 11;
                                            _StartMon = nStartMon;
                                            _EndMon = nEndMon;
                                        }
                                        else if (nStartMon < 10 && (nEndMon >= 10 && nEndMon <= 12))
                                        {
                                            // For a January to December year this branch runs:
                                            // start index 9, and the next line maps end month 12
                                            // to index 11, so the period is 10 to 12.
                                            comMonStart.SelectedIndex = 9;
                                            if (nEndMon == 10) comMonEnd.SelectedIndex = 9; if (nEndMon == 11) comMonEnd.SelectedIndex = 10; if (nEndMon == 12) comMonEnd.SelectedIndex = 11;
                                            _StartMon = 10;
                                            _EndMon = nEndMon;
                                        }
                                        else
                                        {
                                            comMonStart.Text = "";
                                            comMonEnd.Text = "";
                                            _StartMon = 0;
                                            _EndMon = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the single-year range is not January to December;
                                // the month combos are emptied and the working months reset to 0.
                                comMonStart.Text = "";
                                comMonEnd.Text = "";
                                _StartMon = 0;
                                _EndMon = 0;
                            }
                        }
                    }
                    catch
                    {
                        // Any failure, such as an index outside the combo's items or non-numeric
                        // month text, clears both months and resets them to 0.
                        comMonStart.Text = "";
                        comMonEnd.Text = "";
                        _StartMon = 0;
                        _EndMon = 0;
                    }
                }
                // When 차수 is the search control and both period years and months are filled,
                // either outcome of the comparison with 200906 sets 차수버튼_비활성화 and then 차수_비활성화 to
                // true. That enables compChaSu and BtnChaSu.
                if (GetSearchCtl() != null && GetSearchCtl() == txtChaSu)
                {
                    if (!string.IsNullOrEmpty(txtEndYear.Text) && comMonEnd.SelectedIndex > -1 && !string.IsNullOrEmpty(txtStartYear.Text) && comMonStart.SelectedIndex > -1)
                    {
                        if (int.Parse(txtEndYear.Text + comMonEnd.SelectedItem.ToString().PadLeft(2, '0')) >= 200906)
                        {
                            차수버튼_비활성화 = true;
                            차수_비활성화 = true;
                        }
                        else
                        {
                            차수버튼_비활성화 = true;
                            차수_비활성화 = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passing true forces the quarter choice even when months are already present, so changing
        /// 기수 overrides months the user picked.
        /// </summary>
        private void comGisu_SelectedIndexChanged(object sender, EventArgs e)
        {
            //기별로 필터 적용
            AutoSettingMoth(true);
        }

        /// <summary>
        /// Same forced reselection as for 기수, so changing 예확 also overrides picked months.
        /// </summary>
        private void comYehak_SelectedIndexChanged(object sender, EventArgs e)
        {
            //예확별로 필터 적용
            AutoSettingMoth(true);
        }

        /// <summary>
        /// Repeats the 차수 enabling check from AutoSettingMoth after the start month is edited.
        /// </summary>
        private void comMonStart_FinishEdit(object sender, DzEditEventArgs e)
        {
            if (GetSearchCtl() != null && GetSearchCtl() == txtChaSu)
            {
                if (!string.IsNullOrEmpty(txtEndYear.Text) && comMonEnd.SelectedIndex > -1 && !string.IsNullOrEmpty(txtStartYear.Text) && comMonStart.SelectedIndex > -1)
                {
                    if (int.Parse(txtEndYear.Text + comMonEnd.SelectedItem.ToString().PadLeft(2, '0')) >= 200906)
                    {
                        차수버튼_비활성화 = true;
                        차수_비활성화 = true;
                    }
                    else
                    {
                        차수버튼_비활성화 = true;
                        차수_비활성화 = true;
                    }
                }
            }
        }

        private void btnEvent_CheckedChanged(object sender, EventArgs e)
        {
            if (OnCheckedBtn != null)
            {
                OnCheckedBtn(IsEventDispay);
            }
        }

        /// <summary>
        /// If focus first entered through a date field, moving to any other field replays
        /// m_Container_Enter, which clears the date and raises OnGetFocus. Fields are matched by
        /// their designer Name strings, so a renamed control no longer sends its status name.
        /// </summary>
        private void m_Container_EnterCell(object sender, DzEventArgs e)
        {
            if (_Checkbool)
            {
                if (((Control)sender).Name != "txtSinYear" && ((Control)sender).Name != "txtSinDay" && ((Control)sender).Name != "comSinMon")
                {
                    m_Container_Enter(m_Container, null);
                }
            }
            if (OnStatusBar != null)
            {
                if (((Control)sender).Name == "comGisu")
                {
                    OnStatusBar("기수");
                }
                else if (((Control)sender).Name == "comYehak")
                {
                    OnStatusBar("예확");
                }
                else if (((Control)sender).Name == "txtStartYear")
                {
                    OnStatusBar("시작년");
                }
                else if (((Control)sender).Name == "comMonStart")
                {
                    OnStatusBar("시작월");
                }
                else if (((Control)sender).Name == "txtEndYear")
                {
                    OnStatusBar("종료년");
                }
                else if (((Control)sender).Name == "comMonEnd")
                {
                    OnStatusBar("종료월");
                }
                else if (((Control)sender).Name == "txtSinYear")
                {
                    OnStatusBar("신고년");
                }
                else if (((Control)sender).Name == "comSinMon")
                {
                    OnStatusBar("신고월");
                }
                else if (((Control)sender).Name == "txtSinDay")
                {
                    OnStatusBar("신고일");
                }
                else if (((Control)sender).Name == "comSingo_Gu")
                {
                    OnStatusBar("신고구분");
                }
                else if (((Control)sender).Name == "comGase")
                {
                    OnStatusBar("과세");
                }
                else if (((Control)sender).Name == "txtChaSu")
                {
                    OnStatusBar("차수");
                }
            }
        }

        /// <summary>
        /// Runs for edits finished anywhere in m_Container. Each validation failure cancels the
        /// edit and returns, which also skips the month bookkeeping and OnSearchData further down.
        /// </summary>
        private void m_Container_FinishEdit(object sender, DzEditEventArgs e)
        {
            CboRefresh();
            Control cTrl = (Control)sender;

            if (sender == null)
            {
                e.Cancel = true;
                return;
            }

            // When the search control finishes and the period group is shown, a filing date is
            // proposed from a complete end year and month (4 + 2 characters). It uses the next
            // month, rolling December into January of the next year: end 2024/06 gives 2024, 07,
            // and end 2024/12 gives 2025, 01. Year and month are filled only when both are empty.
            if (sender.Equals(GetSearchCtl()) && _SH_Gigan)
            {
                int i년 = 0;
                int i월 = 0;

                if (txtEndYear.Text.Length + comMonEnd.Text.Length == 6)
                {
                    i년 = Convert.ToInt32(txtEndYear.Text.ToString());
                    i월 = Convert.ToInt32(comMonEnd.Text);

                    if (i월 == 12)
                    {
                        if (string.IsNullOrEmpty(txtSinYear.Text) && string.IsNullOrEmpty(comSinMon.Text))
                        {
                            txtSinYear.Text = Convert.ToString(i년 + 1);
                            comSinMon.Text = "01";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtSinYear.Text) && string.IsNullOrEmpty(comSinMon.Text))
                        {
                            txtSinYear.Text = Convert.ToString(i년);
                            comSinMon.Text = Convert.ToString(i월 + 1).PadLeft(2, Convert.ToChar("0"));
                        }
                    }

                    // The day defaults to 25 only when empty, independent of whether year and
                    // month were just proposed.
                    if (string.IsNullOrEmpty(txtSinDay.Text)) txtSinDay.Text = "25";
                }
            }

            //기간연도
            if (sender.Equals(txtStartYear) || sender.Equals(txtEndYear))
            {
                //기간 연도 NUL체크
                if (string.IsNullOrEmpty(e.NewValue.ToString()))
                {
                    // Period years must be non-empty, exactly four characters and all digits.
                    // Cancelling keeps the old value and skips everything below, including the
                    // search.
                    e.Cancel = true;
                    return;
                }
                //기간 연도가 4자리보다 작으면.. 리턴..
                if (e.NewValue.ToString().Length != 4)
                {
                    e.Cancel = true;
                    return;
                }
                if (Melralia.Framework.Windows.Shared.Common.CheckUtil.HfxIsDigit(e.NewValue.ToString()) == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            //신고일자.. - 입력 체크 하고싶으면.. 있는 부분을.. 체크..
            if (sender.Equals(txtSinYear) || sender.Equals(comSinMon) || sender.Equals(txtSinDay))
            {
                if (sender.Equals(txtSinYear))
                {
                    if (string.IsNullOrEmpty(e.NewValue.ToString()))
                    {
                        e.Cancel = true;
                        return;
                    }
                    //신고일자 연도가 4자리보다 작으면.. 리턴..
                    if (e.NewValue.ToString().Length != 4)
                    {
                        e.Cancel = true;
                        return;
                    }

                }
                else if (sender.Equals(txtSinDay))
                {
                    if (string.IsNullOrEmpty(e.NewValue.ToString()))
                    {
                        e.Cancel = true;
                        return;
                    }
                    // With no end period, the day is accepted only when the filing year and month
                    // are filled and CheckUtil.BL passes for the day, 1 and HfxGetLastDay of that
                    // year and month. Otherwise only a limit of 31 applies. Accepted days are
                    // written back padded, so "5" becomes "05".
                    if (string.IsNullOrEmpty(txtEndYear.Text) && string.IsNullOrEmpty(comMonEnd.Text))
                    {
                        //종료년 월이 NULL 인 경우 신고일자의 년 월이 필수 사항이 되도록 수정
                        if (!string.IsNullOrEmpty(txtSinYear.Text) && !string.IsNullOrEmpty(comSinMon.Text)
                            && CheckUtil.BL(int.Parse(e.NewValue.ToString()), 1, CheckUtil.HfxGetLastDay(int.Parse(txtSinYear.Text), int.Parse(comSinMon.Text))))
                        {
                            txtSinDay.Text = e.NewValue.ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        if (int.Parse(e.NewValue.ToString()) <= 31)
                        {
                            txtSinDay.Text = e.NewValue.ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                try
                {
                    // Fires only when the value actually changed. Cancelled edits returned above,
                    // so the subscriber sees validated input only.
                    if (e.NewValue.ToString() != e.OldValue.ToString())
                    {
                        OnSingoUpdate(sender, e);
                    }
                }
                catch
                {
                }
            }

            // Runs after every edit, not only date edits. An impossible day such as 31 in April
            // empties txtSinDay, and the edit is cancelled only when txtSinDay itself was being
            // edited.
            if (!CheckSingoDate())
            {
                txtSinDay.Text = "";
                if (sender.Equals(txtSinDay))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // The start year follows from the fiscal range: a month before the fiscal start month
            // belongs to the end year. With a 2023-07 to 2024-06 range, month 03 gives 2024 and
            // month 09 gives 2023. An empty month leaves the year and sets _StartMon to 0.
            if (cTrl.Name == "comMonStart")
            {
                if (e.NewValue.ToString() != "")
                {
                    if (nStartMon > Convert.ToInt32(e.NewValue.ToString()))
                        txtStartYear.Text = nEndYear.ToString();
                    else
                        txtStartYear.Text = nStartYear.ToString();
                }
                _StartMon = e.NewValue.ToString() != "" ? Convert.ToInt32(e.NewValue) : 0;
            }

            // Same rule for the end month. With a 2023-07 to 2024-06 range, end month 06 gives
            // 2024; an empty month sets _EndMon to 0.
            if (cTrl.Name == "comMonEnd")
            {
                if (e.NewValue.ToString() != "")
                {
                    if (nStartMon > Convert.ToInt32(e.NewValue.ToString()))
                        txtEndYear.Text = nEndYear.ToString();
                    else
                        txtEndYear.Text = nStartYear.ToString();
                }
                _EndMon = e.NewValue.ToString() != "" ? Convert.ToInt32(e.NewValue) : 0;
            }

            if (GetSearchCtl() != null)
            {
                //조회 Control 이 이보내면! 실행..
                if (sender == GetSearchCtl() && cTrl.Name != "comMonEnd")
                {
                    // comMonEnd is left to comMonEnd_FinishEdit, which raises the search for that
                    // control. The search is skipped when UsrDateCheck fails.
                    if (OnSearchData != null)
                    {
                        if (!UsrDateCheck()) return;

                        DzMoveFocusEventArgs arg = new DzMoveFocusEventArgs(DirectionEnum.editcell, Keys.Return);
                        OnSearchData(sender, arg);
                    }
                }
            }
        }

        /// <summary>
        /// 신고일자 체크
        /// </summary>
        private bool CheckSingoDate()
        {
            // Checks only when a month is selected and a day is present; the month is read as the
            // combo's item text at the selected index. February allows 29 only in leap years: 2024
            // and 2000 pass, while 2023 and 1900 fail. Without a year, 29 passes. Day 31 fails for
            // months 4, 6, 9 and 11.
            bool v_ret = true;

            if (comSinMon.SelectedIndex != -1 && !string.IsNullOrEmpty(txtSinDay.Text))
            {
                int iday = int.Parse(txtSinDay.Text);
                int iMon = int.Parse(comSinMon.DzIndexItemOf(comSinMon.SelectedIndex).ToString());

                // Days above 28 in February fail, except 29 under the leap-year rule. Days above
                // 31 in other months are not checked here, because m_Container_FinishEdit already
                // enforces its own limit.
                if (iMon == 2 && iday > 28)
                {
                    if (iday == 29)
                    {
                        if (!string.IsNullOrEmpty(txtSinYear.Text))
                        {
                            int iYear = int.Parse(txtSinYear.Text);
                            if ((iYear % 4 != 0 || iYear % 100 == 0) && iYear % 400 != 0)
                            {
                                v_ret = false;
                            }
                        }
                    }
                    else
                    {
                        v_ret = false;
                    }
                }
                else if (iday == 31)
                {
                    switch (iMon)
                    {
                        case 4: case 6: case 9: case 11:
                            v_ret = false;
                            break;
                        case 5: break;
                        case 10: break;
                    }

                }
            }

            return v_ret;
        }

        /// <summary>
        /// For comMonEnd as the search control, the 기간 default, this handler runs the 차수 enabling
        /// check and then raises OnSearchData, which m_Container_FinishEdit skips for comMonEnd.
        /// </summary>
        private void comMonEnd_FinishEdit(object sender, DzEditEventArgs e)
        {
            CboRefresh();

            if (GetSearchCtl() != null && GetSearchCtl() == txtChaSu)
            {
                if (!string.IsNullOrEmpty(txtEndYear.Text) && comMonEnd.SelectedIndex > -1 && !string.IsNullOrEmpty(txtStartYear.Text) && comMonStart.SelectedIndex > -1)
                {
                    if (int.Parse(txtEndYear.Text + comMonEnd.SelectedItem.ToString().PadLeft(2, '0')) >= 200906)
                    {
                        차수버튼_비활성화 = true;
                        차수_비활성화 = true;
                    }
                    else
                    {
                        차수버튼_비활성화 = true;
                        차수_비활성화 = true;
                    }
                }
            }

            // sender here is comMonEnd itself, so the search fires only when SearchControl maps to
            // comMonEnd.
            if (GetSearchCtl() != null)
            {
                //조회 Control 이 이보내면! 실행..
                if (sender == GetSearchCtl())
                {
                    if (OnSearchData != null)
                    {
                        if (!UsrDateCheck()) return;

                        DzMoveFocusEventArgs arg = new DzMoveFocusEventArgs(DirectionEnum.editcell, Keys.Return);
                        OnSearchData(sender, arg);
                    }
                }
            }
        }

        private void comMonEnd_KeyUp(object sender, DzKeyEventArgs e)
        {
        }

        /// <summary>
        /// Forwards only when there is a subscriber; nothing else reacts to compGase's StartEdit.
        /// </summary>
        private void compGase_StartEdit(object sender, DzEditEventArgs e)
        {
            if (OnGStartEdit != null) OnGStartEdit(ref sender, ref e);
        }

        /// <summary>
        /// Sets NotUseDisableColor on the period year editors, which SetInt may leave disabled, and
        /// on the filing year and day editors.
        /// </summary>
        private void DzVat_Header_Load(object sender, EventArgs e)
        {
            txtStartYear.NotUseDisableColor = true;
            txtEndYear.NotUseDisableColor = true;
            txtSinYear.NotUseDisableColor = true;
            txtSinDay.NotUseDisableColor = true;
        }

        //차수 수정시 는 아래 2개가 연-속 ㅇㅇ
        private void ChaSu_Codehelp(object sender, DzCodeHelpEventArgs e)
        {
            // The subscriber runs first and may cancel. The search is then raised when the sender
            // is the search control, or when it is BtnChaSu while txtChaSu is the search control.
            // After raising it, Use_ChaSu lets the next Return leaving txtChaSu advance to
            // NextControl.
            if (OnCSCodeHelp != null) OnCSCodeHelp(ref sender, ref e, HelpAction.CodeHelp);
            if (e.Cancel) return;

            // UsrDateCheck failing returns before Use_ChaSu is set, so focus then stays in the
            // header.
            if (GetSearchCtl() != null)
            {
                if (sender == GetSearchCtl() || (sender.Equals(BtnChaSu) && txtChaSu == GetSearchCtl()))
                {
                    if (OnSearchData != null)
                    {
                        if (!UsrDateCheck()) return;                
                        DzMoveFocusEventArgs arg = new DzMoveFocusEventArgs(DirectionEnum.editcell, Keys.Return);
                        OnSearchData(sender, arg);
                        Use_ChaSu = true;
                    }
                }
            }
        }

        /// <summary>
        /// Blank or all-space search text returns before the subscriber runs. Unlike
        /// ChaSu_Codehelp, the search is raised here only when the sender is the search control
        /// itself, not BtnChaSu.
        /// </summary>
        private void ChaSu_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            if (string.IsNullOrEmpty(e.SearchData.ToString().Replace(" ", string.Empty))) return;
                if (OnCSCodeHelp != null) OnCSCodeHelp(ref sender, ref e, HelpAction.CodeSearch);
                if (e.Cancel) return;
                try
                {
                    // Normalises the text through int.Parse, so "01" becomes "1"; non-numeric text
                    // stays as it is because of the empty catch.
                    txtChaSu.Text = int.Parse(txtChaSu.Text).ToString();
                }
                catch { }//숫자자료만 와야함, if 절대적으로 실행안됨.
                // The search follows the same UsrDateCheck gate as the other handlers and then
                // sets Use_ChaSu.
                if (GetSearchCtl() != null)
                {
                    if (sender == GetSearchCtl())
                    {
                        if (OnSearchData != null)
                        {
                            if (!UsrDateCheck()) return;
                            DzMoveFocusEventArgs arg = new DzMoveFocusEventArgs(DirectionEnum.editcell, Keys.Return);
                            OnSearchData(sender, arg);
                            Use_ChaSu = true;
                        }
                    }
                }
        }

        private bool txtSinDayCheck = false;
        /// <summary>
        /// Set after a 차수 code help or code search raises OnSearchData. m_Container_MoveCell reads
        /// it once and clears it when focus leaves txtChaSu.
        /// </summary>
        private bool Use_ChaSu = false;
    }
}

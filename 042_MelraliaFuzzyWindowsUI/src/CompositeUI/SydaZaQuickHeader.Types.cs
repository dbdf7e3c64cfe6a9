using System.Drawing.Design;
using System.Windows.Forms;
using Melralia.Framework.Business.Impl.View;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Fuzzy.Windows.UI.UIElements;
namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    ///<summary>
    ///조회회기간을 입력하는 컨트롤
    ///</summary>
    public partial class SydaZaQuickHeader : BusinessUserControlBase
    {
        /// <summary>
        /// 커서가 옮겨 간 위치를 알리는 대리자
        /// </summary>
        public delegate void EnterCell(SpEnterCellTypeEnum _Type);
        /// <summary>
        /// 입력이 끝난 시점을 알리는 대리자
        /// </summary>
        public delegate void Finish(SpFinishTypeEnum _Type);

        ///<summary>QuickHeader 타입들</summary>
        #region
        /// <summary>
        /// QuickHeader 타입
        /// </summary>
        public enum SpAutoInputEnum
        {
            /// <summary>
            /// 시작년월 (formID_SU_29_QuickSearch 은 시작년월일) 입력
            /// </summary>
            StartYMD,
            /// <summary>
            /// 종료년월후 (formID_SU_29_QuickSearch 은 종료년월일) 입력
            /// </summary>
            EndYMD,
            /// <summary>
            /// 현재 년월 (formID_SU_29_QuickSearch 은 현재 년월일) 입력
            /// </summary>
            NowYMD,
            /// <summary>
            /// 이전 자료 복사 (formID_SU_29_QuickSearch 은 이전 자료 복사 불가능)
            /// </summary>
            CopyFormerYMD

        }
        /// <summary>
        /// Number of code-range rows shown in the header; the member names give single to four,
        /// matching the first to fourth code help positions in SpEnterCellTypeEnum.
        /// </summary>
        public enum SpQSShowTypeEnum
        {
            SINGLE,
            DOUBLE,
            TRIPLE,
            FOURTH
        }
        /// <summary>
        /// 커서가 현재 옮겨 간 컨트롤을 펑션키로 처리 하기 위한 타입
        /// </summary>
        public enum SpEnterCellTypeEnum
        {
            /// <summary>
            /// Default when the cursor is on none of the header fields, so no function key handling
            /// applies.
            /// </summary>
            None,
            /// <summary>
            /// 시작 년월일의 년 쪽에 커서가 위치
            /// </summary>
            StartYear,
            /// <summary>
            /// 시작 년월일의 월 쪽에 커서가 위치
            /// </summary>
            StartMonth,
            /// <summary>
            /// 시작 년월일의 일 쪽에 커서가 위치
            /// </summary>
            StartDay,
            /// <summary>
            /// 종료 년월일의 년 쪽에 커서가 위치
            /// </summary>
            EndYear,
            /// <summary>
            /// 종료 년월일의 월 쪽에 커서가 위치
            /// </summary>
            EndMonth,
            /// <summary>
            /// 종료 년월일의 일 쪽에 커서가 위치
            /// </summary>
            EndDay,
            /// <summary>
            /// 구분 컨트롤 쪽에 커서가 위치 
            /// </summary>
            Section,
            /// <summary>
            /// 첫번째 Donf_CodeHelp 에서 시작 코드 쪽에 커서가 위치 
            /// </summary>
            QuickFirStartCode,
            /// <summary>
            /// 첫번째 Donf_CodeHelp 에서 끝 코드 쪽에 커서가 위치 
            /// </summary>
            QuickFirEndCode,
            /// <summary>
            /// 두번째 Donf_CodeHelp 에서 시작 코드 쪽에 커서가 위치 
            /// </summary>
            QuickSecStartCode,
            /// <summary>
            /// 두번째 Donf_CodeHelp 에서 끝 코드 쪽에 커서가 위치 
            /// </summary>
            QuickSecEndCode,
            /// <summary>
            /// 세번째 Donf_CodeHelp 에서 시작 코드 쪽에 커서가 위치 
            /// </summary>
            Quick3rdStartCode,
            /// <summary>
            /// 세번째 Donf_CodeHelp 에서 끝 코드 쪽에 커서가 위치 
            /// </summary>
            Quick3rdEndCode,
            /// <summary>
            /// 네번째 Donf_CodeHelp 에서 시작 코드 쪽에 커서가 위치 
            /// </summary>
            Quick4rdStartCode,
            /// <summary>
            /// 네번째 Donf_CodeHelp 에서 끝 코드 쪽에 커서가 위치 
            /// </summary>
            Quick4rdEndCode,
        }
        /// <summary>
        /// 엔터를 치고 데이터를 SydaZaQuickControl 컨트롤에서 가져가는 시점
        /// </summary>
        public enum SpFinishTypeEnum
        {
            /// <summary>
            /// Raised when Enter finishes the start date; the header hands the value on at this
            /// point.
            /// </summary>
            StartYMD,
            EndYMD,
            /// <summary> 회계기간 관련 타입 </summary>
            StartYMD_QuickSearch,
            EndYMD_QuickSearch
        }
        /// <summary>
        /// 시작일과 종료일에 년만 입력 되거나 년월만 입력 되는 것을 FIX 시킬 것인가에 대한 부분
        /// 데이터 포맷을 FIX 시키지 않는다.
        /// </summary>
        public enum SpFixedYMDEnum
        {
            /// <summary>
            /// NONE leaves the date format free; Y, YM and YMD fix the parts that may be entered.
            /// </summary>
            NONE,
            Y,
            YM,
            YMD,
            /// <summary>
            /// ERROR is a value of its own, not a format; callers comparing against Y, YM or YMD
            /// must treat it separately.
            /// </summary>
            ERROR
        }
        #endregion

    }
}

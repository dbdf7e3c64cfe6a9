namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>
    /// 코드에 대한 도움창 유형
    /// </summary>
    public enum BpHelpType
    {
        /// <summary>
        /// These values match neither BpHelpEventArgs.HelpType nor each other by meaning elsewhere,
        /// so convert by name rather than by number.
        /// </summary>
        CodeSearch = 100,
        CodeHelp = 200
    }



    /// <summary>
    /// 코드 헬퍼 아이디
    /// </summary>
    public enum BpCodeHelpID
    {
        NONE = 0,
        CUSTOM = 1,

        // 영업
        FTB_TRADE = 1000,
        FTB_TRADEII = 1001,

        // 인사기초
        FTA_DEPTEMP = 1100,
        FTA_DEPTEMP_0 = 1101,
        FTA_DEPTEMP_1 = 1102,

        // 프로젝트
        FTB_PJT = 1200,

        // 분야
        FTB_FIELD = 1250,

        // 창고
        FTH_STOREHOUSE = 1300,

        // 인사 코드도움
        FTW_CTRL_D = 1500,
        FTW_CONTRL_BUSEO_NOMU = 1501,
        FTW_CONTRL_JIKJONG_NOMU = 1504,

        // 물류 품목코드
        물류품목코드도움 = 2000,

        // 물류 문서번호
        물류문서번호코드도움 = 2100,
    
    }


    /// <summary>
    /// 도움창 이벤트 타입
    /// </summary>
    public enum BpEventFrom
    {
        MoveCell = 100,
        HelpRequest = 200,
        FinishEdit = 300
    }

    /// <summary>
    /// BEFORE 이벤트인지 AFTER 이벤트인지 구분
    /// </summary>
    public enum BpBeforeAfter
    {
        /// <summary>
        /// Before
        /// </summary>
        Before = 100,

        /// <summary>
        /// After
        /// </summary>
        After = 200
    }



    /// <summary>
    /// 날짜 표시 형식
    /// </summary>
    public enum DateFormat
    {
        한글1 = 100,
        한글2 = 200,
        점 = 300,
        슬래시 = 400,
        대시 = 500

    }

}

namespace Melralia.BravoVex.SuperBook.Tools
{
	/// <summary>
	/// 이미지 스타일 정의 열거
	/// </summary>
	/// <remarks>
	/// 이미지 리소스에 대한 속성과 이미지와의 관계를 정의할 수 있도록 이미지 스타일을 열거형으로 정의합니다.
	/// </remarks>
	public enum ImageStyle
	{
        #region 메인 프레임 폼
		/// <summary>
		/// 메인 폼의 상단 패턴 이미지 스타일
		/// </summary>
		MAIN_TOP_PATTERN			= 36,
		/// <summary>
		/// 메인 폼의 상단 BI용 이미지 스타일
		/// </summary>
		MAIN_TOP_BI					= 37,
		/// <summary>
		/// 메인 폼의 상단부 HOME 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_HOME_NORMAL		= 38,
		/// <summary>
		/// 메인 폼의 상단부 HOME 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_HOME_OVER			= 39,
		/// <summary>
		/// 메인 폼의 상단부 HOME 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_HOME_CLICK			= 40,
		/// <summary>
		/// 메인 폼의 상단부 업무공지 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_NOTICE_NORMAL		= 41,
		/// <summary>
		/// 메인 폼의 상단부 업무공지 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_NOTICE_OVER		= 42,
		/// <summary>
		/// 메인 폼의 상단부 업무공지 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_NOTICE_CLICK		= 43,
		/// <summary>
		/// 메인 폼의 상단부 도움말 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_HELP_NORMAL		= 44,
		/// <summary>
		/// 메인 폼의 상단부 도움말 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_HELP_OVER			= 45,
		/// <summary>
		/// 메인 폼의 상단부 도움말 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_HELP_CLICK			= 46,
		/// <summary>
		/// 메인 폼의 상단부 최대화 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_MAX_NORMAL			= 47,
		/// <summary>
		/// 메인 폼의 상단부 최대화 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_MAX_OVER			= 48,
		/// <summary>
		/// 메인 폼의 상단부 최대화 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_MAX_CLICK			= 49,
		/// <summary>
		/// 메인 폼의 상단부 최소화 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_MIN_NORMAL			= 50,
		/// <summary>
		/// 메인 폼의 상단부 최소화 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_MIN_OVER			= 51,
		/// <summary>
		/// 메인 폼의 상단부 최소화 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_MIN_CLICK			= 52,
		/// <summary>
		/// 메인 폼의 상단부 닫기 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_CLOSE_NORMAL		= 53,
		/// <summary>
		/// 메인 폼의 상단부 닫기 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_CLOSE_OVER			= 54,
		/// <summary>
		/// 메인 폼의 상단부 닫기 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_CLOSE_CLICK		= 55,
		/// <summary>
		/// 메인 폼의 상단부 라인 이미지 스타일
		/// </summary>
		MAIN_TOP_LINE				= 56,
		/// <summary>
		/// 메인 폼의 상단부 회사등록 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_COMPANY_NORMAL		= 57,
		/// <summary>
		/// 메인 폼의 상단부 회사등록 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_COMPANY_OVER		= 58,
		/// <summary>
		/// 메인 폼의 상단부 회사등록 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_COMPANY_CLICK		= 59,
		/// <summary>
		/// 메인 폼의 상단부 이용자등록 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_USE_NORMAL			= 60,
		/// <summary>
		/// 메인 폼의 상단부 이용자등록 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_USE_OVER			= 61,
		/// <summary>
		/// 메인 폼의 상단부 이용자등록 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_USE_CLICK			= 62,
		/// <summary>
		/// 메인 폼의 상단부 환경설정 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_CONDITION_NORMAL	= 63,
		/// <summary>
		/// 메인 폼의 상단부 환경설정 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_CONDITION_OVER		= 64,
		/// <summary>
		/// 메인 폼의 상단부 환경설정 버튼의 Click 상태 이미지 스타일
		/// </summary>
		MAIN_TOP_CONDITION_CLICK	= 65,
		/// <summary>
		/// 메인 폼의 대메뉴2의 배경 패턴 이미지 스타일
		/// </summary>
		MAIN_MENU2_PATTERN			= 69,
		/// <summary>
		/// 메인 폼의 메인 메뉴 하단의 음영 패턴 이미지 스타일
		/// </summary>
		MAIN_MENU_SHADOW_PATTERN	= 70,
		/// <summary>
		/// 메인 폼의 내용영역 배경 패턴 이미지 스타일
		/// </summary>
		MAIN_CONTENT_PATTERN		= 71,
		/// <summary>
		/// 메인 폼의 하단부 패턴 이미지 스타일
		/// </summary>
		MAIN_BOTTOM_PATTERN			= 72,
		/// <summary>
		/// 메인 폼의 내용영역 접기 버튼 이미지 스타일
		/// </summary>
		MAIN_CONTENT_FOLD			= 73,
		/// <summary>
		/// 각 탭 화면에서의 &lt;개발전입니다&gt; 문구의 변수 이미지 스타일
		/// </summary>
		MAIN_CONTENT_001_NONE		= 74,
		/// <summary>
		/// Items 001 to 006 each take six consecutive values in the order NONE, NONE_OVER,
		/// COMPLETED, COMPLETED_OVER, NORMAL, NORMAL_OVER, so item n starts at 74 + 6 × (n − 1).
		/// For example, item 004 starts at 74 + 18 = 92.
		/// </summary>
		MAIN_CONTENT_001_NONE_OVER	= 75,
		MAIN_CONTENT_001_COMPLETED		= 76,
		MAIN_CONTENT_001_COMPLETED_OVER	= 77,
		MAIN_CONTENT_001_NORMAL				= 78,
		MAIN_CONTENT_001_NORMAL_OVER		= 79,
		/// <summary>
		/// Item 002 starts at 74 + 6 = 80. Inserting a member into this run would shift the spacing
		/// only if its number were left implicit. Every number here is written out, so it cannot
		/// shift.
		/// </summary>
		MAIN_CONTENT_002_NONE		= 80,
		MAIN_CONTENT_002_NONE_OVER	= 81,
		MAIN_CONTENT_002_COMPLETED		= 82,
		MAIN_CONTENT_002_COMPLETED_OVER	= 83,
		MAIN_CONTENT_002_NORMAL				= 84,
		MAIN_CONTENT_002_NORMAL_OVER		= 85,
		MAIN_CONTENT_003_NONE		= 86,
		MAIN_CONTENT_003_NONE_OVER	= 87,
		MAIN_CONTENT_003_COMPLETED		= 88,
		MAIN_CONTENT_003_COMPLETED_OVER	= 89,
		MAIN_CONTENT_003_NORMAL				= 90,
		MAIN_CONTENT_003_NORMAL_OVER		= 91,
		MAIN_CONTENT_004_NONE		= 92,
		MAIN_CONTENT_004_NONE_OVER	= 93,
		MAIN_CONTENT_004_COMPLETED		= 94,
		MAIN_CONTENT_004_COMPLETED_OVER	= 95,
		MAIN_CONTENT_004_NORMAL				= 96,
		MAIN_CONTENT_004_NORMAL_OVER		= 97,
		MAIN_CONTENT_005_NONE		= 98,
		MAIN_CONTENT_005_NONE_OVER	= 99,
		MAIN_CONTENT_005_COMPLETED		= 100,
		MAIN_CONTENT_005_COMPLETED_OVER	= 101,
		MAIN_CONTENT_005_NORMAL				= 102,
		MAIN_CONTENT_005_NORMAL_OVER		= 103,
		MAIN_CONTENT_006_NONE		= 104,
		MAIN_CONTENT_006_NONE_OVER	= 105,
		MAIN_CONTENT_006_COMPLETED		= 106,
		MAIN_CONTENT_006_COMPLETED_OVER	= 107,
		MAIN_CONTENT_006_NORMAL				= 108,
		/// <summary>
		/// Item 007 is not in this run. It sits at 189 and 190 with only NORMAL and NORMAL_OVER, so
		/// the six-per-item layout ends at 109.
		/// </summary>
		MAIN_CONTENT_006_NORMAL_OVER		= 109,
		/// <summary>
		/// 각 탭 화면의 좌측 아이콘 Normal 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 각 탭 화면의 좌측 아이콘의 Normal 상태는 기본 상태, 즉 마우스가 해당 컨트롤 위에 존재하지 않는 경우입니다.
		/// </remarks>
		MENU_001_NORMAL		= 110,
		/// <summary>
		/// 각 탭 화면의 좌측 아이콘 Hover 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 각 탭 화면의 좌측 아이콘의 Hover 상태는 마우스가 해당 컨트롤 위에 놓여진 경우입니다.
		/// </remarks>
		MENU_001_OVER		= 111,
		/// <summary>
		/// 각 탭 화면의 좌측 아이콘 Click 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 각 탭 화면의 좌측 아이콘의 Click 상태는 마우스의 왼쪽 버튼이 down되어 있는 상태를 의미합니다.
		/// </remarks>
		MENU_001_CLICK		= 112,
		/// <summary>
		/// Items 001 to 006 each take three consecutive values in the order NORMAL, OVER, CLICK, so
		/// item n starts at 110 + 3 × (n − 1). For example, MENU_005_NORMAL is 110 + 12 = 122.
		/// </summary>
		MENU_002_NORMAL		= 113,
		MENU_002_OVER		= 114,
		MENU_002_CLICK		= 115,
		MENU_003_NORMAL		= 116,
		MENU_003_OVER		= 117,
		MENU_003_CLICK		= 118,
		MENU_004_NORMAL		= 119,
		MENU_004_OVER		= 120,
		MENU_004_CLICK		= 121,
		MENU_005_NORMAL		= 122,
		MENU_005_OVER		= 123,
		MENU_005_CLICK		= 124,
		MENU_006_NORMAL		= 125,
		MENU_006_OVER		= 126,
		MENU_006_CLICK		= 127,
		/// <summary>
		/// This is numbered after the menu icons and far from MAIN_MENU2_PATTERN at 69, so related
		/// patterns are not grouped by value. Look members up by name, not by range.
		/// </summary>
		MAIN_MENU1_PATTERN	= 128,
		/// <summary>
		/// 다이얼로그 폼의 닫기 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		DIALOG_CLOSE_NORMAL	= 129,
		/// <summary>
		/// 다이얼로그 폼의 닫기 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		DIALOG_CLOSE_OVER	= 130,
		/// <summary>
		/// 다이얼로그 폼의 닫기 버튼의 Click 상태 이미지 스타일
		/// </summary>
		DIALOG_CLOSE_CLICK	= 131,
		/// <summary>
		/// 각 탭 화면의 툴바를 담고 있는 컨테이너의 배경 이미지 스타일
		/// </summary>
		VIEW_TOP_BACKGROUND	= 132,
		/// <summary>
		/// 각 탭 화면의 돋보기 모양의 조회 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 돋보기 모양의 조회 버튼의 Normal 상태는 기본 상태, 즉 마우스가 해당 컨트롤 위에 존재하지 않는 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_SEARCH_NORMAL		= 133,
		/// <summary>
		/// 각 탭 화면의 돋보기 모양의 조회 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 돋보기 모양의 조회 버튼의 Hover 상태는 마우스가 해당 컨트롤 위에 놓여진 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_SEARCH_OVER		= 134,
		/// <summary>
		/// 각 탭 화면의 돋보기 모양의 조회 버튼의 Click 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 돋보기 모양의 조회 버튼의 Click 상태는 마우스의 왼쪽 버튼이 down되어 있는 상태를 의미합니다.
		/// </remarks>
		VIEW_TOP_TOOL_SEARCH_CLICK		= 135,
		/// <summary>
		/// 각 탭 화면의 돋보기 모양의 조회 버튼의 Disable 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 돋보기 모양의 조회 버튼의 Disable 상태는 해당 컨트롤이 비활성화 상태인 경우를 말합니다.
		/// </remarks>
		VIEW_TOP_TOOL_SEARCH_DISABLE	= 136,
		/// <summary>
		/// 각 탭 화면의 프린트 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 프린트 버튼의 Normal 상태는 기본 상태, 즉 마우스가 해당 컨트롤 위에 존재하지 않는 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_PRINT_NORMAL		= 137,
		/// <summary>
		/// 각 탭 화면의 프린트 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 프린트 버튼의 Hover 상태는 마우스가 해당 컨트롤 위에 놓여진 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_PRINT_OVER		= 138,
		/// <summary>
		/// 각 탭 화면의 프린트 버튼의 Click 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 프린트 버튼의 Click 상태는 마우스의 왼쪽 버튼이 down되어 있는 상태를 의미합니다.
		/// </remarks>
		VIEW_TOP_TOOL_PRINT_CLICK		= 139,
		/// <summary>
		/// 각 탭 화면의 프린트 버튼의 Disable 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 프린트 버튼의 Disable 상태는 해당 컨트롤이 비활성화 상태인 경우를 말합니다.
		/// </remarks>
		VIEW_TOP_TOOL_PRINT_DISABLE		= 140,
		/// <summary>
		/// 각 탭 화면의 조건 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 조건 버튼의 Normal 상태는 기본 상태, 즉 마우스가 해당 컨트롤 위에 존재하지 않는 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_COND_NORMAL		= 141,
		/// <summary>
		/// 각 탭 화면의 조건 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 조건 버튼의 Hover 상태는 마우스가 해당 컨트롤 위에 놓여진 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_COND_OVER			= 142,
		/// <summary>
		/// 각 탭 화면의 조건 버튼의 Click 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 조건 버튼의 Click 상태는 마우스의 왼쪽 버튼이 down되어 있는 상태를 의미합니다.
		/// </remarks>
		VIEW_TOP_TOOL_COND_CLICK		= 143,
		/// <summary>
		/// 각 탭 화면의 조건 버튼의 Disable 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 조건 버튼의 Disable 상태는 해당 컨트롤이 비활성화 상태인 경우를 말합니다.
		/// </remarks>
		VIEW_TOP_TOOL_COND_DISABLE		= 144,
		/// <summary>
		/// 각 탭 화면의 삭제 버튼의 Normal 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 삭제 버튼의 Normal 상태는 기본 상태, 즉 마우스가 해당 컨트롤 위에 존재하지 않는 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_DELETE_NORMAL		= 145,
		/// <summary>
		/// 각 탭 화면의 삭제 버튼의 Hover 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 삭제 버튼의 Hover 상태는 마우스가 해당 컨트롤 위에 놓여진 경우입니다.
		/// </remarks>
		VIEW_TOP_TOOL_DELETE_OVER		= 146,
		/// <summary>
		/// 각 탭 화면의 삭제 버튼의 Click 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 삭제 버튼의 Click 상태는 마우스의 왼쪽 버튼이 down되어 있는 상태를 의미합니다.
		/// </remarks>
		VIEW_TOP_TOOL_DELETE_CLICK		= 147,
		/// <summary>
		/// 각 탭 화면의 삭제 버튼의 Disable 상태 이미지 스타일
		/// </summary>
		/// <remarks>
		/// 삭제 버튼의 Disable 상태는 해당 컨트롤이 비활성화 상태인 경우를 말합니다.
		/// </remarks>
		VIEW_TOP_TOOL_DELETE_DISABLE	= 148,
		// 메시지 박스 아이콘
		MSGBOX_INFORMATION	= 149,
		/// <summary>
		/// The four message box icons take 149 to 152.
		/// </summary>
		MSGBOX_QUESTION		= 150,
		MSGBOX_ERROR		= 151,
		MSGBOX_WARNING		= 152,
		// 라운드 패널 배경
		ROUNDPANEL_TOP_CENTER		= 153,
		/// <summary>
		/// The round panel pieces take 153 to 160, starting with TOP_CENTER rather than TOP_LEFT.
		/// Keep these numbers as they are when adding pieces.
		/// </summary>
		ROUNDPANEL_TOP_LEFT			= 154,
		ROUNDPANEL_TOP_RIGHT		= 155,
		ROUNDPANEL_MIDLLE_LEFT		= 156,
		ROUNDPANEL_MIDLLE_RIGHT		= 157,
		ROUNDPANEL_BOTTOM_CENTER	= 158,
		ROUNDPANEL_BOTTOM_LEFT		= 159,
		ROUNDPANEL_BOTTOM_RIGHT		= 160,
        /// <summary>
        /// These four states follow the same NORMAL, OVER, CLICK, DISABLE order as the other
        /// toolbar buttons from 133 to 148.
        /// </summary>
        VIEW_TOP_TOOL_CODEHELP_NORMAL		= 161,
        VIEW_TOP_TOOL_CODEHELP_OVER			= 162,
        VIEW_TOP_TOOL_CODEHELP_CLICK		= 163,
        VIEW_TOP_TOOL_CODEHELP_DISABLE		= 164,
		//모달리스 폼 용 
		DIALOG_MAX_NORMAL = 165,
		/// <summary>
		/// This has the same three-state NORMAL, OVER, CLICK order as DIALOG_CLOSE at 129 to 131.
		/// </summary>
		DIALOG_MAX_OVER = 166,
		DIALOG_MAX_CLICK = 167,

		/// <summary>
		/// This also uses the NORMAL, OVER, CLICK order, continuing directly after the maximize
		/// states at 168.
		/// </summary>
		DIALOG_MIN_NORMAL = 168,
		DIALOG_MIN_OVER = 169,
		DIALOG_MIN_CLICK = 170,

		VIEW_FOOTER_TITLE = 171,

		/// <summary>
		/// This member has no trailing comma. Every member after it starts with a leading comma, so
		/// a new member appended at the end of a region needs no edit to the line above. Values
		/// after this point are not contiguous. 233 to 235 and 247 have no member, and the legend
		/// icons and later additions open separate ranges at 1001 and 2001. The compiler accepts
		/// two members with the same value, so a new number must be checked against every range in
		/// this enum.
		/// </summary>
		NEW_MENU_PATTERN = 172
#endregion

        #region 새로운 메인 메뉴
		, NEW_MENU_06_CLICK = 173
		, NEW_MENU_05_CLICK = 174
		, NEW_MENU_04_CLICK = 175
		, NEW_MENU_03_CLICK = 176
		, NEW_MENU_02_CLICK = 177
		, NEW_MENU_01_CLICK = 178
		, NEW_MENU_06_OVER = 179
		, NEW_MENU_05_OVER = 180
		, NEW_MENU_04_OVER = 181
		, NEW_MENU_03_OVER = 182
		, NEW_MENU_02_OVER = 183
		, NEW_MENU_01_OVER = 184
		, NEW_MENU_NORMAL = 185
		, NEW_TAB_SHADOWBG = 186
		, NEW_MENU_07_CLICK = 187
		, NEW_MENU_07_OVER = 188
		, MAIN_CONTENT_007_NORMAL = 189
		, MAIN_CONTENT_007_NORMAL_OVER = 190
		, MAIN_CONTENT_BI = 191
#endregion

        #region 매출채권관리 전용 이미지

		, 매출채권관리_MAIN_TOP_HELP_NORMAL		= 192
		, 매출채권관리_MAIN_TOP_HELP_OVER		= 193
		, 매출채권관리_MAIN_TOP_HELP_CLICK		= 194

		, 매출채권관리_MAIN_TOP_MIN_NORMAL		= 195
		, 매출채권관리_MAIN_TOP_MIN_OVER		= 196
		, 매출채권관리_MAIN_TOP_MIN_CLICK		= 197

		, 매출채권관리_MAIN_TOP_MAX_NORMAL		= 198
		, 매출채권관리_MAIN_TOP_MAX_OVER		= 199
		, 매출채권관리_MAIN_TOP_MAX_CLICK		= 200

		, 매출채권관리_MAIN_TOP_CLOSE_NORMAL		= 201
		, 매출채권관리_MAIN_TOP_CLOSE_OVER		= 202
		, 매출채권관리_MAIN_TOP_CLOSE_CLICK		= 203

		, 매출채권관리_MAIN_TOP_HOME_NORMAL		= 204
		, 매출채권관리_MAIN_TOP_HOME_OVER			= 205
		, 매출채권관리_MAIN_TOP_HOME_CLICK		= 206

		, 매출채권관리_MAIN_TOP_NOTICE_NORMAL		= 207
		, 매출채권관리_MAIN_TOP_NOTICE_OVER		= 208
		, 매출채권관리_MAIN_TOP_NOTICE_CLICK		= 209

		, 매출채권관리_MAIN_TOP_CREDIT_NORMAL		= 210
		, 매출채권관리_MAIN_TOP_CREDIT_OVER		= 211
		, 매출채권관리_MAIN_TOP_CREDIT_CLICK		= 212

		, 매출채권관리_MAIN_TOP_COLLECT_NORMAL	= 213
		, 매출채권관리_MAIN_TOP_COLLECT_OVER		= 214
		, 매출채권관리_MAIN_TOP_COLLECT_CLICK		= 215

		, 매출채권관리_MAIN_TOP_DEBT_NORMAL		= 216
		, 매출채권관리_MAIN_TOP_DEBT_OVER		= 217
		, 매출채권관리_MAIN_TOP_DEBT_CLICK		= 218


		, 매출채권관리_NEW_MENU_01_OVER = 219
		, 매출채권관리_NEW_MENU_02_OVER = 220
		, 매출채권관리_NEW_MENU_03_OVER = 221
		, 매출채권관리_NEW_MENU_04_OVER = 222
		, 매출채권관리_NEW_MENU_05_OVER = 223
		, 매출채권관리_NEW_MENU_LEFT_PATTERN = 224
		, 매출채권관리_NEW_MENU_RIGHT_PATTERN = 225

		, 매출채권관리_NEW_MENU_NORMAL = 226
		, 매출채권관리_NEW_MENU_01_CLICK = 227
		, 매출채권관리_NEW_MENU_02_CLICK = 228
		, 매출채권관리_NEW_MENU_03_CLICK = 229
		, 매출채권관리_NEW_MENU_04_CLICK = 230
		, 매출채권관리_NEW_MENU_05_CLICK = 231
		, 매출채권관리_TITLE = 232

		, 매출채권관리_MAIN_TOP_MAX2_NORMAL		= 236
		, 매출채권관리_MAIN_TOP_MAX2_OVER		= 237
		, 매출채권관리_MAIN_TOP_MAX2_CLICK		= 238

		, MAIN_TOP_MAX2_NORMAL		= 239
		, MAIN_TOP_MAX2_OVER		= 240
		, MAIN_TOP_MAX2_CLICK		= 241

		, VIEW_TOP_TOOL_CLOSE_NORMAL				= 242
        , VIEW_TOP_TOOL_CLOSE_OVER					= 243
        , VIEW_TOP_TOOL_CLOSE_CLICK					= 244
        , VIEW_TOP_TOOL_CLOSE_DISABLE				= 245

		, NEW_MENU_PATTERN2 = 246	

		, NEW_MENU_NORMAL2	= 248

		, 매출채권관리_NEW_MENU_NORMAL2	= 249
		, 매출채권관리_NEW_MENU_PATTERN	= 250
		, 매출채권관리_NEW_MENU_PATTERN2 = 251
#endregion

        #region 매뉴얼 버튼 이미지
		,MANUAL_CLOSE_OVER = 252
		,MANUAL_CLOSE_NORMAL = 253

		,MANUAL_MAX_NORMAL = 254
		,MANUAL_MAX_OVER = 255
		
		,MANUAL_MINIMUM_NORMAL = 256
		,MANUAL_MINIMUM_OVER = 257

		,MANUAL_HEADER_SUPERBOOK = 258

		,MANUAL_CLOSE_CLICK = 259
		,MANUAL_MAX_CLICK = 260
		,MANUAL_MINIMUM_CLICK = 261
#endregion

#region 기능버튼 이미지
		,FUNC_BUTTON_NORMAL	= 262
		,FUNC_BUTTON_OVER	= 263
		,FUNC_BUTTON_CLICK	= 264
		,FUNC_BUTTON_DISABLE	= 265
        		
		,FUNC_STRIP_LEFT	= 266
		,FUNC_STRIP_CENTER	= 267
		,FUNC_STRIP_RIGHT	= 268
#endregion

#region 범례 아이콘 이미지
		,LEGEND_SKY	= 1001
		,LEGEND_ORANGE	= 1002
		,LEGEND_PURPLE	= 1003
		,LEGEND_GREEN	= 1004
		,LEGEND_YELLOW	= 1005
		,LEGEND_REG	= 1006
		,LEGEND_RED2	= 1007
		,LEGEND_BLUE	= 1008
#endregion

#region 매출채권관리 추가 이미지
		, 매출채권관리_NEW_MENU_06_OVER = 2001
		, 매출채권관리_NEW_MENU_06_CLICK = 2002
		, 매출채권관리_NEW_MENU_06_NORMAL = 2003
		, 매출채권관리_NEW_MENU_07_OVER = 2004
		, 매출채권관리_NEW_MENU_07_CLICK = 2005
		, 매출채권관리_NEW_MENU_07_NORMAL = 2006
		, 매출채권관리_NEW_MENU_08_OVER = 2007
		, 매출채권관리_NEW_MENU_08_CLICK = 2008
		, 매출채권관리_NEW_MENU_08_NORMAL = 2009
		, MAIN_TOP_DATACHECK_CLICK = 2010
		, MAIN_TOP_DATACHECK_OVER = 2011
		, MAIN_TOP_DATACHECK_NORMAL = 2012
#endregion

		// for test
		, TEST		= 9999
	}

	/// <summary>
	/// 펜 스타일 정의 열거
	/// </summary>
	/// <remarks>
	/// Pen 오브젝트에 대한 속성과 Pen 오브젝트와의 관계를 정의할 수 있도록 펜 스타일을 열거형으로 정의합니다.
	/// </remarks>
	public enum PenStyle
	{
		/// <summary>
		/// 메인 폼 테두리의 Pen 스타일
		/// </summary>
		MAIN_BORDER				= 1,
		/// <summary>
		/// 메인 폼의 사이즈 변경을 위한 영역을 화살표처럼 표시하기 위한 Pen 스타일
		/// </summary>
		MAIN_RESIZABLE			= 2,
		/// <summary>
		/// 다이얼로그 버튼 상단의 Outline Pen 스타일
		/// </summary>
		DIALOG_BUTTON_TOP_OUTLINE	= 3,
		/// <summary>
		/// Value 4 has no member. Casting 4 to PenStyle still compiles and gives an unnamed value,
		/// for which Enum.IsDefined returns false and ToString returns "4".
		/// </summary>
		VIEW_FOOTER_LINE		= 5,
		// for test
		TEST					= 9999,
		/// <summary>
		/// TEST2 is one above TEST. ImageStyle also has a TEST member at 9999, but the two enums
		/// are separate types, so the names and values do not clash.
		/// </summary>
		TEST2					= 10000
	}
}

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
	/// <summary>
	/// 자금계좌 사용 권한 목록
	/// </summary>
	public class Fund
	{
		/// <summary>
		/// 회사코드
		/// </summary>
		public string coCd { get; set; }

		/// <summary>
		/// 회사명
		/// </summary>
		public string coNm { get; set; }

		/// <summary>
		/// 사업장 코드
		/// </summary>
		public string divCd { get; set; }

		/// <summary>
		/// 사업장 명
		/// </summary>
		public string divNm { get; set; }

		/// <summary>
		/// 은행 코드
		/// </summary>
		public string bankCd { get; set; }

		/// <summary>
		/// 은행 명
		/// </summary>
		public string bankNm { get; set; }

		/// <summary>
		/// 계좌 번호
		/// </summary>
		public string accountNb { get; set; }

		/// <summary>
		/// 별명
		/// </summary>
		public string NickNm { get; set; }

		/// <summary>
		/// 관리자 명
		/// </summary>
		public string uNm { get; set; }

		/// <summary>
		/// 사용여부 명 (자금추가인 경우는 사용코드)
		/// </summary>
		public string usedErpNm { get; set; }

		/// <summary>
		/// 계좌 개설일
		/// </summary>
		public string regDate { get; set; }

		/// <summary>
		/// 계좌동기화 사용여부
		/// </summary>
		public int syncYn { get; set; }

		/// <summary>
		/// 잔액
		/// </summary>
		public string[] moneyCd { get; set; }

		/// <summary>
		/// 한도계좌한도금액
		/// </summary>
		public string limitedAmount { get; set; }

		/// <summary>
		/// 한도계좌여부
		/// </summary>
		public string limitedFg { get; set; }

		/// <summary>
		/// 계좌비밀번호
		/// </summary>
		public string accountPass { get; set; }

		/// <summary>
		/// 법인/개인구분
		/// </summary>
		public string regNb { get; set; }

		/// <summary>
		/// 주민 앞
		/// </summary>
		public string juminNb1 { get; set; }

		/// <summary>
		/// 주민 뒤
		/// </summary>
		public string juminNb2 { get; set; }

		/// <summary>
		/// 은행 인터넷 뱅킹 비밀 번호
		/// </summary>
		public string uPass { get; set; }

		/// <summary>
		/// 은행 인터넷 뱅킹 아이디
		/// </summary>
		public string uId { get; set; }
		
		/// <summary>
		/// 추가여부 (0: 서버검색 1: 들로우계좌 추가)
		/// </summary>
		public int searchType { get; set; }

		/// <summary>
		/// 현금 영수증 계좌 여부 (현금영수증 가맹점이면 현금영수증 체크박스 보이게)
		/// </summary>
		public string accountType { get; set; }
	}

	/// <summary>
	/// 자금계좌 라이센스 정보
	/// </summary>
	public class FundLicenseResult
	{
		/// <summary>
		/// 현재 사용중인 계좌수
		/// </summary>
		public int curFundCnt { get; set; }

		/// <summary>
		/// 라이센스에서 허용하는 계좌수(unlimit인경우 : -1)
		/// </summary>
		public int maxFundCnt { get; set; }
	}

	/// <summary>
	/// 자금계좌 사용 권한 목록들
	/// </summary>
	public class Funds
	{
		/// <summary>
		/// 자금계좌 사용 권한 목록
		/// </summary>
		public Fund[] fund { get; set; }

		/// <summary>
		/// 총 자금계좌 수
		/// </summary>
		public int curFundCnt { get; set; }

		/// <summary>
		/// 사용가능 한도(unlimit인 경우 : -1)
		/// </summary>
		public int maxFundCnt { get; set; }
	}

	/// <summary>
	/// 자금계좌 추가 리턴
	/// </summary>
	public class FundAdd
	{
		/// <summary>
		/// 계좌 고유의 ID
		/// </summary>
		[Newtonsoft.Json.JsonProperty("seq")]
		public int Sequence { get; set; }
	}
}

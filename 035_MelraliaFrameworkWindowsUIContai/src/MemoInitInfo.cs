namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{	
	/// <summary>
	/// OneGridControl의 MemoInplace 에디터 초기화에 필요한 정보를 전달하기 위한 클래스다.
	/// </summary>
	public class MemoInitInfo
	{
		#region Constructors

		/// <summary>
		/// Leaves Form null and the numeric fields zero; callers set the public fields directly.
		/// </summary>
		public MemoInitInfo()
		{
		}

		public MemoInitInfo(int period, string form, int page, int grp, int code)
		{
			this.Period = period;
			this.Form = form;
			this.Page = page;
			this.Grp = grp;
			this.Code = code;
		}

		#endregion Constructors

		#region Public Fields

		public int Period;		//기수
		public string Form;		//화면 코드
		public int Page;		//페이지 번호
		public int Grp;			//그룹
		public int Code;		//개체 코드

		#endregion Public Fields
	}
}

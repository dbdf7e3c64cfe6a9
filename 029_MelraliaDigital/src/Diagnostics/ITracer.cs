using System;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 트레이스를 추가, 수정 및 삭제 하기 위한 메서드를 제공합니다.
	/// </summary>
	public interface ITracer
	{
		/// <summary>
		/// 이름을 가져옵니다.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// 출력 창 활용 여부를 가져오거나 설정합니다.
		/// </summary>
		bool ToOutputWindow { get; set; }

		/// <summary>
		/// 파일 활용 여부를 가져오거나 설정합니다.
		/// </summary>
		bool ToFile { get; set; }

		/// <summary>
		/// 구분선 출력 여부를 가져오거나 설정합니다.
		/// </summary>
		[Obsolete("이 프로퍼티는 더이상 사용하지 마십시오. 대신 WithSeparator 프로퍼티를 사용하십시오.")]
		bool Separator { get; set; }

		/// <summary>
		/// 구분선 출력 여부를 가져오거나 설정합니다.
		/// </summary>
		bool WithSeparator { get; set; }

		/// <summary>
		/// 일시 출력 여부를 가져오거나 설정합니다.
		/// </summary>
		[Obsolete("이 프로퍼티는 더이상 사용하지 마십시오. 대신 WithDateTime 프로퍼티를 사용하십시오.")]
		bool DateTime { get; set; }

		/// <summary>
		/// 일시 출력 여부를 가져오거나 설정합니다.
		/// </summary>
		bool WithDateTime { get; set; }

		/// <summary>
		/// 일시 출력 형식을 설정합니다.
		/// 기본 형식은 "HH:mm:ss.fff" 입니다.
		/// </summary>
		string DateTimeFormat { get; set; }

		/// <summary>
		/// 호출 스택 기록 여부를 가져오거나 설정합니다.
		/// </summary>
		bool WithCallStack { get; set; }

		/// <summary>
		/// 파일 경로를 설정합니다.
		/// </summary>
		string FilePath { get; set; }

		/// <summary>
		/// 호출 스크택 파일 경로를 가져옵니다.
		/// </summary>
		string CallStackFilePath { get; }

		/// <summary>
		/// <see cref="Melralia.Digital.Diagnostics.ITracer.FilePath"/>를 설정합니다.
		/// </summary>
		/// <param name="strFilePath">파일 경로</param>
		/// <param name="bPerDate">날짜별로 로그파일 생성 여부</param>
		void SetFilePath(string strFilePath, bool bPerDate);
	}
}

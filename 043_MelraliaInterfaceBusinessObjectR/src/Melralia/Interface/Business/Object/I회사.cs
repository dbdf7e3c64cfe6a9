using System;

namespace Melralia.Interface.Business.Object
{
    /// <summary>
    /// 회사 정보 업무 객체.
    /// </summary>
    public interface I회사
    {
        string 회사코드 { get; }
        string 회사명 { get; }
        string 기수 { get; }
        string 사업자등록번호 { get; }
        string 대표자명 { get; }
        string 회계기간시작년월일 { get; }
        string 회계기간종료년월일 { get; }
        string 사업장_우편번호코드 { get; }
        string 사업장주소 { get; }
        string 사업장주소_상세 { get; }
        string 사업장전화번호1 { get; }
        string 사업장전화번호2 { get; }
        string 사업장전화번호3 { get; }
        string 신고사원이메일 { get; }
    }
}

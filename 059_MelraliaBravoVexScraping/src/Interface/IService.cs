using System;
using System.Data;
using Melralia.BravoVex.Scraping.Attribute;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 서비스 인터페이스.
    /// <remarks>각 서비스 인터페이스는 상속 받아 확장하여 구성합니다.</remarks>
    /// </summary>
    public interface IService : IDisposable
    {
        /// <summary>
        /// 데이터 리턴.
        /// </summary>
        /// <param name="inputData">파라메터 (object[])</param>
        /// <returns>데이터 테이블</returns>
        [SvcMethod(true)]
        DataTable RetrieveData(object[] inputData);
        /// <summary>
        /// 로그인 한다.
        /// </summary>
        /// <param name="id">사용자 아이디</param>
        /// <param name="password">비밀번호</param>
        /// <returns>성공적으로 로그인을 하였는지 여부</returns>
        [SvcMethod(true, true)]
        bool LogIn(string id, string password);
        /// <summary>
        /// 로그인 한다.
        /// </summary>
        /// <param name="id">사용자 아이디</param>
        /// <param name="password">비밀번호</param>
        /// <returns>성공적으로 로그인을 하였는지 여부</returns>
        [SvcMethod(true, true)]
        bool LogIn_Fast(string id, string password);
        /// <summary>
        /// 로그인 한다.
        /// </summary>
        /// <param name="inputData">사용자 아이디, 비밀번호 정보 등을 파라메터 리스트로 가진다.</param>
        /// <returns>성공적으로 로그인을 하였는지 여부.</returns>
        [SvcMethod(true, true)]
        bool LogIn(object[] inputData);
        /// <summary>
        /// 인증서들 로그인 한다.
        /// </summary>
        /// <param name="inputData">사용자 아이디, 비밀번호 정보 등을 파라메터 리스트로 가진다.</param>
        /// <returns>성공적으로 로그인을 하였는지 여부.</returns>
        [SvcMethod(true, true)]
        bool LogInCert(object[] inputData);
        /// <summary>
        /// 로그아웃 한다.
        /// </summary>
        /// <returns>로그아웃 성공 여부.</returns>
        [SvcMethod(true, true)]
        bool LogOut();
        /// <summary>
        /// 홈페이지가 정상적으로 떠 있는지 확인 한다.
        /// </summary>
        /// <param name="inputData">파라메터 (object[])</param>
        /// <returns>성공 여부.</returns>
        [SvcMethod(true, true)]
        bool HomeCheck(object[] inputData);
    }
}

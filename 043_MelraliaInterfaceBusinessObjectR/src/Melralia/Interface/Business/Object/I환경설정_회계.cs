namespace Melralia.Interface.Business.Object
{
    /// <summary>
    /// 회계 환경설정 업무 객체(Object.환경설정_회계).
    /// </summary>
    public interface I환경설정_회계 : I환경설정
    {
    }
}

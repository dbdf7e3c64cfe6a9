using Melralia.Interface.Business.DB;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
    /// <summary>
    /// SDB 데이터 파일의 종류. 마스터는 DatabaseTypeEnum.마스터와 같은 값이고, 그 뒤의 종류는 차례로 이어집니다.
    /// 마스터~물류는 프레임워크의 명령 경로로, 부가세마감 이후는 자기 .ddf 파일로 직접 연결됩니다.
    /// </summary>
    public enum DatabaseTypeExEnum
    {
        마스터 = DatabaseTypeEnum.마스터,
        법인마스터,
        회사,
        기수,
        년도,
        법인,
        물류,
        부가세마감,
        원천세마감,
        금융CMS,
        재무자료전송,
        알림,
    }
}

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    /// <summary>
    /// 위하고(WHG)로 보낼 기준정보의 종류(WHG_MODMASTER.TY_MASTER 1~8).
    /// </summary>
    public enum 마스터코드구분
    {
        거래처,
        부서_원천,
        사원_원천,
        프로젝트,
        현장,
        계정과목,
        환경설정_회계,
        환경설정_원천,
    }
}

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    /// <summary>
    /// 기준정보 변경의 종류(WHG_MODMASTER.TY_MODIFY 1~3).
    /// </summary>
    public enum 변경유형
    {
        INSERT,
        UPDATE,
        DELETE,
    }
}

namespace Melralia.BravoVex.SuperBook.Business
{
    /// <summary>업무 화면이 속한 모듈</summary>
    public enum ModuleType
    {
        Unknwon,
        SPBB,
        SPCM,
    }
}

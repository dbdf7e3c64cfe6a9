namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
    /// <summary>
    /// 화면 비즈니스 로직영역의 기본 개체. 업무 DLL의 Logics.BusinessProcessLayer가 상속하며,
    /// 화면(SmartAForm/SmartADialog/SBForm/SBDialog)이 BusinessLoader로 읽어 들입니다.
    /// </summary>
    public class BusinessProcessLayerBase : DataProvider
    {
    }
}

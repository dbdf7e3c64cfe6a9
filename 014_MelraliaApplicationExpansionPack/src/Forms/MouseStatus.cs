namespace Melralia.Application.ExpansionPack.Forms
{
    /// <summary>버튼 위 마우스 상태</summary>
    public enum MouseStatus
    {
        None,
        Move,
        Click,
    }
}

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>업무 화면 머리의 기능 모음 단추(네 상태 그림 단추)</summary>
    public class FuntionGatherButton : FourStateImageButton
    {
    }
}

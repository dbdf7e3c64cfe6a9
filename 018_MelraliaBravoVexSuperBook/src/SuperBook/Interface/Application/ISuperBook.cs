namespace SuperBook.Interface.Application
{
    /// <summary>SuperBook 주 창(SuperBookViewContainerBase2)이 내세우는 표식</summary>
    public interface ISuperBook
    {
    }
}

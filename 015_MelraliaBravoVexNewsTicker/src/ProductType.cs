namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// The product whose skin the ticker takes.
    /// </summary>
    public enum ProductType
    {
        Iplus,
        Icube,
        Iu,
        SbooK,
        Splus,
        FruzonE
    }
}

/*
 * Identifies the product kind; NotDefine, listed first, is the zero default.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack.HomeTax
{
    public enum ProductType
    {
        NotDefine,
        SmartA,
        SuperBook
    }
}

/*
 * Names kinds of validation; None is first, so it is the default value.
 */
namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public enum ValidateEnum
    {
        None,
        FullDate,
        ShortDate,
        BusinessNo,
        ResidentNo,
        CorporationNo,
        ForeignerNo,
    }
}

/*
 * Abstract class with no members beyond those of SFBase.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    public abstract class SFBaseItem : SFBase
    {
    }
}

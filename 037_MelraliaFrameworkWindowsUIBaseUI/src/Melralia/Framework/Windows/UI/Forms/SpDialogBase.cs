/*
 * Declares SpDialogBase as an internal class with no members.
 */
namespace Melralia.Framework.Windows.UI.Forms
{
    class SpDialogBase
    {
    }
}

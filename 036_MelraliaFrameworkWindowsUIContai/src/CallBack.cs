/*
 * Delegate that takes an int hwnd and a RECT by reference and returns bool.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    internal delegate bool CallBack(int hwnd, ref NativeMethods.RECT lParam);
}

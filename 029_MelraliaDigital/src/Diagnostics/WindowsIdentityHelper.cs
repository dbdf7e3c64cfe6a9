/*
 * Reports whether the current Windows user is in the built-in Administrators role by wrapping the
 * current identity in a principal and asking about that role.
 */
using System.Security.Principal;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
    public static class WindowsIdentityHelper
    {
        public static bool IsAdministrator()
        {
            WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();

            if (windowsIdentity != null)
            {
                WindowsPrincipal windowsPrincipal = new WindowsPrincipal(windowsIdentity);
                return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
            }

            // With no current identity, the user counts as not an administrator.
            return false;
        }
    }
}

using System;

namespace DIALOG.CloudFaxReceiver
{
    public static class ObjectExtensions
    {
        /// <summary>ToString that gives "" for null, and for a value whose ToString throws.</summary>
        public static string ToStringS<T>(this T value)
        {
            if (value == null)
                return string.Empty;
            try
            {
                return value.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>The validator's null, DBNull and blank check, called on the value.</summary>
        public static bool IsSafeValue(this object value)
        {
            return Melralia.BravoVex.SmartA.ExpansionPack.Validator.IsSafeValue(value);
        }
    }

    /// <summary>The window call the fax dialogs make: bring a dialog to the front.</summary>
    internal static class Win32ApiHelper
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        /// <summary>False where user32 is not there (Mono on Linux); the dialog then opens where it is.</summary>
        internal static bool SetForegroundWindow(IntPtr hWnd)
        {
            try
            {
                return NativeSetForegroundWindow(hWnd);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}

using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI {
    /// <summary>
    /// 안전하지 않은 클래스 메서드
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    public class SafeNativeMethods {
        #region ◆ 공유 메모리 처리

        // 시작시 사용한 메모리 제거
        [DllImport("psapi", EntryPoint = "EmptyWorkingSet")]
        public static extern int EmptyWorkingSet(IntPtr hwnd);

        [DllImport("kernel32", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr hwnd, int nMinSize, int nMaxSize);

        /// <summary>
        /// EmptyWorkingSet 함수를 이용해서 예약된 메모리를 완전히 비우게 한다.
        /// </summary>
        public static void ClearWorkingSet() {
            // psapi and kernel32 exist on Windows only; elsewhere there is no working set to trim.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            IntPtr hwnd = System.Diagnostics.Process.GetCurrentProcess().Handle;
            // EmptyWorkingSet trims pages from the working set; the -1, -1 call to
            // SetProcessWorkingSetSize also asks Windows to trim it.
            EmptyWorkingSet(hwnd);
            SetProcessWorkingSetSize(hwnd, -1, -1);
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// kernel32, user32, psapi 호출을 감쌉니다. Windows에서는 해당 API를 호출하고,
    /// 그 밖의 운영체제(Mono)에서는 같은 일을 관리 코드로 수행합니다:
    /// 프로세스 스냅숏은 /proc에서 읽고, 창 함수는 Windows Forms의 해당 기능으로 처리합니다.
    /// 작업 집합(working set) 비우기는 Windows에만 있으므로 다른 운영체제에서는 false를 반환합니다.
    /// </summary>
    internal static class SafeNativeMethods
    {
        private static readonly bool m_bWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct PROCESSENTRY32
        {
            public UInt32 dwSize;
            public UInt32 cntUsage;
            public Int32 th32ProcessID;
            public IntPtr th32DefaultHeapID;
            public UInt32 th32ModuleID;
            public UInt32 cntThreads;
            public Int32 th32ParentProcessID;
            public Int32 pcPriClassBase;
            public UInt32 dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szExeFile;
        }

        private static class Native
        {
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr CreateToolhelp32Snapshot(UInt32 dwFlags, UInt32 th32ProcessID);
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool CloseHandle(IntPtr hObject);
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool SetProcessWorkingSetSize(IntPtr hProcess, Int32 dwMinimumWorkingSetSize, Int32 dwMaximumWorkingSetSize);
            [DllImport("psapi.dll", SetLastError = true)]
            public static extern bool EmptyWorkingSet(IntPtr hProcess);
            [DllImport("user32.dll")]
            public static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);
            [DllImport("user32.dll")]
            public static extern bool BringWindowToTop(IntPtr hWnd);
            [DllImport("user32.dll")]
            public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, UInt32 uFlags);
            [DllImport("user32.dll")]
            public static extern bool SetForegroundWindow(IntPtr hWnd);
        }

        /// <summary>/proc에서 읽은 프로세스 목록과 현재 위치입니다.</summary>
        private sealed class Snapshot
        {
            public readonly List<PROCESSENTRY32> Entries = new List<PROCESSENTRY32>();
            public int Index;
        }

        public static IntPtr CreateToolhelp32Snapshot(UInt32 dwFlags, UInt32 th32ProcessID)
        {
            if (m_bWindows)
                return Native.CreateToolhelp32Snapshot(dwFlags, th32ProcessID);

            Snapshot snapshot = new Snapshot();
            foreach (string strFolderPath in Directory.GetDirectories("/proc"))
            {
                int nProcessID;
                if (!int.TryParse(Path.GetFileName(strFolderPath), out nProcessID))
                    continue;
                try
                {
                    // "pid (comm) state ppid ...": the name may hold spaces or ')', so fields are read after the last ')'.
                    string strStat = File.ReadAllText(Path.Combine(strFolderPath, "stat"));
                    int nOpen = strStat.IndexOf('('), nClose = strStat.LastIndexOf(')');
                    PROCESSENTRY32 entry = new PROCESSENTRY32();
                    entry.th32ProcessID = nProcessID;
                    entry.th32ParentProcessID = int.Parse(strStat.Substring(nClose + 2).Split(' ')[1]);
                    entry.szExeFile = strStat.Substring(nOpen + 1, nClose - nOpen - 1);
                    snapshot.Entries.Add(entry);
                }
                catch (IOException)
                {
                    // 그 사이에 종료된 프로세스
                }
            }
            return GCHandle.ToIntPtr(GCHandle.Alloc(snapshot));
        }

        public static bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe)
        {
            if (m_bWindows)
                return Native.Process32First(hSnapshot, ref lppe);

            ((Snapshot)GCHandle.FromIntPtr(hSnapshot).Target).Index = -1;
            return Process32Next(hSnapshot, ref lppe);
        }

        public static bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe)
        {
            if (m_bWindows)
                return Native.Process32Next(hSnapshot, ref lppe);

            Snapshot snapshot = (Snapshot)GCHandle.FromIntPtr(hSnapshot).Target;
            if (++snapshot.Index >= snapshot.Entries.Count)
                return false;
            UInt32 dwSize = lppe.dwSize;
            lppe = snapshot.Entries[snapshot.Index];
            lppe.dwSize = dwSize;
            return true;
        }

        public static bool CloseHandle(IntPtr hObject)
        {
            if (m_bWindows)
                return Native.CloseHandle(hObject);

            GCHandle.FromIntPtr(hObject).Free();
            return true;
        }

        public static bool EmptyWorkingSet(IntPtr hProcess)
        {
            return m_bWindows && Native.EmptyWorkingSet(hProcess);
        }

        public static bool SetProcessWorkingSetSize(IntPtr hProcess, Int32 dwMinimumWorkingSetSize, Int32 dwMaximumWorkingSetSize)
        {
            return m_bWindows && Native.SetProcessWorkingSetSize(hProcess, dwMinimumWorkingSetSize, dwMaximumWorkingSetSize);
        }

        public static bool ShowWindow(IntPtr hWnd, Int32 nCmdShow)
        {
            if (m_bWindows)
                return Native.ShowWindow(hWnd, nCmdShow);

            Control control = Control.FromHandle(hWnd);
            if (control == null)
                return false;
            control.Visible = true;
            return true;
        }

        public static bool BringWindowToTop(IntPtr hWnd)
        {
            if (m_bWindows)
                return Native.BringWindowToTop(hWnd);

            Control control = Control.FromHandle(hWnd);
            if (control == null)
                return false;
            control.BringToFront();
            return true;
        }

        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, UInt32 uFlags)
        {
            if (m_bWindows)
                return Native.SetWindowPos(hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags);

            Control control = Control.FromHandle(hWnd);
            if (control == null)
                return false;
            // Only the Z order can be changed here: HWND_TOP (0) raises the window, any other window lowers it.
            if (hWndInsertAfter == IntPtr.Zero)
                control.BringToFront();
            else
                control.SendToBack();
            if ((uFlags & NativeConstants.SWP_SHOWWINDOW) != 0)
                control.Visible = true;
            return true;
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            if (m_bWindows)
                return Native.SetForegroundWindow(hWnd);

            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
                return false;
            form.Activate();
            return true;
        }
    }

    /// <summary>Win32 상수입니다.</summary>
    internal static class NativeConstants
    {
        public const UInt32 TH32CS_SNAPPROCESS = 0x00000002;
        public const Int32 SW_SHOWNA = 8;
        public const UInt32 SWP_NOSIZE = 0x0001;
        public const UInt32 SWP_NOMOVE = 0x0002;
        public const UInt32 SWP_SHOWWINDOW = 0x0040;
    }
}

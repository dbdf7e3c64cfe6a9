using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Melralia.Digital.Diagnostics;
using Trace = Melralia.Digital.Diagnostics.Trace;

namespace Examples
{
    // 029 Melralia.Digital: Examples.exe 029 <job> [args]
    //   trace <folder> <name> <text>      write a trace entry, print the log file
    //   ini <folder> <file> <cat> <name> [value]   set (if value given) and read an INI value
    //   mutex <name>                      hold a named mutex; a second taker with a timeout fails
    //   singleton <id>                    a second Singleton with the same id fails
    //   notify <name> <param>             performance scope -> Notify.OnNotify
    //   process [timeout]                 ProcessTree parent/children; ProcessHelper kills a child that won't exit (-1: waits 10 s behind a progress window)
    //   window                            SafeThreadMethods on a form from another thread
    //   env                               EnvironmentHelper, WindowsIdentityHelper, MemoryHelper, DeviceHelper
    //   files <src> <dst>                 FileHelper.CopyFiles then DirectoryHelper.Delete(dst)
    //   eventlog <log> <source> <text>    EventLog.Initialize + WriteInformation
    //   progress <ms> [png]               Progress window shown during a job that takes <ms>
    //   refmon [png]                      reference monitor window with this example's form as target, searched for "(Button)"
    //   button [png]                      ImageButton on a form
    public static class Example029
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "trace":
                    {
                        ITracer tracer = Trace.Create(args[2], false, true, Path.Combine(args[1], args[2] + ".log"), true);
                        tracer.WithDateTime = true;
                        Trace.WriteLine(tracer, args[3], true);
                        Thread.Sleep(1000);
                        Console.WriteLine(tracer.FilePath);
                        Console.Write(File.ReadAllText(tracer.FilePath));
                        Console.WriteLine("stack file: " + File.Exists(tracer.CallStackFilePath));
                        return 0;
                    }
                case "ini":
                    using (IniFile ini = IniFile.New(args[1], args[2], false))
                    {
                        if (args.Length > 5) ini[args[3], args[4]] = args[5];
                        Console.WriteLine("{0}: [{1}] {2}={3}", ini.Path, args[3], args[4], ini[args[3], args[4]]);
                        return 0;
                    }
                case "mutex":
                    using (new Melralia.Digital.Threading.Mutex(args[1]))
                    {
                        Console.WriteLine("owned " + args[1]);
                        Exception failure = null;
                        Thread other = new Thread(() => { try { new Melralia.Digital.Threading.Mutex(args[1], 500).Dispose(); } catch (Exception e) { failure = e; } });
                        other.Start(); other.Join();
                        Console.WriteLine("second taker: " + (failure == null ? "owned it" : failure.GetType().Name + ": " + failure.Message));
                    }
                    using (new Melralia.Digital.Threading.Mutex(args[1], 500)) Console.WriteLine("owned again after release");
                    return 0;
                case "singleton":
                    using (new Melralia.Digital.Threading.Singleton(args[1]))
                    {
                        Console.WriteLine("first instance of " + args[1]);
                        try { new Melralia.Digital.Threading.Singleton(args[1]); }
                        catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
                    }
                    return 0;
                case "notify":
                    {
                        ManualResetEvent done = new ManualResetEvent(false);
                        Notify.OnNotify += (s, e) => { Console.WriteLine("[{0}] line={1}{2}{3}", e.Name, e.Line, Environment.NewLine, e.Value); done.Set(); };
                        SimpleScopeNotify.Enabled = true;
                        using (SimpleScopeNotify scope = SimpleScopeNotify.Create(args[1], args[2], 42))
                        {
                            scope.AddParameter("extra", "value");
                            Thread.Sleep(200);
                        }
                        return done.WaitOne(3000) ? 0 : 1;
                    }
                case "process":
                    {
                        Process me = Process.GetCurrentProcess();
                        Process child = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
                        ProcessTree tree = new ProcessTree();
                        Process parent = tree.FindParent(me);
                        Console.WriteLine("parent of {0}: {1}", me.Id, parent == null ? "none" : parent.Id + " " + parent.ProcessName);
                        foreach (Process p in tree.FindChildren(me)) Console.WriteLine("child: {0} {1}", p.Id, p.ProcessName);
                        Stopwatch sw = Stopwatch.StartNew();
                        int nTimeout = args.Length > 1 ? int.Parse(args[1]) : 500;
                        bool bExited = ProcessHelper.WaitForExitAndKillFinally(child, nTimeout);
                        Console.WriteLine("WaitForExitAndKillFinally(sleep 30, {0}) = {1} after {2} ms, HasExited={3}", nTimeout, bExited, sw.ElapsedMilliseconds, child.HasExited);
                        return 0;
                    }
                case "window":
                    {
                        Form form = new Form { Text = "029 window", TopMost = false };
                        form.Shown += (s, e) => new Thread(() =>
                        {
                            SafeThreadMethods.SetTopMost(form, true);
                            SafeThreadMethods.SetWindowState(form, FormWindowState.Maximized);
                            SafeThreadMethods.BringWindowToTop(form);
                            SafeThreadMethods.SetForegroundWindow(form);
                            Console.WriteLine("handle {0}, TopMost={1}, WindowState={2}", SafeThreadMethods.GetHandle(form) != IntPtr.Zero, form.TopMost, form.WindowState);
                            SafeThreadMethods.SetVisible(form, false);
                            Console.WriteLine("Visible={0}", form.Visible);
                            form.BeginInvoke(new MethodInvoker(form.Close));
                        }).Start();
                        System.Windows.Forms.Application.Run(form);
                        return 0;
                    }
                case "env":
                    Console.WriteLine("SystemFolderPath = " + EnvironmentHelper.SystemFolderPath);
                    Console.WriteLine("ProcessFilePath = " + EnvironmentHelper.ProcessFilePath);
                    Console.WriteLine("ProcessName = " + EnvironmentHelper.ProcessName);
                    Console.WriteLine("ProcessArguments = " + EnvironmentHelper.ProcessArguments);
                    Console.WriteLine("GetRelativePath(/a/b, /a/b/c d/e.txt) = " + EnvironmentHelper.GetRelativePath("/a/b", "/a/b/c d/e.txt"));
                    Console.WriteLine("IsAdministrator = " + WindowsIdentityHelper.IsAdministrator());
                    MemoryHelper.EmptyWorkingSet();
                    try { Console.WriteLine("SystemVolumeSerialNumber = " + DeviceHelper.SystemVolumeSerialNumber); }
                    catch (Exception e) { Console.WriteLine("SystemVolumeSerialNumber: " + e.GetType().Name + " (WMI is Windows-only)"); }
                    return 0;
                case "files":
                    FileHelper.CopyFiles(args[1], args[2]);
                    Console.WriteLine("copied: " + string.Join(", ", Directory.GetFiles(args[2], "*", SearchOption.AllDirectories)));
                    DirectoryHelper.Delete(args[2], true);
                    Console.WriteLine("deleted: " + !Directory.Exists(args[2]));
                    return 0;
                case "eventlog":
                    try
                    {
                        Melralia.Digital.Diagnostics.EventLog.Initialize(args[1], args[2]);
                        Melralia.Digital.Diagnostics.EventLog.WriteInformation(args[3]);
                        Console.WriteLine("written");
                    }
                    catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
                    return 0;
                case "progress":
                    {
                        Func<bool> visible = () =>
                        {
                            Form form = System.Windows.Forms.Application.OpenForms["ProgressForm"];
                            return form != null && (bool)form.Invoke(new Func<bool>(() => form.Visible));
                        };
                        using (new Progress(null, "금방 끝나는 작업", null, 300, (int)ProgressTypeEnum.None)) { }
                        Console.WriteLine("quick job: shown={0}", visible());
                        using (new Progress(null, "작업 중입니다...", "상세 메시지", 300, (int)ProgressTypeEnum.TopMost))
                        {
                            Thread.Sleep(int.Parse(args[1]));
                            Console.WriteLine("long job: shown={0}", visible());
                            if (args.Length > 2) Screenshot(args[2]);
                        }
                        Console.WriteLine("ended: shown={0}", visible());
                        return 0;
                    }
                case "refmon":
                    {
                        AppDomain.CurrentDomain.SetData("03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference", true);
                        Form target = new Form { Text = "target" };
                        target.Controls.Add(new Button { Text = "child" });
                        // AddTarget waits until the monitor window exists (ShowForm does not). The window starts
                        // with collection stopped; the first AddTarget is dropped, then the user's click on '시작' is made here.
                        ReferenceMonitor.AddTarget("Example029.Form", target);
                        ReferenceMonitor.ShowForm();
                        Form monitor = System.Windows.Forms.Application.OpenForms["ReferenceMonitorForm"];
                        ToolStripItem start = ((ToolStrip)monitor.Controls.Find("toolStrip1", true)[0]).Items["toolStripButton_시작중지"];
                        monitor.Invoke(new MethodInvoker(start.PerformClick));
                        ReferenceMonitor.AddTarget("Example029.Form", target);
                        Thread.Sleep(1500);
                        // The user types "(Button)" into the search box (if it takes input); the node found is drawn white on black.
                        monitor.Invoke(new MethodInvoker(() =>
                        {
                            ToolStripItem box = ((ToolStrip)monitor.Controls.Find("toolStrip2", true)[0]).Items["toolStripTextBox_검색어"];
                            if (box.Enabled) box.Text = "(Button)";
                            TreeNode found = null;
                            System.Collections.Generic.Stack<TreeNode> nodes = new System.Collections.Generic.Stack<TreeNode>();
                            foreach (TreeNode node in ((TreeView)monitor.Controls.Find("treeView", true)[0]).Nodes) nodes.Push(node);
                            while (nodes.Count > 0)
                            {
                                TreeNode node = nodes.Pop();
                                if (node.BackColor == System.Drawing.Color.Black) found = node;
                                foreach (TreeNode child in node.Nodes) nodes.Push(child);
                            }
                            Console.WriteLine("search: {0}", found == null ? "nothing found" : found.Text);
                        }));
                        if (args.Length > 1) Screenshot(args[1]);
                        ReferenceMonitor.CloseForm();
                        monitor.Invoke(new MethodInvoker(() => Console.WriteLine("monitor: {0}, minimized={1}", monitor.Text, monitor.WindowState == FormWindowState.Minimized)));
                        System.Windows.Forms.Application.Exit();
                        return 0;
                    }
                case "button":
                    {
                        Form form = new Form { Text = "ImageButton", ClientSize = new System.Drawing.Size(200, 60) };
                        form.Controls.Add(new ImageButton { Text = "확인", Location = new System.Drawing.Point(60, 18) });
                        form.Shown += (s, e) => new Thread(() =>
                        {
                            Thread.Sleep(500);
                            if (args.Length > 1) Screenshot(args[1]);
                            form.BeginInvoke(new MethodInvoker(form.Close));
                        }).Start();
                        System.Windows.Forms.Application.Run(form);
                        Console.WriteLine("button painted");
                        return 0;
                    }
            }
            Console.WriteLine("usage: 029 trace|ini|mutex|singleton|notify|process|window|env|files|eventlog|progress|refmon|button ...");
            return 1;
        }

        static void Screenshot(string strPngPath)
        {
            Process.Start(new ProcessStartInfo("import", "-window root " + strPngPath) { UseShellExecute = false }).WaitForExit();
        }
    }
}

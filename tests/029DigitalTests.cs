using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melralia.Digital.Diagnostics;
using Melralia.Exceptions;
using Xunit;
using Trace = Melralia.Digital.Diagnostics.Trace;

namespace Tests
{
    public class DigitalTests
    {
        static string NewFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "t029_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        // Runs Examples.exe in a process of its own (for jobs that change process-wide state or need their own environment).
        internal static string RunExample(string strArguments, string strEnvName = null, string strEnvValue = null)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Examples.exe") + "\" " + strArguments)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            if (strEnvName != null) info.EnvironmentVariables[strEnvName] = strEnvValue;
            using (Process process = Process.Start(info))
            {
                string strError = null, strOutput = null;
                Thread stderr = new Thread(() => strError = process.StandardError.ReadToEnd());
                Thread stdout = new Thread(() => strOutput = process.StandardOutput.ReadToEnd());
                stderr.Start();
                stdout.Start();
                // A hung example fails its test instead of holding up the whole run.
                if (!process.WaitForExit(180000)) { process.Kill(); }
                process.WaitForExit();
                stderr.Join();
                stdout.Join();
                Assert.True(process.ExitCode == 0, strOutput + strError);
                return strOutput;
            }
        }

        static string WaitForFile(string strPath)
        {
            for (int i = 0; i < 50 && !File.Exists(strPath); i++) Thread.Sleep(100);
            Thread.Sleep(100);
            return File.ReadAllText(strPath);
        }

        [Fact]
        public void TraceWritesEntryAndCallStackToPerDateUserProcessFiles()
        {
            string strFolder = NewFolder();
            string strName = "T" + Guid.NewGuid().ToString("N");
            ITracer tracer = Trace.Create(strName, false, true, Path.Combine(strFolder, "App.log"), true);
            tracer.WithDateTime = true;
            Trace.WriteLine(tracer, "첫 줄", true);
            Trace.WriteLine("unregistered-" + strName, "dropped");

            Assert.Equal(Path.Combine(strFolder, string.Format("App_{0}_{1}_{2}.log", Path.GetFileNameWithoutExtension(EnvironmentHelper.ProcessFileName), DateTime.Now.ToString("yyyyMMdd"), Environment.UserName)), tracer.FilePath);
            string strLog = WaitForFile(tracer.FilePath);
            Assert.Contains("첫 줄", strLog);
            string strGuid = strLog.Split('\n')[0].Split(' ').Last().Trim();
            Assert.Contains(strGuid, WaitForFile(tracer.CallStackFilePath));
            Assert.Same(tracer, Trace.Get(strName));
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => Trace.Get("unregistered-" + strName));
        }

        [Fact]
        public void TracerCleansOnlyTheFirstOfItsUsersFilesOlderThanSevenDays()
        {
            string strFolder = NewFolder();
            string strOld1 = Path.Combine(strFolder, "A_x_20200101_" + Environment.UserName + ".log");
            string strOld2 = Path.Combine(strFolder, "B_x_20200102_" + Environment.UserName + ".log");
            string strOther = Path.Combine(strFolder, "C_x_20200101_someoneelse.log");
            string strRecent = Path.Combine(strFolder, "D_x_" + DateTime.Today.ToString("yyyyMMdd") + "_" + Environment.UserName + ".log");
            foreach (string strPath in new[] { strOld1, strOld2, strOther, strRecent }) File.WriteAllText(strPath, "x");

            Trace.Create("T" + Guid.NewGuid().ToString("N"), false, true, Path.Combine(strFolder, "New.log"), true);
            for (int i = 0; i < 50 && File.Exists(strOld1) && File.Exists(strOld2); i++) Thread.Sleep(100);

            Assert.Equal(1, new[] { strOld1, strOld2 }.Count(File.Exists));
            Assert.True(File.Exists(strOther));
            Assert.True(File.Exists(strRecent));
        }

        [Fact]
        public void IniFileIsSharedPerPathAndSavedOnTheLastDispose()
        {
            string strFolder = NewFolder();
            File.WriteAllText(Path.Combine(strFolder, "a.ini"), "[일반]\n 이름 = 값 = 둘 \nflag\n");
            IniFile first = IniFile.New(strFolder, "a.ini", false);
            IniFile second = IniFile.New(strFolder, "a.ini", false);
            Assert.Same(first, second);
            Assert.Equal("값 = 둘", first["일반", "이름"]);
            Assert.Equal("", first["일반", "flag"]);
            Assert.Null(first["없음", "이름"]);

            first["새 범주", "키"] = "1";
            first.Dispose();
            Assert.DoesNotContain("새 범주", File.ReadAllText(second.Path));
            second.Dispose();
            using (IniFile reread = IniFile.New(strFolder, "a.ini", false))
                Assert.Equal("1", reread["새 범주", "키"]);
        }

        [Fact]
        public void MutexIsExclusiveAcrossThreadsUntilReleased()
        {
            string strName = @"Global\t029" + Guid.NewGuid().ToString("N");
            Exception failure = null;
            using (new Melralia.Digital.Threading.Mutex(strName))
            {
                Thread other = new Thread(() => { try { new Melralia.Digital.Threading.Mutex(strName, 200).Dispose(); } catch (Exception e) { failure = e; } });
                other.Start();
                other.Join();
            }
            Assert.IsType<MutexException>(failure);
            using (new Melralia.Digital.Threading.Mutex(strName, 200)) { }
        }

        [Fact]
        public void SingletonRefusesASecondInstanceUntilTheFirstIsDisposed()
        {
            string strID = "t029" + Guid.NewGuid().ToString("N");
            using (new Melralia.Digital.Threading.Singleton(strID))
                Assert.Throws<SingletonException>(() => new Melralia.Digital.Threading.Singleton(strID));
            new Melralia.Digital.Threading.Singleton(strID).Dispose();
        }

        [Fact]
        public void ScopeNotifiesItsParametersAndElapsedTimeAndCannotBeDisabled()
        {
            NotifyEventArgs received = null, query = null;
            ManualResetEvent done = new ManualResetEvent(false);
            EventHandler<NotifyEventArgs> handler = (s, e) =>
            {
                if ("t029-save".Equals(e.Name)) received = e;
                if ("QUERY".Equals(e.Name)) { query = e; done.Set(); }
            };
            Notify.OnNotify += handler;
            try
            {
                SimpleScopeNotify.Enabled = true;
                using (SimpleScopeNotify scope = SimpleScopeNotify.Create("t029-save", new object[] { "a\"b", null, "" }))
                    scope.AddParameter("추가", 5);
                using (SimpleScopeNotify.Create("QUERY", "select 1")) { }
                Assert.True(done.WaitOne(5000));
            }
            finally
            {
                Notify.OnNotify -= handler;
            }
            Assert.True(received.Line);
            Assert.StartsWith("a'b, null, object.Empty" + Environment.NewLine + "[추가]5" + Environment.NewLine + "[소요 시간]", (string)received.Value);
            Assert.StartsWith(Environment.NewLine + "[소요 시간]", (string)query.Value);
            Assert.Throws<ReadOnlyException>(() => SimpleScopeNotify.Enabled = false);
        }

        [Fact]
        public void ProcessTreeAndWaitForExitAndKillFinallyHandleAChildThatWontExit()
        {
            Process child = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            ProcessTree tree = new ProcessTree();
            Assert.Equal(Process.GetCurrentProcess().Id, tree.FindParent(child).Id);
            Assert.Contains(tree.FindChildren(Process.GetCurrentProcess()), p => p.Id == child.Id);

            ProcessHelper.WaitForExitAndKillFinally(child, 300);
            Assert.True(child.WaitForExit(5000));
        }

        [Fact]
        public void ProgressWindowShowsOnlyAfterItsIgnoreTime()
        {
            string strOutput = RunExample("029 progress 1000");
            Assert.Contains("quick job: shown=False", strOutput);
            Assert.Contains("long job: shown=True", strOutput);
            Assert.Contains("ended: shown=False", strOutput);
        }

        [Fact]
        public void SafeThreadMethodsChangeAFormFromAnotherThread()
        {
            string strOutput = RunExample("029 window");
            Assert.Contains("handle True, TopMost=True", strOutput);
            Assert.Contains("Visible=False", strOutput);
        }

        [Fact]
        public void EnvironmentHelperSplitsTheCommandLineAndMakesRelativePaths()
        {
            Assert.EndsWith(@"Melralia\Digital\System", EnvironmentHelper.SystemFolderPath);
            Assert.Equal(Path.GetFileName(EnvironmentHelper.ProcessFilePath), EnvironmentHelper.ProcessFileName);
            string strBase = NewFolder();
            Assert.Equal(Path.Combine("b c", "d.txt"), EnvironmentHelper.GetRelativePath(strBase, Path.Combine(strBase, "b c", "d.txt")));
            Assert.Throws<ArgumentException>(() => EnvironmentHelper.GetRelativePath("", "/a"));
            Assert.Throws<System.ApplicationException>(() => EnvironmentHelper.GetRelativePath("/a", "b"));
            string strArguments;
            Assert.Equal(@"C:\Program Files\a.exe", CommandLineHelper.Parse("\"C:\\Program Files\\a.exe\"  x \"y z\"", out strArguments));
            Assert.Equal("x \"y z\"", strArguments);
        }

        [Fact]
        public void CopyFilesThenDeleteFolder()
        {
            string strSource = NewFolder(), strTarget = Path.Combine(NewFolder(), "copy");
            Directory.CreateDirectory(Path.Combine(strSource, "sub"));
            File.WriteAllText(Path.Combine(strSource, "sub", "f.txt"), "내용");
            FileHelper.CopyFiles(strSource, strTarget);
            Assert.Equal("내용", File.ReadAllText(Path.Combine(strTarget, "sub", "f.txt")));
            DirectoryHelper.Delete(strTarget, true);
            Assert.False(Directory.Exists(strTarget));
            Assert.Throws<ArgumentException>(() => DirectoryHelper.Delete("", true));
        }

        [Fact]
        public void ImageButtonPaintsItsImages()
        {
            using (ImageButton button = new ImageButton { Text = "" })
            using (Form form = new Form())
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(75, 22))
            {
                form.Controls.Add(button);
                button.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 75, 22));
                Assert.Equal(System.Drawing.Color.FromArgb(0xE0, 0xE0, 0xE0).ToArgb(), bitmap.GetPixel(37, 11).ToArgb());
            }
        }

        [Fact]
        public void ReferenceMonitorCollectsATargetOnceStartedAndSearchesIt()
        {
            string output = RunExample("029 refmon");
            Assert.Contains("monitor: Reference View - 시작되었습니다", output);
            Assert.Contains("search: (Button)", output);
        }

        [Fact]
        public void ReferenceMonitorTimerChecksTheRootsInTurnAndStartsOverAfterTheLast()
        {
            Type formType = typeof(ReferenceMonitor).Assembly.GetType("Melralia.Digital.Diagnostics.ReferenceMonitorForm");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (Form monitor = (Form)Activator.CreateInstance(formType, true))
            using (Form first = new Form())
            using (Form second = new Form())
            {
                formType.GetMethod("_Add", flags).Invoke(monitor, new object[] { "first", first });
                formType.GetMethod("_Add", flags).Invoke(monitor, new object[] { "second", second });
                // Three ticks: the first root, the second, then the first again.
                for (int i = 0; i < 3; i++) formType.GetMethod("timer_Tick", flags).Invoke(monitor, new object[] { null, EventArgs.Empty });
                TreeNodeCollection roots = ((TreeView)monitor.Controls.Find("treeView", true)[0]).Nodes;
                Assert.EndsWith("<", roots[0].Text);
                Assert.False(roots[1].Text.EndsWith("<"));
            }
        }

        [Fact]
        public void EventLogWritesToTheLocalLog()
        {
            string strFolder = NewFolder();
            RunExample("029 eventlog T029 T029Source 기록", "MONO_EVENTLOG_TYPE", "local:" + strFolder);
            Assert.Contains("기록", File.ReadAllText(Directory.GetFiles(Path.Combine(strFolder, "T029"))[0]));
        }
    }
}

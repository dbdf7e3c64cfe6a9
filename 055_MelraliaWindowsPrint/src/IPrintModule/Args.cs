using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Melralia.Windows.Print.IPrintModule
{
    /// <summary>What the controller tells the calling screen before it views, prints or exports.</summary>
    public class PrintArgs : EventArgs
    {
        public PrintActionEnum Action { get; set; }
        public PrintStatus PrintStatus { get; set; }
        public short CurSel { get; set; }
        public string ScriptFile { get; set; }
        public PrinterSettings PrinterSettings { get; set; }
        public Dictionary<string, object> DynamicPrintSettings { get; set; }
    }

    public class PrintDialogArgs : EventArgs
    {
        public PrintDialogActionEnum Action { get; set; }
        public short CurSel { get; set; }
        public int Param { get; set; }
        public PrinterSettings PrinterSettings { get; set; }
        public Dictionary<string, object> DynamicPrintSettings { get; set; }
    }

    public class BeforeExecuteArgs : EventArgs
    {
        public string ButtonName { get; set; }
        public bool Cancel { get; set; }
    }

    public class AfterSaveReportArgs : EventArgs
    {
        public string FileName { get; set; }
    }

    public class AfterUserReportArgs : EventArgs
    {
        public string FileName { get; set; }
    }

    /// <summary>A command the dialog sends to the controller (send by messenger or fax).</summary>
    public class PrintDialogCommandMsg
    {
        public enum CommandType { SEND_TALK, SEND_FAX }
        public enum FaxModeType { Basic, InfoMe }

        public struct Range { public int x; public int y; }

        public CommandType Command { get; set; }
        public FaxModeType FaxMode { get; set; }
        public Range PageRange;
        public bool Cancel { get; set; }
    }

    /// <summary>Writes the time a block took to the trace when it is disposed.</summary>
    public class StopWatchEx : IDisposable
    {
        private readonly string _name;
        private readonly Stopwatch _watch = Stopwatch.StartNew();

        public StopWatchEx(string name) { _name = name; }

        public void Dispose()
        {
            _watch.Stop();
            Trace.WriteLine(string.Format("[{0}] {1} ms", _name, _watch.ElapsedMilliseconds));
        }
    }
}

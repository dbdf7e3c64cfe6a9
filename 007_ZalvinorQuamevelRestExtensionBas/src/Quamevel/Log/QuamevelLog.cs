using System;
using System.IO;

namespace Zalvinor.Quamevel.Log
{
	public interface ILogger
	{
		void WriteLine(object value);
	}

	/// <summary>
	/// The program's log: one text file a day in LocalApplicationData/Zalvinor/Quamevel/Log.
	/// </summary>
	public static class QuamevelLog
	{
		public enum Level
		{
			Debug,
			Info,
			Warning,
			Error,
			DEBUG = Debug,
			ERROR = Error
		}

		private static readonly string LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zalvinor", "Quamevel", "Log");

		private static readonly object sync = new object();

		public static void LogWrite(Type type, Level level, string message)
		{
			string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, type == null ? "" : type.FullName, message);
			lock (sync)
			{
				Directory.CreateDirectory(LogFolder);
				File.AppendAllText(Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
			}
		}
	}

	/// <summary>An ILogger that writes to QuamevelLog under the given type.</summary>
	public class QuamevelLogger : ILogger
	{
		private readonly Type type;

		public QuamevelLogger(Type type)
		{
			this.type = type;
		}

		public void WriteLine(object value)
		{
			QuamevelLog.LogWrite(type, QuamevelLog.Level.Debug, value == null ? "" : value.ToString());
		}
	}
}

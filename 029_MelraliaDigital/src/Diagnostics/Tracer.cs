/*
 * Holds the settings of a named tracer: whether to write to the output window and to a file, and
 * whether entries get a separator, a timestamp in DateTimeFormat and a call stack. Most members
 * are plain read/write settings; only the file paths are derived. SetFilePath builds the log file
 * name from the given path and a matching .stack path for call stacks. It cleans the log folder
 * through OldestFileCleaner whenever the path changes.
 */
using System;
using System.IO;


namespace Melralia.Digital.Diagnostics
{
	internal class Tracer : ITracer
	{
		#region [ Fields ]

		private readonly string m_strName;

		private string m_strFilePath;
		private string m_strCallStackFilePath;

		private bool m_bToOutputWindow;
		private bool m_bToFile;
		private bool m_bWithSeparator;
		private bool m_bWithDateTime;
		private bool m_bWithCallStack;
		/// <summary>
		/// The default timestamp format, with millisecond precision; it can be replaced through
		/// DateTimeFormat.
		/// </summary>
		private string m_strDateTimeFormat = @"yyyy-MM-dd HH:mm:ss.fff";

		#endregion

		#region [ Constructors ]

		public Tracer(string strName)
			: this(strName, false, false, string.Empty, true)
		{
		}

		public Tracer(string strName, bool bToOutputWindow)
			: this(strName, bToOutputWindow, false, string.Empty, true)
		{
		}

		public Tracer(string strName, bool bToOutputWindow, bool bToFile, string strFilePath)
			: this(strName, bToOutputWindow, bToFile, strFilePath, true)
		{
		}

		/// <summary>
		/// Every constructor ends here. The path always gets process and user suffixes, and a date
		/// suffix unless bPerDate is false.
		/// </summary>
		public Tracer(string strName, bool bToOutputWindow, bool bToFile, string strFilePath, bool bPerDate)
		{
			this.m_strName = strName;

			this.m_bToOutputWindow = bToOutputWindow;
			this.m_bToFile = bToFile;
			this.SetFilePath(strFilePath, bPerDate, true, true);
		}
		
		/// <summary>
		/// Builds the file name, then the optional _process, _yyyyMMdd and _user suffixes, then the
		/// extension. For process Viewer, Logs\Trace.log with all flags becomes
		/// Logs\Trace_Viewer_yyyyMMdd_user.log, while Logs\Viewer.log becomes
		/// Logs\Application_Viewer_yyyyMMdd_user.log. The date is taken only when the path is set.
		/// </summary>
		private void SetFilePath(string strFilePath, bool bPerDate, bool bPerUser, bool bPerProcess)
		{
			if (!string.IsNullOrEmpty(strFilePath))
			{
				string strFileNameWithoutExeFile = Path.GetFileNameWithoutExtension(strFilePath);
				string strProcessFileName = Path.GetFileNameWithoutExtension(EnvironmentHelper.ProcessFileName);

				strFilePath = Path.Combine(Path.GetDirectoryName(strFilePath),
					string.Format("{0}{1}{2}{3}{4}",
						strFileNameWithoutExeFile == strProcessFileName ? "Application" : strFileNameWithoutExeFile,
						bPerProcess ? "_" + strProcessFileName : string.Empty,
						bPerDate ? "_" + System.DateTime.Now.ToString("yyyyMMdd") : string.Empty,
						bPerUser ? "_" + Environment.UserName : string.Empty,
						Path.GetExtension(strFilePath)
				));

				// If the result equals the current path, the method returns early, so the folder
				// is not cleaned again.
				if (strFilePath == this.m_strFilePath)
					return;
			}

			// A null or empty path skips the naming step and is stored as is, and
			// CallStackFilePath keeps its previous value.
			this.m_strFilePath = strFilePath;
			if (!string.IsNullOrEmpty(this.m_strFilePath))
			{
				this.m_strCallStackFilePath = Path.ChangeExtension(this.m_strFilePath, @".stack");

				OldestFileCleaner.CleanFolder(Path.GetDirectoryName(this.m_strFilePath));
			}
		}

		#endregion

		#region [ ITracer Member ]

		public string Name
		{
			get { return this.m_strName; }
		}

		public bool ToOutputWindow
		{
			get
			{
				return this.m_bToOutputWindow;
			}
			set
			{
				this.m_bToOutputWindow = value;
			}
		}
		public bool ToFile
		{
			get
			{
				return this.m_bToFile;
			}
			set
			{
				this.m_bToFile = value;
			}
		}
		/// <summary>
		/// Old name for WithSeparator; it reads and writes the same field.
		/// </summary>
		[Obsolete(@"이 프로퍼티는 더이상 사용하지 마십시오. 대신 WithSeparator 프로퍼티를 사용하십시오.", false)]
		public bool Separator
		{
			get
			{
				return WithSeparator;
			}
			set
			{
				WithSeparator = value;
			}
		}
		public bool WithSeparator
		{
			get
			{
				return this.m_bWithSeparator;
			}
			set
			{
				this.m_bWithSeparator = value;
			}
		}
		/// <summary>
		/// Old name for WithDateTime; it reads and writes the same field.
		/// </summary>
		[Obsolete(@"이 프로퍼티는 더이상 사용하지 마십시오. 대신 WithDateTime 프로퍼티를 사용하십시오.", false)]
		public bool DateTime
		{
			get
			{
				return WithDateTime;
			}
			set
			{
				WithDateTime = value;
			}
		}
		public bool WithDateTime
		{
			get
			{
				return this.m_bWithDateTime;
			}
			set
			{
				this.m_bWithDateTime = value;
			}
		}
		public string DateTimeFormat
		{
			get
			{
				return this.m_strDateTimeFormat;
			}
			set
			{
				this.m_strDateTimeFormat = value;
			}
		}
		public bool WithCallStack
		{
			get
			{
				return this.m_bWithCallStack;
			}
			set
			{
				this.m_bWithCallStack = value;
			}
		}
		public string FilePath
		{
			get
			{
				return this.m_strFilePath;
			}
			set
			{
				// Assigning FilePath adds no suffixes; only a file name equal to the process name
				// is still changed to Application.
				SetFilePath(value, false, false, false);
			}
		}
		public string CallStackFilePath
		{
			get { return this.m_strCallStackFilePath; }
		}

		public void SetFilePath(string strFilePath, bool bPerDate)
		{
			SetFilePath(strFilePath, bPerDate, true, true);
		}
		#endregion
	}
}

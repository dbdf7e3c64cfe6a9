/*
 * Wraps one Windows event log behind static methods. Initialize(name, source) stores the log and
 * source names, and the parameterless Initialize registers the source against that log and opens
 * it. The Write methods then post entries at three severities. Every writer silently does nothing
 * until an open log exists, so calls made before setup, or after a setup that threw, are dropped.
 */
using System;
using System.Diagnostics;

namespace Melralia.Digital.Diagnostics
{
	public static class EventLog
	{
		private static String m_strEventLogName;
		
		private static String m_strEventSourceName;
		
		private static System.Diagnostics.EventLog m_Log;
		
		public static void Initialize()
		{
		    // Both names are required; with either one missing, no log is opened and the writers
		    // stay no-ops.
		    if (string.IsNullOrEmpty(m_strEventLogName) || string.IsNullOrEmpty(m_strEventSourceName))
		    {
		        return;
		    }
		    // Once opened, the log is kept: later calls, even with new names stored, leave the
		    // existing log in place.
		    if (m_Log != null)
		    {
                return;
		    }

		    if (!System.Diagnostics.EventLog.SourceExists(m_strEventSourceName))
		    {
		        System.Diagnostics.EventLog.CreateEventSource(m_strEventSourceName, m_strEventLogName);
            }
		    else
		    {
                // "." is the local machine. A source already registered to a different log is
                // removed and registered again, so entries land in the requested log.
                if (System.Diagnostics.EventLog.LogNameFromSourceName(m_strEventSourceName, ".") != m_strEventLogName)
                {
                    System.Diagnostics.EventLog.DeleteEventSource(m_strEventSourceName);
                    System.Diagnostics.EventLog.CreateEventSource(m_strEventSourceName, m_strEventLogName);
                }
		    }

		    // Exceptions from the source registration above are not caught here; they reach the
		    // caller and leave m_Log null.
		    m_Log = new System.Diagnostics.EventLog(m_strEventLogName, ".", m_strEventSourceName);
		}
		
		#region Public Method
		
		/// <summary>
		/// A null or empty argument keeps the name stored earlier, so one name can be changed
		/// without repeating the other.
		/// </summary>
		public static void Initialize(string strEventLogName, string strEventSourceName)
		{
		    if (!string.IsNullOrEmpty(strEventLogName))
		    {
		        m_strEventLogName = strEventLogName;
		    }
		    if (!string.IsNullOrEmpty(strEventSourceName))
		    {
		        m_strEventSourceName = strEventSourceName;
		    }
		    Initialize();
		}
		
		public static void WriteInformation(String message)
		{
		    if (m_Log == null)
		    {
		        return;
		    }

		    m_Log.WriteEntry(message, EventLogEntryType.Information);
		}
		
		/// <summary>
		/// id, category and rawData are passed straight to the entry, under the same not-yet-opened
		/// check as the plain overload.
		/// </summary>
		public static void WriteInformation(String message, int id, short category, byte[] rawData)
		{
            if (m_Log == null)
            {
                return;
            }

            m_Log.WriteEntry(message, EventLogEntryType.Information, id, category, rawData);
        }
		
		public static void WriteWarning(String message)
		{
            if (m_Log == null)
            {
                return;
            }

            m_Log.WriteEntry(message, EventLogEntryType.Warning);
        }
		
		public static void WriteWarning(String message, int id, short category, byte[] rawData)
		{
            if (m_Log == null)
            {
                return;
            }

            m_Log.WriteEntry(message, EventLogEntryType.Warning, id, category, rawData);
        }
		
		public static void WriteError(String message)
		{
            if (m_Log == null)
            {
                return;
            }

            m_Log.WriteEntry(message, EventLogEntryType.Error);
        }
		
		public static void WriteError(String message, int id, short category, byte[] rawData)
		{
            if (m_Log == null)
            {
                return;
            }

            m_Log.WriteEntry(message, EventLogEntryType.Error, id, category, rawData);
        }

		#endregion Public Method
	}
}

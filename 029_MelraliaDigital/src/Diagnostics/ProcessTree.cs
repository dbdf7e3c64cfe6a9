/*
 * Takes one Toolhelp snapshot of all running processes at construction and keeps a map from each
 * process ID to its parent's ID. The find methods answer parent, ancestor and child questions from
 * that map. They turn IDs back into live Process objects and skip IDs whose process has since
 * ended. Processes started after construction are not in the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Melralia.Digital.Diagnostics
{
	public class ProcessTree
	{
		public ProcessTree()
		{
			SafeNativeMethods.PROCESSENTRY32 processInfo = new SafeNativeMethods.PROCESSENTRY32();
			// Process32First requires dwSize to be set to the structure size before it is called.
			processInfo.dwSize = (UInt32) Marshal.SizeOf(typeof(SafeNativeMethods.PROCESSENTRY32));
			IntPtr handle = SafeNativeMethods.CreateToolhelp32Snapshot(NativeConstants.TH32CS_SNAPPROCESS, 0);
			
			try
			{
				if (Object.Equals(SafeNativeMethods.Process32First(handle, ref processInfo), false))
				{
					// A Win32Exception built with no arguments carries the last Win32 error code.
					throw new Win32Exception();
				}
				
				do
				{
					m_ParentIDs.Add(processInfo.th32ProcessID, processInfo.th32ParentProcessID);
				}
				while (Object.Equals(SafeNativeMethods.Process32Next(handle, ref processInfo), true));
			}
			finally
			{
				// The snapshot handle is closed even when the walk throws.
				SafeNativeMethods.CloseHandle(handle);
			}
		}

		#region Public Method

		public Process FindParent(Process process)
		{
			if (m_ParentIDs.ContainsKey(process.Id))
			{
				try
				{
					// ArgumentException means no process with that ID is running now, so null is
					// returned just as when no parent is recorded.
					return Process.GetProcessById(m_ParentIDs[process.Id]);
				}
				catch (ArgumentException) // 현재 실행중이지 않은 프로세스
				{
				}
			}
			
			return null;
		}
		
		public IList<Process> FindParents(Process process)
		{
			List<Process> list = new List<Process>();
			Process parent;
			
			// Walks up one level at a time until a parent is missing or has ended. The list starts
			// with the direct parent and ends with the topmost ancestor found.
			while (!Equals(parent = FindParent(process), null))
			{
				list.Add(parent);
				process = parent;
			}
			
			return list;
		}
		
		public IList<Process> FindChildren(Process process)
		{
			List<Process> list = new List<Process>();
			
			// Every entry is scanned because the map is keyed by child ID. Only direct children
			// are returned, never grandchildren.
			foreach (KeyValuePair<Int32, Int32> item in m_ParentIDs)
			{
				if (item.Value == process.Id)
				{
					try
					{
						list.Add(Process.GetProcessById(item.Key));
					}
					catch (ArgumentException) // 현재 실행중이지 않은 프로세스
					{
					}
				}
			}
			
			return list;
		}

		public IList<Process> FindChildren(Int32 nProcessID)
		{
			List<Process> list = new List<Process>();

			foreach (KeyValuePair<Int32, Int32> item in m_ParentIDs)
			{
				if (item.Value == nProcessID)
				{
					try
					{
						list.Add(Process.GetProcessById(item.Key));
					}
					catch (ArgumentException) // 현재 실행중이지 않은 프로세스
					{
					}
				}
			}

			return list;
		}

		#endregion Public Method
		
		private IDictionary<Int32, Int32> m_ParentIDs = new Dictionary<Int32, Int32>();
	}
}

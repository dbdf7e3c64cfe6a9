/*
 * Reads the serial number of the volume holding the system folder through a WMI query on
 * Win32_LogicalDisk, caching it in a static field so later reads skip the query.
 */
using System;
using System.IO;
using System.Management;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 컴퓨터에 장착된 장치의 정보를 다루는 메서드를 제공합니다.
	/// </summary>
	public static class DeviceHelper
	{
		#region 필드

		private static string m_strSystemVolumeSerialNumber;

		#endregion

		#region 시스템 볼륨 시리얼 넘버

		/// <summary>
		/// 시스템 볼륨 시리얼 넘버를 가져옵니다.
		/// </summary>
		public static string SystemVolumeSerialNumber
		{
			get
			{
				// An empty result is not cached, so the query runs again on the next read.
				if (string.IsNullOrEmpty(m_strSystemVolumeSerialNumber))
				{
					string strSystemVolumeRootDirectoryPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
					// For a system folder under "C:\", the root "C:\" is trimmed to "C:", giving
					// deviceid="C:".
					ManagementObject manageObject = new ManagementObject("win32_logicaldisk.deviceid=\"" + strSystemVolumeRootDirectoryPath.TrimEnd('\\') + "\"");
					try
					{
						manageObject.Get();
						m_strSystemVolumeSerialNumber = manageObject["VolumeSerialNumber"].ToString();
					}
					finally
					{
						if (manageObject != null)
						{
							manageObject.Dispose();
						}
					}
				}
				return m_strSystemVolumeSerialNumber;
			}
		}

		#endregion

	}
}

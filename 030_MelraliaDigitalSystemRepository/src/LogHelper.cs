/*
 * Creates one shared Log the first time the class is used, from the folder Repository\Log under
 * SystemFolderPath and the name Repository. Every caller in this assembly then writes to that same
 * instance.
 */
using System.IO;
using Melralia.Digital.Diagnostics;

namespace Melralia.Digital.SystemRepository
{
	internal static class LogHelper
	{
        static LogHelper()
		{
            m_Log = new Melralia.Digital.Diagnostics.Log(Path.Combine(EnvironmentHelper.SystemFolderPath, @"Repository\Log"), @"Repository");
        }

        #region Log

        private static readonly Log m_Log;
        public static Log Log
		{
			get
			{
				return m_Log;
			}
		}
		#endregion
    }
}

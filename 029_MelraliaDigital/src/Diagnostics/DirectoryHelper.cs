using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	public static class DirectoryHelper
	{
		/// <summary>
		/// 지정된 폴더를 삭제합니다.
		/// </summary>
		/// <param name="strPath">삭제할 폴더의 경로</param>
		/// <param name="bRecursive">
		/// true가 지정되면 지정된 폴더와 해당 폴더의 하위 폴더 및 파일을 모두 삭제하고,
		/// false가 지정되면 디렉터리가 비어 있는 경우에만 삭제합니다.</param>
		public static void Delete(string strPath, bool bRecursive)
		{
			if (string.IsNullOrEmpty(strPath))
				throw new ArgumentException("폴더가 지정되지 않았습니다.");

			if (!Directory.Exists(strPath))
				return;

			using (new Progress(null,
				string.Format("폴더를 삭제하고 있습니다.{0}(폴더 : {1}){0}{0}잠시만 기다려 주십시오.", Environment.NewLine, strPath),
				strPath,
				3000,
				0))
			{
				DirectoryInfo folder = new DirectoryInfo(strPath);
				folder.Delete(bRecursive);

				// Deletion can finish later than the call returns, so this polls up to ten times,
				// a second apart, for at most about ten seconds.
				for (int i = 0; i < 10; i++)
				{
					if (!Directory.Exists(strPath))
						break;
					Thread.CurrentThread.Join(1000);
				}
			}
		}
	}
}

/*
 * Recursively copies a folder tree. A missing source folder does nothing, but an existing target
 * is an error. So each level first creates its target folder, then copies the top-level files,
 * then recurses into each subfolder under the same name.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	public static class FileHelper
	{
		public static void CopyFiles(string strSourceFolerPath, string strTargetFolerPath)
		{
			if (string.IsNullOrEmpty(strSourceFolerPath))
				throw new ArgumentException("소스 폴더가 지정되지 않았습니다.");

			if (!Directory.Exists(strSourceFolerPath))
				return;

			if (string.IsNullOrEmpty(strTargetFolerPath))
				throw new ArgumentException("대상 폴더가 지정되지 않았습니다.");

			// Each recursive call targets a child of a folder that was just created, so in
			// practice only the top-level target can fail this check.
			if (Directory.Exists(strTargetFolerPath))
				throw new ApplicationException("대상 폴더가 이미 존재합니다.");

			Directory.CreateDirectory(strTargetFolerPath);

			string[] fileNames = Directory.GetFiles(strSourceFolerPath);
			foreach (string strOldPath in fileNames)
			{
				string strNewPath = Path.Combine(strTargetFolerPath, Path.GetFileName(strOldPath));
				File.Copy(strOldPath, strNewPath);
			}

			string[] folderPaths = Directory.GetDirectories(strSourceFolerPath);
			foreach (string strOldPath in folderPaths)
			{
				FileHelper.CopyFiles(strOldPath, Path.Combine(strTargetFolerPath, Path.GetFileName(strOldPath)));
			}
		}
	}
}

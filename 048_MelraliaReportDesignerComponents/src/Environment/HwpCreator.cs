using System;
using System.Collections.Generic;
using System.Drawing;

namespace Melralia.ReportDesigner.Components.Environment
{
	/// <summary>
	/// HWP 내보내기입니다. HWP 문서는 한글 워드프로세서(HWP 자동화 COM)만 쓸 수 있어 여기서는 만들 수 없습니다:
	/// 페이지를 받아 두고, SaveAs는 그 프로그램이 없다고 알립니다.
	/// </summary>
	public class HwpCreator : IDisposable
	{
		private readonly List<List<ComponentsObject>> _pages = new List<List<ComponentsObject>>();

		public HwpCreator(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }

		public bool UserAutoLaunch { get; set; }

		public PointF HardMarginPoint { get; set; }

		public void WriteHwp(List<ComponentsObject> page)
		{
			_pages.Add(new List<ComponentsObject>(page));
		}

		public void SaveAs()
		{
			throw new NotSupportedException("HWP export needs the Hangul word processor, which is not installed.");
		}

		public void Dispose()
		{
			_pages.Clear();
		}
	}
}

using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Melralia.Application.ExpansionPack.Forms
{
    /// <summary>
    /// 폴더 트리의 항목 하나(바탕 화면 또는 폴더). 바탕 화면은 사용자 폴더에서 시작합니다.
    /// IconIndex는 시스템 이미지 목록의 번호(0: 폴더, 1: 열린 폴더)입니다.
    /// </summary>
    public class ShellItem
    {
        public ShellItem() : this(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "바탕 화면")
        {
        }

        public ShellItem(string path, string displayName = null)
        {
            Path = path;
            DisplayName = displayName ?? System.IO.Path.GetFileName(path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            IsFolder = Directory.Exists(path);
        }

        public string Path { get; private set; }
        public string DisplayName { get; private set; }
        public bool IsFolder { get; private set; }
        public int IconIndex { get { return 0; } }

        public bool HasSubFolder
        {
            get
            {
                try { return IsFolder && Directory.EnumerateDirectories(Path).Any(); }
                catch (Exception) { return false; }
            }
        }

        /// <summary>하위 폴더들(숨김 폴더와 읽을 수 없는 폴더는 빼고, 이름 순)</summary>
        public ArrayList GetSubFolders()
        {
            ArrayList list = new ArrayList();
            try
            {
                foreach (string dir in Directory.GetDirectories(Path).OrderBy(d => d, StringComparer.CurrentCultureIgnoreCase))
                {
                    if ((new DirectoryInfo(dir).Attributes & FileAttributes.Hidden) != 0 || System.IO.Path.GetFileName(dir).StartsWith(".")) continue;
                    list.Add(new ShellItem(dir));
                }
            }
            catch (UnauthorizedAccessException) { }
            return list;
        }
    }

    /// <summary>트리 뷰에 폴더 아이콘 목록을 붙입니다.</summary>
    public static class SystemImageList
    {
        public static void SetTVImageList(IntPtr treeViewHandle)
        {
            TreeView tree = Control.FromHandle(treeViewHandle) as TreeView;
            if (tree == null) return;
            ImageList images = new ImageList();
            images.Images.Add(SystemIcons.WinLogo.ToBitmap());
            images.Images.Add(SystemIcons.WinLogo.ToBitmap());
            tree.ImageList = images;
        }

        private static class SystemIcons
        {
            internal static readonly System.Drawing.Icon WinLogo = System.Drawing.SystemIcons.WinLogo;
        }
    }
}

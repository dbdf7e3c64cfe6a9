/*
 * Shows the shell folder hierarchy as a lazily filled tree under a single desktop node built from
 * a ShellItem. LoadRootNodes creates that root and fills each of its children one level deep.
 * Deeper folders get a single "PH" placeholder child, which ExtendTreeNode replaces with the real
 * subfolders when the node expands or when SelectedPath walks down to it. Every node keeps its
 * ShellItem in Tag and its path in Name, so SelectedPath can find nodes by path. The exclude list
 * filters names at every level, and setting it or pressing F5 rebuilds the whole tree.
 */
using System.IO;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;

namespace Melralia.Application.ExpansionPack.Forms {
	/// <summary>
	/// 시스템 폴더 트리를 표시하는 컨트롤
	/// </summary>
	public class FolderTreeView : TreeView {
		private string _excludeFolder;

		/// <summary>
		/// 탐색기에서 보여주지 않을 폴더 목록. 이름이 *으로 시작하는 경우 와일드 카드된 폴더 이름으로 비교한다.
        /// ;으로 여러 폴더명을 등록가능하다.
		/// </summary>
		[Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(UITypeEditor))]
		public string ExcludeFolder {
			get { return _excludeFolder; }
			set {
				_excludeFolder = value;
				// Empty entries are kept, so "a;;b" gives three items, and an empty entry excludes
				// only items whose display name is empty.
				this._excludeFolders = _excludeFolder.Split(';');

				// The tree is rebuilt at once so the new exclusions also apply to nodes already
				// shown.
				Nodes.Clear();
				LoadRootNodes();
			}
		}

		private string[] _excludeFolders = null;
		private ShellItem m_shDesktop = null;

		/// <summary>
		/// 인스턴스를 생성합니다.
		/// </summary>
		public FolderTreeView() {
			// In the designer, no handle or shell item is created, so m_shDesktop stays null and
			// LoadRootNodes does nothing.
			if (!this.DesignMode) {
                SystemImageList.SetTVImageList(this.Handle);

				m_shDesktop = new ShellItem();
				LoadRootNodes();
			}
		}

		/// <summary>
		/// 현재 선택된 토트명을 리턴합니다.
		/// </summary>
		public string SelectedName {
			get {
				if (SelectedNode == null) return string.Empty;

				return ((ShellItem)SelectedNode.Tag).DisplayName;
			}
		}
        
        /// <summary>
        /// 현재 선택된 폴더 패스를 설정하거나 리턴합니다.
        /// </summary>
        public string SelectedPath {
			get {
				if (SelectedNode == null) return null;

				return ((ShellItem)SelectedNode.Tag).Path;
			}
            set {
                if (value == null) return;
                if (!Directory.Exists(value)) throw new DirectoryNotFoundException();

                string orgValue = value;

                // The path is split into a root and folder segments, e.g. C:\Users\Docs gives the
                // root C:\ and the segments Users and Docs.
                string processFullPath = Path.GetPathRoot(orgValue);
                string[] path = orgValue.Substring(processFullPath.Length).Split(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

                TreeNode[] selectedNode = null;
                // Each pass lengthens the path by one segment and searches everything beneath the
                // desktop node by Name. Expanding the match loads the children that the next
                // segment's search depends on.
                for (int i = 0; i < path.Length; i++) {
                    processFullPath = Path.Combine(processFullPath, path[i]);

                    DirectoryInfo di = new DirectoryInfo(processFullPath);
                    selectedNode = Nodes[0].Nodes.Find(di.FullName, true);
                    
                    if (selectedNode.Length > 0)
                        ExtendTreeNode(selectedNode[0], false);
                }

                // Only the last segment's result decides. An earlier miss is passed over as long
                // as the final folder is found.
                if (selectedNode.Length == 0) throw new DirectoryNotFoundException();

                SelectedNode = selectedNode[0];
            }
		}

		/// <summary>
		/// 지정된 컨트롤을 포함하는 핸들을 만들 때 발생하는 이벤트를 발생시킵니다.
		/// </summary>
		protected override void OnCreateControl() {
            base.OnCreateControl();
		}

		/// <summary>
		/// Returns false when a name matches an exclude entry. An entry starting with '*' matches
		/// as a suffix, so "*Temp" excludes "MyTemp" but not "Temp", because the name must be
		/// longer than the suffix. Other entries need an exact, case-sensitive match.
		/// </summary>
		private bool CheckValidFolder(string parmPath) {
			if (_excludeFolders != null) {
				int wildcardLength = 0;
				for (int i = 0; i < _excludeFolders.Length; i++) {
					if (_excludeFolders[i].Length > 0 && _excludeFolders[i][0] == '*') {
						wildcardLength = _excludeFolders[i].Length - 1;
						if (parmPath.Length > wildcardLength && parmPath.Substring(parmPath.Length - wildcardLength, wildcardLength) == _excludeFolders[i].Substring(1, wildcardLength))
							return false;
					}
					else {
						if (parmPath == _excludeFolders[i])
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 데스크탑에 속한 디렉터리들에 대한 노드들을 초기화한다.
		/// </summary>
		private void LoadRootNodes() {
			if (m_shDesktop == null) return;

			TreeNode tn = new TreeNode();
			tn.Text = m_shDesktop.DisplayName;
			tn.ImageIndex = m_shDesktop.IconIndex;
			tn.SelectedImageIndex = m_shDesktop.IconIndex;
			tn.Tag = m_shDesktop;
			tn.Name = m_shDesktop.Path;

			ArrayList arrList = m_shDesktop.GetSubFolders();
			foreach (ShellItem sh in arrList) {
				try {
					// These two items are skipped by their literal display text.
					if (sh.DisplayName == "홈 그룹" || sh.DisplayName == "네트워크") {
						continue;
					}

					if (CheckValidFolder(sh.DisplayName)) {
						TreeNode tnn = new TreeNode();
						tnn.Text = sh.DisplayName;
						tnn.ImageIndex = sh.IconIndex;
						tnn.SelectedImageIndex = sh.IconIndex;
						tnn.Tag = sh;
						tnn.Name = sh.Path;
						// The dummy child gives the node an expand button before its contents are
						// read.
						if (sh.IsFolder && sh.HasSubFolder)
							tnn.Nodes.Add("PH");
						tn.Nodes.Add(tnn);
						// Each desktop child is filled right away with overwrite true, which
						// replaces the placeholder added just above.
						ExtendTreeNode(tnn, true);
					}
				} catch (Exception e) {
					// A failing item is written to the console and skipped, so the rest of the
					// root still loads.
					Console.WriteLine(e.ToString());
				}
			}

			Nodes.Clear();
			Nodes.Add(tn);
		}

		private bool IsExtended(TreeNode node) {
			// A node counts as unfilled only while its sole child is the placeholder.
			if (node.Nodes.Count == 1 && node.Nodes[0].Text == "PH")
				return false;
			else
				return true;
		}

		/// <summary>  
		/// 전달된 노드의 하위 목록을 재정의하여 표시한다.
		/// </summary>
		public bool ExtendTreeNode(TreeNode node, bool overwrite) {
			// With overwrite false, a node that is already filled is left alone, so expanding it
			// again does not read the shell again.
			if (overwrite || !IsExtended(node)) {
				ShellItem sh = (ShellItem)node.Tag;

				// Repainting is suspended while the children are replaced.
				BeginUpdate();
				node.Nodes.Clear();

				ArrayList arrList = sh.GetSubFolders();
				foreach (ShellItem si in arrList) {
					if (CheckValidFolder(si.DisplayName)) {
						TreeNode tnn = new TreeNode();
						tnn.Text = si.DisplayName;
						tnn.ImageIndex = si.IconIndex;
						tnn.SelectedImageIndex = si.IconIndex;
						tnn.Tag = si;
						tnn.Name = si.Path;
						if (si.IsFolder && si.HasSubFolder)
							tnn.Nodes.Add("PH");
						node.Nodes.Add(tnn);
					}
				}
				EndUpdate();
				return true;
			}
			else
				return true;
		}

		/// <summary> 
		/// 노드를 확장한다. 자식노드가 Place Holder(더미)인경우 실제 폴더의 일부를 열어준다. 
		/// </summary> 
		protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
			ShellItem sh = (ShellItem)e.Node.Tag;
			e.Cancel = !ExtendTreeNode(e.Node, false);
			if (e.Cancel)
				e.Node.Nodes.Clear();
		}

        protected override bool ProcessKeyEventArgs(ref Message m) {
            if (m.Msg == 0x101) {
                if ((int)m.WParam == (int)Keys.F5)        // KeyUp-> F5
                {
                    // The selection is remembered across the reload. If that folder is gone, the
                    // DirectoryNotFoundException is swallowed and no node is reselected.
                    string preSelectedPath = this.SelectedPath;
                    Nodes.Clear();
                    LoadRootNodes();
                    try {
                        SelectedPath = preSelectedPath;
                    } catch (DirectoryNotFoundException) {
                    }
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }
	}
}

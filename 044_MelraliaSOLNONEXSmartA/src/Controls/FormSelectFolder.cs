/*
 * Shows a folder picker as a tree rooted at the desktop, holding My Documents, a computer node
 * with the system drive and other ready local drives, and the desktop's own subfolders. Folders
 * load lazily: each node is built with one level of children so it shows an expand glyph, and
 * expanding a node fills in the next level for any child that has none yet. Each folder node
 * carries its DirectoryInfo in Tag. Selecting such a node copies its full path into the label that
 * FullPath reads and enables OK, while a node without a Tag disables OK. Setting SelectedPath
 * before the form is shown lets the Shown handler expand the tree down to that folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace Melralia.SOLNONEX.SmartA.Controls
{
    public partial class FormSelectFolder : Form
    {
        /// <summary>
        /// Path to open when the form is shown. Only ExpandSelectedFolder reads it, and selecting a
        /// node does not change it.
        /// </summary>
        private string _selectedPath = string.Empty;
        /// <summary>
        /// Computer node built in treeLoad. The drives hang under it, and ExpandSelectedFolder
        /// starts its search here.
        /// </summary>
        private TreeNode myComNode;

        public FormSelectFolder()
        {
            this.InitializeComponent();

            // The tree is built before the image list exists. Nodes refer to images only by key,
            // and the keys registered below are the ones treeLoad and AddNodes assign.
            this.treeLoad();

            this.treeDir.ImageList = new ImageList();
            this.treeDir.ImageList.Images.Add("Desktop", global::Melralia.SOLNONEX.SmartA.Properties.Resources.바탕화면);
            this.treeDir.ImageList.Images.Add("MyDocuments", global::Melralia.SOLNONEX.SmartA.Properties.Resources.문서);
            this.treeDir.ImageList.Images.Add("Folder", global::Melralia.SOLNONEX.SmartA.Properties.Resources.폴더);
            this.treeDir.ImageList.Images.Add("UserProfile", global::Melralia.SOLNONEX.SmartA.Properties.Resources.유저);
            this.treeDir.ImageList.Images.Add("내 PC", global::Melralia.SOLNONEX.SmartA.Properties.Resources.내컴퓨터);
            this.treeDir.ImageList.Images.Add("System", global::Melralia.SOLNONEX.SmartA.Properties.Resources.로컬디스크);
            this.treeDir.ImageList.Images.Add("디스크", global::Melralia.SOLNONEX.SmartA.Properties.Resources.디스크);
            this.treeDir.ImageList.Images.Add("로컬디스크", global::Melralia.SOLNONEX.SmartA.Properties.Resources.로컬디스크);
            // Starts as None so that only the OK and Cancel handlers set the result.
            this.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Reads the label rather than a field. It gives the selected folder's full path, or an
        /// empty string after a node with no Tag was selected.
        /// </summary>
        public string FullPath { get { return this.lblSelectNode.Text; } }


        public string SelectedPath
        {
            get { return _selectedPath; }
            set { _selectedPath = value; }
        }
        /// <summary>
        /// Rebuilds the tree from scratch. If the desktop folder does not exist, it is created and
        /// the method calls itself again. After building, it selects a node whose tree path equals
        /// the label text, or falls back to the root, and then expands the selection.
        /// </summary>
        private void treeLoad()
        {
            this.treeDir.Nodes.Clear();

            //바탕화면 디렉토리 정보를 추가한다.
            var desktop = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            TreeNode RootNode;

            if (desktop.Exists == true)
            {
                RootNode = new TreeNode(desktop.Name);
                RootNode.Tag = desktop;
                RootNode.ImageKey = "Desktop";
                RootNode.SelectedImageKey = "Desktop";
                RootNode.Text = "바탕화면";

                this.AddNodes(RootNode, Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MyDocuments", "내문서");
                // GetFolderPath returns an empty string for MyComputer, so AddNodes builds a node
                // with a null Tag. Selecting that node therefore disables OK.
                myComNode = this.AddNodes(RootNode, Environment.GetFolderPath(Environment.SpecialFolder.MyComputer), "내 PC");

                // Appending the separator makes GetPathRoot return the drive root, e.g.
                // "C:\Windows\system32\" gives "C:\".
                var sSystemDrive = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);

                var subSystem = this.AddNodes(myComNode, sSystemDrive, "로컬디스크");

                // Only ready, non-network drives are listed. A drive whose name or label throws is
                // skipped by the empty catch.
                foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
                {
                    if (drive.IsReady && drive.DriveType != DriveType.Network)
                    {
                        try
                        {
                            // The system drive already has a node, so a drive with the same letter
                            // only relabels it, e.g. volume "OS" on "C:\" reads "OS(C:)".
                            if (drive.Name.Length > 0 && drive.Name.Substring(0, 1).ToUpper() == sSystemDrive.Substring(0, 1).ToUpper())
                            {
                                if (!string.IsNullOrEmpty(drive.VolumeLabel))
                                    subSystem.Text = string.Format("{0}({1})", drive.VolumeLabel, drive.ToString().Substring(0, 2));
                                else
                                    subSystem.Text = string.Format("{0}({1})", "로컬디스크", drive.ToString().Substring(0, 2));

                                continue;
                            }

                            if (!string.IsNullOrEmpty(drive.VolumeLabel))
                                this.AddNodes(myComNode, drive.Name, "디스크", string.Format("{0}({1})", drive.VolumeLabel, drive.ToString().Substring(0, 2)));
                            else
                                this.AddNodes(myComNode, drive.Name, "디스크", string.Format("{0}({1})", "로컬디스크", drive.ToString().Substring(0, 2)));
                        }
                        catch { }
                    }
                }


                // Desktop subfolders are added after the documents and computer nodes.
                GetDirectories(desktop.GetDirectories(), RootNode);

                this.treeDir.Nodes.Add(RootNode);
            }
            else
            {
                desktop.Create();
                this.treeLoad();
            }

            // AddChildren collects nodes whose FullPath (node texts joined by the tree's
            // separator) equals the label. An empty list makes nodes[0] throw, and the catch then
            // selects the root.
            List<TreeNode> nodes = new List<TreeNode>();
            this.AddChildren(nodes, this.treeDir.Nodes[0]);
            try
            {
                treeDir.SelectedNode = nodes[0];
            }
            catch
            {
                treeDir.SelectedNode = treeDir.Nodes[0];
            }

            var sNode1 = treeDir.SelectedNode;
            if (sNode1 != null)
                sNode1.Expand();

        }

        /// <summary>
        /// Walks the subtree depth first and adds matches in pre-order. The starting node itself is
        /// never compared.
        /// </summary>
        public void AddChildren(List<TreeNode> Nodes, TreeNode Node)
        {

            string sPath = this.lblSelectNode.Text;

            foreach (TreeNode child in Node.Nodes)
            {
                if (child.FullPath == sPath)
                    Nodes.Add(child);

                AddChildren(Nodes, child);
            }
        }

        /// <summary>
        /// Adds one node per folder with one level of children preloaded, so each shows an expand
        /// glyph before BeforeExpand fills deeper levels.
        /// </summary>
        private void GetDirectories(DirectoryInfo[] subDirs, TreeNode nodeToAddTo)
        {
            TreeNode aNode;
            foreach (DirectoryInfo subDir in subDirs)
            {
                aNode = new TreeNode(subDir.Name, 0, 0);
                aNode.Tag = subDir;
                aNode.ImageKey = "Folder";
                aNode.SelectedImageKey = "Folder";
                try
                {
                    var subSubDirs = subDir.GetDirectories();
                    if (subSubDirs.Length != 0)
                    {
                                GetOneDirectories(subSubDirs, aNode);
                    }

                    // The node is added only after its subfolders were listed without an
                    // exception, so a folder that throws on listing is left out of the tree
                    // entirely.
                    nodeToAddTo.Nodes.Add(aNode);
                }
                catch { }
            }
        }

        /// <summary>
        /// Adds the folders as childless leaves without touching the file system, so the callers
        /// catch listing errors themselves.
        /// </summary>
        private void GetOneDirectories(DirectoryInfo[] subDirs, TreeNode nodeToAddTo)
        {
            TreeNode aNode;
            foreach (DirectoryInfo subDir in subDirs)
            {
                aNode = new TreeNode(subDir.Name, 0, 0);
                aNode.Tag = subDir;
                aNode.ImageKey = "Folder";
                aNode.SelectedImageKey = "Folder";
                nodeToAddTo.Nodes.Add(aNode);
            }

        }

        /// <summary>
        /// Before a node opens, each child that still has no children gets its subfolders added as
        /// leaves, keeping the tree one level ahead of what is visible. A child that has no
        /// subfolders stays empty, so it is listed again on every expand.
        /// </summary>
        private void treeDir_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Tag == null)
                return;


            DirectoryInfo selectedNode = (DirectoryInfo)e.Node.Tag;

            foreach (TreeNode node in e.Node.Nodes)
            {
                if (node.Nodes.Count == 0)
                {
                    DirectoryInfo dir = (DirectoryInfo)node.Tag;
                    try
                    {
                        var subSubDirs = dir.GetDirectories();
                        if (subSubDirs.Length != 0)
                        {
                            GetOneDirectories(subSubDirs, node);
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The path comes from the node's DirectoryInfo, not its text, so relabelled drive nodes
        /// still yield the real path.
        /// </summary>
        private void treeDir_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                this.btnOK.Enabled = false;
                this.lblSelectNode.Text = "";
                return;
            }
            this.btnOK.Enabled = true;
            var path = ((DirectoryInfo)e.Node.Tag).FullName;
            this.lblSelectNode.Text = path;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void AddNodeMyDocuments(TreeNode parentNode)
        {
            var subDirs = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            TreeNode aNode;
            if (subDirs.Exists)
            {
                aNode = new TreeNode(subDirs.Name);
                aNode.Tag = subDirs;
                aNode.ImageKey = "MyDocuments";
                aNode.SelectedImageKey = "MyDocuments";
                GetOneDirectories(subDirs.GetDirectories(), aNode);
                parentNode.Nodes.Add(aNode);
            }

        }

        /// <summary>
        /// Splits SelectedPath into names from leaf to root, then walks down from the computer
        /// node. The drive is matched by its first character, and each lower name is matched
        /// case-insensitively among the current node's children. E.g. "C:\Work\Data" gives [Data,
        /// Work, C:\]: the drive node starting with "C" is found, then Work, then Data, which is
        /// selected. If a name is not found, the walk stays at its parent, later names are searched
        /// there, and nothing may be selected.
        /// </summary>
        private void ExpandSelectedFolder()
        {
            if (Directory.Exists(_selectedPath) && !string.IsNullOrEmpty(_selectedPath))
            {
                var directorys = new List<string>();

                string sPath = _selectedPath;

                while (true)
                {
                    var dir = Path.GetFileName(sPath);
                    // GetFileName of a root is empty, so the root itself ends the list.
                    if (string.IsNullOrEmpty(dir))
                    {
                        directorys.Add(sPath);
                        break;
                    }
                    else
                        directorys.Add(dir);

                    sPath = Path.GetDirectoryName(sPath);

                    if (string.IsNullOrEmpty(sPath))
                        break;

                }

                myComNode.Expand();
                TreeNode localDiskNode = null;
                foreach (TreeNode node in myComNode.Nodes)
                {
                    if (node.Tag.ToString().Substring(0, 1) == directorys[directorys.Count - 1].Substring(0, 1))
                    {
                        localDiskNode = node;
                        break;
                    }
                }

                if (localDiskNode == null)
                    return;

                // Expanding raises BeforeExpand, which loads grandchildren, so the next level's
                // children exist before they are searched.
                localDiskNode.Expand();

                for (int i = directorys.Count - 2; i >= 0; i--)
                {
                    foreach (TreeNode node in localDiskNode.Nodes)
                    {
                        if (node.Tag is DirectoryInfo && ((DirectoryInfo)node.Tag).Name.ToUpper() == directorys[i].ToUpper())
                        {
                            localDiskNode.Expand();
                            localDiskNode = node;

                            if (i == 0)
                                this.treeDir.SelectedNode = localDiskNode;

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a child node for a special folder or a drive. An empty path gives a node with a
        /// null Tag that is labelled with keyName. A path that doesn't exist adds nothing and
        /// returns null. Otherwise the node gets one level of subfolders, skipped if listing
        /// throws. A non-empty text replaces the label.
        /// </summary>
        private TreeNode AddNodes(TreeNode parentNode, string sDirPath, string keyName, string text = "")
        {
            TreeNode aNode = null;

            if (string.IsNullOrEmpty(sDirPath))
            {
                DirectoryInfo subDirs = null;
                aNode = new TreeNode(keyName);
                aNode.Tag = subDirs;
                aNode.ImageKey = keyName;
                aNode.SelectedImageKey = keyName;
                parentNode.Nodes.Add(aNode);
            }
            else
            {
                DirectoryInfo subDirs = new DirectoryInfo(sDirPath);

                if (subDirs.Exists)
                {
                    aNode = new TreeNode(subDirs.Name);
                    aNode.Tag = subDirs;
                    aNode.ImageKey = keyName;
                    aNode.SelectedImageKey = keyName;

                    try
                    {
                        GetOneDirectories(subDirs.GetDirectories(), aNode);
                    }
                    catch (Exception) { }

                    parentNode.Nodes.Add(aNode);
                }
            }

            if (aNode != null && !string.IsNullOrEmpty(text))
                aNode.Text = text;

            return aNode;

        }

        /// <summary>
        /// Runs on Shown rather than in the constructor, so a SelectedPath set after construction
        /// is honoured.
        /// </summary>
        private void FormSelectFolder_Shown(object sender, EventArgs e)
        {
            ExpandSelectedFolder();
        }
    }
}

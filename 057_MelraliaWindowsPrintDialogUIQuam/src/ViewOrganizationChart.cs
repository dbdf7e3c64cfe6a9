/*
 * Runs a borderless dialog for picking message recipients, either single users or whole
 * organizations, from a company organization tree. When the form is shown it builds the tree from
 * company rows, taken from the owning WeTalk form or fetched over REST. Selecting a node makes
 * worker bw load that organization's members into lvDetail and cache them in _searchedItems. The
 * add and remove actions keep lvSelected and _sendTargets in step. OK expands organization entries
 * into cached members and publishes the result through SendTargets. The search box jumps to a
 * found user's organization, and worker bw2 waits for bw before selecting that user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Zalvinor.Quamevel.Rest;

namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk
{
    public class ViewOrganizationChart : Form
    {
        /// <summary>
        /// Passed to every QuamevelAPI call in this form, so the caller must set these before the
        /// form is shown.
        /// </summary>
        public IRestClient _restClient;
        public string _cno;
        public string _taxcno;

        private IContainer components = null;
        private TreeView tvOrganization;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Button btnOK;
        private Button btnClose;
        private Button btnRemove;
        private Button btnAdd;
        private Label label2;
        private Label label1;
        private PictureBox pbClose;
        private ListView lvDetail;
        private ListView lvSelected;
        private Label lbTargetCount;
        private TextBox textBox1;

        /// <summary>
        /// One entry per lvSelected row: a user entry has user_no set and empty organization
        /// fields, and an organization entry has organization fields set and empty user fields.
        /// </summary>
        private List<전송정보> _sendTargets = new List<전송정보>();
        private List<전송정보> _realTargetUsers = new List<전송정보>();
        /// <summary>
        /// Stays empty until OK is clicked, because only btnOK_Click fills _realTargetUsers.
        /// </summary>
        public List<전송정보> SendTargets
        {
            get { return _realTargetUsers; }
        }

        /// <summary>
        /// bw loads an organization's members; bw2 only waits for bw to finish and then selects a
        /// searched user.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        BackgroundWorker bw2 = new BackgroundWorker();
        /// <summary>
        /// Keyed by organization_no (a tree node's Name); filled on bw's thread and read by
        /// btnOK_Click to expand organizations into users.
        /// </summary>
        Dictionary<string, 부서Infomation[]> _searchedItems = new Dictionary<string, 부서Infomation[]>();
        public ViewOrganizationChart()
        {
            InitializeComponent();

            // Image order matters: index 0 is company, 1 is folder and 2 is person, matching the
            // indices passed to TreeNode and ListViewItem constructors below.
            ImageList imageList = new ImageList();
            imageList.Images.Add(Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.Properties.Resources.company);
            imageList.Images.Add(Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.Properties.Resources.folder);
            imageList.Images.Add(Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.Properties.Resources.person);
            tvOrganization.ImageList = imageList;

            lvDetail.View = View.Details;
            lvDetail.LargeImageList = imageList;
            lvDetail.SmallImageList = imageList;

            lvSelected.View = View.Details;
            lvSelected.LargeImageList = imageList;
            lvSelected.SmallImageList = imageList;
            // lvDetail gets its column in Bw_DoWork instead, because ListView.Clear removes
            // columns as well as items.
            lvSelected.Columns.Add("user", -2, HorizontalAlignment.Left);
            UpdateTargetCount();

            TopLevel = true;

            bw.WorkerSupportsCancellation = true;
            bw.DoWork += Bw_DoWork;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
            bw2.WorkerSupportsCancellation = true;
            bw2.DoWork += Bw2_DoWork;
        }
        /// <summary>
        /// Organization requested while bw was still cancelling; Bw_RunWorkerCompleted starts it
        /// and clears this.
        /// </summary>
        private string _nextSearchNode = string.Empty;
        /// <summary>
        /// Index of the focused item at the moment each list lost focus, read by Lv_DrawItem; -1
        /// means none.
        /// </summary>
        private int leftleViewLostFocusItem = -1;
        private int rightleViewLostFocusItem = -1;
        /// <summary>
        /// _beforeSearch is the organization the last search jumped to, and _searchUser is the
        /// user_no bw2 selects after loading.
        /// </summary>
        private string _beforeSearch = string.Empty;
        private string _searchUser = string.Empty;

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddUser();
        }

        private void lvDetail_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddUser();
        }

        /// <summary>
        /// A focused member in lvDetail takes precedence over the selected tree node; only one of
        /// the two is added per call.
        /// </summary>
        private void AddUser()
        {
            if (lvDetail.FocusedItem != null)
            {
                // Duplicates are detected by user_no stored in the item's Name, so adding the same
                // user twice returns without changes.
                string userno = lvDetail.FocusedItem.Name;
                foreach (ListViewItem selectedItem in lvSelected.Items)
                {
                    if (selectedItem.Name == userno)
                        return;
                }
                ListViewItem lv = new ListViewItem();
                lv.Text = lvDetail.FocusedItem.Text;
                lv.Name = lvDetail.FocusedItem.Name;
                lv.ImageIndex = lvDetail.FocusedItem.ImageIndex;
                lvSelected.Items.Add(lv);

                // Bw_DoWork formats the text as name(portal_id), so cutting at the first "(" gives
                // the name, e.g. "Kim(kim01)" becomes "Kim".
                int nameEnd = lvDetail.FocusedItem.Text.IndexOf("(");
                전송정보 item = new 전송정보();
                item.user_name = lvDetail.FocusedItem.Text.Substring(0, nameEnd);
                item.user_no = lv.Name;
                // Tag holds company_no, set by Bw_DoWork.
                item.company_no = lvDetail.FocusedItem.Tag.ToString();
                item.organization_name = "";
                item.organization_no = "";
                _sendTargets.Add(item);
            }
            else if (tvOrganization.SelectedNode != null)
            {
                // For organizations the duplicate check compares display text, i.e. the
                // organization name, not its number.
                string orgUserno = tvOrganization.SelectedNode.Text;
                foreach (ListViewItem selectedItem in lvSelected.Items)
                {
                    if (selectedItem.Text == orgUserno)
                        return;
                }
                ListViewItem lv = new ListViewItem();
                lv.Text = tvOrganization.SelectedNode.Text;
                lv.Name = tvOrganization.SelectedNode.Name;
                lv.ImageIndex = tvOrganization.SelectedNode.ImageIndex;
                lvSelected.Items.Add(lv);

                전송정보 item = new 전송정보();
                item.user_name = "";
                item.user_no = "";
                item.organization_name = tvOrganization.SelectedNode.Text;
                item.organization_no = tvOrganization.SelectedNode.Name;
                item.company_no = tvOrganization.SelectedNode.Tag.ToString();
                _sendTargets.Add(item);
            }

            UpdateTargetCount();
        }

        /// <summary>
        /// Removes every _sendTargets entry for the focused row: user entries match on user_no,
        /// organization entries need both number and name to match.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvSelected.FocusedItem == null || lvSelected.SelectedItems.Count < 1)
                return;

            for (int i = 0; i < _sendTargets.Count; i++)
            {
                전송정보 userinfo = _sendTargets[i];
                if (!string.IsNullOrEmpty(userinfo.user_no) && userinfo.user_no == lvSelected.FocusedItem.Name)
                {
                    _sendTargets.Remove(userinfo);
                    // Stepping back keeps the entry that slid into the removed slot from being
                    // skipped; e.g. removing index 0 of [A, B] sets i to -1, and the loop then
                    // checks B at 0.
                    --i;
                    continue;
                }
                if (userinfo.organization_no == lvSelected.FocusedItem.Name && userinfo.organization_name == lvSelected.FocusedItem.Text)
                {
                    _sendTargets.Remove(userinfo);
                    --i;
                }
            }
            lvSelected.Items.Remove(lvSelected.FocusedItem);
            UpdateTargetCount();
        }

        /// <summary>
        /// User entries pass through unchanged, while each organization entry is replaced by its
        /// cached members; an organization whose members were never loaded into _searchedItems
        /// contributes no users.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (var item in _sendTargets)
            {
                var or_no = item.organization_no;
                if (!string.IsNullOrEmpty(or_no))
                {
                    if (_searchedItems.ContainsKey(or_no))
                    {
                        foreach (var sitem in _searchedItems[or_no])
                        {
                            전송정보 realitem = new 전송정보();
                            realitem.user_name = sitem.user_name;
                            realitem.user_no = sitem.user_no;
                            realitem.company_no = sitem.company_no;
                            realitem.organization_name = "";
                            realitem.organization_no = "";
                            _realTargetUsers.Add(realitem);
                        }
                    }
                }
                else _realTargetUsers.Add(item);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs on a worker thread, so every lvDetail change goes through Invoke; e.Argument is the
        /// selected node's Name, an organization_no.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string cnoParameter = e.Argument.ToString();
            부서Infomation[] searchedList = null;
            lvDetail.Invoke((MethodInvoker)delegate
            {
                lvDetail.Clear();
                // BeginUpdate is balanced by EndUpdate in the second Invoke, or in
                // Bw_RunWorkerCompleted if the fetch throws.
                lvDetail.BeginUpdate();
            });
            if (_searchedItems.ContainsKey(cnoParameter))
            {
                searchedList = _searchedItems[cnoParameter];
            }
            else
            {
                // Fetched at most once per organization; later selections of the same node reuse
                // the cached array.
                searchedList = QuamevelAPI.부서조회(_restClient, _cno, cnoParameter, _taxcno);
                _searchedItems.Add(cnoParameter, searchedList);
            }

            lvDetail.Invoke((MethodInvoker)delegate
            {
                foreach (부서Infomation item in searchedList)
                {
                    ListViewItem lstView1 = new ListViewItem(item.user_name + "(" + item.portal_id + ")", 2);
                    lstView1.Name = item.user_no;
                    lstView1.Tag = item.company_no;
                    lvDetail.Items.Add(lstView1);
                }
                lvDetail.Columns.Add("user", -2, HorizontalAlignment.Left);
                lvDetail.EndUpdate();
            });
        }

        /// <summary>
        /// Runs after each bw job; a selection deferred during cancellation is started here.
        /// </summary>
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lvDetail.EndUpdate();
                MessageBox.Show(this, e.Error.Message);
            }
            if (_nextSearchNode != string.Empty)
            {
                bw.RunWorkerAsync(_nextSearchNode);
                _nextSearchNode = string.Empty;
            }
        }

        /// <summary>
        /// Only the latest click is kept: while a cancel is pending, each new selection overwrites
        /// _nextSearchNode, and the intermediate ones never load.
        /// </summary>
        private void tvOrganization_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (bw.IsBusy)
                bw.CancelAsync();

            if (bw.CancellationPending)
            {
                _nextSearchNode = e.Node.Name;
                return;
            }

            bw.RunWorkerAsync(e.Node.Name);
        }

        private void UpdateTargetCount()
        {
            lbTargetCount.Text = lvSelected.Items.Count.ToString();
        }

        /// <summary>
        /// Requires Owner to be a WeTalk form, whose cached company rows are used before any REST
        /// call.
        /// </summary>
        private void ViewOrganizationChart_Shown(object sender, EventArgs e)
        {
            회사Infomation[] companyInfomation = ((WeTalk)Owner).회사전체정보;

            if (companyInfomation == null)
                companyInfomation = QuamevelAPI.회사조회(_restClient, _cno, _taxcno);

            // tn is the company being built; it is added to the tree when the next level-0 row
            // arrives or after the loop, so rows must list each company before its departments.
            TreeNode tn = null;
            foreach (var info in companyInfomation)
            {
                if (info.organization_level == "0")
                { //회사
                    if (tn != null)
                        tvOrganization.Nodes.Add(tn);

                    tn = new TreeNode(info.organization_name, 0, 0);
                    tn.Name = info.organization_no;
                    tn.Tag = info.company_no;
                    continue;
                }
                // Level-1 rows go straight under the current company; as with the deeper levels,
                // Name holds organization_no and Tag holds company_no.
                if (info.organization_level == "1")
                { // 1 단계.
                    TreeNode tnn = new TreeNode(info.organization_name, 1, 1);
                    tnn.Name = info.organization_no;
                    tnn.Tag = info.company_no;
                    tn.Nodes.Add(tnn);
                    continue;
                }
                // Deeper levels find their parent by key (Name equals organization_parent_no) one,
                // two or three levels below the company; rows whose parent is not found are
                // dropped, and levels other than 0 to 4 are ignored.
                if (info.organization_level == "2")
                {
                    if (tn.Nodes[info.organization_parent_no] != null)
                    {
                        TreeNode tnn = new TreeNode(info.organization_name, 1, 1);
                        tnn.Name = info.organization_no;
                        tnn.Tag = info.company_no;
                        tn.Nodes[info.organization_parent_no].Nodes.Add(tnn);
                    }
                    continue;
                }
                if (info.organization_level == "3")
                {
                    foreach (TreeNode children_2step in tn.Nodes)
                    {
                        if (children_2step.Nodes[info.organization_parent_no] != null)
                        {
                            TreeNode tnn = new TreeNode(info.organization_name, 1, 1);
                            tnn.Name = info.organization_no;
                            tnn.Tag = info.company_no;
                            children_2step.Nodes[info.organization_parent_no].Nodes.Add(tnn);
                        }
                    }
                    continue;
                }
                if (info.organization_level == "4")
                {
                    foreach (TreeNode children_2step in tn.Nodes)
                    {
                        foreach (TreeNode children_3step in children_2step.Nodes)
                        {
                            if (children_3step.Nodes[info.organization_parent_no] != null)
                            {
                                TreeNode tnn = new TreeNode(info.organization_name, 1, 1);
                                tnn.Name = info.organization_no;
                                tnn.Tag = info.company_no;
                                children_3step.Nodes[info.organization_parent_no].Nodes.Add(tnn);
                            }
                        }
                    }
                    continue;
                }
            }
            if (tn != null)
                tvOrganization.Nodes.Add(tn);
        }

        /// <summary>
        /// Picks colors per item: a selected item whose index was recorded on leaving focus is
        /// light blue, a selected item in the focused list uses system highlight colors, and
        /// unselected items use the list's own colors.
        /// </summary>
        private void Lv_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            ListView lvSender = (ListView)sender;
            int loseFocusItem = -1;

            if (lvSender.Name == "LvDetail")
                loseFocusItem = leftleViewLostFocusItem;
            else
                loseFocusItem = rightleViewLostFocusItem;

            if (e.Item.Selected == true)
            {
                if (loseFocusItem == e.Item.Index)
                {
                    e.Item.ForeColor = Color.Black;
                    e.Item.BackColor = Color.LightBlue;
                    loseFocusItem = -1;
                }
                else if (lvSender.Focused == true)
                {
                    e.Item.ForeColor = SystemColors.HighlightText;
                    e.Item.BackColor = SystemColors.Highlight;
                }
            }
            else
            {
                e.Item.ForeColor = lvSender.ForeColor;
                e.Item.BackColor = lvSender.BackColor;
            }

            e.DrawBackground();
            e.DrawText();
        }

        /// <summary>
        /// Remembers which item was focused so Lv_DrawItem can still mark it after focus moves
        /// away.
        /// </summary>
        private void LvDetail_Leave(object sender, EventArgs e)
        {
            //왼쪽
            if (lvDetail.FocusedItem != null)
                leftleViewLostFocusItem = lvDetail.FocusedItem.Index;
        }

        private void LvSelected_Leave(object sender, EventArgs e)
        {
            //오른쪽
            if (lvSelected.FocusedItem != null)
                rightleViewLostFocusItem = lvSelected.FocusedItem.Index;
        }

        private void LvSelected_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only Enter triggers a search, and only for 2 to 19 characters; the REST query runs on
        /// the UI thread.
        /// </summary>
        private void TextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (textBox1.Text.Length < 2 || textBox1.Text.Length >= 20)
                    return;

                직원Infomation[] userInfos = null;
                userInfos = QuamevelAPI.직원조회(_restClient, _cno, textBox1.Text, _taxcno);
                if (userInfos.Length == 0)
                    return;
                string searchResult = string.Empty;
                // Jumps to the first result whose organization differs from the last jump, so
                // repeated Enter cycles; e.g. results [u1 in A, u2 in B] jump to A and select u1,
                // then to B and select u2, then back to A.
                foreach (var userInfo in userInfos)
                {
                    _searchUser = userInfo.user_no;
                    if (_beforeSearch != userInfo.organization_no)
                    {
                        _beforeSearch = userInfo.organization_no;
                        searchResult = _beforeSearch;
                        break;
                    }
                }

                // When every result is in the last organization, the jump repeats there and
                // _searchUser ends as the last result.
                if (searchResult == string.Empty)
                    searchResult = _beforeSearch;

                var OrganizationNode = tvOrganization.Nodes.Find(searchResult, true);
                if (OrganizationNode.Length == 0)
                    return;

                // Setting SelectedNode raises AfterSelect, which starts bw loading this
                // organization's members for bw2 to search.
                tvOrganization.SelectedNode = OrganizationNode[0];
                tvOrganization.Focus();
                // A bw2 already running is not restarted; it reads _searchUser only after bw
                // finishes, so it picks up the latest value.
                if (!bw2.IsBusy)
                    bw2.RunWorkerAsync();
                textBox1.Focus();
            }
        }

        /// <summary>
        /// Polls every 100 ms until bw is idle, then on the UI thread selects the first lvDetail
        /// item whose Name equals _searchUser.
        /// </summary>
        private void Bw2_DoWork(object sender, DoWorkEventArgs e)
        {
            while (bw.IsBusy)
            {
                Thread.Sleep(100);
            }

            if (_searchUser != string.Empty)
            {
                lvDetail.Invoke((MethodInvoker)delegate
                {
                    for (int i = 0; i < lvDetail.Items.Count; i++)
                    {
                        if (lvDetail.Items[i].Name == _searchUser)
                        {
                            lvDetail.Items[i].Selected = true;
                            break;
                        }
                    }
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires all event handlers; pbClose reuses btnClose_Click, and the
        /// one-pixel form padding with its background color gives the borderless window a frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvOrganization = new TreeView();
            this.panel1 = new Panel();
            this.textBox1 = new TextBox();
            this.lbTargetCount = new Label();
            this.lvSelected = new ListView();
            this.lvDetail = new ListView();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.pbClose = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pbClose)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tvOrganization
            // 
            this.tvOrganization.BorderStyle = BorderStyle.FixedSingle;
            this.tvOrganization.HideSelection = false;
            this.tvOrganization.Location = new Point(29, 92);
            this.tvOrganization.Name = "tvOrganization";
            this.tvOrganization.Size = new Size(270, 233);
            this.tvOrganization.TabIndex = 0;
            this.tvOrganization.AfterSelect += new TreeViewEventHandler(this.tvOrganization_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.lbTargetCount);
            this.panel1.Controls.Add(this.lvSelected);
            this.panel1.Controls.Add(this.lvDetail);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tvOrganization);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(678, 547);
            this.panel1.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(29, 459);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(270, 23);
            this.textBox1.TabIndex = 15;
            this.textBox1.KeyDown += new KeyEventHandler(this.TextBox1_KeyDown);
            // 
            // lbTargetCount
            // 
            this.lbTargetCount.AutoSize = true;
            this.lbTargetCount.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            this.lbTargetCount.ForeColor = SystemColors.Highlight;
            this.lbTargetCount.Location = new Point(430, 69);
            this.lbTargetCount.Name = "lbTargetCount";
            this.lbTargetCount.Size = new Size(17, 19);
            this.lbTargetCount.TabIndex = 14;
            this.lbTargetCount.Text = "0";
            // 
            // lvSelected
            // 
            this.lvSelected.BorderStyle = BorderStyle.FixedSingle;
            this.lvSelected.FullRowSelect = true;
            this.lvSelected.GridLines = true;
            this.lvSelected.HeaderStyle = ColumnHeaderStyle.None;
            this.lvSelected.HideSelection = false;
            this.lvSelected.Location = new Point(380, 92);
            this.lvSelected.Name = "lvSelected";
            this.lvSelected.Size = new Size(270, 390);
            this.lvSelected.TabIndex = 13;
            this.lvSelected.UseCompatibleStateImageBehavior = false;
            this.lvSelected.View = View.List;
            this.lvSelected.DrawItem += new DrawListViewItemEventHandler(this.Lv_DrawItem);
            this.lvSelected.SelectedIndexChanged += new EventHandler(this.LvSelected_SelectedIndexChanged);
            this.lvSelected.Leave += new EventHandler(this.LvSelected_Leave);
            // 
            // lvDetail
            // 
            this.lvDetail.BorderStyle = BorderStyle.FixedSingle;
            this.lvDetail.FullRowSelect = true;
            this.lvDetail.GridLines = true;
            this.lvDetail.HeaderStyle = ColumnHeaderStyle.None;
            this.lvDetail.HideSelection = false;
            this.lvDetail.Location = new Point(29, 324);
            this.lvDetail.MultiSelect = false;
            this.lvDetail.Name = "lvDetail";
            this.lvDetail.Size = new Size(270, 136);
            this.lvDetail.TabIndex = 12;
            this.lvDetail.UseCompatibleStateImageBehavior = false;
            this.lvDetail.View = View.List;
            this.lvDetail.DrawItem += new DrawListViewItemEventHandler(this.Lv_DrawItem);
            this.lvDetail.Leave += new EventHandler(this.LvDetail_Leave);
            this.lvDetail.MouseDoubleClick += new MouseEventHandler(this.lvDetail_MouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(98, 114, 149);
            this.btnOK.FlatAppearance.BorderColor = Color.Gray;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("맑은 고딕", 11F);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(339, 497);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(114, 30);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "메시지보내기";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = Color.Gray;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("맑은 고딕", 11F);
            this.btnClose.Location = new Point(219, 497);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(114, 30);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.FlatAppearance.BorderColor = Color.Gray;
            this.btnRemove.FlatStyle = FlatStyle.Flat;
            this.btnRemove.Location = new Point(315, 278);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(50, 23);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "제외";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.BorderColor = Color.Gray;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Location = new Point(315, 249);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(50, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("맑은 고딕", 9F);
            this.label2.Location = new Point(377, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "적용대상";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("맑은 고딕", 9F);
            this.label1.Location = new Point(27, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "조직도";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pbClose);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(678, 56);
            this.panel2.TabIndex = 4;
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.Properties.Resources.popup_close_normal;
            this.pbClose.BackgroundImageLayout = ImageLayout.Center;
            this.pbClose.Location = new Point(628, 15);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(25, 25);
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.Properties.Resources.조직도보기Title;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(678, 56);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ViewOrganizationChart
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 169, 200);
            this.ClientSize = new Size(680, 549);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ViewOrganizationChart";
            this.Padding = new Padding(1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.Shown += new EventHandler(this.ViewOrganizationChart_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pbClose)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds the dialog that composes and sends a note. On load, the department tree is filled from
 * DeptService. Selecting a department lists its users, and double-clicks, context menus and a name
 * search copy user rows into the receiver list, each keyed by SQ_USER so a user appears once.
 * Attached files sit in a second list keyed by full path, with shell icons cached per extension.
 * On send, the dialog checks for receivers and text, uploads attachments through MessageService
 * with AttachFileInfo then AttachFileSend, and passes the returned ids and a comma-joined receiver
 * string to Send. Credential fields are read each time a service object is built, so changes from
 * the settings dialog apply to later calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;

using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Common.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.BravoVex.RaltaZo.xTalk.Objects;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
    /// <summary>
    /// Dialog that composes a note. Recipients come from the department tree, the user list or a
    /// name search, and all of them are collected in lstReceivers. Attached files are uploaded
    /// before the note is sent. CorpID, UserID, UserPW and CorpSeq should be set before the dialog
    /// loads, because the service calls and receiver strings use them.
    /// </summary>
    public class 전송설정 : SydaZaDialog
    {
        /// <summary>
        /// Win32 values for GetWindowLong: the style index and the vertical and horizontal
        /// scroll-bar style bits.
        /// </summary>
        const int GWL_STYLE = (-16);
        const int WS_VSCROLL = 0x00200000;
        const int WS_HSCROLL = 0x00100000;

        /// <summary>
        /// These back the credential properties. They are read when each DeptService, UserSerivce
        /// or MessageService is constructed, not cached in those objects by this class.
        /// </summary>
        string userID;
        string corpID;
        string userPW;
        string userNM;
        private SydaZaSplitContainer sydaZaSplitContainer1;
        private System.Windows.Forms.ListView lstUsers;
        private Controls.TreeViewDept trDept;
        private SydaZaTextEditor txtSearch;
        private SydaZaButton btnSearch;
        private TextBox txtMessage;
        private System.Windows.Forms.ListView lstReceivers;
        private System.Windows.Forms.ListView lstAttachFile;
        private SydaZaButton btnAttachFile;
        private SydaZaButton btnCancel;
        private SydaZaButton btnSend;
        private SydaZaButton btnSetting;
        private Controls.Seperator spDivide;
        private System.Windows.Forms.ImageList imageList1;
        private IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnDeptUsers;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnMultiSelectUser;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem btnRemoveFile;
        private System.Windows.Forms.ToolStripMenuItem btnInsertFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btnRemoveAllFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private SydaZaCheckBox chkReceipt;
        private SydaZaCheckBox chkSecure;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem btnRemoveUser;
        private System.Windows.Forms.ToolStripMenuItem btnRemoveAllUser;

        /// <summary>
        /// Chooses which prefilled message template OnInitLoadData picks.
        /// </summary>
        xTalkMediaType mediaType;

        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Shell call used by GetIcon. It fills an SHFILEINFO whose hIcon field carries the icon
        /// handle.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern int SHGetFileInfo(string pszPath, int dwFileAttributes, out SHFILEINFO psfi, uint cbfileInfo, SHGFI uFlags);

        /// <summary>
        /// The components container owns the image lists and context menus created with it in
        /// InitializeComponent, so disposing it releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FinishEdit is hooked after InitializeComponent because txtSearch exists only once that
        /// call has built it.
        /// </summary>
        public 전송설정()
        {
            InitializeComponent();
            txtSearch.FinishEdit += new DzEditEventHandler(txtSearch_FinishEdit);
        }

        /// <summary>
        /// Returns the shell icon for a path's file type. bSmall adds SmallIcon, and without it the
        /// shell's default size is used.
        /// </summary>
        public static Icon GetIcon(string strPath, Boolean bSmall)
        {
            SHFILEINFO info = new SHFILEINFO(true);
            // The struct size is passed so the shell knows how much of SHFILEINFO it may fill.
            int cbFileInfo = Marshal.SizeOf(info);
            SHGFI flags;
            if (bSmall == true)
                flags = SHGFI.Icon | SHGFI.SmallIcon | SHGFI.UseFileAttributes;
            else
                flags = SHGFI.Icon | SHGFI.UseFileAttributes;
            // UseFileAttributes makes the shell pick the icon from the name alone, so the file
            // itself need not be read.
            SHGetFileInfo(strPath, 256, out info, (uint)cbFileInfo, flags);
            // Wraps the returned handle in an Icon, which AddFile then stores in imageList2 under
            // the extension.
            return Icon.FromHandle(info.hIcon);
        }

        /// <summary>
        /// Runs when editing of the search box ends. The null check comes before ToString so a
        /// cleared value does not throw.
        /// </summary>
        private void txtSearch_FinishEdit(object sender, DzEditEventArgs e)
        {
            // Searching is skipped when the edit ends with an empty value, matching the check on
            // the search button.
            if (e.NewValue == null) return;
            if (string.IsNullOrEmpty(e.NewValue.ToString())) return;

            SearchUser();
        }

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public string CorpID
        {
            get { return corpID; }
            set { corpID = value; }
        }

        public string UserPW
        {
            get { return userPW; }
            set { userPW = value; }
        }

        public string UserNM
        {
            get { return userNM; }
            set { userNM = value; }
        }

        /// <summary>
        /// CorpSeq is read only by GetReceiverString, where it fills the corporation part of every
        /// receiver entry.
        /// </summary>
        int corpSeq;
        public int CorpSeq
        {
            get { return corpSeq; }
            set { corpSeq = value; }
        }

        public xTalkMediaType MediaType
        {
            get { return mediaType;  }
            set { mediaType = value; }
        }

        #region [Control items]
        #region [InitializeComponent]
        /// <summary>
        /// Designer-style setup: creates every control, places the check boxes, divider and buttons
        /// in the inherited panel_비즈니스버튼영역, puts the tree and user list in the left split panel and
        /// the receivers, message and attachments in the right one, and wires all event handlers.
        /// Layout is suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(전송설정));
            this.sydaZaSplitContainer1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaSplitContainer();
            this.btnSearch = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.txtSearch = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.lstUsers = new System.Windows.Forms.ListView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnMultiSelectUser = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.trDept = new Melralia.BravoVex.RaltaZo.xTalk.Controls.TreeViewDept();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDeptUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstAttachFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnInsertFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRemoveAllFile = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lstReceivers = new System.Windows.Forms.ListView();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnRemoveUser = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRemoveAllUser = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAttachFile = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnSend = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnSetting = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.chkSecure = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
            this.chkReceipt = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
            this.spDivide = new Melralia.BravoVex.RaltaZo.xTalk.Controls.Seperator();
            this.panel_비즈니스버튼영역.SuspendLayout();
            this.sydaZaSplitContainer1.Panel1.SuspendLayout();
            this.sydaZaSplitContainer1.Panel2.SuspendLayout();
            this.sydaZaSplitContainer1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.chkReceipt);
            this.panel_비즈니스버튼영역.Controls.Add(this.chkSecure);
            this.panel_비즈니스버튼영역.Controls.Add(this.spDivide);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnSetting);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnCancel);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnSend);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnAttachFile);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 513);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(672, 41);
            // 
            // sydaZaSplitContainer1
            // 
            this.sydaZaSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sydaZaSplitContainer1.HiddenArea = Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaSplitContainer.SpHiddenAreaEnum.None;
            this.sydaZaSplitContainer1.InitHide = false;
            this.sydaZaSplitContainer1.Location = new System.Drawing.Point(7, 33);
            this.sydaZaSplitContainer1.Name = "sydaZaSplitContainer1";
            this.sydaZaSplitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // sydaZaSplitContainer1.Panel1
            // 
            this.sydaZaSplitContainer1.Panel1.Controls.Add(this.btnSearch);
            this.sydaZaSplitContainer1.Panel1.Controls.Add(this.txtSearch);
            this.sydaZaSplitContainer1.Panel1.Controls.Add(this.lstUsers);
            this.sydaZaSplitContainer1.Panel1.Controls.Add(this.trDept);
            // 
            // sydaZaSplitContainer1.Panel2
            // 
            this.sydaZaSplitContainer1.Panel2.Controls.Add(this.panel1);
            this.sydaZaSplitContainer1.Panel2.Controls.Add(this.label1);
            this.sydaZaSplitContainer1.Panel2.Controls.Add(this.lstAttachFile);
            this.sydaZaSplitContainer1.Panel2.Controls.Add(this.lstReceivers);
            this.sydaZaSplitContainer1.Size = new System.Drawing.Size(661, 475);
            this.sydaZaSplitContainer1.SplitterDistance = 203;
            this.sydaZaSplitContainer1.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Focusable = false;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.GuideKey = null;
            this.btnSearch.Location = new System.Drawing.Point(159, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(41, 22);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "검색";
            this.btnSearch.TextKey = "";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtSearch.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Normal;
            this.txtSearch.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtSearch.GuideKey = null;
            this.txtSearch.HAlign = System.Drawing.StringAlignment.Near;
            this.txtSearch.Location = new System.Drawing.Point(4, 4);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.txtSearch.MaxLength = ((ushort)(80));
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(152, 21);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TabStop = false;
            // 
            // lstUsers
            // 
            this.lstUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstUsers.ContextMenuStrip = this.contextMenuStrip2;
            this.lstUsers.FullRowSelect = true;
            this.lstUsers.Location = new System.Drawing.Point(4, 349);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(196, 122);
            this.lstUsers.SmallImageList = this.imageList1;
            this.lstUsers.TabIndex = 1;
            this.lstUsers.UseCompatibleStateImageBehavior = false;
            this.lstUsers.View = System.Windows.Forms.View.SmallIcon;
            this.lstUsers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstUsers_MouseDoubleClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMultiSelectUser});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(314, 26);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // btnMultiSelectUser
            // 
            this.btnMultiSelectUser.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMultiSelectUser.Name = "btnMultiSelectUser";
            this.btnMultiSelectUser.Size = new System.Drawing.Size(313, 22);
            this.btnMultiSelectUser.Text = "선택한 사용자를 받는사람으로 추가하기 (&M)";
            this.btnMultiSelectUser.Click += new System.EventHandler(this.btnMultiSelectUser_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            if (this.imageList1.Images.Count > 0) // its stream (the pictures) is not in the tree: an empty list has no keys to name
            {
                this.imageList1.Images.SetKeyName(0, "img_tree_company.png");
                this.imageList1.Images.SetKeyName(1, "img_tree_folder.png");
                this.imageList1.Images.SetKeyName(2, "img_tree_folder_sele.png");
                this.imageList1.Images.SetKeyName(3, "ico_log_on.png");
            }
            // 
            // trDept
            // 
            this.trDept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trDept.ContextMenuStrip = this.contextMenuStrip1;
            this.trDept.ImageIndex = 0;
            this.trDept.ImageList = this.imageList1;
            this.trDept.Location = new System.Drawing.Point(4, 28);
            this.trDept.Name = "trDept";
            this.trDept.SelectedImageIndex = 0;
            this.trDept.Size = new System.Drawing.Size(196, 317);
            this.trDept.TabIndex = 0;
            this.trDept.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trDept_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeptUsers});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(302, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // btnDeptUsers
            // 
            this.btnDeptUsers.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDeptUsers.Name = "btnDeptUsers";
            this.btnDeptUsers.Size = new System.Drawing.Size(301, 22);
            this.btnDeptUsers.Text = "선택한 부서를 받는사람으로 추가하기 (&M)";
            this.btnDeptUsers.Click += new System.EventHandler(this.btnDeptUsers_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(202)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtMessage);
            this.panel1.Location = new System.Drawing.Point(6, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 318);
            this.panel1.TabIndex = 6;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(202)))));
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Location = new System.Drawing.Point(9, 9);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(420, 298);
            this.txtMessage.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "받는사람";
            // 
            // lstAttachFile
            // 
            this.lstAttachFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAttachFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstAttachFile.ContextMenuStrip = this.contextMenuStrip3;
            this.lstAttachFile.Location = new System.Drawing.Point(5, 350);
            this.lstAttachFile.Name = "lstAttachFile";
            this.lstAttachFile.Size = new System.Drawing.Size(436, 121);
            this.lstAttachFile.SmallImageList = this.imageList2;
            this.lstAttachFile.TabIndex = 4;
            this.lstAttachFile.UseCompatibleStateImageBehavior = false;
            this.lstAttachFile.View = System.Windows.Forms.View.Details;
            this.lstAttachFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstAttachFile_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "파일명";
            this.columnHeader1.Width = 297;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "크기";
            this.columnHeader2.Width = 95;
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnInsertFile,
            this.toolStripSeparator1,
            this.btnRemoveFile,
            this.btnRemoveAllFile});
            this.contextMenuStrip3.Name = "contextMenuStrip1";
            this.contextMenuStrip3.Size = new System.Drawing.Size(209, 76);
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // btnInsertFile
            // 
            this.btnInsertFile.Name = "btnInsertFile";
            this.btnInsertFile.Size = new System.Drawing.Size(208, 22);
            this.btnInsertFile.Text = "첨부파일 추가..";
            this.btnInsertFile.Click += new System.EventHandler(this.btnInsertFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // btnRemoveFile
            // 
            this.btnRemoveFile.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRemoveFile.Name = "btnRemoveFile";
            this.btnRemoveFile.Size = new System.Drawing.Size(208, 22);
            this.btnRemoveFile.Text = "선택한 첨부파일 삭제 (&D)";
            this.btnRemoveFile.Click += new System.EventHandler(this.btnRemoveFile_Click);
            // 
            // btnRemoveAllFile
            // 
            this.btnRemoveAllFile.Name = "btnRemoveAllFile";
            this.btnRemoveAllFile.Size = new System.Drawing.Size(208, 22);
            this.btnRemoveAllFile.Text = "모든 첨부파일 삭제 (A)";
            this.btnRemoveAllFile.Click += new System.EventHandler(this.btnRemoveAllFile_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstReceivers
            // 
            this.lstReceivers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstReceivers.ContextMenuStrip = this.contextMenuStrip4;
            this.lstReceivers.Location = new System.Drawing.Point(66, 4);
            this.lstReceivers.Name = "lstReceivers";
            this.lstReceivers.Size = new System.Drawing.Size(375, 21);
            this.lstReceivers.SmallImageList = this.imageList1;
            this.lstReceivers.TabIndex = 2;
            this.lstReceivers.UseCompatibleStateImageBehavior = false;
            this.lstReceivers.View = System.Windows.Forms.View.SmallIcon;
            this.lstReceivers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstReceivers_KeyDown);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRemoveUser,
            this.btnRemoveAllUser});
            this.contextMenuStrip4.Name = "contextMenuStrip1";
            this.contextMenuStrip4.Size = new System.Drawing.Size(197, 48);
            this.contextMenuStrip4.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip4_Opening);
            // 
            // btnRemoveUser
            // 
            this.btnRemoveUser.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size(196, 22);
            this.btnRemoveUser.Text = "선택한 사용자 삭제 (&D)";
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // btnRemoveAllUser
            // 
            this.btnRemoveAllUser.Name = "btnRemoveAllUser";
            this.btnRemoveAllUser.Size = new System.Drawing.Size(196, 22);
            this.btnRemoveAllUser.Text = "모든 사용자 삭제 (A)";
            this.btnRemoveAllUser.Click += new System.EventHandler(this.btnRemoveAllUser_Click);
            // 
            // btnAttachFile
            // 
            this.btnAttachFile.BackColor = System.Drawing.Color.Transparent;
            this.btnAttachFile.Focusable = false;
            this.btnAttachFile.ForeColor = System.Drawing.Color.Black;
            this.btnAttachFile.GuideKey = null;
            this.btnAttachFile.Location = new System.Drawing.Point(9, 10);
            this.btnAttachFile.Name = "btnAttachFile";
            this.btnAttachFile.Size = new System.Drawing.Size(74, 22);
            this.btnAttachFile.TabIndex = 7;
            this.btnAttachFile.Text = "파일 첨부";
            this.btnAttachFile.TextKey = "";
            this.btnAttachFile.UseVisualStyleBackColor = false;
            this.btnAttachFile.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnAttachFile_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.Focusable = false;
            this.btnSend.ForeColor = System.Drawing.Color.Black;
            this.btnSend.GuideKey = null;
            this.btnSend.Location = new System.Drawing.Point(509, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(74, 22);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "보내기";
            this.btnSend.TextKey = "";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GuideKey = null;
            this.btnCancel.Location = new System.Drawing.Point(589, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextKey = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnCancel_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.Focusable = false;
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.GuideKey = null;
            this.btnSetting.Location = new System.Drawing.Point(101, 10);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(74, 22);
            this.btnSetting.TabIndex = 10;
            this.btnSetting.Text = "환경 설정";
            this.btnSetting.TextKey = "";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSetting_Click);
            // 
            // chkSecure
            // 
            this.chkSecure.Location = new System.Drawing.Point(424, 10);
            this.chkSecure.Name = "chkSecure";
            this.chkSecure.Size = new System.Drawing.Size(76, 22);
            this.chkSecure.TabIndex = 12;
            this.chkSecure.Text = "보안 쪽지";
            this.chkSecure.TextKey = "";
            this.chkSecure.UseVisualStyleBackColor = true;
            // 
            // chkReceipt
            // 
            this.chkReceipt.Location = new System.Drawing.Point(342, 10);
            this.chkReceipt.Name = "chkReceipt";
            this.chkReceipt.Size = new System.Drawing.Size(76, 22);
            this.chkReceipt.TabIndex = 13;
            this.chkReceipt.Text = "수신 확인";
            this.chkReceipt.TextKey = "";
            this.chkReceipt.UseVisualStyleBackColor = true;
            // 
            // spDivide
            // 
            this.spDivide.BackColor = System.Drawing.Color.Transparent;
            this.spDivide.Location = new System.Drawing.Point(83, 12);
            this.spDivide.Name = "spDivide";
            this.spDivide.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.spDivide.Size = new System.Drawing.Size(15, 18);
            this.spDivide.TabIndex = 11;
            this.spDivide.Text = "환경 설정";
            // 
            // 전송설정
            // 
            this.AutoCenterButtons = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(676, 556);
            this.Controls.Add(this.sydaZaSplitContainer1);
            this.Name = "전송설정";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "쪽지 보내기";
            this.Title = "쪽지 보내기";
            this.Controls.SetChildIndex(this.sydaZaSplitContainer1, 0);
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            this.sydaZaSplitContainer1.Panel1.ResumeLayout(false);
            this.sydaZaSplitContainer1.Panel2.ResumeLayout(false);
            this.sydaZaSplitContainer1.Panel2.PerformLayout();
            this.sydaZaSplitContainer1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion [InitializeComponent]
        #endregion [Control items]

        #region [On Event functions]

        /// <summary>
        /// The search box gets the first focus, so typing a name and finishing the edit starts a
        /// search at once.
        /// </summary>
        protected override void OnSetInitFocus()
        {
            txtSearch.Focus();
            base.OnSetInitFocus();
        }

        /// <summary>
        /// Loads the department list with CorpID and UserID, so both must be set before the dialog
        /// loads.
        /// </summary>
        protected override void OnInitLoadData()
        {
            // 로드 부서
            DeptService deptService = new DeptService(CorpID, UserID);
            DataTable dt = deptService.ListByDataTable();
            // The tree builds its nodes from this table. The department handlers later cast each
            // node's Tag back to a DataRow and read SQ_DEPT and SQ_PDEPT from it.
            trDept.SetDataSource(dt);

            // 내용 초기화
            #region [전송구분(MediaType)에따른 텍스트 초기화]
            if (MediaType == xTalkMediaType.ExportDataBackup)
                txtMessage.Text = "안녕하세요. {0} 입니다.\r\n\r\nSmart A 데이터백업 파일을 첨부하여 쪽지 보냅니다.\r\n\r\n※ 본 메시지는 Smart A 에서 자동 작성된 내용 입니다.";
            else if (MediaType == xTalkMediaType.Print)
                txtMessage.Text = "안녕하세요. {0} 입니다.\r\n\r\nSmart A 인쇄 파일을 첨부하여 쪽지 보냅니다.\r\n\r\n※ 본 메시지는 Smart A 에서 자동 작성된 내용 입니다.";
            else if (MediaType == xTalkMediaType.ExportExcel)
                txtMessage.Text = "안녕하세요. {0} 입니다.\r\n\r\nSmart A 메뉴 데이터를 엑셀로 내려받아 첨부하여 쪽지 보냅니다.\r\n\r\n※ 본 메시지는 Smart A 에서 자동 작성된 내용 입니다.";
            else if (MediaType == xTalkMediaType.ExportTradeData)
                txtMessage.Text = "안녕하세요. {0} 입니다.\r\n\r\nSmart A 거래처 보낼 데이터 파일을 첨부하여 쪽지 보냅니다.\r\n\r\n※ 본 메시지는 Smart A 에서 자동 작성된 내용 입니다.";


            #endregion [전송구분(MediaType)에따른 텍스트 초기화]
            txtMessage.Text = string.Empty;
            base.OnInitLoadData();
        }
        #endregion [On Event functions]

        #region [Control Events]

        private void btnSetting_Click(object sender, DzMouseEventArgs e)
        {
            계정설정 setting = new 계정설정();
            // Credentials change only on OK, and later service calls in this dialog use the new
            // values.
            if (setting.ShowDialog() == DialogResult.OK)
            {
                // Only these three values are replaced. UserNM and CorpSeq keep whatever the
                // caller set.
                CorpID = setting.CorporationID;
                UserID = setting.AdministratorID;
                UserPW = setting.AdministratorPW;
            }
        }

        /// <summary>
        /// Lists the users of the selected department in lstUsers. It does not touch the receiver
        /// list.
        /// </summary>
        private void trDept_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            System.Windows.Forms.TreeNode node = e.Node;
            // Each tree node's Tag is the DataRow it was built from, and SQ_DEPT and SQ_PDEPT are
            // read from it here.
            DataRow row = (System.Data.DataRow)node.Tag;

            UserSerivce userService = new UserSerivce(CorpID, UserID, UserPW);
            // The full user list is fetched from the service on every selection and then filtered
            // locally.
            DataTable users = userService.ListByDataTable(0, "", 0, true);
            // Stays null only until one of the two Select branches below assigns it.
            DataRow[] rows = null;
            
            // A node whose SQ_PDEPT is "0" is the top of the tree. Selecting it lists users from
            // every department except SQ_DEPT -999, instead of a single department.
            if (row["SQ_PDEPT"].ToString() == "0")
                rows = users.Select("SQ_DEPT <>  -999");
            else
                rows = users.Select("SQ_DEPT = " + row["SQ_DEPT"]);

            // Clearing first means the list shows only the latest selection's users.
            if (lstUsers.Items.Count > 0)
                lstUsers.Items.Clear();

            if (rows.Length > 0)
            {
                // BeginUpdate and EndUpdate stop the list from repainting after each added item.
                lstUsers.BeginUpdate();

                foreach (DataRow r in rows)
                {
                    ListViewItem li = new ListViewItem();
                    // Index 3 is the fourth picture in imageList1, the one keyed "ico_log_on.png",
                    // which the receiver list shows too.
                    li.ImageIndex = 3;
                    // Shown as "[post]  name". The row stays in Tag so InsertReceivers can later
                    // read SQ_USER and NM_USER.
                    li.Text = string.Format("[{0}]  {1}", r["NM_POST"].ToString(), r["NM_USER"].ToString());
                    li.Tag = r;
                    lstUsers.Items.Add(li);
                }

                lstUsers.EndUpdate();
            }
        }

        /// <summary>
        /// The check here uses the untrimmed text while SearchUser trims it. A text of only spaces
        /// passes here, becomes the pattern '%%', and matches every user whose name is not null.
        /// </summary>
        private void btnSearch_Click(object sender, DzMouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSearch.Text))
                SearchUser();
        }

        /// <summary>
        /// Escapes a value for a DataTable.Select LIKE pattern. Wildcards and brackets are wrapped
        /// in brackets, and a single quote is doubled so it stays inside the string literal. For
        /// example, "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
        /// </summary>
        static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fetches the full user list, keeps the rows whose name contains the search text, and
        /// shows them in a picker dialog. The rows the user confirms there are added to the
        /// receivers.
        /// </summary>
        void SearchUser()
        {
            UserSerivce userService = new UserSerivce(CorpID, UserID, UserPW);
            DataTable users = userService.ListByDataTable(0, "", 0, true);
            // The term is trimmed and escaped, then wrapped in % so it matches anywhere in
            // NM_USER.
            DataRow[] rows = users.Select("NM_USER LIKE '%" + EscapeLikeValue(txtSearch.Text.Trim()) + "%'");

            if (rows.Length > 0)
            {
                // Clone copies only the schema, and ImportRow then copies each match, so the
                // picker dialog gets a table holding just the matched rows.
                DataTable dt = users.Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);

                // The picker gets the matched table plus CorpID and UserID, and returns its
                // choices through Receivers.
                사용자검색 search = new 사용자검색(dt);
                search.CorpID = CorpID;
                search.UserID = UserID;

                // 받는사람에 추가
                if (search.ShowDialog() == DialogResult.OK)
                {
                    // A null or empty Receivers table leaves the receiver list unchanged even when
                    // OK was pressed.
                    if (search.Receivers != null && search.Receivers.Rows.Count > 0)
                    {
                        lstReceivers.BeginUpdate();

                        foreach (DataRow dr in search.Receivers.Rows)
                        {
                            // Receiver items are keyed by SQ_USER, which is set as Name. This lets
                            // the search, user list and department paths all skip users already
                            // added.
                            if (!lstReceivers.Items.ContainsKey(dr["SQ_USER"].ToString()))
                            {
                                ListViewItem li = new ListViewItem();
                                li.ImageIndex = 3;
                                li.Text = dr["NM_USER"].ToString();
                                li.Tag = dr;
                                li.Name = dr["SQ_USER"].ToString();
                                lstReceivers.Items.Add(li);
                            }
                        }

                        lstReceivers.EndUpdate();
                    }
                }
            }
            else
            {
                SydaZaMessageBox.Show("검색어에 해당되는 사용자가 없습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shared by the double-click and the context-menu item. Each new receiver keeps the same
        /// DataRow as its Tag, which GetReceiverString later reads for SQ_DEPT and SQ_USER.
        /// </summary>
        void InsertReceivers()
        {
            if (lstUsers.SelectedItems == null || lstUsers.SelectedItems.Count == 0)
                return;

            lstReceivers.BeginUpdate();
            // All selected users are added in one BeginUpdate/EndUpdate pass, and users already
            // present are skipped.
            foreach (ListViewItem lv in lstUsers.SelectedItems)
            {
                if (!lstReceivers.Items.ContainsKey(((DataRow)lv.Tag)["SQ_USER"].ToString()))
                {
                    ListViewItem li = new ListViewItem();
                    li.ImageIndex = 3;
                    li.Text = ((DataRow)lv.Tag)["NM_USER"].ToString();
                    li.Tag = lv.Tag;
                    li.Name = ((DataRow)lv.Tag)["SQ_USER"].ToString();
                    lstReceivers.Items.Add(li);
                }
            }
            lstReceivers.EndUpdate();
        }

        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            // This menu also holds the add item, so it still opens on an empty list, with only the
            // remove items disabled.
            if (lstAttachFile.Items.Count == 0)
            {
                btnRemoveFile.Enabled = false;
                btnRemoveAllFile.Enabled = false;
            }
            else
            {
                if (lstAttachFile.SelectedItems != null && lstAttachFile.SelectedItems.Count > 0)
                    btnRemoveFile.Enabled = true;
                else
                    btnRemoveFile.Enabled = false;

                btnRemoveAllFile.Enabled = true;
            }
        }

        /// <summary>
        /// Public entry point for adding several paths at once. Every path goes through AddFile, so
        /// duplicates are dropped.
        /// </summary>
        public void AddFiles(string[] files)
        {
            foreach (string file in files)
                AddFile(file);
        }

        void AddFile(string file)
        {
            // Items are keyed by full path, so the same file is listed only once. Two files with
            // the same name in different folders are both kept.
            if (!lstAttachFile.Items.ContainsKey(file))
            {
                // This default is replaced only when the extension is new. For a cached extension,
                // the item's ImageKey picks the stored image, and this icon is not used.
                Icon icon = SystemIcons.WinLogo;
                string ext = Path.GetExtension(file);
                // Icons are cached per extension. The shell is queried only for the first file of
                // each extension, and later files reuse that image.
                if (!imageList2.Images.ContainsKey(ext))
                {
                    icon = GetIcon(file, true);
                    imageList2.Images.Add(ext, icon);
                }

                ListViewItem li = new ListViewItem();
                li.ImageKey = ext;
                li.Text = Path.GetFileName(file);
                // The size is read from disk when the file is added, not when it is sent.
                // FileInfo.Length throws if the file no longer exists.
                li.SubItems.Add(GetSizeString(file));
                li.Name = file;
                li.Tag = file;
                lstAttachFile.Items.Add(li);
            }
        }

        private string GetSizeString(string file)
        {
            FileInfo fi = new FileInfo(file);
            // Integer division truncates before formatting, so the ".#" part never shows. For
            // example, 1,536 bytes gives "1KB", and anything under 1,024 bytes gives "0KB".
            return (fi.Length / 1024).ToString("#,##0.#")+"KB";
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // 선택된 부서가 없는경우
            if (trDept.SelectedNode == null)
            {
                // The department menu item needs a selected node to read its Tag.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The only item in this menu acts on the selected users, so the menu is not shown when
        /// none is selected.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            // 선택된 사용자가 없는경우
            if (lstUsers.SelectedItems == null || lstUsers.SelectedItems.Count == 0)
            {
                e.Cancel = true;
            }
        }

        private void btnMultiSelectUser_Click(object sender, EventArgs e)
        {
            InsertReceivers();
        }

        /// <summary>
        /// Adds every user of the selected department straight to the receivers. It uses the same
        /// rule as trDept_AfterSelect: the root node means all users except SQ_DEPT -999.
        /// </summary>
        private void btnDeptUsers_Click(object sender, EventArgs e)
        {
            if (trDept.SelectedNode == null)
                return;

            System.Windows.Forms.TreeNode treeNode = trDept.SelectedNode;

            //선택된 부서
            UserSerivce userService = new UserSerivce(CorpID, UserID, UserPW);
            DataTable users = userService.ListByDataTable(0, "", 0);
            // The node's Tag must be the DataRow the tree was built from, and this cast throws
            // otherwise.
            string deptCode = ((DataRow)treeNode.Tag)["SQ_DEPT"].ToString();

            DataRow[] rows = null;
            if (((DataRow)treeNode.Tag)["SQ_PDEPT"].ToString() == "0")
                rows = users.Select("SQ_DEPT <> -999");
            else
                rows = users.Select("SQ_DEPT = " + deptCode);
            
            // With no matching users, the method returns before BeginUpdate, so no update pair is
            // left open.
            if(rows.Length == 0)
                return;

            lstReceivers.BeginUpdate();

            foreach (DataRow r in rows)
            {
                if (!lstReceivers.Items.ContainsKey(r["SQ_USER"].ToString()))
                {
                    ListViewItem li = new ListViewItem();
                    li.ImageIndex = 3;
                    li.Text = r["NM_USER"].ToString();
                    li.Tag = r;
                    li.Name = r["SQ_USER"].ToString();
                    lstReceivers.Items.Add(li);
                }
            }

            lstReceivers.EndUpdate();
        }

        private void lstUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            InsertReceivers();
        }

        /// <summary>
        /// Cancel closes the dialog without sending, and any attachment list is discarded with it.
        /// </summary>
        private void btnCancel_Click(object sender, DzMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// Validates, uploads attachments if there are any, sends, and closes with OK only after
        /// Send succeeds. Every failure shows a message and leaves the dialog open, so the user can
        /// retry.
        /// </summary>
        private void btnSend_Click(object sender, DzMouseEventArgs e)
        {
            if (lstReceivers.Items.Count == 0)
            {
                SydaZaMessageBox.Show("받는사람이 지정되지 않았습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                return;
            }

            // Only a zero length is rejected, so a message made only of spaces or line breaks
            // passes.
            if (txtMessage.Text.Length == 0)
            {
                SydaZaMessageBox.Show("쪽지 내용이 비어 있습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                txtMessage.Focus();
                return;
            }

            bool hasAttach = false;
            string[] fileNames = null;
            // Paths are collected in list order, and the same array is passed to both
            // AttachFileInfo and AttachFileSend.
            if (lstAttachFile.Items.Count > 0)
            {
                fileNames = new string[lstAttachFile.Items.Count];
                int i = 0;
                foreach (ListViewItem lv in lstAttachFile.Items)
                {
                    // Tag holds the full path that is uploaded, while Text holds only the file
                    // name.
                    fileNames[i++] = (string)lv.Tag;
                }
                hasAttach = true;
            }

            // Built once and used for the attachment upload and for Send, both with the
            // credentials current at click time.
            MessageService msgService = new MessageService(CorpID, UserID);

            int mid = 0;
            int did = 0;
            string uid = "";
            int blockSize = 0;
            // Attachments are uploaded first because Send takes the mid, did and uid returned by
            // AttachFileInfo. With no attachments, Send gets 0, 0 and "".
            if (hasAttach)
            {
                // The splash is parented to this dialog and shown only while attachments upload.
                // Send runs after it is closed.
                SpSplashBar splash = new SpSplashBar();
                splash.Parent = this;
                splash.Show("첨부 파일을 전송 중 입니다. 잠시만 기다려 주십시오.");

                try
                {
                    // AttachFileInfo supplies the uid and block size that AttachFileSend needs, so
                    // these two calls must stay in this order. int.Parse throws on a non-numeric
                    // mid or did, and that lands in the catch below.
                    AttachInfo attachInfo = msgService.AttachFileInfo(fileNames);
                    mid = int.Parse(attachInfo.mid);
                    did = int.Parse(attachInfo.did);
                    uid = attachInfo.uid;
                    blockSize = attachInfo.blockSize;

                    bool result = msgService.AttachFileSend(uid, blockSize, fileNames);
                    if (!result)
                    {
                        // The splash is closed on each exit path before a message box is shown, so
                        // it does not stay over the dialog.
                        splash.Close();
                        SydaZaMessageBox.Show("첨부 파일 전송 중 문제가 발생되었습니다.\r\n\r\n잠시후 재시도하여 주시기 바랍니다", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                        return;
                    }
                    splash.Close();
                }
                catch (Exception x)
                {
                    splash.Close();
                    SydaZaMessageBox.Show(x.ToString());
                    return;
                }
            }

            // The receipt and secure flags come straight from the two check boxes in the button
            // strip.
            bool sendResult = msgService.Send(
                txtMessage.Text,
                GetReceiverString(),
                mid,
                did,
                uid,
                chkReceipt.Checked,
                chkSecure.Checked
            );
            if (sendResult)
                SydaZaMessageBox.Show("쪽지를 전송하였습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
            else
            {
                SydaZaMessageBox.Show("쪽지 전송 중 문제가 발생되었습니다.\r\n\r\n잠시후 재시도하여 주시기 바랍니다", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                return;
            }

            // Reached only when Send returns true, so the caller sees OK only after a successful
            // send.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds the receiver argument for Send from every item in lstReceivers, in list order.
        /// With no receivers it would return an empty string, but btnSend_Click returns earlier in
        /// that case.
        /// </summary>
        string GetReceiverString()
        {
            string receivers = string.Empty;

            foreach (ListViewItem lv in lstReceivers.Items)
            {
                // Every receiver Tag must be a DataRow with SQ_DEPT and SQ_USER. All three add
                // paths store such a row.
                DataRow r = (DataRow)lv.Tag;
                if (receivers.Length > 0)
                    receivers += ",";
                // Each receiver becomes "U|corp|dept|user", and entries are joined with commas.
                // With CorpSeq 7 and users 345 and 346 in dept 12, the result is
                // "U|7|12|345,U|7|12|346". CorpSeq stays at its default of 0 unless the caller
                // sets it.
                receivers += string.Format("U|{0}|{1}|{2}", CorpSeq, r["SQ_DEPT"].ToString(), r["SQ_USER"].ToString());
            }
            return receivers;
        }

        /// <summary>
        /// Lets the user pick a file to attach, starting in the folder saved under the "사용자정보" form
        /// item, then saves the chosen folder back to that item.
        /// </summary>
        private void btnAttachFile_Click(object sender, DzMouseEventArgs e)
        {
            // Multiselect is left at its default of false, so each pick returns a single path in
            // FileNames.
            OpenFileDialog ofd = new OpenFileDialog();

            //초기 폴더 위치
            SydaZaFormConfiguration config = Configuration.Read();
            // The saved folder becomes the start folder only when Data4 is set, Data5 is set and
            // the folder still exists.
            if (config.IsContainFormItem("사용자정보"))
            {
                DzFormItem formItem = config.GetFormItem("사용자정보");
                if (!string.IsNullOrEmpty(formItem.Data4))
                {
                    if (!string.IsNullOrEmpty(formItem.Data5))
                    {
                        if(System.IO.Directory.Exists(formItem.Data5))
                            ofd.InitialDirectory = formItem.Data5;
                    }
                }
            }

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (ofd.FileNames != null && ofd.FileNames.Length > 0)
                    AddFiles(ofd.FileNames);

                // 초기 PATH 저장
                if (config.IsContainFormItem("사용자정보"))
                {
                    DzFormItem formItem = config.GetFormItem("사용자정보");
                    // The folder of the first chosen file is saved back to Data5 whenever the item
                    // exists, whether or not Data4 is set. After OK the dialog returns at least
                    // one name, so index 0 exists.
                    formItem.Data5 = System.IO.Path.GetDirectoryName(ofd.FileNames[0]);
                    config.Write();
                }
            }
        }

        private void btnInsertFile_Click(object sender, EventArgs e)
        {
            // The handler reads neither argument, so passing null event args is fine here.
            btnAttachFile_Click(btnAttachFile, null);
        }

        /// <summary>
        /// Removes only the selected attachments, and the Delete key in lstAttachFile_KeyDown does
        /// the same.
        /// </summary>
        private void btnRemoveFile_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lv in lstAttachFile.SelectedItems)
                lstAttachFile.Items.Remove(lv);
        }

        private void btnRemoveAllFile_Click(object sender, EventArgs e)
        {
            lstAttachFile.Items.Clear();
        }

        private void contextMenuStrip4_Opening(object sender, CancelEventArgs e)
        {
            // The receivers menu has only remove items, so it is not shown at all when the list is
            // empty.
            if (lstReceivers.Items.Count == 0)
            {
                e.Cancel = true;
            }
            else
            {
                if (lstReceivers.SelectedItems != null && lstReceivers.SelectedItems.Count > 0)
                    btnRemoveUser.Enabled = true;
                else
                    btnRemoveUser.Enabled = false;

                btnRemoveAllUser.Enabled = true;
            }

        }

        /// <summary>
        /// Removes the selected receivers from the list. Their rows leave GetReceiverString with
        /// them.
        /// </summary>
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lv in lstReceivers.SelectedItems)
                lstReceivers.Items.Remove(lv);
        }

        private void btnRemoveAllUser_Click(object sender, EventArgs e)
        {
            lstReceivers.Items.Clear();
        }

        /// <summary>
        /// The Delete key repeats the "remove selected" menu action, so receivers can be removed
        /// without opening the menu.
        /// </summary>
        private void lstReceivers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (ListViewItem lv in lstReceivers.SelectedItems)
                    lstReceivers.Items.Remove(lv);
            }
        }

        /// <summary>
        /// Delete in the attachment list mirrors btnRemoveFile_Click, and removed files are not
        /// uploaded on send.
        /// </summary>
        private void lstAttachFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (ListViewItem lv in lstAttachFile.SelectedItems)
                    lstAttachFile.Items.Remove(lv);
            }
        }
        #endregion [Control Events]
    }
}

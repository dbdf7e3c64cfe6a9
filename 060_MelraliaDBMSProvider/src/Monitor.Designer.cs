namespace Melralia.DBMS.Provider
{
    partial class Monitor
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용물을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnReflesh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabMonitor = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridDbPool = new DzGridView();
            this.gridServerInfo = new DzGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTimer = new System.Windows.Forms.CheckBox();
            this.timeMonitor = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.tabMonitor.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDbPool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServerInfo)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReflesh
            // 
            this.btnReflesh.Location = new System.Drawing.Point(3, 3);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(102, 29);
            this.btnReflesh.TabIndex = 1;
            this.btnReflesh.Text = "새로고침";
            this.btnReflesh.UseVisualStyleBackColor = true;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabMonitor);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(721, 540);
            this.panel1.TabIndex = 3;
            // 
            // tabMonitor
            // 
            this.tabMonitor.Controls.Add(this.tabPage1);
            this.tabMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMonitor.Location = new System.Drawing.Point(0, 0);
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.SelectedIndex = 0;
            this.tabMonitor.Size = new System.Drawing.Size(721, 507);
            this.tabMonitor.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(713, 481);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "모니터링";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridDbPool);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridServerInfo);
            this.splitContainer1.Size = new System.Drawing.Size(707, 475);
            this.splitContainer1.SplitterDistance = 236;
            this.splitContainer1.TabIndex = 1;
            // 
            // gridDbPool
            // 
            this.gridDbPool.AllowUserToAddRows = false;
            this.gridDbPool.AllowUserToDeleteRows = false;
            this.gridDbPool.BackgroundColor = System.Drawing.Color.White;
            this.gridDbPool.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.NullValue = "(NULL)";
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDbPool.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridDbPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDbPool.GridColor = System.Drawing.Color.LightGray;
            this.gridDbPool.IsCompare = false;
            this.gridDbPool.Location = new System.Drawing.Point(0, 0);
            this.gridDbPool.MultiSelect = false;
            this.gridDbPool.Name = "gridDbPool";
            this.gridDbPool.ReadOnly = true;
            this.gridDbPool.RowTemplate.Height = 23;
            this.gridDbPool.Size = new System.Drawing.Size(707, 236);
            this.gridDbPool.StartIndex = 1;
            this.gridDbPool.TabIndex = 0;
            this.gridDbPool.TabStop = false;
            // 
            // gridServerInfo
            // 
            this.gridServerInfo.AllowUserToAddRows = false;
            this.gridServerInfo.AllowUserToDeleteRows = false;
            this.gridServerInfo.BackgroundColor = System.Drawing.Color.White;
            this.gridServerInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.NullValue = "(NULL)";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridServerInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridServerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridServerInfo.GridColor = System.Drawing.Color.LightGray;
            this.gridServerInfo.IsCompare = false;
            this.gridServerInfo.Location = new System.Drawing.Point(0, 0);
            this.gridServerInfo.MultiSelect = false;
            this.gridServerInfo.Name = "gridServerInfo";
            this.gridServerInfo.ReadOnly = true;
            this.gridServerInfo.RowTemplate.Height = 23;
            this.gridServerInfo.Size = new System.Drawing.Size(707, 235);
            this.gridServerInfo.StartIndex = 1;
            this.gridServerInfo.TabIndex = 1;
            this.gridServerInfo.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnReflesh);
            this.flowLayoutPanel1.Controls.Add(this.btnTimer);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 507);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(721, 33);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnTimer
            // 
            this.btnTimer.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnTimer.Location = new System.Drawing.Point(111, 3);
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.Size = new System.Drawing.Size(102, 29);
            this.btnTimer.TabIndex = 2;
            this.btnTimer.Text = "타이머 시작";
            this.btnTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTimer.UseVisualStyleBackColor = true;
            this.btnTimer.CheckedChanged += new System.EventHandler(this.btnTimer_CheckedChanged);
            // 
            // timeMonitor
            // 
            this.timeMonitor.Interval = 1000;
            this.timeMonitor.Tick += new System.EventHandler(this.timeMonitor_Tick);
            // 
            // Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 540);
            this.Controls.Add(this.panel1);
            this.Name = "Monitor";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel1.ResumeLayout(false);
            this.tabMonitor.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDbPool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServerInfo)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnReflesh;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.TabControl tabMonitor;
		private System.Windows.Forms.TabPage tabPage1;
		private DzGridView gridDbPool;
        private System.Windows.Forms.Timer timeMonitor;
        private System.Windows.Forms.CheckBox btnTimer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DzGridView gridServerInfo;
    }
}

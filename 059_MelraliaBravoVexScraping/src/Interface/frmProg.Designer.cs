namespace Melralia.BravoVex.Scraping.Interface
{
    partial class frmProg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProg));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tblp_2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbl_SucFailTxt = new System.Windows.Forms.Label();
            this.lbl_EndSep = new System.Windows.Forms.Label();
            this.lbl_EndCount = new System.Windows.Forms.Label();
            this.lbl_EndTxt = new System.Windows.Forms.Label();
            this.picIconEnd = new System.Windows.Forms.PictureBox();
            this.lbl_ConSep = new System.Windows.Forms.Label();
            this.lbl_ConCount = new System.Windows.Forms.Label();
            this.lbl_StaSep = new System.Windows.Forms.Label();
            this.lbl_StaCount = new System.Windows.Forms.Label();
            this.lbl_ConTxt = new System.Windows.Forms.Label();
            this.lbl_StaTxt = new System.Windows.Forms.Label();
            this.picIconCon = new System.Windows.Forms.PictureBox();
            this.picIconSta = new System.Windows.Forms.PictureBox();
            this.lbl_TotalCount = new System.Windows.Forms.Label();
            this.picVline = new System.Windows.Forms.PictureBox();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.imgLst = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tblp_2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIconEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconCon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconSta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVline)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tblp_2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(356, 248);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 3);
            this.panel1.Size = new System.Drawing.Size(2, 248);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(354, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 3);
            this.panel2.Size = new System.Drawing.Size(2, 248);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(2, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(352, 2);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(2, 246);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(352, 2);
            this.panel4.TabIndex = 3;
            // 
            // tblp_2
            // 
            this.tblp_2.ColumnCount = 1;
            this.tblp_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblp_2.Controls.Add(this.panel5, 0, 0);
            this.tblp_2.Controls.Add(this.pBackGround, 0, 1);
            this.tblp_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblp_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tblp_2.Location = new System.Drawing.Point(2, 2);
            this.tblp_2.Margin = new System.Windows.Forms.Padding(0);
            this.tblp_2.Name = "tblp_2";
            this.tblp_2.RowCount = 2;
            this.tblp_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblp_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblp_2.Size = new System.Drawing.Size(352, 244);
            this.tblp_2.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(232)))), ((int)(((byte)(237)))));
            this.panel5.Controls.Add(this.lbl_SucFailTxt);
            this.panel5.Controls.Add(this.lbl_EndSep);
            this.panel5.Controls.Add(this.lbl_EndCount);
            this.panel5.Controls.Add(this.lbl_EndTxt);
            this.panel5.Controls.Add(this.picIconEnd);
            this.panel5.Controls.Add(this.lbl_ConSep);
            this.panel5.Controls.Add(this.lbl_ConCount);
            this.panel5.Controls.Add(this.lbl_StaSep);
            this.panel5.Controls.Add(this.lbl_StaCount);
            this.panel5.Controls.Add(this.lbl_ConTxt);
            this.panel5.Controls.Add(this.lbl_StaTxt);
            this.panel5.Controls.Add(this.picIconCon);
            this.panel5.Controls.Add(this.picIconSta);
            this.panel5.Controls.Add(this.lbl_TotalCount);
            this.panel5.Controls.Add(this.picVline);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(352, 44);
            this.panel5.TabIndex = 1;
            this.panel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel5_MouseDown);
            // 
            // lbl_SucFailTxt
            // 
            this.lbl_SucFailTxt.Location = new System.Drawing.Point(193, 27);
            this.lbl_SucFailTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_SucFailTxt.Name = "lbl_SucFailTxt";
            this.lbl_SucFailTxt.Size = new System.Drawing.Size(155, 12);
            this.lbl_SucFailTxt.TabIndex = 28;
            this.lbl_SucFailTxt.Text = "(성공: 342건/ 실패: 1544건)";
            this.lbl_SucFailTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_EndSep
            // 
            this.lbl_EndSep.Location = new System.Drawing.Point(182, 27);
            this.lbl_EndSep.Name = "lbl_EndSep";
            this.lbl_EndSep.Size = new System.Drawing.Size(12, 12);
            this.lbl_EndSep.TabIndex = 26;
            this.lbl_EndSep.Text = "건";
            this.lbl_EndSep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_EndCount
            // 
            this.lbl_EndCount.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_EndCount.Location = new System.Drawing.Point(150, 27);
            this.lbl_EndCount.Name = "lbl_EndCount";
            this.lbl_EndCount.Size = new System.Drawing.Size(33, 12);
            this.lbl_EndCount.TabIndex = 27;
            this.lbl_EndCount.Text = "345";
            this.lbl_EndCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_EndTxt
            // 
            this.lbl_EndTxt.AutoSize = true;
            this.lbl_EndTxt.Location = new System.Drawing.Point(119, 27);
            this.lbl_EndTxt.Name = "lbl_EndTxt";
            this.lbl_EndTxt.Size = new System.Drawing.Size(33, 12);
            this.lbl_EndTxt.TabIndex = 25;
            this.lbl_EndTxt.Text = "완료:";
            // 
            // picIconEnd
            // 
            this.picIconEnd.Image = global::Melralia.BravoVex.Scraping.Interface.Properties.Resources.bt_comp;
            this.picIconEnd.Location = new System.Drawing.Point(106, 29);
            this.picIconEnd.Name = "picIconEnd";
            this.picIconEnd.Size = new System.Drawing.Size(6, 6);
            this.picIconEnd.TabIndex = 24;
            this.picIconEnd.TabStop = false;
            // 
            // lbl_ConSep
            // 
            this.lbl_ConSep.Location = new System.Drawing.Point(289, 7);
            this.lbl_ConSep.Name = "lbl_ConSep";
            this.lbl_ConSep.Size = new System.Drawing.Size(12, 12);
            this.lbl_ConSep.TabIndex = 23;
            this.lbl_ConSep.Text = "건";
            this.lbl_ConSep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ConCount
            // 
            this.lbl_ConCount.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_ConCount.Location = new System.Drawing.Point(257, 7);
            this.lbl_ConCount.Name = "lbl_ConCount";
            this.lbl_ConCount.Size = new System.Drawing.Size(33, 12);
            this.lbl_ConCount.TabIndex = 22;
            this.lbl_ConCount.Text = "1234";
            this.lbl_ConCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_StaSep
            // 
            this.lbl_StaSep.Location = new System.Drawing.Point(182, 7);
            this.lbl_StaSep.Name = "lbl_StaSep";
            this.lbl_StaSep.Size = new System.Drawing.Size(12, 12);
            this.lbl_StaSep.TabIndex = 21;
            this.lbl_StaSep.Text = "건";
            this.lbl_StaSep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_StaCount
            // 
            this.lbl_StaCount.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_StaCount.Location = new System.Drawing.Point(150, 7);
            this.lbl_StaCount.Name = "lbl_StaCount";
            this.lbl_StaCount.Size = new System.Drawing.Size(33, 12);
            this.lbl_StaCount.TabIndex = 20;
            this.lbl_StaCount.Text = "12";
            this.lbl_StaCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ConTxt
            // 
            this.lbl_ConTxt.AutoSize = true;
            this.lbl_ConTxt.Location = new System.Drawing.Point(226, 7);
            this.lbl_ConTxt.Name = "lbl_ConTxt";
            this.lbl_ConTxt.Size = new System.Drawing.Size(33, 12);
            this.lbl_ConTxt.TabIndex = 19;
            this.lbl_ConTxt.Text = "진행:";
            // 
            // lbl_StaTxt
            // 
            this.lbl_StaTxt.AutoSize = true;
            this.lbl_StaTxt.Location = new System.Drawing.Point(119, 7);
            this.lbl_StaTxt.Name = "lbl_StaTxt";
            this.lbl_StaTxt.Size = new System.Drawing.Size(33, 12);
            this.lbl_StaTxt.TabIndex = 18;
            this.lbl_StaTxt.Text = "대기:";
            // 
            // picIconCon
            // 
            this.picIconCon.Image = global::Melralia.BravoVex.Scraping.Interface.Properties.Resources.bt_progress;
            this.picIconCon.Location = new System.Drawing.Point(213, 9);
            this.picIconCon.Name = "picIconCon";
            this.picIconCon.Size = new System.Drawing.Size(6, 6);
            this.picIconCon.TabIndex = 17;
            this.picIconCon.TabStop = false;
            // 
            // picIconSta
            // 
            this.picIconSta.Image = global::Melralia.BravoVex.Scraping.Interface.Properties.Resources.bt_pending;
            this.picIconSta.Location = new System.Drawing.Point(106, 9);
            this.picIconSta.Name = "picIconSta";
            this.picIconSta.Size = new System.Drawing.Size(6, 6);
            this.picIconSta.TabIndex = 16;
            this.picIconSta.TabStop = false;
            // 
            // lbl_TotalCount
            // 
            this.lbl_TotalCount.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_TotalCount.Location = new System.Drawing.Point(6, 16);
            this.lbl_TotalCount.Name = "lbl_TotalCount";
            this.lbl_TotalCount.Size = new System.Drawing.Size(83, 11);
            this.lbl_TotalCount.TabIndex = 3;
            this.lbl_TotalCount.Text = "전체: 1000건";
            this.lbl_TotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picVline
            // 
            this.picVline.Image = global::Melralia.BravoVex.Scraping.Interface.Properties.Resources.vline;
            this.picVline.Location = new System.Drawing.Point(93, 7);
            this.picVline.Name = "picVline";
            this.picVline.Size = new System.Drawing.Size(2, 30);
            this.picVline.TabIndex = 0;
            this.picVline.TabStop = false;
            // 
            // pBackGround
            // 
            this.pBackGround.AutoScroll = true;
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 44);
            this.pBackGround.Margin = new System.Windows.Forms.Padding(0);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Size = new System.Drawing.Size(352, 200);
            this.pBackGround.TabIndex = 2;
            // 
            // imgLst
            // 
            this.imgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLst.ImageStream")));
            this.imgLst.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLst.Images.SetKeyName(0, "01.png");
            this.imgLst.Images.SetKeyName(1, "002.png");
            this.imgLst.Images.SetKeyName(2, "003.png");
            this.imgLst.Images.SetKeyName(3, "03.png");
            this.imgLst.Images.SetKeyName(4, "004.png");
            this.imgLst.Images.SetKeyName(5, "04.png");
            this.imgLst.Images.SetKeyName(6, "005.png");
            this.imgLst.Images.SetKeyName(7, "007.png");
            this.imgLst.Images.SetKeyName(8, "011.png");
            this.imgLst.Images.SetKeyName(9, "11.png");
            this.imgLst.Images.SetKeyName(10, "12.png");
            this.imgLst.Images.SetKeyName(11, "13.png");
            this.imgLst.Images.SetKeyName(12, "19.png");
            this.imgLst.Images.SetKeyName(13, "020.png");
            this.imgLst.Images.SetKeyName(14, "21.png");
            this.imgLst.Images.SetKeyName(15, "023.png");
            this.imgLst.Images.SetKeyName(16, "027.png");
            this.imgLst.Images.SetKeyName(17, "28.png");
            this.imgLst.Images.SetKeyName(18, "031.png");
            this.imgLst.Images.SetKeyName(19, "035.png");
            this.imgLst.Images.SetKeyName(20, "045.png");
            this.imgLst.Images.SetKeyName(21, "048.png");
            this.imgLst.Images.SetKeyName(22, "071.png");
            this.imgLst.Images.SetKeyName(23, "71.png");
            this.imgLst.Images.SetKeyName(24, "73.png");
            this.imgLst.Images.SetKeyName(25, "75.png");
            this.imgLst.Images.SetKeyName(26, "77.png");
            this.imgLst.Images.SetKeyName(27, "081.png");
            this.imgLst.Images.SetKeyName(28, "81.png");
            this.imgLst.Images.SetKeyName(29, "088.png");
            this.imgLst.Images.SetKeyName(30, "26.png");
            this.imgLst.Images.SetKeyName(31, "82.png");
            this.imgLst.Images.SetKeyName(32, "31.png");
            this.imgLst.Images.SetKeyName(33, "84.png");
            this.imgLst.Images.SetKeyName(34, "032.png");
            this.imgLst.Images.SetKeyName(35, "32.png");
            this.imgLst.Images.SetKeyName(36, "034.png");
            this.imgLst.Images.SetKeyName(37, "037.png");
            this.imgLst.Images.SetKeyName(38, "039.png");
            this.imgLst.Images.SetKeyName(39, "30.png");
            this.imgLst.Images.SetKeyName(40, "05.png");
            this.imgLst.Images.SetKeyName(41, "86.png");
            this.imgLst.Images.SetKeyName(42, "88.png");
            this.imgLst.Images.SetKeyName(43, "89.png");
            this.imgLst.Images.SetKeyName(44, "33.png");
            this.imgLst.Images.SetKeyName(45, "089.png");
            this.imgLst.Images.SetKeyName(46, "T1.png");
            this.imgLst.Images.SetKeyName(47, "T2.png");
            this.imgLst.Images.SetKeyName(48, "T3.png");
            this.imgLst.Images.SetKeyName(49, "G2.png");
            this.imgLst.Images.SetKeyName(50, "G3.png");
            this.imgLst.Images.SetKeyName(51, "G4.png");
            this.imgLst.Images.SetKeyName(52, "G5.png");
            this.imgLst.Images.SetKeyName(53, "G6.png");
            this.imgLst.Images.SetKeyName(54, "G7.png");
            this.imgLst.Images.SetKeyName(55, "G8.png");
            this.imgLst.Images.SetKeyName(56, "91.png");
            this.imgLst.Images.SetKeyName(57, "92.png");
            this.imgLst.Images.SetKeyName(58, "93.png");
            // 
            // frmProg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 248);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmProg";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tblp_2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIconEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconCon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconSta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVline)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tblp_2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbl_SucFailTxt;
        private System.Windows.Forms.Label lbl_EndSep;
        private System.Windows.Forms.Label lbl_EndCount;
        private System.Windows.Forms.Label lbl_EndTxt;
        private System.Windows.Forms.PictureBox picIconEnd;
        private System.Windows.Forms.Label lbl_ConSep;
        private System.Windows.Forms.Label lbl_ConCount;
        private System.Windows.Forms.Label lbl_StaSep;
        private System.Windows.Forms.Label lbl_StaCount;
        private System.Windows.Forms.Label lbl_ConTxt;
        private System.Windows.Forms.Label lbl_StaTxt;
        private System.Windows.Forms.PictureBox picIconCon;
        private System.Windows.Forms.PictureBox picIconSta;
        private System.Windows.Forms.Label lbl_TotalCount;
        private System.Windows.Forms.PictureBox picVline;
        public System.Windows.Forms.ImageList imgLst;

        private System.Windows.Forms.Panel pBackGround;

    }
}

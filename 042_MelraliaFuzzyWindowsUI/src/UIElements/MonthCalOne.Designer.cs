namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    partial class MonthCalOne
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendarBase1 = new Melralia.Framework.Windows.UI.BaseUIElements.SpMonthCalendarBase();
            this.btRightMonth = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btLeftMonth = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btRightYear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btLeftYear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btClose = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btSelect = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendarBase1
            // 
            this.monthCalendarBase1.ActiveMonth.Month = 4;
            this.monthCalendarBase1.ActiveMonth.Year = 2007;
            this.monthCalendarBase1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.monthCalendarBase1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.monthCalendarBase1.Culture = new System.Globalization.CultureInfo("ko-KR");
            this.monthCalendarBase1.Footer.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.monthCalendarBase1.Header.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.monthCalendarBase1.Header.Font = new System.Drawing.Font("돋움", 10.8F, System.Drawing.FontStyle.Bold);
            this.monthCalendarBase1.Header.MonthContextMenu = false;
            this.monthCalendarBase1.Header.MonthSelectors = false;
            this.monthCalendarBase1.Header.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.monthCalendarBase1.ImageList = null;
            this.monthCalendarBase1.Location = new System.Drawing.Point(2, 28);
            this.monthCalendarBase1.MaxDate = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.monthCalendarBase1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.monthCalendarBase1.Month.BackgroundImage = null;
            this.monthCalendarBase1.Month.Colors.Days.Date = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.monthCalendarBase1.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(213)))), ((int)(((byte)(224)))));
            this.monthCalendarBase1.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.monthCalendarBase1.Month.Colors.Focus.Date = System.Drawing.Color.White;
            this.monthCalendarBase1.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.monthCalendarBase1.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(97)))), ((int)(((byte)(135)))));
            this.monthCalendarBase1.Month.Colors.Selected.Date = System.Drawing.Color.Green;
            this.monthCalendarBase1.Month.Colors.Trailing.Date = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.monthCalendarBase1.Month.Colors.Weekend.Date = System.Drawing.Color.Red;
            this.monthCalendarBase1.Month.DateFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.monthCalendarBase1.Month.Padding.Horizontal = 0;
            this.monthCalendarBase1.Month.Padding.Vertical = 0;
            this.monthCalendarBase1.Month.TextFont = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.monthCalendarBase1.Name = "monthCalendarBase1";
            this.monthCalendarBase1.SelectionMode = Melralia.Framework.Windows.UI.BaseUIElements.mcSelectionMode.One;
            this.monthCalendarBase1.SelectTrailingDates = false;
            this.monthCalendarBase1.ShowFooter = false;
            this.monthCalendarBase1.ShowToday = false;
            this.monthCalendarBase1.Size = new System.Drawing.Size(188, 196);
            this.monthCalendarBase1.TabIndex = 1;
            this.monthCalendarBase1.Weekdays.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.monthCalendarBase1.Weekdays.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.monthCalendarBase1.Weekdays.Font = new System.Drawing.Font("굴림", 9F);
            this.monthCalendarBase1.Weekdays.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.monthCalendarBase1.Weeknumbers.Font = new System.Drawing.Font("굴림", 9F);
            this.monthCalendarBase1.Weeknumbers.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(179)))), ((int)(((byte)(200)))));
            this.monthCalendarBase1.DayDoubleClick += new Melralia.Framework.Windows.UI.BaseUIElements.DayClickEventHandler(this.monthCalendarBase1_DayDoubleClick);
            this.monthCalendarBase1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthCalendarBase1_KeyDown);
            // 
            // btRightMonth
            // 
            this.btRightMonth.BackColor = System.Drawing.Color.Transparent;
            this.btRightMonth.Focusable = false;
            this.btRightMonth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btRightMonth.GuideKey = null;
            this.btRightMonth.Location = new System.Drawing.Point(158, 33);
            this.btRightMonth.Name = "btRightMonth";
            this.btRightMonth.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Arrow_1;
            this.btRightMonth.Size = new System.Drawing.Size(21, 21);
            this.btRightMonth.TabIndex = 15;
            this.btRightMonth.Text = "sydaZaButton4";
            this.btRightMonth.TextKey = "";
            this.btRightMonth.UseVisualStyleBackColor = true;
            this.btRightMonth.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btRightMonth_Click);
            // 
            // btLeftMonth
            // 
            this.btLeftMonth.ArrowBtnDirection = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ArrowDirection.Left;
            this.btLeftMonth.BackColor = System.Drawing.Color.Transparent;
            this.btLeftMonth.Focusable = false;
            this.btLeftMonth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btLeftMonth.GuideKey = null;
            this.btLeftMonth.Location = new System.Drawing.Point(115, 33);
            this.btLeftMonth.Name = "btLeftMonth";
            this.btLeftMonth.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Arrow_1;
            this.btLeftMonth.Size = new System.Drawing.Size(21, 21);
            this.btLeftMonth.TabIndex = 14;
            this.btLeftMonth.Text = "sydaZaButton3";
            this.btLeftMonth.TextKey = "";
            this.btLeftMonth.UseVisualStyleBackColor = true;
            this.btLeftMonth.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btLeftMonth_Click);
            // 
            // btRightYear
            // 
            this.btRightYear.BackColor = System.Drawing.Color.Transparent;
            this.btRightYear.Focusable = false;
            this.btRightYear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btRightYear.GuideKey = null;
            this.btRightYear.Location = new System.Drawing.Point(81, 33);
            this.btRightYear.Name = "btRightYear";
            this.btRightYear.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Arrow_2;
            this.btRightYear.Size = new System.Drawing.Size(21, 21);
            this.btRightYear.TabIndex = 13;
            this.btRightYear.Text = "sydaZaButton2";
            this.btRightYear.TextKey = "";
            this.btRightYear.UseVisualStyleBackColor = true;
            this.btRightYear.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btRightYear_Click);
            // 
            // btLeftYear
            // 
            this.btLeftYear.ArrowBtnDirection = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ArrowDirection.Left;
            this.btLeftYear.BackColor = System.Drawing.Color.Transparent;
            this.btLeftYear.Focusable = false;
            this.btLeftYear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btLeftYear.GuideKey = null;
            this.btLeftYear.Location = new System.Drawing.Point(13, 33);
            this.btLeftYear.Name = "btLeftYear";
            this.btLeftYear.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Arrow_2;
            this.btLeftYear.Size = new System.Drawing.Size(21, 21);
            this.btLeftYear.TabIndex = 12;
            this.btLeftYear.Text = "sydaZaButton1";
            this.btLeftYear.TextKey = "";
            this.btLeftYear.UseVisualStyleBackColor = true;
            this.btLeftYear.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btLeftYear_Click);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BindText = null;
            this.btClose.CodeHelpID = null;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Focusable = false;
            this.btClose.ForeColor = System.Drawing.Color.Black;
            this.btClose.GuideKey = null;
            this.btClose.IsSmallHeight = true;
            this.btClose.Location = new System.Drawing.Point(97, 234);
            this.btClose.MenuItems = new string[0];
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(64, 22);
            this.btClose.TabIndex = 4;
            this.btClose.TabStop = false;
            this.btClose.Text = "닫기";
            this.btClose.TextKey = "";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btClose_Click);
            // 
            // btSelect
            // 
            this.btSelect.BackColor = System.Drawing.Color.Transparent;
            this.btSelect.BindText = null;
            this.btSelect.CodeHelpID = null;
            this.btSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSelect.Focusable = false;
            this.btSelect.ForeColor = System.Drawing.Color.Black;
            this.btSelect.GuideKey = null;
            this.btSelect.IsSmallHeight = true;
            this.btSelect.Location = new System.Drawing.Point(31, 234);
            this.btSelect.MenuItems = new string[0];
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(64, 22);
            this.btSelect.TabIndex = 3;
            this.btSelect.TabStop = false;
            this.btSelect.Text = "적용";
            this.btSelect.TextKey = "";
            this.btSelect.UseVisualStyleBackColor = false;
            this.btSelect.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btSelect_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(89)))), ((int)(((byte)(114)))));
            this.pictureBox1.Location = new System.Drawing.Point(148, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 22);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // MonthCalOne
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(192, 268);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btRightMonth);
            this.Controls.Add(this.btLeftMonth);
            this.Controls.Add(this.btRightYear);
            this.Controls.Add(this.btLeftYear);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.monthCalendarBase1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MonthCalOne";
            this.Text = "MonthCalOne";
            this.Load += new System.EventHandler(this.MonthCalOne_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Melralia.Framework.Windows.UI.BaseUIElements.SpMonthCalendarBase monthCalendarBase1;
        private SydaZaButton btSelect;
        private SydaZaButton btClose;
        private SydaZaButton btLeftYear;
        private SydaZaButton btRightYear;
        private SydaZaButton btLeftMonth;
        private SydaZaButton btRightMonth;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

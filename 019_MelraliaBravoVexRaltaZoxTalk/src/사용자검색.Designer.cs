namespace Melralia.BravoVex.RaltaZo.xTalk
{
    partial class 사용자검색
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
            this.btnOk = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.flexGrid = new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid();
            this.panel_비즈니스버튼영역.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnOk);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnCancel);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 256);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(738, 41);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Focusable = false;
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.GuideKey = null;
            this.btnOk.Location = new System.Drawing.Point(550, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(114, 22);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "받는 사람에 추가";
            this.btnOk.TextKey = "";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GuideKey = null;
            this.btnCancel.Location = new System.Drawing.Point(667, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextKey = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnCancel_Click);
            // 
            // flexGrid
            // 
            this.flexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flexGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flexGrid.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.flexGrid.GuideKey = null;
            this.flexGrid.HScrollVisiable = true;
            this.flexGrid.Location = new System.Drawing.Point(9, 35);
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.ScrollTipFormat = "{0} / {1}";
            this.flexGrid.Size = new System.Drawing.Size(725, 213);
            this.flexGrid.TabIndex = 30;
            this.flexGrid.TabStop = false;
            this.flexGrid.Text = "spFlexGrid1";
            this.flexGrid.VScrollVisiable = true;
            // 
            // 사용자검색
            // 
            this.AutoCenterButtons = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 299);
            this.Controls.Add(this.flexGrid);
            this.Name = "사용자검색";
            this.Text = "사용자 검색 결과";
            this.Title = "사용자 검색 결과";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.flexGrid, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnOk;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnCancel;
        private Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid flexGrid;

    }
}

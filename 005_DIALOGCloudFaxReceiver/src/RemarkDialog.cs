/*
 * Help dialog that shows three fixed, numbered notes about fax recipients and contact
 * registration, with a single close button; it holds no data and sets no result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Fuzzy.Cor.Controls;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;

namespace DIALOG.CloudFaxReceiver
{
    public class RemarkDialog : SmartADialog
    {
        private SydaZaButton btnClose;
        private TitleLabel titleLabel2;
        private SydaZaLabel sydaZaLabel10;
        private TitleLabel titleLabel1;
        private TitleLabel titleLabel3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.titleLabel2 = new Melralia.Fuzzy.Cor.Controls.TitleLabel();
            this.sydaZaLabel10 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.titleLabel1 = new Melralia.Fuzzy.Cor.Controls.TitleLabel();
            this.titleLabel3 = new Melralia.Fuzzy.Cor.Controls.TitleLabel();
            this.panel_비즈니스버튼영역.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnClose);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 177);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(443, 41);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Focusable = false;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.GuideKey = null;
            this.btnClose.Location = new System.Drawing.Point(182, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 22);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "닫기(ESC)";
            this.btnClose.TextKey = "";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnClose_Click);
            // 
            // titleLabel2
            // 
            this.titleLabel2.BackColor = System.Drawing.Color.White;
            this.titleLabel2.Location = new System.Drawing.Point(26, 58);
            this.titleLabel2.Name = "titleLabel2";
            this.titleLabel2.NumberText = "2";
            this.titleLabel2.Size = new System.Drawing.Size(409, 17);
            this.titleLabel2.TabIndex = 52;
            this.titleLabel2.Text = "[거래처등록] 의 담당자 정보로 전송되며 팩스 수신천 변경 시 [F2] 를";
            // 
            // sydaZaLabel10
            // 
            this.sydaZaLabel10.CodeHelpID = "CUSTOM";
            this.sydaZaLabel10.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel10.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Middle;
            this.sydaZaLabel10.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel10.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel10.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel10.LabelToolTip = false;
            this.sydaZaLabel10.Location = new System.Drawing.Point(55, 76);
            this.sydaZaLabel10.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel10.Name = "sydaZaLabel10";
            this.sydaZaLabel10.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel10.Size = new System.Drawing.Size(397, 21);
            this.sydaZaLabel10.Text = "선택하여 팩스 수신처를 변경 합니다.";
            this.sydaZaLabel10.TextKey = "";
            // 
            // titleLabel1
            // 
            this.titleLabel1.BackColor = System.Drawing.Color.White;
            this.titleLabel1.Location = new System.Drawing.Point(26, 101);
            this.titleLabel1.Name = "titleLabel1";
            this.titleLabel1.NUMBER = Melralia.Fuzzy.Cor.Controls.TitleNumber.TWO;
            this.titleLabel1.NumberText = "2";
            this.titleLabel1.Size = new System.Drawing.Size(409, 17);
            this.titleLabel1.TabIndex = 55;
            this.titleLabel1.Text = "거래처 담당자 추가 등록 시 [담당자 등록] 을 선택하여 등록합니다.";
            // 
            // titleLabel3
            // 
            this.titleLabel3.BackColor = System.Drawing.Color.White;
            this.titleLabel3.Location = new System.Drawing.Point(26, 126);
            this.titleLabel3.Name = "titleLabel3";
            this.titleLabel3.NUMBER = Melralia.Fuzzy.Cor.Controls.TitleNumber.THREE;
            this.titleLabel3.NumberText = "2";
            this.titleLabel3.Size = new System.Drawing.Size(408, 17);
            this.titleLabel3.TabIndex = 56;
            this.titleLabel3.Text = "임의 변경 시 직접 해당란에 편집하여 사용합니다.";
            // 
            // RemarkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 220);
            this.Controls.Add(this.titleLabel3);
            this.Controls.Add(this.titleLabel1);
            this.Controls.Add(this.sydaZaLabel10);
            this.Controls.Add(this.titleLabel2);
            this.Name = "RemarkDialog";
            this.Text = "참고사항";
            this.Title = "참고사항";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.titleLabel2, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel10, 0);
            this.Controls.SetChildIndex(this.titleLabel1, 0);
            this.Controls.SetChildIndex(this.titleLabel3, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        #region 생성자...
        public RemarkDialog()
        {
            InitializeComponent();
        }


        #endregion

        #region 이벤트
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape closes the dialog directly, matching the "닫기(ESC)" caption on the button.
            if (e.KeyData == Keys.Escape)
                this.Close();

            base.OnKeyDown(e);
        }

        #endregion


        #region 버튼 클릭

        /// <summary>
        /// Closes without setting a DialogResult, the same as the Escape path.
        /// </summary>
        private void btnClose_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.Close();
        }

        #endregion




    }
}

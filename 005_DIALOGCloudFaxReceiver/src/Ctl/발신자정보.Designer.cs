namespace DIALOG.CloudFaxReceiver.Ctl
{
    partial class 발신자정보
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(발신자정보));
            this.oneGeneral = new Melralia.Framework.Windows.UI.Containers.OneGrid.SpOneGrid();
            this.oneTax = new Melralia.Framework.Windows.UI.Containers.OneGrid.SpOneGrid();
            this.btnRegister = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            ((System.ComponentModel.ISupportInitialize)(this.oneGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTax)).BeginInit();
            this.SuspendLayout();
            // 
            // oneGeneral
            // 
            this.oneGeneral.AllowEditing = true;
            this.oneGeneral.BackColor = System.Drawing.Color.Transparent;
            this.oneGeneral.BorderStyle = Melralia.Framework.Windows.UI.Containers.OneGrid.SpBorderStyleEnum.None;
            this.oneGeneral.CellInfo = resources.GetString("oneGeneral.CellInfo");
            this.oneGeneral.DoubleBuffer = true;
            this.oneGeneral.GuideKey = null;
            this.oneGeneral.Location = new System.Drawing.Point(0, 24);
            this.oneGeneral.Name = "oneGeneral";
            this.oneGeneral.Redraw = true;
            this.oneGeneral.Size = new System.Drawing.Size(405, 55);
            this.oneGeneral.TabStop = false;
            this.oneGeneral.Text = "spOneGrid1";
            this.oneGeneral.UseMemo = false;
            // 
            // oneTax
            // 
            this.oneTax.AllowEditing = true;
            this.oneTax.BackColor = System.Drawing.Color.Transparent;
            this.oneTax.BorderStyle = Melralia.Framework.Windows.UI.Containers.OneGrid.SpBorderStyleEnum.None;
            this.oneTax.CellInfo = resources.GetString("oneTax.CellInfo");
            this.oneTax.DoubleBuffer = true;
            this.oneTax.GuideKey = null;
            this.oneTax.Location = new System.Drawing.Point(0, 85);
            this.oneTax.Name = "oneTax";
            this.oneTax.Redraw = true;
            this.oneTax.Size = new System.Drawing.Size(405, 55);
            this.oneTax.TabStop = false;
            this.oneTax.Text = "spOneGrid1";
            this.oneTax.UseMemo = false;
            this.oneTax.FinishEdit += new Melralia.Framework.Windows.UI.Containers.OneGrid.SpMelraliaFinishEditEventHandler(this.OneGrid_FinishEdit);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.Focusable = false;
            this.btnRegister.ForeColor = System.Drawing.Color.Black;
            this.btnRegister.GuideKey = null;
            this.btnRegister.Location = new System.Drawing.Point(310, 0);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.SmallButton;
            this.btnRegister.Size = new System.Drawing.Size(88, 18);
            this.btnRegister.TabIndex = 62;
            this.btnRegister.Text = "담당자 등록";
            this.btnRegister.TextKey = "";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnRegister_Click);
            // 
            // 발신자정보
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.oneTax);
            this.Controls.Add(this.oneGeneral);
            this.Name = "발신자정보";
            this.Size = new System.Drawing.Size(712, 268);
            ((System.ComponentModel.ISupportInitialize)(this.oneGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTax)).EndInit();
            this.ResumeLayout(false);
        }

        private Melralia.Framework.Windows.UI.Containers.OneGrid.SpOneGrid oneGeneral;
        private Melralia.Framework.Windows.UI.Containers.OneGrid.SpOneGrid oneTax;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnRegister;
    }
}

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    partial class SlideTextControl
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
            this.components = new System.ComponentModel.Container();
            this.SlideTimer = new System.Windows.Forms.Timer(this.components);
            this.ControlTimer = new System.Windows.Forms.Timer(this.components);
            this.downButton = new Melralia.BravoVex.SuperBook.Business.Views.ImageButton();
            this.upperButton = new Melralia.BravoVex.SuperBook.Business.Views.ImageButton();
            this.SuspendLayout();
            // 
            // SlideTimer
            // 
            this.SlideTimer.Interval = 50;
            this.SlideTimer.Tick += new System.EventHandler(this.SlideTimer_Tick);
            // 
            // ControlTimer
            // 
            this.ControlTimer.Interval = 1000;
            this.ControlTimer.Tick += new System.EventHandler(this.ControlTimer_Tick);
            // 
            // downButton
            // 
            this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.downButton.ImageClick = global::Melralia.BravoVex.SuperBook.Business.Properties.Resources.arrow_down_click;
            this.downButton.ImageDisable = null;
            this.downButton.ImageHover = global::Melralia.BravoVex.SuperBook.Business.Properties.Resources.arrow_down_over;
            this.downButton.ImageNormal = global::Melralia.BravoVex.SuperBook.Business.Properties.Resources.arrow_down_normal;
            this.downButton.Location = new System.Drawing.Point(858, 17);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(7, 4);
            this.downButton.TabIndex = 1;
            this.downButton.Text = "imageButton2";
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // upperButton
            // 
            this.upperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upperButton.ImageClick = global::Melralia.BravoVex.SuperBook.Business.Properties.Resources.arrow_upper_click;
            this.upperButton.ImageDisable = null;
            this.upperButton.ImageHover = global::Melralia.BravoVex.SuperBook.Business.Properties.Resources.arrow_upper_over;
            this.upperButton.ImageNormal = global::Melralia.BravoVex.SuperBook.Business.Properties.Resources.arrow_upper_normal;
            this.upperButton.Location = new System.Drawing.Point(858, 5);
            this.upperButton.Name = "upperButton";
            this.upperButton.Size = new System.Drawing.Size(7, 4);
            this.upperButton.TabIndex = 0;
            this.upperButton.Text = "imageButton1";
            this.upperButton.Click += new System.EventHandler(this.upperButton_Click);
            // 
            // SlideTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.upperButton);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "SlideTextControl";
            this.Size = new System.Drawing.Size(872, 26);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer SlideTimer;
        private System.Windows.Forms.Timer ControlTimer;
        private Melralia.BravoVex.SuperBook.Business.Views.ImageButton upperButton;
        private Melralia.BravoVex.SuperBook.Business.Views.ImageButton downButton;
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Melralia.ReportDesigner.Components.Dialog
{
    public class ChartForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public ChartForm()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartForm));
            this.SuspendLayout();
            // 
            // ChartForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "ChartForm";
            this.ResumeLayout(false);
            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// Filterring Object를 표시하는 폼
    /// </summary>
    public class SpFilteringForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds designer-added components so they are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SpFilteringForm 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        public SpFilteringForm()
        {
            InitializeComponent();

            // These are set after InitializeComponent, so they override the designer values; the
            // form shows no icon and no taskbar entry.
            this.TopLevel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            // components stays null when the designer added nothing.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FilteringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 345);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilteringForm";
            this.ShowIcon = false;
            this.Text = "필터링";
            this.ResumeLayout( false );
        }
        #endregion
    }
}

/// <summary>
/// Report ColumnSelectForm
/// </summary>
namespace Melralia.ReportDesigner.Components.Dialog
{
    using Melralia.ReportViewer.UI;
    using Melralia.ReportViewer.UI.customTab;

    partial class ColumnSelectForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSelectForm));
            this.uxMoveUpNode = new Melralia.ReportViewer.UI.RDImageButton();
            this.uxMoveDownNode = new Melralia.ReportViewer.UI.RDImageButton();
            this.uxOK = new Melralia.ReportViewer.UI.RDImageButton();
            this.tabControl1 = new Melralia.ReportViewer.UI.customTab.CustomTabControl();
            this.uxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
            this.uxBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxHeader
            // 
            resources.ApplyResources(this.uxHeader, "uxHeader");
            // 
            // uxIcon
            // 
            resources.ApplyResources(this.uxIcon, "uxIcon");
            // 
            // rdtitlelabel
            // 
            resources.ApplyResources(this.rdtitlelabel, "rdtitlelabel");
            // 
            // uxMaximize
            // 
            resources.ApplyResources(this.uxMaximize, "uxMaximize");
            this.uxMaximize.FlatAppearance.BorderSize = 0;
            this.uxMaximize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // uxClose
            // 
            resources.ApplyResources(this.uxClose, "uxClose");
            this.uxClose.FlatAppearance.BorderSize = 0;
            this.uxClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // uxBody
            // 
            resources.ApplyResources(this.uxBody, "uxBody");
            this.uxBody.Controls.Add(this.uxMoveUpNode);
            this.uxBody.Controls.Add(this.uxOK);
            this.uxBody.Controls.Add(this.tabControl1);
            this.uxBody.Controls.Add(this.uxMoveDownNode);
            // 
            // uxMinimize
            // 
            resources.ApplyResources(this.uxMinimize, "uxMinimize");
            this.uxMinimize.FlatAppearance.BorderSize = 0;
            this.uxMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // uxMoveUpNode
            // 
            resources.ApplyResources(this.uxMoveUpNode, "uxMoveUpNode");
            this.uxMoveUpNode.BackColor = System.Drawing.Color.Transparent;
            this.uxMoveUpNode.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.CenterClickImage")));
            this.uxMoveUpNode.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.CenterDisableImage")));
            this.uxMoveUpNode.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.CenterNormalImage")));
            this.uxMoveUpNode.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.CenterOverImage")));
            this.uxMoveUpNode.FlatAppearance.BorderSize = 0;
            this.uxMoveUpNode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMoveUpNode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uxMoveUpNode.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.LeftClickImage")));
            this.uxMoveUpNode.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.LeftDisableImage")));
            this.uxMoveUpNode.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.LeftNormalImage")));
            this.uxMoveUpNode.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.LeftOverImage")));
            this.uxMoveUpNode.Name = "uxMoveUpNode";
            this.uxMoveUpNode.RightClickImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.RightClickImage")));
            this.uxMoveUpNode.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.RightDisableImage")));
            this.uxMoveUpNode.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.RightNormalImage")));
            this.uxMoveUpNode.RightOverImage = ((System.Drawing.Image)(resources.GetObject("uxMoveUpNode.RightOverImage")));
            this.uxMoveUpNode.UseVisualStyleBackColor = true;
            this.uxMoveUpNode.Click += new System.EventHandler(this.uxMoveUpNode_Click);
            // 
            // uxMoveDownNode
            // 
            resources.ApplyResources(this.uxMoveDownNode, "uxMoveDownNode");
            this.uxMoveDownNode.BackColor = System.Drawing.Color.Transparent;
            this.uxMoveDownNode.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.CenterClickImage")));
            this.uxMoveDownNode.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.CenterDisableImage")));
            this.uxMoveDownNode.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.CenterNormalImage")));
            this.uxMoveDownNode.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.CenterOverImage")));
            this.uxMoveDownNode.FlatAppearance.BorderSize = 0;
            this.uxMoveDownNode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMoveDownNode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uxMoveDownNode.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.LeftClickImage")));
            this.uxMoveDownNode.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.LeftDisableImage")));
            this.uxMoveDownNode.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.LeftNormalImage")));
            this.uxMoveDownNode.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.LeftOverImage")));
            this.uxMoveDownNode.Name = "uxMoveDownNode";
            this.uxMoveDownNode.RightClickImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.RightClickImage")));
            this.uxMoveDownNode.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.RightDisableImage")));
            this.uxMoveDownNode.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.RightNormalImage")));
            this.uxMoveDownNode.RightOverImage = ((System.Drawing.Image)(resources.GetObject("uxMoveDownNode.RightOverImage")));
            this.uxMoveDownNode.UseVisualStyleBackColor = true;
            this.uxMoveDownNode.Click += new System.EventHandler(this.uxMoveDownNode_Click);
            // 
            // uxOK
            // 
            resources.ApplyResources(this.uxOK, "uxOK");
            this.uxOK.BackColor = System.Drawing.Color.Transparent;
            this.uxOK.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("uxOK.CenterClickImage")));
            this.uxOK.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("uxOK.CenterDisableImage")));
            this.uxOK.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("uxOK.CenterNormalImage")));
            this.uxOK.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("uxOK.CenterOverImage")));
            this.uxOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOK.FlatAppearance.BorderSize = 0;
            this.uxOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uxOK.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("uxOK.LeftClickImage")));
            this.uxOK.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("uxOK.LeftDisableImage")));
            this.uxOK.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("uxOK.LeftNormalImage")));
            this.uxOK.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("uxOK.LeftOverImage")));
            this.uxOK.Name = "uxOK";
            this.uxOK.RightClickImage = ((System.Drawing.Image)(resources.GetObject("uxOK.RightClickImage")));
            this.uxOK.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("uxOK.RightDisableImage")));
            this.uxOK.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("uxOK.RightNormalImage")));
            this.uxOK.RightOverImage = ((System.Drawing.Image)(resources.GetObject("uxOK.RightOverImage")));
            this.uxOK.UseVisualStyleBackColor = true;
            this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.DisplayStyle = Melralia.ReportViewer.UI.customTab.TabStyle.RD;
            this.tabControl1.DisplayStyleProvider.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.tabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.tabControl1.DisplayStyleProvider.FocusTrack = false;
            this.tabControl1.DisplayStyleProvider.HotTrack = true;
            this.tabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabControl1.DisplayStyleProvider.Opacity = 1F;
            this.tabControl1.DisplayStyleProvider.Overlap = 0;
            this.tabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.tabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // ColumnSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ColumnSelectForm";
            this.uxHeader.ResumeLayout(false);
            this.uxHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
            this.uxBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RDImageButton uxMoveUpNode;
        private RDImageButton uxMoveDownNode;
        private RDImageButton uxOK;
        private CustomTabControl tabControl1;
    }
}

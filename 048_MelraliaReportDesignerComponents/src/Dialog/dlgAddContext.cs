/*
 * Shows a small fixed dialog that asks for one name and hands it back to the caller. The
 * constructor picks a localized title and label from the DialogType, and shows the checkbox only
 * for field adds. Pressing OK, or Return in the text box, goes through ContextAddOK. It stores the
 * text as the only element of an object array in Tag and closes with DialogResult.Yes, while the
 * close button returns No. After the dialog closes, the caller reads Tag and, for fields,
 * IsSyncField.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Dialog
{
    public class dlgAddContext : System.Windows.Forms.Form
    {
        #region Designer에서 사용하는 변수
        private System.Windows.Forms.TextBox txtContext;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdClose;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// Reads the checkbox even while it is hidden. The designer starts it checked, so for every
        /// type other than DLG_FIELD_ADD this returns true.
        /// </summary>
        public bool IsSyncField
        {
            get { return checkBox_isFieldDic.Checked; }
        }

        #region Private 변수

        public enum DialogType { DLG_DZI_ADD, DLG_TABLE_ADD, DLG_FIELD_ADD, DLG_PARAM_ADD };

        private DialogType _dlgType;
        private object[] _args = null;
        private string _dlgTitle = "";
        private string _dlgLabel = "";
        private CheckBox checkBox_isFieldDic;

        #endregion
        /// <summary>
        /// Initialize 
        /// </summary>
        public dlgAddContext(DialogType dlgType)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            StartPosition = FormStartPosition.CenterParent;

            // 필드 사전 연동 기본 안함
            checkBox_isFieldDic.Visible = false;
            _dlgType = dlgType;
            // A value outside the four cases leaves the title and label empty, and the checkbox
            // stays hidden.
            switch (dlgType)
            {
                case DialogType.DLG_DZI_ADD:
                    _dlgTitle = Localization.LocalizationResource.DLGADDCONTEXT_ADDDATASET;
                    _dlgLabel = Localization.LocalizationResource.DLGADDCONTEXT_DATASETNAME;
                    break;
                case DialogType.DLG_TABLE_ADD:
                    _dlgTitle = Localization.LocalizationResource.DLGADDCONTEXT_ADDDATATABLE;
                    _dlgLabel = Localization.LocalizationResource.DLGADDCONTEXT_DATATABLENAME;
                    break;
                case DialogType.DLG_FIELD_ADD:
                    checkBox_isFieldDic.Visible = true;
                    _dlgTitle = Localization.LocalizationResource.DLGADDCONTEXT_ADDFIELD;
                    _dlgLabel = Localization.LocalizationResource.DLGADDCONTEXT_FIELDNAME;
                    break;
                case DialogType.DLG_PARAM_ADD:
                    _dlgTitle = Localization.LocalizationResource.DLGADDCONTEXT_ADDPARAMETER;
                    _dlgLabel = Localization.LocalizationResource.DLGADDCONTEXT_PARAMETERNAME;
                    break;
            }

            // Set after InitializeComponent, so these texts replace whatever the resources applied
            // to the form and the label.
            this.Text = _dlgTitle;
            lblName.Text = _dlgLabel;
        }

        #region dlgAddContext에서 사용하는 Event 들

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            ContextAddOK();
        }

        private void txtParam_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return takes the same path as OK, so empty text leaves the dialog open.
            if (e.KeyCode == Keys.Return)
                ContextAddOK();
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            // Closing reports No rather than Cancel, so callers test for Yes to tell a confirmed
            // name apart.
            DialogResult = DialogResult.No;
            Close();
        }

        #endregion

        #region dlgAddContext에서 사용하는 선언 함수
        /// <summary>
        /// Does nothing on null or empty text. Whitespace-only text passes the check and is
        /// returned as typed.
        /// </summary>
        private void ContextAddOK()
        {
            if (!string.IsNullOrEmpty(txtContext.Text))
            {
                _args = new object[1];
                _args[0] = txtContext.Text;
                Tag = _args;
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        #endregion

        #region Windows 폼 디자이너에서 생성한 코드
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAddContext));
            this.txtContext = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.checkBox_isFieldDic = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtContext
            // 
            this.txtContext.AccessibleDescription = null;
            this.txtContext.AccessibleName = null;
            resources.ApplyResources(this.txtContext, "txtContext");
            this.txtContext.BackgroundImage = null;
            this.txtContext.Font = null;
            this.txtContext.Name = "txtContext";
            this.txtContext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParam_KeyDown);
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            this.lblName.Name = "lblName";
            // 
            // cmdOK
            // 
            this.cmdOK.AccessibleDescription = null;
            this.cmdOK.AccessibleName = null;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.BackgroundImage = null;
            this.cmdOK.Font = null;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.AccessibleDescription = null;
            this.cmdClose.AccessibleName = null;
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.BackgroundImage = null;
            this.cmdClose.Font = null;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // checkBox_isFieldDic
            // 
            this.checkBox_isFieldDic.AccessibleDescription = null;
            this.checkBox_isFieldDic.AccessibleName = null;
            resources.ApplyResources(this.checkBox_isFieldDic, "checkBox_isFieldDic");
            this.checkBox_isFieldDic.BackgroundImage = null;
            this.checkBox_isFieldDic.Checked = true;
            this.checkBox_isFieldDic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_isFieldDic.Font = null;
            this.checkBox_isFieldDic.Name = "checkBox_isFieldDic";
            this.checkBox_isFieldDic.UseVisualStyleBackColor = true;
            // 
            // dlgAddContext
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBox_isFieldDic);
            this.Controls.Add(this.txtContext);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblName);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAddContext";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

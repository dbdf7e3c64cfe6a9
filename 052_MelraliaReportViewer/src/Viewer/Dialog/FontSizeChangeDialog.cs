/*
 * Asks the user for a whole-number font size, either picked from preset sizes 6 to 72 or typed
 * into the combo box. Typing is limited to digits and a few control keys, at most three
 * characters. Enter, when the list is closed, or OK parses the text. A positive size is stored
 * through the FontSize setter and the dialog closes with DialogResult.OK; otherwise a message is
 * shown and focus returns to the box. A caller can set FontSize before showing the dialog to
 * preselect a size and read it back after OK.
 */
using System;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
    using System;
    using System.Windows.Forms;

    using Melralia.ReportViewer.UI;

    public class FontSizeChangeDialog : RDForm
    {
        private const string SizeErrMsg = "글자 크기는 0보다 작거나 같을 수 없습니다.";
        /// <summary>
        /// Stays 0 until a positive size is set, so a caller that never set a size and reads
        /// FontSize after Cancel gets 0.
        /// </summary>
        private int _fontSize;

        #region Field

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private RDImageButton button_cancel;
        private RDImageButton button_ok;
        private ComboBox fontSizeChangeComboBox;

        #endregion

        #region Getter / Setter

        /// <summary>
        /// 글자 크기 셋팅
        /// </summary>
        public int FontSize
        {
            get
            {
                return this._fontSize;
            }

            set
            {
                // Zero and negative values are rejected with a message and leave both the field
                // and the box unchanged.
                if (value > 0)
                {
                    this._fontSize = value;

                    // Selects the preset item whose text equals the value, searching from the
                    // first item. A size with no match, such as 13, is shown as typed text
                    // instead.
                    int index = this.fontSizeChangeComboBox.FindStringExact(value.ToString(), -1);
                    if (index > -1)
                    {
                        this.fontSizeChangeComboBox.SelectedIndex = index;
                    }
                    else
                    {
                        this.fontSizeChangeComboBox.Text = value.ToString();
                    }
                }
                else
                {
                    MessageBox.Show(SizeErrMsg);
                }
            }
        }
        #endregion

        #region Constructor
        public FontSizeChangeDialog()
        {
            this.InitializeComponent();

            this.SetComboBox();

            // The dialog is centered on its owner and shown without the maximize and minimize
            // buttons of the RDForm title bar.
            this.StartPosition = FormStartPosition.CenterParent;
            this.uxMaximize.Visible = false;
            this.uxMinimize.Visible = false;

            this.fontSizeChangeComboBox.KeyDown += new KeyEventHandler(this.fontSizeChangeComboBox_KeyDown);
            // With three characters the largest size that can be typed is 999.
            this.fontSizeChangeComboBox.MaxLength = 3;
            this.fontSizeChangeComboBox.KeyPress += new KeyPressEventHandler(this.fontSizeChangeComboBox_KeyPress);
        }
        #endregion

        #region fontSizeChangeComboBox_KeyDown, fontSizeChangeComboBox_KeyPress Event
        /// <summary>
        /// 콤보 박스의 키를 누름
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void fontSizeChangeComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Cast to char, Return gives 13, Back 8, Escape 27 and Delete 46. Since 46 is the '.'
            // character, a period also passes this filter, so text such as "12.5" can reach the
            // parse in button_ok_Click.
            if (!char.IsDigit(e.KeyChar) &&
                e.KeyChar != Convert.ToChar(Keys.Return) &&
                e.KeyChar != Convert.ToChar(Keys.Back) &&
                e.KeyChar != Convert.ToChar(Keys.Delete) &&
                e.KeyChar != Convert.ToChar(Keys.Escape))
            {
                // Setting Handled drops the keystroke so it never reaches the text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 콤보 박스 키 다운 이벤트
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void fontSizeChangeComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // While the list is dropped down, Enter is left to the combo box to pick an item. Only
            // when the list is closed does Enter act as the OK button.
            if (e.KeyCode == Keys.Return && !this.fontSizeChangeComboBox.DroppedDown)
            {
                this.button_ok_Click(sender, new EventArgs());
            }
        }
        #endregion

        #region Focus on load
        /// <summary>
        /// On the shown.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.fontSizeChangeComboBox != null)
            {
                // Putting focus in the box lets the user type a size as soon as the dialog
                // appears.
                this.fontSizeChangeComboBox.Focus();
            }
        }
        #endregion

        #region Set Combo Box
        /// <summary>
        /// 콤보 박스 값 설정
        /// </summary>
        private void SetComboBox()
        {
            // The items are floats whose text is "6", "72" and so on, the form that FindStringExact and
            // int.TryParse rely on.
            float[] fontList = new float[] { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            foreach (float fontsize in fontList)
            {
                float tempFt = fontsize;
                this.fontSizeChangeComboBox.Items.Add(tempFt);
            }
        }
        #endregion
        #region Button
        /// <summary>
        /// OK 버튼 클릭
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            int size = -1;
            // TryParse writes 0 when it fails, so empty or unparsable text such as "12.5" becomes
            // 0 and takes the error branch.
            int.TryParse(this.fontSizeChangeComboBox.Text, out size);

            if (size > 0)
            {
                // Going through the setter also selects the matching preset, or writes the number
                // back into the box.
                this.FontSize = size;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(SizeErrMsg);
                this.fontSizeChangeComboBox.Focus();
            }
        }

        /// <summary>
        /// 취소 버튼 클릭
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves FontSize at whatever value it held before.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
        #region 사용 중인 모든 리소스를 정리합니다.
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 구성 요소 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSizeChangeDialog));
            this.label2 = new System.Windows.Forms.Label();
            this.button_cancel = new Melralia.ReportViewer.UI.RDImageButton();
            this.button_ok = new Melralia.ReportViewer.UI.RDImageButton();
            this.fontSizeChangeComboBox = new System.Windows.Forms.ComboBox();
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
            this.uxBody.Controls.Add(this.fontSizeChangeComboBox);
            this.uxBody.Controls.Add(this.label2);
            this.uxBody.Controls.Add(this.button_cancel);
            this.uxBody.Controls.Add(this.button_ok);
            // 
            // uxMinimize
            // 
            resources.ApplyResources(this.uxMinimize, "uxMinimize");
            this.uxMinimize.FlatAppearance.BorderSize = 0;
            this.uxMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_cancel.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterClickImage")));
            this.button_cancel.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterDisableImage")));
            this.button_cancel.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterNormalImage")));
            this.button_cancel.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterOverImage")));
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_cancel.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftClickImage")));
            this.button_cancel.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftDisableImage")));
            this.button_cancel.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftNormalImage")));
            this.button_cancel.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftOverImage")));
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightClickImage")));
            this.button_cancel.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightDisableImage")));
            this.button_cancel.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightNormalImage")));
            this.button_cancel.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightOverImage")));
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackColor = System.Drawing.Color.Transparent;
            this.button_ok.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterClickImage")));
            this.button_ok.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterDisableImage")));
            this.button_ok.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterNormalImage")));
            this.button_ok.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterOverImage")));
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_ok.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftClickImage")));
            this.button_ok.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftDisableImage")));
            this.button_ok.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftNormalImage")));
            this.button_ok.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftOverImage")));
            this.button_ok.Name = "button_ok";
            this.button_ok.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightClickImage")));
            this.button_ok.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightDisableImage")));
            this.button_ok.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightNormalImage")));
            this.button_ok.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightOverImage")));
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // fontSizeChangeComboBox
            // 
            resources.ApplyResources(this.fontSizeChangeComboBox, "fontSizeChangeComboBox");
            this.fontSizeChangeComboBox.FormattingEnabled = true;
            this.fontSizeChangeComboBox.Name = "fontSizeChangeComboBox";
            // 
            // FontSizeChangeDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FontSizeChangeDialog";
            this.uxHeader.ResumeLayout(false);
            this.uxHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
            this.uxBody.ResumeLayout(false);
            this.uxBody.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows a dialog telling the user that the logged-in company's data has been converted and that
 * input is restricted. It also lets the user lift that restriction, but only through the
 * Ctrl+Shift+K key combination. On load it reads the install platform from the settings repository
 * to decide isVirture, fills in the company and computer names, and picks the label text and
 * layout. When isVirture is false, OnKeyUp asks for confirmation, writes the menu-input flag to
 * the repository, sets DialogResult to OK, records the release in the business database and
 * closes. When isVirture is true, the release button is hidden and the key combination is ignored.
 */
namespace Melralia.Fuzzy.Windows.UI.Forms
{
    #region 사용자 정의 using...
    using System;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 변환된 회사의 입력 제한을 안내하고, 제한 해제를 처리하는 다이얼로그.
    /// </summary>
    public class DzSp입력해제 : SydaZaDialog
    {
        #region Components...
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton OnOK;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnReleaseInput;
        #endregion

        #region 멤버변수
        /// <summary>
        /// Company value shown in label1 and used as the first insert parameter; if it is still
        /// empty at load, Load fills it from WorkspaceContext.Connection.
        /// </summary>
        private string m_회사명 = string.Empty;
        private string m_컴퓨터명 = string.Empty;

        /// <summary>
        /// Set to true in Load only when the repository's Platform entry equals "2"; while true,
        /// the release shortcut is ignored and the dialog shows the close-only layout.
        /// </summary>
        private bool isVirture = false;
        #endregion

        #region 다이얼로그 속성

        /// <summary>
        /// Write-only; set it before the form loads, otherwise Load falls back to the connection's
        /// company.
        /// </summary>
        public string 회사명
        {
            set { m_회사명 = value; }
        }

        #endregion

        #region 생성자...
        public DzSp입력해제()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }
        #endregion
        #region Dispose...
        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form 디자이너에서 생성한 코드
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.OnOK = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnReleaseInput = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.panel_비즈니스버튼영역.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnReleaseInput);
            this.panel_비즈니스버튼영역.Controls.Add(this.OnOK);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 136);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(635, 41);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "test";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "test";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "test";
            // 
            // OnOK
            // 
            this.OnOK.BackColor = System.Drawing.Color.Transparent;
            this.OnOK.Focusable = false;
            this.OnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OnOK.GuideKey = null;
            this.OnOK.Location = new System.Drawing.Point(174, 9);
            this.OnOK.Name = "OnOK";
            this.OnOK.Size = new System.Drawing.Size(119, 22);
            this.OnOK.TabIndex = 0;
            this.OnOK.Text = "확인(조회만 사용)";
            this.OnOK.TextKey = "";
            this.OnOK.UseVisualStyleBackColor = false;
            this.OnOK.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.OnOK_Click);
            // 
            // btnReleaseInput
            // 
            this.btnReleaseInput.BackColor = System.Drawing.Color.Transparent;
            this.btnReleaseInput.Focusable = false;
            this.btnReleaseInput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReleaseInput.GuideKey = null;
            this.btnReleaseInput.Location = new System.Drawing.Point(296, 9);
            this.btnReleaseInput.Name = "btnReleaseInput";
            this.btnReleaseInput.Size = new System.Drawing.Size(164, 22);
            this.btnReleaseInput.TabIndex = 1;
            this.btnReleaseInput.Text = "제한해제(Ctrl + Shift + K)";
            this.btnReleaseInput.TextKey = "";
            this.btnReleaseInput.UseVisualStyleBackColor = false;
            this.btnReleaseInput.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnReleaseInput_Click);
            // 
            // DzSp입력해제
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 179);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DzSp입력해제";
            this.Text = "SydaZaDialog";
            this.Title = "[컨버트한 회사 안내]";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DzSp입력해제_Load);
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region OnKeyUp...
        /// <summary>
        /// 키입력 메시지에 대한 OnKeyUp 메소드를 처리한다. 
        /// </summary>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            // The shortcut is honored only when Load did not set isVirture.
            if (!isVirture)
            {
                if (e.Control && e.Shift && e.KeyCode == System.Windows.Forms.Keys.K)
                {
                    // Nothing is changed unless the user answers Yes.
                    if (SydaZaMessageBox.Show("이미 Smart A v2.0 으로 변환된 데이터의 입력제한을 해제하셨습니다.\r\n" +
                                            "이대로 입력하시겠습니까?",
                        "경고",
                        SydaZaMessageBoxButtons.YesNo,
                        SydaZaMessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            //입력제한 INI 수정
                            using (Melralia.Digital.SystemRepository.IRepository iniRepo = new Melralia.Digital.SystemRepository.Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", Melralia.Digital.SystemRepository.OpenTypeEnum.RW))
                            {
                                // Stores the string "true" under the menu-input key through the
                                // repository opened with RW; this is the setting that lifts the
                                // restriction.
                                iniRepo.Set("Melralia/Digital/Application/iPlus/MainBrowser", "메뉴입력가능", "true");

                                // Set before the history insert, so if the insert throws, the
                                // result stays OK and the finally block still closes the form.
                                this.DialogResult = DialogResult.OK;

                                //이력 저장
                                DB에입력해제이력저장();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            // Runs whether or not the write succeeded, so the dialog closes after
                            // any confirmed Yes.
                            this.Close();
                        }
                    }
                }
            }

            // Escape closes the dialog in both modes, regardless of isVirture.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();

            base.OnKeyUp(e);
        }

        #endregion

        #region 이벤트헨들러
        private void OnOK_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
        }

        protected override void OnShown(EventArgs e)
        {
        }
        #endregion

        #region private 함수
        private void btnReleaseInput_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // This button only explains the shortcut; it never lifts the restriction itself.
            SydaZaMessageBox.Show("사용자의 실수를 방지하기 위해 KEYBOARD [Ctrl + Shift + K]만 허용합니다",
                "안내",
                SydaZaMessageBoxButtons.OK,
                SydaZaMessageBoxIcon.Information);
        }

        private void DB에입력해제이력저장()
        {
            //입력 해제 이력 작성하기
            try
            {
                // The placeholders line up with the object array below: {0} is the company and {1}
                // is the computer name. The insert date, IP and user ID come from GETDATE and the
                // two functions named in the query.
                string query = @"INSERT INTO FTS_CONVERTAFTER_LIMIT(CD_COM,NM_PC,DT_INSERT,IP_INSERT,ID_INSERT)
                            VALUES ({0},{1},GETDATE(),UDF_FSYS0002_SR_GETUSERIP(),UDF_FSYS0002_SR_GETUSERID())";
                this.ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum.Business,
                    query,
                    new object[] { this.m_회사명, m_컴퓨터명 },
                    new string[] { "UDF_FSYS0002_SR_GETUSERIP", "UDF_FSYS0002_SR_GETUSERID" });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        private void DzSp입력해제_Load(object sender, EventArgs e)
        {
            using (Melralia.Digital.SystemRepository.Repository repository = new Melralia.Digital.SystemRepository.Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A"))
            {
                if (repository.Exists("Melralia/Digital/Install/iPlus", "Platform"))
                {
                    string platform = repository.Get("Melralia/Digital/Install/iPlus", "Platform");
                    // Only the exact string "2" switches to the isVirture layout; a missing entry
                    // or any other value keeps the release path.
                    if (platform == "2")
                    {
                        isVirture = true;
                    }
                }
            }

            // An empty name means the caller never set the 회사명 property.
            if (m_회사명 == string.Empty)
                m_회사명 = WorkspaceContext.Connection.회사.ToString();

            // The computer name is read on every load and stored with the release history.
            m_컴퓨터명 = System.Windows.Forms.SystemInformation.ComputerName;


            if (!isVirture)
            {
                label1.Text = string.Format("로그인한 회사[{0}]의 \"기수 및 년도 데이터\"는 업그레이드된 Smart A v2.0 으로 데이터가 변환 되었습니다.", m_회사명);
                label2.Text = string.Format("조회및 인쇄는 가능하나 이중입력의 실수를 방지하고자 입력이 제한됩니다.");

                label3.Text = "입력 제한을 해제하시려면 제한해제[Ctrl + Shift + K]로 해제하여 입력하시기 바랍니다";
            }
            else
            {
                // In isVirture mode the OK button becomes a plain close button, the release button
                // and label3 are hidden, and the form is resized to fit two lines.
                btnReleaseInput.Visible = false;
                OnOK.Text = "닫기";
                label3.Visible = false;
                this.Width = 680;
                this.Height = 150;

                label1.Text = "현재 회사를 포함한 (구)SmartA 데이터는 업그레이드 된 SmartA 2.0 으로 데이터가 변환 되었습니다.(2014년~2015년)";
                label2.Text = "(구) SmartA 사용은 불가능 합니다. 프로그램 사용은 고객센터(1600-0000(7번) 야간 02-0000-0000)로 문의 하여 주십시요.";

            }
        }
    }

}

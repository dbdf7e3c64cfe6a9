/*
 * A notice dialog that shows a fixed message and a checkbox. When the OK button is clicked or
 * Enter is released, it copies the checkbox state into m_showMsg (read through SHOWMSG), sets
 * DialogResult to OK and closes. Most overrides only forward to the base dialog.
 */
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Framework.Windows.Interfaces;
using System.Drawing;
using System.Windows.Forms;

namespace CONTROL.SecurityIPLUS
{
	public class Dlg_VERCHK_SMARTA : SydaZaDialog
	{
		
		/// <summary>
		/// Stays false until the dialog is closed through OK or Enter, because only those handlers
		/// copy the checkbox state.
		/// </summary>
		private bool m_showMsg;

		
		
		private global::System.ComponentModel.IContainer components;

		private SydaZaLabel dzLabel1;

		private SydaZaButton dzBtn_OK;

		private SydaZaCheckBox dzChk_ReMsg;

		public bool SHOWMSG
		{
			get
			{
				return this.m_showMsg;
			}
		}

		public Dlg_VERCHK_SMARTA()
		{
			this.InitializeComponent();
		}

		protected override void OnInitGrid()
		{
		}

		protected override void OnInitContainer()
		{
			base.OnInitContainer();
		}

		protected override void OnInitLoadData()
		{
			base.OnInitLoadData();
		}

		protected override void OnSetInitFocus()
		{
			base.OnSetInitFocus();
			// Initial focus goes to the checkbox, since the OK button is built with Focusable
			// false.
			this.dzChk_ReMsg.SetFocus(FocusPositionEnum.Right);
		}

		protected override void OnSysDelete(int nID)
		{
			base.OnSysDelete(nID);
		}

		protected override void OnFunctionKeyDown(DzKeyEventArgs e)
		{
			base.OnFunctionKeyDown(e);
		}

		protected override bool OnSetContextMenuItem(SydaZaContextMenuStrip menu, Control actionControl)
		{
			return base.OnSetContextMenuItem(menu, actionControl);
		}

		private void dzBtn_OK_Click(object sender, DzMouseEventArgs e)
		{
			this.m_showMsg = this.dzChk_ReMsg.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Repeats the OK-click steps on Enter key-up, so the checkbox state is recorded the same
		/// way.
		/// </summary>
		private void Dlg_FreeRef_MSG_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.m_showMsg = this.dzChk_ReMsg.Checked;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dzLabel1 = new SydaZaLabel();
			this.dzBtn_OK = new SydaZaButton();
			this.dzChk_ReMsg = new SydaZaCheckBox();
			this.panel_비즈니스버튼영역.SuspendLayout();
			base.SuspendLayout();
			this.panel_비즈니스버튼영역.Controls.Add(this.dzBtn_OK);
			this.panel_비즈니스버튼영역.Location = new Point(2, 126);
			this.panel_비즈니스버튼영역.Size = new Size(399, 41);
			this.dzLabel1.CurrentForeColor = Color.FromArgb(0, 0, 0);
			this.dzLabel1.DzLabelDeadLineType = 0;
			this.dzLabel1.DzLabelStepType = 0;
			this.dzLabel1.Font = new Font("굴림", 9f);
			this.dzLabel1.ForeColor = Color.FromArgb(0, 0, 0);
			this.dzLabel1.LabelToolTip = false;
			this.dzLabel1.Location = new Point(14, 34);
			this.dzLabel1.Name = "dzLabel1";
			this.dzLabel1.OutterLIneColor = Color.Empty;
			this.dzLabel1.Size = new Size(383, 60);
			this.dzLabel1.Text = "[안내] \r\n\r\n프로그램 버전이 낮아 암호화된 주민등록번호를 표시할 수 없습니다.\r\n최신버전으로 프로그램을 업그레이드 하십시요.";
			this.dzLabel1.TextKey = "";
			this.dzBtn_OK.BackColor = Color.Transparent;
			this.dzBtn_OK.DialogResult = DialogResult.OK;
			this.dzBtn_OK.Focusable = false;
			this.dzBtn_OK.ForeColor = Color.Black;
			this.dzBtn_OK.GuideKey = null;
			this.dzBtn_OK.Location = new Point(158, 9);
			this.dzBtn_OK.Name = "dzBtn_OK";
			this.dzBtn_OK.Size = new Size(83, 22);
			this.dzBtn_OK.TabIndex = 6;
			this.dzBtn_OK.Text = "확인(Enter)";
			this.dzBtn_OK.TextKey = "";
			this.dzBtn_OK.UseVisualStyleBackColor = false;
			this.dzBtn_OK.Click += new DzMouseEventHandler(this.dzBtn_OK_Click);
			this.dzChk_ReMsg.Location = new Point(16, 99);
			this.dzChk_ReMsg.Name = "dzChk_ReMsg";
			this.dzChk_ReMsg.Size = new Size(179, 22);
			this.dzChk_ReMsg.TabIndex = 5;
			this.dzChk_ReMsg.Text = "하루동안 보지않기";
			this.dzChk_ReMsg.TextKey = "";
			base.ClientSize = new Size(403, 169);
			base.CloseShow = false;
			base.Controls.Add(this.dzLabel1);
			base.Controls.Add(this.dzChk_ReMsg);
			base.Name = "Dlg_VERCHK_SMARTA";
			base.Title = "버젼오류";
			this.KeyUp += new KeyEventHandler(this.Dlg_FreeRef_MSG_KeyUp);
			base.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
			base.Controls.SetChildIndex(this.dzChk_ReMsg, 0);
			base.Controls.SetChildIndex(this.dzLabel1, 0);
			this.panel_비즈니스버튼영역.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	/// <summary>
	/// 보고서 스크립트가 Common.AddScript로 남긴 실행 기록을 모아(str) 보여 주는 창입니다.
	/// </summary>
	public class ScriptEventView : Form
	{
		public StringBuilder str = new StringBuilder();
		private TextBox _text;

		public ScriptEventView()
		{
			Text = "Script";
			ClientSize = new Size(500, 400);
			ShowInTaskbar = false;
			_text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
			Controls.Add(_text);
		}

		/// <summary>스크립트 기록을 받기 시작합니다.</summary>
		public void Common_OnAddScriptRegister()
		{
			Melralia.ReportDesigner.Components.Environment.Common.OnAddScript += Common_OnAddScript;
		}

		public void Common_OnAddScriptUnRegister()
		{
			Melralia.ReportDesigner.Components.Environment.Common.OnAddScript -= Common_OnAddScript;
		}

		private void Common_OnAddScript(object sender, EventArgs e)
		{
			str.AppendLine(Convert.ToString(sender));
		}

		/// <summary>모인 기록을 화면에 옮깁니다.</summary>
		public void SetText()
		{
			if (_text.InvokeRequired)
			{
				_text.BeginInvoke(new MethodInvoker(SetText));
				return;
			}
			_text.Text = str.ToString();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			SetText();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// 뷰어가 같은 인스턴스를 다시 띄우므로 닫기는 숨기기입니다.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}
}

/*
 * Edits an approval sign table of up to eight slots, each made of a SignTextBox and the SignPanel
 * at the same list index. Initialize loads an ApprovalInfo into the slot texts, a count box, a
 * delegate check box and a start/end box pair. The three KeyPress handlers keep each numeric box
 * at a single digit and enable only the first count slots. button_OK_Click writes the check state,
 * the start/end numbers and the enabled slot texts back into the held ApprovalInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	public partial class RegisterSignForm : UI.RDForm
	{
		public RegisterSignForm()
		{
			InitializeComponent();
			this._approvalInfo = new ApprovalInfo();

			// Index i here and in panelList is the same slot; the enable loops and OK map a count
			// of n to indexes 0 through n-1 by this order.
			signtextboxList.Add(signTextBox1);
			signtextboxList.Add(signTextBox2);
			signtextboxList.Add(signTextBox3);
			signtextboxList.Add(signTextBox4);
			signtextboxList.Add(signTextBox5);
			signtextboxList.Add(signTextBox6);
			signtextboxList.Add(signTextBox7);
			signtextboxList.Add(signTextBox8);

			panelList.Add(panel1);
			panelList.Add(panel2);
			panelList.Add(panel3);
			panelList.Add(panel4);
			panelList.Add(panel5);
			panelList.Add(panel6);
			panelList.Add(panel7);
			panelList.Add(panel8);
		}

		/// <summary>
		/// Chains to the parameterless constructor so both slot lists are filled before Initialize
		/// indexes them.
		/// </summary>
		public RegisterSignForm(ApprovalInfo approvalInfo)
			:this()
		{
			this.Initialize(approvalInfo);
		}

		private List<SignTextBox> signtextboxList = new List<SignTextBox>();
		private List<SignPanel> panelList = new List<SignPanel>();
        /// <summary>
        /// Replaced by Initialize with the caller's ApprovalInfo; OK writes into whatever is held
        /// here.
        /// </summary>
        private ApprovalInfo _approvalInfo;
        public ApprovalInfo ApprovalInfoSign
        {
            get { return _approvalInfo; }
            set { _approvalInfo = value; }
        }

		/// <summary>
		/// Count box. A digit 0–8 becomes the new count and may first lower the start, or else the
		/// end, to it. Example: start 3, end 5, key 4: 4 is not below 3 but is below 5, so end and
		/// count both become 4. A 9 sets the count to 8, and a backspace changes nothing.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 숫자만 입력 가능
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back)) 
			{
				e.Handled = true;
			}
			else
			{
				if (IsInputPossible(e.KeyChar))
				{
					// 입력할 숫자가 범위 안쪽에 해당하고 결재란 수와 결재라인의 시작 수, 함께 적용 숫자중 가장 작은 숫자인 곳에 입력
					if (Convert.ToInt32(Convert.ToString(e.KeyChar)) < Convert.ToInt32(textBox_decideStart.Text))
					{
						textBox_decideStart.Text = Convert.ToString(e.KeyChar);
					}
					else if (Convert.ToInt32(Convert.ToString(e.KeyChar)) < Convert.ToInt32(textBox_decideEnd.Text))
					{
						textBox_decideEnd.Text = Convert.ToString(e.KeyChar);
					}
					this.textBox_approvalTableCount.Text = Convert.ToString(e.KeyChar);
				}
				else if ((int)e.KeyChar != 8)
				{
					this.textBox_approvalTableCount.Text = "8";
				}
				
				// Enables the first count slots and disables the rest, e.g. a count of 3 enables
				// indexes 0–2.
				for (int i = 0; i < 8; i++)
				{
					if (i >= 0 && i < Convert.ToInt32(this.textBox_approvalTableCount.Text))
					{
						this.signtextboxList[i].Enabled = true;
						this.panelList[i].Enabled = true;
					}
					else
					{
						this.signtextboxList[i].Enabled = false;
						this.panelList[i].Enabled = false;
					}
				}

				// Suppresses the typed key so the box shows only the digit set above.
				e.Handled = true;
			}
			

			//Cursor를 뒷쪽 위치로 이동시킴
			textBox_approvalTableCount.SelectionStart = textBox_approvalTableCount.Text.Length;
		}

		/// <summary>
		/// Start box: a digit above the count is replaced by the count, e.g. count 4 and key 6 give
		/// start 4; otherwise the digit becomes the start.
		/// </summary>
		private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 숫자만 입력 가능
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
			{
				e.Handled = true;
			}
			else
			{
				// Handled stops the typed key from being appended, so a 9 or a backspace leaves the
				// field as it was.
				if (IsInputPossible(e.KeyChar))
				{
					// 입력할 숫자가 범위 안쪽에 해당하면 입력
					if (Convert.ToInt32(Convert.ToString(e.KeyChar)) < 0 || Convert.ToInt32(Convert.ToString(e.KeyChar)) > Convert.ToInt32(textBox_approvalTableCount.Text))
					{
						textBox_decideStart.Text = textBox_approvalTableCount.Text;
						e.Handled = true;
					}
					else
					{
						textBox_decideStart.Text = Convert.ToString(e.KeyChar);
					}
				}
				e.Handled = true;
			}
			//Cursor를 뒷쪽 위치로 이동시킴
			textBox_decideStart.SelectionStart = textBox_decideStart.Text.Length;
		}

		/// <summary>
		/// End box: a digit below the start or above the count falls back to the count, e.g. start
		/// 2, count 5 and key 1 give end 5.
		/// </summary>
		private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 숫자만 입력 가능
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
			{
				e.Handled = true;
			}
			else
			{
				if (IsInputPossible(e.KeyChar))
				{
					// 입력할 숫자가 범위 안쪽에 해당하면 입력
					if (Convert.ToInt32(Convert.ToString(e.KeyChar)) < Convert.ToInt32(textBox_decideStart.Text) || 
                        Convert.ToInt32(Convert.ToString(e.KeyChar)) > Convert.ToInt32(textBox_approvalTableCount.Text))
					{
						this.textBox_decideEnd.Text = this.textBox_approvalTableCount.Text;
						e.Handled = true;
					}
					else
					{
						textBox_decideEnd.Text = Convert.ToString(e.KeyChar);
					}
				}
				e.Handled = true;
			}
			//Cursor를 뒷쪽 위치로 이동시킴
			textBox_decideEnd.SelectionStart = textBox_decideEnd.Text.Length;
		}

		/// <summary>
		/// Called only after the digit-or-backspace filter; backspace (code 8) and 9 return false,
		/// 0 through 8 return true.
		/// </summary>
		private bool IsInputPossible(char keychar)
		{
			if ((int)keychar == 8)
			{
				// 백스페이스
				return false;
			}

			if (Convert.ToInt32(Convert.ToString(keychar)) >= 0 && Convert.ToInt32(Convert.ToString(keychar)) <= 8)
			{
				// 적당한 범위
				return true;
			}
			else
			{
				// 범위 외
				return false;
			}
		}

		/// <summary>
		/// Closes without touching _approvalInfo, so the loaded data stays as it was.
		/// </summary>
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Setting DialogResult to OK at the end closes the form when it is shown with ShowDialog.
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{

            _approvalInfo.IsShowDelegate = checkBox_decide.Checked;
            _approvalInfo.DelegateFromNumber = Convert.ToInt32(textBox_decideStart.Text);
            _approvalInfo.DelegateToNumber = Convert.ToInt32(textBox_decideEnd.Text);

			// 설정을 초기화
			_approvalInfo.StringList.Clear();
			
			// Only the first count slots are saved, so text left in disabled slots is dropped; a
			// count of 2 saves slots 1 and 2.
			for (int i = 0; i < Convert.ToInt32(textBox_approvalTableCount.Text); i++)
			{
				_approvalInfo.StringList.Add(signtextboxList[i].Text);
			}

			// Dialog 창 닫기
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// A null StringList is replaced with an empty one, giving a count of 0 with every slot
		/// disabled; otherwise entry i fills slot i, so the list is expected to hold at most eight
		/// entries.
		/// </summary>
		private void Initialize(ApprovalInfo approvalInfo)
		{
			if (approvalInfo.StringList == null)
			{
				approvalInfo.StringList = new List<string>();
			}
			else
			{
				// 리스트 개수만큼 추가
				for (int i = 0; i < approvalInfo.StringList.Count; i++)
				{
					this.signtextboxList[i].Text = approvalInfo.StringList[i];
				}

			}
			
			this.textBox_approvalTableCount.Text = approvalInfo.StringList.Count.ToString(); 
			
			for (int i = 0; i < 8; i++)
			{
				if (i >= 0 && i < Convert.ToInt32(this.textBox_approvalTableCount.Text))
				{
                    this.signtextboxList[i].Enabled = true;
					this.panelList[i].Enabled = true;
				}
				else
				{
                    this.signtextboxList[i].Enabled = false;
					this.panelList[i].Enabled = false;
				}
			}

            this.checkBox_decide.Checked = approvalInfo.IsShowDelegate;
            this.textBox_decideStart.Text = approvalInfo.DelegateFromNumber.ToString();
            this.textBox_decideEnd.Text = approvalInfo.DelegateToNumber.ToString();
            // Kept so OK writes the edits into this passed-in ApprovalInfo, which ApprovalInfoSign
            // also returns.
            this._approvalInfo = approvalInfo;
		}
    }
}

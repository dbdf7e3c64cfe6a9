using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 참조 모니터의 표시 필터 창입니다. 수집된 루트 이름마다 체크 항목이 하나 있으며, 체크를 바꾸면
    /// 소유 창(<see cref="ReferenceMonitorForm"/>)의 트리에서 그 이름의 노드를 보이거나 숨깁니다.
    /// 각 이름의 루트 수를 세어, 마지막 루트가 제거되면 항목도 제거합니다. 닫기 버튼은 창을 숨기기만 합니다.
    /// </summary>
    internal sealed class ReferenceFilterForm : FormBase
    {
        private readonly CheckedListBox m_ListBox = new CheckedListBox();
        private readonly IDictionary<string, int> m_Counts = new Dictionary<string, int>();

        public ReferenceFilterForm()
        {
            this.m_ListBox.CheckOnClick = true;
            this.m_ListBox.Dock = DockStyle.Fill;
            this.m_ListBox.Sorted = true;
            this.m_ListBox.ItemCheck += this.ListBox_ItemCheck;
            this.Controls.Add(this.m_ListBox);
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.ShowInTaskbar = false;
            this.Text = "표시 필터";
        }

        /// <summary>모든 이름을 가져옵니다.</summary>
        public IList Items
        {
            get { return this.m_ListBox.Items; }
        }

        /// <summary>표시하도록 체크된 이름을 가져옵니다.</summary>
        public IList CheckedItems
        {
            get { return this.m_ListBox.CheckedItems; }
        }

        /// <summary>이름의 루트 수를 하나 늘립니다. 처음 보는 이름은 체크된 항목으로 추가됩니다.</summary>
        public void Add(string strName)
        {
            int nCount;
            this.m_Counts.TryGetValue(strName, out nCount);
            this.m_Counts[strName] = nCount + 1;
            if (!this.m_ListBox.Items.Contains(strName))
                this.m_ListBox.Items.Add(strName, true);
        }

        /// <summary>이름의 루트 수를 하나 줄입니다. 남은 루트가 없으면 항목을 제거합니다.</summary>
        public void Remove(string strName)
        {
            int nCount;
            if (!this.m_Counts.TryGetValue(strName, out nCount))
                return;
            if (--nCount > 0)
            {
                this.m_Counts[strName] = nCount;
                return;
            }
            this.m_Counts.Remove(strName);
            this.m_ListBox.Items.Remove(strName);
        }

        /// <summary>모든 루트가 지워졌을 때 호출됩니다. 수는 0이 되고, 체크 상태(필터 설정)는 유지됩니다.</summary>
        public void ResetCount()
        {
            this.m_Counts.Clear();
        }

        private void ListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ReferenceMonitorForm owner = this.Owner as ReferenceMonitorForm;
            if (owner == null)
                return;

            bool bChecked = e.NewValue == CheckState.Checked;
            int nCheckedCount = this.m_ListBox.CheckedItems.Count + (bChecked ? 1 : -1);
            owner.BeginUpdate();
            try
            {
                owner.UpdateContents((string)this.m_ListBox.Items[e.Index], bChecked);
            }
            finally
            {
                owner.EndUpdate();
            }
            owner.표시필터상태표시갱신(nCheckedCount != this.m_ListBox.Items.Count);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}

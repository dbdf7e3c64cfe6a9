using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.Interface;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    /// <summary>
    /// 입력 컨트롤을 흐르듯 늘어놓는 판. 안에 든 컨트롤의 들어감, 이동, 키, 코드도움 알림을 자기 이벤트로 넘기고,
    /// 보이기 설정을 화면 설정 파일에 저장한다(IDzConfigurable).
    /// </summary>
    [ToolboxItem(true)]
    public class SydaZaContainer : FlowLayoutPanel, IDzConfigurable, IBindManager
    {
        /// <summary>
        /// 바탕: 색(BackColor), 부모 바탕을 그대로(NullValue), 스킨 그림(UserPaint).
        /// </summary>
        public enum ContainerBgMode
        {
            Color,
            NullValue,
            UserPaint,
        }

        private ContainerBgMode _backGroundMode = ContainerBgMode.Color;

        public event DzEventHandler EnterCell;
        public event DzEditEventHandler FinishEdit;
        public event DzMoveFocusEventHandler MoveCell;
        public new event DzKeyEventHandler KeyDown;
        public event DzCodeHelpEventHandler CodeHelp;
        public event DzCodeHelpEventHandler CodeSearch;
        public event ModifiedEventHandler ModifiedData;

        private int _bindRowIndex = -1;

        /// <summary>The grid's current row: each bound control (BindText) shows its column.</summary>
        public void SetDataRow(int nRowIndex, DataRow RowData)
        {
            _bindRowIndex = nRowIndex;
            if (RowData == null) return;
            foreach (Control control in Controls)
            {
                IDzControl bound = control as IDzControl;
                if (bound != null && !string.IsNullOrEmpty(bound.BindText) && RowData.Table.Columns.Contains(bound.BindText))
                    bound.SetBindData(RowData[bound.BindText]);
            }
        }

        /// <summary>Tells the grid that a bound column of the current row was edited here.</summary>
        public void SetModifiedData(string ColumnName, object Value)
        {
            if (ModifiedData != null) ModifiedData(this, new ModifiedEventArsg(_bindRowIndex, ColumnName, Value));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            IFocusableBase focusable = e.Control as IFocusableBase;
            if (focusable != null)
            {
                focusable.EnterCell += (s, a) => { if (EnterCell != null) EnterCell(s, a); };
                focusable.MoveCell += (s, a) => { if (MoveCell != null) MoveCell(s, a); };
            }
            IEditableBase editable = e.Control as IEditableBase;
            if (editable != null) editable.FinishEdit += (s, a) => { if (FinishEdit != null) FinishEdit(s, a); };
            IKeyboardBase keyboard = e.Control as IKeyboardBase;
            if (keyboard != null) keyboard.KeyDown += (s, a) => { if (KeyDown != null) KeyDown(s, a); };
            IDzCodeHelpable codeHelpable = e.Control as IDzCodeHelpable;
            if (codeHelpable != null)
            {
                codeHelpable.CodeHelp += (s, a) => { if (CodeHelp != null) CodeHelp(s, a); };
                codeHelpable.CodeSearch += (s, a) => { if (CodeSearch != null) CodeSearch(s, a); };
            }
        }

        /// <summary>
        /// 안쪽 컨트롤마다 줄을 바꿀지(true면 한 줄에 하나).
        /// </summary>
        [DefaultValue(false)]
        public bool AutoFlowBreak
        {
            get { return FlowDirection == FlowDirection.TopDown; }
            set { FlowDirection = value ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        [DefaultValue(ContainerBgMode.Color)]
        public ContainerBgMode BackGroundMode
        {
            get { return _backGroundMode; }
            set
            {
                _backGroundMode = value;
                BackgroundImage = value == ContainerBgMode.UserPaint ? Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.SubBand_BackCenter) : null;
                if (value == ContainerBgMode.NullValue) BackColor = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// 보이는 첫(First) 또는 마지막(Last) 컨트롤로 포커스를 옮긴다.
        /// </summary>
        public void SetFocus(FocusPositionEnum pos)
        {
            Control target = null;
            foreach (Control c in Controls)
            {
                if (!c.Visible || !c.Enabled) continue;
                target = c;
                if (pos != FocusPositionEnum.Last) break;
            }
            if (target == null) return;
            IFocusableBase focusable = target as IFocusableBase;
            if (focusable != null) focusable.SetFocus(pos); else target.Focus();
        }

        public DzConfigurationItem GetConfig()
        {
            DzContainerConfigurationItem item = new DzContainerConfigurationItem();
            item.Name = Name;
            foreach (Control c in Controls)
                item.DzCompositeItems.Add(new DzCompositeItem { Name = c.Name, Visible = c.Visible });
            return item;
        }

        public void SetConfig(DzConfigurationItem item)
        {
            DzContainerConfigurationItem config = item as DzContainerConfigurationItem;
            if (config == null) return;
            foreach (DzCompositeItem composite in config.DzCompositeItems)
                if (!string.IsNullOrEmpty(composite.Name) && Controls.ContainsKey(composite.Name)) Controls[composite.Name].Visible = composite.Visible;
        }
    }
}

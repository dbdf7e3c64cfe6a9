using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public delegate void SpCellClickEventHandler(object sender, SpCellClickEventArgs e);
    public delegate void SpExceptionCatchedEventHandler(object sender, SpExceptionCatchedEventArgs e);
    public delegate void SpToolTipPropertyChangedEventHandler(object sender, SpToolTipPropertyID id);

    /// <summary>Represents an event that has no data beyond its sender.</summary>
    public class SpMelraliaEventArgs : EventArgs
    {
    }

    /// <summary>데이터 행 추가/삭제 이벤트 (삭제 이벤트도 같은 인자를 씁니다)</summary>
    public class SpAddRowEventArgs : SpMelraliaCancelEventArgs
    {
        public SpAddRowEventArgs(int row, int dataIndex) { Row = row; DataIndex = dataIndex; }
        public int Row { get; set; }
        public int DataIndex { get; set; }
        /// <summary>추가할(지울) 데이터 행. 추가 전에 값을 미리 채울 수 있습니다.</summary>
        public System.Data.DataRow NewDataRow { get; set; }
        /// <summary>추가 후 새 행으로 이동할지 여부</summary>
        public bool Selectable { get; set; }
        /// <summary>추가 후 이동할 열 이름</summary>
        public string SelectableColName { get; set; }
    }

    public class SpBeforeCellCheckEventArgs : SpMelraliaCancelEventArgs
    {
        public SpBeforeCellCheckEventArgs(int row, int col, CheckEnum check) { Row = row; Col = col; CheckState = check; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        /// <summary>바뀌기 전의 체크 상태</summary>
        public CheckEnum CheckState { get; private set; }
    }

    public class SpCheckedChangedEventArgs : SpMelraliaCancelEventArgs
    {
        public SpCheckedChangedEventArgs(int row, int col, CheckEnum check) { Row = row; Col = col; Checked = check; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        /// <summary>바뀐 뒤의 체크 상태</summary>
        public CheckEnum Checked { get; private set; }
    }

    public class SpBeforeContextMenuShowEventArgs : SpMelraliaCancelEventArgs
    {
        public SpBeforeContextMenuShowEventArgs(int row, int col, ContextMenuStrip menu) { Row = row; Col = col; ContextMenuStrip = menu; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public ContextMenuStrip ContextMenuStrip { get; private set; }
    }

    /// <summary>목록 팝업을 띄우기 전. 목록(KeyData/ValueData), 띄울 위치, 팝업을 바꿀 수 있습니다. Cancel하면 PopUpHost를 씁니다.</summary>
    public class SpPopupDropDownEventArgs : SpMelraliaCancelEventArgs
    {
        public SpPopupDropDownEventArgs(int row, int col, object oldValue) { Row = row; Col = col; OldValue = oldValue; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public object OldValue { get; private set; }
        public string[] KeyData { get; set; }
        public string[] ValueData { get; set; }
        public SpIDropDownPopHost PopUpHost { get; set; }
        public object UserData { get; set; }
        public System.Drawing.Point Location { get; set; }
    }

    public class SpCellMoveEventArgs : SpMelraliaCancelEventArgs
    {
        public SpCellMoveEventArgs(SpKeyDirectionEnum direction, CellRange oldRange, CellRange newRange) { KeyDirection = direction; OldRange = oldRange; NewRange = newRange; }
        public SpKeyDirectionEnum KeyDirection { get; private set; }
        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; set; }
    }

    public class SpCheckBoxRClickButtonEventArgs : EventArgs
    {
        public SpCheckBoxRClickButtonEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class SpCodeHelpEventArgs : SpMelraliaCancelEventArgs
    {
        public SpCodeHelpEventArgs(SpCodeHelpActionEnum action, int row, int col, string helpId, string clsId, string assemblyPath)
            : this(action, row, col, helpId, clsId, assemblyPath, null) { }
        public SpCodeHelpEventArgs(SpCodeHelpActionEnum action, int row, int col, string helpId, string clsId, string assemblyPath, Melralia.Interface.Business.IWorkspaceContext context)
        { Action = action; Row = row; Col = col; HelpID = helpId; ClsID = clsId; AssemblyPath = assemblyPath; WorkspaceContext = context; }
        public SpCodeHelpActionEnum Action { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public string HelpID { get; private set; }
        public string ClsID { get; private set; }
        public string AssemblyPath { get; private set; }
        public Melralia.Interface.Business.IWorkspaceContext WorkspaceContext { get; private set; }
        /// <summary>코드도움 창의 종류 (HelpWindow일 때)</summary>
        public SpHelpWindowActionEnum HelpWindowAction { get; set; }
        public SpCodeHelpActionEnum HelpAction { get { return Action; } }
        /// <summary>입력한 값과 편집 전의 값</summary>
        public object InputData { get; set; }
        public object OldData { get; set; }
        /// <summary>처리기가 돌려주는 코드와 이름</summary>
        public string CodeText { get; set; }
        public string ValueText { get; set; }
        /// <summary>처리 후 셀을 자동으로 옮길지, 옮길 위치</summary>
        public bool CellAutoMoving { get; set; } = true;
        public int MoveRow { get; set; } = -1;
        public int MoveCol { get; set; } = -1;

        Melralia.Interface.Business.View.IBusinessCodeHelp _instance;
        /// <summary>HelpID가 가리키는 코드도움 화면 (ClsID의 클래스를 AssemblyPath에서 처음 쓸 때 만듭니다)</summary>
        public Melralia.Interface.Business.View.IBusinessCodeHelp Instance
        {
            get
            {
                if (_instance == null && !string.IsNullOrEmpty(ClsID))
                    _instance = Melralia.Fuzzy.Framework.FuzzyFramework.Loader.CodeHelpLoader.LoadDirectly(null, ClsID, WorkspaceContext, AssemblyPath);
                return _instance;
            }
        }
    }

    public class SpExceptionCatchedEventArgs : EventArgs
    {
        public SpExceptionCatchedEventArgs(Exception ex) { Exception = ex; }
        public Exception Exception { get; private set; }
    }

    public class SpFinishEditEventArgs : SpMelraliaCancelEventArgs
    {
        public SpFinishEditEventArgs(int row, int col, object oldData, object newData) { Row = row; Col = col; OldData = oldData; NewData = newData; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public object OldData { get; private set; }
        public object NewData { get; set; }
    }

    public class SpRowColHeaderClickEventArgs : EventArgs
    {
        public SpRowColHeaderClickEventArgs(SpHeaderTypeEnum headerType, int row, int col, MouseButtons button, int clicks, int x, int y)
        { HeaderType = headerType; Row = row; Col = col; Button = button; Clicks = clicks; X = x; Y = y; }
        public SpHeaderTypeEnum HeaderType { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public MouseButtons Button { get; private set; }
        public int Clicks { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        /// <summary>헤더가 체크 열인지 여부 (처리기가 바꿀 수 있음)</summary>
        public bool CheckBox { get; set; }
        public bool Cancel { get; set; }
    }
}

namespace Melralia.ReportDesigner.Components.Controls.FixedTable
{
    /// <summary>
    /// 결재란 도구의 종류. 도구는 이 종류를 3열 2행의 결재란 고정 테이블(ControlFixedTable, IsApprovalBox)로 만든다.
    /// </summary>
    public class ControlApprovalBox : ControlFixedTable
    {
    }
}

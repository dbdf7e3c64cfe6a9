/*
 * Lets a component expose a settable flag marking whether it is an approval base.
 */
namespace Melralia.ReportDesigner.Components.Interface
{
    public interface IApprovalBase
    {
        bool IsApprovalBase { get; set; }
    }
}

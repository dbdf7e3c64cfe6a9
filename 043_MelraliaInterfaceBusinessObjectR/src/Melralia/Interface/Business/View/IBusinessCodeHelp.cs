using System;
using System.Data;
using System.Windows.Forms;
using Melralia.Interface.Business;

namespace Melralia.Interface.Business.View
{
    /// <summary>
    /// 코드도움 화면.
    /// </summary>
    public interface IBusinessCodeHelp : IBusinessItem
    {
        string ViewID { get; set; }
        string LogicID { get; set; }
        object[] Parameters { get; set; }
        DataRow[] Result { get; set; }
        bool Search();
        DialogResult Show(bool bMultiSelect);
        IBusinessCodeHelp New(IWorkspaceContext newContext);
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;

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

        /// <summary>
        /// 코드도움 조회에 넘길 이름 붙은 입력값.
        /// </summary>
        IDictionary<string, object> Inputs { get; }
        IDictionary<string, ILogic> BusinessLogics { get; }
        DataRow[] Result { get; set; }
        bool Search();
        DialogResult Show(bool bMultiSelect);
        IBusinessCodeHelp New(IWorkspaceContext newContext);
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melralia.Interface.Business.View
{
    /// <summary>
    /// 프레임워크가 읽어 들인 업무 화면: 입력값과 실제 창.
    /// </summary>
    public interface IBusinessForm : IBusinessItem
    {
        IDictionary<string, object> Inputs { get; }
        Form SystemForm { get; }
    }
}

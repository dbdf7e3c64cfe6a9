using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melralia.Interface.Business.View
{
    /// <summary>
    /// 입력값을 받고 결과값을 돌려주는 화면.
    /// </summary>
    public interface IDataView
    {
        IDictionary<string, object> Inputs { get; }
        IDictionary<string, object> Outputs { get; }
    }

    /// <summary>
    /// 프레임워크가 읽어 들인 업무 화면: 입력값, 결과값과 실제 창.
    /// </summary>
    public interface IBusinessForm : IBusinessItem, IDataView
    {
        Form SystemForm { get; }
    }
}

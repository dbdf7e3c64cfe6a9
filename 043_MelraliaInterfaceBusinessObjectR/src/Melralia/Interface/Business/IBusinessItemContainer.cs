using System;
using System.Collections.Generic;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 업무 객체, 코드도움, 업무 로직을 "클래스ID@어셈블리" 키로 담는 화면(컨테이너).
    /// 없는 키는 null이다.
    /// </summary>
    public interface IBusinessItemContainer
    {
        string ID { get; set; }
        IDictionary<string, object> BusinessObjects { get; }
        IDictionary<string, IBusinessCodeHelp> BusinessCodeHelps { get; }
        IDictionary<string, ILogic> BusinessLogics { get; }
    }
}

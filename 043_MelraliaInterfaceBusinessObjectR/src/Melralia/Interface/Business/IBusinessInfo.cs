using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 작업공간이 가리키는 업무(메뉴) 정보.
    /// </summary>
    public interface IBusinessInfo
    {
        string BusinessID { get; set; }
        string BusinessName { get; set; }
        string ModuleID { get; set; }
        string ModuleName { get; set; }
        BusinessTypeEnum BusinessType { get; set; }
    }
}

using System;

namespace Melralia.Application.ExpansionPack.Web
{
    /// <summary>
    /// .asmx 웹서비스 동적 호출기. 일은 Melralia.BravoVex.SmartA.ExpansionPack.Web.DynamicWebSeriveInvoker가 합니다.
    /// </summary>
    public class DynamicWebSeriveInvoker : Melralia.BravoVex.SmartA.ExpansionPack.Web.DynamicWebSeriveInvoker
    {
        public DynamicWebSeriveInvoker(Uri webServiceUrl) : base(webServiceUrl)
        {
        }
    }
}

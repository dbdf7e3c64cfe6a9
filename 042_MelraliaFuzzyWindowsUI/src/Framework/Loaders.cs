using System;
using Melralia.Framework.Business.Impl.View;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Melralia.Fuzzy.Framework.Loaders
{
    public partial class FrameworkLoader
    {
        private readonly BusinessFormLoader businessFormLoader = new BusinessFormLoader();
        private readonly BusinessLoader businessLoader = new BusinessLoader();
        private readonly BusinessObjectLoader businessObjectLoader = new BusinessObjectLoader();
        private readonly StoredProcedureLoader storedProcedureLoader = new StoredProcedureLoader();
        private readonly BusinessCodeHelpLoader businessCodeHelpLoader = new BusinessCodeHelpLoader();

        public BusinessFormLoader BusinessFormLoader { get { return businessFormLoader; } }
        public BusinessLoader BusinessLoader { get { return businessLoader; } }
        public BusinessObjectLoader BusinessObjectLoader { get { return businessObjectLoader; } }
        public StoredProcedureLoader StoredProcedureLoader { get { return storedProcedureLoader; } }
        public BusinessCodeHelpLoader BusinessCodeHelpLoader { get { return businessCodeHelpLoader; } }

        /// <summary>
        /// 항목을 만들고 작업공간과 상위 항목(owner)을 넘긴다.
        /// </summary>
        internal static object Load(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            object item = CreateItem(classID, context, assemblyName);
            IBusinessItem parent = owner as IBusinessItem;
            if (item is BusinessFormBase) ((BusinessFormBase)item).ParentBusinessItem = parent;
            else if (item is BusinessObjectBase) ((BusinessObjectBase)item).ParentBusinessItem = parent;
            else if (item is BusinessUserControlBase) ((BusinessUserControlBase)item).ParentBusinessItem = parent;
            return item;
        }
    }

    /// <summary>
    /// 업무 화면 로더("클래스ID", 어셈블리 파일).
    /// </summary>
    public class BusinessFormLoader
    {
        public IBusinessForm LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return (IBusinessForm)FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }

    /// <summary>
    /// 업무 처리 계층(로직) 로더.
    /// </summary>
    public class BusinessLoader
    {
        public object LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }

    /// <summary>
    /// 업무 객체(회사, 환경설정 ...) 로더.
    /// </summary>
    public class BusinessObjectLoader
    {
        public object LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }

    /// <summary>
    /// 저장 프로시저 로직 로더("클래스ID@어셈블리").
    /// </summary>
    public class StoredProcedureLoader
    {
        public ILogic LoadDirectly(object owner, string classID, IWorkspaceContext context)
        {
            return (ILogic)FrameworkLoader.Load(owner, classID, context, null);
        }
    }

    /// <summary>
    /// 업무 코드도움 로더.
    /// </summary>
    public class BusinessCodeHelpLoader
    {
        public IBusinessCodeHelp LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return (IBusinessCodeHelp)FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }
}

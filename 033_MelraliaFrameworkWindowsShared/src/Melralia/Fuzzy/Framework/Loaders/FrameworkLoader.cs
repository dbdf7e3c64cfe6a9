using System;
using System.IO;
using System.Reflection;
using Melralia.Interface.Business;
using Melralia.Interface.Business.View;

namespace Melralia.Fuzzy.Framework.Loaders
{
    /// <summary>
    /// 종류별 업무 항목 로더 모음.
    /// </summary>
    public partial class FrameworkLoader
    {
        private readonly CodeHelpLoader codeHelpLoader = new CodeHelpLoader();

        public CodeHelpLoader CodeHelpLoader
        {
            get { return codeHelpLoader; }
        }

        /// <summary>
        /// "클래스ID@어셈블리" 또는 클래스ID와 어셈블리 파일명으로 업무 항목을 만들고 작업공간을 넘긴다.
        /// 어셈블리는 이미 읽힌 것 중에서, 없으면 프로그램 폴더에서 찾는다.
        /// </summary>
        internal static object CreateItem(string classID, IWorkspaceContext context, string assemblyName)
        {
            int at = classID.IndexOf('@');
            if (at >= 0)
            {
                if (string.IsNullOrEmpty(assemblyName)) assemblyName = classID.Substring(at + 1);
                classID = classID.Substring(0, at);
            }
            Type type = null;
            if (string.IsNullOrEmpty(assemblyName))
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    if ((type = a.GetType(classID, false, true)) != null) break;
            }
            else
            {
                string name = Path.GetFileNameWithoutExtension(assemblyName);
                Assembly asm = null;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    if (string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase)) { asm = a; break; }
                if (asm == null)
                    asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll"));
                type = asm.GetType(classID, false, true);
            }
            if (type == null) throw new TypeLoadException(classID);
            object item = Activator.CreateInstance(type);
            if (item is IWorkspaceContextContainer container) container.WorkspaceContext = context;
            return item;
        }
    }

    /// <summary>
    /// 코드도움 화면 로더.
    /// </summary>
    public class CodeHelpLoader
    {
        public IBusinessCodeHelp LoadDirectly(IBusinessItem owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return (IBusinessCodeHelp)FrameworkLoader.CreateItem(classID, context, assemblyName);
        }
    }
}

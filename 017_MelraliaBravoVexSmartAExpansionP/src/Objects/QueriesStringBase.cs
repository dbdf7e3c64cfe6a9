
/*
 * Base business object that binds to the framework's current workspace context when constructed
 * and gives subclasses the shared database type.
 */
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business;
using Melralia.Framework.Business.Impl.View;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
    public class QueriesStringBase : BusinessObjectBase
    {
        public QueriesStringBase()
        {
            // The cast makes construction throw if the workspace does not implement
            // IWorkspaceContextContainer.
            WorkspaceContext = ((IWorkspaceContextContainer)FuzzyFramework.Workspace).WorkspaceContext;
        }
        
        protected DatabaseType DatabaseType
        {
            get
            {
                return CommonMethods.DatabaseType;
            }
        }

        protected override void OnRequest()
        {
        }
    }
}

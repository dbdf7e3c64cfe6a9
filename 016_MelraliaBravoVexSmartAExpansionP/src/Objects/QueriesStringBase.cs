/*
 * Base business object that takes its workspace context from the framework workspace and reads the
 * database type from CommonMethods; its request handler does nothing.
 */
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Data;
using System.Data.Common;
using Melralia.Fuzzy.ERPU;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Framework.Business.Impl.View;
using Melralia.Interface.Business;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
    /// <summary>
    /// Query 조회 위한 클래스.
    /// </summary>
    public class QueriesStringBase : Melralia.Framework.Business.Impl.View.BusinessObjectBase
    {
        public QueriesStringBase()
        {
            // The cast requires the framework workspace to implement IWorkspaceContextContainer,
            // or construction throws InvalidCastException.
            WorkspaceContext = ((IWorkspaceContextContainer)FuzzyFramework.Workspace).WorkspaceContext;
        }

        /// <summary>
        /// DB 종류별 처리
        /// </summary>
        protected DatabaseType DatabaseType
        {
            get { return CommonMethods.DatabaseType; }
        }

        protected override void OnRequest()
        {
        }


    }
}

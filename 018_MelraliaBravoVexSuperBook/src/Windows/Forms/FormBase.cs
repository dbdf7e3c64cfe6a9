using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Melralia.BravoVex.Windows.Forms
{
    /// <summary>SuperBook 창들의 바탕: 작업 공간(WorkspaceContext)을 가진 업무 폼</summary>
    public class FormBase : Melralia.Framework.Business.Impl.View.BusinessFormBase
    {
        /// <summary>창의 크기를 바꿀(최소화, 최대화) 수 있는지</summary>
        public bool AllowResize { get; set; }

        /// <summary>작업 공간의 연결로 값 하나를 읽습니다.</summary>
        protected object ExecuteScalar(IWorkspaceContext workspaceContext, DatabaseTypeEnum dbType, string commandText, params object[] values)
        {
            using (DzDirectCommand command = new DzDirectCommand(workspaceContext))
            {
                return command.ExecuteScalar(workspaceContext, dbType, commandText, values);
            }
        }
    }
}

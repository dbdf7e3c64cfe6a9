using System.Collections.Generic;
using System.Data;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// 차례로 실행할 문장들: i번째 문장은 DataSet의 i번째 표의 행마다 한 번, 그 행의 값을 매개변수로 실행됩니다.
    /// </summary>
    public interface ICommandCollection : IList<string>
    {
    }

    public class CommandCollection : List<string>, ICommandCollection
    {
    }

    public partial class DzDirectCommand
    {
        public int ExecuteCommandCollection(DatabaseTypeEnum eType, ICommandCollection commandCollection, DataSet ds) { return ExecuteCommandCollection(this.context, eType, commandCollection, ds); }

        /// <summary>모든 문장이 바꾼 행 수의 합을 돌려줍니다.</summary>
        public int ExecuteCommandCollection(IWorkspaceContext context, DatabaseTypeEnum eType, ICommandCollection commandCollection, DataSet ds)
        {
            int count = 0;
            for (int i = 0; i < commandCollection.Count; i++)
            {
                foreach (DataRow row in ds.Tables[i].Rows)
                    count += ExecuteNonQuery(context, eType, commandCollection[i], row.ItemArray);
            }
            return count;
        }
    }
}

using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Data;

namespace CONTROL.SecurityIPLUS
{
    /// <summary>
    /// The shorter forms this part calls the data layer in: a query added without a command type
    /// is a plain SQL text, and a direct command without connection keys binds only its values.
    /// </summary>
    internal static class DataLayerCalls
    {
        public static void Add(this DzQueryCollection queries, string commandText, object[] values)
        {
            queries.Add(commandText, values, DzQueryCollection.DzCommandType.Text);
        }

        public static IDataResult ExecuteNonQueryCommand(this DzDirectDatabaseCommand command, string commandText, object[] values)
        {
            return command.ExecuteNonQueryCommand(commandText, values, null);
        }
    }
}

// Stand-in for the SQL Anywhere ADO.NET provider (iAnywhere.Data.SQLAnywhere, not served; no such server can be had
// here). The client classes that 028 calls compile; Open() tries the host and port named in CommLinks and fails as a
// refused connection would.
using System;
using System.Data;
using System.Data.Common;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace iAnywhere.Data.SQLAnywhere
{
    public class SAException : DbException
    {
        public SAException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>Builds "Key=Value;..." connection strings under the provider's key names.</summary>
    public class SAConnectionStringBuilder : DbConnectionStringBuilder
    {
        private string Get(string key) { object v; return TryGetValue(key, out v) ? (string)v : string.Empty; }

        public string AutoStart { get { return Get("AutoStart"); } set { this["AutoStart"] = value; } }
        public string AutoStop { get { return Get("AutoStop"); } set { this["AutoStop"] = value; } }
        public string CommLinks { get { return Get("CommLinks"); } set { this["CommLinks"] = value; } }
        public string ConnectionName { get { return Get("ConnectionName"); } set { this["ConnectionName"] = value; } }
        public string ServerName { get { return Get("ServerName"); } set { this["ServerName"] = value; } }
        public string UserID { get { return Get("UserID"); } set { this["UserID"] = value; } }
        public string Password { get { return Get("Password"); } set { this["Password"] = value; } }
        public string DatabaseName { get { return Get("DatabaseName"); } set { this["DatabaseName"] = value; } }
    }

    public class SAConnection : DbConnection
    {
        private readonly SAConnectionStringBuilder _builder = new SAConnectionStringBuilder();

        public SAConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get { return _builder.ConnectionString; } set { _builder.ConnectionString = value; } }
        public override string Database => _builder.DatabaseName;
        public override string DataSource => _builder.ServerName;
        public override string ServerVersion => throw new InvalidOperationException("The connection is not open.");
        public override ConnectionState State => ConnectionState.Closed;

        /// <summary>Reaches for the server named in CommLinks (host=...;port=...); with no server here it always fails.</summary>
        public override void Open()
        {
            Match host = Regex.Match(_builder.CommLinks, @"host=([^;)]*)", RegexOptions.IgnoreCase);
            Match portText = Regex.Match(_builder.CommLinks, @"port=(\d+)", RegexOptions.IgnoreCase);
            string name = host.Success ? host.Groups[1].Value : "localhost";
            int port = portText.Success ? int.Parse(portText.Groups[1].Value) : 2638;
            try
            {
                using (var client = new TcpClient())
                {
                    if (!client.ConnectAsync(name, port).Wait(3000)) throw new SocketException((int)SocketError.TimedOut);
                }
                throw new SocketException((int)SocketError.ProtocolNotSupported);
            }
            catch (Exception e)
            {
                Exception inner = e is AggregateException && e.InnerException != null ? e.InnerException : e;
                throw new SAException(string.Format("Database server not found at {0}:{1}: {2}", name, port, inner.Message), inner);
            }
        }

        public override void Close() { }
        public override void ChangeDatabase(string databaseName) { throw new InvalidOperationException("The connection is not open."); }
        public override DataTable GetSchema(string collectionName) { throw new InvalidOperationException("The connection is not open."); }
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) { throw new InvalidOperationException("The connection is not open."); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new InvalidOperationException("The connection is not open."); }
        public new SACommand CreateCommand() { return new SACommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
    }

    public class SACommand : DbCommand
    {
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => null;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { throw new NotSupportedException(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { DbConnection.Open(); return null; }
        public override int ExecuteNonQuery() { DbConnection.Open(); return 0; }
        public override object ExecuteScalar() { DbConnection.Open(); return null; }
    }

    public class SADataAdapter : DbDataAdapter
    {
    }
}

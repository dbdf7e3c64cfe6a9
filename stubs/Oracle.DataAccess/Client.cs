// Stand-in for ODP.NET (Oracle.DataAccess, not served; no Oracle server can be had here). The client classes that
// 028 calls compile; Open() tries the host and port of the connection string and fails as a refused connection would.
using System;
using System.Data;
using System.Data.Common;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Oracle.DataAccess.Client
{
    public class OracleException : DbException
    {
        public OracleException(string message, Exception inner) : base(message, inner) { }
    }

    public class OracleConnection : DbConnection
    {
        private ConnectionState _state = ConnectionState.Closed;

        public OracleConnection() { }
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; } = string.Empty;
        public override string Database => Part("SERVICE_NAME");
        public override string DataSource => Part("HOST");
        public override string ServerVersion => throw new InvalidOperationException("The connection is not open.");
        public override ConnectionState State => _state;

        private string Part(string key)
        {
            Match m = Regex.Match(ConnectionString ?? "", @"\(" + key + @"=([^)]*)\)", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : string.Empty;
        }

        /// <summary>Reaches for the listener named in the connection string; with no Oracle server here it always fails.</summary>
        public override void Open()
        {
            string host = Part("HOST");
            int port;
            if (!int.TryParse(Part("PORT"), out port)) port = 1521;
            try
            {
                using (var client = new TcpClient())
                {
                    if (!client.ConnectAsync(host, port).Wait(3000)) throw new SocketException((int)SocketError.TimedOut);
                }
                throw new SocketException((int)SocketError.ProtocolNotSupported);
            }
            catch (Exception e)
            {
                Exception inner = e is AggregateException && e.InnerException != null ? e.InnerException : e;
                throw new OracleException(string.Format("Could not connect to {0}:{1}: {2}", host, port, inner.Message), inner);
            }
        }

        public override void Close() { _state = ConnectionState.Closed; }
        public override void ChangeDatabase(string databaseName) { throw new InvalidOperationException("The connection is not open."); }
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) { throw new InvalidOperationException("The connection is not open."); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new InvalidOperationException("The connection is not open."); }
        protected override DbCommand CreateDbCommand() { return new OracleCommand("", this); }
    }

    public class OracleCommand : DbCommand
    {
        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            DbConnection = connection;
        }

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

    public class OracleDataAdapter : DbDataAdapter
    {
    }
}

// Stand-in for the System.Data.OleDb members the program calls (Mono does not implement OleDb).
// Compiled into the program, these types take precedence over the framework's; each hands on to
// MySqlConnector, since the program's database is MariaDB.
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// A null connection throws here, where the framework's OleDbCommand accepts one.
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public OleDbConnection(string connectionString) { Inner = new MySqlConnection(connectionString); }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbCommand
    {
        internal readonly MySqlCommand Inner;

        public OleDbCommand(string cmdText, OleDbConnection connection) { Inner = new MySqlCommand(cmdText, connection.Inner); }

        /// <summary>
        /// Gives MySqlConnector's parameter collection, where the framework's OleDbCommand gives an
        /// OleDbParameterCollection.
        /// </summary>
        public MySqlParameterCollection Parameters { get { return Inner.Parameters; } }

        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        internal readonly MySqlDataAdapter Inner;

        public OleDbDataAdapter(OleDbCommand selectCommand) { Inner = new MySqlDataAdapter(selectCommand.Inner); }

        public int Fill(DataSet dataSet) { return Inner.Fill(dataSet); }

        public int Fill(DataTable dataTable) { return Inner.Fill(dataTable); }

        public int Update(DataTable dataTable) { return Inner.Update(dataTable); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbCommandBuilder
    {
        private readonly MySqlCommandBuilder inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter) { inner = new MySqlCommandBuilder(adapter.Inner); }

        public ConflictOption ConflictOption
        {
            get { return inner.ConflictOption; }
            set { inner.ConflictOption = value; }
        }

        public bool SetAllValues
        {
            get { return inner.SetAllValues; }
            set { inner.SetAllValues = value; }
        }
    }
}

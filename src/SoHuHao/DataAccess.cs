using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace SoHuHao
{
    /// <summary>
    /// The program's one way to its database, set by the connection string "SoHuHao" in the
    /// program's .config. Builder/BuilderClose insert the row in dr; BuilderEdit/BuilderEditClose
    /// save the changes made to it. Values given after the SQL are its parameters @0, @1, ….
    /// </summary>
    public class DataAccess
    {
        public OleDbConnection cn;
        public DataRow dr;
        private OleDbDataAdapter adapter;
        private DataTable table;

        // Under Mono, System.Web's first HttpUtility call looks up its encoder in a configuration
        // system of its own, which from then on replaces the program's .config (the connection
        // string and appSettings read as missing). Given the encoder when the program loads, it
        // never looks.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepConfig()
        {
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }

        public DataAccess()
        {
            cn = new OleDbConnection(ConfigurationManager.ConnectionStrings["SoHuHao"].ConnectionString);
        }

        // The one database holds what the program once kept in separate files.
        public DataAccess(string file) : this()
        {
        }

        public void Open()
        {
            if (cn.State != ConnectionState.Open) { cn.Open(); }
        }

        public void Close()
        {
            cn.Close();
        }

        public DataTable GetTable(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (OleDbDataAdapter da = new OleDbDataAdapter(Command(sql, values)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        // The first row, or null when there is none.
        public DataRow GetRow(string sql, params object[] values)
        {
            DataTable dt = GetTable(sql, values);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        // The number of rows the query selects, or the number a "select count(*)" counts.
        public int GetRsCount(string sql)
        {
            DataTable dt = GetTable(sql);
            if (dt.Columns.Count == 1 && dt.Columns[0].ColumnName.StartsWith("count(", StringComparison.OrdinalIgnoreCase))
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return dt.Rows.Count;
        }

        // Runs a statement and answers the rows it changed; a failing statement is reported and
        // answers -1.
        public int RunSql(string sql, params object[] values)
        {
            try
            {
                Open();
                return Command(sql, values).ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("RunSql: " + e.Message + " [" + sql + "]");
                return -1;
            }
            finally
            {
                Close();
            }
        }

        // A new row in dr for a table name or a select.
        public void Builder(string tableOrSelect)
        {
            Fill(tableOrSelect.Trim().Contains(" ") ? tableOrSelect : "select * from " + tableOrSelect + " where 1=0");
            dr = table.NewRow();
        }

        public void BuilderClose()
        {
            table.Rows.Add(dr);
            Update();
        }

        // The first row of the select in dr.
        public void BuilderEdit(string sql, params object[] values)
        {
            Fill(sql, values);
            dr = table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public void BuilderEditClose()
        {
            Update();
        }

        private OleDbCommand Command(string sql, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, cn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@" + i, values[i]);
            }
            return cmd;
        }

        private void Fill(string sql, params object[] values)
        {
            adapter = new OleDbDataAdapter(Command(sql, values));
            new OleDbCommandBuilder(adapter);
            table = new DataTable();
            adapter.Fill(table);
        }

        private void Update()
        {
            adapter.Update(table);
            adapter.Dispose();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

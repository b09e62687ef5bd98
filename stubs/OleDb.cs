// Stand-in for System.Data.OleDb, whose NuGet package works on Windows only and whose engine (an Access file)
// can't run here. It holds only the members that EnterpriseNET.DataAccessLayer.Database calls and hands the work
// on to Microsoft.Data.Sqlite: the connection string's Data Source is the SQLite file, the rest (Provider=...) is ignored.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 数据库连接
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Connection;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = Convert.ToString(builder["Data Source"]);
            Connection = new SqliteConnection(sqlite.ToString());
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    /// <summary>
    /// SQL 命令
    /// </summary>
    public class OleDbCommand
    {
        private OleDbConnection _connection;
        private SqliteCommand _command;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            _connection = connection;
            _command = new SqliteCommand(sql, connection.Connection);
        }

        /// <summary>
        /// 参数按名称绑定
        /// </summary>
        public SqliteParameterCollection Parameters
        {
            get { return _command.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return _command.ExecuteNonQuery();
        }

        /// <summary>
        /// 一次读完全部记录；CloseConnection 时关闭读取器即关闭连接
        /// </summary>
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(ReadTable(), (behavior & CommandBehavior.CloseConnection) != 0 ? _connection : null);
        }

        internal DataTable ReadTable()
        {
            DataTable table = new DataTable();
            using (SqliteDataReader reader = _command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Every column is typed object and holds whatever SQLite returns, such as
                    // Int64 for integers, whereas real OLE DB gives the columns the provider's
                    // types.
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return table;
        }
    }

    /// <summary>
    /// 填充 DataTable
    /// </summary>
    public class OleDbDataAdapter
    {
        private OleDbCommand _command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            _command = command;
        }

        public int Fill(DataTable table)
        {
            table.Merge(_command.ReadTable());
            // This returns the table's total row count, including rows it already held, while the
            // real Fill returns only the rows it added or refreshed.
            return table.Rows.Count;
        }
    }

    /// <summary>
    /// 只进读取器，列名不区分大小写
    /// </summary>
    public class OleDbDataReader
    {
        private DataTable _table;
        private OleDbConnection _connection;
        private int _row = -1;

        internal OleDbDataReader(DataTable table, OleDbConnection connection)
        {
            _table = table;
            _connection = connection;
        }

        public void Close()
        {
            if (_connection != null)
            {
                _connection.Close();
            }
        }

        public bool Read()
        {
            _row++;
            return _row < _table.Rows.Count;
        }

        public object this[string name]
        {
            get { return _table.Rows[_row][name]; }
        }
    }
}

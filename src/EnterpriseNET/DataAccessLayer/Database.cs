/*
 * Runs every database call. Each method opens its own connection from the ConnectionString app
 * setting, runs one statement and disposes the connection, except GetDataReader, whose connection
 * stays open until the caller closes the returned reader. Queries take finished SQL text. Insert
 * and Update build their statement from a Hashtable whose keys are column names and bind the
 * values as @-named parameters, so the values stay out of the SQL text, while keys, table names
 * and the where clause are pasted in as given.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace EnterpriseNET.DataAccessLayer
{
    /// <summary>
    /// 数据访问层：通过 OLE DB 访问站点数据库，连接字符串取自配置 appSettings 的 ConnectionString
    /// </summary>
    public class Database
    {
        #region 属性
        /// <summary>
        /// Read when each Database object is created, so a changed setting reaches only instances
        /// made afterwards.
        /// </summary>
        private String _connectionString = ConfigurationManager.AppSettings["ConnectionString"];
        #endregion

        #region 查询
        /// <summary>
        /// 执行查询，返回 DataTable
        /// </summary>
        /// <param name="sql"></param>
        public DataTable GetDataTable(string sql)
        {
            using (OleDbConnection conn = new OleDbConnection(_connectionString))
            {
                conn.Open();
                // Fill copies the rows into the DataTable, which is why the table stays usable
                // after the using block disposes the connection.
                OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand(sql, conn));
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 执行查询，返回 DataView
        /// </summary>
        /// <param name="sql"></param>
        public DataView GetDataView(string sql)
        {
            return GetDataTable(sql).DefaultView;
        }

        /// <summary>
        /// 执行查询，返回第一行，没有记录时返回 null
        /// </summary>
        /// <param name="sql"></param>
        public DataRow GetDataRow(string sql)
        {
            // The whole result is loaded even though only the first row is returned, so callers
            // should narrow the SQL themselves.
            DataTable table = GetDataTable(sql);
            if (table.Rows.Count > 0)
            {
                return table.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 执行查询，返回 DataReader，关闭它时连接随之关闭
        /// </summary>
        /// <param name="sql"></param>
        public OleDbDataReader GetDataReader(string sql)
        {
            // No using block here, because the connection has to outlive this method; if the
            // caller never closes the reader, the connection stays open.
            OleDbConnection conn = new OleDbConnection(_connectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        #endregion

        #region 增、删、改
        /// <summary>
        /// 执行 SQL 语句
        /// </summary>
        /// <param name="sql"></param>
        public void ExecuteSQL(string sql)
        {
            // An empty Hashtable adds no parameters, so the text must not contain @ placeholders.
            Execute(sql, new Hashtable());
        }

        /// <summary>
        /// 添加记录：键为列名，值为列值
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columns"></param>
        public void Insert(string table, Hashtable columns)
        {
            String names = "";
            String values = "";
            foreach (DictionaryEntry column in columns)
            {
                // Names and placeholders are built in the same pass, so they line up in whatever
                // order the Hashtable enumerates. For example, keys Name and Sort give
                // "(Name,Sort) values (@Name,@Sort)".
                names += (names == "" ? "" : ",") + column.Key;
                values += (values == "" ? "@" : ",@") + column.Key;
            }
            Execute("Insert into " + table + " (" + names + ") values (" + values + ")", columns);
        }

        /// <summary>
        /// 修改记录，where 带有自己的 where 关键字
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columns"></param>
        /// <param name="where"></param>
        public void Update(string table, Hashtable columns, string where)
        {
            String sets = "";
            foreach (DictionaryEntry column in columns)
            {
                // For example, {Tel: "555"} gives "Tel = @Tel", and a second key adds ",Key =
                // @Key".
                sets += (sets == "" ? "" : ",") + column.Key + " = @" + column.Key;
            }
            // The where text is appended as given, so an empty string updates every row of the
            // table.
            Execute("Update " + table + " set " + sets + " " + where, columns);
        }

        private void Execute(string sql, Hashtable parameters)
        {
            using (OleDbConnection conn = new OleDbConnection(_connectionString))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                foreach (DictionaryEntry parameter in parameters)
                {
                    // The "@" prefix matches the placeholders that Insert and Update put into the
                    // text.
                    cmd.Parameters.AddWithValue("@" + parameter.Key, parameter.Value);
                }
                cmd.ExecuteNonQuery();
            }
        }
        #endregion
    }
}

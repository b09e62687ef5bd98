using System;
using System.Collections;
using System.IO;
using EnterpriseNET.DataAccessLayer;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EnterpriseNET.Tests
{
    /// <summary>
    /// Each test starts on a fresh database made from the shipped schema (App.config names the file).
    /// </summary>
    public abstract class TestDatabase
    {
        protected TestDatabase()
        {
            SqliteConnection.ClearAllPools();
            File.Delete("EnterpriseNET.Tests.db");
            new Database().ExecuteSQL(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "EnterpriseNET.sql")));
        }

        /// <summary>
        /// A Hashtable of column names and values, given in pairs.
        /// </summary>
        protected static Hashtable Row(params object[] pairs)
        {
            Hashtable row = new Hashtable();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                row[pairs[i]] = pairs[i + 1];
            }
            return row;
        }
    }
}

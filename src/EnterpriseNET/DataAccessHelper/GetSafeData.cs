/*
 * Reads one named column from a DataRow or an OleDbDataReader and turns a database null into a
 * default: 0 for numbers, an empty string for text and DateTime.MinValue for times. Any other
 * value goes through Convert, so a value that cannot be converted throws instead of falling back
 * to the default.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace EnterpriseNET.DataAccessHelper
{
    /// <summary>
    /// 安全读取列值：空值（DBNull）返回 0、"" 或 DateTime.MinValue，其它值按需转换
    /// </summary>
    public class GetSafeData
    {
        #region DataRow
        public static int ValidateDataRow_N(DataRow row, string colname)
        {
            return ToInt(row[colname]);
        }

        public static string ValidateDataRow_S(DataRow row, string colname)
        {
            if (row[colname] == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(row[colname]);
        }

        public static DateTime ValidateDataRow_T(DataRow row, string colname)
        {
            if (row[colname] == DBNull.Value)
            {
                return DateTime.MinValue;
            }
            return Convert.ToDateTime(row[colname]);
        }
        #endregion

        #region DataReader
        public static int ValidateDataReader_N(OleDbDataReader dr, string colname)
        {
            return ToInt(dr[colname]);
        }
        #endregion

        /// <summary>
        /// Convert.ToInt32 also narrows wider integer types, so a 64-bit 7 becomes 7, but a value
        /// outside the Int32 range throws OverflowException.
        /// </summary>
        private static int ToInt(object value)
        {
            if (value == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }
    }
}

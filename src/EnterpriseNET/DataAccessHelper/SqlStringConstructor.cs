using System;

namespace EnterpriseNET.DataAccessHelper
{
    /// <summary>
    /// 构造 SQL 字符串
    /// </summary>
    public class SqlStringConstructor
    {
        /// <summary>
        /// 加上单引号，并把其中的单引号写成两个
        /// </summary>
        /// <param name="str"></param>
        public static string GetQuotedString(string str)
        {
            return "'" + str.Replace("'", "''") + "'";
        }
    }
}

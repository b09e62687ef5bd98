/*
 * Runs the business layer the way site pages would. First, when the file named by the connection
 * string's Data Source is missing, it builds the database from the schema script shipped in
 * App_Data. It then adds a product class, two products under that class and prints the joined
 * product list. Last, it registers a member, reloads it by account and prints its stored fields,
 * including the ID and add time the database assigned.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using EnterpriseNET.BusinessLogicLayer;
using EnterpriseNET.DataAccessLayer;

namespace EnterpriseNET.Example
{
    /// <summary>
    /// 示例：像站点页面那样使用业务逻辑层
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            #region 数据库不存在时按架构创建
            DbConnectionStringBuilder connection = new DbConnectionStringBuilder();
            connection.ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
            // Data Source is read as a file path. When that file exists, the script is skipped and
            // the rows already stored stay as they are.
            if (!File.Exists(Convert.ToString(connection["Data Source"])))
            {
                // The whole script goes to ExecuteSQL as one text with no parameters, and it is
                // looked up beside the executable, so App_Data must be copied to the output
                // folder.
                new Database().ExecuteSQL(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "EnterpriseNET.sql")));
            }
            #endregion

            #region 产品分类与产品
            Hashtable productClass = new Hashtable();
            productClass["ClassName"] = "Lamps";
            productClass["ClassSortID"] = 1;
            new ProductClass().Add(productClass);
            // The new class's ID is found by sorting all classes by ClassID descending and taking
            // the first. That gives the right row only if IDs grow with each insert; if no class
            // exists, classes[0] throws.
            DataView classes = ProductClass.QueryClassName();
            classes.Sort = "ClassID desc";
            int classID = Convert.ToInt32(classes[0]["ClassID"]);

            // One Product1 object serves both Add calls, and each call gets its own Hashtable of
            // columns.
            Product1 product = new Product1();
            foreach (string name in new string[] { "Floor lamp", "Desk lamp" })
            {
                Hashtable productInfo = new Hashtable();
                productInfo["ProductName"] = name;
                productInfo["ClassID"] = classID;
                product.Add(productInfo);
            }
            Console.WriteLine("Products:");
            foreach (DataRowView row in Product1.QueryProducts())
            {
                Console.WriteLine("  " + row["ProductID"] + "  " + row["ProductName"] + "  (" + row["ClassName"] + ")");
            }
            #endregion

            #region 会员注册
            Hashtable memberInfo = new Hashtable();
            memberInfo["MemberAccount"] = "example";
            memberInfo["MemberPassword"] = "secret";
            memberInfo["CompanyName"] = "Example Co.";
            new Member().Add(memberInfo);
            // A second Member object is loaded by account, so the printed ID and AddTime come from
            // the stored row rather than from memberInfo.
            Member member = new Member();
            member.LoadData("example");
            Console.WriteLine("Member: " + member.MemberAccount + " (" + member.CompanyName + "), ID " + member.MemberID + ", added " + member.AddTime);
            #endregion
        }
    }
}

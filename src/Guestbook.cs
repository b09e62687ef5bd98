/*
 * Maps one row of the lanmelin_GuestBook table onto public properties and runs that table's reads
 * and writes through the Database class. LoadData fills the properties from one row and sets exist
 * to show whether the row was found. Update and Delete build their WHERE clause from the current
 * guestBookID, so that property must hold the target key first, either from LoadData or by
 * assignment. QueryGuestBook and Add do not read any instance state.
 */
using System;
using System.Collections;
using System.Data;

using System.Data.SqlClient;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
    public class Guestbook
    {
        /// <summary>
        /// Set only by LoadData: true when the last lookup returned a row, false when it did not;
        /// it starts false on a new object.
        /// </summary>
        public bool exist;
        public int guestBookID
        {
            get;
            set;
        }
        public string guestName
        {
            get;
            set;
        }
        public string guestPosition
        {
            get;
            set;
        }
        public string sex
        {
            get;
            set;
        }
        public string companyName
        {
            get;
            set;
        }
        public string tel
        {
            get;
            set;
        }
        public string email
        {
            get;
            set;
        }
        public string webSite
        {
            get;
            set;
        }
        public string guestContent
        {
            get;
            set;
        }
        public DateTime addTime
        {
            get;
            set;
        }

        /// <summary>
        /// 取得单条数据
        /// </summary>
        /// <param name="guestBookID">记录guestBookID</param>
        public void LoadData(int guestBookID)
        {
            Database db = new Database();
            string strSql = "";
            // The int key is appended as digits, so guestBookID 42 gives a query ending in "where
            // GuestBookID = 42".
            strSql = "Select GuestBookID,GuestName,GuestPosition,Sex,CompanyName,Tel,Email,WebSite,GuestContent,AddTime From lanmelin_GuestBook where GuestBookID = " + guestBookID;
            DataRow dr = db.GetDataRow(strSql);
            // On a miss only exist changes, and every other property keeps the value it held
            // before the call.
            if (dr != null)
            {
                // The this. prefix is needed because the parameter has the same name as the
                // property; without it the value would go back into the parameter.
                this.guestBookID = GetSafeData.ValidateDataRow_N(dr, "GuestBookID");
                guestName = GetSafeData.ValidateDataRow_S(dr, "GuestName");
                guestPosition = GetSafeData.ValidateDataRow_S(dr, "GuestPosition");
                sex = GetSafeData.ValidateDataRow_S(dr, "Sex");
                companyName = GetSafeData.ValidateDataRow_S(dr, "CompanyName");
                tel = GetSafeData.ValidateDataRow_S(dr, "Tel");
                email = GetSafeData.ValidateDataRow_S(dr, "Email");
                webSite = GetSafeData.ValidateDataRow_S(dr, "WebSite");
                guestContent = GetSafeData.ValidateDataRow_S(dr, "GuestContent");
                addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                exist = true;
            }
            else
                exist = false;
        }


        /// <summary>
        /// 取得多条数据
        /// </summary>
        public static DataView QueryGuestBook()
        {
            string strSql = "";
            // Returns a reduced column list without Email, WebSite or GuestContent, highest
            // GuestBookID first.
            strSql = "select GuestBookID,GuestName,Tel,GuestPosition,Sex,CompanyName,AddTime From lanmelin_GuestBook order by GuestBookID desc";

            Database db = new Database();
            return db.GetDataView(strSql);
        }



        /// <summary>
        /// 增加新的记录
        /// </summary>
        /// <param name="guestbook"></param>
        public void Add(Hashtable guestbook)
        {
            Database db = new Database();
            // The hashtable goes unchanged to Database.Insert with the table name, and
            // Database.Insert decides how its keys map to columns.
            db.Insert("lanmelin_GuestBook", guestbook);
        }



        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="guestbook"></param>
        public void Update(Hashtable guestbook)
        {
            Database db = new Database();
            // The key comes from the property, not a parameter, so with the default guestBookID of
            // 0 this becomes "where GuestBookID = 0".
            string where = "where GuestBookID = " + guestBookID;
            db.Update("lanmelin_GuestBook", guestbook, where);
        }



        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            string strSql = "";
            // Delete uses the same guestBookID key as Update, so that property must also be loaded
            // or assigned before this call.
            strSql = "Delete from lanmelin_GuestBook where GuestBookID = " + guestBookID;
            Database db = new Database();
            db.ExecuteSQL(strSql);
        }


    }
}

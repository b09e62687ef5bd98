/*
 * Holds one administrator record from the lanmelin_Admins table. LoadData fills the private fields
 * from the row whose AdminAccount matches the given text and records in Exist whether a row was
 * found. The static Update writes a hashtable of values back to the same table under a condition
 * the caller supplies. The two methods share no state, and Update needs no loaded instance.
 */
using System;
using System.Collections;
using System.Web;
using System.Data;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// Admin 的摘要说明
    /// </summary>
    public class Admin
    {
        #region Private Properties
        private int _adminID;
        private String _adminAccount;
        private String _adminPassword;
        private int _adminLevel;
        private String _adminDescription;
        /// <summary>
        /// Changed only by LoadData, to true after a matching row is read and false otherwise; with
        /// no setter, callers cannot mark an instance as loaded by hand.
        /// </summary>
        private Boolean _exist;
        #endregion

        #region 公共属性
        public int AdminID
        {
            get { return _adminID; }
            set { _adminID = value; }
        }
        public String AdminAccount
        {
            get { return _adminAccount; }
            set { _adminAccount = value; }
        }
        public String AdminPassword
        {
            get { return _adminPassword; }
            set { _adminPassword = value; }
        }

        public int AdminLevel
        {
            get { return _adminLevel; }
            set { _adminLevel = value; }
        }

        public String AdminDescription
        {
            get { return _adminDescription; }
            set { _adminDescription = value; }
        }

        public Boolean Exist
        {
            get { return _exist; }
        }
        #endregion
        #region 方法
        public void LoadData(string adminAccount)
        {
            Database data = new Database();

            String sql = "";
            // The account is passed through SqlStringConstructor.GetQuotedString before it is
            // joined into the statement, while the other classes join numeric IDs directly.
            sql = "Select AdminID,AdminAccount,AdminPassword,AdminLevel,AdminDescription" +
                  " from lanmelin_Admins" +
                  " where AdminAccount = " + SqlStringConstructor.GetQuotedString(adminAccount);

            DataRow row = data.GetDataRow(sql);
            if (row != null)
            {
                _adminID = GetSafeData.ValidateDataRow_N(row, "AdminID");
                _adminAccount = GetSafeData.ValidateDataRow_S(row, "AdminAccount");
                _adminPassword = GetSafeData.ValidateDataRow_S(row, "AdminPassword");
                _adminLevel = GetSafeData.ValidateDataRow_N(row, "AdminLevel");
                _adminDescription = GetSafeData.ValidateDataRow_S(row, "AdminDescription");
                _exist = true;
            }
            else
            {
                // When no row matches, only this flag changes; the other fields keep whatever
                // values they held before the call.
                _exist = false;
            }
        }

        /// <summary>
        /// The where text reaches Database.Update unchanged, so the caller decides which rows
        /// change and must supply the whole condition.
        /// </summary>
        public static void Update(Hashtable adminInfo, String where)
        {
            Database data = new Database();
            data.Update("lanmelin_Admins", adminInfo, where);
        }

        #endregion

    }
}

/*
 * Holds one lanmelin_Members row in private fields behind properties and runs that table's reads
 * and writes through the Database class. Two LoadData overloads look the row up either by numeric
 * ID or by account string. Both read the same column list into every field and set the read-only
 * Exist flag. Instance Update and Delete target the row whose key is in _memberID, so that field
 * must be loaded or assigned first. The static Update lets the caller supply the WHERE text, and
 * QueryMembers and Add work without instance state.
 */
using System;
using System.Collections;
using System.Data;

using System.Data.SqlClient;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
    public class Member
    {
        private int _memberID;
        private string _memberAccount;
        private string _memberPassword;
        private string _companyName;
        private string _address;
        private string _zipCode;
        private string _contactor;
        private string _contactorDuty;
        private string _tel;
        private string _fax;
        private string _mobile;
        private string _email;
        private string _webSite;
        private string _memberProfile;
        private int _checkState;
        private DateTime _addTime;
        /// <summary>
        /// Has no setter behind its property, so only a LoadData call changes it; it is false on a
        /// new object.
        /// </summary>
        private bool _exist;

        public int MemberID
        {
            get { return _memberID; }
            set { _memberID = value; }
        }
        public string MemberAccount
        {
            get { return _memberAccount; }
            set { _memberAccount = value; }
        }
        public string MemberPassword
        {
            get { return _memberPassword; }
            set { _memberPassword = value; }
        }
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }
        public string Contactor
        {
            get { return _contactor; }
            set { _contactor = value; }
        }
        public string ContactorDuty
        {
            get { return _contactorDuty; }
            set { _contactorDuty = value; }
        }
        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string WebSite
        {
            get { return _webSite; }
            set { _webSite = value; }
        }
        public string MemberProfile
        {
            get { return _memberProfile; }
            set { _memberProfile = value; }
        }
        public int CheckState
        {
            get { return _checkState; }
            set { _checkState = value; }
        }
        public DateTime AddTime
        {
            get { return _addTime; }
            set { _addTime = value; }
        }
        /// <summary>
        /// Read-only view of _exist; check it after LoadData before relying on the other
        /// properties.
        /// </summary>
        public bool Exist
        {
            get { return _exist; }
        }

        /// <summary>
        /// 取得单条数据
        /// </summary>
        /// <param name="memberID">记录memberID</param>
        public void LoadData(int memberID)
        {
            Database db = new Database();
            string strSql = "";
            // The numeric key is appended as digits; memberID 7 gives "where MemberID = 7".
            strSql = "Select MemberID,MemberAccount,MemberPassword,CompanyName,Address,ZipCode,Contactor,ContactorDuty,Tel,Fax,Mobile,Email,WebSite,MemberProfile,CheckState,AddTime From lanmelin_Members where MemberID = " + memberID;

            DataRow dr = db.GetDataRow(strSql);
            // On a miss only _exist changes, and the other fields keep their prior values, so a
            // reused object can still expose data from an earlier successful load.
            if (dr != null)
            {
                // Each column is read through the GetSafeData helper chosen by type: _N for int
                // fields, _S for strings, _T for DateTime.
                _memberID = GetSafeData.ValidateDataRow_N(dr, "MemberID");
                _memberAccount = GetSafeData.ValidateDataRow_S(dr, "MemberAccount");
                _memberPassword = GetSafeData.ValidateDataRow_S(dr, "MemberPassword");
                _companyName = GetSafeData.ValidateDataRow_S(dr, "CompanyName");
                _address = GetSafeData.ValidateDataRow_S(dr, "Address");
                _zipCode = GetSafeData.ValidateDataRow_S(dr, "ZipCode");
                _contactor = GetSafeData.ValidateDataRow_S(dr, "Contactor");
                _contactorDuty = GetSafeData.ValidateDataRow_S(dr, "ContactorDuty");
                _tel = GetSafeData.ValidateDataRow_S(dr, "Tel");
                _fax = GetSafeData.ValidateDataRow_S(dr, "Fax");
                _mobile = GetSafeData.ValidateDataRow_S(dr, "Mobile");
                _email = GetSafeData.ValidateDataRow_S(dr, "Email");
                _webSite = GetSafeData.ValidateDataRow_S(dr, "WebSite");
                _memberProfile = GetSafeData.ValidateDataRow_S(dr, "MemberProfile");
                _checkState = GetSafeData.ValidateDataRow_N(dr, "CheckState");
                _addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                _exist = true;
            }
            else
                _exist = false;
        }
        /// <summary>
        /// 取得单条数据
        /// </summary>
        /// <param name="memberAccount">会员账户</param>
        public void LoadData(string memberAccount)
        {
            Database db = new Database();
            string strSql = "";
            // The account is a string, so it passes through SqlStringConstructor.GetQuotedString
            // before being appended, unlike the int overload, which appends the number directly.
            strSql = "Select MemberID,MemberAccount,MemberPassword,CompanyName,Address,ZipCode,Contactor,ContactorDuty,Tel,Fax,Mobile,Email,WebSite,MemberProfile,CheckState,AddTime From lanmelin_Members where MemberAccount = " + SqlStringConstructor.GetQuotedString(memberAccount);
            DataRow dr = db.GetDataRow(strSql);
            // The same miss rule applies here: only _exist changes when no row comes back.
            if (dr != null)
            {
                // These assignments match the int overload one for one, so a column added to one
                // overload's query and field list must be added to the other as well.
                _memberID = GetSafeData.ValidateDataRow_N(dr, "MemberID");
                _memberAccount = GetSafeData.ValidateDataRow_S(dr, "MemberAccount");
                _memberPassword = GetSafeData.ValidateDataRow_S(dr, "MemberPassword");
                _companyName = GetSafeData.ValidateDataRow_S(dr, "CompanyName");
                _address = GetSafeData.ValidateDataRow_S(dr, "Address");
                _zipCode = GetSafeData.ValidateDataRow_S(dr, "ZipCode");
                _contactor = GetSafeData.ValidateDataRow_S(dr, "Contactor");
                _contactorDuty = GetSafeData.ValidateDataRow_S(dr, "ContactorDuty");
                _tel = GetSafeData.ValidateDataRow_S(dr, "Tel");
                _fax = GetSafeData.ValidateDataRow_S(dr, "Fax");
                _mobile = GetSafeData.ValidateDataRow_S(dr, "Mobile");
                _email = GetSafeData.ValidateDataRow_S(dr, "Email");
                _webSite = GetSafeData.ValidateDataRow_S(dr, "WebSite");
                _memberProfile = GetSafeData.ValidateDataRow_S(dr, "MemberProfile");
                _checkState = GetSafeData.ValidateDataRow_N(dr, "CheckState");
                _addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                _exist = true;
            }
            else
                _exist = false;
        }
        /// <summary>
        /// 取得多条数据
        /// </summary>
        public static DataView QueryMembers()
        {
            string strSql = "";
            // Returns every column except MemberProfile, highest MemberID first.
            strSql = "select MemberID,MemberAccount,MemberPassword,CompanyName,Address,ZipCode,Contactor,ContactorDuty,Tel,Fax,Mobile,Email,WebSite,CheckState,AddTime From lanmelin_Members order by MemberID desc";

            Database db = new Database();
            return db.GetDataView(strSql);
        }
        /// <summary>
        /// 增加新的记录
        /// </summary>
        /// <param name="members"></param>
        public void Add(Hashtable members)
        {
            Database db = new Database();
            // The hashtable goes unchanged to Database.Insert with the table name, and no instance
            // field is read.
            db.Insert("lanmelin_Members", members);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="members"></param>
        public void Update(Hashtable members)
        {
            Database db = new Database();
            // The key comes from the field, not a parameter, so it must already be set; with the
            // default of 0 the clause is "where MemberID = 0".
            string where = "where MemberID = " + _memberID;
            db.Update("lanmelin_Members", members, where);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <param name="where">条件</param>
        public static void Update(Hashtable memberInfo, string where)
        {
            Database db = new Database();
            // The where text is passed through as given, in the same position where the instance
            // overload passes its "where MemberID = ..." string, so it is expected to carry the
            // where keyword itself.
            db.Update("lanmelin_Members", memberInfo, where);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            string strSql = "";
            // Follows the same key rule as the instance Update: _memberID must name the target row
            // before this call.
            strSql = "Delete from lanmelin_Members where MemberID = " + _memberID;
            Database db = new Database();
            db.ExecuteSQL(strSql);
        }
    }
}

/*
 * Holds one record of the lanmelin_JoinIn table: a person's name and contact handles, company
 * details and an add time. LoadData copies the row chosen by JoinInID into the properties and sets
 * exist. Update and Delete then act on the row named by the current joinInID, so that property
 * must be loaded or set first. Add inserts a hashtable as a new row without reading the instance,
 * and the static QueryJoinIn returns every row, highest ID first, as a DataView.
 */
using EnterpriseNET.DataAccessHelper;
using EnterpriseNET.DataAccessLayer;
using System;
using System.Collections;
using System.Data;

namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// Summary description for JoinIn
    /// </summary>
    public class JoinIn
    {
        
        #region 属性
        
        /// <summary>
        /// 加盟信息ID
        /// </summary>
        public int joinInID
        {
            get;
            set;            
        }

        /// <summary>
        /// 昵称
        /// </summary>
        public String userName
        {
            get;
            set;            
        }

        /// <summary>
        /// Email
        /// </summary>
        public String email
        {
            get;
            set;
        }

        /// <summary>
        /// MSN
        /// </summary>
        public String mSN
        {
            get;
            set;
        }

        /// <summary>
        /// Skype
        /// </summary>
        public String skype
        {
            get;
            set;
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public String companyName
        {
            get;
            set;
        }

        /// <summary>
        /// 公司编码
        /// </summary>
        public String companyNum
        {
            get;
            set;
        }

        /// <summary>
        /// 公司联系人
        /// </summary>
        public String contactor
        {
            get;
            set;
        }

        /// <summary>
        /// 性别
        /// </summary>
        public String sex
        {
            get;
            set;
        }

        /// <summary>
        /// 电话
        /// </summary>
        public String tel
        {
            get;
            set;
        }

        /// <summary>
        /// 传真号码
        /// </summary>
        public String fax
        {
            get;
            set;
        }

        /// <summary>
        /// 地址
        /// </summary>
        public String address
        {
            get;
            set;
        }

        /// <summary>
        /// 网站
        /// </summary>
        public String webSite
        {
            get;
            set;
        }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime addTime
        {
            get;
            set;            
        }

        /// <summary>
        /// 存在性
        /// </summary>
        public Boolean exist
        {
            get;
            set;            
        }
        #endregion
        #region 方法

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="joinInID"></param>
        public void LoadData(int joinInID)
        {
            Database data = new Database(); 

            String sql = "";
            // The ID is joined into the text as a number, so 42 gives "where JoinInID = 42"; the
            // select list names the same fourteen columns that are read back below.
            sql = "Select JoinInID,UserName,Email,MSN,Skype,CompanyName,CompanyNum,Contactor,Sex,Tel,Fax,Address,WebSite,AddTime From lanmelin_JoinIn where JoinInID = " + joinInID;

            DataRow row = data.GetDataRow(sql);
            if (row != null)
            {
                //将属性赋值
                this.joinInID = GetSafeData.ValidateDataRow_N(row, "JoinInID");
                this.userName = GetSafeData.ValidateDataRow_S(row, "UserName");
                this.email = GetSafeData.ValidateDataRow_S(row, "Email");
                this.mSN = GetSafeData.ValidateDataRow_S(row, "MSN");
                this.skype = GetSafeData.ValidateDataRow_S(row, "Skype");
                this.companyName = GetSafeData.ValidateDataRow_S(row, "CompanyName");
                this.companyNum = GetSafeData.ValidateDataRow_S(row, "CompanyNum");
                this.contactor = GetSafeData.ValidateDataRow_S(row, "Contactor");
                this.sex = GetSafeData.ValidateDataRow_S(row, "Sex");
                this.tel = GetSafeData.ValidateDataRow_S(row, "Tel");
                this.fax = GetSafeData.ValidateDataRow_S(row, "Fax");
                this.address = GetSafeData.ValidateDataRow_S(row, "Address");
                this.webSite = GetSafeData.ValidateDataRow_S(row, "WebSite");
                this.addTime = GetSafeData.ValidateDataRow_T(row, "AddTime");
                this.exist = true;
            }
            else
            {
                // On a miss only exist changes; properties set by an earlier load stay in place,
                // so callers should test exist before trusting them.
                this.exist = false;
            }
        }

        /// <summary>
        /// 查询加盟信息
        /// </summary>
        public static DataView QueryJoinIn()
        {
            String sql = "";
            // There is no filter or paging, so every row comes back, ordered by descending
            // JoinInID, which puts the highest IDs first.
            sql = "select JoinInID,UserName,Email,MSN,Skype,CompanyName,CompanyNum,Contactor,Sex,Tel,Fax,Address,WebSite,AddTime From lanmelin_JoinIn order by JoinInID desc";
            Database data = new Database();
            return data.GetDataView(sql);
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="joinIn"></param>
        public void Add(Hashtable joinIn)
        {
            Database data = new Database(); 
            // The hashtable alone supplies the new row; this instance's properties are not used
            // and joinInID is not updated to the inserted row.
            data.Insert("lanmelin_JoinIn", joinIn);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="joinIn"></param>
        public void Update(Hashtable joinIn)
        {
            Database data = new Database();
            // joinInID is read at call time, so on an instance never loaded the condition becomes
            // "where JoinInID = 0".
            string strWhere = "where JoinInID = " + joinInID ;
            data.Update("lanmelin_JoinIn", joinIn, strWhere);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            String sql = "";
            // Removes the row whose ID equals the current joinInID; nothing on the instance is
            // reset afterwards, so exist keeps its earlier value.
            sql = "Delete from lanmelin_JoinIn where JoinInID = " + joinInID;
            Database data = new Database();
            data.ExecuteSQL(sql);
        }
        #endregion
    }
}

/*
 * Represents one advertisement category row in Lanmelin_AdvClass. LoadData copies the row chosen
 * by AdvClassID into the properties and sets exist. Update and Delete then target the row named by
 * the current advClassID, so that property must be loaded or set first, or its default 0 is used.
 * Add inserts a hashtable of values as a new row, and the static QueryAdvClass runs any statement
 * the caller builds and returns the result as a DataView.
 */
using EnterpriseNET.DataAccessHelper;
using EnterpriseNET.DataAccessLayer;
using System.Web;
using System.Web.UI.WebControls;
using System;
using System.Collections;
using System.Data;


namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// AdvClass 的摘要说明
    /// </summary>
    public class AdvClass
    {
        #region 属性
        /// <summary>
        /// 分类主ID
        /// </summary>
        public int advClassID
        {
            get;
            set;
        }
        /// <summary>
        /// 分类副ID
        /// </summary>
        public int advClassSortID
        {
            get;
            set;
        }
        /// <summary>
        /// 广告类型名称
        /// </summary>
        public String advClassName
        {
            get;
            set;
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        private DateTime addTime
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
        ///加载数据
        /// </summary>
        /// <param name="advClassID"></param>
        public void LoadData(int advClassID)
        {
            Database data = new Database();

            String sql = "";
            // The integer is joined straight into the text; for example, advClassID 7 gives "...
            // where AdvClassID = 7".
            sql = "Select AdvClassID,AdvClassSortID,AdvClassName,AddTime From Lanmelin_AdvClass where AdvClassID = " + advClassID;
            DataRow row = data.GetDataRow(sql);
            if (row != null)
            {
                //将属性赋值
                this.advClassID = GetSafeData.ValidateDataRow_N(row, "AdvClassID");
                this.advClassSortID = GetSafeData.ValidateDataRow_N(row, "AdvClassSortID");
                this.advClassName = GetSafeData.ValidateDataRow_S(row, "AdvClassName");
                // addTime is a private property, so this loaded value stays inside the instance,
                // and code outside the class cannot read it.
                this.addTime = GetSafeData.ValidateDataRow_T(row, "AddTime");
                this.exist = true;
            }
            else
            {
                // Only exist is cleared when no row matches; the other properties keep their
                // earlier values, so check exist before using them.
                this.exist = false;
            }
        }

        /// <summary>
        ///根据SQL查询AdvClass
        /// </summary>
        /// <param name="strSql"></param>
        public static DataView QueryAdvClass(string strSql)
        {
            Database data = new Database();
            // The statement runs exactly as given; this method adds no table name, filter or
            // ordering of its own.
            return data.GetDataView(strSql);
        }
     
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="lanmelin_AdvClass"></param>
        public void Add(Hashtable lanmelin_AdvClass)
        {
            Database data = new Database();
            // The new row's content comes entirely from the hashtable; this instance's properties
            // are neither read nor changed.
            data.Insert("Lanmelin_AdvClass", lanmelin_AdvClass);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="lanmelin_AdvClass"></param>
        public void Update(Hashtable lanmelin_AdvClass)
        {
            Database data = new Database();
            // Built from the current advClassID at call time, so 12 gives "where AdvClassID = 12",
            // and changing advClassID before calling Update changes which row is updated.
            string strWhere = "where AdvClassID = " + advClassID;
            data.Update("Lanmelin_AdvClass", lanmelin_AdvClass, strWhere);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            String sql = "";
            // Like Update, this deletes the row named by the current advClassID; the instance's
            // properties and exist flag stay as they were afterwards.
            sql = "Delete from Lanmelin_AdvClass where AdvClassID = " + advClassID;
            Database data = new Database();
            data.ExecuteSQL(sql);
        }
        #endregion
    }
}

/*
 * Represents one advertisement row in Lanmelin_Adv: its sort ID, the category ID it belongs to,
 * its name, picture path, link and add time. LoadData copies the row chosen by AdvID into the
 * properties and sets exist. Update and Delete then act on the row named by the current advID, so
 * that property must be loaded or set first. Add inserts a hashtable as a new row, while QueryAdv
 * runs a statement the caller builds and QueryAdvFilter selects by one AdvID, both returning a
 * DataView.
 */
using EnterpriseNET.DataAccessHelper;
using EnterpriseNET.DataAccessLayer;
using System;
using System.Collections;
using System.Data;


namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// Summary description for Adv
    /// </summary>
    public class Adv
    {
        #region 属性
        /// <summary>
        /// 广告ID
        /// </summary>
        public int advID
        {
            get;
            set;
        }
        /// <summary>
        /// 广告副ID
        /// </summary>
        public int advSortID
        {
            get;
            set;
        }
        /// <summary>
        /// 广告类型ID
        /// </summary>
        public int advClassID
        {
            // Filled by LoadData from the AdvClassID column, the same column name that identifies
            // rows of Lanmelin_AdvClass handled by AdvClass.
            get;
            set;
        }
        /// <summary>
        /// 广告名称
        /// </summary>
        public String advName
        {
            get;
            set;
        }
        /// <summary>
        /// 广告内图片
        /// </summary>
        public String advPicUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 广告跳转链接
        /// </summary>
        public String linkUrl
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
        ///加载数据
        /// </summary>
        /// <param name="advID"></param>
        public void LoadData(int advID)
        {
            Database data = new Database();

            String sql = "";
            // The ID is joined in as a number, so 5 gives "where AdvID = 5"; the seven selected
            // columns are copied to the matching properties below.
            sql = "Select AdvID,AdvSortID,AdvClassID,AdvName,AdvPicUrl,LinkUrl,AddTime From Lanmelin_Adv where AdvID = " + advID;
            DataRow row = data.GetDataRow(sql);
            if (row != null)
            {
                //将属性赋值
                this.advID = GetSafeData.ValidateDataRow_N(row, "AdvID");
                this.advSortID = GetSafeData.ValidateDataRow_N(row, "AdvSortID");
                this.advClassID = GetSafeData.ValidateDataRow_N(row,"AdvClassID");
                this.advName = GetSafeData.ValidateDataRow_S(row, "AdvName");
                this.advPicUrl = GetSafeData.ValidateDataRow_S(row, "AdvPicUrl");
                this.linkUrl = GetSafeData.ValidateDataRow_S(row, "LinkUrl");
                this.addTime = GetSafeData.ValidateDataRow_T(row, "AddTime");
                this.exist = true;
            }
            else
            {
                // Only exist changes on a miss; properties from an earlier load keep their values,
                // so check exist before using them.
                this.exist = false;
            }
        }

        /// <summary>
        ///根据SQL查询Adv
        /// </summary>
        /// <param name="strSql"></param>
        public static DataView QueryAdv(string strSql)
        {
            Database data = new Database();
            // Runs the caller's statement unchanged and returns its rows as a view; no instance
            // property is read or set.
            return data.GetDataView(strSql);
        }

        public static DataView QueryAdvFilter(int advID)
        {
            String sql = "";
            // Unlike QueryAdv, the statement here is fixed and only the ID varies, so 9 gives
            // "where AdvID=9". The result is a view, not a loaded instance, so exist and the
            // properties stay untouched.
            sql = "select AdvID,AdvSortID,AdvClassID,AdvName,AdvPicUrl,LinkUrl,AddTime From Lanmelin_Adv where AdvID=" + advID + " order by AdvID desc";
            Database data = new Database();
            return data.GetDataView(sql);
        }
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="adv"></param>
        public void Add(Hashtable adv)
        {
            Database data = new Database();
            // The hashtable alone supplies the new row; advID and the other properties of this
            // instance are not used or updated.
            data.Insert("Lanmelin_Adv", adv);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="adv"></param>
        public void Update(Hashtable adv)
        {
            Database data = new Database();
            // advID is read at call time, so an instance never loaded or set targets "where AdvID
            // = 0".
            string strWhere = "where AdvID = " + advID;
            data.Update("Lanmelin_Adv", adv, strWhere);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            String sql = "";
            // Deletes the row named by the current advID; the instance keeps its properties and
            // exist flag afterwards.
            sql = "Delete from Lanmelin_Adv where AdvID = " + advID;
            Database data = new Database();
            data.ExecuteSQL(sql);
        }
        #endregion
    }
}

/*
 * Represents one site information category in lanmelin_SiteInfoClass, with its language version,
 * sort ID, name, and SEO title, keywords and description. LoadData copies the row chosen by
 * SiteInfoClassID into the properties and sets exist. Update and Delete then act on the row named
 * by the current siteInfoClassID, so that property must be loaded or set first. Add inserts a
 * hashtable as a new row, and the static QuerySiteInfoClass runs a statement the caller builds and
 * returns a DataView.
 */
using EnterpriseNET.DataAccessHelper;
using EnterpriseNET.DataAccessLayer;
using System;
using System.Collections;
using System.Data;


namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// SiteInfoClass 的摘要说明
    /// </summary>
    public class SiteInfoClass
    {
        #region 属性
        /// <summary>
        /// 分类主ID
        /// </summary>
        public int siteInfoClassID {
            get;
            set;
        }

        /// <summary>
        /// 分类语言版本 0:中文版,1:英文版
        /// </summary>
        public int languageVersion
        {
            get;
            set;
        }

        /// <summary>
        /// 分类副ID
        /// </summary>
        public int siteInfoSortID
        {
            get;
            set;
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        public String siteClassName
        {
            get;
            set;
        }
        /// <summary>
        /// SEO标题
        /// </summary>
        public String seoTitle
        {
            get;
            set;
        }
        /// <summary>
        /// SEO关键词
        /// </summary>
        public String seoKeywords
        {
            get;
            set;
        }
        /// <summary>
        /// SEO描述
        /// </summary>
        public String seoDesc
        {
            get;
            set;
        }
        /// <summary>
        /// 添加人
        /// </summary>
        private String addWho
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
        /// <param name="siteInfoClassID"></param>
        public void LoadData(int siteInfoClassID)
        {
            Database data = new Database();

            String sql = "";
            // The ID is joined in as a number, so 3 gives "where SiteInfoClassID = 3"; nine
            // columns are selected, and each is copied to the property of the same name below.
            sql = "Select SiteInfoClassID,LanguageVersion,SiteInfoSortID,SiteClassName,SeoTitle,SeoKeywords,SeoDesc,AddWho,AddTime From lanmelin_SiteInfoClass where SiteInfoClassID = " + siteInfoClassID;
            DataRow row = data.GetDataRow(sql);
            if (row != null)
            {
                //将属性赋值
                this.siteInfoClassID = GetSafeData.ValidateDataRow_N(row, "SiteInfoClassID");
                this.languageVersion = GetSafeData.ValidateDataRow_N(row, "LanguageVersion");
                this.siteInfoSortID = GetSafeData.ValidateDataRow_N(row, "SiteInfoSortID");
                this.siteClassName = GetSafeData.ValidateDataRow_S(row, "SiteClassName");
                this.seoTitle = GetSafeData.ValidateDataRow_S(row, "SeoTitle");
                this.seoKeywords = GetSafeData.ValidateDataRow_S(row, "SeoKeywords");
                this.seoDesc = GetSafeData.ValidateDataRow_S(row, "SeoDesc");
                // addWho and addTime are private properties, so these two loaded values stay
                // inside the instance, and code outside the class cannot read them.
                this.addWho = GetSafeData.ValidateDataRow_S(row, "AddWho");
                this.addTime = GetSafeData.ValidateDataRow_T(row, "AddTime");
                this.exist = true;
            }
            else
            {
                // On a miss only exist changes; properties from an earlier load keep their values,
                // so test exist first.
                this.exist = false;
            }
        }

        /// <summary>
        ///根据SQL查询SiteClass
        /// </summary>
        /// <param name="strSql"></param>
        public static DataView QuerySiteInfoClass(string strSql)
        {
            Database data = new Database();
            // The statement runs exactly as given; this method adds no table, filter or ordering
            // of its own, and the caller's SQL decides which columns the view holds.
            return data.GetDataView(strSql);
        }
     
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="lanmelin_SiteInfoClass"></param>
        public void Add(Hashtable lanmelin_SiteInfoClass)
        {
            Database data = new Database();
            // The new row comes entirely from the hashtable; siteInfoClassID and the other
            // properties are neither read nor updated here.
            data.Insert("lanmelin_SiteInfoClass", lanmelin_SiteInfoClass);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="lanmelin_SiteInfoClass"></param>
        public void Update(Hashtable lanmelin_SiteInfoClass)
        {
            Database data = new Database();
            // siteInfoClassID is read at call time, so an instance that was never loaded or set
            // updates the row matching "where SiteInfoClassID = 0".
            string strWhere = "where SiteInfoClassID = " + siteInfoClassID;
            data.Update("lanmelin_SiteInfoClass", lanmelin_SiteInfoClass, strWhere);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            String sql = "";
            // Deletes the row named by the current siteInfoClassID; the instance keeps its
            // property values and exist flag afterwards.
            sql = "Delete from lanmelin_SiteInfoClass where SiteInfoClassID = " + siteInfoClassID;
            Database data = new Database();
            data.ExecuteSQL(sql);
        }
        #endregion
    }
}

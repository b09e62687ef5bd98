/*
 * Holds one row of site settings from Lanmelin_SiteConfig: the company name, picture paths and
 * alternate texts for the logo, QR code and WeChat image, the contact numbers and addresses, a
 * record number, a statistics snippet and an about text. LoadData copies the row chosen by
 * SiteConfigID into the properties and sets exist. Update writes a hashtable of values to the row
 * named by the current siteConfigID. The class reads and changes existing rows only.
 */
using EnterpriseNET.DataAccessHelper;
using EnterpriseNET.DataAccessLayer;
using System;
using System.Collections;
using System.Data;

namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// SiteConfig 的摘要说明
    /// </summary>
    public class SiteConfig
    {
        #region 属性
        /// <summary>
        /// 配置ID
        /// </summary>
        public int siteConfigID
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
        /// Logo地址
        /// </summary>
        public String logoPicUrl
        {
            get;
            set;
        }
        /// <summary>
        /// Logo替代文字
        /// </summary>
        public String logoAlt
        {
            get;
            set;
        }
        /// <summary>
        /// 二维码地址
        /// </summary>
        public String erweimaPicUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 二维码替代文字
        /// </summary>
        public String erweimaAlt
        {
            get;
            set;
        }
        /// <summary>
        /// 微信图片地址
        /// </summary>
        public String mobilePicUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 微信图片替代文字
        /// </summary>
        public String mobileAlt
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
        /// 电话
        /// </summary>
        public String tel
        {
            get;
            set;
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public String contacts
        {
            get;
            set;
        }
        /// <summary>
        /// 400电话
        /// </summary>
        public String tel400
        {
            get;
            set;
        }
        /// <summary>
        /// 手机
        /// </summary>
        public String mobile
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
        /// Email
        /// </summary>
        public String email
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
        /// 网站备案
        /// </summary>
        public String recordNumber
        {
            get;
            set;
        }
        /// <summary>
        /// 统计代码
        /// </summary>
        public String statistics
        {
            get;
            set;
        }
        /// <summary>
        /// 关于我们
        /// </summary>
        public String siteProfile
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
            // LoadData sets this flag, but it is public with a setter, so callers can also change
            // it, and it then no longer says whether a row was found.
            get;
            set;
        }
        #endregion
        #region 方法
        
        /// <summary>
        ///加载类型数据
        /// </summary>
        /// <param name="siteConfigID"></param>
        public void LoadData(int siteConfigID)
        {
            Database data = new Database();

            String sql = "";
            // The select list spells some columns in lower camel case (siteConfigID, companyName,
            // tel, fax) where the reads below use Pascal case. The ID is joined in as a number, so
            // 1 gives "where SiteConfigID = 1".
            sql = "Select siteConfigID,companyName,logoPicUrl,logoAlt,ErweimaPicUrl,ErweimaAlt,MobilePicUrl,MobileAlt,Address,tel,Contacts,Tel400,Mobile,fax,email,WebSite,RecordNumber,Statistics,siteProfile,addTime From Lanmelin_SiteConfig where SiteConfigID = " + siteConfigID;

            DataRow row = data.GetDataRow(sql);
            if (row != null)
            {
                //将属性赋值
                this.siteConfigID = GetSafeData.ValidateDataRow_N(row, "SiteConfigID");
                this.companyName = GetSafeData.ValidateDataRow_S(row, "CompanyName");
                this.logoPicUrl = GetSafeData.ValidateDataRow_S(row, "LogoPicUrl");
                this.logoAlt = GetSafeData.ValidateDataRow_S(row, "LogoAlt");
                this.erweimaPicUrl = GetSafeData.ValidateDataRow_S(row, "ErweimaPicUrl");
                this.erweimaAlt = GetSafeData.ValidateDataRow_S(row, "ErweimaAlt");
                this.mobilePicUrl = GetSafeData.ValidateDataRow_S(row, "MobilePicUrl");
                this.mobileAlt = GetSafeData.ValidateDataRow_S(row, "MobileAlt");
                this.address = GetSafeData.ValidateDataRow_S(row, "Address");
                this.tel = GetSafeData.ValidateDataRow_S(row, "Tel");
                this.contacts = GetSafeData.ValidateDataRow_S(row, "Contacts");
                this.tel400 = GetSafeData.ValidateDataRow_S(row, "Tel400");
                this.mobile = GetSafeData.ValidateDataRow_S(row, "Mobile");
                this.fax = GetSafeData.ValidateDataRow_S(row, "Fax");
                this.email = GetSafeData.ValidateDataRow_S(row, "Email");
                this.webSite = GetSafeData.ValidateDataRow_S(row, "WebSite");
                this.recordNumber = GetSafeData.ValidateDataRow_S(row, "RecordNumber");
                // The statistics text is stored exactly as read; this class neither checks nor
                // changes it.
                this.statistics = GetSafeData.ValidateDataRow_S(row, "Statistics");
                this.siteProfile = GetSafeData.ValidateDataRow_S(row, "SiteProfile");
                this.addTime = GetSafeData.ValidateDataRow_T(row, "AddTime");
                this.exist = true;
            }
            else
            {
                // Without a matching row only exist becomes false; every other property keeps its
                // value from before the call.
                this.exist = false;
            }
        }

        /// <summary>
        ///修改SiteConfig
        /// </summary>
        public void Update(Hashtable siteConfig)
        {
            Database data = new Database();
            // The condition uses the current siteConfigID, so call LoadData or set siteConfigID
            // before Update; otherwise the default 0 is used and the statement targets "where
            // SiteConfigID = 0".
            string strWhere = "where SiteConfigID = " + siteConfigID;
            data.Update("Lanmelin_SiteConfig", siteConfig, strWhere);
        }
        #endregion
    }
}

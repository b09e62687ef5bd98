/*
 * Maps one row of lanmelin_SiteInfo onto properties. LoadData fills them for a given SiteInfoID
 * and sets exist, and QuerySiteInfo lists rows from the lanmelin_V_SiteInfo view with the highest
 * id first. Add inserts a Hashtable as given, and Update writes a Hashtable to the row named by
 * the siteInfoID property. Update therefore relies on siteInfoID already holding the target key,
 * normally from a successful LoadData.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using EnterpriseNET.Common;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
	/// <summary>
	/// 信息管理
	/// </summary>
	public class SiteInfo
	{
		#region 信息管理类的属性信息
		
		public int siteInfoID {get;set;}
		
		public int siteInfoClassID {get;set;}
		
		public string siteInfoTitle {get;set;}		
		
		public string seoTitle {get;set;}
		
		public string seoKeywords {get;set;}
		
		public string seoDesc {get;set;}
		
		public string siteContent {get;set;}
		
		public int clickTimes {get;set;}
		
		public string author {get;set;}
		
		/// <summary>
		/// Private, so only this class can read it; LoadData is the only code here that writes it.
		/// </summary>
		private DateTime addTime { get;set;}
		
		public bool exist {get;set;}
		#endregion 结束信息管理类的属性信息
                
		#region “指定ID”的信息管理信息
		/// <summary>
		/// 加载“指定ID”的信息管理信息
		/// </summary>
		/// <param name="siteInfoID">siteInfoID</param>
		public void LoadData(int siteInfoID)
		{
			Database _db=new Database();
			string strSql="";

			// Author is not in this column list, so LoadData leaves the author property as it was.
			strSql="Select SiteInfoID,SiteInfoClassID,SiteInfoTitle,SeoTitle,SeoKeywords,SeoDesc,SiteContent,ClickTimes,AddTime From lanmelin_SiteInfo where SiteInfoID = "+ siteInfoID;
			
			DataRow dr=_db.GetDataRow(strSql);
            // A missing row sets only exist to false; every other property keeps its prior value.
            if(dr!=null)
            {
                // this. is required because the siteInfoID parameter hides the property.
                this.siteInfoID = GetSafeData.ValidateDataRow_N(dr,"SiteInfoID");
           
                siteInfoClassID = GetSafeData.ValidateDataRow_N(dr,"SiteInfoClassID");
           
                siteInfoTitle = GetSafeData.ValidateDataRow_S(dr,"SiteInfoTitle");
            
                seoTitle = GetSafeData.ValidateDataRow_S(dr,"SeoTitle");

                seoKeywords = GetSafeData.ValidateDataRow_S(dr,"SeoKeywords");
            
                seoDesc = GetSafeData.ValidateDataRow_S(dr,"SeoDesc");
            
                siteContent = GetSafeData.ValidateDataRow_S(dr,"SiteContent");
            
                clickTimes = GetSafeData.ValidateDataRow_N(dr,"ClickTimes");
            
                addTime = GetSafeData.ValidateDataRow_T(dr,"AddTime");
            
                exist=true;
			
			}
			else
				exist=false;
		}
		/// <summary>
		/// 当前信息管理的信息管理信息
		/// </summary>
		/// <returns></returns>
		public static DataView QuerySiteInfo()
		{
			string strSql="";

			// Reads the view, which supplies SiteClassName; only four columns come back, so
			// content and SEO fields are absent from this list.
			strSql="select SiteInfoID,SiteInfoTitle,SiteClassName,AddTime From lanmelin_V_SiteInfo order by SiteInfoID desc";

			
			Database _db=new Database();
			return _db.GetDataView(strSql);
		}

        #endregion 结束“指定ID”的信息管理信息

        #region 信息管理的增、删、改
        /// <summary>
        /// 添加信息管理信息
        /// </summary>
        /// <param name="siteInfo"></param>
		public void Add(Hashtable siteInfo)
		{
			Database _db=new Database();
		
			// The Hashtable alone supplies the inserted values; the properties are not consulted.
			_db.Insert("lanmelin_SiteInfo",siteInfo);
		
		}

        /// <summary>
        /// 编辑信息管理信息==按照主键
        /// </summary>
        /// <param name="newSiteInfo"></param>
		public void Update(Hashtable newSiteInfo)
		{
			Database _db=new Database();
		
			// The key is the current siteInfoID, e.g. 9 after LoadData(9) found a row, and 0 on an
			// instance never loaded or assigned.
			string strWhere="where SiteInfoID = "+ siteInfoID;
		
			_db.Update ("lanmelin_SiteInfo",newSiteInfo,strWhere);
		
		}
		#endregion
	}
}

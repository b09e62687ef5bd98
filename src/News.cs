/*
 * Maps one row of lanmelin_News onto properties and offers three reads plus write operations.
 * LoadData fills the properties from the row whose NewsID matches and sets exist. QueryNews runs a
 * caller-supplied statement, while QueryNewsFilter reads the lanmelin_V_News view for one class,
 * which also yields a ClassName column. Add inserts a Hashtable as given, while Update and Delete
 * key on the newsID property, so a successful LoadData or an explicit newsID must precede them.
 * Each call creates its own Database object, so no data access state is shared between calls.
 */
using System;
using System.Data;
using System.Collections;
using EnterpriseNET.Common;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
	/// <summary>
	/// 新闻信息管理
	/// </summary>
	public class News
	{
		#region 新闻信息管理 类的属性信息
		
		public int newsID {get;set;}
		
		public int classID {get;set;}
		
		public string newsTitle {get;set;}
				
		public string picPathSmall {get;set;}
		
		public string picPathBig {get;set;}
		
		public string seoTitle {get;set;}
		
		public string seoKeywords {get;set;}
		
		public string seoDesc {get;set;}
		
		public string newsContent {get;set;}
		
		public int clickTimes {get;set;}
		
		public int isRelease {get;set;}
		
		public string addWho {get;set;}
		
		public DateTime addTime {get;set;}
		
		public DateTime releaseTime {get;set;}
		
		public bool exist {get;set;}
		#endregion 结束新闻信息管理 类的属性信息
		
		#region “指定ID”的新闻信息管理信息
		/// <summary>
		/// 加载“指定ID”的新闻信息管理信息
		/// </summary>
		/// <param name="newsID">newsID</param>
		public void LoadData(int newsID)
		{
			Database _db=new Database();
			string strSql="";

			strSql="Select NewsID,ClassID,PicPathSmall,PicPathBig,NewsTitle,SEOTitle,SeoKeywords,SeoDesc,NewsContent,ClickTimes,IsRelease,AddWho,AddTime,ReleaseTime From lanmelin_News where NewsID = "+ newsID;
			
			DataRow dr=_db.GetDataRow(strSql);
            // When no row is found only exist is set false; all other properties keep their
            // previous values.
            if(dr!=null)
            {
                // this. targets the property because the newsID parameter hides it.
                this.newsID = GetSafeData.ValidateDataRow_N(dr,"NewsID");
           
                classID = GetSafeData.ValidateDataRow_N(dr,"ClassID");
           
                newsTitle = GetSafeData.ValidateDataRow_S(dr,"NewsTitle");
            
                picPathSmall = GetSafeData.ValidateDataRow_S(dr,"PicPathSmall");
            
                picPathBig = GetSafeData.ValidateDataRow_S(dr,"PicPathBig");
            
                seoTitle = GetSafeData.ValidateDataRow_S(dr,"SeoTitle");
            
                seoKeywords = GetSafeData.ValidateDataRow_S(dr,"SeoKeywords");
            
                seoDesc = GetSafeData.ValidateDataRow_S(dr,"SeoDesc");
            
                newsContent = GetSafeData.ValidateDataRow_S(dr,"NewsContent");
            
                clickTimes = GetSafeData.ValidateDataRow_N(dr,"ClickTimes");
            
                // isRelease is kept as an int rather than a bool and is read with the same numeric
                // helper as the id columns.
                isRelease = GetSafeData.ValidateDataRow_N(dr,"IsRelease");
            
                addWho = GetSafeData.ValidateDataRow_S(dr,"AddWho");
            
                addTime = GetSafeData.ValidateDataRow_T(dr,"AddTime");
            
                releaseTime = GetSafeData.ValidateDataRow_T(dr,"ReleaseTime");
            
                exist=true;
			
			}
			else
				exist=false;
		}
		
		/// <summary>
		/// 当前新闻信息管理的新闻信息管理信息
		/// </summary>
		/// <returns></returns>
		public static DataView QueryNews(string strSql)
		{		
			// The statement comes whole from the caller, so the view's shape depends only on
			// strSql.
			Database _db=new Database();
			return _db.GetDataView(strSql);
		}

		/// <summary>
		/// 当前新闻信息管理的新闻信息管理信息
		/// </summary>
		/// <returns></returns>
		public static DataView QueryNewsFilter(int classID)
		{
			string strSql="";

			// classID is an int, so QueryNewsFilter(3) appends "ClassID=3" and returns that
			// class's rows with the highest NewsID first; the view adds ClassName but this list
			// omits IsRelease and ReleaseTime.
			strSql="select NewsID,ClassID,NewsTitle,PicPathSmall,PicPathBig,SEOTitle,SeoKeywords,SeoDesc,NewsContent,ClickTimes,AddWho,AddTime,ClassName From lanmelin_V_News where ClassID="+classID+" order by NewsID desc";

			
			Database _db=new Database();
			return _db.GetDataView(strSql);
		}


        #endregion 结束“指定ID”的新闻信息管理信息

        #region 新闻信息管理的增、删、改
		/// <summary>
		/// 添加新闻信息管理信息
		/// </summary>
		/// <param name="news"></param>
		public void Add(Hashtable news)
		{
			Database _db=new Database();
		
			// The instance's properties play no part here; the Hashtable alone supplies the
			// inserted values.
			_db.Insert("lanmelin_News",news);
		
		}
		/// <summary>
		/// 编辑新闻信息管理信息==按照主键
		/// </summary>
		/// <param name="news"></param>
		public void Update(Hashtable news)
		{
			Database _db=new Database();
		
			// Keyed on the current newsID: after LoadData(40) finds a row, only that row receives
			// the Hashtable's values.
			string strWhere="where NewsID = "+ newsID;
		
			_db.Update ("lanmelin_News",news,strWhere);
		
		}
        /// <summary>
        /// 在新闻列表删除新闻
        /// </summary>
		public void Delete()
		{
			string strSql="";
			// Deletes by the newsID property, not a parameter; on an instance never loaded or
			// assigned that is 0.
			strSql="Delete from lanmelin_News where NewsID = "+ newsID;

			Database _db=new Database();

			_db.ExecuteSQL(strSql);
		}
		#endregion
	}
}

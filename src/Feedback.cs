/*
 * Wraps one row of the lanmelin_Feedback table. LoadData copies a row's columns into the public
 * properties and sets exist, and QueryFeedback returns every row with the highest id first. Add,
 * Update and Delete write through a new Database object on each call. Update and Delete take their
 * key from the feedbackID property rather than a parameter, so a caller must first run LoadData
 * with a found row, or set feedbackID, before calling them.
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
	/// 信息反馈
	/// </summary>
	public class Feedback
	{
        #region 信息反馈类的属性信息
		/// <summary>
		/// 记录集是否存在
		/// </summary>
		public bool exist;

		public int feedbackID {get;set;}
		
		public string fBStyle {get;set;}
		
		public string fBContent {get;set;}
		
		public string companyName {get;set;}
		
		public string fBName {get;set;}
		
		public string email {get;set;}
		
		public string fax {get;set;}
		
		public string tel {get;set;}
		
		public string zipCode {get;set;}
		
		public string address {get;set;}
		
		public DateTime addTime {get;set;}
        #endregion 结束信息反馈类的属性信息
		
		#region “指定ID”的信息反馈信息
		/// <summary>
		/// 加载“指定ID”的信息反馈信息
		/// </summary>
		/// <param name="feedbackID">feedbackID</param>
		public void LoadData(int feedbackID)
		{
			Database _db=new Database();
			string strSql="";

			strSql="Select FeedbackID,FBStyle,FBContent,CompanyName,FBName,Email,Fax,Tel,ZipCode,Address,AddTime From lanmelin_Feedback where FeedbackID = "+ feedbackID;
			
			DataRow dr=_db.GetDataRow(strSql);
            // When no row comes back only exist changes; every property keeps whatever it held
            // before, so a failed load after a successful one leaves the old record's values in
            // place.
            if(dr!=null)
            {
                // The parameter shares the property's name, so this. is what sends the value to
                // the property; without it the line would only reassign the parameter.
                this.feedbackID = GetSafeData.ValidateDataRow_N(dr,"FeedbackID");
                
                fBStyle = GetSafeData.ValidateDataRow_S(dr,"FBStyle");
            
                fBContent = GetSafeData.ValidateDataRow_S(dr,"FBContent");
            
                companyName = GetSafeData.ValidateDataRow_S(dr,"CompanyName");
            
                fBName = GetSafeData.ValidateDataRow_S(dr,"FBName");
            
                email = GetSafeData.ValidateDataRow_S(dr,"Email");
            
                fax = GetSafeData.ValidateDataRow_S(dr,"Fax");
            
                tel = GetSafeData.ValidateDataRow_S(dr,"Tel");
            
                zipCode = GetSafeData.ValidateDataRow_S(dr,"ZipCode");
            
                address = GetSafeData.ValidateDataRow_S(dr,"Address");
            
                addTime = GetSafeData.ValidateDataRow_T(dr,"AddTime");
            
                exist=true;
			
			}
			else
				exist=false;
		}
		
		/// <summary>
		/// 当前信息反馈的信息反馈信息
		/// </summary>
		/// <returns></returns>
		public static DataView QueryFeedback()
		{
			string strSql="";

			// Leaves out FBContent, so rows in this view carry no feedback body; ordering by
			// FeedbackID descending puts the highest id first.
			strSql="select FeedbackID,FBStyle,CompanyName,FBName,Email,Fax,Tel,ZipCode,Address,AddTime From lanmelin_Feedback order by FeedbackID desc";

			
			Database _db=new Database();
			return _db.GetDataView(strSql);

		}

        #endregion 结束“指定ID”的信息反馈信息

        #region 信息反馈的增、删、改
        /// <summary>
        /// 添加信息反馈信息
        /// </summary>
        /// <param name="feedback"></param>
		public void Add(Hashtable feedback)
		{
			Database _db=new Database();
		
			// Only the Hashtable's contents reach the insert; none of the instance's properties
			// are read.
			_db.Insert("lanmelin_Feedback",feedback);
		
		}
		
		/// <summary>
		/// 编辑信息反馈信息==按照主键
		/// </summary>
		/// <param name="feedback"></param>
		public void Update(Hashtable feedback)
		{
			Database _db=new Database();
		
			// Uses the current feedbackID property: after LoadData(7) finds a row this becomes
			// "where FeedbackID = 7", and on an instance never loaded or assigned it is 0.
			string strWhere="where FeedbackID = "+feedbackID;
					
			_db.Update ("lanmelin_Feedback",feedback,strWhere);
		
		}
        /// <summary>
        /// 删除信息反馈 
        /// </summary>
		public void Delete()
		{
			string strSql="";
			strSql="Delete from lanmelin_Feedback where FeedbackID = "+ feedbackID ;

			Database _db=new Database();

			_db.ExecuteSQL(strSql);
		}
		#endregion

	}
}

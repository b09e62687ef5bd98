/*
 * Maps one row of lanmelin_Kwd onto properties. LoadData fills them and sets exist, QueryKwds runs
 * caller-supplied SQL, and Add, Update and Delete write to the table. Update and Delete key on the
 * kwdID property, so a LoadData that finds a row, or an explicit kwdID, must come first.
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
	/// 关键字
	/// </summary>
	public class Kwds
	{
		#region 关键字类的属性信息
		public int kwdID {get;set;}
		
		public int kwdSortID {get;set;}
		
		public string kwdName {get;set;}
		
		public int kwdClassID {get;set;}
		
		public string kwdLinkUrl {get;set;}
		
		public string kwdDesc {get;set;}
		
		public DateTime addTime {get;set;}
		
		public bool exist {get;set;}
		#endregion 结束关键字类的属性信息

		#region “指定ID”的关键字信息
		/// <summary>
		/// 加载“指定ID”的关键字信息
		/// </summary>
		/// <param name="kwdID">kwdID</param>
		public void LoadData(int kwdID)
		{
			Database _db=new Database();
			string strSql="";

			strSql="Select KwdID,KwdSortID,KwdName,KwdClassID,KwdLinkUrl,KwdDesc,AddTime From lanmelin_Kwd where KwdID = "+ kwdID;
			
			DataRow dr=_db.GetDataRow(strSql);
            // On a missing row only exist becomes false; the other properties keep their earlier
            // values.
            if(dr!=null)
            {
                // this. is needed because the kwdID parameter hides the property of the same name.
                this.kwdID = GetSafeData.ValidateDataRow_N(dr,"KwdID");
           
                kwdSortID = GetSafeData.ValidateDataRow_N(dr,"KwdSortID");
           
                kwdName = GetSafeData.ValidateDataRow_S(dr,"KwdName");
           
                kwdClassID = GetSafeData.ValidateDataRow_N(dr,"KwdClassID");
           
                kwdLinkUrl = GetSafeData.ValidateDataRow_S(dr,"KwdLinkUrl");
           
                kwdDesc = GetSafeData.ValidateDataRow_S(dr,"KwdDesc");
           
                addTime = GetSafeData.ValidateDataRow_T(dr,"AddTime");
           
                exist=true;
			
			}
			else
				exist=false;
		}
		
		/// <summary>
		/// 当前关键字的关键字信息
		/// </summary>
		/// <returns></returns>
		public static DataView QueryKwds(string strSql)
		{
			// The whole statement comes from the caller, so the columns, table and ordering of the
			// returned view depend entirely on strSql.
			Database _db=new Database();
			return _db.GetDataView(strSql);
		}
        #endregion 结束“指定ID”的关键字信息

        #region 关键字的增、删、改
        /// <summary>
        /// 添加关键字信息
        /// </summary>
        /// <param name="kwds"></param>
		public void Add(Hashtable kwds)
		{
			Database _db=new Database();
		
			// Only the Hashtable's contents reach the insert; the instance's properties are not
			// read.
			_db.Insert("lanmelin_Kwd",kwds);	
		
		}
		
		/// <summary>
		/// 编辑关键字信息
		/// </summary>
		/// <param name="kwds"></param>
		public void Update(Hashtable kwds)
		{
			Database _db=new Database();
		
			// Keyed on kwdID as it stands when Update is called, not on anything in the Hashtable.
			string strWhere="where KwdID = "+ kwdID;
		
			_db.Update ("lanmelin_Kwd",kwds,strWhere);
		
		}
		
		/// <summary>
		/// 删除关键字
		/// </summary>
		public void Delete()
		{
			string strSql="";
			// Built from kwdID as it stands now, e.g. kwdID 12 deletes the row where KwdID = 12;
			// an instance never loaded or assigned targets id 0.
			strSql="Delete from lanmelin_Kwd where KwdID = "+ kwdID;

			Database _db=new Database();

			_db.ExecuteSQL(strSql);
		}
		#endregion
	}
}

/*
 * Holds one row of the lanmelin_Order table. LoadData copies the columns of the row matching an
 * OrderID into the properties and sets exist, and QueryOrder lists all rows with the highest
 * OrderID first. Add inserts whatever the Hashtable holds. Update and Delete build their condition
 * from the orderID property, so that property must hold the intended key, normally set by a
 * successful LoadData, before they run.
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
	public class Order
	{
		#region 信息反馈 类的属性信息

		/// <summary>
		/// A public field, false until LoadData runs; it says only whether the last load found a
		/// row.
		/// </summary>
		public bool exist;
		
		public int orderID { get;set;}
		
		public string orderSubject { get;set;}
		
		public string orderDesc { get;set;}
		
		public string companyName { get;set;}
		
		public string manager { get;set;}
		
		public string address { get;set;}
		
		public string zipCode { get;set;}
		
		public string tel { get;set;}
		
		public string fax { get;set;}
		
		public string mobile { get;set;}
		
		public string webSite { get;set;}
		
		public string email { get;set;}
		
		public DateTime addTime { get;set;}
        #endregion 结束信息反馈 类的属性信息
		
		#region “指定ID”信息反馈的信息
		/// <summary>
		/// 加载“指定ID”信息反馈的信息
		/// </summary>
		/// <param name="orderID">orderID</param>
		public void LoadData(int orderID)
		{
			Database _db=new Database();
			string strSql="";

			strSql="Select OrderID,OrderSubject,OrderDesc,CompanyName,Manager,Address,ZipCode,Tel,Fax,Mobile,WebSite,Email,AddTime From lanmelin_Order where OrderID = "+ orderID;
			
			DataRow dr=_db.GetDataRow(strSql);
            // On a miss exist turns false while the other properties keep their earlier values, so
            // check exist before relying on them.
            if(dr!=null)
            {
                // The orderID parameter shares the property's name; this. makes the found id land
                // on the property instead of only overwriting the parameter.
                this.orderID = GetSafeData.ValidateDataRow_N(dr,"OrderID");
                
                orderSubject = GetSafeData.ValidateDataRow_S(dr,"OrderSubject");
            
                orderDesc = GetSafeData.ValidateDataRow_S(dr,"OrderDesc");
            
                companyName = GetSafeData.ValidateDataRow_S(dr,"CompanyName");
            
                manager = GetSafeData.ValidateDataRow_S(dr,"Manager");
            
                address = GetSafeData.ValidateDataRow_S(dr,"Address");
            
                zipCode = GetSafeData.ValidateDataRow_S(dr,"ZipCode");
            
                tel = GetSafeData.ValidateDataRow_S(dr,"Tel");
            
                fax = GetSafeData.ValidateDataRow_S(dr,"Fax");
            
                mobile = GetSafeData.ValidateDataRow_S(dr,"Mobile");
            
                webSite = GetSafeData.ValidateDataRow_S(dr,"WebSite");
            
                email = GetSafeData.ValidateDataRow_S(dr,"Email");
            
                addTime = GetSafeData.ValidateDataRow_T(dr,"AddTime");
            
                exist=true;
			
			}
			else
				exist=false;
		}
		
		/// <summary>
		/// 当前信息反馈 的信息反馈 信息
		/// </summary>
		/// <returns></returns>
		public static DataView QueryOrder()
		{
			string strSql="";

			// OrderDesc is not in this column list, so the returned view has no description
			// column.
			strSql="select OrderID,OrderSubject,CompanyName,Manager,Address,ZipCode,Tel,Fax,Mobile,WebSite,Email,AddTime From lanmelin_Order order by OrderID desc";

			
			Database _db=new Database();
			return _db.GetDataView(strSql);
		}

        #endregion 结束“指定ID”信息反馈的信息

        #region 信息反馈 的增、删、改
        /// <summary>
        /// 添加信息反馈 信息
        /// </summary>
        /// <param name="order"></param>
        public void Add(Hashtable order)
		{
			Database _db=new Database();
		
			// The instance's properties are not used here; the Hashtable alone decides what is
			// inserted.
			_db.Insert("lanmelin_Order",order);
		
		}

        /// <summary>
        /// 编辑信息反馈信息==按照主键
        /// </summary>
        /// <param name="order"></param>
        public void Update(Hashtable order)
		{
			Database _db=new Database();
		
			// Takes orderID from the instance, e.g. 15 after LoadData(15) found a row; on an
			// instance never loaded or assigned it is 0.
			string strWhere="where OrderID = "+orderID;
					
			_db.Update ("lanmelin_Order",order,strWhere);
		
		}
		
		/// <summary>
		/// 删除信息反馈==按照主键
		/// </summary>
		public void Delete()
		{
			string strSql="";
			// Same key rule as Update: whatever orderID holds at call time picks the deleted row.
			strSql="Delete from lanmelin_Order where OrderID = "+ orderID;

			Database _db=new Database();

			_db.ExecuteSQL(strSql);
		}
		#endregion
	}
}

/*
 * Represents one row of lanmelin_ProductClass through private fields behind public properties.
 * Exist has only a getter, so only LoadData changes it. LoadData fills the fields for a given
 * ClassID, QueryClassName lists all classes ordered by ClassSortID, and Add inserts a Hashtable as
 * given. Update and Delete build their condition from _classID, which LoadData or the ClassID
 * setter must have set first.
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
	/// 产品分类
	/// </summary>
	public class ProductClass
	{
		#region 产品分类类的属性信息

		private int _classID ;
		private string _className;
		/// <summary>
		/// Held as a string and read with the string helper, although it serves as the sort column
		/// in QueryClassName.
		/// </summary>
		private string _classSortID;
		private DateTime _addTime; 
		
		
		/// <summary>
		/// Starts false and is written only inside LoadData, since the Exist property has no
		/// setter.
		/// </summary>
		private Boolean _exist;
        
		/// <summary>
		/// 产品分类ID
		/// </summary>
		public int ClassID
		{
			set
			{
				_classID = value ;
			}
			get
			{
				return _classID ;
			}
		}
		/// <summary>
		/// 产品分类名称
		/// </summary>
		public String ClassName
		{
			set
			{
				_className = value ;
			}
			get
			{
				return _className ;
			}
		}
		/// <summary>
		/// 产品分类序列
		/// </summary>
		public String ClassSortID
		{
			set
			{
				_classSortID = value ;
			}
			get
			{
				return _classSortID ;
			}
		}

		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime AddTime
		{
			set
			{
				_addTime = value;
			}
			get
			{
				return _addTime;
			}
		}

		
		/// <summary>
		/// 记录集是否存在
		/// </summary>
		/// <value>记录集是否存在</value>
		public Boolean Exist
		{
			get
			{
				return _exist;
			}
		}
		#endregion 结束产品分类类的属性信息

		#region “指定ID”的产品分类信息
		/// <summary>
		/// 加载“指定ID”的产品分类信息
		/// </summary>
		/// <param name="classID">classID</param>
		public void LoadData(int classID)
		{
			Database _db=new Database();
			string strSql="";
			strSql="Select ClassID,ClassName,ClassSortID,AddTime From lanmelin_ProductClass where ClassID = "+ classID;
			DataRow dr=_db.GetDataRow(strSql);
            // _exist is written in both branches; on a miss the remaining fields keep their
            // earlier values.
            if(dr!=null)
            {
                // The parameter is named classID, not _classID, so the field can be assigned
                // directly without this.
                _classID = GetSafeData.ValidateDataRow_N(dr,"ClassID");
            
                _className = GetSafeData.ValidateDataRow_S(dr,"ClassName");
            
                _classSortID = GetSafeData.ValidateDataRow_S(dr,"ClassSortID");
            
                _addTime = GetSafeData.ValidateDataRow_T(dr,"AddTime");
            
                _exist=true;				
			}
			else
			{
				_exist=false;
			}
		}
		
		/// <summary>
		/// 所有产品分类名称
		/// </summary>
		/// <returns>dv</returns>
		public static DataView QueryClassName()
		{
			string strSql="";

			// Sorted by ClassSortID ascending rather than by id, so the list follows the stored
			// sort values.
			strSql="select ClassID,ClassName,ClassSortID,AddTime From lanmelin_ProductClass order by ClassSortID";

			
			Database _db=new Database();
			return _db.GetDataView(strSql);


		}

        #endregion 结束“指定ID”的产品分类信息

        #region 产品分类的增、删、改
        /// <summary>
        /// 添加产品分类信息
        /// </summary>
        /// <param name="productClass"></param>
		public void Add(Hashtable productClass)
		{
			Database _db=new Database();
		
			// Only the Hashtable's contents are inserted; the fields of this instance are not
			// read.
			_db.Insert("lanmelin_ProductClass",productClass);
		
		}
		
		/// <summary>
		/// 编辑产品分类信息
		/// </summary>
		/// <param name="productClass"></param>
		public void Update(Hashtable productClass)
		{
			Database _db=new Database();
		
			// _classID comes from LoadData or the ClassID setter; if neither ran it is 0.
			string strWhere="where ClassID = "+_classID;
		
			_db.Update ("lanmelin_ProductClass",productClass,strWhere);
		
		}
        /// <summary>
        /// 删除产品分类==按照主键
        /// </summary>
		public void Delete()
		{
			string strSql="";
			// Deletes by _classID, e.g. with ClassID set to 4 it removes the row where ClassID =
			// 4.
			strSql="Delete from lanmelin_ProductClass where ClassID = "+_classID;

			Database _db=new Database();

			_db.ExecuteSQL(strSql);
		}
		#endregion
	}
}

/*
 * Maps a lanmelin_Product1 row onto private fields behind properties and runs its reads and writes
 * through the Database class. LoadData fills the fields by ProductID and sets the read-only Exist
 * flag. Update and Delete key on the loaded or assigned _productID. Three static queries return
 * lists: all products joined to their class name, the products of one class, and the class list
 * itself, and none of them depend on an instance.
 */
using System;
using System.Collections;
using System.Data;

using System.Data.SqlClient;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
    public class Product1
    {
        private int _productID;
        private string _productName;
        private string _productModel;
        private int _classID;
        private string _picPathSmall;
        private string _picPathBig;
        private string _productContent;
        private DateTime _addTime;
        /// <summary>
        /// Only LoadData sets this; it is false on a new object and after a lookup that found no
        /// row.
        /// </summary>
        private bool _exist;

        public int ProductID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }
        public string ProductModel
        {
            get { return _productModel; }
            set { _productModel = value; }
        }
        public int ClassID
        {
            get { return _classID; }
            set { _classID = value; }
        }
        public string PicPathSmall
        {
            get { return _picPathSmall; }
            set { _picPathSmall = value; }
        }
        public string PicPathBig
        {
            get { return _picPathBig; }
            set { _picPathBig = value; }
        }
        public string ProductContent
        {
            get { return _productContent; }
            set { _productContent = value; }
        }
        public DateTime AddTime
        {
            get { return _addTime; }
            set { _addTime = value; }
        }
        public bool Exist
        {
            get { return _exist; }
        }
        /// <summary>
        /// 取得单条数据
        /// </summary>
        /// <param name="productID">记录productID</param>
        public void LoadData(int productID)
        {
            Database db = new Database();
            string strSql = "";
            // The int key is appended as digits; productID 15 gives "where ProductID = 15".
            strSql = "Select ProductID,ProductName,ProductModel,ClassID,PicPathSmall,PicPathBig,ProductContent,AddTime From lanmelin_Product1 where ProductID = " + productID;
            DataRow dr = db.GetDataRow(strSql);
            // On a miss only _exist changes, and the other fields keep whatever they held before.
            if (dr != null)
            {
                _productID = GetSafeData.ValidateDataRow_N(dr, "ProductID");
                _productName = GetSafeData.ValidateDataRow_S(dr, "ProductName");
                _productModel = GetSafeData.ValidateDataRow_S(dr, "ProductModel");
                _classID = GetSafeData.ValidateDataRow_N(dr, "ClassID");
                _picPathSmall = GetSafeData.ValidateDataRow_S(dr, "PicPathSmall");
                _picPathBig = GetSafeData.ValidateDataRow_S(dr, "PicPathBig");
                _productContent = GetSafeData.ValidateDataRow_S(dr, "ProductContent");
                _addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                _exist = true;
            }
            else
                _exist = false;
        }
        /// <summary>
        /// 取得多条数据
        /// </summary>
        public static DataView QueryProducts()
        {
            string strSql = "";
            // Because this is an inner join, a product whose ClassID has no matching row in
            // lanmelin_ProductClass is left out of the list; ClassName comes from the class table.
            strSql = "select P.ProductID,P.ProductName,P.ProductModel,P.ClassID,PC.ClassName,P.PicPathSmall,P.PicPathBig,P.AddTime from lanmelin_ProductClass PC inner join lanmelin_Product1 P on PC.ClassID=P.ClassID order by P.ProductID desc";

            Database db = new Database();
            return db.GetDataView(strSql);
        }

        /// <summary>
        /// Returns one class's products without the joined ClassName column; classID 3 gives "where
        /// ClassID=3 order by ProductID desc".
        /// </summary>
        public static DataView QueryProductsFilter(int classID)
        {
            string strSql = "";
            strSql = "select ProductID,ProductName,ProductModel,ClassID,PicPathSmall,PicPathBig,AddTime From lanmelin_Product1 where ClassID=" + classID + " order by ProductID desc";

            Database db = new Database();
            return db.GetDataView(strSql);
        }
        /// <summary>
        /// Returns class IDs and names ordered by ClassSortID, taken from the same table that
        /// QueryProducts joins against.
        /// </summary>
        public static DataView QueryProductClass()
        {
            string strSql = "";
            strSql = "select ClassID,ClassName from lanmelin_ProductClass order by ClassSortID";

            Database db = new Database();
            return db.GetDataView(strSql);

        }
        /// <summary>
        /// 增加新的记录
        /// </summary>
        /// <param name="product1"></param>
        public void Add(Hashtable product1)
        {
            Database db = new Database();
            // The hashtable goes unchanged to Database.Insert with the table name, and no instance
            // field is read.
            db.Insert("lanmelin_Product1", product1);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="product1"></param>
        public void Update(Hashtable product1)
        {
            Database db = new Database();
            // The key must be set first, by LoadData or the ProductID setter; with the default of
            // 0 the clause is "where ProductID = 0".
            string where = "where ProductID = " + _productID;
            db.Update("lanmelin_Product1", product1, where);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            string strSql = "";
            // Delete uses the same _productID key as Update.
            strSql = "Delete from lanmelin_Product1 where ProductID = " + _productID;
            Database db = new Database();
            db.ExecuteSQL(strSql);
        }
    }
}

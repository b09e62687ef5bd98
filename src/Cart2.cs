/*
 * Models a member's shopping cart, stored as one row per product in lanmelin_Cart2. LoadData reads
 * all of a member's rows into the parallel Products and Amount lists and takes CartID and MemberID
 * from the first row. Delete then removes every row of the stored MemberID, while RemoveBook and
 * Update act on a single CartID passed in. The static Query joins the cart with lanmelin_Product2
 * for display and does not touch the instance.
 */
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;
using System.Collections;
using System;
using System.Data;

namespace EnterpriseNET.BusinessLogicLayer
{
    /// <summary>
    /// Summary description for Cart2
    /// </summary>
    public class Cart2
    {
        #region Private Properties
        private int _cartId;
        private int _memberID;
        /// <summary>
        /// Products and Amount are parallel lists: the entries at index i of both come from the
        /// same cart row, so they must be added to and removed from together.
        /// </summary>
        private ArrayList _products = new ArrayList();
        private ArrayList _amount = new ArrayList();
        private DateTime _addTime;
        private bool _exist;
        #endregion
        #region Public Properties
        public int CartID
        {
            get { return _cartId; }
            set { _cartId = value; }
        }
        public int MemberID
        {
            get { return _memberID; }
            set { _memberID = value; }
        }
        public ArrayList Products
        {
            get { return _products; }
            set { _products = value; }
        }
        public ArrayList Amount
        {
            get { return _amount; }
            set { _amount = value; }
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

        #endregion
        #region 方法
        /// <summary>
        /// 将用户购物车信息加载在ArrayList
        /// </summary>
        /// <param name="memberID"></param>
        public void LoadData(int memberID)
        {
            Database data = new Database();

            String sql = "";
            sql = "Select CartID,MemberID,ProductID,Amount,AddTime from lanmelin_Cart2 where MemberID = " + memberID;

            System.Data.OleDb.OleDbDataReader rdr = data.GetDataReader(sql);

            while (rdr.Read())
            {
                // The zero check makes only the first row set CartID and MemberID; later rows
                // contribute just their product and amount. The fields and lists are not reset, so
                // a second call on an already loaded instance keeps the old IDs and appends to the
                // existing lists.
                if (_cartId == 0)
                {
                    _cartId = GetSafeData.ValidateDataReader_N(rdr, "CartId");
                    _memberID = GetSafeData.ValidateDataReader_N(rdr, "MemberID");
                }
                _products.Add(GetSafeData.ValidateDataReader_N(rdr, "ProductID"));
                _amount.Add(GetSafeData.ValidateDataReader_N(rdr, "Amount"));
                _exist = true;
            }
            // Closed once every row has been read.
            rdr.Close();
            // Exist ends up false when no row was read, and also when the first row's CartId came
            // back as 0.
            if (_cartId == 0)
            {
                _exist = false;
            }
        }

        //添加购物车
        public void Add(Hashtable cartInfo) {
            Database data = new Database(); 
            data.Insert("lanmelin_Cart2", cartInfo);        
        }

        //修改购物车
        public void Update(Hashtable newCartInfo, int cartId)
        {
            Database data = new Database();
            // The CartID comes from the argument, not from _cartId, so the row updated need not be
            // one this instance loaded.
            string strWhere = "Where CartID = " + cartId;
            data.Update("lanmelin_Cart2", newCartInfo, strWhere);
        }

        //删除购物车
        public void Delete() {
            Database data = new Database(); 
            String sql = "";
            // Uses the stored _memberID, so LoadData or the MemberID setter must run first; with
            // the default 0, the statement targets MemberID = 0.
            sql = "Delete From lanmelin_Cart2 Where MemberID = " + _memberID;
            data.ExecuteSQL(sql);
        }
        //删除购物车中单条记录，通过CartID删除单条记录
        public void RemoveBook(int cartId)
        {
            Database data = new Database();
            String sql = "";
            sql = "Delete From lanmelin_Cart2 Where cartId = " + cartId;
            data.ExecuteSQL(sql);
        }

        //查询购物车
        public static DataTable Query(int memberID)
        {
            String sql = "";
            // Unlike LoadData, this keeps only rows with ShoppingState 0, and the inner join drops
            // any cart row whose ProductID has no match in lanmelin_Product2.
            sql = "select c2.CartID,c2.MemberID,c2.ProductID,p2.ProductName,c2.Amount from lanmelin_Cart2 c2 inner join lanmelin_Product2 p2 on c2.ProductID=p2.ProductID where c2.ShoppingState=0 and c2.MemberID="+memberID;
            Database data = new Database();
            return data.GetDataTable(sql);
        }

        #endregion
    }
}

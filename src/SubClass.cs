/*
 * Maps a lanmelin_SubClass row, optionally with its parent major's names, onto public properties
 * and runs its reads and writes through the Database class. LoadData reads the base table and
 * leaves majorName and majorNameEn untouched. LoadData1 reads lanmelin_V_Major_Sub_Class, which
 * also supplies those two names. Both loaders set exist, and Update and Delete key on the current
 * subID. Three QuerySubClass overloads return lists: all subclasses with major names, the
 * subclasses under one major, or whatever a caller-supplied SQL string returns.
 */
using System;
using System.Collections;
using System.Data;

using System.Data.SqlClient;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
    public class SubClass
    {
        /// <summary>
        /// Set by both LoadData and LoadData1: true when the lookup returned a row, false
        /// otherwise; it starts false on a new object.
        /// </summary>
        public bool exist;
        public int subID
        {
            get;
            set;
        }
        public int subSortID
        {
            get;
            set;
        }
        public int majorID
        {
            get;
            set;
        }
        /// <summary>
        /// Filled only by LoadData1, which reads the joined view; LoadData leaves this and
        /// majorNameEn at their earlier values.
        /// </summary>
        public string majorName
        {
            get;
            set;
        }

        public string majorNameEn
        {
            get;
            set;
        }

        public string subName
        {
            get;
            set;
        }
        public string subNameEn
        {
            get;
            set;
        }
        public string seoTitle
        {
            get;
            set;
        }
        public string seoTitleEn
        {
            get;
            set;
        }
        public string seoKeywords
        {
            get;
            set;
        }
        public string seoKeywordsEn
        {
            get;
            set;
        }
        public string seoDesc
        {
            get;
            set;
        }
        public string seoDescEn
        {
            get;
            set;
        }
        public DateTime addTime
        {
            get;
            set;
        }




        /// <summary>
        /// 取得单条数据
        /// </summary>
        /// <param name="subID">记录subID</param>
        public void LoadData(int subID)
        {
            Database db = new Database();
            string strSql = "";
            // The int key is appended as digits; subID 5 gives "where SubID = 5".
            strSql = "Select SubID,SubSortID,MajorID,SubName,subNameEn,SeoTitle,seoTitleEn,SeoKeywords,seoKeywordsEn,SeoDesc,seoDescEn,AddTime From lanmelin_SubClass where SubID = " + subID;
            DataRow dr = db.GetDataRow(strSql);
            // On a miss only exist changes, and the other properties keep what they held before.
            if (dr != null)
            {
                // The this. prefix is needed because the parameter shares the property's name;
                // without it the value would be written back into the parameter.
                this.subID = GetSafeData.ValidateDataRow_N(dr, "SubID");
                subSortID = GetSafeData.ValidateDataRow_N(dr, "SubSortID");
                majorID = GetSafeData.ValidateDataRow_N(dr, "MajorID");
                subName = GetSafeData.ValidateDataRow_S(dr, "SubName");
                subNameEn = GetSafeData.ValidateDataRow_S(dr, "SubNameEn");
                seoTitle = GetSafeData.ValidateDataRow_S(dr, "SeoTitle");
                seoTitleEn = GetSafeData.ValidateDataRow_S(dr, "SeoTitleEn");
                seoKeywords = GetSafeData.ValidateDataRow_S(dr, "SeoKeywords");
                seoKeywordsEn = GetSafeData.ValidateDataRow_S(dr, "SeoKeywordsEn");
                seoDesc = GetSafeData.ValidateDataRow_S(dr, "SeoDesc");
                seoDescEn = GetSafeData.ValidateDataRow_S(dr, "SeoDescEn");
                addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                exist = true;
            }
            else
                exist = false;
        }

        /// <summary>
        /// 取得单条数据
        /// </summary>
        /// <param name="subID">记录subID</param>
        public void LoadData1(int subID)
        {
            Database db = new Database();
            string strSql = "";
            // Same lookup as LoadData but against the view, whose extra MajorName and MajorNameEn
            // columns fill the major name properties.
            strSql = "Select SubID,SubSortID,MajorID,MajorName,MajorNameEn,SubName,subNameEn,SeoTitle,seoTitleEn,SeoKeywords,seoKeywordsEn,SeoDesc,seoDescEn,AddTime From lanmelin_V_Major_Sub_Class where SubID = " + subID;
            DataRow dr = db.GetDataRow(strSql);
            if (dr != null)
            {
                this.subID = GetSafeData.ValidateDataRow_N(dr, "SubID");
                subSortID = GetSafeData.ValidateDataRow_N(dr, "SubSortID");
                majorID = GetSafeData.ValidateDataRow_N(dr, "MajorID");
                subName = GetSafeData.ValidateDataRow_S(dr, "SubName");
                subNameEn = GetSafeData.ValidateDataRow_S(dr, "SubNameEn");
                // These two assignments are what LoadData1 adds over LoadData; the remaining
                // fields are read the same way in both.
                majorName = GetSafeData.ValidateDataRow_S(dr, "MajorName");
                majorNameEn = GetSafeData.ValidateDataRow_S(dr, "MajorNameEn");
                seoTitle = GetSafeData.ValidateDataRow_S(dr, "SeoTitle");
                seoTitleEn = GetSafeData.ValidateDataRow_S(dr, "SeoTitleEn");
                seoKeywords = GetSafeData.ValidateDataRow_S(dr, "SeoKeywords");
                seoKeywordsEn = GetSafeData.ValidateDataRow_S(dr, "SeoKeywordsEn");
                seoDesc = GetSafeData.ValidateDataRow_S(dr, "SeoDesc");
                seoDescEn = GetSafeData.ValidateDataRow_S(dr, "SeoDescEn");
                addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                exist = true;
            }
            else
                exist = false;
        }


        /// <summary>
        /// 取得多条数据
        /// </summary>
        public static DataView QuerySubClass()
        {
            string strSql = "";
            // Ordered by MajorID and then SubSortID, so each major's subclasses are grouped
            // together and appear in their sort order.
            strSql = "select SubID,SubSortID,MajorID,MajorName,SubName,SubNameEn,AddTime from lanmelin_V_Major_Sub_Class order by MajorID,SubSortID";

            Database db = new Database();
            return db.GetDataView(strSql);

        }

        public static DataView QuerySubClass(int majorID)
        {
            string strSql = "";
            // Reads the base table, so no major name columns are returned; majorID 2 gives "where
            // MajorID= 2 order by SubSortID".
            strSql = "select SubID,SubSortID,MajorID,SubName,SubNameEn,AddTime From lanmelin_SubClass where MajorID= " + majorID + " order by SubSortID";

            Database db = new Database();
            return db.GetDataView(strSql);
        }

        /// <summary>
        /// Runs the caller's complete SQL text without change, so the caller chooses the table,
        /// columns and ordering.
        /// </summary>
        public static DataView QuerySubClass(string strSql)
        {
            Database db = new Database();
            return db.GetDataView(strSql);
        }


        /// <summary>
        /// 增加新的记录
        /// </summary>
        /// <param name="subClass"></param>
        public void Add(Hashtable subClass)
        {
            Database db = new Database();
            // The hashtable goes unchanged to Database.Insert with the table name, and no instance
            // property is read.
            db.Insert("lanmelin_SubClass", subClass);
        }



        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="subClass"></param>
        public void Update(Hashtable subClass)
        {
            Database db = new Database();
            // The key comes from the subID property, so it must be loaded or assigned first; with
            // the default of 0 the clause is "where SubID = 0".
            string where = "where SubID = " + subID;
            db.Update("lanmelin_SubClass", subClass, where);
        }



        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            string strSql = "";
            // Delete uses the same subID key as Update.
            strSql = "Delete from lanmelin_SubClass where SubID = " + subID;
            Database db = new Database();
            db.ExecuteSQL(strSql);
        }


    }
}

/*
 * Maps a lanmelin_ProjectCase row onto private fields behind properties and runs its reads and
 * writes through the Database class. LoadData fills the fields by ProjectID and sets the read-only
 * Exist flag. Update and Delete key on the loaded or assigned _projectID. QueryProjectCase and Add
 * work without instance state.
 */
using System;
using System.Collections;
using System.Data;

using System.Data.SqlClient;
using EnterpriseNET.DataAccessLayer;
using EnterpriseNET.DataAccessHelper;

namespace EnterpriseNET.BusinessLogicLayer
{
    public class ProjectCase
    {

        private int _projectID;
        private string _projectName;
        private string _picPathSmall;
        private string _picPathBig;
        private string _projectContent;
        private DateTime _addTime;
        /// <summary>
        /// Only LoadData sets this; it is false on a new object and after a lookup that returned no
        /// row.
        /// </summary>
        private bool _exist;

        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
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
        public string ProjectContent
        {
            get { return _projectContent; }
            set { _projectContent = value; }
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
        /// <param name="projectID">记录projectID</param>
        public void LoadData(int projectID)
        {
            Database db = new Database();
            string strSql = "";
            // The int key is appended as digits; projectID 9 gives "where ProjectID = 9".
            strSql = "Select ProjectID,ProjectName,PicPathSmall,PicPathBig,ProjectContent,AddTime From lanmelin_ProjectCase where ProjectID = " + projectID;
            DataRow dr = db.GetDataRow(strSql);
            // On a miss only _exist changes, and the other fields keep their earlier values.
            if (dr != null)
            {
                _projectID = GetSafeData.ValidateDataRow_N(dr, "ProjectID");
                _projectName = GetSafeData.ValidateDataRow_S(dr, "ProjectName");
                _picPathSmall = GetSafeData.ValidateDataRow_S(dr, "PicPathSmall");
                _picPathBig = GetSafeData.ValidateDataRow_S(dr, "PicPathBig");
                _projectContent = GetSafeData.ValidateDataRow_S(dr, "ProjectContent");
                _addTime = GetSafeData.ValidateDataRow_T(dr, "AddTime");
                _exist = true;
            }
            else
                _exist = false;
        }
        /// <summary>
        /// 取得多条数据
        /// </summary>
        public static DataView QueryProjectCase()
        {
            string strSql = "";
            // The list leaves out ProjectContent, so a caller needing the full text must call
            // LoadData per row; the highest ProjectID comes first.
            strSql = "select ProjectID,ProjectName,PicPathSmall,PicPathBig,AddTime From lanmelin_ProjectCase order by ProjectID desc";

            Database db = new Database();
            return db.GetDataView(strSql);
        }

        /// <summary>
        /// 增加新的记录
        /// </summary>
        /// <param name="projectCase"></param>
        public void Add(Hashtable projectCase)
        {
            Database db = new Database();
            // The hashtable goes unchanged to Database.Insert with the table name, and no instance
            // field is read.
            db.Insert("lanmelin_ProjectCase", projectCase);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="projectCase"></param>
        public void Update(Hashtable projectCase)
        {
            Database db = new Database();
            // The key comes from the field, so it must be set by LoadData or the ProjectID setter
            // first; with the default of 0 the clause is "where ProjectID = 0".
            string where = "where ProjectID = " + _projectID;
            db.Update("lanmelin_ProjectCase", projectCase, where);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            string strSql = "";
            // Delete uses the same _projectID key as Update.
            strSql = "Delete from lanmelin_ProjectCase where ProjectID = " + _projectID;
            Database db = new Database();
            db.ExecuteSQL(strSql);
        }
    }
}

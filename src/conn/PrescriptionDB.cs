/*
 * Stores prescription templates in a local SQLite table and queues a sync record for each insert,
 * update and delete. Every method opens its own connection through SqliteHelper with Startup's
 * database name and password, and closes it on the normal path, so no connection or transaction
 * spans two calls. Writes run in a transaction; only after the commit is the row re-read or its id
 * looked up, serialised with JsonHelper and handed to syncRecordingDB with an operation code: 1
 * from insert, 2 from updateById and 3 from both deletes. Reordering swaps a row's sortIndex with
 * its nearest neighbour in the same category and parent folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using velvolio.entity;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using velvolio.jsonSerialization;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;

namespace velvolio.conn
{
    /// <summary>
    /// Holds no instance state; the only shared state is the two static fields prl and
    /// syncRecordingDB, set up when the class is first used, which the write methods depend on.
    /// </summary>
    public static class PrescriptionDB
    {
        /// <summary>
        /// 根据parentIDList查询该集合下的处方
        /// </summary>
        /// <param name="parentIDList"></param>
        /// <param name="categoryID"></param>
        /// <returns></returns>
        public static List<Prescriptions> findByParentID(int categoryID, List<int> parentIDList)
        {
            // Only categoryID is a parameter; the ids are written straight into the SQL text.
            // parentIDList needs at least one id, because the loop below is what closes the
            // parenthesis: categoryID 3 with [4, 9] gives "... categoryID=? and parentID in (4,9)
            // order by sortIndex asc".
            StringBuilder strSql = new StringBuilder(20);
            strSql.Append("select * from prescriptions where categoryID=? and parentID in (");


            #region 追加参数
            for (int i = 0; i < parentIDList.Count; i++)
            {
                if (i == parentIDList.Count - 1)
                {
                    strSql.Append(parentIDList[i] + ")");
                }
                else
                {
                    strSql.Append(parentIDList[i] + ",");
                }
            }
            #endregion

            // Ascending sortIndex is the same order that moveUp and moveDown swap within.
            strSql.Append(" order by sortIndex asc");

            List<Prescriptions> list = new List<Prescriptions>();

            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);

            SQLiteConnection con = sh.dbConnection;

            SQLiteCommand cmd = con.CreateCommand();

            cmd.CommandText = strSql.ToString();
            // CommandTimeout is in seconds, so 3000 allows fifty minutes; every command in this
            // class that sets a timeout uses this value.
            cmd.CommandTimeout = 3000;

            cmd.Parameters.AddWithValue("1", categoryID);
            SQLiteDataReader sdr = cmd.ExecuteReader();

            while (sdr.Read())
            {
                Prescriptions p = new Prescriptions();

                string content = "";
                // id, categoryID, sortIndex, templateName, pinYin, companyID and parentID are read
                // with typed getters, so for matching rows these columns must not be NULL; content
                // and userDataID go through GetValue and ToString instead.
                int id = sdr.GetInt32(sdr.GetOrdinal("id"));
                int categoryIDdb = sdr.GetInt32(sdr.GetOrdinal("categoryID"));
                int sortIndex = sdr.GetInt32(sdr.GetOrdinal("sortIndex"));
                string templateName = sdr.GetString(sdr.GetOrdinal("templateName"));
                string pinYin = sdr.GetString(sdr.GetOrdinal("pinYin"));

                if (sdr.GetValue(sdr.GetOrdinal("content")) != null)
                {
                    content = sdr.GetValue(sdr.GetOrdinal("content")).ToString();
                }
                string companyID = sdr.GetString(sdr.GetOrdinal("companyID"));
                string userDataID = "";
                if (sdr.GetValue(sdr.GetOrdinal("userDataID")) != null)
                {
                    userDataID = sdr.GetValue(sdr.GetOrdinal("userDataID")).ToString();
                }
                int parentID = sdr.GetInt32(sdr.GetOrdinal("parentID"));
                p.id = id;
                p.categoryID = categoryIDdb;
                p.sortIndex = sortIndex;
                p.templateName = templateName;
                p.pinYin = pinYin;
                p.content = content;
                p.companyID = companyID;
                // userMedicineHouseID is not read by this query, so the returned objects leave it
                // unset.
                p.userDataID = userDataID;
                p.parentID = parentID;
                list.Add(p);
            }
            sh.CloseConnection();

            return list;
        }

        /// <summary>
        /// Runs any scalar query and parses the value as an int. Any failure, including an empty
        /// result where ExecuteScalar gives null or a value that isn't an integer, returns 0
        /// instead of throwing; the connection is closed in finally either way. insert uses it for
        /// the largest sortIndex: a top value of 7 gives 7 and the new row gets 8, while an empty
        /// table gives 0 and the new row gets 1.
        /// </summary>
        public static int count(string strSql)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection cn = sh.dbConnection;
            SQLiteCommand cmd = cn.CreateCommand();
            cmd.CommandText = strSql;

            try
            {
                cmd.CommandText = strSql;
                cmd.CommandTimeout = 3000;

                return int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch
            {
                return 0;
            }
            finally
            {
                sh.CloseConnection();
            }
        }


        public static void insert(Prescriptions p)
        {
            // A non-zero id means the row already exists, so the call becomes an update and no new
            // row, sortIndex or insert sync record is produced.
            if (p.id != 0)
            {
                updateById(p);
            }
            else
            {
                //方法查询数据大小后自动加1持久化到数据库
                int sortIndex = count("select sortIndex from prescriptions order by sortIndex desc limit 1") + 1;

                //定义sql
                string strSql = "insert into prescriptions values(?,?,?,?,?,?,?,?,?,?,?,?)";

                // The sortIndex above is taken over the whole table, not just this category and
                // folder, so the new row sorts after every existing row whenever the lookup
                // succeeds.
                SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
                SQLiteConnection cn = sh.dbConnection;
                SQLiteCommand cmd = cn.CreateCommand();
                SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
                cmd.Transaction = tran;

                cmd.CommandText = strSql;
                cmd.CommandTimeout = 3000;

                try
                {
                    // Values are added in the same order as the twelve ? placeholders, and that
                    // order must match the table's column order because the insert names no
                    // columns. The first two slots get null and slot 11 gets 0; p.sortIndex is
                    // ignored in favour of the computed value.
                    cmd.Parameters.AddWithValue("1", null);
                    cmd.Parameters.AddWithValue("2", null);
                    cmd.Parameters.AddWithValue("3", p.categoryID);
                    cmd.Parameters.AddWithValue("4", sortIndex);
                    cmd.Parameters.AddWithValue("5", p.templateName);
                    cmd.Parameters.AddWithValue("6", p.pinYin);
                    cmd.Parameters.AddWithValue("7", p.content);
                    cmd.Parameters.AddWithValue("8", p.companyID);
                    cmd.Parameters.AddWithValue("9", p.userDataID);
                    cmd.Parameters.AddWithValue("10", p.parentID);
                    cmd.Parameters.AddWithValue("11", 0);
                    cmd.Parameters.AddWithValue("12", p.userMedicineHouseID);
                    
                    cmd.ExecuteNonQuery();
                    // The sync record is queued only after the commit succeeds. If it fails
                    // afterwards, the committed transaction is not rolled back.
                    tran.Commit();

                    // sortIndex and id are copied onto p only after the commit, so the JSON below
                    // and the caller both see the stored values.
                    p.sortIndex = sortIndex;
                    #region 查询该插入对象的id 刷新处方集合
                    // queryid reads max(id) on a new connection; the result is this row's id only
                    // while the inserted row holds the highest id in the table.
                    p.id = queryid();


                    #endregion
                    #region 添加同步数据
                    // The caller's object is serialised as it stands, so its own companyID goes
                    // into the record; updateById, by contrast, replaces companyID with
                    // CompanyStatic.id.
                    string json = JsonHelper.json(p);

                    SyncRecording record = new SyncRecording();

                    record.syncjson = json;
                    record.operation = 1;
                    record.tableName = "prescriptions";

                    syncRecordingDB.insert(record);
                    #endregion
                    // openMessage is reached only after both the row and its sync record are
                    // written; an exception from either skips it.
                    prl.openMessage();
                }
                catch
                {
                    // After Commit the transaction no longer reports a connection, so this check
                    // calls Rollback only when the failure came before the commit; the exception
                    // is rethrown in both cases.
                    if (tran.Connection != null) tran.Rollback();
                    throw;
                }
                finally
                {
                    sh.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Overwrites templateName, pinYin, content and, when one is supplied, userMedicineHouseID;
        /// categoryID, parentID, sortIndex and the other columns keep their stored values.
        /// </summary>
        public static void updateById(Prescriptions p)
        {

            //定义sql
            string strSql = "update prescriptions set templateName=?,pinYin=?,content=?,userMedicineHouseID=? where id =?";
            // A blank or whitespace userMedicineHouseID selects the shorter statement, so the
            // stored value is kept rather than cleared. The parameter branch below tests the same
            // condition and must stay in step with it, because the two statements need four and
            // five values.
            if (string.IsNullOrWhiteSpace(p.userMedicineHouseID))
            {
                strSql = "update prescriptions set templateName=?,pinYin=?,content=? where id =?";
            }
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection cn = sh.dbConnection;
            SQLiteCommand cmd = cn.CreateCommand();
            SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            cmd.CommandText = strSql;
            cmd.CommandTimeout = 3000;

            try
            {
                if (string.IsNullOrWhiteSpace(p.userMedicineHouseID))
                {
                    cmd.Parameters.AddWithValue("1", p.templateName);
                    cmd.Parameters.AddWithValue("2", p.pinYin);
                    cmd.Parameters.AddWithValue("3", p.content);
                    cmd.Parameters.AddWithValue("4", p.id);
                }
                else
                {
                    cmd.Parameters.AddWithValue("1", p.templateName);
                    cmd.Parameters.AddWithValue("2", p.pinYin);
                    cmd.Parameters.AddWithValue("3", p.content);
                    cmd.Parameters.AddWithValue("4", p.userMedicineHouseID);
                    // id is bound last in both branches to match the where clause.
                    cmd.Parameters.AddWithValue("5", p.id);
                }
                cmd.ExecuteNonQuery();
                tran.Commit();

                #region 添加同步记录
                

                // The row is re-read after the commit, so the sync JSON carries the stored columns
                // and not just the fields the caller set. findById does not read userDataID, so
                // the JSON leaves it unset, and an id with no stored row gives an object with id
                // 0.
                Prescriptions psb = findById(p.id);
                // prescriptionsID repeats the local id inside the payload.
                psb.prescriptionsID = psb.id;
                //云端使用的存储的公司id
                psb.companyID = CompanyStatic.id;


                string json = JsonHelper.json(psb);


                SyncRecording record = new SyncRecording();
                record.syncjson = json;
                // Operation 2 is the code written for updates.
                record.operation = 2;
                record.tableName = "prescriptions";
                syncRecordingDB.insert(record);


                #endregion
                prl.openMessage();
            }
            catch
            {
                // Same guard as in insert: a failure after Commit is rethrown without a rollback.
                if (tran.Connection != null) tran.Rollback();
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
        }
        
        public static void deleteByParentIDList(int categoryID, List<int> childNodeList)
        {
            // Deletes every row of the category whose parentID is in childNodeList, then queues
            // one sync record per parent id rather than per deleted row. childNodeList needs at
            // least one entry so the in-list closes: categoryID 3 with [4, 9] ends "parentID in
            // (4,9)" and queues two records, each a PrescriptionTree holding categoryID 3,
            // parentID 4 or 9, and CompanyStatic.id.
            StringBuilder strSql = new StringBuilder(20);

            strSql.Append("delete from prescriptions where categoryID=? and parentID in (");
  
            #region 追加参数
            for (int i = 0; i < childNodeList.Count; i++)
            {
                if (i == childNodeList.Count - 1)
                {
                    strSql.Append(childNodeList[i] + ")");
                }
                else
                {
                    strSql.Append(childNodeList[i] + ",");
                }
            }
            #endregion

            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection cn = sh.dbConnection;
            SQLiteCommand cmd = cn.CreateCommand();
            SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            try
            {                
                cmd.CommandText = strSql.ToString();
                cmd.CommandTimeout = 3000;

                cmd.Parameters.AddWithValue("1", categoryID);

                cmd.ExecuteNonQuery();
                tran.Commit();


                // The records are queued after the commit, so a failure here leaves the rows
                // deleted and reaches the caller.
                for (int i = 0; i < childNodeList.Count; i++)
                {
                    PrescriptionTree pt = new PrescriptionTree();
                    pt.categoryID = categoryID;
                    pt.parentID = childNodeList[i];
                    pt.companyID = CompanyStatic.id;
                    string ptjson = JsonHelper.json(pt);

                    //添加删除同步数据
                    SyncRecording record = new SyncRecording();
                    record.syncjson = ptjson;
                    record.operation = 3;
                    record.tableName = "prescriptions";
                    syncRecordingDB.insert(record);
                }
            }
            catch
            {
                if (tran.Connection != null) tran.Rollback();
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
        }

        public static void deleteById(int id)
        {
            string strSql = "delete from prescriptions where id =?";

            // The sync record is built after the finally block, so it is reached only once the
            // delete has committed; a failed delete rethrows first. Its payload holds just the id
            // and CompanyStatic.id. An id with no stored row still commits and still queues a
            // record.
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection cn = sh.dbConnection;
            SQLiteCommand cmd = cn.CreateCommand();
            SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            cmd.CommandText = strSql;
            cmd.CommandTimeout = 3000;

            try
            {
                cmd.CommandText = strSql;
                cmd.CommandTimeout = 3000;

                cmd.Parameters.AddWithValue("1", id);

                cmd.ExecuteNonQuery();
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
            Prescriptions jt = new Prescriptions();
            jt.id = id;
            jt.companyID = CompanyStatic.id;
            string json = JsonHelper.json(jt);

            //添加删除同步数据
            SyncRecording record = new SyncRecording();
            record.syncjson = json;
            record.operation = 3;
            record.tableName = "prescriptions";
            syncRecordingDB.insert(record);

        }

        /// <summary>
        /// 根据id更新sortIndex值
        /// </summary>
        /// <returns></returns>
        public static int updateSortIndexById(int selectID, string moveType, int sortIndex)
        {
            // Returns the row's sortIndex after the move: moveType "1" moves it up, "2" moves it
            // down, and any other value changes nothing and returns 0. A move with no neighbour
            // returns the passed sortIndex unchanged. moveType must not be null, since Equals is
            // called on it.
            int temp = 0;
            if (moveType.Equals("1"))
            {
                // The two-int calls inside moveUp and moveDown resolve to the private overload of
                // this name, not back to this method.
                temp = moveUp(selectID, sortIndex);

            }
            if (moveType.Equals("2"))
            {

                temp = moveDown(selectID, sortIndex);
            }
            return temp;
        }
        /// <summary>
        /// Created once, when the class is first used; insert and updateById call openMessage on it
        /// after a successful write.
        /// </summary>
        private static PrescriptionLibrary prl =PrescriptionLibrary.GetPress();
        /// <summary>
        /// One SyncRecordingDB instance is shared by every method that queues sync records.
        /// </summary>
        private static SyncRecordingDB syncRecordingDB =new SyncRecordingDB();

        /// <summary>
        /// 向下移
        /// </summary>
        /// <param name="selectID"></param>
        /// <param name="sortIndex1"></param>
        /// <returns></returns>
        private static int moveDown(int selectID, int sortIndex1)
        {
            //通过sortIndex1查询下一个对象prescriptions
            Prescriptions selected = findById(selectID);
            // The neighbour search starts from the sortIndex the caller passed, not from
            // selected.sortIndex, so the two must agree; only categoryID and parentID come from
            // the stored row.
            Prescriptions p = findBySortIndexDown(sortIndex1, selected.categoryID, selected.parentID);
            // The last row of its folder has no neighbour (id 0) and stays where it is.
            if (p.id == 0) return sortIndex1;

            // Swap example: selected row at 5, next row id 12 at 8; the selected row becomes 8,
            // row 12 becomes 5, and 8 is returned. Each of the two updates commits in its own
            // transaction, and neither queues a sync record.
            int sortIndex2 = p.sortIndex;
            updateSortIndexById(selectID, sortIndex2);
            updateSortIndexById(p.id, sortIndex1);
            return sortIndex2;

        }

        /// <summary>
        /// 获取大于sortIndex的一个prescriptions对象
        /// </summary>
        /// <param name="sortIndex1"></param>
        /// <returns></returns>
        private static Prescriptions findBySortIndexDown(int sortIndex1, int categoryID, int parentID)
        {
            // The neighbour is searched within the selected row's category and folder.
            string strSql = "select * from prescriptions where sortIndex > ? and categoryID = ? and parentID = ? order by sortIndex asc limit 1";
            // Ascending order with limit 1 picks the smallest sortIndex above the given one, so
            // the loop runs at most once and fills in only id and sortIndex.
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection cn = sh.dbConnection;
            SQLiteCommand cmd = cn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("1", sortIndex1);
            cmd.Parameters.AddWithValue("2", categoryID);
            cmd.Parameters.AddWithValue("3", parentID);
            SQLiteDataReader sdr = cmd.ExecuteReader();
            // When no row qualifies, the returned object keeps its default id 0 and sortIndex.
            Prescriptions p = new Prescriptions();
            while (sdr.Read())
            {
                int id = sdr.GetInt32(sdr.GetOrdinal("id"));
                int sortIndex = sdr.GetInt32(sdr.GetOrdinal("sortIndex"));
                p.id = id;
                p.sortIndex = sortIndex;

            
            
            }
            sh.CloseConnection();
            return p;
        }
        /// <summary>
        /// 向上移
        /// </summary>
        /// <param name="selectID"></param>
        /// <param name="sortIndex1"></param>
        /// <returns></returns>
        private static int moveUp(int selectID, int sortIndex1)
        {
            //通过sotrIndex1查询上一个对象prescriptions
            Prescriptions selected = findById(selectID);
            Prescriptions p = findBySortIndexUp(sortIndex1, selected.categoryID, selected.parentID);
            // With no smaller sortIndex in the folder, p.id is still 0 and the row keeps its
            // position.
            if (p.id == 0) return sortIndex1;

            // Example: selected row at 5 and the previous row at 3; the two rows trade values and
            // 3 is returned.
            int sortIndex2 = p.sortIndex;
            updateSortIndexById(selectID, sortIndex2);
            updateSortIndexById(p.id, sortIndex1);
            return sortIndex2;

        }
        /// <summary>
        /// 通过id修改数据排序字段
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sortIndex2"></param>
        private static void updateSortIndexById(int id, int sortIndex2)
        {
            // Sets one row's sortIndex in a transaction of its own, with no sync record; an id
            // with no stored row updates nothing and still commits.
            string strSql="update  prescriptions set sortIndex=?  where id=?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection cn = sh.dbConnection;
            SQLiteCommand cmd = cn.CreateCommand();
            SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            try
            {
                cmd.CommandText = strSql;
                cmd.Parameters.AddWithValue("1", sortIndex2);
                cmd.Parameters.AddWithValue("2", id);

                cmd.ExecuteNonQuery();
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally {
                sh.CloseConnection();
            }



        }
        /// <summary>
        /// 获取小于sortIndex的一个prescriptions对象
        /// </summary>
        /// <param name="sortIndex"></param>
        /// <returns></returns>
        private static Prescriptions findBySortIndexUp(int sortIndex, int categoryID, int parentID)
        {
            //region 查询
            string strSql = "select * from prescriptions where sortIndex < ? and categoryID = ? and parentID = ? order by sortIndex desc limit 1";

            // Descending order with limit 1 picks the largest sortIndex below the given one, the
            // row just above in the listing; an empty result leaves id 0.
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);

            SQLiteConnection cn = sh.dbConnection;

            SQLiteCommand cmd = cn.CreateCommand();

            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("1", sortIndex);
            cmd.Parameters.AddWithValue("2", categoryID);
            cmd.Parameters.AddWithValue("3", parentID);

            SQLiteDataReader sdr = cmd.ExecuteReader();
            Prescriptions p = new Prescriptions();
            while (sdr.Read())
            {
                int id = sdr.GetInt32(sdr.GetOrdinal("id"));
                int sortIndex2 = sdr.GetInt32(sdr.GetOrdinal("sortIndex"));
                p.id = id;
                p.sortIndex = sortIndex2;

            }
            sh.CloseConnection();

            return p;
        }

        

        public static Prescriptions findById(int selectID)
        {
            //region 查询
            string strSql = "select * from prescriptions where id =?";

            // When no row matches, the returned object keeps id 0 and its defaults. userDataID is
            // not read, so this method never sets it, and companyID is the stored text, which
            // updateById then replaces.
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);

            SQLiteConnection cn = sh.dbConnection;

            SQLiteCommand cmd = cn.CreateCommand();

            cmd.CommandText = strSql;

            cmd.Parameters.AddWithValue("1", selectID);
            SQLiteDataReader sdr = cmd.ExecuteReader();
            Prescriptions p = new Prescriptions();
            while (sdr.Read())
            {
                int id = sdr.GetInt32(sdr.GetOrdinal("id"));
                int sortIndex = sdr.GetInt32(sdr.GetOrdinal("sortIndex"));
                int categoryID = 0;
                string templateName = "";
                string pinYin = "";
                string content = "";
                string companyID = "";
                int parentID = 0;
                string userMedicineHouseID = "";
                // A NULL integer column is skipped and keeps 0; DBNull.ToString() gives "" for the
                // text columns.
                if (sdr.GetValue(sdr.GetOrdinal("categoryID")) != DBNull.Value)
                {
                    categoryID = Convert.ToInt32(sdr.GetValue(sdr.GetOrdinal("categoryID")));
                }
                if (sdr.GetValue(sdr.GetOrdinal("templateName")) != null)
                {
                    templateName = sdr.GetValue(sdr.GetOrdinal("templateName")).ToString();
                }
                if (sdr.GetValue(sdr.GetOrdinal("pinYin")) != null)
                {
                    pinYin = sdr.GetValue(sdr.GetOrdinal("pinYin")).ToString();
                }
                if (sdr.GetValue(sdr.GetOrdinal("content")) != null)
                {
                    content = sdr.GetValue(sdr.GetOrdinal("content")).ToString();
                }
                if (sdr.GetValue(sdr.GetOrdinal("companyID")) != null)
                {
                    companyID = sdr.GetValue(sdr.GetOrdinal("companyID")).ToString();
                }
                if (sdr.GetValue(sdr.GetOrdinal("parentID")) != DBNull.Value)
                {
                    parentID = Convert.ToInt32(sdr.GetValue(sdr.GetOrdinal("parentID")));
                }
                if (sdr.GetValue(sdr.GetOrdinal("userMedicineHouseID")) != null)
                {
                    userMedicineHouseID = sdr.GetValue(sdr.GetOrdinal("userMedicineHouseID")).ToString();
                }
                p.id = id;
                p.sortIndex = sortIndex;
                p.categoryID = categoryID;
                p.templateName = templateName;
                p.pinYin = pinYin;
                p.content = content;
                p.companyID = companyID;
                p.parentID = parentID;
                p.userMedicineHouseID = userMedicineHouseID;

            }
            sh.CloseConnection();


            return p;

        }


        /// <summary>
        /// 获取处方id
        /// </summary>
        /// <returns></returns>
        public static int queryid()
        {
            // max(id) covers the whole table, not the row a given connection just wrote. An empty
            // table yields NULL, which the DBNull check turns into 0. Example: if ids 1 to 40
            // exist and the new row is stored as 41, this returns 41.
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);

            SQLiteConnection cn = sh.dbConnection;
            string strSql = "select max(id) as id from prescriptions";
            SQLiteCommand cmd = cn.CreateCommand();
            cmd.CommandText = strSql;
            SQLiteDataReader sdr = cmd.ExecuteReader();
            int id = 0;
            while (sdr.Read())
            {
                if (sdr.GetValue(sdr.GetOrdinal("id")) != null && !sdr.GetValue(sdr.GetOrdinal("id")).Equals(DBNull.Value))
                {
                    id = Convert.ToInt32(sdr.GetValue(sdr.GetOrdinal("id")));
                }

            }
            sh.CloseConnection();
            return id;
        }

        
        


    }

}

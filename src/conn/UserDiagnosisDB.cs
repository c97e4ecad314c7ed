/*
 * Reads and writes the userDiagnosis table in SQLite and records writes in a sync log. insert,
 * updateById and deleteById each run their statement in a transaction on a fresh SqliteHelper
 * connection. Only after the commit do they serialize the row to JSON and pass it to
 * SyncRecordingDB.insert with the table name and an operation code, so a rolled-back write is
 * never logged. Display order lives in the sortNum column: insert places a new row after the
 * current largest sortNum, and updateSortIndexById moves a row by swapping sortNum with its
 * nearest neighbour, without logging. Reads map columns by name into UserDiagnosis objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using velvolio.entity;
using velvolio.jsonSerialization;
using System.Data.SQLite;

namespace velvolio.conn
{
    /// <summary>
    /// Each instance owns its own SyncRecordingDB for the log writes; all other database access
    /// goes through per-call connections.
    /// </summary>
    public class UserDiagnosisDB
    {
        //同步日志数据库操作类
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public List<UserDiagnosis> findAll()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            // Ascending sortNum is the display order that insert and the move methods maintain.
            cmd.CommandText = "select * from userDiagnosis order by sortNum asc";
            SQLiteDataReader dr = cmd.ExecuteReader();

            List<UserDiagnosis> list = new List<UserDiagnosis>();
            while (dr.Read())
            {
            
                UserDiagnosis ud = new UserDiagnosis();
                
                // id is read with no NULL check, so every row must have one. The companyID,
                // userDataID, isDel and createDate fields of ud are left unset here.
                string id = dr.GetString(dr.GetOrdinal("id"));

                string diagnosisName = "";
                string pinYin = "";
                string sortIndex = "";
                int sortNum = 0;



                // GetValue returns DBNull for NULL columns, never null, so a NULL column is
                // skipped before the GetString call.
                if (dr.GetValue(dr.GetOrdinal("diagnosisName")) != DBNull.Value)
                {
                    diagnosisName = dr.GetString(dr.GetOrdinal("diagnosisName"));
                }
                if (dr.GetValue(dr.GetOrdinal("PinYin")) != DBNull.Value)
                {
                    pinYin = dr.GetString(dr.GetOrdinal("PinYin"));
                }
                if (dr.GetValue(dr.GetOrdinal("sortIndex")) != DBNull.Value)
                {
                    sortIndex = dr.GetString(dr.GetOrdinal("sortIndex"));
                }
                if (dr.GetValue(dr.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = dr.GetInt32(dr.GetOrdinal("sortNum"));
                }
  

                ud.id = id;
                ud.diagnosisName = diagnosisName;
                ud.PinYin = pinYin;
                ud.sortIndex = sortIndex;
                ud.sortNum = sortNum;
                list.Add(ud);
            }
            sh.CloseConnection();
            return list;
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sortIndex2"></param>
        /// <returns></returns>
        public List<UserDiagnosis> findSortIndex(string sortIndex2)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
     
            // A null or empty filter skips the WHERE clause and returns every row in the same
            // order as findAll.
            if (string.IsNullOrEmpty(sortIndex2))
            {
                cmd.CommandText = "select * from userDiagnosis order by sortNum asc";
            }
            else
            {
                cmd.CommandText = "select * from userDiagnosis where sortIndex like ?  order by sortNum asc";
                // The filter is wrapped in % on both sides so it matches anywhere in sortIndex,
                // e.g. "ab" matches "xaby". A % or _ inside the filter also acts as a LIKE
                // wildcard.
                cmd.Parameters.AddWithValue("1", "%" + sortIndex2 + "%");
            }
        

            SQLiteDataReader dr = cmd.ExecuteReader();

            List<UserDiagnosis> list = new List<UserDiagnosis>();
            while (dr.Read())
            {

                UserDiagnosis ud = new UserDiagnosis();

                // The row mapping repeats findAll's: NULL text columns become "" and a NULL
                // sortNum becomes 0.
                string id = dr.GetString(dr.GetOrdinal("id"));

                string diagnosisName = "";
                string pinYin = "";
                string sortIndex = "";
                int sortNum = 0;



                if (dr.GetValue(dr.GetOrdinal("diagnosisName")) != DBNull.Value)
                {
                    diagnosisName = dr.GetString(dr.GetOrdinal("diagnosisName"));
                }
                if (dr.GetValue(dr.GetOrdinal("PinYin")) != DBNull.Value)
                {
                    pinYin = dr.GetString(dr.GetOrdinal("PinYin"));
                }
                if (dr.GetValue(dr.GetOrdinal("sortIndex")) != DBNull.Value)
                {
                    sortIndex = dr.GetString(dr.GetOrdinal("sortIndex"));
                }
                if (dr.GetValue(dr.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = dr.GetInt32(dr.GetOrdinal("sortNum"));
                }

                ud.id = id;
                ud.diagnosisName = diagnosisName;
                ud.PinYin = pinYin;
                ud.sortIndex = sortIndex;
                ud.sortNum = sortNum;
                list.Add(ud);
            }
            sh.CloseConnection();
            return list;
        }

        /// <summary>
        /// 查询数量 传入带 count 的完整 Sql 语句
        /// </summary>
        /// <param name="strSql">传入带 count 的完整 Sql 语句</param>
        /// <returns></returns>
        public static int count(string strSql)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            // strSql is expected to return a single number in its first column, such as a count
            // or, as insert uses it, a sortNum.
            cmd.CommandText = strSql;

            try
            {
                cmd.CommandText = strSql;
                cmd.CommandTimeout = 3000;
                // ExecuteScalar reads the first column of the first row. No rows gives null, whose
                // ToString throws; a NULL value gives DBNull, whose empty string makes int.Parse
                // throw. Either way the catch returns 0.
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
        /// <summary>
        /// 新增，id 不为空时修改
        /// </summary>
        public void insert(UserDiagnosis ud)
        {

            // A non-blank id means the row already exists, so the call turns into updateById and
            // is logged with operation 2. A null, empty or whitespace-only id takes the insert
            // path and gets a fresh id.
            if (!string.IsNullOrWhiteSpace(ud.id))
            {
                updateById(ud);
            }
            else
            {
                    // count returns the largest sortNum, or 0 for an empty table, so the new row
                    // goes last: with a current top of 7 it gets 8, and the very first row gets 1.
                    int maxSortNum = count("select sortNum from userDiagnosis order by sortNum desc limit 1") + 1;

                    // The insert gives no column list, so the nine values must follow the table's
                    // own column order. The parameters below are added in that order to fill the ?
                    // placeholders.
                    string sqlText = "insert into userDiagnosis values(?,?,?,?,?,?,?,?,?)";
                    SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
                    SQLiteConnection conn = sh.dbConnection;
                     SQLiteCommand cmd = conn.CreateCommand();
                     SQLiteTransaction  tran = sh.dbConnection.BeginTransaction();
                    cmd.Transaction = tran;
                    cmd.CommandText = sqlText;
                    cmd.CommandTimeout = 3000;
                    // createDate is taken once so the stored row and the logged object carry the
                    // same timestamp.
                    DateTime createDate = DateTime.Now;
                    String id = "";
                    try
                    {
                        id = Guid.NewGuid().ToString("N");  //生成唯一标示
                        cmd.Parameters.AddWithValue("1", id);
                        cmd.Parameters.AddWithValue("2", ud.diagnosisName);
                        cmd.Parameters.AddWithValue("3", ud.PinYin);
                        cmd.Parameters.AddWithValue("4", ud.sortIndex);
                        // The computed maxSortNum is stored, not ud.sortNum, so any sortNum the
                        // caller set is ignored.
                        cmd.Parameters.AddWithValue("5",  maxSortNum);
                        // isDel is stored as 1 for every new row, and the same value is copied
                        // onto ud after the commit.
                        cmd.Parameters.AddWithValue("6", 1);
                        cmd.Parameters.AddWithValue("7", ud.companyID);
                        cmd.Parameters.AddWithValue("8", ud.userDataID);
                        cmd.Parameters.AddWithValue("9", createDate);

                        cmd.ExecuteNonQuery();// 返回受影响的行数
                        tran.Commit();
                    }
                    catch
                    {
                        tran.Rollback(); //回滚事务
                        throw;
                    }
                    finally
                    {
                        // The connection closes whether the insert committed or rolled back.
                        sh.CloseConnection();
                    }
                    // A rolled-back insert rethrows above, so the sync log gets no entry for it.
                    // The caller's object is filled in with the stored values, so the logged
                    // JSON matches the new row.
                    ud.createDate = createDate;
                    ud.id = id;
                    ud.isDel = 1;
                    ud.sortNum = maxSortNum;

                    //保存同步日志
                    string syncjson = JsonHelper.json(ud);
                    // Operation code 1 is what this class writes for inserts; updateById writes 2
                    // and deleteById writes 3.
                    SyncRecording sr = new SyncRecording();
                    sr.syncjson = syncjson;
                    sr.operation = 1;
                    sr.tableName = "userDiagnosis";
                    syncRecordingDB.insert(sr);
            }
        }

        /// <summary>
        /// 根据 ID 修改 对象
        /// </summary>
        /// <param name="ud">UserDiagnosis</param>
        public void updateById(UserDiagnosis ud)
        {
            // Only diagnosisName, pinYin and sortIndex are set; sortNum, isDel, companyID and
            // createDate keep their stored values.
            String sqlText = "update userDiagnosis set diagnosisName=?,pinYin=?,sortIndex=? where id =?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            cmd.CommandText = sqlText;
            cmd.CommandTimeout = 3000;


            try
            {
                cmd.Parameters.AddWithValue("1", ud.diagnosisName);
                cmd.Parameters.AddWithValue("2", ud.PinYin);
                cmd.Parameters.AddWithValue("3", ud.sortIndex);
                cmd.Parameters.AddWithValue("4", ud.id);
                // An id that matches no row changes nothing and raises no error, so the
                // transaction still commits.
                cmd.ExecuteNonQuery();// 返回受影响的行数
                tran.Commit();
            }
            catch
            {
                tran.Rollback(); //回滚事务
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
            //保存同步日志
            UserDiagnosis u  = findById(ud.id);
            // findById rereads the committed row, so the log holds the stored values, including
            // columns this update does not touch. For an id with no row, findById returns an empty
            // object, and that is what gets logged.
            string syncjson = JsonHelper.json(u);
            SyncRecording sr = new SyncRecording();
            sr.syncjson = syncjson;
            sr.operation = 2;
            sr.tableName = "userDiagnosis";
            syncRecordingDB.insert(sr);
        }

        /// <summary>
        ///  根据ID 修改 SortIndex.sortNum
        /// </summary>
        /// <param name="selectID"> UserDiagnosis.id</param>
        /// <param name="moveType"> UserDiagnosis.moveType</param>
        /// <param name="sortIndex">UserDiagnosis.sortNum</param>
        public int updateSortIndexById(string selectID, string moveType, int sortIndex)
        {
            // moveType "1" moves up and "2" moves down; any other value changes nothing and
            // returns 0. moveType must not be null, as Equals is called on it. sortIndex must be
            // the selected row's current sortNum because it is not reread. The result is the
            // selected row's new sortNum.
            int updateSortIndex = 0;
            if (moveType.Equals("1"))
            {
                updateSortIndex = moveUp(selectID, sortIndex);
            }
            if (moveType.Equals("2"))
            {
                updateSortIndex = moveDown(selectID, sortIndex);
            }
            return updateSortIndex;
        }

        //Down
        private int moveDown(string selectID, int sortIndex)
        {
            // When no row follows, ud has a null id and the selected row stays where it is.
            UserDiagnosis ud        = findBySortNumDown(sortIndex);
            if (ud.id == null) return sortIndex;
            int updateSortIndex = ud.sortNum;

            // The swap: a selected row at 5 with the next row at 8 moves to 8, the other row takes
            // 5, and 8 is returned.
            updateSortIndexById(selectID, updateSortIndex);
            updateSortIndexById(ud.id, sortIndex);
            return updateSortIndex;
        }
        private UserDiagnosis findBySortNumDown(int sortIndex)
        {
            // sortNum > ? with ascending order and limit 1 picks the nearest following row; a row
            // with the same sortNum as the selected one is never chosen.
            String sqlText = "select * from userDiagnosis where sortNum > ? order by sortNum asc limit 1";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlText;
            cmd.Parameters.AddWithValue("1", sortIndex);
            SQLiteDataReader dr = cmd.ExecuteReader();
            // Only id and sortNum are filled, which is all the swap needs.
            UserDiagnosis userd = new UserDiagnosis();
            while (dr.Read())
            {
                string id = dr.GetString(dr.GetOrdinal("id"));
                int sortNum = dr.GetInt32(dr.GetOrdinal("sortNum"));
                userd.id = id;
                userd.sortNum = sortNum;
            }
            sh.CloseConnection();
            return userd;
        }

        //Up
        private int moveUp(string selectID, int sortIndex)
        {
            // When no row comes before, ud has a null id and the selected row stays where it is.
            UserDiagnosis ud = findBySortNumUp(sortIndex);
            if (ud.id == null) return sortIndex;

            // Worked case: a selected row at 5 with the previous row at 3 ends at 3, the previous
            // row takes 5, and 3 is returned.
            int updateSortIndex = ud.sortNum;

            updateSortIndexById(selectID, updateSortIndex);
            updateSortIndexById(ud.id, sortIndex);
            return updateSortIndex;
        }
        private UserDiagnosis findBySortNumUp(int sortIndex)
        {

            // sortNum < ? with descending order and limit 1 picks the nearest preceding row, the
            // one with the largest sortNum below the given one.
            string sqlText = "select * from userDiagnosis where sortNum < ? order by sortNum desc limit 1";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlText;
            cmd.Parameters.AddWithValue("1", sortIndex);
            SQLiteDataReader dr = cmd.ExecuteReader();
            UserDiagnosis userd = new UserDiagnosis();
            while (dr.Read())
            {
                string id = dr.GetString(dr.GetOrdinal("id"));
                int sortNum = dr.GetInt32(dr.GetOrdinal("sortNum"));
                userd.id = id;
                userd.sortNum = sortNum;
            }
            sh.CloseConnection();
            return userd;
        }

        /// <summary>
        ///  根据ID 修改 sortNum
        /// </summary>
        /// <param name="id">UserDiagnosis.id</param>
        /// <param name="sortIndex2">UserDiagnosis.sortNum</param>
        private void updateSortIndexById(string id, int sortIndex2)
        {
            // This private overload takes (string, int) and writes only sortNum, with no sync-log
            // entry. Each call commits on its own, so a swap made by moveUp or moveDown is two
            // separate commits.
            String sqlText = "update  userDiagnosis set sortNum=?  where id=?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
             SQLiteCommand cmd = conn.CreateCommand();
             SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
             cmd.Transaction = tran;
            try
            {
                cmd.CommandText = sqlText;
                cmd.Parameters.AddWithValue("1", sortIndex2);
                cmd.Parameters.AddWithValue("2", id);
                cmd.ExecuteNonQuery();// 返回受影响的行数
                tran.Commit();
            }
            catch
            {
                tran.Rollback(); //回滚事务
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
        }

        /// <summary>
        /// 根据 ID 删除 诊断资料
        /// </summary>
        /// <param name="id"> 诊断资料.诊断 id</param>
        public void deleteById(string id)
        {

            // Deleting an id with no row removes nothing, yet still commits and writes a log
            // entry.
            string sqlText = "delete from userDiagnosis where id =?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            cmd.CommandText = sqlText;
            cmd.CommandTimeout = 3000;
            try
            {
                cmd.CommandText = sqlText;
                cmd.CommandTimeout = 3000;
                cmd.Parameters.AddWithValue("1", id);
                cmd.ExecuteNonQuery();// 返回受影响的行数
                tran.Commit();
            }
            catch
            {
                tran.Rollback(); //回滚事务
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
            //保存同步日志
            UserDiagnosis ud = new UserDiagnosis();
            // The row is already gone, so the log entry cannot be read back. It carries only the
            // id and the current CompanyStatic.id, with operation 3.
            ud.id = id;
            ud.companyID = CompanyStatic.id;
            string syncjson = JsonHelper.json(ud);
            SyncRecording sr = new SyncRecording();
            sr.syncjson = syncjson;
            sr.operation = 3;
            sr.tableName = "userDiagnosis";
            syncRecordingDB.insert(sr);
        }

        //通过ID 查询
        private static UserDiagnosis findById(string selectID)
        {
            // Used by updateById to reread a row after its update; with no match the loop never
            // runs and an empty UserDiagnosis is returned.
            string sqlText = "select * from userDiagnosis where id =?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlText;
            cmd.Parameters.AddWithValue("1", selectID);
            SQLiteDataReader dr = cmd.ExecuteReader();
            UserDiagnosis userd = new UserDiagnosis();

            while (dr.Read())
            {
                string id = dr.GetString(dr.GetOrdinal("id"));
                string diagnosisName = "";
                string sortIndex = "";
                string pinYin = "";
                string companyID = "";
                // createDate is read with GetDateTime and no NULL check, so the row must hold a
                // value there; userDataID is not read.
                DateTime createDate = dr.GetDateTime(dr.GetOrdinal("createDate"));
                int sortNum = 0;
                int isDel = 0;

                // These four checks compare against null, not DBNull.Value, and so always pass. A
                // NULL column still ends as "" because DBNull.ToString returns an empty string.
                if (dr.GetValue(dr.GetOrdinal("diagnosisName")) != null)
                {
                    diagnosisName = dr.GetValue(dr.GetOrdinal("diagnosisName")).ToString();
                }
                if (dr.GetValue(dr.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = dr.GetValue(dr.GetOrdinal("sortIndex")).ToString();
                }
                if (dr.GetValue(dr.GetOrdinal("PinYin")) != null)
                {
                    pinYin = dr.GetValue(dr.GetOrdinal("PinYin")).ToString();
                }
                if (dr.GetValue(dr.GetOrdinal("companyID")) != null)
                {
                    companyID = dr.GetValue(dr.GetOrdinal("companyID")).ToString();
                }
                if (dr.GetValue(dr.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    // Convert.ToInt32 accepts the boxed value whether the provider returns it as
                    // int or long, and throws if it does not fit in an int.
                    sortNum = Convert.ToInt32(dr.GetValue(dr.GetOrdinal("sortNum")));
                }
                if (dr.GetValue(dr.GetOrdinal("isDel")) != DBNull.Value)
                {
                    isDel = Convert.ToInt32(dr.GetValue(dr.GetOrdinal("isDel")));
                }

                userd.id = id;
                userd.sortIndex = sortIndex;
                userd.diagnosisName = diagnosisName;
                userd.PinYin = pinYin;
                userd.isDel = isDel;
                userd.companyID = companyID;
                userd.createDate = createDate;
                userd.sortNum = sortNum;
            }
            sh.CloseConnection();
            return userd;
        }

        /// <summary>
        /// 查询最大的 主键Id
        /// </summary>
        /// <returns>返回最大的ID，字符串（32位十六进制）</returns>
        public static string queryid()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            // max on the text id compares strings, so the result is the id that sorts last as
            // text. With an empty table, max yields NULL and "" is returned.
            string sqlText = "select max(id) as id from userDiagnosis";
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlText;
            SQLiteDataReader dr = cmd.ExecuteReader();
            string maxid = "";
            while (dr.Read())
            {
                // A NULL result arrives as DBNull.Value, so it is that check, not the null one,
                // that keeps maxid at "".
                if (dr.GetValue(dr.GetOrdinal("id")) != null && dr.GetValue(dr.GetOrdinal("id")) != System.DBNull.Value)
                {
                    maxid = Convert.ToString(dr.GetValue(dr.GetOrdinal("id")));
                }
            }
            sh.CloseConnection();
            return maxid;
        }
    }
}

/*
 * Reads and writes rows of the userRecordComplain SQLite table as UserRecordComplain objects, and
 * keeps a manual display order in the integer sortNum column. Each method opens its own
 * SqliteHelper connection from Startup.dbName and Startup.dbPwd and closes it before returning.
 * Insert, update and deleteById commit their change first and then queue a SyncRecording through
 * the shared syncRecordingDB field, with operation 1, 2 or 3 and the table name, carrying the row
 * as JSON. New rows get the current highest sortNum plus one. Moving a row up or down swaps its
 * sortNum with the nearest row on that side, using two separate single-row updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using velvolio.entity;
using System.Data.SQLite;
using velvolio.jsonSerialization;

namespace velvolio.conn
{
    class UserRecordComplainDB
    {
        /// <summary>
        /// Looks up rows by exact name and returns the last one read, or a new empty
        /// UserRecordComplain when nothing matches. Only name, content, sortIndex, pinYin and id
        /// are copied; sortNum, companyID and createDate keep their defaults.
        /// </summary>
        public UserRecordComplain findByNameobj(String name2)
        {
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            String sql = "select * from userRecordComplain where name=?";
            SQLiteCommand cmd = con.CreateCommand();
            cmd.Parameters.AddWithValue("1", name2);
            cmd.CommandText = sql;
            SQLiteDataReader sReader = cmd.ExecuteReader();
            UserRecordComplain userRecordComplain = new UserRecordComplain();
            // Each matching row replaces the result, so with duplicate names the row that comes
            // last from the reader wins.
            while (sReader.Read())
            {
                String name = "";
                String content = "";
                String sortIndex = "";
                String pinYin = "";
                String id = "";
                if (sReader.GetValue(sReader.GetOrdinal("name")) != DBNull.Value)
                {
                    name = sReader.GetString(sReader.GetOrdinal("name")) + "";
                }
                // GetValue returns DBNull for a NULL column, and DBNull + "" yields "", so a NULL
                // text column still ends up as an empty string.
                if (sReader.GetValue(sReader.GetOrdinal("content")) != null)
                {
                    content = sReader.GetValue(sReader.GetOrdinal("content")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = sReader.GetValue(sReader.GetOrdinal("sortIndex")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = sReader.GetValue(sReader.GetOrdinal("pinYin")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(sReader.GetValue(sReader.GetOrdinal("id")));
                }
                UserRecordComplain complain = new UserRecordComplain();
                complain.name = name;
                complain.content = content;
                complain.sortIndex = sortIndex;
                complain.pinYin = pinYin;
                complain.id = id;
                userRecordComplain = complain;
            }
            sqliteHelper.CloseConnection();
            return userRecordComplain;
        }
        /// <summary>
        /// Returns every row as a list, or only rows whose sortIndex contains name1 when name1 is
        /// non-empty. The result is empty when nothing matches.
        /// </summary>
        public List<UserRecordComplain> listALL(String name1)
        {
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            // The unfiltered list is ordered by sortNum ascending, which is the order that moveUp
            // and moveDown change.
            String sql = "select * from userRecordComplain order by sortNum asc";
            if (!String.IsNullOrEmpty(name1))
            {
                // The filter is a substring match on the sortIndex column, not on name: for name1
                // "ab" the bound value is "%ab%". This branch has no ORDER BY, so rows come back
                // in whatever order SQLite returns them.
                sql = "select * from userRecordComplain where sortIndex like ?";
                cmd.Parameters.AddWithValue("1", "%" + name1 + "%");
            }
            cmd.CommandText = sql;
            SQLiteDataReader sReader = cmd.ExecuteReader();
            List<UserRecordComplain> userRecordComplainList = new List<UserRecordComplain>();
            while (sReader.Read())
            {
                String name = "";
                String content = "";
                String sortIndex = "";
                String pinYin = "";
                String id = "";
                int sortNum = 0;
                if (sReader.GetValue(sReader.GetOrdinal("name")) != DBNull.Value)
                {
                    name = sReader.GetString(sReader.GetOrdinal("name")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("content")) != null)
                {
                    content = sReader.GetValue(sReader.GetOrdinal("content")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = sReader.GetValue(sReader.GetOrdinal("sortIndex")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = sReader.GetValue(sReader.GetOrdinal("pinYin")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(sReader.GetValue(sReader.GetOrdinal("id")));
                }
                // sortNum is converted directly, with no DBNull check like the ones on the text
                // columns, so each listed row is expected to hold a number here.
                sortNum = Convert.ToInt32(sReader.GetValue(sReader.GetOrdinal("sortNum")));
                UserRecordComplain userRecordComplain = new UserRecordComplain();
                userRecordComplain.name = name;
                userRecordComplain.content = content;
                userRecordComplain.sortIndex = sortIndex;
                userRecordComplain.pinYin = pinYin;
                userRecordComplain.id = id;
                userRecordComplain.sortNum = sortNum;
                userRecordComplainList.Add(userRecordComplain);
            }
            sqliteHelper.CloseConnection();
            return userRecordComplainList;
        }
        /// <summary>
        /// Acts as a save. A non-blank id sends the object to update. Otherwise a new row is
        /// created with a generated id, the company id, the current time and the next sortNum, and
        /// an insert sync record is queued.
        /// </summary>
        public void insert(UserRecordComplain userRecordComplain)
        {
            if (!string.IsNullOrWhiteSpace(userRecordComplain.id))
            {
                update(userRecordComplain);
            }
            else
            {
                // count returns 0 when the table is empty, because the query yields no scalar and
                // the failure is caught, so the first row gets sortNum 1. If the highest sortNum
                // is 7, the new row gets 8. This runs on its own connection before the transaction
                // opens.
                int sortNum = count("select sortNum from userRecordComplain order by sortNum desc limit 1") + 1;
                SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
                SQLiteConnection con = sqliteHelper.dbConnection;
                SQLiteTransaction myTrans = con.BeginTransaction();
                SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
                cmd.Transaction = myTrans;
                try
                {
                    // The "N" format gives the GUID as 32 hex digits with no hyphens.
                    String id = Guid.NewGuid().ToString("N");
                    DateTime createDate = DateTime.Now;
                    String sql = "insert into userRecordComplain(id,name,content,sortIndex,pinYin,companyID,createDate,sortNum) values (?,?,?,?,?,?,?,?)";
                    cmd.Parameters.AddWithValue("1", id);
                    cmd.Parameters.AddWithValue("2", userRecordComplain.name);
                    cmd.Parameters.AddWithValue("3", userRecordComplain.content);
                    cmd.Parameters.AddWithValue("4", userRecordComplain.sortIndex);
                    cmd.Parameters.AddWithValue("5", userRecordComplain.pinYin);
                    // companyID comes from CompanyStatic.id, not from the passed object.
                    cmd.Parameters.AddWithValue("6", CompanyStatic.id);
                    cmd.Parameters.AddWithValue("7", createDate);
                    cmd.Parameters.AddWithValue("8", sortNum);
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    myTrans.Commit();
                    // The connection is closed before the sync step, so a failure while queuing
                    // the sync record cannot undo the committed insert.
                    sqliteHelper.CloseConnection();
                    //处理  后续同步操作
                    userRecordComplain.companyID = CompanyStatic.id;
                    userRecordComplain.createDate = createDate;
                    userRecordComplain.sortNum = sortNum;
                    userRecordComplain.id = id;
                    // The JSON is built from the caller's object after the id, companyID,
                    // createDate and sortNum written above were copied onto it, so the sync
                    // payload matches the stored row and the caller also sees the generated
                    // values.
                    String userRecordComplainjson = JsonHelper.json(userRecordComplain);
                    SyncRecording syncRcording = new SyncRecording();
                    syncRcording.syncjson = userRecordComplainjson;
                    // Operation codes used in this class: 1 after insert, 2 after update, 3 after
                    // delete.
                    syncRcording.operation = 1;
                    syncRcording.tableName = "userRecordComplain";
                    syncRecordingDB.insert(syncRcording);
                }
                catch (System.Exception)
                {
                    // The sync insert runs after Commit inside this try. A committed transaction
                    // has no connection left and is not rolled back.
                    if (myTrans.Connection != null) myTrans.Rollback();
                    throw;
                }
            }
        }
        /// <summary>
        /// Overwrites name, content, sortIndex and pinYin of the row with the given id, then queues
        /// an update sync record built from the row as re-read from the database.
        /// </summary>
        public void update(UserRecordComplain userRecordComplain)
        {
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteTransaction myTrans = sqliteHelper.dbConnection.BeginTransaction();
            SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
            cmd.Transaction = myTrans;
            try
            {
                // companyID, createDate and sortNum are not part of this update, so an update
                // leaves the row's position and creation data unchanged.
                String sql = "update userRecordComplain set name=?,content=?,sortIndex=?,pinYin=? where id =?";
                cmd.Parameters.AddWithValue("1", userRecordComplain.name);
                cmd.Parameters.AddWithValue("2", userRecordComplain.content);
                cmd.Parameters.AddWithValue("3", userRecordComplain.sortIndex);
                cmd.Parameters.AddWithValue("4", userRecordComplain.pinYin);
                cmd.Parameters.AddWithValue("5", userRecordComplain.id);
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                myTrans.Commit();
                sqliteHelper.CloseConnection();
                //处理   后续同步操作
                UserRecordComplain newUserRecordComplain = findById(userRecordComplain.id);
                String userRecordComplainjson = JsonHelper.json(newUserRecordComplain);
                SyncRecording syncRcording = new SyncRecording();
                syncRcording.syncjson = userRecordComplainjson;
                syncRcording.operation = 2;
                syncRcording.tableName = "userRecordComplain";
                syncRecordingDB.insert(syncRcording);
            }
            catch (System.Exception)
            {
                if (myTrans.Connection != null) myTrans.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Returns the id of the last row whose name matches, or "" if no row matches.
        /// </summary>
        public string findByName(String name)
        {
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            String sql = "select * from userRecordComplain where name=?";
            SQLiteCommand cmd = con.CreateCommand();
            cmd.Parameters.AddWithValue("1", name);
            cmd.CommandText = sql;
            SQLiteDataReader sReader = cmd.ExecuteReader();
            string id = "";
            while (sReader.Read())
            {
                if (sReader.GetValue(sReader.GetOrdinal("id")) != DBNull.Value)
                {
                    id = Convert.ToString(sReader.GetValue(sReader.GetOrdinal("id")));
                }
            }
            sqliteHelper.CloseConnection();
            return id;
        }
        /// <summary>
        /// Deletes the row with the given id in a transaction, closes the connection in every case,
        /// and then queues a delete sync record. Deleting an id that matches no row still commits
        /// and still queues the record.
        /// </summary>
        public void deleteById(String id)
        {
            String sql = "delete from userRecordComplain where id =?";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            SQLiteTransaction myTrans = sqliteHelper.dbConnection.BeginTransaction();
            cmd.Transaction = myTrans;
            cmd.CommandText = sql;
            cmd.CommandTimeout = 3000;
            try
            {
                cmd.CommandText = sql;
                cmd.CommandTimeout = 3000;
                cmd.Parameters.AddWithValue("1", id);
                cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (System.Exception)
            {
                // The rollback undoes the delete, and rethrowing skips the sync step below.
                myTrans.Rollback();
                throw;
            }
            finally
            {
                sqliteHelper.CloseConnection();
            }
            // The delete sync row is queued only once the delete committed.
            //处理 后续同步操作
            UserRecordComplain userRecordComplain = new UserRecordComplain();
            // The delete payload carries only id and companyID; every other field of the
            // serialized object keeps its default.
            userRecordComplain.id = id;
            userRecordComplain.companyID = CompanyStatic.id;
            String userRecordComplainjson = JsonHelper.json(userRecordComplain);
            SyncRecording syncRcording = new SyncRecording();
            syncRcording.syncjson = userRecordComplainjson;
            syncRcording.operation = 3;
            syncRcording.tableName = "userRecordComplain";
            syncRecordingDB.insert(syncRcording);
        }
        /// <summary>
        /// Runs any scalar query and parses its result as an int. Any failure, including a query
        /// that returns no row or a value that is not an integer, gives 0. The connection is closed
        /// in the finally block whichever way the method exits.
        /// </summary>
        public static int count(String strSql)
        {
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = strSql;
            try
            {
                cmd.CommandText = strSql;
                cmd.CommandTimeout = 3000;
                // ExecuteScalar returns null when the query yields no row, and calling ToString on
                // that throws, which the catch turns into 0.
                int count = int.Parse(cmd.ExecuteScalar().ToString());
                return count;
            }
            catch (System.Exception)
            {
                return 0;
            }
            finally
            {
                sqliteHelper.CloseConnection();
            }
        }
        /// <summary>
        /// Shared by insert, update and deleteById to store sync records. The static methods here
        /// cannot reach it.
        /// </summary>
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
        /// <summary>
        /// sortIndex here is the selected row's current sortNum, not the text sortIndex column.
        /// moveType "1" moves the row up (to a lower sortNum), "2" moves it down, and any other
        /// value changes nothing and returns 0. moveType must not be null.
        /// </summary>
        public int updateSortIndexById(string selectID, string moveType, int sortIndex)
        {
            int sortIndex2 = 0;
            if (moveType.Equals("1"))
            {
                sortIndex2 = moveUp(selectID, sortIndex);
            }
            if (moveType.Equals("2"))
            {
                sortIndex2 = moveDown(selectID, sortIndex);
            }
            return sortIndex2;
        }
        /// <summary>
        /// Swaps the selected row's sortNum with the row that has the next higher sortNum, and
        /// returns the selected row's new sortNum.
        /// </summary>
        private int moveDown(string selectID, int sortIndex)
        {
            // When no row has a higher sortNum, the neighbour comes back with a null id and the
            // selected row stays where it is.
            UserRecordComplain neighbour = findBySortIndexDown(sortIndex);
            if (neighbour.id == null) return sortIndex;
            int sortNumTmp = neighbour.sortNum;
            // Example: the selected row has sortNum 3 and the next row has 5. The selected row is
            // set to 5, then the neighbour is set to 3, and 5 is returned. Each update commits on
            // its own, so between the two calls both rows hold 5.
            updateSortNumById(selectID, sortNumTmp);
            updateSortNumById(neighbour.id, sortIndex);
            return sortNumTmp;
        }
        /// <summary>
        /// Finds the row with the smallest sortNum greater than the given value. Only id and
        /// sortNum are filled in; the object stays empty when no such row exists.
        /// </summary>
        private UserRecordComplain findBySortIndexDown(int sortIndex)
        {
            String sql = "select * from userRecordComplain where sortNum > ? order by sortNum asc limit 1";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", sortIndex);
            SQLiteDataReader sReader = cmd.ExecuteReader();
            UserRecordComplain userRecordComplain = new UserRecordComplain();
            while (sReader.Read())
            {
                // GetString and GetInt32 expect id to be stored as text and sortNum as an integer.
                String id = sReader.GetString(sReader.GetOrdinal("id"));
                int sortNum = sReader.GetInt32(sReader.GetOrdinal("sortNum"));
                userRecordComplain.id = id;
                userRecordComplain.sortNum = sortNum;
            }
            sqliteHelper.CloseConnection();
            return userRecordComplain;
        }
        /// <summary>
        /// Mirror of moveDown: it swaps sortNum with the next lower neighbour. At the top, the
        /// neighbour is empty and the selected row keeps its sortNum.
        /// </summary>
        private int moveUp(string selectID, int sortIndex)
        {
            UserRecordComplain neighbour = findBySortIndexUp(sortIndex);
            if (neighbour.id == null) return sortIndex;
            int sortNumTmp = neighbour.sortNum;
            updateSortNumById(selectID, sortNumTmp);
            updateSortNumById(neighbour.id, sortIndex);
            return sortNumTmp;
        }
        /// <summary>
        /// Sets sortNum on one row in its own transaction. A failure rolls back and rethrows, and
        /// the finally block closes the connection either way.
        /// </summary>
        private void updateSortNumById(string id, int sortIndex2)
        {
            string sql = "update  userRecordComplain set sortNum=?  where id=?";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            SQLiteTransaction myTrans = sqliteHelper.dbConnection.BeginTransaction();
            cmd.Transaction = myTrans;
            try
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("1", sortIndex2);
                cmd.Parameters.AddWithValue("2", id);
                cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (System.Exception)
            {
                myTrans.Rollback();
                throw;
            }
            finally
            {
                sqliteHelper.CloseConnection();
            }
        }
        /// <summary>
        /// Mirror of findBySortIndexDown: returns the row with the largest sortNum lower than the
        /// given value, with only id and sortNum filled in.
        /// </summary>
        private static UserRecordComplain findBySortIndexUp(int sortIndex)
        {
            String sql = "select * from userRecordComplain where sortNum < ? order by sortNum desc limit 1";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", sortIndex);
            SQLiteDataReader sReader = cmd.ExecuteReader();
            UserRecordComplain userRecordComplain = new UserRecordComplain();
            while (sReader.Read())
            {
                String id = sReader.GetString(sReader.GetOrdinal("id"));
                int sortNum = sReader.GetInt32(sReader.GetOrdinal("sortNum"));
                userRecordComplain.id = id;
                userRecordComplain.sortNum = sortNum;
            }
            sqliteHelper.CloseConnection();
            return userRecordComplain;
        }
        /// <summary>
        /// Loads every column of the row with the given id, or returns an empty object when no row
        /// matches. update uses it to build the sync payload.
        /// </summary>
        private static UserRecordComplain findById(String selectID)
        {
            String sql = "select * from userRecordComplain where id =?";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", selectID);
            SQLiteDataReader sReader = cmd.ExecuteReader();
            UserRecordComplain userRecordComplain = new UserRecordComplain();
            while (sReader.Read())
            {
                String id = sReader.GetString(sReader.GetOrdinal("id"));
                String name = "";
                String content = "";
                String sortIndex = "";
                String pinYin = "";
                String companyID = "";
                // createDate is read with GetDateTime and no null check, so the matched row must
                // hold a value the reader can return as a date.
                DateTime createDate = sReader.GetDateTime(sReader.GetOrdinal("createDate"));
                int sortNum = 0;
                if (sReader.GetValue(sReader.GetOrdinal("name")) != null)
                {
                    name = sReader.GetValue(sReader.GetOrdinal("name")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("content")) != null)
                {
                    content = sReader.GetValue(sReader.GetOrdinal("content")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = sReader.GetValue(sReader.GetOrdinal("sortIndex")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = sReader.GetValue(sReader.GetOrdinal("pinYin")) + "";
                }
                if (sReader.GetValue(sReader.GetOrdinal("companyID")) != null)
                {
                    companyID = sReader.GetValue(sReader.GetOrdinal("companyID")) + "";
                }
                // A NULL sortNum leaves 0, and a value is converted only when present.
                if (sReader.GetValue(sReader.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = Convert.ToInt32(sReader.GetValue(sReader.GetOrdinal("sortNum")));
                }
                userRecordComplain.id = id;
                userRecordComplain.sortIndex = sortIndex;
                userRecordComplain.name = name;
                userRecordComplain.pinYin = pinYin;
                userRecordComplain.content = content;
                userRecordComplain.companyID = companyID;
                userRecordComplain.createDate = createDate;
                userRecordComplain.sortNum = sortNum;
            }
            sqliteHelper.CloseConnection();
            return userRecordComplain;
        }
        /// <summary>
        ///  查询id最大
        /// </summary>
        /// <returns></returns>
        public static string queryid()
        {
            // Returns the largest id in the table as a string.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            // max over the id column compares the stored values, so for text ids such as the hex
            // GUIDs that insert generates, the result is the highest in text order, not the newest
            // row.
            String sql = "select max(id) as id from userRecordComplain";
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            SQLiteDataReader sReader = cmd.ExecuteReader();
            string id = "";
            while (sReader.Read())
            {
                // max over an empty table returns one row holding DBNull, which this check turns
                // into "".
                if (sReader.GetValue(sReader.GetOrdinal("id")) != null && sReader.GetValue(sReader.GetOrdinal("id")) != System.DBNull.Value)
                {
                    id = Convert.ToString(sReader.GetValue(sReader.GetOrdinal("id")));
                }
            }
            sqliteHelper.CloseConnection();
            return id;
        }
    }
}

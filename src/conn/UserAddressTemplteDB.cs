/*
 * Reads and writes rows of the userAddressTemplte table. After each insert, update or delete
 * commits, a journal row goes through SyncRecordingDB with the row's JSON and an operation code of
 * 1, 2 or 3. Every method opens its own SqliteHelper and closes it when done, so the journal write
 * runs on a separate connection after the data connection has closed. insert covers both cases: an
 * object with an id goes to updateById, otherwise it gets a new GUID id and a sortNum one past the
 * current maximum. The list readers map NULL columns to "" or 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using velvolio.entity;

namespace velvolio.conn
{
    public class UserAddressTemplteDB
    {
        /// <summary>
        /// One journal writer serves all calls on this instance. It holds no state of its own,
        /// since each of its methods opens a fresh connection.
        /// </summary>
        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        public List<UserAddressTemplte> findAll()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();

            // A NULL column comes back as DBNull, not null, and is skipped before GetString.
            cmd.CommandText = "select * from userAddressTemplte order by sortNum asc";
            System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader();
            List<UserAddressTemplte> li = new List<UserAddressTemplte>();
            while (reader.Read())
            {
                UserAddressTemplte model = new UserAddressTemplte();
                string id=reader.GetString(reader.GetOrdinal("id"));
                string address = "";
                string PinYin = "";
                string sortIndex = "";
                int sortNum = 0;
                // The locals above hold the values a NULL column leaves in place: "" for the text
                // columns and 0 for sortNum.
                if (reader.GetValue(reader.GetOrdinal("address")) != DBNull.Value)
                {
                    address = reader.GetString(reader.GetOrdinal("address"));
                }
                if (reader.GetValue(reader.GetOrdinal("PinYin")) != DBNull.Value)
                {
                    PinYin = reader.GetString(reader.GetOrdinal("PinYin"));
                }
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != DBNull.Value)
                {
                    sortIndex = reader.GetString(reader.GetOrdinal("sortIndex"));
                }
                if (reader.GetValue(reader.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = reader.GetInt32(reader.GetOrdinal("sortNum"));
                }
                // companyID, userDataID, isDel and createDate are not read, so the returned models
                // keep their defaults for those fields.
                model.id = id;
                model.address = address;
                model.PinYin = PinYin;
                model.sortIndex = sortIndex;
                model.sortNum = sortNum;
                li.Add(model);
            }
            sh.CloseConnection();
            return li;
        }
        public List<UserAddressTemplte> findSortIndex(string sortIndex2)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            // A null, empty or whitespace filter returns every row, in the same order as findAll.
            if (string.IsNullOrWhiteSpace(sortIndex2))
            {
                cmd.CommandText = "select * from userAddressTemplte  order by sortNum asc";
            }
            else
            {
                cmd.CommandText = "select * from userAddressTemplte where sortIndex like ?  order by sortNum asc";
                // The filter is wrapped in % wildcards, so it matches anywhere in sortIndex: "b"
                // finds "abc". A % or _ inside sortIndex2 still acts as a LIKE wildcard.
                cmd.Parameters.AddWithValue("1", "%" + sortIndex2 + "%");
            }
            System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader();
            List<UserAddressTemplte> li = new List<UserAddressTemplte>();
            while (reader.Read())
            {
                UserAddressTemplte model = new UserAddressTemplte();
                string id=reader.GetString(reader.GetOrdinal("id"));
                string address = "";
                string PinYin = "";
                string sortIndex = "";
                int sortNum = 0;
                if (reader.GetValue(reader.GetOrdinal("address")) != DBNull.Value)
                {
                    address = reader.GetString(reader.GetOrdinal("address"));
                }
                if (reader.GetValue(reader.GetOrdinal("PinYin")) != DBNull.Value)
                {
                    PinYin = reader.GetString(reader.GetOrdinal("PinYin"));
                }
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != DBNull.Value)
                {
                    sortIndex = reader.GetString(reader.GetOrdinal("sortIndex"));
                }
                if (reader.GetValue(reader.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = reader.GetInt32(reader.GetOrdinal("sortNum"));
                }
                model.id = id;
                model.address = address;
                model.PinYin = PinYin;
                model.sortIndex = sortIndex;
                model.sortNum = sortNum;
                li.Add(model);
            }
            sh.CloseConnection();
            return li;
        }
        /// <summary>
        /// Returns the first column of the first row parsed as an int, or 0 if anything fails. That
        /// includes no rows, where ExecuteScalar gives null and ToString throws, and a value that
        /// is not an integer. The finally block closes the connection in every case.
        /// </summary>
        public static int count(string strSql)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            try
            {
                cmd.CommandText = strSql;
                cmd.CommandTimeout = 3000;
                int result = int.Parse(cmd.ExecuteScalar().ToString());
                return result;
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
        public void insert(UserAddressTemplte ud)
        {
            if (!string.IsNullOrWhiteSpace(ud.id))
            {
                updateById(ud);
            }
            else
            {
                // For an empty table count returns 0, so sortNum becomes 1; if the highest sortNum
                // is 5, the new row gets 6.
                int sortNum = count("select sortNum from userAddressTemplte order by sortNum desc limit 1")+1;
                // The insert names no columns, so the nine values must follow the table's column
                // order exactly. The sixth value, 1, matches the isDel set on the journaled object
                // below.
                string sql = "insert into userAddressTemplte values(?,?,?,?,?,?,?,?,?)";
                SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
                System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
                System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
                System.Data.SQLite.SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
                cmd.Transaction = tran;
                cmd.CommandText = sql; cmd.CommandTimeout = 3000;

                DateTime nowTime = DateTime.Now;
                string id = "";
                try
                {
                    // The new id is a GUID in "N" format, 32 hex digits with no dashes. It is
                    // declared outside the try because it is used after the finally block.
                    id = Guid.NewGuid().ToString("N");
                    cmd.Parameters.AddWithValue("1", id);
                    cmd.Parameters.AddWithValue("2", ud.address);
                    cmd.Parameters.AddWithValue("3", ud.PinYin);
                    cmd.Parameters.AddWithValue("4", ud.sortIndex);
                    cmd.Parameters.AddWithValue("5", sortNum);
                    cmd.Parameters.AddWithValue("6", 1);
                    cmd.Parameters.AddWithValue("7", ud.companyID);
                    cmd.Parameters.AddWithValue("8", ud.userDataID);
                    cmd.Parameters.AddWithValue("9", nowTime);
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
                // A failed insert rethrows above, so only a stored row gets a journal row.
                ud.createDate = nowTime;
                // The caller's object is updated in place with the stored id, sortNum, isDel and
                // createDate, so the JSON matches the row; operation 1 marks an insert.
                ud.id = id;
                ud.isDel = 1;
                ud.sortNum = sortNum;
                string syncJson = jsonSerialization.JsonHelper.json(ud);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = syncJson;
                syncRecording.operation = 1;
                syncRecording.tableName = "userAddressTemplte";
                syncRecordingDB.insert(syncRecording);
            }
        }

        private void updateById(UserAddressTemplte ud)
        {
            // Only address, PinYin and sortIndex change; sortNum, companyID, userDataID and
            // createDate stay as stored.
            string sql = "update userAddressTemplte set address=?,pinYin=?,sortIndex=? where id =?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            System.Data.SQLite.SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            cmd.CommandText = sql; cmd.CommandTimeout = 3000;
            try
            {
                cmd.Parameters.AddWithValue("1", ud.address);
                cmd.Parameters.AddWithValue("2", ud.PinYin);
                cmd.Parameters.AddWithValue("3", ud.sortIndex);
                cmd.Parameters.AddWithValue("4", ud.id);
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
            // The row is read back after the commit so the journal JSON holds every stored column,
            // not just the three that changed. If no row has this id, the update changes nothing
            // and findById returns a model never filled from the reader.
            UserAddressTemplte uatObj = findById(ud.id);
            string syncJson = jsonSerialization.JsonHelper.json(uatObj);
            SyncRecording syncRecording = new SyncRecording();
            syncRecording.syncjson = syncJson;
            // 2 marks an update in the journal. Like insert, the journal row is written only
            // once the update committed.
            syncRecording.operation = 2;
            syncRecording.tableName = "userAddressTemplte";
            syncRecordingDB.insert(syncRecording);
        }
        public void deleteById(string id)
        {
            string sql = "delete from userAddressTemplte where id =?";

            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            System.Data.SQLite.SQLiteTransaction tran = sh.dbConnection.BeginTransaction();
            cmd.Transaction = tran;
            cmd.CommandText = sql;
            cmd.CommandTimeout = 3000;
            try
            {
                cmd.CommandText = sql; cmd.CommandTimeout = 3000;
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
            // Since the row is already gone, the delete journal entry carries only the id and the
            // current company id, with operation 3. It is written even when no row matched,
            // because the count from ExecuteNonQuery is not checked.
            UserAddressTemplte uatObj = new UserAddressTemplte();
            uatObj.id = id;
            uatObj.companyID = entity.CompanyStatic.id;
            string syncJson = jsonSerialization.JsonHelper.json(uatObj);
            SyncRecording syncRecording = new SyncRecording();
            syncRecording.syncjson = syncJson;
            syncRecording.operation = 3;
            syncRecording.tableName = "userAddressTemplte";
            syncRecordingDB.insert(syncRecording);
        }
        /// <summary>
        /// Each row read overwrites model, so with one row per id the result is that row, and with
        /// no match the new object comes back unfilled. Unlike the list readers, it also reads
        /// companyID, isDel and createDate.
        /// </summary>
        static UserAddressTemplte findById(string selectID)
        {
            string sql = "select * from userAddressTemplte where id =?";

            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", selectID);
            System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader();
            UserAddressTemplte model = new UserAddressTemplte();
            while (reader.Read())
            {
                string id=reader.GetString(reader.GetOrdinal("id"));
                string address = "";
                string PinYin = "";
                string sortIndex = "";
                DateTime createDate = reader.GetDateTime(reader.GetOrdinal("createDate"));
                string companyID = "";
                int sortNum = 0;
                int isDel = 0;
                // GetValue returns DBNull for a NULL column, and DBNull's ToString gives "", so a
                // NULL text column still ends up as "".
                if (reader.GetValue(reader.GetOrdinal("address")) != null)
                {
                    address = reader.GetValue(reader.GetOrdinal("address")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = reader.GetValue(reader.GetOrdinal("sortIndex")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("PinYin")) != null)
                {
                    PinYin = reader.GetValue(reader.GetOrdinal("PinYin")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("companyID")) != null)
                {
                    companyID = reader.GetValue(reader.GetOrdinal("companyID")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("sortNum")));
                }
                if (reader.GetValue(reader.GetOrdinal("isDel")) != DBNull.Value)
                {
                    isDel = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("isDel")));
                }
                model.id = id;
                model.sortIndex = sortIndex;
                model.address = address;
                model.PinYin = PinYin;
                model.isDel = isDel;
                model.companyID = companyID;
                model.createDate = createDate;
                model.sortNum = sortNum;
            }
            sh.CloseConnection();
            return model;
        }
        /// <summary>
        /// Ids are 32-character GUID strings written by insert, so max(id) is returned as text. An
        /// empty table gives DBNull and returns "".
        /// </summary>
        public static string queryid()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            string sql = "select max(id) as id from userAddressTemplte";
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader();
            string id = "";
            // An aggregate with no GROUP BY yields exactly one row, so this loop body runs once.
            while (reader.Read())
            {
                if (reader.GetValue(reader.GetOrdinal("id")) != null && reader.GetValue(reader.GetOrdinal("id")) != DBNull.Value)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
            }
            sh.CloseConnection();
            return id;
        }
    }
}

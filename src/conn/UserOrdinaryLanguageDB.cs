/*
 * Keeps a list of user phrases in the SQLite table userOrdinaryLanguage and records each change
 * for later sync. Every method opens its own SqliteHelper connection from Startup.dbName and
 * Startup.dbPwd and closes it before returning, so no connection is shared between calls. insert,
 * update and deleteById add a SyncRecording holding the row as JSON, with operation 1, 2 or 3,
 * after their data change has committed. Rows are ordered by the integer sortNum: a new row is
 * appended after the current maximum, and updateSortIndexById moves a row by swapping sortNum with
 * its nearest neighbour.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using velvolio.entity;
using velvolio.jsonSerialization;
using System.Windows.Forms;

namespace velvolio.conn
{
    class UserOrdinaryLanguageDB
    {
        /// <summary>
        /// Used by the write methods to store sync records after each committed change.
        /// </summary>
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        public UserOrdinaryLanguageDB()
        {
        }

        /// <summary>
        /// 查询常用语列表
        /// </summary>
        /// <returns>返回list</returns>
        public List<UserOrdinaryLanguage> listALL(String name)
        {
            // Returns every row ordered by sortNum ascending, or, when the argument is non-empty,
            // only rows whose sortIndex contains it. For example "ab" binds the pattern "%ab%",
            // which matches a sortIndex such as "xaby".
            SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection connection = helper.dbConnection;
            SQLiteCommand command = connection.CreateCommand();
            String strSql = "select * from userOrdinaryLanguage ";
            if (!string.IsNullOrEmpty(name))
            {
                // The filtered query replaces the base one, and the order clause is appended
                // afterwards, so both paths end with the same ordering.
                strSql = "select * from userOrdinaryLanguage where sortIndex like ?";
                command.Parameters.AddWithValue("1", "%" + name + "%");
            }
            strSql += " order by sortNum asc";
            command.CommandText = strSql;
            SQLiteDataReader dataReader = command.ExecuteReader();
            List<UserOrdinaryLanguage> list = new List<UserOrdinaryLanguage>();
            while (dataReader.Read())
            {
                // Each field starts from a default, so a missing value leaves an empty string, or
                // 0 for sortNum.
                String name1 = "";
                string content = "";
                string sortIndex = "";
                string pinYin = "";
                String id = "";
                int sortNum = 0;
                // A NULL column reads back as DBNull rather than null, and is skipped.
                if (dataReader.GetValue(dataReader.GetOrdinal("name")) != DBNull.Value)
                {
                    name1 = dataReader.GetString(dataReader.GetOrdinal("name"));
                }
                // GetValue reports a NULL column as DBNull, whose ToString is empty, so a NULL
                // content, sortIndex, pinYin or id still ends up as an empty string.
                if (dataReader.GetValue(dataReader.GetOrdinal("content")) != null)
                {
                    content = dataReader.GetValue(dataReader.GetOrdinal("content")).ToString();
                }
                if (dataReader.GetValue(dataReader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = dataReader.GetValue(dataReader.GetOrdinal("sortIndex")).ToString();
                }
                if (dataReader.GetValue(dataReader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = dataReader.GetValue(dataReader.GetOrdinal("pinYin")).ToString();
                }
                if (dataReader.GetValue(dataReader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(dataReader.GetValue(dataReader.GetOrdinal("id")));
                }
                if (dataReader.GetValue(dataReader.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = Convert.ToInt32(dataReader.GetValue(dataReader.GetOrdinal("sortNum")));
                }

                UserOrdinaryLanguage userOrdinaryLanguage = new UserOrdinaryLanguage();
                userOrdinaryLanguage.name = name1;
                userOrdinaryLanguage.content = content;
                userOrdinaryLanguage.sortIndex = sortIndex;
                userOrdinaryLanguage.pinYin = pinYin;
                userOrdinaryLanguage.id = id;
                userOrdinaryLanguage.sortNum = sortNum;
                list.Add(userOrdinaryLanguage);
            }
            // The whole list is read before the connection is closed; an empty table or no match
            // gives an empty list.
            helper.CloseConnection();
            return list;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void insert(UserOrdinaryLanguage userOrdinaryLanguage)
        {
            // An object that already has an id is treated as an existing row and passed to update,
            // so insert works as a save; only a blank or whitespace id creates a new row.
            if (!string.IsNullOrWhiteSpace(userOrdinaryLanguage.id))
            {
                update(userOrdinaryLanguage);
            }
            else
            {
                SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
                // count runs this query on its own connection and returns the first column of the
                // first row, which is the largest sortNum. With sortNums 1, 2 and 5 the new row
                // gets 6; on an empty table the scalar is null, count falls back to 0 and the row
                // gets 1.
                int sortNum = count("select sortNum from userOrdinaryLanguage order by sortNum desc limit 1") + 1;

                SQLiteConnection connection = helper.dbConnection;
                SQLiteTransaction transaction = connection.BeginTransaction();
                SQLiteCommand command = helper.dbConnection.CreateCommand();
                command.Transaction = transaction;
                try
                {
                    // The id is a new GUID written as 32 hex digits with no hyphens.
                    string id = Guid.NewGuid().ToString("N");
                    DateTime date = System.DateTime.Now;
                    String strSql = "insert into userOrdinaryLanguage(id,name,content,sortIndex,pinYin,companyID,createDate,sortNum) values (?,?,?,?,?,?,?,?)";
                    // Parameters are added in the same order as the eight ? placeholders they
                    // fill.
                    command.Parameters.AddWithValue("1", id);
                    command.Parameters.AddWithValue("2", userOrdinaryLanguage.name);
                    command.Parameters.AddWithValue("3", userOrdinaryLanguage.content);
                    command.Parameters.AddWithValue("4", userOrdinaryLanguage.sortIndex);
                    command.Parameters.AddWithValue("5", userOrdinaryLanguage.pinYin);
                    // companyID comes from the static CompanyStatic.id, so the row belongs to
                    // whichever company is current at insert time.
                    command.Parameters.AddWithValue("6", CompanyStatic.id);
                    command.Parameters.AddWithValue("7", date);
                    command.Parameters.AddWithValue("8", sortNum);
                    command.CommandText = strSql;
                    command.ExecuteNonQuery();
                    // The insert commits before the sync record is built, so the sync step works
                    // from values already stored.
                    transaction.Commit();

                    helper.CloseConnection();

                    // The generated id, date, sortNum and companyID are copied back onto the
                    // caller's object, so afterwards it describes the stored row and its JSON
                    // carries every field.
                    userOrdinaryLanguage.createDate = date;
                    userOrdinaryLanguage.id = id;
                    userOrdinaryLanguage.sortNum = sortNum;
                    userOrdinaryLanguage.companyID = CompanyStatic.id;
                    String json = JsonHelper.json(userOrdinaryLanguage);
                    SyncRecording syncRecording = new SyncRecording();
                    syncRecording.syncjson = json;
                    // Operation 1 marks an insert; update uses 2 and deleteById uses 3.
                    syncRecording.operation = 1;
                    syncRecording.tableName = "userOrdinaryLanguage";
                    syncRecordingDB.insert(syncRecording);
                }
                catch
                {
                    // Rollback is attempted only while the transaction still reports a connection;
                    // the original exception is rethrown either way.
                    if (transaction.Connection != null) transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs a scalar query and parses its result as an int; any failure, including a null
        /// result or a non-numeric value, yields 0, and the connection is closed in every case.
        /// </summary>
        public int count(string strSql)
        {
            SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection connection = helper.dbConnection;
            SQLiteCommand cmd = connection.CreateCommand();
            cmd.CommandText = strSql;
            try
            {
                cmd.CommandText = strSql;
                // CommandTimeout is counted in seconds, so this allows 3000 s.
                cmd.CommandTimeout = 3000;
                int count = int.Parse(cmd.ExecuteScalar().ToString());
                return count;
            }
            catch
            {
                return 0;
            }
            finally
            {
                helper.CloseConnection();
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void update(UserOrdinaryLanguage userOrdinaryLanguage)
        {
            // Rewrites name, content, sortIndex and pinYin of the row with the given id; sortNum,
            // companyID and createDate stay as stored. An id that matches no row changes nothing,
            // but a sync record is still written.
            SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);

            SQLiteConnection connection = helper.dbConnection;
            SQLiteTransaction transaction = helper.dbConnection.BeginTransaction();
            SQLiteCommand command = helper.dbConnection.CreateCommand();
            command.Transaction = transaction;
            try
            {
                String strSql = "update userOrdinaryLanguage set name=?,content=?,sortIndex=?,pinYin=? where id =?";
                command.Parameters.AddWithValue("1", userOrdinaryLanguage.name);
                command.Parameters.AddWithValue("2", userOrdinaryLanguage.content);
                command.Parameters.AddWithValue("3", userOrdinaryLanguage.sortIndex);
                command.Parameters.AddWithValue("4", userOrdinaryLanguage.pinYin);
                command.Parameters.AddWithValue("5", userOrdinaryLanguage.id);

                command.CommandText = strSql;
                command.ExecuteNonQuery();
                transaction.Commit();
                helper.CloseConnection();

                // The row is read back after commit so the sync JSON carries the stored values,
                // including companyID, createDate and sortNum, not just the fields passed in.
                UserOrdinaryLanguage userOrdinaryLanguage2 = findById(userOrdinaryLanguage.id);
                string json = JsonHelper.json(userOrdinaryLanguage2);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = json;
                syncRecording.operation = 2;//修改
                syncRecording.tableName = "userOrdinaryLanguage";
                syncRecordingDB.insert(syncRecording);

            }
            catch
            {
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Returns the id of a row whose name equals the argument exactly, or an empty string when
        /// none does; if several rows share the name, the loop overwrites id each time and the last
        /// one read wins.
        /// </summary>
        public string findByName(String name)
        {
            SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection connection = helper.dbConnection;
            String sql = "select * from userOrdinaryLanguage where name=?";
            SQLiteCommand command = connection.CreateCommand();
            command.Parameters.AddWithValue("1", name);
            command.CommandText = sql;
            SQLiteDataReader dataReader = command.ExecuteReader();
            string id = "";
            while (dataReader.Read())
            {
                if (dataReader.GetValue(dataReader.GetOrdinal("id")) != DBNull.Value)
                {
                    id = Convert.ToString(dataReader.GetValue(dataReader.GetOrdinal("id")));
                }
            }
            helper.CloseConnection();
            return id;
        }

        /// <summary>
        /// 根据id删除数据
        /// </summary>
        /// <param name="id">数据id</param>
        public void deleteById(String id)
        {
            // Deletes the row in its own transaction; a failed delete rolls back and rethrows
            // before any sync record is made, and the connection is closed either way.
            String sql = "delete from userOrdinaryLanguage where id =?";

            SqliteHelper dbdriver = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = dbdriver.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            //使用事务
            SQLiteTransaction transaction = dbdriver.dbConnection.BeginTransaction();
            cmd.Transaction = transaction;
            cmd.CommandText = sql;
            cmd.CommandTimeout = 3000;
            try
            {
                cmd.CommandText = sql;
                cmd.CommandTimeout = 3000;
                cmd.Parameters.AddWithValue("1", id);

                cmd.ExecuteNonQuery();
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                dbdriver.CloseConnection();
            }
            // The delete's sync record carries only the id and the current CompanyStatic.id, as
            // the row itself is already gone; an id that matched no row still produces a record.
            UserOrdinaryLanguage userOrdinaryLanguage = new UserOrdinaryLanguage();
            userOrdinaryLanguage.id = id;
            userOrdinaryLanguage.companyID = CompanyStatic.id;
            String json = JsonHelper.json(userOrdinaryLanguage);
            SyncRecording syncRecording = new SyncRecording();
            syncRecording.syncjson = json;
            syncRecording.operation = 3;//删除
            syncRecording.tableName = "userOrdinaryLanguage";
            syncRecordingDB.insert(syncRecording);
        }

        /// <summary>
        /// Moves the row selectID one place up (moveType "1") or down ("2") in sortNum order and
        /// returns its new sortNum; sortIndex must be the row's current sortNum. Any other moveType
        /// changes nothing and returns 0.
        /// </summary>
        public int updateSortIndexById(string selectID, string moveType, int sortIndex)
        {
            int retV = 0;
            //上移
            if (moveType.Equals("1"))
            {
                retV = moveUp(selectID, sortIndex);
            }
            //下移
            if (moveType.Equals("2"))
            {
                retV = moveDown(selectID, sortIndex);
            }
            return retV;
        }

        /// <summary>
        /// 序号下移
        /// </summary>
        private int moveDown(string selectID, int sortIndex)
        {
            // Example: with sortNums 2, 4 and 9, moving the row at 4 down finds the row at 9,
            // gives the selected row 9 and the neighbour 4, and returns 9.
            UserOrdinaryLanguage userOrdinary = findBySortNumDown(sortIndex);
            // The last row has no neighbour below and stays where it is.
            if (userOrdinary.id == null) return sortIndex;
            int sortIndex2 = userOrdinary.sortNum;
            // The two writes run in separate transactions, each committed on its own.
            updateSortIndexById(selectID, sortIndex2);
            updateSortIndexById(userOrdinary.id, sortIndex);
            return sortIndex2;
        }

        /// <summary>
        /// 序号上移
        /// </summary>
        private int moveUp(string selectID, int sortIndex)
        {
            // Up swaps with the nearest lower sortNum. When nothing is above, the neighbour has an
            // empty id and the selected row stays where it is.
            UserOrdinaryLanguage userOrdinary = findBySortNumUp(sortIndex);
            // Example: with sortNums 2, 4 and 9, moving the row at 4 up finds the row at 2; the
            // selected row gets 2, the neighbour gets 4, and 2 is returned.
            if (userOrdinary.id == null) return sortIndex;
            int sortIndex2 = userOrdinary.sortNum;
            updateSortIndexById(selectID, sortIndex2);
            updateSortIndexById(userOrdinary.id, sortIndex);
            return sortIndex2;
        }

        /// <summary>
        /// 找到上一条序号的数据
        /// </summary>
        private UserOrdinaryLanguage findBySortNumUp(int sortIndex)
        {
            // Picks the nearest row strictly below sortIndex: the filter leaves out the row itself
            // and the descending order with limit 1 keeps the closest. Only id and sortNum are
            // filled in; with no match the object keeps its default id, which moveUp checks for
            // null.
            String sql = "select * from userOrdinaryLanguage where sortNum < ? order by sortNum desc limit 1";

            SqliteHelper dbdriver = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = dbdriver.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", sortIndex);
            SQLiteDataReader reader = cmd.ExecuteReader();
            UserOrdinaryLanguage userOrdinaryLanguage = new UserOrdinaryLanguage();
            while (reader.Read())
            {
                string id = reader.GetString(reader.GetOrdinal("id"));
                // GetInt32 needs a non-NULL sortNum, which holds here because a NULL sortNum never
                // satisfies the comparison in the where clause.
                int sortNum = reader.GetInt32(reader.GetOrdinal("sortNum"));
                userOrdinaryLanguage.id = id;
                userOrdinaryLanguage.sortNum = sortNum;
            }
            dbdriver.CloseConnection();
            return userOrdinaryLanguage;
        }

        /// <summary>
        /// 找到下一条序号的数据
        /// </summary>
        private UserOrdinaryLanguage findBySortNumDown(int sortIndex)
        {

            // Mirrors findBySortNumUp: the nearest row strictly above sortIndex, found by
            // ascending order with limit 1.
            String sql = "select * from userOrdinaryLanguage where sortNum > ? order by sortNum asc limit 1";

            SqliteHelper dbdriver = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = dbdriver.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", sortIndex);
            SQLiteDataReader reader = cmd.ExecuteReader();
            UserOrdinaryLanguage userOrdinaryLanguage = new UserOrdinaryLanguage();
            while (reader.Read())
            {
                string id = reader.GetString(reader.GetOrdinal("id"));
                int sortNum = reader.GetInt32(reader.GetOrdinal("sortNum"));
                userOrdinaryLanguage.id = id;
                userOrdinaryLanguage.sortNum = sortNum;
            }
            dbdriver.CloseConnection();
            return userOrdinaryLanguage;
        }


        /// <summary>
        /// 根据id更新序号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sortIndex2"></param>
        private void updateSortIndexById(string id, int sortIndex2)
        {
            // Sets sortNum of one row by id in its own transaction; the connection is closed
            // whether the update commits or rolls back and rethrows. Other rows are not touched,
            // so moveUp and moveDown write both swapped values in turn.
            String sql = "update  userOrdinaryLanguage set sortNum=?  where id=?";

            SqliteHelper dbdriver = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = dbdriver.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            //使用事务
            SQLiteTransaction transaction = dbdriver.dbConnection.BeginTransaction();
            cmd.Transaction = transaction;
            try
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("1", sortIndex2);
                cmd.Parameters.AddWithValue("2", id);

                cmd.ExecuteNonQuery();
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                dbdriver.CloseConnection();
            }
        }


        /// <summary>
        /// 根据id查询一条数据
        /// </summary>
        /// <param name="selectID"></param>
        /// <returns></returns>
        private static UserOrdinaryLanguage findById(string selectID)
        {
            // Loads one full row, including companyID and createDate, for the update sync JSON. An
            // id with no match returns a fresh object with nothing set; id and createDate are read
            // with typed getters, so those columns must hold a string and a date.
            String sql = "select * from userOrdinaryLanguage where id =?";
            SqliteHelper dbdriver = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = dbdriver.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", selectID);
            SQLiteDataReader reader = cmd.ExecuteReader();
            UserOrdinaryLanguage userOrdinaryLanguage = new UserOrdinaryLanguage();
            while (reader.Read())
            {
                String id = reader.GetString(reader.GetOrdinal("id"));
                String name = "";
                String content = "";
                String sortIndex = "";//序号
                String pinYin = "";//拼音首字母
                String companyID = "";
                DateTime createDate = reader.GetDateTime(reader.GetOrdinal("createDate"));
                int sortNum = 0;
                // As in listALL, a NULL text column ends up as an empty string.
                if (reader.GetValue(reader.GetOrdinal("name")) != null)
                {
                    name = reader.GetValue(reader.GetOrdinal("name")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("content")) != null)
                {
                    content = reader.GetValue(reader.GetOrdinal("content")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = reader.GetValue(reader.GetOrdinal("sortIndex")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = reader.GetValue(reader.GetOrdinal("pinYin")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("companyID")) != null)
                {
                    companyID = reader.GetValue(reader.GetOrdinal("companyID")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("sortNum")) != DBNull.Value)
                {
                    sortNum = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("sortNum")));
                }

                userOrdinaryLanguage.id = id;
                userOrdinaryLanguage.sortIndex = sortIndex;
                userOrdinaryLanguage.name = name;
                userOrdinaryLanguage.pinYin = pinYin;
                userOrdinaryLanguage.content = content;
                userOrdinaryLanguage.companyID = companyID;
                userOrdinaryLanguage.createDate = createDate;
                userOrdinaryLanguage.sortNum = sortNum;

            }
            dbdriver.CloseConnection();
            return userOrdinaryLanguage;
        }

        /// <summary>
        /// Returns the greatest id in text order, or an empty string when the table is empty and
        /// max(id) yields NULL, which is read back as DBNull and skipped.
        /// </summary>
        public static string queryid()
        {
            SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection connection = helper.dbConnection;
            // max(id) is returned as text, since ids written by insert are hex GUID strings.
            String sql = "select max(id) as id from userOrdinaryLanguage";
            SQLiteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            SQLiteDataReader dataReader = command.ExecuteReader();
            string id = "";
            while (dataReader.Read())
            {
                if (dataReader.GetValue(dataReader.GetOrdinal("id")) != null && dataReader.GetValue(dataReader.GetOrdinal("id")) != System.DBNull.Value)
                {
                    id = Convert.ToString(dataReader.GetValue(dataReader.GetOrdinal("id")));
                }
            }
            helper.CloseConnection();
            return id;
        }
    }
}

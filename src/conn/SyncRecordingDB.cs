/*
 * Keeps a journal table, syncRecording, in which each row holds an entity's JSON, an operation
 * code, the table name, a timestamp and the current company id. Other data classes append rows
 * through insert after a change commits. listAll returns the rows oldest first, and delByIdList
 * removes a batch by id. Every method opens its own SqliteHelper and closes it when done, so no
 * connection is held between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using velvolio.entity;

namespace velvolio.conn
{
    class SyncRecordingDB
    {
        public void insert(SyncRecording syncRecording)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            // The transaction begins before the command is created and attached, so the insert
            // commits or rolls back as one unit. The finally block closes the connection in both
            // cases.
            System.Data.SQLite.SQLiteTransaction tra = conn.BeginTransaction();
            System.Data.SQLite.SQLiteCommand cmd = sh.dbConnection.CreateCommand();
            cmd.Transaction = tra;
            try
            {
                string sql = "insert into syncRecording(syncjson,operation,tableName,createDate,companyID) values (?,?,?,?,?)";
                // Parameters are named "1" to "5" in placeholder order. createDate comes from the
                // clock and companyID from CompanyStatic.id at this moment, so any values the
                // passed object holds for those fields are ignored.
                cmd.Parameters.AddWithValue("1", syncRecording.syncjson);
                cmd.Parameters.AddWithValue("2", syncRecording.operation);
                cmd.Parameters.AddWithValue("3", syncRecording.tableName);
                cmd.Parameters.AddWithValue("4", DateTime.Now);
                cmd.Parameters.AddWithValue("5", CompanyStatic.id);
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                tra.Commit();
            }
            catch
            {
                tra.Rollback();
                throw;
            }
            finally
            {
                sh.CloseConnection();
            }
        }
        public List<SyncRecording> listAll()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteCommand cmd = sh.dbConnection.CreateCommand();
            // Ordering by createDate returns changes in the order they were recorded. Rows with
            // equal timestamps have no defined order among themselves.
            string sql = "select * from syncRecording order by createDate asc";
            cmd.CommandText = sql;
            System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader();
            List<SyncRecording> li = new List<SyncRecording>();
            while (reader.Read())
            {
                SyncRecording syncRecording = new SyncRecording();
                // companyID is not read, so the returned objects keep whatever default
                // SyncRecording gives that field.
                int id = reader.GetInt32(reader.GetOrdinal("id"));
                string syncjson = reader.GetString(reader.GetOrdinal("syncjson"));
                int operation = reader.GetInt32(reader.GetOrdinal("operation"));
                string tableName = reader.GetString(reader.GetOrdinal("tableName"));
                DateTime createDate = reader.GetDateTime(reader.GetOrdinal("createDate"));
                syncRecording.id = id;
                syncRecording.syncjson = syncjson;
                syncRecording.operation = operation;
                syncRecording.tableName = tableName;
                syncRecording.createDate = createDate;
                li.Add(syncRecording);
            }
            sh.CloseConnection();
            return li;
        }
        public void delByIdList(List<int> idList)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from syncRecording where id in (");
            // The last id closes the list: ids {4,7} give delete from syncRecording where id in
            // (4,7). An empty list never adds the closing parenthesis, so ExecuteNonQuery throws,
            // the transaction rolls back and the exception reaches the caller.
            for (int i = 0; i < idList.Count; i++)
            {
                if (i == idList.Count - 1)
                {
                    sb.Append(idList[i] + ")");
                }
                else
                {
                    sb.Append(idList[i] + ",");
                }
            }
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            System.Data.SQLite.SQLiteConnection conn = sh.dbConnection;
            System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
            System.Data.SQLite.SQLiteTransaction tran = conn.BeginTransaction();
            try
            {
                cmd.Transaction = tran;
                cmd.CommandText = sb.ToString(); cmd.CommandTimeout = 3000;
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
        }
    }
}

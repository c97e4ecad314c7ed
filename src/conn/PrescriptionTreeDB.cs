/*
 * Writes, reads and removes rows of the prescriptionTree table in a SQLite database, opening a new
 * SqliteHelper connection with Startup.dbName and Startup.dbPwd in each method. insert first gets
 * the next sortIndex through count, commits the row, then reads the new id back through queryid,
 * so it relies on the new row holding the highest id. Each committed insert or delete also stores
 * a SyncRecording holding the row as JSON through the shared syncRecordingDB. findChildNode gives
 * the ids under one parent, in a form deleteByIDList takes.
 */
namespace velvolio.conn
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using velvolio.conn;
    using velvolio.entity;
    using velvolio.jsonSerialization;

    public class PrescriptionTreeDB
    {
        /// <summary>
        /// Shared by insert and deleteByIDList to save one sync record per changed row after its
        /// transaction commits.
        /// </summary>
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        public void insert(PrescriptionTree p)
        {
            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;
            // This runs on its own connection before the transaction. If the highest sortIndex is
            // 7, the new row gets 8. On an empty table ExecuteScalar returns null, so ToString
            // throws inside count, which returns 0, and the first row gets 1.
            int sortIndex = count("select sortIndex from prescriptionTree order by sortIndex desc limit 1") + 1;

            SQLiteCommand comm = conn.CreateCommand();
            SQLiteTransaction tran = sqli.dbConnection.BeginTransaction();
            comm.Transaction = tran;
            try
            {
                // The nine positional values follow the table's column order. The first two
                // columns get null and the last gets 0.
                comm.CommandText = "insert into prescriptionTree values(?,?,?,?,?,?,?,?,?)";
                comm.Parameters.AddWithValue("1", null);
                comm.Parameters.AddWithValue("2", null);
                comm.Parameters.AddWithValue("3", p.name);
                comm.Parameters.AddWithValue("4", p.categoryID);
                comm.Parameters.AddWithValue("5", sortIndex);
                comm.Parameters.AddWithValue("6", p.parentID);
                comm.Parameters.AddWithValue("7", p.companyID);
                comm.Parameters.AddWithValue("8", p.userDataID);
                comm.Parameters.AddWithValue("9", 0);
                comm.ExecuteNonQuery();
                tran.Commit();

            }
            catch
            {
                // The exception is rethrown after the rollback, so no sync record is written for a
                // failed insert.
                tran.Rollback();
                throw;
            }
            finally
            {
                sqli.CloseConnection();
                conn.Close();
            }
            // The id is read only after commit, as the table's maximum id, and both it and
            // sortIndex are put on p so the JSON sync record carries them.
            p.id = queryid();
            p.sortIndex = sortIndex;

            string jsonstr = JsonHelper.json(p);
            SyncRecording sr = new SyncRecording();
            sr.syncjson = jsonstr;
            // Operation 1 marks an insert. deleteByIDList writes 3 for each deleted row.
            sr.operation = 1;
            sr.tableName = "prescriptionTree";
            syncRecordingDB.insert(sr);
        }

        /// <summary>
        /// 执行Count语句
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>查询结果（int）</returns>
        public static int count(string strSql)
        {
            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;
            SQLiteCommand comm = conn.CreateCommand();
            comm.CommandText = strSql;
            try
            {
                comm.CommandText = strSql;
                comm.CommandTimeout = 3000;
                // Any failure returns 0 instead of throwing, so callers can't tell an empty result
                // from a failing query. A null scalar, non-numeric text and SQL errors all end
                // here.
                return int.Parse(comm.ExecuteScalar().ToString());
            }
            catch
            {
                return 0;
            }
            finally
            {
                sqli.CloseConnection();
            }
        }

        /// <summary>
        /// Runs any query with the given parameters and returns all result rows in a new DataTable.
        /// The connection is closed once Fill has read the rows.
        /// </summary>
        public System.Data.DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] parameters)
        {
            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;
            SQLiteCommand comm = conn.CreateCommand();
            comm.CommandText = cmdText;
            comm.CommandTimeout = 3000;
            comm.Parameters.AddRange(parameters);
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm))
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                adapter.Fill(dt);
                sqli.CloseConnection();
                return dt;
            }
        }

        

        /// <summary>
        /// Returns the first column of the first row as an object, or null when the query yields no
        /// rows.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SQLiteParameter[] parameters)
        {
            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;
            SQLiteCommand comm = conn.CreateCommand();
            comm.CommandText = cmdText;
            comm.CommandTimeout = 3000;
            comm.Parameters.AddRange(parameters);
            return comm.ExecuteScalar();
        }

        /// <summary>
        /// Finds only direct children, which must match both categoryID and parentID. It returns an
        /// empty list when none match, and grandchildren are not included.
        /// </summary>
        public List<int> findChildNode(int categoryID, int parentID)
        {
            string strSql = "select id from prescriptionTree where categoryID=? and parentID=?";
            List<int> childIDList = new List<int>();

            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;
            SQLiteCommand comm = conn.CreateCommand();
            comm.CommandText = strSql;
            comm.CommandTimeout = 3000;
            comm.Parameters.AddWithValue("1",categoryID);
            comm.Parameters.AddWithValue("2",parentID);
            SQLiteDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                int childID=reader.GetInt32(reader.GetOrdinal("id"));
                childIDList.Add(childID);
            }
            sqli.CloseConnection();
            return childIDList;
        }


        public void deleteByIDList(List<int> childNodeList, int categoryID)
        {
            StringBuilder strSql = new StringBuilder(20);
            // Only categoryID is bound as a parameter. The ids are written into the text as
            // integers, so ids 4 and 9 make the statement end in "in (4,9)".
            strSql.Append("delete from prescriptionTree where categoryID=? and id in (");
            for (int i = 0; i < childNodeList.Count; i++)
            {
                if (i == childNodeList.Count - 1)
                {
                    strSql.Append(childNodeList[i] + ")");
                }
                else {
                    strSql.Append(childNodeList[i] + ",");
                }
            }

            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;
            SQLiteCommand comm = conn.CreateCommand();
            SQLiteTransaction tran = sqli.dbConnection.BeginTransaction();
            try
            {
                comm.Transaction = tran;
                comm.CommandText = strSql.ToString();
                comm.CommandTimeout = 3000;
                comm.Parameters.AddWithValue("1", categoryID);
                comm.ExecuteNonQuery();
                tran.Commit();

                // Sync records are written only after the delete has committed. Each one carries
                // just the category, the id and CompanyStatic.id.
                for (int i = 0; i < childNodeList.Count; i++)
                {
                    PrescriptionTree pt = new PrescriptionTree();
                    pt.categoryID = categoryID;
                    pt.id = childNodeList[i];
                    pt.companyID = CompanyStatic.id;

                    string jsonstr = JsonHelper.json(pt);
                    SyncRecording sr = new SyncRecording();
                    sr.syncjson = jsonstr;
                    sr.operation = 3;
                    sr.tableName = "prescriptionTree";
                    syncRecordingDB.insert(sr);
                }
            }
            catch
            {
                // Rollback is tried only while the transaction still has a connection. An
                // exception from the sync loop arrives after Commit, so the deletes stay.
                if (tran.Connection != null) tran.Rollback();
                throw;
            }
            finally
            {
                sqli.CloseConnection();
            }
        }

        /// <summary>
        /// Gives the largest id in the table, which insert takes as the id of the row it just
        /// added.
        /// </summary>
        public static int queryid()
        {
            SqliteHelper sqli = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sqli.dbConnection;

            string strSql = "select max(id) as id from prescriptionTree";
            SQLiteCommand comm = conn.CreateCommand();
            comm.CommandText = strSql;
            SQLiteDataReader reader = comm.ExecuteReader();
            int id = 0;
            while (reader.Read())
            {
                // max(id) on an empty table returns one row holding DBNull, so id stays 0 in that
                // case.
                if (reader.GetValue(reader.GetOrdinal("id")) != null 
                    && reader.GetValue(reader.GetOrdinal("id")) != System.DBNull.Value)
                {
                    id = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("id")));
                }
            }
            sqli.CloseConnection();
            return id;

        }  
 
    }
}

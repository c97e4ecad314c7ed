/*
 * Reads drug types from the drugType table and runs any given query into a DataTable on the same
 * SQLite database. Each call opens and closes its own SqliteHelper connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.SQLite;
using velvolio.entity;

namespace velvolio.conn
{
    class DrugTypeDB
    {
        /// <summary>
        /// Reads id, drugType, state and createDate with typed getters, so a NULL in any of them
        /// throws instead of producing a default.
        /// </summary>
        public List<DrugType> listAll()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select * from drugType";
            SQLiteDataReader reader = cmd.ExecuteReader();
            List<DrugType> drugTypeList = new List<DrugType>();
            while (reader.Read())
            {
                int id = reader.GetInt32(reader.GetOrdinal("id"));
                string drugType = reader.GetString(reader.GetOrdinal("drugType"));
                int state = reader.GetInt32(reader.GetOrdinal("state"));
                DateTime createDate = reader.GetDateTime(reader.GetOrdinal("createDate"));
                DrugType drugType2 = new DrugType();
                drugType2.id = id;
                drugType2.drugType = drugType;
                drugType2.state = state;
                drugType2.createDate = createDate;
                drugTypeList.Add(drugType2);

            }
            sh.CloseConnection();
            return drugTypeList;
        }

        /// <summary>
        /// 执行查询并返回结果
        /// </summary>
        public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] parameters)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = cmdText;
            cmd.CommandTimeout = 3000;
            // The adapter opens no other connection, and this one is closed once the table is
            // filled.
            cmd.Parameters.AddRange(parameters);
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                // Fill runs the query and loads every returned row and column into dt before the
                // connection is closed.
                adapter.Fill(dt);
                sh.CloseConnection();
                return dt;
            }
        }

    }
}

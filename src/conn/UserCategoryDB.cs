/*
 * Reads rows of the userCategory table from the SQLite database into UserCategory objects, single
 * values or a DataTable. Every method opens its own SqliteHelper with Startup.dbName and
 * Startup.dbPwd, runs one command, copies the results into memory and calls CloseConnection before
 * returning. No connection, reader or other state is shared between calls, so the methods can be
 * called in any order.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using velvolio.entity;
using System.Data.SQLite;

namespace velvolio.conn
{
    /// <summary>
    /// Has no fields; everything a query needs lives in the locals of each call.
    /// </summary>
    public class UserCategoryDB
    {
        /// <summary>
        /// 查询所有对象品种数据
        /// </summary>
        /// <returns></returns>
        public List<UserCategory> listAll()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            // select * returns every column, and the loop below picks the five it needs by name.
            cmd.CommandText = "select * from userCategory";
      
            SQLiteDataReader dr = cmd.ExecuteReader();
            List<UserCategory> list = new List<UserCategory>();
            while (dr.Read())
            {
                // Columns are located by name through GetOrdinal, so the table's column order does
                // not matter. GetString and GetInt32 have no NULL check here, so every row needs
                // non-NULL values in all five columns.
                string id          = dr.GetString(dr.GetOrdinal("id"));
                string userCategoryID = dr.GetString(dr.GetOrdinal("userCategoryID"));
                string labelName     = dr.GetString(dr.GetOrdinal("labelName"));
                int drugTypeID      = dr.GetInt32(dr.GetOrdinal("drugTypeID"));
                string companyID     = dr.GetString(dr.GetOrdinal("companyID"));
                UserCategory ul = new UserCategory();
                ul.id            = id;
                ul.userCategoryID = userCategoryID;
                ul.labelName      = labelName;
                ul.drugTypeID     = drugTypeID;
                ul.companyID      = companyID;
                list.Add( ul);
            }
            // CloseConnection runs only after the loop has copied every row into list, so the
            // returned list no longer depends on the open connection.
            sh.CloseConnection();
            return list;
        }

        /// <summary>
        /// 根据对象类型查询对象品种数据
        /// </summary>
        /// <param name="u">对象品种</param>
        /// <returns></returns>
        public List<UserCategory> findByDrugType(UserCategory u)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            // Only u.drugTypeID is used. Being an int, it is written into the SQL text as a
            // number: drugTypeID 3 gives "... where drugTypeID=3". No match returns an empty list,
            // not null.
            cmd.CommandText = "select * from userCategory where drugTypeID=" + u.drugTypeID;

            SQLiteDataReader dr = cmd.ExecuteReader();
            List<UserCategory> list = new List<UserCategory>();
            while (dr.Read())
            {
                string id = dr.GetString(dr.GetOrdinal("id"));
                string userCategoryID = dr.GetString(dr.GetOrdinal("userCategoryID"));
                string labelName = dr.GetString(dr.GetOrdinal("labelName"));
                int drugTypeID = dr.GetInt32(dr.GetOrdinal("drugTypeID"));
                string companyID = dr.GetString(dr.GetOrdinal("companyID"));
                UserCategory ul = new UserCategory();
                ul.id = id;
                ul.userCategoryID = userCategoryID;
                ul.labelName = labelName;
                ul.drugTypeID = drugTypeID;
                ul.companyID = companyID;
                list.Add(ul);
            }
            sh.CloseConnection();
            return list;
        }

        /// <summary>
        /// 根据 id 查询对象品种数据
        /// </summary>
        /// <param name="userCategoryID">UserCategory.userCategoryID</param>
        /// <returns></returns>
        public int findDrugTypeIDByUserCategoryID(string userCategoryID)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select * from userCategory where userCategoryID=?";
            cmd.Parameters.AddWithValue("1", userCategoryID);

            SQLiteDataReader dr = cmd.ExecuteReader();
            int drugTypeID = 0;
            // Every matching row overwrites drugTypeID, so with duplicates the last row read wins.
            // With no match the method returns the initial 0, which callers cannot tell apart from
            // a stored 0.
            while (dr.Read())
            {
                drugTypeID = dr.GetInt32(dr.GetOrdinal("drugTypeID"));
            }
            sh.CloseConnection();
            return drugTypeID;
        }

        /// <summary>
        /// 执行查询 SQL 语句
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] parameters)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = cmdText;
            // CommandTimeout is counted in seconds, so 3000 lets a query run for up to 50 minutes.
            cmd.CommandTimeout = 3000;
            // Callers normally pass no parameters.
            cmd.Parameters.AddRange(parameters);
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                // Fill runs the command and loads all rows and columns into dt. The DataTable
                // keeps its own copy, so it stays usable after the connection closes on the next
                // line.
                da.Fill(dt);
                sh.CloseConnection();
                return dt;
            }
        }

        /// <summary>
        /// 根据 LabelName 查询 对象 品种 对象
        /// </summary>
        /// <param name="labelName2">药品类型</param>
        /// <returns></returns>
        public UserCategory findByLabelName(string labelName2)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select * from userCategory where labelName=?";
            cmd.Parameters.AddWithValue("1", labelName2);

            SQLiteDataReader dr = cmd.ExecuteReader();
            // ul is created before the loop, so a label with no row gives back an empty
            // UserCategory rather than null. When several rows share the label, the last one read
            // fills the result.
            UserCategory ul = new UserCategory();
            while (dr.Read())
            {
                string id = dr.GetString(dr.GetOrdinal("id"));
                string userCategoryID = dr.GetString(dr.GetOrdinal("userCategoryID"));
                string labelName = dr.GetString(dr.GetOrdinal("labelName"));
                int drugTypeID = dr.GetInt32(dr.GetOrdinal("drugTypeID"));
                string companyID = dr.GetString(dr.GetOrdinal("companyID"));

                ul.id = id;
                ul.userCategoryID = userCategoryID;
                ul.labelName = labelName;
                ul.drugTypeID = drugTypeID;
                ul.companyID = companyID;
            }
            sh.CloseConnection();
            return ul;
        }
    }
}

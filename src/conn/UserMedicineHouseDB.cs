/*
 * Reads and writes rows of the local SQLite table userMedicineHouse, and after each committed
 * write appends an entry to a sync log through SyncRecordingDB. Each method builds its own
 * SqliteHelper from Startup.dbName and Startup.dbPwd, runs its command on that helper's connection
 * and calls CloseConnection before returning, so no connection is shared between calls. The
 * finders copy columns one by one into new UserMedicineHouse objects, and several of them keep
 * only rows whose isDel is 1. The write methods run their statement in a transaction, commit and
 * close, and only then serialize a record with JsonHelper and store it with the table name and an
 * operation code. Text search relies on checkAlphabetic, which insert and updateById rebuild from
 * medicine_name followed by alphabetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using velvolio.entity;
using System.Data.SqlClient;
using System.Data;
using velvolio.jsonSerialization;
namespace velvolio.conn
{
    /// <summary>
    /// Holds no connection state between calls; its only field is the sync log writer used by the
    /// four write methods.
    /// </summary>
    class UserMedicineHouseDB
    {
        /// <summary>
        /// Shared by insert, updateById, deleteId and deleteALL, which tag their SyncRecording with
        /// operation codes 1, 2, 3 and 4 respectively and always with table name userMedicineHouse.
        /// </summary>
        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
        //查询首字母
        public List<UserMedicineHouse> findByCheckAlphabetic(UserMedicineHouse userMedicineHouse)
        {
            // Applies at most one text filter, chosen in priority order (checkAlphabetic, then
            // alphabetic, then medicine_name, else none), then adds a category rule. Every
            // returned row has isDel=1.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            SQLiteCommand command = conn.CreateCommand();
            string dstr = "";
            // A non-empty checkAlphabetic wins even when alphabetic or medicine_name are also set.
            // The '%' on both sides makes it a substring test, so "sp" matches a stored
            // checkAlphabetic of "Aspirinasp".
            if (userMedicineHouse.checkAlphabetic != null && userMedicineHouse.checkAlphabetic != "")
            {
                dstr = "select * from userMedicineHouse where  checkAlphabetic like '%' || @checkAlphabetic || '%' and isDel=1 ";
                command.Parameters.AddWithValue("@checkAlphabetic", userMedicineHouse.checkAlphabetic);
            }
            else if(userMedicineHouse.alphabetic != null && userMedicineHouse.alphabetic!="")
            {
                // Each character of alphabetic gets its own parameter, and the LIKE tests are
                // joined with OR, so a row matches when its alphabetic contains any one of the
                // characters. For "ab" the fragment reads " and (alphabetic like '%' || @alp0 ||
                // '%'or alphabetic like '%' || @alp1 || '%')" with @alp0="a" and @alp1="b".
                string alp = " ";
                for (int i = 0; i < userMedicineHouse.alphabetic.Length; i++)
                {
                    if (i == 0)
                    {
                        alp +="and (alphabetic like '%' || @alp" + i + " || '%'";
                    }
                    else
                    {
                        alp +="or alphabetic like '%' || @alp" + i + " || '%'";
                    }
                    command.Parameters.AddWithValue("@alp" + i, userMedicineHouse.alphabetic[i].ToString());
                    // The closing parenthesis is added on the last character. For a one-character
                    // input that is also the first pass, giving " and (alphabetic like '%' ||
                    // @alp0 || '%')".
                    if (i == userMedicineHouse.alphabetic.Length - 1)
                    {
                        alp += ")";
                    }
                }
                // The fragment starts with a space and "and", so it follows isDel=1 directly.
                dstr = "select * from userMedicineHouse where   isDel=1 "+alp;
            }
            else if (!string.IsNullOrEmpty(userMedicineHouse .medicine_name))
            {
                // The name is matched against checkAlphabetic, not medicine_name. Because
                // checkAlphabetic begins with the stored name, any substring of the name still
                // matches.
                dstr = "select * from userMedicineHouse where  checkAlphabetic like '%' || @medicineName || '%' and isDel=1";
                command.Parameters.AddWithValue("@medicineName", userMedicineHouse.medicine_name);
            }
            else
            {
                // With no text filter, every row with isDel=1 is a candidate, narrowed only by the
                // category rule below.
                dstr = "select * from userMedicineHouse where  isDel=1 ";
            }
            // Any value other than the exact string "0", null included, filters by that category.
            // For example, "5" appends " and userCategoryID=@userCategoryID" bound to "5". "0"
            // instead limits the result to drugTypeID 1.
            if(userMedicineHouse .userCategoryID !="0" )
            {
                dstr += " and userCategoryID=@userCategoryID";
                command.Parameters.AddWithValue("@userCategoryID", userMedicineHouse.userCategoryID);
            }
            else
            {
                dstr += " and drugTypeID=1";
            }
            // Parameters were added while the text was built. The statement is assigned only here,
            // once both the text filter and the category rule are known.
            command.CommandText = dstr;
            SQLiteDataReader reader = command.ExecuteReader();
            List<UserMedicineHouse> userMedicineHouseList = new List<UserMedicineHouse>();
            // Each row fills only medicine_name, standard, id, dosage, drugTypeID, unit and
            // userCategoryID, so other properties of each result keep their defaults.
            while (reader.Read())
            {
                String medicine_name = "";
                String standard = "";
                string id = "";
                string dosage = "";
                int drugTypeID = 0;
                string unit = "";
                String userCategoryID = "";
                // The name is trimmed on the way out, so a stored " X " comes back as "X".
                medicine_name = reader.GetString(reader.GetOrdinal("medicine_name")).Trim();
                if (reader.GetValue(reader.GetOrdinal("standard")) != null)
                {
                    standard = reader.GetValue(reader.GetOrdinal("standard")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                if (reader.GetValue(reader.GetOrdinal("dosage")) != null)
                {
                    dosage = reader.GetValue(reader.GetOrdinal("dosage")).ToString();
                }
                // A NULL drugTypeID leaves the value at 0 instead of being converted.
                if (reader.GetValue(reader.GetOrdinal("drugTypeID")) != DBNull.Value)
                {
                    drugTypeID = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("drugTypeID")));
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("userCategoryID")) != null)
                {
                    userCategoryID = Convert.ToString(reader.GetValue(reader.GetOrdinal("userCategoryID")));
                }
                UserMedicineHouse userMedicineHouse1 = new UserMedicineHouse();
                userMedicineHouse1.medicine_name = medicine_name;
                userMedicineHouse1.standard = standard;
                userMedicineHouse1.id = id;
                userMedicineHouse1.dosage = dosage;
                userMedicineHouse1.drugTypeID = drugTypeID;
                userMedicineHouse1.unit = unit;
                userMedicineHouse1.userCategoryID = userCategoryID;
                userMedicineHouseList.Add(userMedicineHouse1);
            }
            sql.CloseConnection();
            return userMedicineHouseList;
        }
        public List<UserMedicineHouse> listALL()
        {
            // Returns one object per row with only unit filled, taken from every row whatever its
            // isDel value. Equal units are not merged, so three rows with unit "box" give three
            // entries.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            string dstr = "select unit from userMedicineHouse ";
            SQLiteCommand command = conn.CreateCommand();
            command.CommandText = dstr;
            SQLiteDataReader reader = command.ExecuteReader();
            List<UserMedicineHouse> userMedicineHouseList = new List<UserMedicineHouse>();
            while (reader.Read())
            {
                string unit = "";
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                UserMedicineHouse userMedicineHouse1 = new UserMedicineHouse();
                userMedicineHouse1.unit = unit;
                userMedicineHouseList.Add(userMedicineHouse1);
            }
            sql.CloseConnection();
            return userMedicineHouseList;
        }
        public List<UserMedicineHouse> findByType(UserMedicineHouse userMedicineHouse)
        {
            // Lists rows of one drugTypeID joined to userCategory and sorted by alphabetic. The
            // inner join leaves out rows whose userCategoryID has no userCategory entry, and
            // labelName comes back as category.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            SQLiteCommand command = conn.CreateCommand();
            // drugTypeID is concatenated into the SQL text, while the optional category and name
            // filters below are bound as parameters.
            string dstr = "select a.*,b.labelName as category from userMedicineHouse as a  join userCategory as b on a.userCategoryID=b.userCategoryID  "
                            + " where   isDel=1 and a.drugTypeID="+userMedicineHouse.drugTypeID;
            // A null, blank, whitespace-only or "0" category applies no category filter here. This
            // differs from findByCheckAlphabetic, where "0" switches to drugTypeID 1.
            if (!string.IsNullOrWhiteSpace(userMedicineHouse.userCategoryID) && userMedicineHouse.userCategoryID != "0")
            {
                dstr += " and a.userCategoryID=@userCategoryID";
                command.Parameters.AddWithValue("@userCategoryID", userMedicineHouse.userCategoryID);
            }
            // As in findByCheckAlphabetic, the name is matched as a substring of checkAlphabetic.
            if (userMedicineHouse.medicine_name != null && userMedicineHouse.medicine_name != "")
            {
                dstr += " and checkAlphabetic  like '%' || @medicineName || '%' ";
                command.Parameters.AddWithValue("@medicineName", userMedicineHouse.medicine_name);
            }
            dstr += " order by a.alphabetic";
            command.CommandText = dstr;
            SQLiteDataReader reader = command.ExecuteReader();
            List<UserMedicineHouse> userMedicineHouseList = new List<UserMedicineHouse>();
            while (reader.Read())
            {
                String medicine_name = "";
                String standard = "";
                String bucket = "";
                String dosage = "";
                String unit = "";
                decimal price = 0;
                String category = "";
                String userCategoryID = "";
                string id = "";
                string alphabetic = "";
                medicine_name = reader.GetString(reader.GetOrdinal("medicine_name")).Trim();
                if (reader.GetValue(reader.GetOrdinal("standard")) != null)
                {
                    standard = reader.GetValue(reader.GetOrdinal("standard")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("bucket")) != null)
                {
                    bucket = reader.GetValue(reader.GetOrdinal("bucket")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("dosage")) != null)
                {
                    dosage = reader.GetValue(reader.GetOrdinal("dosage")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                // price stays 0 when the column is NULL.
                if (reader.GetValue(reader.GetOrdinal("price")) != DBNull.Value)
                {
                    price = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("price")));
                }
                // category is the labelName alias produced by the join, not a column of
                // userMedicineHouse.
                if (reader.GetValue(reader.GetOrdinal("category")) != null)
                {
                    category = reader.GetValue(reader.GetOrdinal("category")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("userCategoryID")) != null)
                {
                    userCategoryID = (String)reader.GetValue(reader.GetOrdinal("userCategoryID"));
                }
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                if (reader.GetValue(reader.GetOrdinal("alphabetic")) != null)
                {
                    alphabetic = reader.GetValue(reader.GetOrdinal("alphabetic")).ToString();
                }
                UserMedicineHouse userMedicineHouse1 = new UserMedicineHouse();
                userMedicineHouse1.medicine_name = medicine_name;
                userMedicineHouse1.standard = standard;
                userMedicineHouse1.bucket = bucket;
                userMedicineHouse1.dosage = dosage;
                userMedicineHouse1.unit = unit;
                userMedicineHouse1.price = price;
                userMedicineHouse1.category = category;
                userMedicineHouse1.userCategoryID = userCategoryID;
                userMedicineHouse1.id = id;
                userMedicineHouse1.alphabetic = alphabetic;
                userMedicineHouseList.Add(userMedicineHouse1);
            }
            sql.CloseConnection();
            return userMedicineHouseList;
        }
        public void updateById(UserMedicineHouse userMedicineHouse)
        {
            // Overwrites every editable column of the row with the given id, rebuilds
            // checkAlphabetic and resets isSync, then logs the stored row as operation 2.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            // Rebuilt from the new values so a renamed entry stays searchable. For example, name
            // "Aspirin" with alphabetic "asp" gives "Aspirinasp".
            string ch = userMedicineHouse.medicine_name + userMedicineHouse.alphabetic;
            SQLiteTransaction iTransaction = sql.dbConnection.BeginTransaction();
            SQLiteCommand cmd1 = sql.dbConnection.CreateCommand();
            cmd1.Transaction = iTransaction;
            try
            {
                // The ? placeholders are unnamed, so they take values in the order the parameters
                // are added. The labels "1" to "11" name no placeholder, and the AddWithValue
                // order must follow the ? order in this statement.
                string cmdText = "UPDATE userMedicineHouse SET medicine_name = ?, standard = ?, dosage=?, unit = ?, price =?, bucket =?, alphabetic =?, userCategoryID = ?, checkAlphabetic = ?,isSync=? where id=?";
                cmd1.Parameters.AddWithValue("1", userMedicineHouse.medicine_name);
                cmd1.Parameters.AddWithValue("2", userMedicineHouse.standard);
                cmd1.Parameters.AddWithValue("3", userMedicineHouse.dosage);
                cmd1.Parameters.AddWithValue("4", userMedicineHouse.unit);
                cmd1.Parameters.AddWithValue("5", userMedicineHouse.price);
                cmd1.Parameters.AddWithValue("6", userMedicineHouse.bucket);
                cmd1.Parameters.AddWithValue("7", userMedicineHouse.alphabetic);
                cmd1.Parameters.AddWithValue("8", userMedicineHouse.userCategoryID);
                cmd1.Parameters.AddWithValue("9", ch);
                // isSync is set to 0 on every update, the same value insert writes for a new row.
                cmd1.Parameters.AddWithValue("10", 0);
                cmd1.Parameters.AddWithValue("11", userMedicineHouse.id);
                cmd1.CommandText = cmdText;
                cmd1.ExecuteNonQuery();
                // Commit and CloseConnection come before findByID, which opens its own connection
                // and therefore reads the committed values.
                iTransaction.Commit();
                sql.CloseConnection();
                // The JSON is built from the re-read row rather than the argument, so companyID,
                // drugTypeID and checkAlphabetic come from the table even if the caller did not
                // set them. createDate and isDel are not read by findByID and keep whatever
                // defaults UserMedicineHouse gives them.
                UserMedicineHouse userMedicineHouse2 = findByID(userMedicineHouse.id);
                string jsons = JsonHelper.json(userMedicineHouse2);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = jsons;
                syncRecording.operation = 2;
                syncRecording.tableName = "userMedicineHouse";
                syncRecordingDB.insert(syncRecording);
            }
            catch
            {
                // After Commit the transaction no longer reports a connection. A failure in
                // findByID, JSON building or the sync insert therefore rethrows without rollback,
                // and the committed update stays; only a failure before Commit is rolled back.
                if (iTransaction.Connection != null) iTransaction.Rollback();
                throw;
            }
        }
        public List<UserMedicineHouse> findByName(UserMedicineHouse userMedicineHouse)
        {
            // Matches medicine_name and drugTypeID exactly and applies no isDel filter, so rows
            // with any isDel value are returned. An empty list means no row has that name for that
            // type.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            string dstr = "select * from userMedicineHouse where medicine_name=? and drugTypeID=?";
            SQLiteCommand command = conn.CreateCommand();
            command.Parameters.AddWithValue("1", userMedicineHouse.medicine_name);
            command.Parameters.AddWithValue("2", userMedicineHouse.drugTypeID);
            command.CommandText = dstr;
            SQLiteDataReader reader = command.ExecuteReader();
            List<UserMedicineHouse> userMedicineHouseList = new List<UserMedicineHouse>();
            while (reader.Read())
            {
                String medicine_name = "";
                String standard = "";
                String bucket = "";
                String dosage = "";
                String unit = "";
                decimal price = 0;
                String userCategoryID = "";
                String id = "";
                String alphabetic = "";
                medicine_name = reader.GetString(reader.GetOrdinal("medicine_name")).Trim();
                if (reader.GetValue(reader.GetOrdinal("standard")) != null)
                {
                    standard = reader.GetValue(reader.GetOrdinal("standard")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("bucket")) != null)
                {
                    bucket = reader.GetValue(reader.GetOrdinal("bucket")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("dosage")) != null)
                {
                    dosage = reader.GetValue(reader.GetOrdinal("dosage")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("price")) != DBNull.Value)
                {
                    price = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("price")));
                }
                if (reader.GetValue(reader.GetOrdinal("userCategoryID")) != null)
                {
                    userCategoryID = (String)reader.GetValue(reader.GetOrdinal("userCategoryID"));
                }
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                if (reader.GetValue(reader.GetOrdinal("alphabetic")) != null)
                {
                    alphabetic = reader.GetValue(reader.GetOrdinal("alphabetic")).ToString();
                }
                UserMedicineHouse userMedicineHouse1 = new UserMedicineHouse();
                userMedicineHouse1.medicine_name = medicine_name;
                userMedicineHouse1.standard = standard;
                userMedicineHouse1.bucket = bucket;
                userMedicineHouse1.dosage = dosage;
                userMedicineHouse1.unit = unit;
                userMedicineHouse1.price = price;
                userMedicineHouse1.userCategoryID = userCategoryID;
                userMedicineHouse1.id = id;
                userMedicineHouse1.alphabetic = alphabetic;
                userMedicineHouseList.Add(userMedicineHouse1);
            }
            sql.CloseConnection();
            return userMedicineHouseList;
        }
        public UserMedicineHouse findByID(string id2)
        {
            // Reads every column the other finders read plus checkAlphabetic and companyID, which
            // updateById depends on for its sync JSON.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            string dstr = "select * from userMedicineHouse where id=?";
            SQLiteCommand command = conn.CreateCommand();
            command.Parameters.AddWithValue("1", id2);
            command.CommandText = dstr;
            SQLiteDataReader reader = command.ExecuteReader();
            // Returns this freshly built empty object when no row has the id, so callers get a
            // non-null value either way. If several rows matched, each pass replaces the object
            // and the last row read wins.
            UserMedicineHouse userMedicineHouse1 = new UserMedicineHouse();
            while (reader.Read())
            {
                String medicine_name = "";
                String standard = "";
                String bucket = "";
                String dosage = "";
                String unit = "";
                decimal price = 0;
                String userCategoryID = "";
                String id = "";
                String alphabetic = "";
                int drugTypeID = 0;
                string checkAlphabetic = "";
                string companyID = "";
                medicine_name = reader.GetString(reader.GetOrdinal("medicine_name")).Trim();
                if (reader.GetValue(reader.GetOrdinal("standard")) != null)
                {
                    standard = reader.GetValue(reader.GetOrdinal("standard")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("bucket")) != null)
                {
                    bucket = reader.GetValue(reader.GetOrdinal("bucket")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("dosage")) != null)
                {
                    dosage = reader.GetValue(reader.GetOrdinal("dosage")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("price")) != DBNull.Value)
                {
                    price = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("price")));
                }
                if (reader.GetValue(reader.GetOrdinal("userCategoryID")) != null)
                {
                    userCategoryID = (String)reader.GetValue(reader.GetOrdinal("userCategoryID"));
                }
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                if (reader.GetValue(reader.GetOrdinal("alphabetic")) != null)
                {
                    alphabetic = reader.GetValue(reader.GetOrdinal("alphabetic")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("drugTypeID")) != DBNull.Value)
                {
                    drugTypeID = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("drugTypeID")));
                }
                if (reader.GetValue(reader.GetOrdinal("checkAlphabetic")) != null)
                {
                    checkAlphabetic = reader.GetValue(reader.GetOrdinal("checkAlphabetic")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("companyID")) != null)
                {
                    companyID = reader.GetValue(reader.GetOrdinal("companyID")).ToString();
                }
                userMedicineHouse1 = new UserMedicineHouse();
                userMedicineHouse1.medicine_name = medicine_name;
                userMedicineHouse1.standard = standard;
                userMedicineHouse1.bucket = bucket;
                userMedicineHouse1.dosage = dosage;
                userMedicineHouse1.unit = unit;
                userMedicineHouse1.price = price;
                userMedicineHouse1.userCategoryID = userCategoryID;
                userMedicineHouse1.id = id;
                userMedicineHouse1.alphabetic = alphabetic;
                userMedicineHouse1.drugTypeID = drugTypeID;
                userMedicineHouse1.checkAlphabetic = checkAlphabetic;
                userMedicineHouse1.companyID = companyID;
            }
            sql.CloseConnection();
            return userMedicineHouse1;
        }
        public void insert(UserMedicineHouse userMedicineHouse)
        {
            // Creates a row with a generated id and the current company, writes the generated
            // values back onto the argument, and logs it as operation 1.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            string ch = userMedicineHouse.medicine_name + userMedicineHouse.alphabetic;
            SQLiteTransaction iTransaction = sql.dbConnection.BeginTransaction();
            SQLiteCommand cmd1 = sql.dbConnection.CreateCommand();
            cmd1.Transaction = iTransaction;
            try
            {
                // Format "N" gives 32 hexadecimal digits with no hyphens. Any id already on the
                // argument is ignored and then overwritten below.
                string id =Guid.NewGuid().ToString("N");
                // The same local-time value goes into the table and onto the argument, so both
                // agree.
                DateTime dt = DateTime.Now;
                string cmdText = "insert into userMedicineHouse(id,medicine_name,standard,dosage,unit,price,bucket,alphabetic,userCategoryID,checkAlphabetic,companyID,createDate,isDel,drugTypeID,isSync) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                cmd1.Parameters.AddWithValue("1", id);
                cmd1.Parameters.AddWithValue("2", userMedicineHouse.medicine_name);
                cmd1.Parameters.AddWithValue("3", userMedicineHouse.standard);
                cmd1.Parameters.AddWithValue("4", userMedicineHouse.dosage);
                cmd1.Parameters.AddWithValue("5", userMedicineHouse.unit);
                cmd1.Parameters.AddWithValue("6", userMedicineHouse.price);
                cmd1.Parameters.AddWithValue("7", userMedicineHouse.bucket);
                cmd1.Parameters.AddWithValue("8", userMedicineHouse.alphabetic);
                cmd1.Parameters.AddWithValue("9", userMedicineHouse.userCategoryID);
                cmd1.Parameters.AddWithValue("10", ch);
                cmd1.Parameters.AddWithValue("11", CompanyStatic.id);
                cmd1.Parameters.AddWithValue("12", dt);
                // isDel starts at 1, the value the filtered finders require, so the new row shows
                // up in searches at once. Parameter 15 sets isSync to 0.
                cmd1.Parameters.AddWithValue("13", 1);
                cmd1.Parameters.AddWithValue("14", userMedicineHouse.drugTypeID);
                cmd1.Parameters.AddWithValue("15", 0);
                cmd1.CommandText = cmdText;
                cmd1.ExecuteNonQuery();
                iTransaction.Commit();
                sql.CloseConnection();
                // These assignments change the caller's object, so after insert returns it carries
                // the new id, createDate, companyID, checkAlphabetic and isDel, and the JSON below
                // includes them.
                userMedicineHouse.checkAlphabetic = ch;
                userMedicineHouse.companyID = CompanyStatic.id;
                userMedicineHouse.createDate = dt;
                userMedicineHouse.isDel = 1;
                userMedicineHouse.id = id;
                string jsons = JsonHelper.json(userMedicineHouse);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = jsons;
                syncRecording.operation = 1;
                syncRecording.tableName = "userMedicineHouse";
                syncRecordingDB.insert(syncRecording);
            }
            catch
            {
                if (iTransaction.Connection != null) iTransaction.Rollback();
                throw;
            }
        }
        public void deleteId(UserMedicineHouse userMedicineHouse)
        {
            // Removes the row by id with a real DELETE rather than changing isDel. It then logs
            // the caller's object, stamped with the current companyID, as operation 3, so the JSON
            // holds only what the caller filled in plus that company.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);

            SQLiteConnection conn = sql.dbConnection;
            SQLiteTransaction iTransaction = sql.dbConnection.BeginTransaction();
            SQLiteCommand cmd1 = sql.dbConnection.CreateCommand();
            cmd1.Transaction = iTransaction;
            try
            {
                string cmdText = "delete from userMedicineHouse  where id=?";
                cmd1.Parameters.AddWithValue("1", userMedicineHouse.id);
                cmd1.CommandText = cmdText;
                cmd1.ExecuteNonQuery();
                iTransaction.Commit();
                sql.CloseConnection();
                userMedicineHouse.companyID = CompanyStatic.id;
                string jsons = JsonHelper.json(userMedicineHouse);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = jsons;
                syncRecording.operation = 3;
                syncRecording.tableName = "userMedicineHouse";
                syncRecordingDB.insert(syncRecording);
            }
            catch
            {
                if (iTransaction.Connection != null) iTransaction.Rollback();
                throw;
            }
        }
        public void deleteALL(UserMedicineHouse userMedicineHouse)
        {
            // Deletes every row with the given drugTypeID, whatever its isDel or companyID, and
            // records a single sync entry with operation 4 for the whole batch.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            string ch = userMedicineHouse.medicine_name + userMedicineHouse.alphabetic;
            SQLiteTransaction iTransaction = sql.dbConnection.BeginTransaction();
            SQLiteCommand cmd1 = sql.dbConnection.CreateCommand();
            cmd1.Transaction = iTransaction;
            try
            {
                // drugTypeID is concatenated into the statement, so a value of 2 yields "delete
                // from userMedicineHouse where  drugTypeID=2".
                string cmdText = "delete from userMedicineHouse where  drugTypeID="+userMedicineHouse.drugTypeID;
                cmd1.CommandText = cmdText;
                cmd1.ExecuteNonQuery();
                iTransaction.Commit();
                sql.CloseConnection();
                userMedicineHouse.companyID = CompanyStatic.id;
                // The logged JSON is the argument as sent, plus companyID. It does not list the
                // rows that were removed.
                string jsons = JsonHelper.json(userMedicineHouse);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = jsons;
                syncRecording.operation = 4;
                syncRecording.tableName = "userMedicineHouse";
                syncRecordingDB.insert(syncRecording);
            }
            catch
            {
                if (iTransaction.Connection != null) iTransaction.Rollback();
                throw;
            }


        }

        public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] parameters)
        {
            // Runs caller-supplied SQL with the given parameters and returns the whole result as a
            // DataTable. When no parameters are passed, the params array is empty and AddRange
            // adds nothing.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = cmdText;
            // CommandTimeout is in seconds, so 3000 allows fifty minutes.
            cmd.CommandTimeout = 3000;
            cmd.Parameters.AddRange(parameters);
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The rows are already in memory after Fill, so closing the connection here leaves
                // the returned DataTable readable. The using block then disposes the adapter.
                sql.CloseConnection();
                return dt;
            }
        }
        public List<UserMedicineHouse> findByUserCategoryID(int userCategoryID, string checkAlphabetic)
        {
            // Lists rows with isDel=1 in one category, optionally narrowed by a substring of
            // checkAlphabetic. The int category is concatenated into the SQL text, while
            // checkAlphabetic is bound as a parameter.
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            SQLiteCommand command = conn.CreateCommand();
            string cmdText = "";
            // A null or empty checkAlphabetic skips the text filter, so every row with isDel=1 in
            // the category comes back.
            if (string.IsNullOrEmpty(checkAlphabetic))
            {
                cmdText = "select id,medicine_name,standard,dosage,unit,drugTypeID,userCategoryID from userMedicineHouse where isDel = 1 and userCategoryID = " + userCategoryID;
            }
            else
            {
                cmdText = "select id,medicine_name,standard,dosage,unit,drugTypeID,userCategoryID from userMedicineHouse where isDel = 1 and userCategoryID = " + userCategoryID + " and checkAlphabetic like '%' || @checkAlphabetic || '%'";
                command.Parameters.AddWithValue("@checkAlphabetic", checkAlphabetic);
            }

            command.CommandText = cmdText;
            // The same 3000-second timeout as ExecuteDataTable applies to this reader.
            command.CommandTimeout = 3000;
            SQLiteDataReader reader = command.ExecuteReader();
            List<UserMedicineHouse> userMedicineHouseList = new List<UserMedicineHouse>();
            // Only the seven selected columns exist in this reader, so each GetOrdinal below must
            // name one of them. Asking for price or alphabetic here would not find a column.
            while (reader.Read())
            {
                UserMedicineHouse userMedicineHouse1 = new UserMedicineHouse();
                String standard = "";
                String dosage = "";
                String unit = "";
                String userCategoryID1 = "";
                String id = "";
                String medicine_name = reader.GetString(reader.GetOrdinal("medicine_name")).Trim();
                if (reader.GetValue(reader.GetOrdinal("userCategoryID")) != null)
                {
                    userCategoryID1 = (String)reader.GetValue(reader.GetOrdinal("userCategoryID"));
                }
                if (reader.GetValue(reader.GetOrdinal("standard")) != null)
                {
                    standard = reader.GetValue(reader.GetOrdinal("standard")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("dosage")) != null)
                {
                    dosage = reader.GetValue(reader.GetOrdinal("dosage")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                // Read with GetInt32 and no DBNull check, unlike findByCheckAlphabetic. This
                // method therefore expects an integer drugTypeID on every matching row.
                int drugTypeID = reader.GetInt32(reader.GetOrdinal("drugTypeID"));
                userMedicineHouse1.medicine_name = medicine_name;
                userMedicineHouse1.standard = standard;
                userMedicineHouse1.dosage = dosage;
                userMedicineHouse1.unit = unit;
                userMedicineHouse1.drugTypeID = drugTypeID;
                userMedicineHouse1.id = id;
                userMedicineHouse1.userCategoryID = userCategoryID1;
                userMedicineHouseList.Add(userMedicineHouse1);
            }
            sql.CloseConnection();
            return userMedicineHouseList;
        }
    }
}

/*
 * Reads and writes rows of the SQLite table userDiseaseTemplate, and queues a sync record after
 * each write. Every method opens its own connection through SqliteHelper with Startup.dbName and
 * Startup.dbPwd, and closes it before it returns. The write methods wrap their SQL in a
 * transaction. After insert, update or deleteById commits, it serializes a UserDiseaseTemplate to
 * JSON with JsonHelper and hands a SyncRecording to the shared syncRecordingDB field, with
 * operation 1, 2 or 3 and tableName "userDiseaseTemplate". Writes stamp the company from
 * CompanyStatic.id, but none of the reads filter by company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using velvolio.entity;
using velvolio.jsonSerialization;
using System.Data.SQLite;
namespace velvolio.conn
{
    /// <summary>
    /// Holds no state besides syncRecordingDB, so each call stands alone and needs no set-up call
    /// first.
    /// </summary>
    class UserDiseaseTemplateDB
    {
        /// <summary>
        /// Returns every row, or, when the argument's diseaseTemplateName is non-empty, only the
        /// rows whose sortindex column contains that text. For example, "ab" becomes the pattern
        /// %ab% and matches a sortIndex of "xaby". companyID and createDate are not read, so those
        /// fields keep their defaults in the results. The argument must not be null, because its
        /// name is read before any query runs.
        /// </summary>
        public List<UserDiseaseTemplate> listALL(UserDiseaseTemplate userDiseaseTemplate2)
        {
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;

            SQLiteCommand cmd = conn.CreateCommand();

            string sqlStr = "select * from userDiseaseTemplate ";
            if (!string.IsNullOrEmpty(userDiseaseTemplate2.diseaseTemplateName))
            {
                // SQLite matches column names without regard to case, so sortindex names the
                // sortIndex column, and its LIKE ignores ASCII case. The ? is bound by position.
                // The % wildcards are added to the bound value, so the search text never becomes
                // part of the SQL.
                sqlStr = "select * from userDiseaseTemplate where sortindex like ?";
                cmd.Parameters.AddWithValue("1", "%" + userDiseaseTemplate2.diseaseTemplateName + "%");
            }
            cmd.CommandText = sqlStr;


            // There is no ORDER BY, so the list comes back in whatever order SQLite returns the
            // rows.
            SQLiteDataReader reader = cmd.ExecuteReader();
            List<UserDiseaseTemplate> userDiseaseTemplateList = new List<UserDiseaseTemplate>();
            while (reader.Read())
            {
                // Every field starts as "", so a NULL column leaves an empty string in the entity
                // rather than null.
                string diseaseTemplateName = "";
                string recordComplain = "";
                string recordMedicalHistory = "";
                string recordOldMedicalHistory = "";
                string recordPersonalHistory = "";
                string recordHealthCheck = "";
                string recordAccessoryHealthCheck = "";
                string recordRecordDiagnosis = "";
                string recordTreat = "";
                string sortIndex = "";
                string pinYin = "";
                string id = "";
                string recordAllergicHistory = "";
                // For a NULL column, GetValue returns DBNull.Value rather than C# null, so the !=
                // null checks below always pass. DBNull.Value.ToString() is "", so those fields
                // still end up empty, just as this explicit DBNull test makes diseaseTemplateName
                // empty.
                if (reader.GetValue(reader.GetOrdinal("diseaseTemplateName")) != DBNull.Value)
                {
                    diseaseTemplateName = reader.GetString(reader.GetOrdinal("diseaseTemplateName"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordComplain")) != null)
                {
                    recordComplain = reader.GetValue(reader.GetOrdinal("recordComplain")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordMedicalHistory")) != null)
                {
                    recordMedicalHistory = reader.GetValue(reader.GetOrdinal("recordMedicalHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordOldMedicalHistory")) != null)
                {
                    recordOldMedicalHistory = reader.GetValue(reader.GetOrdinal("recordOldMedicalHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordPersonalHistory")) != null)
                {
                    recordPersonalHistory = reader.GetValue(reader.GetOrdinal("recordPersonalHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordHealthCheck")) != null)
                {
                    recordHealthCheck = reader.GetValue(reader.GetOrdinal("recordHealthCheck")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordAccessoryHealthCheck")) != null)
                {
                    recordAccessoryHealthCheck = reader.GetValue(reader.GetOrdinal("recordAccessoryHealthCheck")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordRecordDiagnosis")) != null)
                {
                    recordRecordDiagnosis = reader.GetValue(reader.GetOrdinal("recordRecordDiagnosis")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordTreat")) != null)
                {
                    recordTreat = reader.GetValue(reader.GetOrdinal("recordTreat")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = reader.GetValue(reader.GetOrdinal("sortIndex")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = reader.GetValue(reader.GetOrdinal("pinYin")).ToString();
                }
                // Convert.ToString turns the id into text whatever type SQLite stored it as; for
                // DBNull it also gives "".
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }

                if (reader.GetValue(reader.GetOrdinal("recordAllergicHistory")) != null)
                {
                    recordAllergicHistory = reader.GetValue(reader.GetOrdinal("recordAllergicHistory")).ToString();
                }
                // A new entity is built for each row, so the returned objects never share state.
                UserDiseaseTemplate userDiseaseTemplate = new UserDiseaseTemplate();
                userDiseaseTemplate.diseaseTemplateName = diseaseTemplateName;
                userDiseaseTemplate.recordComplain = recordComplain;
                userDiseaseTemplate.recordMedicalHistory = recordMedicalHistory;
                userDiseaseTemplate.recordOldMedicalHistory = recordOldMedicalHistory;
                userDiseaseTemplate.recordPersonalHistory = recordPersonalHistory;
                userDiseaseTemplate.recordHealthCheck = recordHealthCheck;
                userDiseaseTemplate.recordAccessoryHealthCheck = recordAccessoryHealthCheck;
                userDiseaseTemplate.recordRecordDiagnosis = recordRecordDiagnosis;
                userDiseaseTemplate.recordTreat = recordTreat;
                userDiseaseTemplate.sortIndex = sortIndex;
                userDiseaseTemplate.pinYin = pinYin;
                userDiseaseTemplate.id = id;
                userDiseaseTemplate.recordAllergicHistory = recordAllergicHistory;
                userDiseaseTemplateList.Add(userDiseaseTemplate);
            }
            // The connection stays open until the loop ends, because the reader pulls rows through
            // it.
            sql.CloseConnection();
            return userDiseaseTemplateList;
        }

        /// <summary>
        /// Looks up one template by id and, unlike listALL, also fills companyID and createDate.
        /// When no row matches, it returns a fresh, empty UserDiseaseTemplate and never null, so
        /// callers cannot detect a miss with a null test.
        /// </summary>
        public UserDiseaseTemplate findByID(string id2)
        {
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;

            SQLiteCommand cmd = conn.CreateCommand();

            string sqlStr = "select * from userDiseaseTemplate where id=?";
            cmd.Parameters.AddWithValue("1", id2);
            cmd.CommandText = sqlStr;


            SQLiteDataReader reader = cmd.ExecuteReader();
            // This is the default result, returned unchanged when the query yields no rows.
            UserDiseaseTemplate userDiseaseTemplate = new UserDiseaseTemplate();
            while (reader.Read())
            {
                string diseaseTemplateName = "";
                string recordComplain = "";
                string recordMedicalHistory = "";
                string recordOldMedicalHistory = "";
                string recordPersonalHistory = "";
                string recordHealthCheck = "";
                string recordAccessoryHealthCheck = "";
                string recordRecordDiagnosis = "";
                string recordTreat = "";
                string sortIndex = "";
                string pinYin = "";
                string id = "";
                string recordAllergicHistory = "";
                string companyID = "";
                // createDate is read with GetDateTime and no NULL check, so this expects every row
                // to carry a date. insert always writes DateTime.Now there.
                DateTime createDate = reader.GetDateTime(reader.GetOrdinal("createDate"));
                if (reader.GetValue(reader.GetOrdinal("diseaseTemplateName")) != DBNull.Value)
                {
                    diseaseTemplateName = reader.GetString(reader.GetOrdinal("diseaseTemplateName"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordComplain")) != null)
                {
                    recordComplain = reader.GetValue(reader.GetOrdinal("recordComplain")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordMedicalHistory")) != null)
                {
                    recordMedicalHistory = reader.GetValue(reader.GetOrdinal("recordMedicalHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordOldMedicalHistory")) != null)
                {
                    recordOldMedicalHistory = reader.GetValue(reader.GetOrdinal("recordOldMedicalHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordPersonalHistory")) != null)
                {
                    recordPersonalHistory = reader.GetValue(reader.GetOrdinal("recordPersonalHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordHealthCheck")) != null)
                {
                    recordHealthCheck = reader.GetValue(reader.GetOrdinal("recordHealthCheck")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordAccessoryHealthCheck")) != null)
                {
                    recordAccessoryHealthCheck = reader.GetValue(reader.GetOrdinal("recordAccessoryHealthCheck")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordRecordDiagnosis")) != null)
                {
                    recordRecordDiagnosis = reader.GetValue(reader.GetOrdinal("recordRecordDiagnosis")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("recordTreat")) != null)
                {
                    recordTreat = reader.GetValue(reader.GetOrdinal("recordTreat")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != null)
                {
                    sortIndex = reader.GetValue(reader.GetOrdinal("sortIndex")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("pinYin")) != null)
                {
                    pinYin = reader.GetValue(reader.GetOrdinal("pinYin")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                if (reader.GetValue(reader.GetOrdinal("recordAllergicHistory")) != null)
                {
                    recordAllergicHistory = reader.GetValue(reader.GetOrdinal("recordAllergicHistory")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("companyID")) != null)
                {
                    companyID = reader.GetValue(reader.GetOrdinal("companyID")).ToString();
                }
                UserDiseaseTemplate userDiseaseTemplate1 = new UserDiseaseTemplate();
                userDiseaseTemplate1.diseaseTemplateName = diseaseTemplateName;
                userDiseaseTemplate1.recordComplain = recordComplain;
                userDiseaseTemplate1.recordMedicalHistory = recordMedicalHistory;
                userDiseaseTemplate1.recordOldMedicalHistory = recordOldMedicalHistory;
                userDiseaseTemplate1.recordPersonalHistory = recordPersonalHistory;
                userDiseaseTemplate1.recordHealthCheck = recordHealthCheck;
                userDiseaseTemplate1.recordAccessoryHealthCheck = recordAccessoryHealthCheck;
                userDiseaseTemplate1.recordRecordDiagnosis = recordRecordDiagnosis;
                userDiseaseTemplate1.recordTreat = recordTreat;
                userDiseaseTemplate1.sortIndex = sortIndex;
                userDiseaseTemplate1.pinYin = pinYin;
                userDiseaseTemplate1.id = id;
                userDiseaseTemplate1.recordAllergicHistory = recordAllergicHistory;
                userDiseaseTemplate1.companyID = companyID;
                userDiseaseTemplate1.createDate = createDate;
                // Replaces the default. If several rows matched, the last one read would be the
                // one returned.
                userDiseaseTemplate = userDiseaseTemplate1;
            }
            sql.CloseConnection();
            return userDiseaseTemplate;
        }

        /// <summary>
        /// Adds a row with a generated id and the current company. It then writes id, createDate
        /// and companyID back into the caller's object before queueing it for sync, so the caller
        /// sees the stored values afterwards.
        /// </summary>
        public void insert(UserDiseaseTemplate userDiseaseTemplate)
        {


            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            // The command is enlisted in this transaction, so the new row becomes visible only at
            // Commit.
            SQLiteTransaction trans = sql.dbConnection.BeginTransaction();
            SQLiteCommand cmd = sql.dbConnection.CreateCommand();
            cmd.Transaction = trans;

            try
            {
                // Guid format "N" gives 32 hex digits with no hyphens, which is the text that
                // queryid's max() compares.
                string _id = Guid.NewGuid().ToString("N");
                // One timestamp serves both the column and the object, so the stored createDate
                // and the sync payload agree.
                DateTime now = DateTime.Now;
                string insertSql = "insert into userDiseaseTemplate(id,diseaseTemplateName,recordComplain,recordMedicalHistory,recordOldMedicalHistory,recordPersonalHistory,recordHealthCheck,recordAccessoryHealthCheck,recordRecordDiagnosis,recordTreat,sortIndex,pinYin,companyID,createDate,recordAllergicHistory) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // Parameters bind to the ? marks in the order they are added, and the names "1" to
                // "15" are only labels. Adding, removing or reordering a column in insertSql needs
                // the same change in this list.
                cmd.Parameters.AddWithValue("1", _id);
                cmd.Parameters.AddWithValue("2", userDiseaseTemplate.diseaseTemplateName);
                cmd.Parameters.AddWithValue("3", userDiseaseTemplate.recordComplain);
                cmd.Parameters.AddWithValue("4", userDiseaseTemplate.recordMedicalHistory);
                cmd.Parameters.AddWithValue("5", userDiseaseTemplate.recordOldMedicalHistory);
                cmd.Parameters.AddWithValue("6", userDiseaseTemplate.recordPersonalHistory);
                cmd.Parameters.AddWithValue("7", userDiseaseTemplate.recordHealthCheck);
                cmd.Parameters.AddWithValue("8", userDiseaseTemplate.recordAccessoryHealthCheck);
                cmd.Parameters.AddWithValue("9", userDiseaseTemplate.recordRecordDiagnosis);
                cmd.Parameters.AddWithValue("10", userDiseaseTemplate.recordTreat);
                cmd.Parameters.AddWithValue("11", userDiseaseTemplate.sortIndex);
                cmd.Parameters.AddWithValue("12", userDiseaseTemplate.pinYin);
                // The company comes from CompanyStatic.id, not the argument; any companyID already
                // on the object is overwritten further down.
                cmd.Parameters.AddWithValue("13", CompanyStatic.id);
                cmd.Parameters.AddWithValue("14", now);
                cmd.Parameters.AddWithValue("15", userDiseaseTemplate.recordAllergicHistory);

                cmd.CommandText = insertSql;
                cmd.ExecuteNonQuery();
                trans.Commit();
                // The connection is closed before the sync record is queued.
                sql.CloseConnection();

                userDiseaseTemplate.createDate = now;
                userDiseaseTemplate.id = _id;

                userDiseaseTemplate.companyID = CompanyStatic.id;
                // The payload is built after the commit, so it includes the generated id,
                // createDate and companyID.
                String json = JsonHelper.json(userDiseaseTemplate);
                SyncRecording sr = new SyncRecording();
                sr.syncjson = json;
                // Operation 1 is used for inserts here; update uses 2 and deleteById uses 3.
                sr.operation = 1;
                sr.tableName = "userDiseaseTemplate";
                syncRecordingDB.insert(sr);

            }
            catch
            {

                // Rollback runs only while the transaction still has a connection. A failure after
                // Commit, such as in the JSON or sync step, cannot undo the inserted row. It is
                // rethrown, and the row may stay without a sync record.
                if (trans.Connection != null) trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Shared by insert, update and deleteById, and created once per UserDiseaseTemplateDB
        /// instance. The static queryid does not use it.
        /// </summary>
        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
        
        /// <summary>
        /// Overwrites only the nine record* text columns of the row with the given id.
        /// diseaseTemplateName, sortIndex, pinYin, companyID and createDate keep their stored
        /// values. An id that matches no row changes nothing and raises no error.
        /// </summary>
        public void update(UserDiseaseTemplate userDiseaseTemplate)
        {

            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            SQLiteTransaction trans = sql.dbConnection.BeginTransaction();
            SQLiteCommand cmd = sql.dbConnection.CreateCommand();
            cmd.Transaction = trans;
            try
            {
                string updateSql = "update  userDiseaseTemplate   set recordComplain=?,recordMedicalHistory =?,recordOldMedicalHistory=?,recordPersonalHistory=?,recordHealthCheck=?,recordAccessoryHealthCheck=?,recordRecordDiagnosis=?,recordTreat=?,recordAllergicHistory=? where id=?";
                cmd.Parameters.AddWithValue("1", userDiseaseTemplate.recordComplain);
                cmd.Parameters.AddWithValue("2", userDiseaseTemplate.recordMedicalHistory);
                cmd.Parameters.AddWithValue("3", userDiseaseTemplate.recordOldMedicalHistory);
                cmd.Parameters.AddWithValue("4", userDiseaseTemplate.recordPersonalHistory);
                cmd.Parameters.AddWithValue("5", userDiseaseTemplate.recordHealthCheck);
                cmd.Parameters.AddWithValue("6", userDiseaseTemplate.recordAccessoryHealthCheck);
                cmd.Parameters.AddWithValue("7", userDiseaseTemplate.recordRecordDiagnosis);
                cmd.Parameters.AddWithValue("8", userDiseaseTemplate.recordTreat);
                cmd.Parameters.AddWithValue("9", userDiseaseTemplate.recordAllergicHistory);
                // Parameter 10 fills the ? in the where clause, so the id must stay last in this
                // list.
                cmd.Parameters.AddWithValue("10", userDiseaseTemplate.id);

                cmd.CommandText = updateSql;
                cmd.ExecuteNonQuery();
                trans.Commit();
                // Closed before findByID, which opens a separate connection to reread the row.
                sql.CloseConnection();
                // Rereading gives a payload with every column as stored, including those this
                // update leaves alone. If the id matched no row, findByID returns an empty object,
                // so the payload holds little beyond the two fields set next.
                UserDiseaseTemplate jsonuserDiseaseTemplate = findByID(userDiseaseTemplate.id);

                // userDiseaseTemplateID repeats the id in update payloads only; insert and
                // deleteById do not set it.
                jsonuserDiseaseTemplate.userDiseaseTemplateID = userDiseaseTemplate.id;
                jsonuserDiseaseTemplate.companyID = CompanyStatic.id;
                String json = JsonHelper.json(jsonuserDiseaseTemplate);
                SyncRecording sr = new SyncRecording();
                sr.syncjson = json;
                sr.operation = 2;
                sr.tableName = "userDiseaseTemplate";
                syncRecordingDB.insert(sr);

            }
            catch
            {

                if (trans.Connection != null) trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Removes the row with the given id inside a transaction, then queues an operation 3 sync
        /// record once the commit succeeds. An id that matches nothing still commits and still
        /// queues the record, because a delete of zero rows raises no error.
        /// </summary>
        public void deleteById(string id)
        {
            string deleteSql = "delete from userDiseaseTemplate where id =?";

            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            SQLiteTransaction transaction = sql.dbConnection.BeginTransaction();
            cmd.Transaction = transaction;
            cmd.CommandText = deleteSql;
            // CommandTimeout is in seconds, so the delete may run for up to 3000 seconds.
            cmd.CommandTimeout = 3000;
            try
            {
                cmd.CommandText = deleteSql;
                cmd.CommandTimeout = 3000;
                cmd.Parameters.AddWithValue("1", id);
                cmd.ExecuteNonQuery();
                transaction.Commit();
            }
            catch 
            {
                // A failed delete is rolled back and rethrown. The finally block then closes the
                // connection, on the success path as well.
                transaction.Rollback();
                throw;
            }
            finally
            {
                sql.CloseConnection();
            }
            // This runs only once the delete committed; a failed delete rethrows above and
            // queues no sync record.
            // A delete payload holds only the id and companyID. The other fields stay at their
            // defaults.
            UserDiseaseTemplate userDiseaseTemplate = new UserDiseaseTemplate();
            userDiseaseTemplate.id = id;
            userDiseaseTemplate.companyID = CompanyStatic.id;
            String json = JsonHelper.json(userDiseaseTemplate);
            SyncRecording sr = new SyncRecording();
            sr.syncjson = json;
            sr.operation = 3;
            sr.tableName = "userDiseaseTemplate";
            syncRecordingDB.insert(sr);

        }


        /// <summary>
        /// Returns max(id) as text, since ids are 32-digit hex strings. An empty table gives NULL,
        /// which is skipped, so the result is "".
        /// </summary>
        public static string queryid()
        {
            SqliteHelper sql = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sql.dbConnection;

            // The alias id lets the reader find the result column by the same name the other
            // methods use.
            string selectSql = "select max(id) as id from userDiseaseTemplate";

            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = selectSql;
            SQLiteDataReader reader = cmd.ExecuteReader();
            string ID = "";
            // An aggregate without GROUP BY always returns exactly one row, so this loop body runs
            // once.
            while (reader.Read())
            {
                if (reader.GetValue(reader.GetOrdinal("id")) != null && !reader.GetValue(reader.GetOrdinal("id")).Equals(DBNull.Value))
                {
                    ID =Convert.ToString( reader.GetValue(reader.GetOrdinal("id")));
                }
            }

            sql.CloseConnection();
            return ID;
        }
    }
}

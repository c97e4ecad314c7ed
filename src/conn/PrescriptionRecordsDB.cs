/*
 * Stores outpatient prescription rows in the prescriptionRecords SQLite table and pairs each
 * insert, full or fee update and hard delete with a SyncRecording entry that holds the record as
 * JSON. Every method opens its own connection through a new SqliteHelper built from Startup.dbName
 * and Startup.dbPwd, runs one parameterized statement and closes it, so no connection lives on
 * between calls. Writes run in a transaction that is committed and closed before the sync entry is
 * written. The two update methods then call findByID so the JSON reflects the stored row.
 * updateisDel changes only the flag and writes no sync entry, and the read methods map rows back
 * into PrescriptionRecords objects.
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
    /// <summary>
    /// Instances keep no connection or cached rows; the only field is the sync writer, so one
    /// instance can serve calls one after another.
    /// </summary>
    class PrescriptionRecordsDB
    {
        /// <summary>
        /// Shared by insert, updateALL, updateMedicineFee and deleteByID to store the SyncRecording
        /// each of them builds after its own commit; created once per PrescriptionRecordsDB
        /// instance.
        /// </summary>
        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        /// <summary>
        /// 门诊处方插入
        /// </summary>
        /// <param name="prescriptionRecords"></param>
        /// <returns></returns>
        public string insert(PrescriptionRecords prescriptionRecords)
        {
            // BeginTransaction is called straight on the helper's connection, so SqliteHelper must
            // hand back a connection that is already open; binding the command to the transaction
            // lets a failed ExecuteNonQuery be undone as one unit.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteTransaction transaction = sqliteHelper.dbConnection.BeginTransaction();//开启事务
            SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                // The key is made here, not by the database: format N gives 32 hex digits with no
                // hyphens or braces, and the same string is stored, copied onto the caller's
                // object and returned.
                string id = Guid.NewGuid().ToString("N");
                // Each of the 31 listed columns has one placeholder, and the AddWithValue calls
                // below must follow exactly this column order; adding a column means adding a
                // placeholder and a parameter at the same position.
                string sqlString = "insert into prescriptionRecords(id,sickPersonID,department,visitTime,diagnosis,allergicHistory,prescription,doctor,pharmacist,reviewPerson,numbers,medicineFee,otherFee,totalFee,companyID,prescriptionNumber,MedicalCertificateNum,recordComplain,recordMedicalHistory,recordOldMedicalHistory,recordPersonalHistory,recordAllergicHistory,recordHealthCheck,recordAccessoryHealthCheck,recordRecordDiagnosis,recordTreat,injection,prescriptionType,isDel,isPay,userMedicineHouseIDList) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The values fill the bare ? placeholders in the order they are added, so
                // reordering these calls would shift data into the wrong columns.
                cmd.Parameters.AddWithValue("1", id);
                cmd.Parameters.AddWithValue("2", prescriptionRecords.sickPersonID);
                cmd.Parameters.AddWithValue("3", prescriptionRecords.department);
                cmd.Parameters.AddWithValue("4", prescriptionRecords.visitTime);
                cmd.Parameters.AddWithValue("5", prescriptionRecords.diagnosis);
                cmd.Parameters.AddWithValue("6", prescriptionRecords.allergicHistory);
                cmd.Parameters.AddWithValue("7", prescriptionRecords.prescription);
                cmd.Parameters.AddWithValue("8", prescriptionRecords.doctor);
                cmd.Parameters.AddWithValue("9", prescriptionRecords.pharmacist);
                cmd.Parameters.AddWithValue("10", prescriptionRecords.reviewPerson);
                cmd.Parameters.AddWithValue("11", prescriptionRecords.numbers);
                cmd.Parameters.AddWithValue("12", prescriptionRecords.medicineFee);
                cmd.Parameters.AddWithValue("13", prescriptionRecords.otherFee);
                cmd.Parameters.AddWithValue("14", prescriptionRecords.totalFee);
                cmd.Parameters.AddWithValue("15", prescriptionRecords.companyID);
                cmd.Parameters.AddWithValue("16", prescriptionRecords.prescriptionNumber);
                cmd.Parameters.AddWithValue("17", prescriptionRecords.MedicalCertificateNum);
                cmd.Parameters.AddWithValue("18", prescriptionRecords.recordComplain);
                cmd.Parameters.AddWithValue("19", prescriptionRecords.recordMedicalHistory);
                cmd.Parameters.AddWithValue("20", prescriptionRecords.recordOldMedicalHistory);
                cmd.Parameters.AddWithValue("21", prescriptionRecords.recordPersonalHistory);
                cmd.Parameters.AddWithValue("22", prescriptionRecords.recordAllergicHistory);
                cmd.Parameters.AddWithValue("23", prescriptionRecords.recordHealthCheck);
                cmd.Parameters.AddWithValue("24", prescriptionRecords.recordAccessoryHealthCheck);
                cmd.Parameters.AddWithValue("25", prescriptionRecords.recordRecordDiagnosis);
                cmd.Parameters.AddWithValue("26", prescriptionRecords.recordTreat);
                cmd.Parameters.AddWithValue("27", prescriptionRecords.injection);
                cmd.Parameters.AddWithValue("28", prescriptionRecords.prescriptionType);
                // isDel is not taken from the caller: every new row is stored with 1, the value
                // listDiagnosis filters on, and updateisDel is the only method here that changes
                // it later.
                cmd.Parameters.AddWithValue("29", 1);
                cmd.Parameters.AddWithValue("30", prescriptionRecords.isPay);
                cmd.Parameters.AddWithValue("31", prescriptionRecords.userMedicineHouseIDList);

                cmd.CommandText = sqlString;
                // Commit is reached only after ExecuteNonQuery succeeds; if the statement throws,
                // the catch rolls back and no row is stored.
                cmd.ExecuteNonQuery();
                transaction.Commit();//事务提交
                // The connection is closed before the sync step, so syncRecordingDB.insert runs
                // outside this transaction; if it throws, the prescription row stays committed and
                // the exception still reaches the caller.
                sqliteHelper.CloseConnection();

                // The generated key is written back into the caller's object, so both the
                // serialized JSON and the caller see the new id.
                prescriptionRecords.id = id;

                //同步
                string json = JsonHelper.json(prescriptionRecords);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = json;
                // Operation codes used in this class: 1 after an insert, 2 after either update, 3
                // after a delete.
                syncRecording.operation = 1;
                syncRecording.tableName = "prescriptionRecords";
                syncRecordingDB.insert(syncRecording);//同步操作


                return id;
            }
            catch
            {
                // A committed transaction reports a null Connection, so this guard calls Rollback
                // only when the failure came before Commit; throw then rethrows the original
                // exception with its stack trace.
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }

        }


        /// <summary>
        ///修改门诊处方，全部字段.
        /// </summary>
        /// <param name="prescriptionRecords"></param>
        public void updateALL(PrescriptionRecords prescriptionRecords)
        {
            // Either SQL form writes every listed column from the caller's object, so a field left
            // unset there overwrites the stored value; companyID, prescriptionNumber,
            // MedicalCertificateNum and isDel appear in neither form and keep their stored values.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteTransaction transaction = sqliteHelper.dbConnection.BeginTransaction();//开启事务
            SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                string sqlString = "";
                // A null or empty userMedicineHouseIDList picks the shorter form, which leaves
                // that column as stored: with "" the statement binds 26 values and the existing
                // list survives, while a non-empty list binds 27 values and replaces it.
                if (string.IsNullOrEmpty(prescriptionRecords.userMedicineHouseIDList))
                {
                    // Parameters follow the SET list in order, with id added last to fill the
                    // WHERE placeholder.
                    sqlString = "UPDATE prescriptionRecords SET department = ?,visitTime = ?,diagnosis = ?,allergicHistory = ?,prescription = ?,doctor = ?,pharmacist = ?,reviewPerson = ?,numbers = ?,medicineFee = ?,otherFee = ?,totalFee = ?,recordComplain = ?,recordMedicalHistory = ?,recordOldMedicalHistory = ?,recordPersonalHistory = ?,recordAllergicHistory = ?,recordHealthCheck = ?,recordAccessoryHealthCheck = ?,recordRecordDiagnosis = ?,recordTreat = ?,injection = ? ,prescriptionType=?,isPay=?,sickPersonID=? where id =?";

                    cmd.Parameters.AddWithValue("1", prescriptionRecords.department);
                    cmd.Parameters.AddWithValue("2", prescriptionRecords.visitTime);
                    cmd.Parameters.AddWithValue("3", prescriptionRecords.diagnosis);
                    cmd.Parameters.AddWithValue("4", prescriptionRecords.allergicHistory);
                    cmd.Parameters.AddWithValue("5", prescriptionRecords.prescription);
                    cmd.Parameters.AddWithValue("6", prescriptionRecords.doctor);
                    cmd.Parameters.AddWithValue("7", prescriptionRecords.pharmacist);
                    cmd.Parameters.AddWithValue("8", prescriptionRecords.reviewPerson);
                    cmd.Parameters.AddWithValue("9", prescriptionRecords.numbers);
                    cmd.Parameters.AddWithValue("10", prescriptionRecords.medicineFee);
                    cmd.Parameters.AddWithValue("11", prescriptionRecords.otherFee);
                    cmd.Parameters.AddWithValue("12", prescriptionRecords.totalFee);
                    cmd.Parameters.AddWithValue("13", prescriptionRecords.recordComplain);
                    cmd.Parameters.AddWithValue("14", prescriptionRecords.recordMedicalHistory);
                    cmd.Parameters.AddWithValue("15", prescriptionRecords.recordOldMedicalHistory);
                    cmd.Parameters.AddWithValue("16", prescriptionRecords.recordPersonalHistory);
                    cmd.Parameters.AddWithValue("17", prescriptionRecords.recordAllergicHistory);
                    cmd.Parameters.AddWithValue("18", prescriptionRecords.recordHealthCheck);
                    cmd.Parameters.AddWithValue("19", prescriptionRecords.recordAccessoryHealthCheck);
                    cmd.Parameters.AddWithValue("20", prescriptionRecords.recordRecordDiagnosis);
                    cmd.Parameters.AddWithValue("21", prescriptionRecords.recordTreat);
                    cmd.Parameters.AddWithValue("22", prescriptionRecords.injection);
                    cmd.Parameters.AddWithValue("23", prescriptionRecords.prescriptionType);
                    cmd.Parameters.AddWithValue("24", prescriptionRecords.isPay);
                    cmd.Parameters.AddWithValue("25", prescriptionRecords.sickPersonID);
                    cmd.Parameters.AddWithValue("26", prescriptionRecords.id);
                }
                else
                {
                    // Same as the first form with userMedicineHouseIDList inserted just before id,
                    // which moves id to parameter 27.
                    sqlString = "UPDATE prescriptionRecords SET department = ?,visitTime = ?,diagnosis = ?,allergicHistory = ?,prescription = ?,doctor = ?,pharmacist = ?,reviewPerson = ?,numbers = ?,medicineFee = ?,otherFee = ?,totalFee = ?,recordComplain = ?,recordMedicalHistory = ?,recordOldMedicalHistory = ?,recordPersonalHistory = ?,recordAllergicHistory = ?,recordHealthCheck = ?,recordAccessoryHealthCheck = ?,recordRecordDiagnosis = ?,recordTreat = ?,injection = ? ,prescriptionType=?,isPay=?,sickPersonID=?,userMedicineHouseIDList=? where id =?";


                    cmd.Parameters.AddWithValue("1", prescriptionRecords.department);
                    cmd.Parameters.AddWithValue("2", prescriptionRecords.visitTime);
                    cmd.Parameters.AddWithValue("3", prescriptionRecords.diagnosis);
                    cmd.Parameters.AddWithValue("4", prescriptionRecords.allergicHistory);
                    cmd.Parameters.AddWithValue("5", prescriptionRecords.prescription);
                    cmd.Parameters.AddWithValue("6", prescriptionRecords.doctor);
                    cmd.Parameters.AddWithValue("7", prescriptionRecords.pharmacist);
                    cmd.Parameters.AddWithValue("8", prescriptionRecords.reviewPerson);
                    cmd.Parameters.AddWithValue("9", prescriptionRecords.numbers);
                    cmd.Parameters.AddWithValue("10", prescriptionRecords.medicineFee);
                    cmd.Parameters.AddWithValue("11", prescriptionRecords.otherFee);
                    cmd.Parameters.AddWithValue("12", prescriptionRecords.totalFee);
                    cmd.Parameters.AddWithValue("13", prescriptionRecords.recordComplain);
                    cmd.Parameters.AddWithValue("14", prescriptionRecords.recordMedicalHistory);
                    cmd.Parameters.AddWithValue("15", prescriptionRecords.recordOldMedicalHistory);
                    cmd.Parameters.AddWithValue("16", prescriptionRecords.recordPersonalHistory);
                    cmd.Parameters.AddWithValue("17", prescriptionRecords.recordAllergicHistory);
                    cmd.Parameters.AddWithValue("18", prescriptionRecords.recordHealthCheck);
                    cmd.Parameters.AddWithValue("19", prescriptionRecords.recordAccessoryHealthCheck);
                    cmd.Parameters.AddWithValue("20", prescriptionRecords.recordRecordDiagnosis);
                    cmd.Parameters.AddWithValue("21", prescriptionRecords.recordTreat);
                    cmd.Parameters.AddWithValue("22", prescriptionRecords.injection);
                    cmd.Parameters.AddWithValue("23", prescriptionRecords.prescriptionType);
                    cmd.Parameters.AddWithValue("24", prescriptionRecords.isPay);
                    cmd.Parameters.AddWithValue("25", prescriptionRecords.sickPersonID);
                    cmd.Parameters.AddWithValue("26", prescriptionRecords.userMedicineHouseIDList);
                    cmd.Parameters.AddWithValue("27", prescriptionRecords.id);
                }


                cmd.CommandText = sqlString;
                // An id with no matching row updates nothing and raises no error; the commit still
                // happens, findByID below then returns a blank object, and a sync entry is still
                // written from it.
                cmd.ExecuteNonQuery();
                transaction.Commit();//事务提交
                sqliteHelper.CloseConnection();

                // The reloaded object, not the caller's, is serialized, so the JSON also carries
                // companyID, isDel and any list kept by the shorter form; prescriptionRecordsID,
                // which findByID never fills, is set from id just before serialization.
                PrescriptionRecords prescriptionRecords2 = findByID(prescriptionRecords.id);
                //内网转外网
                prescriptionRecords2.prescriptionRecordsID = prescriptionRecords2.id;
                //同步
                string json = JsonHelper.json(prescriptionRecords2);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = json;
                syncRecording.operation = 2;
                syncRecording.tableName = "prescriptionRecords";
                syncRecordingDB.insert(syncRecording);//同步操作
            }
            catch
            {
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }


        }

        /// <summary>
        /// 修改药品金额、其他费用 和 处方总金额.
        /// </summary>
        /// <param name="prescriptionRecords"></param>
        public  void updateMedicineFee(PrescriptionRecords prescriptionRecords)
        {
            // Only the three fee columns are written; totalFee is stored exactly as passed and is
            // not recomputed here, so medicineFee 12.50 and otherFee 3.00 need a caller-supplied
            // totalFee of 15.50 to agree.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteTransaction transaction = sqliteHelper.dbConnection.BeginTransaction();//开启事务
            SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                // Parameter order follows this SET list, not the summary: medicineFee, then
                // totalFee, then otherFee, then id for the WHERE clause.
                string sqlString = "UPDATE prescriptionRecords SET medicineFee = ?, totalFee = ?, otherFee = ? where id =?";
                cmd.Parameters.AddWithValue("1", prescriptionRecords.medicineFee);
                cmd.Parameters.AddWithValue("2", prescriptionRecords.totalFee);
                cmd.Parameters.AddWithValue("3", prescriptionRecords.otherFee);
                cmd.Parameters.AddWithValue("4", prescriptionRecords.id);

                cmd.CommandText = sqlString;
                cmd.ExecuteNonQuery();
                transaction.Commit();//事务提交
                sqliteHelper.CloseConnection();

                // The full row is re-read so the queued update carries every column, not just the
                // three fees that changed.
                PrescriptionRecords prescriptionRecords2 = findByID(prescriptionRecords.id);
                //内网转外网
                prescriptionRecords2.prescriptionRecordsID = prescriptionRecords2.id;
                //同步
                string json = JsonHelper.json(prescriptionRecords2);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = json;
                syncRecording.operation = 2;
                syncRecording.tableName = "prescriptionRecords";
                syncRecordingDB.insert(syncRecording);//同步操作
            }
            catch
            {
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }

        }

        /// <summary>
        /// Returns the largest id in the table as text (ids are 32-hex GUIDs), or "" when the table
        /// is empty, because max() then yields NULL, which the DBNull check skips.
        /// </summary>
        public  string queryid()
        {
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            // max compares the ids as text, so with random GUID keys the result is the lexically
            // greatest key, not the most recently inserted row.
            string readsql = "select max(id) as id from prescriptionRecords";
            SQLiteCommand readcmd = dbConnection.CreateCommand();
            readcmd.CommandText = readsql;
            SQLiteDataReader reader = readcmd.ExecuteReader();

            string id = "";
            // An aggregate without GROUP BY yields exactly one row, so this loop runs once, even
            // when the table is empty.
            while (reader.Read())
            {
                if (reader.GetValue(reader.GetOrdinal("id")) != null && reader.GetValue(reader.GetOrdinal("id")) != DBNull.Value)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
            }
            sqliteHelper.CloseConnection();
            return id;
        }

        /// <summary>
        /// 常用诊断和过敏史
        /// </summary>
        /// <param name="diagnosis2"></param>
        /// <param name="allergicHistory"></param>
        /// <returns></returns>
        public  List<PrescriptionRecords> listDiagnosis(string diagnosis2,string allergicHistory)
        {
            // Builds one LIKE query from whichever argument is non-empty; the allergy branch runs
            // second, so when both are given its SQL and keyword replace the diagnosis ones.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteCommand readcmd = dbConnection.CreateCommand();
            string readsql ="";
            string keyword = null;
            if(!string.IsNullOrEmpty(diagnosis2))
            {
                // The keyword is bound as a parameter and wrapped in % by SQL concatenation, so it
                // matches as a substring: "cough" matches a stored "dry cough". SQLite's LIKE
                // ignores case only for ASCII letters, and a % or _ inside the keyword still acts
                // as a wildcard.
                readsql= "select * from prescriptionRecords where diagnosis   like '%' || ? || '%' and isDel=1";
                keyword = diagnosis2;
            }
            if (!string.IsNullOrEmpty(allergicHistory))
            {
                readsql = "select * from prescriptionRecords where allergicHistory   like '%' || ? || '%' and isDel=1";
                keyword = allergicHistory;
            }
            // keyword stays null only when both arguments are null or empty; binding happens only
            // when one of the branches above chose a query.
            if (keyword != null)
            {
                readcmd.Parameters.AddWithValue("1", keyword);
            }

            readcmd.CommandText = readsql;
            SQLiteDataReader reader = readcmd.ExecuteReader();

            List<PrescriptionRecords> prescriptionList = new List<PrescriptionRecords>();
            // Each matching row yields one object with only diagnosis set; rows with a NULL
            // diagnosis are skipped and repeated texts are not merged, so the list can hold the
            // same diagnosis several times, even when the search ran on allergicHistory.
            while (reader.Read())
            {
                string diagnosis = "";
                if (reader.GetValue(reader.GetOrdinal("diagnosis")) != DBNull.Value)
                {
                    diagnosis = reader.GetString(reader.GetOrdinal("diagnosis"));

                    PrescriptionRecords prescriptionRecords = new PrescriptionRecords();
                    prescriptionRecords.diagnosis = diagnosis;

                    prescriptionList.Add(prescriptionRecords);


                }
            }

            sqliteHelper.CloseConnection();
            return prescriptionList;
        }

        /// <summary>
        /// 修改处方的是否逻辑删除字段
        /// </summary>
        /// <param name="isDel"></param>
        /// <param name="id"></param>
        public  void updateisDel(int isDel, string id)
        {
            // Writes the given flag as passed, without checking its value, and unlike the other
            // write methods records no SyncRecording entry.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteTransaction transaction = sqliteHelper.dbConnection.BeginTransaction();//开启事务
            SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                string sqlString = "update prescriptionRecords  set isDel=?   where id=?";
                cmd.Parameters.AddWithValue("1", isDel);
                cmd.Parameters.AddWithValue("2", id);
                cmd.CommandText = sqlString;
                cmd.ExecuteNonQuery();
                transaction.Commit();//事务提交
                sqliteHelper.CloseConnection();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 删除处方
        /// </summary>
        /// <param name="id"></param>
        public  void deleteByID(string id)
        {
            // Removes the row outright instead of flagging it through isDel; after the commit,
            // findByID for this id returns a blank object.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteTransaction transaction = sqliteHelper.dbConnection.BeginTransaction();//开启事务
            SQLiteCommand cmd = sqliteHelper.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                string sqlString = "delete from prescriptionRecords where id=?";
                cmd.Parameters.AddWithValue("1", id);
                cmd.CommandText = sqlString;
                cmd.ExecuteNonQuery();
                transaction.Commit();//事务提交
                sqliteHelper.CloseConnection();

                //同步
                PrescriptionRecords prescriptionRecords = new PrescriptionRecords();
                // The delete entry carries only the key and CompanyStatic.id, since the row can no
                // longer be read back; every other field keeps whatever a new PrescriptionRecords
                // starts with.
                prescriptionRecords.id = id;
                prescriptionRecords.companyID = CompanyStatic.id;
                string json = JsonHelper.json(prescriptionRecords);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = json;
                syncRecording.operation = 3;
                syncRecording.tableName = "prescriptionRecords";
                syncRecordingDB.insert(syncRecording);//同步操作
            }
            catch
            {
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }
        }




        /// <summary>
        /// 门诊处方通过主键查询。
        /// </summary>
        /// <param name="id2"></param>
        /// <returns></returns>
        public  PrescriptionRecords findByID(string id2)
        {

            // Reads without a transaction and returns a new PrescriptionRecords even when no row
            // matches, so callers always get a non-null object whose fields keep the type's
            // defaults on a miss.
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection dbConnection = sqliteHelper.dbConnection;
            SQLiteCommand readcmd = dbConnection.CreateCommand();
            string readsql = "select * from prescriptionRecords where id=?";
            readcmd.Parameters.AddWithValue("1", id2);
            readcmd.CommandText = readsql;
            SQLiteDataReader reader = readcmd.ExecuteReader();

            PrescriptionRecords prescriptionRecords = new PrescriptionRecords();
            // Each pass builds a fresh object and replaces prescriptionRecords, so if several rows
            // came back, the last one read would be returned.
            while (reader.Read())
            {
                //诊断
                string diagnosis = "";
                // Text columns start as "" and integers as 0, so a NULL in the database comes back
                // as these values rather than as null.
                string id = "";
                string sickPersonID = "";
                string department = "";
                string allergicHistory = "";
                string prescription = "";
                string doctor = "";
                string pharmacist = "";
                string reviewPerson = "";
                int numbers = 0;
                DateTime visitTime = reader.GetDateTime(reader.GetOrdinal("visitTime"));
                decimal medicineFee = reader.GetDecimal(reader.GetOrdinal("medicineFee"));
                decimal otherFee = reader.GetDecimal(reader.GetOrdinal("otherFee"));
                decimal totalFee = reader.GetDecimal(reader.GetOrdinal("totalFee"));
                string companyID = "";

                string recordComplain = "";
                string recordMedicalHistory = "";
                string recordOldMedicalHistory = "";
                string recordPersonalHistory = "";
                string recordAllergicHistory = "";
                string recordHealthCheck = "";
                string recordAccessoryHealthCheck = "";
                string recordRecordDiagnosis = "";
                string recordTreat = "";
                string injection = "";

                //门诊类型0为普通1为慢病门诊
                int prescriptionType = 0;
                //是收费处方还是待收费处方(预览)
                int isPay = 0;
                int isDel = 0;
                string userMedicineHouseIDList = "";


                if (reader.GetValue(reader.GetOrdinal("diagnosis")) != DBNull.Value)
                {
                    diagnosis = reader.GetString(reader.GetOrdinal("diagnosis"));
                }
                // id, sickPersonID and userMedicineHouseIDList are tested against null, which a
                // reader value never is; a NULL column still ends up as "" because
                // Convert.ToString and ToString both turn DBNull into an empty string.
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
                if (reader.GetValue(reader.GetOrdinal("sickPersonID")) != null)
                {
                    sickPersonID = Convert.ToString(reader.GetValue(reader.GetOrdinal("sickPersonID")));
                }
                if (reader.GetValue(reader.GetOrdinal("department")) != DBNull.Value)
                {
                    department = reader.GetString(reader.GetOrdinal("department"));
                }
                if (reader.GetValue(reader.GetOrdinal("allergicHistory")) != DBNull.Value)
                {
                    allergicHistory = reader.GetString(reader.GetOrdinal("allergicHistory"));
                }
                if (reader.GetValue(reader.GetOrdinal("prescription")) != DBNull.Value)
                {
                    prescription = reader.GetString(reader.GetOrdinal("prescription"));
                }
                if (reader.GetValue(reader.GetOrdinal("doctor")) != DBNull.Value)
                {
                    doctor = reader.GetString(reader.GetOrdinal("doctor"));
                }
                if (reader.GetValue(reader.GetOrdinal("pharmacist")) != DBNull.Value)
                {
                    pharmacist = reader.GetString(reader.GetOrdinal("pharmacist"));
                }
                if (reader.GetValue(reader.GetOrdinal("reviewPerson")) != DBNull.Value)
                {
                    reviewPerson = reader.GetString(reader.GetOrdinal("reviewPerson"));
                }
                if (reader.GetValue(reader.GetOrdinal("numbers")) != DBNull.Value)
                {
                    numbers = reader.GetInt32(reader.GetOrdinal("numbers"));

                }
                if (reader.GetValue(reader.GetOrdinal("companyID")) != DBNull.Value)
                {
                    companyID = reader.GetString(reader.GetOrdinal("companyID"));

                }
                if (reader.GetValue(reader.GetOrdinal("recordComplain")) != DBNull.Value)
                {
                    recordComplain = reader.GetString(reader.GetOrdinal("recordComplain"));
                }

                if (reader.GetValue(reader.GetOrdinal("recordMedicalHistory")) != DBNull.Value)
                {
                    recordMedicalHistory = reader.GetString(reader.GetOrdinal("recordMedicalHistory"));
                }

                if (reader.GetValue(reader.GetOrdinal("recordOldMedicalHistory")) != DBNull.Value)
                {
                    recordOldMedicalHistory = reader.GetString(reader.GetOrdinal("recordOldMedicalHistory"));
                }

                if (reader.GetValue(reader.GetOrdinal("recordPersonalHistory")) != DBNull.Value)
                {
                    recordPersonalHistory = reader.GetString(reader.GetOrdinal("recordPersonalHistory"));
                }

                if (reader.GetValue(reader.GetOrdinal("recordAllergicHistory")) != DBNull.Value)
                {
                    recordAllergicHistory = reader.GetString(reader.GetOrdinal("recordAllergicHistory"));
                }

                if (reader.GetValue(reader.GetOrdinal("recordHealthCheck")) != DBNull.Value)
                {
                    recordHealthCheck = reader.GetString(reader.GetOrdinal("recordHealthCheck"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordAccessoryHealthCheck")) != DBNull.Value)
                {
                    recordAccessoryHealthCheck = reader.GetString(reader.GetOrdinal("recordAccessoryHealthCheck"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordRecordDiagnosis")) != DBNull.Value)
                {
                    recordRecordDiagnosis = reader.GetString(reader.GetOrdinal("recordRecordDiagnosis"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordTreat")) != DBNull.Value)
                {
                    recordTreat = reader.GetString(reader.GetOrdinal("recordTreat"));
                }

                if (reader.GetValue(reader.GetOrdinal("injection")) != DBNull.Value)
                {
                    injection = reader.GetString(reader.GetOrdinal("injection"));
                }

                // prescriptionType and isPay fall back to 0 when the column is NULL, which for
                // prescriptionType is the ordinary-clinic value noted above.
                if (reader.GetValue(reader.GetOrdinal("prescriptionType")) != DBNull.Value)
                {
                    prescriptionType = reader.GetInt32(reader.GetOrdinal("prescriptionType"));
                }


                if (reader.GetValue(reader.GetOrdinal("isPay")) != DBNull.Value)
                {
                    isPay = reader.GetInt32(reader.GetOrdinal("isPay"));
                }
                // isDel comes back as stored, so a row written by insert reads 1 until updateisDel
                // changes it.
                if (reader.GetValue(reader.GetOrdinal("isDel")) != DBNull.Value)
                {
                    isDel = reader.GetInt32(reader.GetOrdinal("isDel"));
                }
                if (reader.GetValue(reader.GetOrdinal("userMedicineHouseIDList")) != null)
                {
                    userMedicineHouseIDList = reader.GetValue(reader.GetOrdinal("userMedicineHouseIDList")).ToString();
                }

                // prescriptionNumber, MedicalCertificateNum and prescriptionRecordsID are not
                // copied onto the result, so they keep PrescriptionRecords' defaults; the update
                // methods fill prescriptionRecordsID themselves after this call.
                PrescriptionRecords prescriptionRecords2 = new PrescriptionRecords();
                prescriptionRecords2.id = id;
                prescriptionRecords2.sickPersonID = sickPersonID;
                prescriptionRecords2.department = department;
                prescriptionRecords2.visitTime = visitTime;
                prescriptionRecords2.diagnosis = diagnosis;
                prescriptionRecords2.allergicHistory = allergicHistory;
                prescriptionRecords2.prescription = prescription;
                prescriptionRecords2.doctor = doctor;
                prescriptionRecords2.pharmacist = pharmacist;
                prescriptionRecords2.reviewPerson = reviewPerson;
                prescriptionRecords2.numbers = numbers;
                prescriptionRecords2.visitTime = visitTime;
                prescriptionRecords2.medicineFee = medicineFee;
                prescriptionRecords2.otherFee = otherFee;
                prescriptionRecords2.totalFee = totalFee;
                prescriptionRecords2.companyID = companyID;
                prescriptionRecords2.recordComplain = recordComplain;
                prescriptionRecords2.recordMedicalHistory = recordMedicalHistory;
                prescriptionRecords2.recordOldMedicalHistory = recordOldMedicalHistory;
                prescriptionRecords2.recordPersonalHistory = recordPersonalHistory;
                prescriptionRecords2.recordAllergicHistory = recordAllergicHistory;
                prescriptionRecords2.recordHealthCheck = recordHealthCheck;
                prescriptionRecords2.recordAccessoryHealthCheck = recordAccessoryHealthCheck;
                prescriptionRecords2.recordRecordDiagnosis = recordRecordDiagnosis;
                prescriptionRecords2.recordTreat = recordTreat;
                prescriptionRecords2.injection = injection;
                prescriptionRecords2.prescriptionType = prescriptionType;
                prescriptionRecords2.isPay = isPay;
                prescriptionRecords2.isDel = isDel;
                prescriptionRecords2.userMedicineHouseIDList = userMedicineHouseIDList;
                prescriptionRecords = prescriptionRecords2;
            }
            sqliteHelper.CloseConnection();
            return prescriptionRecords;
        }





    }
}

/*
 * Stores and queries patients in the local SQLite sickPerson table, and joins them to
 * prescriptionRecords for visit listings and single-record views. Each method opens its own
 * SqliteHelper with Startup.dbName and Startup.dbPwd, runs one statement whose values are bound to
 * ? placeholders, and closes that connection on the success path, so no connection is held between
 * calls. The two writes, insert and update, commit a transaction and then serialize the patient to
 * JSON and pass it to the shared syncRecordingDB, tagged with table "sickPerson" and operation 1
 * or 2. update calls findByID after committing so that the sync payload is built from the row as
 * stored. The readers turn database NULLs into "" or 0 one field at a time, and the single-row
 * lookups return an empty string or a newly constructed object instead of null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using velvolio.entity;
using velvolio.jsonSerialization;

namespace velvolio.conn
{
    /// <summary>
    /// Holds no connection state of its own. The only field is the sync writer, so one instance can
    /// serve any number of sequential calls.
    /// </summary>
    class SickPersonDB
    {
        /// <summary>
        /// Created once per SickPersonDB and used by both insert and update to queue a change
        /// record after their own transaction has committed.
        /// </summary>
        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        /**
         保存
         * */
        public String insert(SickPerson sickPerson)
        {
            // Inserts a new patient row with a generated id and the current time as createDate,
            // then writes a sync entry and returns the id. The caller's SickPerson is changed as a
            // side effect: id, createDate and companyID are set on it, and it is what gets
            // serialized.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteTransaction transaction;
            // The command is attached to this transaction before it executes. Commit or Rollback
            // below then applies to the insert.
            transaction = sqliteHelper.dbConnection.BeginTransaction();//开始事务
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.Transaction = transaction;
            //事务提交检测
            try
            {
                // Format "N" gives 32 lowercase hex digits with no hyphens. This text is the
                // primary key that update, findByID and the joins on p.sickPersonID match against.
                string uuid = System.Guid.NewGuid().ToString("N");
                // Nine placeholders in column order. companyID is not among the inserted columns;
                // it is set only on the object for the sync payload.
                string CommandText = "insert into sickPerson(id,patientName,patientSex,patientIDCode,patientAddressPhone,patientAge,createDate,ageUnit,sortIndex) values (?,?,?,?,?,?,?,?,?)";
                // One timestamp is captured and used twice, so the stored createDate and the
                // createDate in the sync JSON are identical.
                DateTime recordDate = DateTime.Now;
                // Values are added in the same order as the placeholders (id, patientName,
                // patientSex, patientIDCode, patientAddressPhone, patientAge, createDate, ageUnit,
                // sortIndex). Reordering either list shifts every value into the wrong column.
                sqlite_cmd.Parameters.AddWithValue("1", uuid);
                sqlite_cmd.Parameters.AddWithValue("2", sickPerson.patientName);
                sqlite_cmd.Parameters.AddWithValue("3", sickPerson.patientSex);
                sqlite_cmd.Parameters.AddWithValue("4", sickPerson.patientIDCode);
                sqlite_cmd.Parameters.AddWithValue("5", sickPerson.patientAddressPhone);
                sqlite_cmd.Parameters.AddWithValue("6", sickPerson.patientAge);
                sqlite_cmd.Parameters.AddWithValue("7", recordDate);
                sqlite_cmd.Parameters.AddWithValue("8", sickPerson.ageUnit);
                sqlite_cmd.Parameters.AddWithValue("9", sickPerson.sortIndex);
                sqlite_cmd.CommandText = CommandText;
                //执行
                sqlite_cmd.ExecuteNonQuery();
                // The row is committed and the connection closed before the sync entry is written.
                // A failure in the JSON or sync step therefore leaves the patient row saved.
                transaction.Commit();
                sqliteHelper.CloseConnection();
                sickPerson.id = uuid;
                sickPerson.createDate = recordDate;
                // The object is completed only after the write succeeds, so a failed insert leaves
                // the caller's id and createDate untouched.
                sickPerson.companyID = CompanyStatic.id;
                string str = JsonHelper.json(sickPerson);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = str;
                // Operation 1 marks this sync entry as a creation; update uses 2 for the same
                // table name.
                syncRecording.operation = 1;
                syncRecording.tableName = "sickPerson";
                syncRecordingDB.insert(syncRecording);
                // Same value as sickPerson.id after this call, so callers can use either.
                return uuid;
            }
            catch
            {
                // Rollback runs only while the transaction still holds its connection. After
                // Commit an ADO.NET transaction drops that reference, so an exception from the
                // sync step is rethrown without undoing the insert.
                if (transaction.Connection != null) transaction.Rollback();//如果选择失败回滚事务 
                throw;//调用处捕获异常
            }
        }


        /**
         更新
         * */
        public void update(SickPerson sickPerson)
        {

           
            // Overwrites the seven editable columns of the row whose id equals sickPerson.id and
            // then queues a sync entry. id and createDate are never changed here. An id that
            // matches no row updates nothing and raises no error.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteTransaction transaction;
            transaction = sqliteHelper.dbConnection.BeginTransaction();//开始事务
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.Transaction = transaction;
            //事务提交检测
            try
            {
               
                // The key comes last, so it is the eighth bound value; the seven SET values
                // precede it in the same order as below.
                string CommandText = "update  sickPerson   set patientName=?,patientSex=?,patientIDCode=?,patientAddressPhone=?,patientAge=?,ageUnit=?,sortIndex=?  where id=?";

                // Bound in placeholder order: name, sex, ID code, address/phone, age, age unit,
                // sortIndex, then id.
                sqlite_cmd.Parameters.AddWithValue("1", sickPerson.patientName);
                sqlite_cmd.Parameters.AddWithValue("2", sickPerson.patientSex);
                sqlite_cmd.Parameters.AddWithValue("3", sickPerson.patientIDCode);
                sqlite_cmd.Parameters.AddWithValue("4", sickPerson.patientAddressPhone);
                sqlite_cmd.Parameters.AddWithValue("5", sickPerson.patientAge);
                sqlite_cmd.Parameters.AddWithValue("6", sickPerson.ageUnit);
                sqlite_cmd.Parameters.AddWithValue("7", sickPerson.sortIndex);
                sqlite_cmd.Parameters.AddWithValue("8", sickPerson.id);

                sqlite_cmd.CommandText = CommandText;
                //执行
                sqlite_cmd.ExecuteNonQuery();
                // The update is committed and the helper closed before findByID opens its own
                // connection to reread the row.
                transaction.Commit();
                sqliteHelper.CloseConnection();

                // Rereads the committed row so the payload reflects stored values, including
                // sortIndex as text. If the id matched nothing, this is a new SickPerson with no
                // fields set.
                SickPerson sickPerson2 = findByID(sickPerson.id);
                // Copies the key into sickPersonID so the JSON carries the patient id under both
                // names.
                sickPerson2.sickPersonID = sickPerson2.id;
                sickPerson2.companyID = CompanyStatic.id;
                string str = JsonHelper.json(sickPerson2);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = str;
                // Operation 2 marks a modification, in contrast to 1 from insert.
                syncRecording.operation = 2;
                syncRecording.tableName = "sickPerson";
                syncRecordingDB.insert(syncRecording);
               

            }
            catch
            {
                // Same guard as in insert: once Commit has run, a failure in the reread or the
                // sync step is rethrown without rollback.
                if (transaction.Connection != null) transaction.Rollback();//如果选择失败回滚事务 
                throw;//调用处捕获异常
            }
        }


      

        /**
         根据id查找
         * */
        public PrescriptionRecords findPrescriptionRecordsByID(String id) {



            // Loads one prescription record by its id, together with the patient columns of its
            // sickPerson, into one PrescriptionRecords whose sickPerson property holds the patient
            // part. With no matching row, the loop never runs and a newly constructed
            // PrescriptionRecords is returned with none of these fields set. With several matches,
            // each row overwrites the same two objects and the last one wins.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "";
            // Only p.* contributes an id column, because the patient columns are listed by name.
            // The left join returns a record even when no patient matches; those patient columns
            // come back NULL and become "" or 0 below.
            CommandText = "select p.*,s.patientName,s.patientSex,s.patientIDCode,s.patientAddressPhone,s.patientAge,s.ageUnit from prescriptionRecords p left join sickPerson s  on s.id = p.sickPersonID where p.id=?";
          
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.CommandText = CommandText;
            sqlite_cmd.Parameters.AddWithValue("1", id);
            
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();

            PrescriptionRecords prescriptionRecords = new PrescriptionRecords();
            // One patient object is created outside the loop and reused, which is why repeated
            // rows overwrite rather than accumulate.
            SickPerson sickPerson2 = new SickPerson();

            while (reader.Read())
            {
                String patientName = "";
                String patientSex = "";
                int patientAge = 0;
                String patientAddressPhone = "";
                int isPay = 0;
                String ageUnit = "";
                String patientIDCode = "";


                // Each nullable column is checked against DBNull before its typed getter runs, so
                // the typed getters only see non-NULL values and missing data falls back to the
                // defaults declared above.
                if (reader.GetValue(reader.GetOrdinal("patientName")) != DBNull.Value)
                {
                    patientName = reader.GetString(reader.GetOrdinal("patientName"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientSex")) != DBNull.Value)
                {
                    patientSex = reader.GetString(reader.GetOrdinal("patientSex"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAddressPhone")) != DBNull.Value)
                {
                    patientAddressPhone = reader.GetString(reader.GetOrdinal("patientAddressPhone"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAge")) != DBNull.Value)
                {
                    patientAge = reader.GetInt32(reader.GetOrdinal("patientAge"));
                }

                
                if (reader.GetValue(reader.GetOrdinal("ageUnit")) != DBNull.Value)
                {
                    ageUnit = reader.GetString(reader.GetOrdinal("ageUnit"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientIDCode")) != DBNull.Value)
                {
                    patientIDCode = reader.GetString(reader.GetOrdinal("patientIDCode"));
                }


                sickPerson2.patientName = patientName;
                sickPerson2.patientAge = patientAge;
                sickPerson2.patientSex = patientSex;
                sickPerson2.patientAddressPhone = patientAddressPhone;
                sickPerson2.isPay = isPay;
                sickPerson2.ageUnit = ageUnit;
                sickPerson2.patientIDCode = patientIDCode;



                String department = "";
                String diagnosis = "";
                String allergicHistory = "";
                String prescription = "";
                String doctor = "";
                String pharmacist = "";
                String reviewPerson = "";               
                int numbers = 0;
                String srecordComplain = "";
                String srecordMedicalHistory = "";
                String srecordOldMedicalHistory = "";
                String srecordPersonalHistory = "";
                String srecordAllergicHistory = "";
                String srecordHealthCheck = "";
                String srecordAccessoryHealthCheck = "";
                String srecordRecordDiagnosis = "";
                String srecordTreat = "";
                String Injection = "";
                int prescriptionType = 0;
                // No column feeds this value, so userMedicineHouseID is always 0 from this method.
                // The list column is read into userMedicineHouseIDList instead.
                int userMedicineHouseID = 0;
                String userMedicineHouseIDList = "";

               
                // "id" here is the prescription record's id. It is read without a NULL check, like
                // visitTime and the three fees, so the row must have values in those columns.
                String recordId = reader.GetString(reader.GetOrdinal("id"));
                // Read with GetDateTime. The list queries below read the same column as text and
                // parse it with Convert.ToDateTime.
                DateTime visitTime = reader.GetDateTime(reader.GetOrdinal("visitTime"));
                if (reader.GetValue(reader.GetOrdinal("department")) != DBNull.Value)
                {
                    department = reader.GetString(reader.GetOrdinal("department"));
                }
                if (reader.GetValue(reader.GetOrdinal("diagnosis")) != DBNull.Value)
                {
                    diagnosis = reader.GetString(reader.GetOrdinal("diagnosis"));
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

                // The three fee columns are read directly as decimals with no NULL fallback.
                decimal medicineFee = reader.GetDecimal(reader.GetOrdinal("medicineFee"));
                decimal otherFee = reader.GetDecimal(reader.GetOrdinal("otherFee"));
                decimal totalFee = reader.GetDecimal(reader.GetOrdinal("totalFee"));
                if (reader.GetValue(reader.GetOrdinal("recordComplain")) != DBNull.Value)
                {
                    srecordComplain = reader.GetString(reader.GetOrdinal("recordComplain"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordMedicalHistory")) != DBNull.Value)
                {
                    srecordMedicalHistory = reader.GetString(reader.GetOrdinal("recordMedicalHistory"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordOldMedicalHistory")) != DBNull.Value)
                {
                    srecordOldMedicalHistory = reader.GetString(reader.GetOrdinal("recordOldMedicalHistory"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordPersonalHistory")) != DBNull.Value)
                {
                    srecordPersonalHistory = reader.GetString(reader.GetOrdinal("recordPersonalHistory"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordAllergicHistory")) != DBNull.Value)
                {
                    srecordAllergicHistory = reader.GetString(reader.GetOrdinal("recordAllergicHistory"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordHealthCheck")) != DBNull.Value)
                {
                    srecordHealthCheck = reader.GetString(reader.GetOrdinal("recordHealthCheck"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordAccessoryHealthCheck")) != DBNull.Value)
                {
                    srecordAccessoryHealthCheck = reader.GetString(reader.GetOrdinal("recordAccessoryHealthCheck"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordRecordDiagnosis")) != DBNull.Value)
                {
                    srecordRecordDiagnosis = reader.GetString(reader.GetOrdinal("recordRecordDiagnosis"));
                }
                if (reader.GetValue(reader.GetOrdinal("recordTreat")) != DBNull.Value)
                {
                    srecordTreat = reader.GetString(reader.GetOrdinal("recordTreat"));
                }

                if (reader.GetValue(reader.GetOrdinal("injection")) != DBNull.Value)
                {
                    Injection = reader.GetString(reader.GetOrdinal("injection"));
                }
                if (reader.GetValue(reader.GetOrdinal("prescriptionType")) != DBNull.Value)
                {
                    prescriptionType = reader.GetInt32(reader.GetOrdinal("prescriptionType"));
                }


                // For a NULL column GetValue returns DBNull.Value, which passes this test and
                // converts to "", so NULL still ends up as an empty string. Any non-text value is
                // converted with ToString, for example an integer 12 becomes "12".
                if (reader.GetValue(reader.GetOrdinal("userMedicineHouseIDList")) != null)
                {
                    userMedicineHouseIDList = reader.GetValue(reader.GetOrdinal("userMedicineHouseIDList")).ToString();
                }

             

               
                prescriptionRecords.id = recordId;
                prescriptionRecords.department = department;
                prescriptionRecords.visitTime = visitTime;
                prescriptionRecords.diagnosis = diagnosis;
                prescriptionRecords.allergicHistory = allergicHistory;
                prescriptionRecords.prescription = prescription;
                prescriptionRecords.doctor = doctor;
                prescriptionRecords.pharmacist = pharmacist;
                prescriptionRecords.reviewPerson = reviewPerson;
               
                prescriptionRecords.numbers = numbers;
                prescriptionRecords.medicineFee = medicineFee;
                prescriptionRecords.otherFee = otherFee;
                prescriptionRecords.totalFee = totalFee;
                prescriptionRecords.recordComplain = srecordComplain;
                prescriptionRecords.recordMedicalHistory = srecordMedicalHistory;
                prescriptionRecords.recordOldMedicalHistory = srecordOldMedicalHistory;
                prescriptionRecords.recordPersonalHistory = srecordPersonalHistory;
                prescriptionRecords.recordAllergicHistory = srecordAllergicHistory;
                prescriptionRecords.recordHealthCheck = srecordHealthCheck;
                prescriptionRecords.recordAccessoryHealthCheck = srecordAccessoryHealthCheck;
                prescriptionRecords.recordRecordDiagnosis = srecordRecordDiagnosis;
                prescriptionRecords.recordTreat = srecordTreat;
                prescriptionRecords.injection = Injection;
                prescriptionRecords.prescriptionType = prescriptionType;
                prescriptionRecords.userMedicineHouseID = userMedicineHouseID;
                prescriptionRecords.userMedicineHouseIDList = userMedicineHouseIDList;
                // Attaches the patient part filled above. When the join found no patient, it
                // carries "" and 0 defaults rather than null.
                prescriptionRecords.sickPerson = sickPerson2;


            }
      
            sqliteHelper.CloseConnection();

            return prescriptionRecords;
        }

        /**
         回收站 查询
         * */
        public List<SickPerson> recyclebin()
        {

            // Returns one SickPerson per prescription record with isDel=0, combining patient
            // columns with that record's id, diagnosis, visit time, total fee and paid flag. The
            // isDel condition is on the right side of the left join, so patients without any
            // record fail the filter and are not listed. A patient with three such records appears
            // three times.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
           
            String CommandText = "";
            // s.* supplies the patient's id, and the record's id is aliased to
            // prescriptionRecordsID, so GetOrdinal("id") below resolves to the patient.
            CommandText = "select s.*,p.id as prescriptionRecordsID,p.diagnosis,p.visitTime,p.totalFee,p.isPay from sickPerson s left join prescriptionRecords p on s.id = p.sickPersonID where p.isDel=0";
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.CommandText = CommandText;
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            List<SickPerson> sickPersonList = new List<SickPerson>();
            while (reader.Read())
            {
                SickPerson sickPerson = new SickPerson();
                String patientName = "";
                String patientSex = "";
                int patientAge = 0;
                String diagnosis = "";
                String patientAddressPhone = "";
                int isPay = 0;
                // Read without a NULL check. The isDel filter only passes rows where a record was
                // joined, so this column has a value on every row returned.
                String prescriptionRecordsID = reader.GetString(reader.GetOrdinal("prescriptionRecordsID"));
                String id = reader.GetString(reader.GetOrdinal("id"));
                if (reader.GetValue(reader.GetOrdinal("patientName")) != DBNull.Value)
                {
                    patientName = reader.GetString(reader.GetOrdinal("patientName"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientSex")) != DBNull.Value)
                {
                    patientSex = reader.GetString(reader.GetOrdinal("patientSex"));
                }
                if (reader.GetValue(reader.GetOrdinal("diagnosis")) != DBNull.Value)
                {
                    diagnosis = reader.GetString(reader.GetOrdinal("diagnosis"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAddressPhone")) != DBNull.Value)
                {
                    patientAddressPhone = reader.GetString(reader.GetOrdinal("patientAddressPhone"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAge")) != DBNull.Value)
                {
                    patientAge = reader.GetInt32(reader.GetOrdinal("patientAge"));
                }

                if (reader.GetValue(reader.GetOrdinal("isPay")) != DBNull.Value)
                {
                    isPay = reader.GetInt32(reader.GetOrdinal("isPay"));
                }


                // visitTime is read as text and parsed with Convert.ToDateTime, which uses the
                // current culture; the stored text must be in a form that culture accepts.
                DateTime visitTime = Convert.ToDateTime(reader.GetString(reader.GetOrdinal("visitTime")));
                decimal totalFee = reader.GetDecimal(reader.GetOrdinal("totalFee"));
                // Only the listed fields are copied; ageUnit is not read by this query path,
                // unlike findByCreatedDate.
                sickPerson.id = id;
                sickPerson.patientName = patientName;
                sickPerson.patientAge = patientAge;
                sickPerson.patientSex = patientSex;
                sickPerson.patientAddressPhone = patientAddressPhone;
                sickPerson.diagnosis = diagnosis;
                sickPerson.visitTime = visitTime; 
                sickPerson.totalFee = totalFee;
                sickPerson.isPay = isPay;
                sickPerson.prescriptionRecordsID = prescriptionRecordsID;
                sickPersonList.Add(sickPerson);


            }
            sqliteHelper.CloseConnection();

            return sickPersonList;
        }

        /**
         根据createdate查找
         * */
        public List<SickPerson> findByCreatedDate(DateTime startDate,DateTime endDate,string name) {
           
            
            // Lists patient-record pairs whose record has isDel=1 and whose visitTime lies between
            // startDate and endDate, with both ends inclusive. An optional search term narrows the
            // list further. Rows come back in whatever order SQLite produces, and a patient
            // appears once per matching record.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "";


            // A non-empty name picks the query with an extra condition. Despite the parameter
            // name, that condition matches sortIndex or patientAddressPhone, not patientName. For
            // name "li", both extra parameters become "%li%", and any row whose sortIndex or
            // patientAddressPhone contains "li" passes.
            if (!String.IsNullOrEmpty(name))
            {
                CommandText = "select s.*,p.id as prescriptionRecordsID,p.diagnosis,p.visitTime,p.totalFee,p.isPay from sickPerson s left join prescriptionRecords p on s.id = p.sickPersonID where p.visitTime>=? and p.visitTime<=?and (s.sortIndex like ? or  s.patientAddressPhone like ?) and p.isDel=1";
            }
            else
            {
                CommandText = "select s.*,p.id as prescriptionRecordsID,p.diagnosis,p.visitTime,p.totalFee,p.isPay from sickPerson s left join prescriptionRecords p on s.id = p.sickPersonID where p.visitTime>=? and p.visitTime<=? and p.isDel=1";
            }
        
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.CommandText = CommandText;
            // The two bounds fill the first two placeholders in both query forms, so they must be
            // added before the optional pair.
            sqlite_cmd.Parameters.AddWithValue("1", startDate);
            sqlite_cmd.Parameters.AddWithValue("2", endDate);
            // Uses the same test as the query choice above, so four values are bound for the
            // four-placeholder query and two for the two-placeholder query.
            if (!String.IsNullOrEmpty(name))
            {
                sqlite_cmd.Parameters.AddWithValue("3", "%" + name + "%");
                sqlite_cmd.Parameters.AddWithValue("4", "%" + name + "%");
            }
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();

            List<SickPerson> sickPersonList = new List<SickPerson>();


            while (reader.Read())
            {
                SickPerson sickPerson = new SickPerson();
                String patientName = "";
                String patientSex = "";
                int patientAge = 0;
                String diagnosis = "";
                String patientAddressPhone = "";
                int isPay = 0;
                // Read without a NULL check; the isDel=1 filter only passes rows that have a
                // joined record.
                String prescriptionRecordsID = reader.GetString(reader.GetOrdinal("prescriptionRecordsID"));
                String ageUnit = "";
                String id = reader.GetString(reader.GetOrdinal("id"));
                if (reader.GetValue(reader.GetOrdinal("patientName")) != DBNull.Value)
                {
                    patientName = reader.GetString(reader.GetOrdinal("patientName"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientSex")) != DBNull.Value)
                {
                    patientSex = reader.GetString(reader.GetOrdinal("patientSex"));
                }
                if (reader.GetValue(reader.GetOrdinal("diagnosis")) != DBNull.Value)
                {
                    diagnosis = reader.GetString(reader.GetOrdinal("diagnosis"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAddressPhone")) != DBNull.Value)
                {
                    patientAddressPhone = reader.GetString(reader.GetOrdinal("patientAddressPhone"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAge")) != DBNull.Value)
                {
                    patientAge = reader.GetInt32(reader.GetOrdinal("patientAge"));
                }

                if (reader.GetValue(reader.GetOrdinal("isPay")) != DBNull.Value)
                {
                    isPay = reader.GetInt32(reader.GetOrdinal("isPay"));
                }

                // ageUnit is copied here, so this listing carries the age unit, unlike recyclebin.
                if (reader.GetValue(reader.GetOrdinal("ageUnit")) != DBNull.Value)
                {
                    ageUnit = reader.GetString(reader.GetOrdinal("ageUnit"));
                }
                // Parsed from text with the current culture, as in recyclebin.
                DateTime visitTime = Convert.ToDateTime( reader.GetString(reader.GetOrdinal("visitTime")));
                decimal totalFee = reader.GetDecimal(reader.GetOrdinal("totalFee"));
                sickPerson.id = id;
                sickPerson.patientName = patientName;
                sickPerson.patientAge = patientAge;
                sickPerson.patientSex = patientSex;
                sickPerson.patientAddressPhone = patientAddressPhone;
                sickPerson.diagnosis = diagnosis;
                sickPerson.visitTime = visitTime; 
                sickPerson.totalFee = totalFee;
                sickPerson.isPay = isPay;
                sickPerson.ageUnit = ageUnit;
                sickPerson.prescriptionRecordsID = prescriptionRecordsID;
                sickPersonList.Add(sickPerson);


            }
            sqliteHelper.CloseConnection();

            return sickPersonList;
        }


        
        /**
         查找最大id
         * */
        public string queryid()
        {
            // Returns the largest id in sickPerson as a string, or "" when the table is empty. Ids
            // written by insert are 32-character hex text, so max compares them as text and
            // returns the greatest string, not the most recently inserted row.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
         
            String CommandText = "select max(id) as id from sickPerson";
            SQLiteCommand  sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.CommandText = CommandText;
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            string max_id = "";
            while (reader.Read())
            {
                // An aggregate without GROUP BY yields exactly one row, and that row holds NULL
                // for an empty table. This check is what turns that case into "".
                if (reader.GetValue(reader.GetOrdinal("id")) != DBNull.Value)
                {
                    max_id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
               


            }
            sqliteHelper.CloseConnection();

            return max_id;
        }

        /**
         根据IDCode查找
         * */
        public string findByPatientIDCode(SickPerson sickPerson)
        {
            // Returns the id of a patient whose patientIDCode equals the given object's, or "" if
            // none. If several patients share the code, the loop keeps the last row read, and
            // SQLite does not guarantee that order.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "select id as id from sickPerson where patientIDCode=?";
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            // Only patientIDCode is taken from the argument; the other fields of the passed
            // SickPerson are ignored.
            sqlite_cmd.Parameters.AddWithValue("1", sickPerson.patientIDCode);
            sqlite_cmd.CommandText = CommandText;
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            string id = "";
            while (reader.Read())
            {
                if (reader.GetValue(reader.GetOrdinal("id")) != DBNull.Value)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }

            }
            sqliteHelper.CloseConnection();

            return id;
        }


        /**
根据地址进行模糊查询
*/
        public List<SickPerson> listPatientAddressPhone(String patientAddressPhone2)
        {

            // Substring search on patientAddressPhone. The term is wrapped in % on both sides, so
            // "138" matches any value containing "138". A null or empty argument gives "%%", which
            // matches every row with a non-NULL patientAddressPhone. SQLite LIKE ignores case for
            // ASCII letters.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "select * from sickPerson where patientAddressPhone   like ?";
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.CommandText = CommandText;
            sqlite_cmd.Parameters.AddWithValue("1", "%" + patientAddressPhone2 + "%");
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();

            List<SickPerson> sickPersonList = new List<SickPerson>();


            while (reader.Read())
            {
                // A new object per row. Only id, name, sex, ID code and address/phone are copied
                // onto it, so age, ageUnit and sortIndex keep the SickPerson defaults.
                SickPerson sickPerson3 = new SickPerson();
                String patientName = "";
                String patientSex = "";
                String patientIDCode = "";
                String patientAddressPhone = "";
                int patientAge = 0;
                // The row's id is read without a NULL check; it is the key that insert always
                // fills.
                String id = reader.GetString(reader.GetOrdinal("id"));
                if (reader.GetValue(reader.GetOrdinal("patientName")) != DBNull.Value)
                {
                    patientName = reader.GetString(reader.GetOrdinal("patientName"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientSex")) != DBNull.Value)
                {
                    patientSex = reader.GetString(reader.GetOrdinal("patientSex"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientIDCode")) != DBNull.Value)
                {
                    patientIDCode = reader.GetString(reader.GetOrdinal("patientIDCode"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAddressPhone")) != DBNull.Value)
                {
                    patientAddressPhone = reader.GetString(reader.GetOrdinal("patientAddressPhone"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAge")) != DBNull.Value)
                {
                    patientAge = reader.GetInt32(reader.GetOrdinal("patientAge"));
                }
              
                sickPerson3.id = id;
                sickPerson3.patientName = patientName;
                sickPerson3.patientSex = patientSex;
                sickPerson3.patientIDCode = patientIDCode;
                sickPerson3.patientAddressPhone = patientAddressPhone;

                sickPersonList.Add(sickPerson3);


            }
            sqliteHelper.CloseConnection();

            return sickPersonList;
        }

                /**
根据姓名进行模糊查询
*/
        public List<SickPerson> listPatientName(String patientName2)
        {

            // Substring search that matches either sortIndex or patientName; the same %term% value
            // is bound to both placeholders. A row is returned once even if both columns match.
            // The fields filled are the same five as in listPatientAddressPhone.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "select * from sickPerson where sortIndex   like ? or patientName like ?";
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.CommandText = CommandText;
            // Both placeholders need their own bound value, although they carry the same text.
            sqlite_cmd.Parameters.AddWithValue("1", "%" + patientName2 + "%");
            sqlite_cmd.Parameters.AddWithValue("2", "%" + patientName2 + "%");
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();

            List<SickPerson> sickPersonList = new List<SickPerson>();


            while (reader.Read())
            {
                SickPerson sickPerson3 = new SickPerson();
                String patientName = "";
                String patientSex = "";
                String patientIDCode = "";
                String patientAddressPhone = "";
                int patientAge = 0;
                String id = reader.GetString(reader.GetOrdinal("id"));
                if (reader.GetValue(reader.GetOrdinal("patientName")) != DBNull.Value)
                {
                    patientName = reader.GetString(reader.GetOrdinal("patientName"));
                }
                Console.WriteLine(reader.GetValue(reader.GetOrdinal("patientSex")) != null);
                if (reader.GetValue(reader.GetOrdinal("patientSex")) != DBNull.Value)
                {
                    patientSex = reader.GetString(reader.GetOrdinal("patientSex"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientIDCode")) != DBNull.Value)
                {
                    patientIDCode = reader.GetString(reader.GetOrdinal("patientIDCode"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAddressPhone")) != DBNull.Value)
                {
                    patientAddressPhone = reader.GetString(reader.GetOrdinal("patientAddressPhone"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAge")) != DBNull.Value)
                {
                    patientAge = reader.GetInt32(reader.GetOrdinal("patientAge"));
                }
              
                sickPerson3.id = id;
                sickPerson3.patientName = patientName;
                sickPerson3.patientSex = patientSex;
                sickPerson3.patientIDCode = patientIDCode;
                sickPerson3.patientAddressPhone = patientAddressPhone;
                
                sickPersonList.Add(sickPerson3);


            }
            sqliteHelper.CloseConnection();

            return sickPersonList;
        }
        /**
         根据姓名和IDCode查找
         * */
        public string findByNameandIDCode(SickPerson sickPerson)
        {
            // Returns the id of a patient whose ID code and name both match exactly, or "". As
            // with findByPatientIDCode, the last row read wins when several match.
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "select id as id from sickPerson where patientIDCode=? and patientName=?";
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.Parameters.AddWithValue("1", sickPerson.patientIDCode);
            sqlite_cmd.Parameters.AddWithValue("2", sickPerson.patientName);
            sqlite_cmd.CommandText = CommandText;
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            String id = "";
            while (reader.Read())
            {
                // GetValue yields DBNull.Value rather than null for a NULL column, so this test
                // passes every time. Convert.ToString(DBNull.Value) returns "", so a NULL id still
                // produces "".
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }

            }
            sqliteHelper.CloseConnection();

            return id;
        }

        /// <summary>
        /// Loads every stored field of one patient, including ageUnit and sortIndex, and is what
        /// update relies on to rebuild its sync payload. With no match, a new SickPerson with no
        /// fields set comes back instead of null, so callers cannot tell "not found" from the
        /// returned reference alone.
        /// </summary>
        public SickPerson findByID(String id2)
        {
            SqliteHelper sqliteHelper;
            sqliteHelper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection con = sqliteHelper.dbConnection;
            SQLiteCommand sqlite_cmd;
            String CommandText = "select * from sickPerson where id=?";
         
            sqlite_cmd = sqliteHelper.dbConnection.CreateCommand();
            sqlite_cmd.Parameters.AddWithValue("1", id2);
            sqlite_cmd.CommandText = CommandText;
            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            SickPerson sickPerson = new SickPerson();
            while (reader.Read())
            {
               
                String name = "";
                String sex = "";
                String IDCode = "";
                String addressPhone = "";
                int age = 0;
                String ageUnit = "";

                // The primary key is read without a NULL check, while the other columns fall back
                // to "" or 0.
                String id1 = reader.GetString(reader.GetOrdinal("id"));

                String searchIndex = "";
                // sortIndex is converted with ToString, so a stored number 5 becomes "5" and a
                // NULL becomes "", because DBNull converts to an empty string.
                if (reader.GetValue(reader.GetOrdinal("sortIndex")) != null)
                {
                    searchIndex = reader.GetValue(reader.GetOrdinal("sortIndex")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("patientName")) != DBNull.Value)
                {
                    name = reader.GetString(reader.GetOrdinal("patientName"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientSex")) != DBNull.Value)
                {
                    sex = reader.GetString(reader.GetOrdinal("patientSex"));
                }
                if (reader.GetValue(reader.GetOrdinal("patientIDCode")) != DBNull.Value)
                {
                    IDCode = reader.GetString(reader.GetOrdinal("patientIDCode"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAddressPhone")) != DBNull.Value)
                {
                    addressPhone = reader.GetString(reader.GetOrdinal("patientAddressPhone"));
                }

                if (reader.GetValue(reader.GetOrdinal("patientAge")) != DBNull.Value)
                {
                    age = reader.GetInt32(reader.GetOrdinal("patientAge"));
                }

                if (reader.GetValue(reader.GetOrdinal("ageUnit")) != DBNull.Value)
                {
                    ageUnit = reader.GetString(reader.GetOrdinal("ageUnit"));
                }






                sickPerson.id = id1;
                sickPerson.patientName = name;
                sickPerson.patientSex = sex;
                sickPerson.patientIDCode = IDCode;
                sickPerson.patientAddressPhone = addressPhone;
                sickPerson.patientAge = age;
                sickPerson.ageUnit = ageUnit;
                sickPerson.sortIndex = searchIndex;

            }
            // The object is returned after the connection is closed. It holds plain copies of the
            // column values, not a live view of the row.
            sqliteHelper.CloseConnection();
            return sickPerson;
        }
    }
}

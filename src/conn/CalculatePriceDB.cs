/*
 * Stores and reads calculatePrice rows in the local SQLite database, each row tied to a
 * prescription record through its prescriptionRecords value. Each method opens its own
 * SqliteHelper connection with Startup.dbName and Startup.dbPwd and closes it before returning.
 * Writes run inside a transaction. insert and deleteByID then queue a SyncRecording through the
 * shared syncRecordingDB field, with the row as JSON and operation 1 for an insert or 3 for a
 * delete; updateByPrescriptionRecords queues none. deleteByID calls listByPrescriptionRecords
 * before it deletes, because the rows' ids are needed afterwards to build the delete sync records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using velvolio.entity;
using velvolio.jsonSerialization;
namespace velvolio.conn
{
    class CalculatePriceDB
    {
        /// <summary>
        /// Inserts one row under a new id and the current time. It then copies that id, the time
        /// and isDel 1 back into the caller's object, so the JSON queued for syncing matches what
        /// was stored.
        /// </summary>
        public void insert(CalculatePrice calculatePrice)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteTransaction transaction = conn.BeginTransaction();
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                // Format "N" gives 32 lowercase hex digits with no hyphens; the same value becomes
                // both the row id and the synced id.
                string guid = Guid.NewGuid().ToString("N");
                DateTime time = DateTime.Now;
                // Each ? is filled from the parameter added in the same position below, so the
                // column list and the AddWithValue calls must keep the same order.
                string sql = "insert into calculatePrice(id,name,quantity,unit,unitPrice,price,bucket,prescriptionRecords,createDate,companyID,userDataID,drugTypeID,userMedicineHouseID,isDel) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                cmd.Parameters.AddWithValue("1", guid);
                cmd.Parameters.AddWithValue("2", calculatePrice.name);
                cmd.Parameters.AddWithValue("3", calculatePrice.quantity);
                cmd.Parameters.AddWithValue("4", calculatePrice.unit);
                cmd.Parameters.AddWithValue("5", calculatePrice.unitPrice);
                cmd.Parameters.AddWithValue("6", calculatePrice.price);
                cmd.Parameters.AddWithValue("7", calculatePrice.bucket);
                cmd.Parameters.AddWithValue("8", calculatePrice.prescriptionRecords);
                // createDate comes from the local clock, not from the caller's object.
                cmd.Parameters.AddWithValue("9", time);
                cmd.Parameters.AddWithValue("10", calculatePrice.companyID);
                cmd.Parameters.AddWithValue("11", calculatePrice.userDataID);
                cmd.Parameters.AddWithValue("12", calculatePrice.drugTypeID);
                cmd.Parameters.AddWithValue("13", calculatePrice.userMedicineHouseID);
                // Every new row starts with isDel 1, the value findByVisitTime filters on and
                // deleteByID looks up.
                cmd.Parameters.AddWithValue("14", 1);
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                // The sync record is written only after this commit, so a failed insert never
                // queues a change. If writing the sync record throws, the row stays committed and
                // the catch skips the rollback of the finished transaction.
                transaction.Commit();
                sh.CloseConnection();

                calculatePrice.createDate = time;
                calculatePrice.id = guid;
                calculatePrice.isDel = 1;
                String json = JsonHelper.json(calculatePrice);
                SyncRecording syncRecording = new SyncRecording();
                syncRecording.syncjson = json;
                // Operation 1 marks an insert; deleteByID uses 3 for a delete.
                syncRecording.operation = 1;
                syncRecording.tableName = "calculatePrice";
                syncRecordingDB.insert(syncRecording);
            }
            catch
            {
                // Once Commit has run, the transaction no longer holds a connection, so Rollback
                // runs only for failures before the commit; the exception is rethrown in both
                // cases.
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Removes every row whose prescriptionRecords equals the argument, not a single id, then
        /// queues one delete sync record for each row it read beforehand.
        /// </summary>
        public void deleteByID(string prescriptionRecords)
        {

            // Rows are read first, with isDel 1 and no ordering, because their ids are gone after
            // the delete. Rows with another isDel value are deleted too, but they get no sync
            // record.
            List<CalculatePrice> calculatePriceList = this.listByPrescriptionRecords(prescriptionRecords, 1, 0);

            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteTransaction transaction = sh.dbConnection.BeginTransaction();
            SQLiteCommand cmd = sh.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {

                string sql = "delete from calculatePrice where prescriptionRecords=?";
                cmd.Parameters.AddWithValue("1", prescriptionRecords);
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                // The sync loop runs only after this commit, so delete records are queued only for
                // a finished delete.
                transaction.Commit();
                sh.CloseConnection();
                foreach (CalculatePrice calculatePrice in calculatePriceList)
                {
                    // The delete payload carries just the id and the current company's id from
                    // CompanyStatic.id; every other property keeps its default.
                    CalculatePrice calculatePrice2 = new CalculatePrice();
                    calculatePrice2.id = calculatePrice.id;
                    calculatePrice2.companyID = CompanyStatic.id;
                    //syncjson json字符串
                    string json = JsonHelper.json(calculatePrice2);
                    SyncRecording syncRecording = new SyncRecording();
                    syncRecording.syncjson = json;
                    syncRecording.operation = 3;
                    syncRecording.tableName = "calculatePrice";
                    syncRecordingDB.insert(syncRecording);
                }
                
            }
            catch
            {
                if (transaction.Connection != null) transaction.Rollback();
                throw;
            }

        }

        /// <summary>
        /// Sets isDel on every row of one prescription record in a transaction. Unlike insert and
        /// deleteByID, it queues no sync record.
        /// </summary>
        public void updateByPrescriptionRecords(int isDel, string prescriptionRecords)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteTransaction transaction = sh.dbConnection.BeginTransaction();
            SQLiteCommand cmd = sh.dbConnection.CreateCommand();
            cmd.Transaction = transaction;
            try
            {
                string sql = "update calculatePrice  set isDel=?   where prescriptionRecords=?";
                cmd.Parameters.AddWithValue("1", isDel);
                cmd.Parameters.AddWithValue("2", prescriptionRecords);
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                transaction.Commit();
                sh.CloseConnection();

            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// bucketCal picks the order: 1 sorts by bucket descending, 2 sorts it ascending, and any
        /// other value leaves the order to SQLite. Only rows matching both the prescription record
        /// and isDel2 are returned.
        /// </summary>
        public List<CalculatePrice> listByPrescriptionRecords(string prescriptionRecords2, int isDel2, int bucketCal)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            string sql = "select * from calculatePrice where prescriptionRecords=? and  isDel=?";
            if (bucketCal == 1)
            {
                sql = "select * from calculatePrice where prescriptionRecords=? and  isDel=? order by bucket desc";
            }
            if (bucketCal == 2)
            {
                sql = "select * from calculatePrice where prescriptionRecords=? and  isDel=? order by bucket";
            }
            cmd.Parameters.AddWithValue("1", prescriptionRecords2);
            cmd.Parameters.AddWithValue("2", isDel2);
            cmd.CommandText = sql;
            SQLiteDataReader reader = cmd.ExecuteReader();
            List<CalculatePrice> calculatePriceList = new List<CalculatePrice>();
            while (reader.Read())
            {

                string name = "";
                int quantity = 0;
                string unit = "";
                decimal unitPrice = 0;
                decimal price = 0;
                string bucket = "";
                // The id is read as text. A NULL id would become an empty string here rather than
                // throw.
                string ID = reader.GetValue(reader.GetOrdinal("id")).ToString();
                // A SQL NULL comes back as DBNull.Value, not null. ToString turns DBNull into an
                // empty string, and the numeric columns are converted only when not DBNull.
                if (reader.GetValue(reader.GetOrdinal("name")) != null)
                {
                    name = reader.GetValue(reader.GetOrdinal("name")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("quantity")) != DBNull.Value)
                {
                    // Convert.ToInt32 narrows SQLite's 64-bit integer, so a stored value above
                    // int.MaxValue throws OverflowException.
                    quantity = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("quantity")));
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("unitPrice")) != DBNull.Value)
                {
                    unitPrice = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("unitPrice")));
                }
                if (reader.GetValue(reader.GetOrdinal("price")) != DBNull.Value)
                {
                    price = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("price")));
                }
                if (reader.GetValue(reader.GetOrdinal("bucket")) != null)
                {
                    bucket = reader.GetValue(reader.GetOrdinal("bucket")).ToString();
                }

                // Only name, quantity, unit, unitPrice, price, bucket and id are filled.
                // prescriptionRecords, companyID and the other properties keep their defaults.
                CalculatePrice calculatePrice = new CalculatePrice();
                calculatePrice.name = name;
                calculatePrice.quantity = quantity;
                calculatePrice.unit = unit;
                calculatePrice.unitPrice = unitPrice;
                calculatePrice.price = price;
                calculatePrice.bucket = bucket;
                calculatePrice.id = ID;
                calculatePriceList.Add(calculatePrice);

            }
            sh.CloseConnection();
            return calculatePriceList;
        }
        /// <summary>
        /// Returns every row for calculatePrice2.prescriptionRecords, whatever its isDel value,
        /// with no ordering. Each object also carries userMedicineHouseID and drugTypeID, but not
        /// its id.
        /// </summary>
        public List<CalculatePrice> listAllByPrescriptionRecords(CalculatePrice calculatePrice2)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            string sql = "select * from calculatePrice where prescriptionRecords=?";
            cmd.Parameters.AddWithValue("1", calculatePrice2.prescriptionRecords);
            cmd.Parameters.AddWithValue("2", calculatePrice2.isDel);
            cmd.CommandText = sql;
            SQLiteDataReader reader = cmd.ExecuteReader();
            List<CalculatePrice> calculatePriceList = new List<CalculatePrice>();
            while (reader.Read())
            {

                string name = "";
                int quantity = 0;
                string unit = "";
                decimal unitPrice = 0;
                decimal price = 0;
                string bucket = "";
                string userMedicineHouseID = "";
                int drugTypeID = 0;
                if (reader.GetValue(reader.GetOrdinal("name")) != DBNull.Value)
                {
                    // GetString is reached only after the DBNull check, so a NULL name leaves name
                    // as "".
                    name = reader.GetString(reader.GetOrdinal("name"));
                }
                if (reader.GetValue(reader.GetOrdinal("quantity")) != DBNull.Value)
                {
                    quantity = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("quantity")));
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("unitPrice")) != DBNull.Value)
                {
                    unitPrice = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("unitPrice")));
                }
                if (reader.GetValue(reader.GetOrdinal("price")) != DBNull.Value)
                {
                    price = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("price")));
                }
                if (reader.GetValue(reader.GetOrdinal("bucket")) != null)
                {
                    bucket = reader.GetValue(reader.GetOrdinal("bucket")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("userMedicineHouseID")) != null)
                {
                    userMedicineHouseID = Convert.ToString(reader.GetValue(reader.GetOrdinal("userMedicineHouseID")));
                }
                if (reader.GetValue(reader.GetOrdinal("drugTypeID")) != DBNull.Value)
                {
                    // A NULL drugTypeID stays 0, the same value findByVisitTime treats as "all
                    // types".
                    drugTypeID = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("drugTypeID")));
                }
                CalculatePrice calculatePrice = new CalculatePrice();
                calculatePrice.name = name;
                calculatePrice.quantity = quantity;
                calculatePrice.unit = unit;
                calculatePrice.unitPrice = unitPrice;
                calculatePrice.price = price;
                calculatePrice.bucket = bucket;
                calculatePrice.userMedicineHouseID = userMedicineHouseID;
                calculatePrice.drugTypeID = drugTypeID;
                calculatePriceList.Add(calculatePrice);

            }
            sh.CloseConnection();
            return calculatePriceList;
        }
        /// <summary>
        /// Totals the live rows (isDel 1) of prescription records whose visitTime lies between
        /// startTime and endTime, both ends inclusive. Rows are grouped by name. For example, two
        /// rows named X with quantities 2 and 3 and prices 4.5 and 6 come back as one X with
        /// quantity 5 and price 10.5. A drugTypeID of 0 means every type.
        /// </summary>
        public List<CalculatePrice> findByVisitTime(int drugTypeID, DateTime startTime, DateTime endTime)
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            string sql = "";
            if (drugTypeID == 0)
            {
                // The WHERE on p.visitTime drops rows with no matching prescription record, since
                // comparisons with NULL are never true. c.id and c.unit are bare columns, so
                // SQLite takes them from one row of each group.
                sql = "select c.id, c.name,sum(c.quantity) as quantity,c.unit ,sum(c.price) as price from calculatePrice c left join prescriptionRecords p on c.prescriptionRecords = p.id where p.visitTime>=? and p.visitTime<=? and c.isDel=1 group by c.name ";
            }
            else
            {
                sql = "select c.id, c.name,sum(c.quantity) as quantity,c.unit ,sum(c.price) as price from calculatePrice c left join prescriptionRecords p on c.prescriptionRecords = p.id where p.visitTime>=? and p.visitTime<=? and c.isDel=1 and c.drugTypeID =? group by c.name ";
            }
          
            cmd.CommandText = sql;
            // CommandTimeout is in seconds.
            cmd.CommandTimeout = 3000;
            cmd.Parameters.AddWithValue("1", startTime);
            cmd.Parameters.AddWithValue("2", endTime);
            // The third parameter is bound only when the chosen SQL has a third ?.
            if (drugTypeID != 0)
            {
                cmd.Parameters.AddWithValue("3", drugTypeID);
            }
            SQLiteDataReader reader = cmd.ExecuteReader();
            List<CalculatePrice> calculatePriceList = new List<CalculatePrice>();
            while (reader.Read())
            {

                string name = "";
                int quantity = 0;
                string unit = "";
                decimal price = 0;
                // GetString requires the grouped id to be non-NULL text.
                string ID = reader.GetString(reader.GetOrdinal("id"));
                if (reader.GetValue(reader.GetOrdinal("name")) != null)
                {
                    name = reader.GetValue(reader.GetOrdinal("name")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("quantity")) != DBNull.Value)
                {
                    // sum() of integers comes back as a 64-bit value and is narrowed here, so a
                    // total above int.MaxValue throws.
                    quantity = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("quantity")));
                }
                if (reader.GetValue(reader.GetOrdinal("unit")) != null)
                {
                    unit = reader.GetValue(reader.GetOrdinal("unit")).ToString();
                }
                if (reader.GetValue(reader.GetOrdinal("price")) != DBNull.Value)
                {
                    price = Convert.ToDecimal(reader.GetValue(reader.GetOrdinal("price")));
                }
                CalculatePrice calculatePrice = new CalculatePrice();
                calculatePrice.id = ID;
                calculatePrice.name = name;
                calculatePrice.quantity = quantity;
                calculatePrice.unit = unit;
                calculatePrice.price = price;
                calculatePriceList.Add(calculatePrice);

            }
            reader.Close();
            sh.CloseConnection();
            return calculatePriceList;
        }

        /// <summary>
        /// Returns the largest id as text, the ids being 32-hex GUIDs, or "" if the table is empty.
        /// </summary>
        public string queryid()
        {
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            string sql = "select max(id) as id from calculatePrice";
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            SQLiteDataReader reader = cmd.ExecuteReader();
            string id = "";
            while (reader.Read())
            {
                // max() over an empty table still returns one row holding NULL, so the DBNull test
                // keeps id as "" in that case.
                if (reader.GetValue(reader.GetOrdinal("id")) != null && reader.GetValue(reader.GetOrdinal("id")) != DBNull.Value)
                {
                    id = Convert.ToString(reader.GetValue(reader.GetOrdinal("id")));
                }
            }
            sh.CloseConnection();
            return id;
        }
        /// <summary>
        /// Shared by insert and deleteByID to queue the sync records written after their commits.
        /// </summary>
        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
    }
}

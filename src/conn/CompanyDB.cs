/*
 * Updates rows of the company table and, after each successful update, logs a JSON snapshot of the
 * row as stored through SyncRecordingDB. Each update builds its own SqliteHelper connection, runs
 * one parameterized statement inside a transaction, rolls back and rethrows on failure, and closes
 * the connection in a finally block. Only after the commit does it reread the row with findById on
 * a fresh connection, serialize it with JsonHelper, and insert a SyncRecording tagged with table
 * "company" and operation 2. updateById clears the password before serializing, while
 * updatePasswordById keeps it.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using velvolio.entity;
using velvolio.jsonSerialization;

namespace velvolio.conn
{
    public class CompanyDB
    {
          /// <summary>
          /// Shared by both update methods, so every sync record from this class goes through this
          /// one instance.
          /// </summary>
          private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
        /// <summary>
        /// Writes seven columns only; password, companyCode, addTime and the contact fields are
        /// left as stored. If no row has c.id, zero rows change, the commit still succeeds, and a
        /// sync record is built from the fresh Company that findById returns unfilled.
        /// </summary>
        public void updateById(Company c)
        {
            string sql = @"update company set companyTitle=?,doctors=?,pharmacist=?,reviewPerson=?,paymentMethods=?,divisions=?,numbers=? where id =?";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName,Startup.dbPwd);
            SQLiteConnection conn = sqliteHelper.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            // The transaction is opened on the same connection that created cmd, so the statement
            // and the commit share one connection.
            SQLiteTransaction tr = sqliteHelper.dbConnection.BeginTransaction();
            cmd.Transaction = tr;
            cmd.CommandText = sql;
            // ADO.NET counts CommandTimeout in seconds, so 3000 allows up to 50 minutes.
            cmd.CommandTimeout = 3000;
            try
            {
                // The names "1".."8" are the positions of the ? placeholders, and id goes last to
                // match the where clause.
                cmd.Parameters.AddWithValue("1", c.companyTitle);
                cmd.Parameters.AddWithValue("2", c.doctors);
                cmd.Parameters.AddWithValue("3", c.pharmacist);
                cmd.Parameters.AddWithValue("4", c.reviewPerson);
                cmd.Parameters.AddWithValue("5", c.paymentMethods);
                cmd.Parameters.AddWithValue("6", c.divisions);
                cmd.Parameters.AddWithValue("7", c.numbers);
                cmd.Parameters.AddWithValue("8", c.id);
                cmd.ExecuteNonQuery();
                tr.Commit();
            }
            catch
            {
                // Undoes the update and rethrows with the original stack trace. Control never
                // reaches the sync step, so a failed update leaves no log entry.
                tr.Rollback();
                throw;
            }
            finally
            {
                // Closes the connection on both the success path and the failure path before
                // findById opens its own.
                sqliteHelper.CloseConnection();
            }
            // This runs only after a commit, as the catch rethrows. findById opens its own
            // connection to read the row as it is stored.
            Company c1 = findById(c.id);
            // Clears the password on the copy read back, not on the caller's c, so the logged JSON
            // carries no password value.
            c1.password = null;
            string ss = JsonHelper.json(c1); SyncRecording sr = new SyncRecording();
            sr.syncjson = ss;
            // Both update methods log with operation 2 and the table name "company".
            sr.operation = 2;
            sr.tableName = "company";
            syncRecordingDB.insert(sr);
        }
          /// <summary>
          /// Changes only the password column and follows the same commit, reread and log sequence
          /// as updateById.
          /// </summary>
          public void updatePasswordById(Company c)
        {
            string sql = @"update company set password=? where id =?";
            SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName,Startup.dbPwd);
            SQLiteConnection conn = sqliteHelper.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            SQLiteTransaction tr = sqliteHelper.dbConnection.BeginTransaction();
            cmd.Transaction = tr;
            cmd.CommandText = sql;
            cmd.CommandTimeout = 3000;
            try
            {
                cmd.Parameters.AddWithValue("1", c.password);
                cmd.Parameters.AddWithValue("2", c.id);
                cmd.ExecuteNonQuery();
                tr.Commit();
            }
            catch
            {
                tr.Rollback();
                throw;
            }
            finally
            {
                sqliteHelper.CloseConnection();
            }
            // Unlike updateById, the password is left on c1, so the logged JSON includes the new
            // password value as it was read back.
            Company c1 = findById(c.id);
            string ss = JsonHelper.json(c1);
            SyncRecording sr = new SyncRecording();
            sr.syncjson = ss;
            sr.operation = 2;
            sr.tableName = "company";
            syncRecordingDB.insert(sr);
        }
          /// <summary>
          /// Returns a new Company filled from the matching row. If no row matches, the loop never
          /// runs and the object keeps its default field values. If several rows match, each pass
          /// overwrites the fields, so the last row read wins.
          /// </summary>
          private static Company findById(String selectID)
          {
              string sql = @"select * from company where id =?";
              SqliteHelper sqliteHelper = new SqliteHelper(Startup.dbName,Startup.dbPwd);
              SQLiteConnection conn = sqliteHelper.dbConnection;
              SQLiteCommand cmd = conn.CreateCommand();
              cmd.CommandText = sql;
              cmd.Parameters.AddWithValue("1", selectID);
              SQLiteDataReader sqReader = cmd.ExecuteReader();
              Company c = new Company();
              while (sqReader.Read())
              {
                  string companyCode = "";
                  // addTime is read directly as a DateTime, with no check of the kind used for the
                  // other columns.
                  DateTime addTime = sqReader.GetDateTime(sqReader.GetOrdinal("addTime"));
                  string company_name = "";
                  string companyTitle = "";
                  string contact = "";
                  string contact_phone = "";
                  string address = "";
                  string password = "";
                  string doctors = "";
                  string pharmacist = "";
                  string reviewPerson = "";
                  int numbers = 0;
                  string paymentMethods = "";
                  string divisions = "";
                  string id = "";
                  // For a NULL column, GetValue returns DBNull.Value rather than null, so these
                  // checks pass. DBNull.ToString() then yields an empty string, so a NULL contact
                  // becomes "".
                  if (sqReader.GetValue(sqReader.GetOrdinal("companyCode")) != null)
                  {
                      companyCode = sqReader.GetValue(sqReader.GetOrdinal("companyCode")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("company_name")) != null)
                  {
                      company_name = sqReader.GetValue(sqReader.GetOrdinal("company_name")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("companyTitle")) != null)
                  {
                      companyTitle = sqReader.GetValue(sqReader.GetOrdinal("companyTitle")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("contact")) != null)
                  {
                      contact = sqReader.GetValue(sqReader.GetOrdinal("contact")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("contact_phone")) != null)
                  {
                      contact_phone = sqReader.GetValue(sqReader.GetOrdinal("contact_phone")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("address")) != null)
                  {
                      address = sqReader.GetValue(sqReader.GetOrdinal("address")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("password")) != null)
                  {
                      password = sqReader.GetValue(sqReader.GetOrdinal("password")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("doctors")) != null)
                  {
                      doctors = sqReader.GetValue(sqReader.GetOrdinal("doctors")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("pharmacist")) != null)
                  {
                      pharmacist = sqReader.GetValue(sqReader.GetOrdinal("pharmacist")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("reviewPerson")) != null)
                  {
                      reviewPerson = sqReader.GetValue(sqReader.GetOrdinal("reviewPerson")).ToString();
                  }
                  // Convert.ToInt32 throws InvalidCastException on DBNull.Value, so a NULL numbers
                  // column is skipped and falls back to 0.
                  if (sqReader.GetValue(sqReader.GetOrdinal("numbers")) != DBNull.Value)
                  {
                      numbers = Convert.ToInt32(sqReader.GetValue(sqReader.GetOrdinal("numbers")));
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("paymentMethods")) != null)
                  {
                      paymentMethods = sqReader.GetValue(sqReader.GetOrdinal("paymentMethods")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("divisions")) != null)
                  {
                      divisions = sqReader.GetValue(sqReader.GetOrdinal("divisions")).ToString();
                  }
                  if (sqReader.GetValue(sqReader.GetOrdinal("id")) != null)
                  {
                      id = sqReader.GetValue(sqReader.GetOrdinal("id")).ToString();
                  }
                  // The fields are copied into c only here, after every column of the current row
                  // has been read.
                  c.id= id;
                  c.companyCode=companyCode;
                  c.addTime= addTime;
                  c.company_name= company_name;
                  c.companyTitle= companyTitle;
                  c.contact= contact;
                  c.contact_phone= contact_phone;
                  c.address= address;
                  c.password= password;
                  c.doctors= doctors;
                  c.pharmacist= pharmacist;
                  c.reviewPerson= reviewPerson;
                  c.numbers= numbers;
                  c.paymentMethods= paymentMethods;
                  c.divisions= divisions;                 
              }
              // Closes the connection before returning, so callers receive a detached object and
              // no open reader.
              sqliteHelper.CloseConnection();
              return c;
          }
    }
}

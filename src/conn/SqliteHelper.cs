/*
 * Opens a password-keyed SQLite connection to a database file in a per-company folder under the
 * machine-wide application data directory. It also offers helpers that build SQL text and run it
 * on that connection. Every builder goes through one of two ExecuteQuery overloads, which keep the
 * latest command and reader in fields. CloseConnection then cancels, closes and clears them along
 * with the connection. The static opened flag is shared by every instance in the process and only
 * decides which constructor branch runs. Other classes also use the public dbConnection directly
 * to create their own commands and transactions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio.conn
{
    public class SqliteHelper
    {
        /// <summary>
        /// Set after the first successful open in this process.
        /// </summary>
        private static bool opened = false;
        /// <summary>
        /// Public so callers can create commands and transactions on it directly. It stays null
        /// when the constructor runs neither branch, and CloseConnection sets it back to null.
        /// </summary>
        public System.Data.SQLite.SQLiteConnection dbConnection;

        //Sqlite command we will use as needed
        private System.Data.SQLite.SQLiteCommand dbCommand;

        //Sqlite Data Reader
        private System.Data.SQLite.SQLiteDataReader dataReader;

        /// <summary>
        /// Carries DataSource and Password into the connection string. A fresh builder is made on
        /// every open path, so nothing carries over between instances.
        /// </summary>
        private System.Data.SQLite.SQLiteConnectionStringBuilder dbConnectionstr;

        /// <summary>
        /// This constructor opens a database connection with password
        /// </summary>
        /// <param name="connectionString">Specifies the name of database to be opened</param>
        /// <param name="sqliteDatabasePwd">Sets the password required for connection</param>
        public SqliteHelper(string connectionString, string sqliteDatabasePwd)
        {
            // Both branches do the same work and differ only in that the first sets opened. If the
            // password or CompanyStatic.id is null or empty, neither branch runs, nothing throws,
            // and dbConnection stays null.
            try
            {
                if (!string.IsNullOrEmpty(sqliteDatabasePwd) && !string.IsNullOrEmpty(CompanyStatic.id) && !opened)
                {
                    dbConnection = new System.Data.SQLite.SQLiteConnection(); 
                    dbConnectionstr = new System.Data.SQLite.SQLiteConnectionStringBuilder();
                    string path = Path.Combine(
                       Environment.GetFolderPath(
                           Environment.SpecialFolder.CommonApplicationData),
                           Application.ProductName);
                    // The company id becomes a subfolder, so each company gets its own database
                    // file. For example, connectionString "app.db" and id "42" give
                    // <CommonApplicationData>\<ProductName>\42\app.db.
                    path = path + "\\" + CompanyStatic.id;
                    // CreateDirectory also creates the ProductName folder if it is missing, so the
                    // first open can create the file in a fresh location.
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    path = Path.Combine(path, connectionString);


                    dbConnectionstr.DataSource = path;
                    // SQLCipher cannot rekey a plain file, so a new file is keyed as it is opened.
                    dbConnectionstr.Password = sqliteDatabasePwd;
                    dbConnection.ConnectionString = dbConnectionstr.ToString();
                    // Open creates the database file if it does not exist. An exception here jumps
                    // to the catch block, which repeats the same steps.
                    dbConnection.Open();
                    opened = true;
                }
                else if

               (!string.IsNullOrEmpty(sqliteDatabasePwd) && !string.IsNullOrEmpty(CompanyStatic.id) && (opened))
                {
                    dbConnection = new System.Data.SQLite.SQLiteConnection();
                    dbConnectionstr = new System.Data.SQLite.SQLiteConnectionStringBuilder();
                    string path = Path.Combine(
                       Environment.GetFolderPath(
                           Environment.SpecialFolder.CommonApplicationData),
                           Application.ProductName);
                    path = path + "\\" + CompanyStatic.id;
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    path = Path.Combine(path, connectionString);
                    dbConnectionstr.DataSource = path;
                    dbConnectionstr.Password = sqliteDatabasePwd;
                    dbConnection.ConnectionString = dbConnectionstr.ToString();
                    dbConnection.Open();
                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch lands here and reopens with the password in the
                // connection string, then sets opened so later calls take the second branch. An
                // exception thrown here is not caught and reaches the caller.
                dbConnection = new System.Data.SQLite.SQLiteConnection();
                dbConnectionstr = new System.Data.SQLite.SQLiteConnectionStringBuilder();
                string path = Path.Combine(
                   Environment.GetFolderPath(
                       Environment.SpecialFolder.CommonApplicationData),
                       Application.ProductName);
                path = path + "\\" + CompanyStatic.id;
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                path = Path.Combine(path, connectionString);
                dbConnectionstr.DataSource = path;
                dbConnectionstr.Password = sqliteDatabasePwd;
                dbConnection.ConnectionString = dbConnectionstr.ToString();
                dbConnection.Open();
                opened = true;
                // The first exception is logged only after the retry has opened. If the retry
                // throws, this line is never reached and nothing is logged.
                Log(ex.ToString());
            }
        }

        /// <summary>
        /// On failure the error is logged and rethrown to the caller.
        /// </summary>
        public System.Data.SQLite.SQLiteDataReader ExecuteQuery(string queryString)
        {
            try
            {
                // The command and reader go into fields, so each call replaces the pair from the
                // previous call on this instance, and CloseConnection only reaches the latest
                // pair. The returned reader stays open until the caller or CloseConnection closes
                // it.
                dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = queryString;
                dataReader = dbCommand.ExecuteReader();
            }
            catch (Exception e)
            {
                // Only the message is logged here, unlike the constructor, which logs the full
                // exception. The bare throw then passes the original exception on with its stack
                // trace.
                Log(e.Message);
                throw;
            }
            return dataReader;
        }

        /// <summary>
        /// Parameters are named "1", "2", ... in list order, the positions of the "?" placeholders
        /// from left to right.
        /// </summary>
        private System.Data.SQLite.SQLiteDataReader ExecuteQuery(string queryString, List<string> values)
        {
            try
            {
                dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = queryString;
                for (int i = 0; i < values.Count; ++i)
                {
                    // Each value is bound as a string, so numeric columns receive text and rely on
                    // SQLite's column affinity to convert it.
                    dbCommand.Parameters.AddWithValue((i + 1).ToString(), values[i]);
                }
                dataReader = dbCommand.ExecuteReader();
            }
            catch (Exception e)
            {
                Log(e.Message);
                throw;
            }
            return dataReader;
        }

        /// <summary>
        /// The command is cancelled and the reader closed before the connection closes. Each field
        /// is then set to null, so a second call finds nothing left to close.
        /// </summary>
        public void CloseConnection()
        {
            if (dbCommand != null)
                dbCommand.Cancel();
            dbCommand = null;
            if (dataReader != null)
                dataReader.Close();
            dataReader = null;
            if (dbConnection != null)
                dbConnection.Close();
            dbConnection = null;
        }

        public System.Data.SQLite.SQLiteDataReader ReadFullTable(
           string tableName
        )
        {
            // tableName goes into the SQL text as given, so it must be a valid table name, quoted
            // by the caller if needed.
            string queryString =
                "SELECT * FROM " + tableName;
            return ExecuteQuery(queryString);
        }

        /// <summary>
        /// Runs any complete statement text unchanged through ExecuteQuery. For an INSERT, the
        /// returned reader holds no rows.
        /// </summary>
        public System.Data.SQLite.SQLiteDataReader InsertValues(string queryString)
        {
            return ExecuteQuery(queryString);
        }

        public System.Data.SQLite.SQLiteDataReader UpdateValues(
           string tableName,
           string[] colNames,
           string[] colValues,
           string key,
           string value,
           string operation
        )
        {
            // Mismatched lengths throw before any SQL is built. An empty colNames array passes
            // this check and then fails at colNames[0] with IndexOutOfRangeException.
            if (colNames.Length != colValues.Length)
            {
                throw new System.Data.SQLite.SQLiteException("colNames.Length!=colValues.Length");
            }
            List<string> values = new List<string>();
            // Column names, key and operation go into the SQL text, while the values are bound.
            // Example: table t, colNames {a,b}, colValues {1,2}, key id, operation =, value 5 give
            // UPDATE t SET a=?, b=? WHERE id=? with parameters 1, 2, 5.
            string queryString = "UPDATE " + tableName + " SET " + colNames[0] + "=?";
            values.Add(colValues[0]);
            for (int i = 1; i < colValues.Length; ++i)
            {
                queryString += ", " + colNames[i] + "=?";
                values.Add(colValues[i]);
            }
            // operation is joined with no spaces around it, so it must be a bare operator such as
            // =, < or <>. The WHERE value is added last to fill the last placeholder.
            queryString += " WHERE " + key + operation + "?";
            values.Add(value);
            return ExecuteQuery(queryString, values);
        }

        public System.Data.SQLite.SQLiteDataReader UpdateValues(
          string tableName,
          string[] colNames,
          string[] colValues,
          string key1,
          string value1,
          string operation,
          string key2,
          string value2
       )
        {
            if (colNames.Length != colValues.Length)
            {
                throw new System.Data.SQLite.SQLiteException("colNames.Length!=colValues.Length");
            }
            List<string> values = new List<string>();
            string queryString = "UPDATE " + tableName + " SET " + colNames[0] + "=?";
            values.Add(colValues[0]);
            for (int i = 1; i < colValues.Length; ++i)
            {
                queryString += ", " + colNames[i] + "=?";
                values.Add(colValues[i]);
            }
            // One operation serves both keys, and the two conditions are joined with OR. Keys id
            // and code with = give WHERE id=? OR code=?, with value1 then value2 filling the last
            // two parameters.
            queryString += " WHERE " + key1 + operation + "? OR " + key2 + operation + "?";
            values.Add(value1);
            values.Add(value2);
            return ExecuteQuery(queryString, values);
        }

        public System.Data.SQLite.SQLiteDataReader DeleteValuesOR(
           string tableName,
           string[] colNames,
           string[] colValues,
           string[] operations
        )
        {
            // All three arrays must be the same length. An empty set passes this check but fails
            // at colNames[0].
            if ((colNames.Length != colValues.Length) || (operations.Length != colNames.Length) || (operations.Length != colValues.Length))
            {
                throw new System.Data.SQLite.SQLiteException("colNames.Length!=colValues.Length || operations.Length!=colNames.Length || operations.Length!=colValues.Length");
            }
            List<string> values = new List<string>();
            // Each column uses its own operator. colNames {a,b} with operations {=,<} build DELETE
            // FROM t WHERE a=? OR b<?, so a row is removed when any one condition holds.
            string queryString = "DELETE FROM " + tableName + " WHERE " + colNames[0] + operations[0] + "?";
            values.Add(colValues[0]);
            for (int i = 1; i < colValues.Length; ++i)
            {
                queryString += " OR " + colNames[i] + operations[i] + "?";
                values.Add(colValues[i]);
            }
            return ExecuteQuery(queryString, values);
        }
        public System.Data.SQLite.SQLiteDataReader DeleteValuesAND(
          string tableName,
          string[] colNames,
          string[] colValues,
          string[] operations
       )
        {
            if ((colNames.Length != colValues.Length) || (operations.Length != colNames.Length) || (operations.Length != colValues.Length))
            {
                throw new System.Data.SQLite.SQLiteException("colNames.Length!=colValues.Length || operations.Length!=colNames.Length || operations.Length!=colValues.Length");
            }
            List<string> values = new List<string>();
            // Same as DeleteValuesOR except that conditions join with AND, so a row is deleted
            // only when every condition holds, for example WHERE a=? AND b<?.
            string queryString = "DELETE FROM " + tableName + " WHERE " + colNames[0] + operations[0] + "?";
            values.Add(colValues[0]);
            for (int i = 1; i < colValues.Length; ++i)
            {
              
            queryString += " AND " + colNames[i] + operations[i] + "?";
            values.Add(colValues[i]);
            }
            return ExecuteQuery(queryString, values);
        }

        public System.Data.SQLite.SQLiteDataReader CreateTable(
           string tableName,
           string[] colNames,
           string[] colTypes
        )
        {
            // colTypes is not checked against colNames: a shorter colTypes throws
            // IndexOutOfRangeException and extra types are ignored. colNames {id,name} with
            // colTypes {INTEGER,TEXT} build CREATE TABLE IF NOT EXISTS t( id INTEGER, name TEXT
            // ). Because of IF NOT EXISTS, a call on an existing table changes nothing even if its
            // columns differ.
            string queryString = "CREATE TABLE IF NOT EXISTS " + tableName + "( " + colNames[0] + " " + colTypes[0];

            for (int i = 1; i < colNames.Length; ++i)
                queryString += ", " + colNames[i] + " " + colTypes[i];
            queryString += "  ) ";
            return ExecuteQuery(queryString);
        }

        public System.Data.SQLite.SQLiteDataReader ReadTable(
           string tableName,
           string[] items,
           string[] colNames,
           string[] operations,
           string[] colValues

        )
        {
            // Unlike the update and delete helpers, nothing here is bound. Items, column names,
            // operations and colValues are all written into the SQL text, so a text value in
            // colValues must carry its own quotes.
            string queryString = "SELECT " + items[0];
            for (int i = 1; i < items.Length; ++i)
                queryString += ", " + items[i];
            queryString += " FROM " + tableName + " WHERE "
               + colNames[0] + " " + operations[0] + " " + colValues[0];
            for (int i = 0; i < colNames.Length; ++i)
                queryString += " AND " + colNames[i] + " " + operations[i] + " "
                   + colValues[i] + " ";
            return ExecuteQuery(queryString);
        }

        /// <summary>
        /// Writes only to the console, with a fixed class-name prefix; nothing is stored.
        /// </summary>
        public static void Log(string s)
        {
            System.Console.WriteLine("class SqLiteHelper:::" + s);
        }
    }
}

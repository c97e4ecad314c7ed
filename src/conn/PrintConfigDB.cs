/*
 * Keeps the printer chosen for each print template in the printConfig table. updateAll rewrites
 * five fixed template rows in one transaction. findByTemplateName returns one template's printer
 * and falls back to the system default printer. findAll lists the stored printer names in the
 * order the table returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Drawing.Printing;
using velvolio.entity;
namespace velvolio.conn
{
    public class PrintConfigDB
    {
        /// <summary>
        /// printNameList is paired by index with the fixed template order: 0 prescriptionRecords, 1
        /// seek, 2 injection, 3 prescription, 4 statistical. Fewer than five entries makes
        /// printNameList[i] throw and the whole update roll back; entries past the fifth are
        /// ignored. A template with no row is not created, because the UPDATE matches nothing.
        /// </summary>
        public void updateAll(List<String> printNameList)
        {
            // All five rows receive the same editDate.
            DateTime time = DateTime.Now;
            List<String> templateNameLists = new List<string>();
            templateNameLists.Add("prescriptionRecords");
            templateNameLists.Add("seek");
            templateNameLists.Add("injection");
            templateNameLists.Add("prescription");
            templateNameLists.Add("statistical");
            string sql = "update printConfig set printName=?,editDate=? where template =?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            SQLiteTransaction transaction = sh.dbConnection.BeginTransaction();
            cmd.Transaction = transaction;
            cmd.CommandText = sql;
            cmd.CommandTimeout = 3000;
            try
            {
                for (int i = 0; i < templateNameLists.Count; i++)
                {
                    // The command is reused on each pass, so its parameters are cleared before the
                    // next three are bound.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("1", printNameList[i]);
                    cmd.Parameters.AddWithValue("2", time);
                    cmd.Parameters.AddWithValue("3", templateNameLists[i]);
                    cmd.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                // The connection is closed on both the commit path and the rollback path.
                sh.CloseConnection();
            }
        }

        public string findByTemplateName(string templateName)
        {

            string sql = "select * from printConfig where template =?";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("1", templateName);
            SQLiteDataReader reader = cmd.ExecuteReader();
            //返回默认的打印机名称
            string printName = (new PrintDocument()).PrinterSettings.PrinterName;
            // If several rows share the template, the last one read decides the result.
            while (reader.Read())
            {
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    printName = reader.GetValue(reader.GetOrdinal("printName")).ToString();
                }


            }
            sh.CloseConnection();
            return printName;
        }

        /// <summary>
        /// Returns one printer name per printConfig row, in table order rather than the order
        /// updateAll uses, and an empty list if the table has no rows.
        /// </summary>
        public List<String> findAll()
        {
            List<string> printConfigList = new List<string>();
            string sql = "select * from printConfig";
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteConnection conn = sh.dbConnection;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            SQLiteDataReader reader = cmd.ExecuteReader();
            //返回默认的打印机名称
            string printName = (new PrintDocument()).PrinterSettings.PrinterName;
            while (reader.Read())
            {
                if (reader.GetValue(reader.GetOrdinal("id")) != null)
                {
                    // ToString turns a NULL printName into an empty string, not the default
                    // printer.
                    printConfigList.Add(reader.GetValue(reader.GetOrdinal("printName")).ToString());
                }
                else
                {
                    printConfigList.Add(printName);
                }

            }
            sh.CloseConnection();
            return printConfigList;

        }

        SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
    }
}

/*
 * Builds the local SQLite database at startup and fills each table once. go runs a fixed list of
 * steps over one shared helper, sh. Each step creates its table, counts its rows and seeds the
 * table only when it is empty. Seed data comes either from local values (the default printer and
 * the in-memory company record) or from posting the company's token and id to a server list
 * endpoint and inserting the returned rows inside one transaction. A failed insert rolls that
 * table back and rethrows, which ends go before the later steps and before the connection is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace velvolio.entity
{
    /// <summary>
    /// Has only static members, so it is used without an instance. Calling go a second time would
    /// run every step again on the same sh after go has already called CloseConnection on it.
    /// </summary>
    class Startup
    {
        /// <summary>
        /// File name of the local database. It is read only once, when sh is built, so assigning a
        /// new value afterwards does not change which file the open helper uses.
        /// </summary>
        public static string dbName = "alvonor.db";
        /// <summary>
        /// Passed together with dbName to the helper constructor. Like dbName, it takes effect only
        /// through that single construction of sh.
        /// </summary>
        public static string dbPwd = "DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Shared helper, built once when the class is first used. Static initializers run in
        /// declaration order, so dbName and dbPwd already hold their values here. Every step
        /// creates its table through sh and opens its transactions on sh.dbConnection.
        /// </summary>
        public static conn.SqliteHelper sh = new conn.SqliteHelper(dbName, dbPwd);

        /// <summary>
        /// Runs each setup step in a fixed order and then closes the shared connection. In the
        /// shown code no step reads another step's table; each one creates and seeds only its own.
        /// If any step throws, go leaves at that point, so the remaining steps and CloseConnection
        /// do not run.
        /// </summary>
        public static void go()
        {
            // The only step besides company that needs no server. It seeds the print settings from
            // the machine's default printer.
            printConfig();
            userCategory();
            userMedicineHouse();
            drugType();
            prescriptions();
            prescriptionTree();
            prescriptionRecords();
            sickPerson();
            calculatePrice();
            userOrdinaryLanguage();//常用语
            userDiseaseTemplate();
            // company stores the in-memory company record instead of fetching it. It therefore
            // depends on CompanyStatic being filled before go runs. All the server requests depend
            // on this too, because they send CompanyStatic.token and CompanyStatic.id.
            company();
            userRecordComplain();
            userAddressTemplte();
            userDiagnosis();
            // Unlike the other steps, this one only creates its table and inserts nothing.
            syncRecording();
            // Closing comes last because every step above uses sh.dbConnection. It is skipped
            // whenever a step throws.
            sh.CloseConnection();
        }

        //打印设置
        public static void printConfig()
        {
            // Creates printConfig with an autoincrement id. On the first run only, it writes one
            // row per print template, each pointing at the default printer. The names and types
            // arrays are paired by position, and every method below repeats this pattern.
            string[] names = { "id", "template", "printName", "createDate", "editDate" };
            string[] types = { "integer PRIMARY KEY AUTOINCREMENT", "VARCHAR(50)", "VARCHAR(200)", "DATETIME", "DATETIME" };
            // CreateTable runs on every start. The count checks throughout this class only make
            // sense if an existing table keeps its rows here; otherwise every start would see zero
            // rows and download again.
            sh.CreateTable("printConfig", names, types);
            // Any existing row, even a single one, counts as configured. Only a completely empty
            // table is seeded, so printer names that were changed later are never overwritten on a
            // later start.
            int count = conn.PrescriptionTreeDB.count("select count(*) from printConfig");
            if (count == 0)
            {
                // A newly created PrintDocument starts with the system default printer in its
                // PrinterSettings. Its PrinterName is therefore the default printer's name, and
                // that name goes into every template row.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                string defaultPrinterName = pd.PrinterSettings.PrinterName;
                // Five template keys each get a row. On a freshly created table the AUTOINCREMENT
                // ids come out as 1 through 5, in the order the keys are added here.
                List<string> templates = new List<string>();
                templates.Add("prescriptionRecords");
                templates.Add("seek");
                templates.Add("injection");
                templates.Add("prescription");
                templates.Add("statistical");
                // The time is taken once, before the loop, so createDate and editDate are equal on
                // all five rows.
                DateTime now = DateTime.Now;
                // One transaction makes the five inserts land together. If any insert throws, the
                // rollback leaves the table empty, and the count check seeds it again on the next
                // start.
                using (var transaction = sh.dbConnection.BeginTransaction())
                {
                    var cmd = sh.dbConnection.CreateCommand();
                    cmd.Transaction = transaction;
                    try
                    {
                        foreach (var template in templates)
                        {
                            // The insert names no columns, so the values must follow the table's
                            // column order as listed in names: id, template, printName,
                            // createDate, editDate.
                            cmd.CommandText = "insert into printConfig values (?,?,?,?,?)";
                            // NULL in the id slot lets SQLite assign the next integer key for an
                            // INTEGER PRIMARY KEY AUTOINCREMENT column.
                            cmd.Parameters.AddWithValue("1", null);
                            cmd.Parameters.AddWithValue("2", template);
                            cmd.Parameters.AddWithValue("3", defaultPrinterName);
                            cmd.Parameters.AddWithValue("4", now);
                            cmd.Parameters.AddWithValue("5", now);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch
                    {
                        transaction.Rollback();
                        // A bare throw rethrows the same exception with its original stack trace,
                        // so after the rollback the failure still ends go.
                        throw;
                    }
                }
            }
        }

        //处方分类
        public static void userCategory()
        {
            // Creates userCategory and, when it is empty, fills it with the company's categories
            // from the server. Unlike printConfig, the key is a VARCHAR(32) that comes from the
            // server rather than one generated locally.
            RestClient client = new RestClient();
            string[] names = { "id", "userCategoryID", "labelName", "createDate", "drugTypeID", "companyID", "isSync" };
            string[] types = { "VARCHAR(32) PRIMARY KEY ", "VARCHAR(32)", "VARCHAR(50)", "DATETIME", "INT", "VARCHAR(32)", "INT" };
            sh.CreateTable("userCategory", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userCategory");
            if (count == 0)
            {
                // The request body is a UserMedicineHouse with only companyID set. Every server
                // request in this class sends this same query shape, whichever table it fills.
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                // service_token is the same fixed value in every request here. Only the endpoint
                // path differs from one step to the next.
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                // The query is serialized first and stored as a string. The whole envelope is then
                // serialized again, so the query travels as JSON text inside the outer JSON. For
                // example, with a token of "abc" and an id of "42", auth_token becomes "abc,42".
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Post returns the response body as a string, which is parsed on the next line.
                // The path selects the list this table is filled from.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userCategory/listAll");
                // Requests are written with LitJson but responses are read with Newtonsoft.Json.
                // The envelope is read as AuthToken<string> because sprbody carries the payload as
                // a second JSON string.
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                // "00" is the only code treated as success. errorCode must be present, because
                // calling Equals on a null code would throw. Any other code skips seeding, so the
                // table stays empty and is requested again on the next start.
                if (authToken.errorCode.Equals("00"))
                {
                    // Second parse: sprbody is decoded into the category list. An empty list still
                    // commits an empty transaction, which leaves the table empty, so the next
                    // start asks the server again.
                    List<UserCategory> categories = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserCategory>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserCategory s in categories)
                            {
                                // The key and userCategoryID both receive the server's
                                // userCategoryID, so the local key equals the server id. A
                                // duplicate id in the reply would break the primary key and roll
                                // back the whole batch.
                                cmd.CommandText = "insert into userCategory values (?,?,?,?,?,?,?)";
                                cmd.Parameters.AddWithValue("1", s.userCategoryID);
                                cmd.Parameters.AddWithValue("2", s.userCategoryID);
                                cmd.Parameters.AddWithValue("3", s.labelName);
                                cmd.Parameters.AddWithValue("4", s.createDate);
                                cmd.Parameters.AddWithValue("5", s.drugTypeID);
                                cmd.Parameters.AddWithValue("6", s.companyID);
                                // isSync is set to 1 on every row written from the server reply.
                                cmd.Parameters.AddWithValue("7", 1);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // Only the error text is shown. Nothing is thrown, so go continues with the
                    // next step and this table stays empty.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// 处方树
        /// </summary>
        public static void prescriptionTree()
        {
            // Creates prescriptionTree and fills it once from the server's tree nodes. parentID,
            // categoryID and sortIndex are stored exactly as sent; no tree is built or checked
            // here.
            RestClient client = new RestClient();
            string[] names = { "id", "prescriptionTreeID", "name", "categoryID", "sortIndex", "parentID", "companyID", "userDataID", "isSync" };
            // The key is an integer AUTOINCREMENT column, but the inserts below supply it
            // explicitly. SQLite stores a non-null value given for that column as the row key and
            // generates one only when NULL is supplied.
            string[] types = { "integer PRIMARY KEY AUTOINCREMENT", "INT", "VARCHAR(50)", "INT", "INT", "INT", "VARCHAR(32)", "VARCHAR(32)", "INT" };
            sh.CreateTable("prescriptionTree", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from prescriptionTree");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // The tree comes from the prescriptionTree list endpoint, using the same envelope
                // and query as the other steps.
                string responseBody = client.Post(jsonData, "/electronicPrescription/prescriptionTree/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                // This step has no else branch. A reply other than "00" leaves the table empty
                // without any message, unlike most of the other steps.
                if (authToken.errorCode.Equals("00"))
                {
                    List<PrescriptionTree> nodes = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PrescriptionTree>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (PrescriptionTree s in nodes)
                            {
                                cmd.CommandText = "insert into prescriptionTree values (?,?,?,?,?,?,?,?,?)";
                                // prescriptionTreeID is written both as the row key and into its
                                // own column, as the categories are. The two copies therefore
                                // start out equal.
                                cmd.Parameters.AddWithValue("1", s.prescriptionTreeID);
                                cmd.Parameters.AddWithValue("2", s.prescriptionTreeID);
                                cmd.Parameters.AddWithValue("3", s.name);
                                cmd.Parameters.AddWithValue("4", s.categoryID);
                                cmd.Parameters.AddWithValue("5", s.sortIndex);
                                cmd.Parameters.AddWithValue("6", s.parentID);
                                cmd.Parameters.AddWithValue("7", s.companyID);
                                cmd.Parameters.AddWithValue("8", s.userDataID);
                                // isSync, the ninth and last value, is fixed at 1 for downloaded
                                // nodes.
                                cmd.Parameters.AddWithValue("9", 1);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 处方模块
        /// </summary>
        public static void prescriptions()
        {
            // Creates prescriptions, the named prescription templates whose content is stored as
            // TEXT, and fills the table once from the server.
            RestClient client = new RestClient();
            string[] names = { "id", "prescriptionsID", "categoryID", "sortIndex", "templateName", "pinYin", "content", "companyID", "userDataID", "parentID", "isSync", "userMedicineHouseID" };
            // userMedicineHouseID is the twelfth column and comes after isSync. The insert must
            // therefore send it last rather than next to the other id columns.
            string[] types = { "integer PRIMARY KEY AUTOINCREMENT", "INT", "INT", "INT", "VARCHAR(50)", "VARCHAR(50)", "TEXT", "VARCHAR(32)", "VARCHAR(32)", "INT", "INT", "VARCHAR(100)" };
            sh.CreateTable("prescriptions", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from prescriptions");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                string responseBody = client.Post(jsonData, "/electronicPrescription/prescriptions/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                // As in prescriptionTree, a failure code is passed over silently here; no message
                // is shown.
                if (authToken.errorCode.Equals("00"))
                {
                    List<Prescriptions> templates = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Prescriptions>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (Prescriptions s in templates)
                            {
                                // The twelve placeholders match the twelve names. Adding a column
                                // means changing names, types, this string and the parameter list
                                // together.
                                cmd.CommandText = "insert into prescriptions values (?,?,?,?,?,?,?,?,?,?,?,?)";
                                // The server's prescriptionsID goes into the integer key, so local
                                // row keys keep the server numbering.
                                cmd.Parameters.AddWithValue("1", s.prescriptionsID);
                                cmd.Parameters.AddWithValue("2", s.prescriptionsID);
                                cmd.Parameters.AddWithValue("3", s.categoryID);
                                cmd.Parameters.AddWithValue("4", s.sortIndex);
                                cmd.Parameters.AddWithValue("5", s.templateName);
                                cmd.Parameters.AddWithValue("6", s.pinYin);
                                cmd.Parameters.AddWithValue("7", s.content);
                                cmd.Parameters.AddWithValue("8", s.companyID);
                                cmd.Parameters.AddWithValue("9", s.userDataID);
                                cmd.Parameters.AddWithValue("10", s.parentID);
                                // The eleventh value (isSync) is fixed at 1, and the twelfth,
                                // userMedicineHouseID, follows it.
                                cmd.Parameters.AddWithValue("11", 1);
                                cmd.Parameters.AddWithValue("12", s.userMedicineHouseID);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates drugType and fills it once. Here the server object's own id is the key, and
        /// there is no second column holding a copy of it.
        /// </summary>
        public static void drugType()
        {
            RestClient client = new RestClient();
            string[] names = { "id", "drugType", "createDate", "state", "isSync" };
            string[] types = { "integer PRIMARY KEY  AUTOINCREMENT", "VARCHAR(10)", "DATETIME", "INT", "INT" };
            sh.CreateTable("drugType", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from drugType");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Fetched from the drugType list endpoint with the same company-only query as the
                // other steps.
                string responseBody = client.Post(jsonData, "/electronicPrescription/drugType/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<DrugType> drugTypes = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DrugType>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (DrugType u in drugTypes)
                            {
                                cmd.CommandText = "insert into drugType values (?,?,?,?,?)";
                                // u.id goes straight into the integer key. A type the server sends
                                // with id 3 becomes row 3 here.
                                cmd.Parameters.AddWithValue("1", u.id);
                                cmd.Parameters.AddWithValue("2", u.drugType);
                                cmd.Parameters.AddWithValue("3", u.createDate);
                                cmd.Parameters.AddWithValue("4", u.state);
                                // isSync, the last of the five values, is fixed at 1.
                                cmd.Parameters.AddWithValue("5", 1);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // On a failure code the message is shown and go carries on, leaving drugType
                    // empty until a later start succeeds.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        //药品模块
        public static void userMedicineHouse()
        {
            // Creates userMedicineHouse, the medicine list, and fills it once. It calls a
            // listByUserDataID endpoint rather than listAll, yet still sends the same query with
            // only companyID set.
            RestClient client = new RestClient();
            string[] names = { "id", "userMedicineHouseID", "medicine_name", "standard", "dosage", "unit", "price", "bucket", "alphabetic", "userCategoryID", "drugTypeID", "checkAlphabetic", "userDataID", "companyID", "createDate", "isDel", "isSync" };
            // Seventeen columns, with price stored as DECIMAL. The key is the server's VARCHAR(32)
            // id, so a duplicate id in the reply rolls back the whole list.
            string[] types = { "VARCHAR(32) PRIMARY KEY ", "VARCHAR(32)", "VARCHAR(50)", "VARCHAR(50)", "VARCHAR(50)", "VARCHAR(10)", "DECIMAL", "VARCHAR(50)", "VARCHAR(100)", "VARCHAR(32)", "INT", "VARCHAR(100)", "VARCHAR(32)", "VARCHAR(32)", "DATETIME", "INT", "INT" };
            sh.CreateTable("userMedicineHouse", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userMedicineHouse");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // The endpoint path is the only part of the request that differs from the other
                // steps.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userMedicineHouse/listByUserDataID");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<UserMedicineHouse> userMedicineHouses = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserMedicineHouse>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserMedicineHouse s in userMedicineHouses)
                            {
                                cmd.CommandText = "insert into userMedicineHouse values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                // The key and userMedicineHouseID both take the server id,
                                // matching the pattern used for categories.
                                cmd.Parameters.AddWithValue("1", s.userMedicineHouseID);
                                cmd.Parameters.AddWithValue("2", s.userMedicineHouseID);
                                cmd.Parameters.AddWithValue("3", s.medicine_name);
                                cmd.Parameters.AddWithValue("4", s.standard);
                                cmd.Parameters.AddWithValue("5", s.dosage);
                                cmd.Parameters.AddWithValue("6", s.unit);
                                // price is passed through exactly as the server sent it; nothing
                                // is calculated here.
                                cmd.Parameters.AddWithValue("7", s.price);
                                cmd.Parameters.AddWithValue("8", s.bucket);
                                cmd.Parameters.AddWithValue("9", s.alphabetic);
                                cmd.Parameters.AddWithValue("10", s.userCategoryID);
                                cmd.Parameters.AddWithValue("11", s.drugTypeID);
                                cmd.Parameters.AddWithValue("12", s.checkAlphabetic);
                                cmd.Parameters.AddWithValue("13", s.userDataID);
                                cmd.Parameters.AddWithValue("14", s.companyID);
                                cmd.Parameters.AddWithValue("15", s.createDate);
                                // Both isDel (the sixteenth value) and isSync (the seventeenth)
                                // receive the constant 1. The downloaded objects' own values for
                                // these fields are not used.
                                cmd.Parameters.AddWithValue("16", 1);
                                cmd.Parameters.AddWithValue("17", 1);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // The message is shown and no exception is raised, so the medicine list stays
                    // empty until a later start succeeds.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// Creates the company table and stores the current company as its single row. No server
        /// call is made, because every value comes from CompanyStatic.
        /// </summary>
        public static void company()
        {
            string[] names = { "id", "companyCode", "addTime", "company_name", "companyTitle", "contact", "contact_phone", "address", "password", "doctors", "pharmacist", "reviewPerson", "numbers", "paymentMethods", "divisions", "lastlogintime", "experienceExpireDate", "isPay" };
            // The key is declared NOT NULL, so CompanyStatic.id must hold a value. Otherwise the
            // insert fails, the rollback runs and go stops.
            string[] types = { "VARCHAR(32) PRIMARY KEY NOT NULL", "VARCHAR(10)", "DATETIME", "VARCHAR(50)", "VARCHAR(50)", "VARCHAR(50)", "VARCHAR(20)", "VARCHAR(100)", "VARCHAR(20)", "VARCHAR(20)", "VARCHAR(20)", "VARCHAR(20)", "INT", "VARCHAR(30)", "VARCHAR(30)", "DATETIME", "DATETIME", "INT" };
            sh.CreateTable("company", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from company");
            // Seeded only when empty. A company row that is already stored is never refreshed from
            // CompanyStatic on later starts, even if those values have changed.
            if (count == 0)
            {
                // Even for a single row, the transaction gives the same rollback-and-rethrow
                // behaviour as the other steps.
                using (var transaction = sh.dbConnection.BeginTransaction())
                {
                    var cmd = sh.dbConnection.CreateCommand();
                    cmd.Transaction = transaction;
                    try
                    {
                        cmd.CommandText = "insert into company values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        cmd.Parameters.AddWithValue("1", CompanyStatic.id);
                        cmd.Parameters.AddWithValue("2", CompanyStatic.companyCode);
                        cmd.Parameters.AddWithValue("3", CompanyStatic.addTime);
                        cmd.Parameters.AddWithValue("4", CompanyStatic.company_name);
                        cmd.Parameters.AddWithValue("5", CompanyStatic.companyTitle);
                        cmd.Parameters.AddWithValue("6", CompanyStatic.contact);
                        cmd.Parameters.AddWithValue("7", CompanyStatic.contact_phone);
                        cmd.Parameters.AddWithValue("8", CompanyStatic.address);
                        // password is written as NULL, but the ninth value must still be supplied
                        // so that the later values keep their positions.
                        cmd.Parameters.AddWithValue("9", null);
                        cmd.Parameters.AddWithValue("10", CompanyStatic.doctors);
                        cmd.Parameters.AddWithValue("11", CompanyStatic.pharmacist);
                        cmd.Parameters.AddWithValue("12", CompanyStatic.reviewPerson);
                        cmd.Parameters.AddWithValue("13", CompanyStatic.numbers);
                        cmd.Parameters.AddWithValue("14", CompanyStatic.paymentMethods);
                        cmd.Parameters.AddWithValue("15", CompanyStatic.divisions);
                        cmd.Parameters.AddWithValue("16", CompanyStatic.lastlogintime);
                        cmd.Parameters.AddWithValue("17", CompanyStatic.experienceExpireDate);
                        cmd.Parameters.AddWithValue("18", CompanyStatic.isPay);
                        // There is no loop here, so exactly one row is written when the table is
                        // empty.
                        cmd.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// /处方记录
        /// </summary>
        public static void prescriptionRecords()
        {
            // Creates prescriptionRecords, the widest table at 33 columns, and fills it once from
            // the server's records.
            RestClient client = new RestClient();
            string[] names = { "id", "prescriptionRecordsID", "sickPersonID","department", " visitTime", "diagnosis", "allergicHistory", "prescription", "doctor", "pharmacist", "reviewPerson", "numbers", "medicineFee", "otherFee", "totalFee", "companyID", "userDataID", "prescriptionNumber", "MedicalCertificateNum", "recordComplain", "recordMedicalHistory", "recordOldMedicalHistory", "recordPersonalHistory", "recordAllergicHistory", "recordHealthCheck", "recordAccessoryHealthCheck", "recordRecordDiagnosis", "recordTreat", "injection", "prescriptionType", "isDel", "isPay", "userMedicineHouseIDList" };
            // The fee columns use DECIMAL(10,3), and the record* text fields are VARCHAR(200). The
            // key is the server's VARCHAR(32) id.
            string[] types = { "VARCHAR(32) PRIMARY KEY ", "INT", "VARCHAR(32)", "VARCHAR(50)", "DATETIME", "VARCHAR(100)", "VARCHAR(50)", "TEXT", "VARCHAR(20)", "VARCHAR(20)", "VARCHAR(20)", "INT", "DECIMAL(10,3)", "DECIMAL(10,3)", "DECIMAL(10,3)", "VARCHAR(32)", "VARCHAR(32)", "INT", "VARCHAR(50)", "VARCHAR(100)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "INT", "INT", "INT", "VARCHAR(200)" };
            sh.CreateTable("prescriptionRecords", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from prescriptionRecords");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Records come from the prescriptionRecords list endpoint, using the same
                // company-only query.
                string responseBody = client.Post(jsonData, "/electronicPrescription/prescriptionRecords/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<PrescriptionRecords> records = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PrescriptionRecords>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (PrescriptionRecords s in records)
                            {
                                // There are 33 placeholders. If the count does not match the
                                // table, every insert fails, the batch rolls back and the table
                                // stays empty.
                                cmd.CommandText = "insert into prescriptionRecords values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                // The key and prescriptionRecordsID both take the server id, as in
                                // the other downloaded tables.
                                cmd.Parameters.AddWithValue("1", s.prescriptionRecordsID);
                                cmd.Parameters.AddWithValue("2", s.prescriptionRecordsID);
                                cmd.Parameters.AddWithValue("3", s.sickPersonID);
                                cmd.Parameters.AddWithValue("4", s.department);
                                cmd.Parameters.AddWithValue("5", s.visitTime);
                                cmd.Parameters.AddWithValue("6", s.diagnosis);
                                cmd.Parameters.AddWithValue("7", s.allergicHistory);
                                cmd.Parameters.AddWithValue("8", s.prescription);
                                cmd.Parameters.AddWithValue("9", s.doctor);
                                cmd.Parameters.AddWithValue("10", s.pharmacist);
                                cmd.Parameters.AddWithValue("11", s.reviewPerson);
                                cmd.Parameters.AddWithValue("12", s.numbers);
                                cmd.Parameters.AddWithValue("13", s.medicineFee);
                                cmd.Parameters.AddWithValue("14", s.otherFee);
                                // totalFee is stored as received. It is not recomputed from
                                // medicineFee and otherFee here.
                                cmd.Parameters.AddWithValue("15", s.totalFee);
                                cmd.Parameters.AddWithValue("16", s.companyID);
                                cmd.Parameters.AddWithValue("17", s.userDataID);
                                cmd.Parameters.AddWithValue("18", s.prescriptionNumber);
                                cmd.Parameters.AddWithValue("19", s.MedicalCertificateNum);
                                cmd.Parameters.AddWithValue("20", s.recordComplain);
                                cmd.Parameters.AddWithValue("21", s.recordMedicalHistory);
                                cmd.Parameters.AddWithValue("22", s.recordOldMedicalHistory);
                                cmd.Parameters.AddWithValue("23", s.recordPersonalHistory);
                                cmd.Parameters.AddWithValue("24", s.recordAllergicHistory);
                                cmd.Parameters.AddWithValue("25", s.recordHealthCheck);
                                cmd.Parameters.AddWithValue("26", s.recordAccessoryHealthCheck);
                                cmd.Parameters.AddWithValue("27", s.recordRecordDiagnosis);
                                cmd.Parameters.AddWithValue("28", s.recordTreat);
                                cmd.Parameters.AddWithValue("29", s.injection);
                                cmd.Parameters.AddWithValue("30", s.prescriptionType);
                                // The value written here is a constant rather than the record's
                                // own field.
                                cmd.Parameters.AddWithValue("31", 1);//isDel
                                cmd.Parameters.AddWithValue("32", s.isPay);
                                // The ID list is stored as a single string in one VARCHAR(200)
                                // column, exactly as received.
                                cmd.Parameters.AddWithValue("33", s.userMedicineHouseIDList);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // The message is shown and go moves on without records.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// 病人
        /// </summary>
        public static void sickPerson()
        {
            // Creates sickPerson, the patient table, and fills it once. It has no isSync or isDel
            // column, so every value comes from the server objects.
            RestClient client = new RestClient();
            string[] names = { "id","sickPersonID", "patientName", "patientSex", "patientIDCode", "patientAddressPhone", "patientAge", "createDate", "ageUnit", "sortIndex" };
            // sickPersonID is an INT column next to the VARCHAR(32) key, and both receive the same
            // server id.
            string[] types = { "VARCHAR(32) PRIMARY KEY ","INT", "VARCHAR(20)", "VARCHAR(10)", "VARCHAR(20)", "VARCHAR(100)","INT","DATETIME", "VARCHAR(20)", "VARCHAR(50)" };
            sh.CreateTable("sickPerson", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from sickPerson");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Patients come from the sickPerson list endpoint with the same envelope.
                string responseBody = client.Post(jsonData, "/electronicPrescription/sickPerson/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<SickPerson> sickPersons = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SickPerson>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (SickPerson s in sickPersons)
                            {
                                cmd.CommandText = "insert into sickPerson values (?,?,?,?,?,?,?,?,?,?)";
                                cmd.Parameters.AddWithValue("1", s.sickPersonID);
                                cmd.Parameters.AddWithValue("2", s.sickPersonID);
                                cmd.Parameters.AddWithValue("3", s.patientName);
                                cmd.Parameters.AddWithValue("4", s.patientSex);
                                cmd.Parameters.AddWithValue("5", s.patientIDCode);
                                cmd.Parameters.AddWithValue("6", s.patientAddressPhone);
                                // Age is stored as a number in patientAge, with its unit kept
                                // separately in ageUnit.
                                cmd.Parameters.AddWithValue("7", s.patientAge);
                                cmd.Parameters.AddWithValue("8", s.createDate);
                                cmd.Parameters.AddWithValue("9", s.ageUnit);
                                // sortIndex, the tenth value, is stored in a VARCHAR(50) column as
                                // sent.
                                cmd.Parameters.AddWithValue("10", s.sortIndex);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // On a failure code the patient table stays empty and only the message is
                    // shown.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// Creates calculatePrice, the priced line items holding quantity, unitPrice and price, and
        /// fills it once from the server.
        /// </summary>
        public static void calculatePrice()
        {
            RestClient client = new RestClient();
            string[] names = { "id", "calculatePriceID", "drugTypeID", "name", "quantity", "unit", "unitPrice", "price", "bucket", "prescriptionRecords", "createDate", "companyID", "userDataID", "userMedicineHouseID", "isDel" };
            // unitPrice and price are both DECIMAL(10,3), and quantity is an INT. Price is stored
            // as received, not recomputed: for quantity 2 at unitPrice 1.5, the row keeps whatever
            // price the server sent.
            string[] types = { "VARCHAR(32) PRIMARY KEY", "VARCHAR(32)", "INT", "VARCHAR(100)", "INT", "VARCHAR(20)", "DECIMAL(10,3)", "DECIMAL(10,3)", "VARCHAR(20)", "VARCHAR(32)", "DATETIME", "VARCHAR(32)", "VARCHAR(32)", "VARCHAR(32)", "INT" };
            sh.CreateTable("calculatePrice", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from calculatePrice");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Line items come from the calculatePrice list endpoint.
                string responseBody = client.Post(jsonData, "/electronicPrescription/calculatePrice/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<CalculatePrice> calculatePrices = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CalculatePrice>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (CalculatePrice s in calculatePrices)
                            {
                                cmd.CommandText = "insert into calculatePrice values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                // The key and calculatePriceID both take the server id.
                                cmd.Parameters.AddWithValue("1", s.calculatePriceID);
                                cmd.Parameters.AddWithValue("2", s.calculatePriceID);
                                cmd.Parameters.AddWithValue("3", s.drugTypeID);
                                cmd.Parameters.AddWithValue("4", s.name);
                                cmd.Parameters.AddWithValue("5", s.quantity);
                                cmd.Parameters.AddWithValue("6", s.unit);
                                cmd.Parameters.AddWithValue("7", s.unitPrice);
                                cmd.Parameters.AddWithValue("8", s.price);
                                cmd.Parameters.AddWithValue("9", s.bucket);
                                // The prescriptionRecords column is a VARCHAR(32) and holds the
                                // server's value unchanged.
                                cmd.Parameters.AddWithValue("10", s.prescriptionRecords);
                                cmd.Parameters.AddWithValue("11", s.createDate);
                                cmd.Parameters.AddWithValue("12", s.companyID);
                                cmd.Parameters.AddWithValue("13", s.userDataID);
                                cmd.Parameters.AddWithValue("14", s.userMedicineHouseID);
                                // isDel, the last value, is fixed at 1 for every downloaded item.
                                cmd.Parameters.AddWithValue("15", 1);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // The message is shown and the table is left empty for the next start.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }

        }
        /// <summary>
        /// Creates userOrdinaryLanguage, stored phrases with their content and pinyin, and fills it
        /// once. The server's userOrdinaryLanguageID becomes the key itself, so there is no
        /// separate ID column.
        /// </summary>
        public static void userOrdinaryLanguage()
        {
            RestClient client = new RestClient();
            string[] names = { "id", "name", "content", "sortIndex", "pinYin", "companyID", "userDataID", "createDate","sortNum" };
            // sortIndex is VARCHAR(100) while sortNum is INT. Ordering by sortIndex therefore
            // compares text, so "10" sorts before "9", whereas sortNum compares numerically.
            string[] types = { "VARCHAR(32) PRIMARY KEY", "VARCHAR(20)", "VARCHAR(200)", "VARCHAR(100)", "VARCHAR(50)", "VARCHAR(32)", "VARCHAR(32)", "DATETIME", "INT" };
            sh.CreateTable("userOrdinaryLanguage", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userOrdinaryLanguage");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Phrases come from the userOrdinaryLanguage list endpoint.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userOrdinaryLanguage/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<UserOrdinaryLanguage> phrases = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserOrdinaryLanguage>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserOrdinaryLanguage u in phrases)
                            {
                                cmd.CommandText = "insert into userOrdinaryLanguage values (?,?,?,?,?,?,?,?,?)";
                                // The server id is the only copy of the identifier stored in this
                                // table.
                                cmd.Parameters.AddWithValue("1", u.userOrdinaryLanguageID);
                                cmd.Parameters.AddWithValue("2", u.name);
                                cmd.Parameters.AddWithValue("3", u.content);
                                cmd.Parameters.AddWithValue("4", u.sortIndex);
                                cmd.Parameters.AddWithValue("5", u.pinYin);
                                cmd.Parameters.AddWithValue("6", u.companyID);
                                cmd.Parameters.AddWithValue("7", u.userDataID);
                                cmd.Parameters.AddWithValue("8", u.createDate);
                                // sortNum is the ninth and last value, in line with its position
                                // in names.
                                cmd.Parameters.AddWithValue("9", u.sortNum);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // On a failure code the phrase table stays empty and only the message is
                    // shown.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// Creates userDiseaseTemplate and fills it once. Its record* fields match the record
        /// columns of prescriptionRecords, but here they are part of a named template.
        /// </summary>
        public static void userDiseaseTemplate()
        {
            RestClient client = new RestClient();
            string[] names = { "id", "userDiseaseTemplateID", "diseaseTemplateName", "recordComplain", "recordMedicalHistory", "recordOldMedicalHistory", "recordPersonalHistory", "recordHealthCheck", "recordAccessoryHealthCheck", "recordRecordDiagnosis", "recordTreat", "sortIndex", "pinYin", "companyID", "userDataID", "createDate","recordAllergicHistory" };
            // recordAllergicHistory is the last column, placed after createDate, so the insert
            // must send it seventeenth rather than beside the other record fields.
            string[] types = { "VARCHAR(32) PRIMARY KEY", "VARCHAR(32)", "VARCHAR(20)", "VARCHAR(100)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(200)", "VARCHAR(50)", "VARCHAR(50)", "VARCHAR(32)", "VARCHAR(32)", "DATETIME", "VARCHAR(200)" };
            sh.CreateTable("userDiseaseTemplate", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userDiseaseTemplate");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Templates come from the userDiseaseTemplate list endpoint.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userDiseaseTemplate/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<UserDiseaseTemplate> templates = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserDiseaseTemplate>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserDiseaseTemplate s in templates)
                            {
                                cmd.CommandText = "insert into userDiseaseTemplate values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                // The key and userDiseaseTemplateID both take the server id.
                                cmd.Parameters.AddWithValue("1", s.userDiseaseTemplateID);
                                cmd.Parameters.AddWithValue("2", s.userDiseaseTemplateID);
                                cmd.Parameters.AddWithValue("3", s.diseaseTemplateName);
                                cmd.Parameters.AddWithValue("4", s.recordComplain);
                                cmd.Parameters.AddWithValue("5", s.recordMedicalHistory);
                                cmd.Parameters.AddWithValue("6", s.recordOldMedicalHistory);
                                cmd.Parameters.AddWithValue("7", s.recordPersonalHistory);
                                cmd.Parameters.AddWithValue("8", s.recordHealthCheck);
                                cmd.Parameters.AddWithValue("9", s.recordAccessoryHealthCheck);
                                cmd.Parameters.AddWithValue("10", s.recordRecordDiagnosis);
                                cmd.Parameters.AddWithValue("11", s.recordTreat);
                                cmd.Parameters.AddWithValue("12", s.sortIndex);
                                cmd.Parameters.AddWithValue("13", s.pinYin);
                                cmd.Parameters.AddWithValue("14", s.companyID);
                                cmd.Parameters.AddWithValue("15", s.userDataID);
                                cmd.Parameters.AddWithValue("16", s.createDate);
                                // The seventeenth value, recordAllergicHistory, follows
                                // createDate, matching the column order.
                                cmd.Parameters.AddWithValue("17", s.recordAllergicHistory);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // The message is shown and go continues, leaving the template table empty.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// Creates userRecordComplain and fills it once. It has the same nine-column layout as
        /// userOrdinaryLanguage, with the key taken from userRecordComplainID.
        /// </summary>
        public static void userRecordComplain()
        {
            RestClient client = new RestClient();
            string[] names = { "id", "name", "content", "sortIndex", "pinYin", "companyID", "userDataID", "createDate","sortNum" };
            // As in the phrase table, sortIndex is text and sortNum is an INT.
            string[] types = { "VARCHAR(32) PRIMARY KEY", "VARCHAR(20)", "VARCHAR(200)", "VARCHAR(100)", "VARCHAR(50)", "VARCHAR(32)", "VARCHAR(32)", "DATETIME", "INT" };
            sh.CreateTable("userRecordComplain", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userRecordComplain");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Entries come from the userRecordComplain list endpoint.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userRecordComplain/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<UserRecordComplain> complaints = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserRecordComplain>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserRecordComplain u in complaints)
                            {
                                cmd.CommandText = "insert into userRecordComplain values (?,?,?,?,?,?,?,?,?)";
                                // The server id becomes the key directly, so a duplicate id in the
                                // reply rolls back the whole batch.
                                cmd.Parameters.AddWithValue("1", u.userRecordComplainID);
                                cmd.Parameters.AddWithValue("2", u.name);
                                cmd.Parameters.AddWithValue("3", u.content);
                                cmd.Parameters.AddWithValue("4", u.sortIndex);
                                cmd.Parameters.AddWithValue("5", u.pinYin);
                                cmd.Parameters.AddWithValue("6", u.companyID);
                                cmd.Parameters.AddWithValue("7", u.userDataID);
                                cmd.Parameters.AddWithValue("8", u.createDate);
                                cmd.Parameters.AddWithValue("9", u.sortNum);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // On a failure code only the message is shown.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        //邮箱地址库
        public static void userAddressTemplte()
        {
            // Creates userAddressTemplte, the stored addresses with their pinyin, and fills it
            // once. The key comes from userAddressTemplteID.
            RestClient client = new RestClient();
            string[] names = { "id", "address", "PinYin", "sortIndex", "sortNum", "isDel", "companyID", "userDataID", "createDate" };
            // sortIndex is VARCHAR(300) and sortNum is INT. isDel and createDate follow, in the
            // order the insert below relies on.
            string[] types = { "VARCHAR(32) PRIMARY KEY ", "VARCHAR(200)", "VARCHAR(150)", "VARCHAR(300)", "INT", "INT", "VARCHAR(32)", "VARCHAR(32)", "DATETIME" };
            sh.CreateTable("userAddressTemplte", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userAddressTemplte");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Addresses come from the userAddressTemplte list endpoint.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userAddressTemplte/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<UserAddressTemplte> addresses = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserAddressTemplte>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserAddressTemplte u in addresses)
                            {
                                cmd.CommandText = "insert into userAddressTemplte values (?,?,?,?,?,?,?,?,?)";
                                cmd.Parameters.AddWithValue("1", u.userAddressTemplteID);
                                cmd.Parameters.AddWithValue("2", u.address);
                                cmd.Parameters.AddWithValue("3", u.PinYin);
                                cmd.Parameters.AddWithValue("4", u.sortIndex);
                                cmd.Parameters.AddWithValue("5", u.sortNum);
                                // isDel, the sixth value, is fixed at 1 rather than taken from the
                                // object.
                                cmd.Parameters.AddWithValue("6", 1);
                                cmd.Parameters.AddWithValue("7", u.companyID);
                                cmd.Parameters.AddWithValue("8", u.userDataID);
                                cmd.Parameters.AddWithValue("9", u.createDate);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // The message is shown and go moves on, leaving the address table empty.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        /// <summary>
        /// Creates userDiagnosis and fills it once. Its layout matches the address table, with
        /// diagnosisName in place of address.
        /// </summary>
        public static void userDiagnosis()
        {
            RestClient client = new RestClient();
            string[] names = { "id", "diagnosisName", "PinYin", "sortIndex", "sortNum", "isDel", "companyID", "userDataID", "createDate" };
            // Nine columns; diagnosisName is VARCHAR(50) and sortIndex is text.
            string[] types = { "VARCHAR(32) PRIMARY KEY", "VARCHAR(50)", "VARCHAR(50)", "VARCHAR(100)", "INT", "INT", "VARCHAR(32)", "VARCHAR(32)", "DATETIME" };
            sh.CreateTable("userDiagnosis", names, types);
            int count = conn.PrescriptionTreeDB.count("select count(*) from userDiagnosis");
            if (count == 0)
            {
                entity.UserMedicineHouse query = new UserMedicineHouse();
                query.companyID = CompanyStatic.id;
                page.AuthToken<Company> request = new page.AuthToken<Company>();
                request.service_token = "electronicPrescription";
                //token = 单位注册token,单位ID
                request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
                request.jsonObject = LitJson.JsonMapper.ToJson(query);
                string jsonData = LitJson.JsonMapper.ToJson(request);
                // Diagnoses come from the userDiagnosis list endpoint.
                string responseBody = client.Post(jsonData, "/electronicPrescription/userDiagnosis/listAll");
                page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
                if (authToken.errorCode.Equals("00"))
                {
                    List<UserDiagnosis> diagnoses = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserDiagnosis>>(authToken.sprbody);
                    using (var transaction = sh.dbConnection.BeginTransaction())
                    {
                        var cmd = sh.dbConnection.CreateCommand();
                        cmd.Transaction = transaction;
                        try
                        {
                            foreach (UserDiagnosis u in diagnoses)
                            {
                                cmd.CommandText = "insert into userDiagnosis values (?,?,?,?,?,?,?,?,?)";
                                // The server's userDiagnosisID becomes the key itself.
                                cmd.Parameters.AddWithValue("1", u.userDiagnosisID);
                                cmd.Parameters.AddWithValue("2", u.diagnosisName);
                                cmd.Parameters.AddWithValue("3", u.PinYin);
                                cmd.Parameters.AddWithValue("4", u.sortIndex);
                                cmd.Parameters.AddWithValue("5", u.sortNum);
                                // isDel is fixed at 1, as in the address table.
                                cmd.Parameters.AddWithValue("6", 1);
                                cmd.Parameters.AddWithValue("7", u.companyID);
                                cmd.Parameters.AddWithValue("8", u.userDataID);
                                cmd.Parameters.AddWithValue("9", u.createDate);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                else
                {
                    // On a failure code only the message is shown. This is the last step that
                    // contacts the server.
                    System.Windows.Forms.MessageBox.Show(authToken.errorMsg);
                }
            }
        }
        //同步备份
        public static void syncRecording()
        {
            // Creates syncRecording, with an autoincrement id, a TEXT syncjson, an INT operation,
            // a table name, a creation time and a company id. There is no count check and no
            // seeding, so startup leaves the table empty on the first run and untouched
            // afterwards.
            string[] names = { "id", "syncjson", "operation", "tableName", "createDate", "companyID" };
            string[] types = { "integer PRIMARY KEY AUTOINCREMENT", "TEXT", "INT", "VARCHAR(50)", "DATETIME", "VARCHAR(32)" };
            sh.CreateTable("syncRecording", names, types);
        }
    }
}

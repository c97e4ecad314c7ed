// Stand-in for the vendor's server ("electronicPrescription"): answers the program's POSTs on
// http://127.0.0.1:PORT/ from one JSON file per table in its data folder (rows as the client's
// entity classes name their fields, each with its companyID). Usage: StandInServer.exe PORT DATADIR
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class Server
    {
        private const string Prefix = "/electronicPrescription/";
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        // The tables Startup seeds through listAll (userMedicineHouse comes through listByUserDataID).
        private static readonly string[] Tables = { "userCategory", "prescriptionTree", "prescriptions", "drugType", "prescriptionRecords", "sickPerson", "calculatePrice", "userOrdinaryLanguage", "userDiseaseTemplate", "userRecordComplain", "userAddressTemplte", "userDiagnosis" };
        private static readonly JsonSerializerSettings Raw = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
        private static readonly Random random = new Random();
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataDir;
        private readonly HashSet<string> paid = new HashSet<string>();
        private readonly object gate = new object();

        public Server(int port, string dataDir)
        {
            this.dataDir = dataDir;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            new Server(int.Parse(args[0]), args[1]).Start();
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Copies the seed data into the data folder when it holds none yet, then serves it.
        /// </summary>
        public void Start()
        {
            Directory.CreateDirectory(dataDir);
            if (Directory.GetFiles(dataDir).Length == 0)
            {
                string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
                foreach (string file in Directory.GetFiles(seed))
                {
                    File.Copy(file, Path.Combine(dataDir, Path.GetFileName(file)));
                }
            }
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// Only tests call this: the clinic then counts as a paying member (beforePrint "00",
        /// checkPay "503").
        /// </summary>
        public void MarkPaid(string companyId)
        {
            lock (gate)
            {
                paid.Add(companyId);
            }
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                try
                {
                    body = Handle(context.Request);
                }
                catch (Exception ex)
                {
                    body = Reply("500", ex.Message, null).ToString(Formatting.None);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Handle(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path == "/velvolio.txt")
            {
                return File.ReadAllText(Path.Combine(dataDir, "velvolio.txt"));
            }
            string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            JObject envelope = JsonConvert.DeserializeObject<JObject>(text, Raw);
            lock (gate)
            {
                return Answer(path, envelope).ToString(Formatting.None);
            }
        }

        private JObject Answer(string path, JObject envelope)
        {
            // auth_token is "token,companyID"
            string[] auth = S(envelope["auth_token"]).Split(',');
            string token = auth[0];
            string companyId = auth.Length > 1 ? auth[1] : "";
            string json = S(envelope["jsonObject"]);
            JToken arg = json == "" ? new JObject() : JsonConvert.DeserializeObject<JToken>(json, Raw);
            string call = path.StartsWith(Prefix) ? path.Substring(Prefix.Length) : path;
            switch (call)
            {
                case "company/login":
                    return Login(arg);
                case "company/beforePrint":
                    JObject clinic = Find("company", companyId);
                    if (clinic == null || S(clinic["token"]) != token)
                    {
                        return Reply("18", "请重新登录", null);
                    }
                    return paid.Contains(companyId) ? Reply("00", "", null) : Reply("701", "您还不是付费会员，请购买服务后再打印", null);
                case "company/updatePassword":
                    return UpdatePassword(arg, companyId);
                case "feeback/add":
                    JArray feedback = Load("feeback");
                    arg["companyID"] = companyId;
                    arg["createDate"] = DateTime.Now.ToString(DateFormat);
                    feedback.Add(arg);
                    Save("feeback", feedback);
                    return Reply("00", "提交成功", null);
                case "generateWxPayURL/getWxPayURL":
                    arg["companyID"] = companyId;
                    arg["order_id"] = Guid.NewGuid().ToString("N");
                    arg["out_trade_no"] = DateTime.Now.ToString("yyyyMMddHHmmss") + random.Next(100000, 999999);
                    arg["wxPayURL"] = "weixin://wxpay/bizpayurl?pr=" + Guid.NewGuid().ToString("N").Substring(0, 7);
                    return Reply("00", "", arg);
                case "generateWxPayURL/checkPay":
                    if (!paid.Contains(companyId))
                    {
                        return Reply("00", "等待支付", null);
                    }
                    return Reply("503", "支付成功", Account(Find("company", companyId), 1, (int?)arg["serviceID"] ?? 0));
                case "syncRecording/upload":
                    return Upload((JArray)arg, companyId);
                case "userMedicineHouse/listByUserDataID":
                    return Reply("00", "", Rows("userMedicineHouse", companyId).ToString(Formatting.None));
            }
            string[] parts = call.Split('/');
            if (parts.Length == 2 && parts[1] == "listAll" && Tables.Contains(parts[0]))
            {
                return Reply("00", "", Rows(parts[0], companyId).ToString(Formatting.None));
            }
            return Reply("404", "接口不存在：" + path, null);
        }

        private JObject Login(JToken query)
        {
            JArray companies = Load("company");
            JObject clinic = companies.Children<JObject>().FirstOrDefault(c => S(c["companyCode"]) == S(query["companyCode"]) && S(c["password"]) == S(query["password"]));
            if (clinic == null)
            {
                return Reply("01", "用户名或密码错误", null);
            }
            clinic["token"] = Guid.NewGuid().ToString("N");
            clinic["lastlogintime"] = DateTime.Now.ToString(DateFormat);
            Save("company", companies);
            return Reply("00", "登录成功", Account(clinic, 0, 0));
        }

        /// <summary>
        /// The clinic as the client's Company: the stored row with its services and every nullable
        /// int filled; a paying clinic (isPay 1) also gets the service it bought.
        /// </summary>
        private JObject Account(JObject clinic, int isPay, int serviceId)
        {
            JObject company = (JObject)clinic.DeepClone();
            string id = S(clinic["id"]);
            JArray services = Rows("services", id);
            JObject service = services.Children<JObject>().FirstOrDefault(s => (int)s["id"] == serviceId) ?? (JObject)services[0];
            DateTime expire = DateTime.ParseExact(S(clinic["experienceExpireDate"]), DateFormat, CultureInfo.InvariantCulture);
            company["isPay"] = isPay;
            company["servicesList"] = services;
            company["lastExperienceDay"] = Math.Max(0, (expire.Date - DateTime.Today).Days);
            company["lastActivityDay"] = isPay == 1 ? (int)service["dateNum"] : 0;
            company["todayPrice"] = service["price"];
            company["tomorrowPrice"] = service["price"];
            company["provinceID"] = clinic["provinceID"] ?? 0;
            company["cityID"] = clinic["cityID"] ?? 0;
            if (isPay == 1)
            {
                company["companyServices"] = new JObject
                {
                    ["id"] = 1,
                    ["companyID"] = id,
                    ["servicesStartTime"] = DateTime.Now.ToString(DateFormat),
                    ["servicesEndTime"] = DateTime.Now.AddDays((int)service["dateNum"]).ToString(DateFormat),
                    ["serviceLevelName"] = service["serviceLevelName"],
                    ["serviceID"] = service["id"]
                };
            }
            return company;
        }

        private JObject UpdatePassword(JToken query, string companyId)
        {
            JArray companies = Load("company");
            string id = S(query["id"]) == "" ? companyId : S(query["id"]);
            JObject clinic = companies.Children<JObject>().FirstOrDefault(c => S(c["id"]) == id);
            if (clinic == null || S(clinic["password"]) != S(query["oldpassword"]))
            {
                return Reply("01", "原密码错误", null);
            }
            clinic["password"] = query["password"];
            Save("company", companies);
            return Reply("00", "修改成功", null);
        }

        /// <summary>
        /// Applies the client's sync journal in order, keeps it, and answers the ids applied.
        /// </summary>
        private JObject Upload(JArray journal, string companyId)
        {
            JArray kept = Load("syncRecording");
            JArray ids = new JArray();
            foreach (JObject record in journal)
            {
                JObject row = JsonConvert.DeserializeObject<JObject>(S(record["syncjson"]), Raw);
                Apply(S(record["tableName"]), (int)record["operation"], row, companyId);
                record["companyID"] = companyId;
                kept.Add(record);
                ids.Add(record["id"]);
            }
            Save("syncRecording", kept);
            return Reply("00", "", ids.ToString(Formatting.None));
        }

        /// <summary>
        /// Operation 1 inserts, 2 updates the row with the journal row's id, 3 deletes by id (or,
        /// for prescriptions deleted by folder, by categoryID and parentID), 4 deletes a drug type's
        /// medicines. The client's local id is the server's table+"ID" key.
        /// </summary>
        private void Apply(string table, int operation, JObject row, string companyId)
        {
            JArray rows = Load(table);
            string key = table == "company" || table == "drugType" ? "id" : table + "ID";
            JToken id = S(row["id"]) == "" || S(row["id"]) == "0" ? row[key] : row["id"];
            List<JObject> mine = rows.Children<JObject>().Where(r => S(r["companyID"]) == companyId).ToList();
            Func<JObject, bool> same = r => S(r[key]) == S(id);
            if (operation == 1 || operation == 2 && !mine.Any(same))
            {
                mine.Where(same).ToList().ForEach(r => r.Remove());
                row[key] = id;
                row["companyID"] = companyId;
                rows.Add(row);
            }
            else if (operation == 2)
            {
                JObject stored = mine.First(same);
                foreach (JProperty p in row.Properties().Where(p => p.Value.Type != JTokenType.Null))
                {
                    stored[p.Name] = p.Value;
                }
            }
            else if (operation == 3 && S(id) != "")
            {
                mine.Where(same).ToList().ForEach(r => r.Remove());
            }
            else if (operation == 3)
            {
                mine.Where(r => S(r["categoryID"]) == S(row["categoryID"]) && S(r["parentID"]) == S(row["parentID"])).ToList().ForEach(r => r.Remove());
            }
            else if (operation == 4)
            {
                mine.Where(r => S(r["drugTypeID"]) == S(row["drugTypeID"])).ToList().ForEach(r => r.Remove());
            }
            Save(table, rows);
        }

        private JObject Find(string table, string id)
        {
            return Load(table).Children<JObject>().FirstOrDefault(r => S(r["id"]) == id);
        }

        private JArray Rows(string table, string companyId)
        {
            return new JArray(Load(table).Children<JObject>().Where(r => S(r["companyID"]) == companyId));
        }

        private JArray Load(string table)
        {
            string file = Path.Combine(dataDir, table + ".json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<JArray>(File.ReadAllText(file), Raw) : new JArray();
        }

        private void Save(string table, JArray rows)
        {
            File.WriteAllText(Path.Combine(dataDir, table + ".json"), rows.ToString(Formatting.Indented));
        }

        private static JObject Reply(string errorCode, string errorMsg, JToken sprbody)
        {
            return new JObject { ["errorCode"] = errorCode, ["errorMsg"] = errorMsg, ["sprbody"] = sprbody };
        }

        private static string S(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? "" : token.ToString();
        }
    }
}

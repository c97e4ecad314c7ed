/*
 * Logs a unit in by sending its code and password to the server and, on success, copies the
 * returned company record into the static CompanyStatic fields. It then calls Startup.go and swaps
 * this form for the index form. GetLog hands out one shared form and builds a new one once that
 * form is disposed. The request is serialised with LitJson, while the reply is parsed with
 * Newtonsoft.Json. The cancel button ends the whole application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;
using velvolio.page;

namespace velvolio
{
    public partial class login : Form
    {
        private static login instance;

        public static login GetLog()
        {
            // A closed form is disposed, so this check gives a fresh form instead of returning a
            // dead one.
            if (instance == null || instance.IsDisposed)
            {
                instance = new login();
            }
            return instance;
        }

        public login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录：单位编号和密码提交服务器，成功后保存单位信息，初始化本地数据库，打开主界面
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            Company query = new Company();
            query.companyCode = companyCodeText.Text.Trim();
            query.password = passwordText.Text;
            AuthToken<Company> request = new AuthToken<Company>();
            request.service_token = "electronicPrescription";
            // The company is serialised on its own and stored as text in jsonObject, so the posted
            // body is JSON carrying an escaped JSON string.
            request.jsonObject = LitJson.JsonMapper.ToJson(query);
            string responseBody;
            try
            {
                responseBody = new RestClient().Post(LitJson.JsonMapper.ToJson(request), "/electronicPrescription/company/login");
            }
            catch (Exception)
            {
                // Any exception from Post is shown as a connection failure, and the login stops
                // there.
                MessageBox.Show("无法连接服务器，请检查网络！");
                return;
            }
            AuthToken<Company> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthToken<Company>>(responseBody);
            // Any errorCode other than "00", including null, counts as failure and shows the
            // server's errorMsg.
            if (!"00".Equals(authToken.errorCode))
            {
                MessageBox.Show(authToken.errorMsg);
                return;
            }
            Company c = authToken.sprbody;
            CompanyStatic.id = c.id;
            CompanyStatic.companyCode = c.companyCode;
            CompanyStatic.addTime = c.addTime;
            CompanyStatic.company_name = c.company_name;
            CompanyStatic.companyTitle = c.companyTitle;
            CompanyStatic.contact = c.contact;
            CompanyStatic.contact_phone = c.contact_phone;
            CompanyStatic.address = c.address;
            CompanyStatic.password = c.password;
            CompanyStatic.doctors = c.doctors;
            CompanyStatic.pharmacist = c.pharmacist;
            CompanyStatic.reviewPerson = c.reviewPerson;
            // Nullable server values get defaults here: numbers becomes 1, the flag, day counts
            // and prices become 0, and servicesList becomes an empty list.
            CompanyStatic.numbers = c.numbers ?? 1;
            CompanyStatic.paymentMethods = c.paymentMethods;
            CompanyStatic.divisions = c.divisions;
            CompanyStatic.lastlogintime = c.lastlogintime;
            CompanyStatic.experienceExpireDate = c.experienceExpireDate;
            CompanyStatic.isPay = c.isPay ?? 0;
            CompanyStatic.companyServices = c.companyServices;
            CompanyStatic.lastExperienceDay = c.lastExperienceDay ?? 0;
            CompanyStatic.lastActivityDay = c.lastActivityDay ?? 0;
            CompanyStatic.todayPrice = c.todayPrice ?? 0;
            CompanyStatic.tomorrowPrice = c.tomorrowPrice ?? 0;
            CompanyStatic.servicesList = c.servicesList ?? new List<Services>();
            CompanyStatic.token = c.token;
            Startup.go();
            // The form is hidden rather than closed, so GetLog keeps returning this same instance.
            this.Hide();
            index.getIn().Show();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}

/*
 * Shows the clinic's account and service status and posts user feedback to the server. GetUserSv
 * hands out one shared window and builds a new one once the old one is disposed. Each time the
 * window becomes visible, its label is rebuilt from the static CompanyStatic values. The submit
 * button wraps the feedback in an AuthToken envelope, posts it, and clears the boxes only when the
 * reply's errorCode is "00".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;
using LitJson;
using Newtonsoft.Json;

namespace velvolio.page
{
    public partial class userService : Form
    {
        /// <summary>
        /// The one window GetUserSv returns; it stays null until first asked for.
        /// </summary>
        private static userService instance;

        public static userService GetUserSv()
        {
            // A disposed form cannot be shown again, so a new one replaces it.
            if (instance == null || instance.IsDisposed)
            {
                instance = new userService();
            }
            return instance;
        }

        public userService()
        {
            InitializeComponent();
        }

        //每次显示时刷新账户和服务状态
        private void UserService_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the window hides; only showing it refreshes the
            // label.
            if (!this.Visible)
            {
                return;
            }
            // isPay 0 means a trial, so the days left and the trial expiry are shown; otherwise
            // the bought service level and its end date are shown. The ?. operators turn a null
            // date or service into empty text instead of throwing.
            string state = CompanyStatic.isPay == 0
                ? "试用中，剩余" + CompanyStatic.lastExperienceDay + "天，到期时间：" + CompanyStatic.experienceExpireDate?.ToString("yyyy-MM-dd")
                : CompanyStatic.companyServices?.serviceLevelName + "，到期时间：" + CompanyStatic.companyServices?.servicesEndTime?.ToString("yyyy-MM-dd");
            label1.Text = "单位编码：" + CompanyStatic.companyCode + "\n单位名称：" + CompanyStatic.company_name
                + "\n联系人：" + CompanyStatic.contact + "\n联系电话：" + CompanyStatic.contact_phone + "\n服务状态：" + state;
        }

        //提交意见反馈
        private void Button1_Click(object sender, EventArgs e)
        {
            feeback fb = new feeback();
            fb.title = textBox1.Text;
            fb.content = textBox2.Text;
            // The type is the combo box position plus one, so the first entry sends 1; with
            // nothing selected SelectedIndex is -1 and 0 is sent.
            fb.type = comboBox1.SelectedIndex + 1;
            fb.companyID = CompanyStatic.id;
            AuthToken<string> auth = new AuthToken<string>();
            auth.service_token = "electronicPrescription";
            // The token and the company id travel together, joined by a comma.
            auth.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
            // The feedback is serialized on its own and rides as a JSON string inside jsonObject,
            // and then the whole envelope is serialized around it.
            auth.jsonObject = JsonMapper.ToJson(fb);
            string info = new RestClient().Post(JsonMapper.ToJson(auth), "/electronicPrescription/feeback/add");
            AuthToken<string> authnew = JsonConvert.DeserializeObject<AuthToken<string>>(info);
            // Any code other than "00" shows the server's message and keeps the typed text so it
            // can be sent again.
            if (authnew.errorCode == "00")
            {
                textBox1.Text = "";
                textBox2.Text = "";
                MessageBox.Show("提交成功，感谢您的反馈！");
            }
            else
            {
                MessageBox.Show(authnew.errorMsg);
            }
        }
    }
}

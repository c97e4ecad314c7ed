using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;

namespace velvolio
{
    /// <summary>
    /// 用户设置：诊所信息、各打印模板的打印机、修改密码
    /// </summary>
    public partial class UserSetting : Form
    {
        private static UserSetting instance;
        private CompanyDB companyDB = new CompanyDB();
        private PrintConfigDB printConfigDB = new PrintConfigDB();

        public static UserSetting GetUserSt()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new UserSetting();
            }
            return instance;
        }

        public UserSetting()
        {
            InitializeComponent();
        }

        private void UserSetting_Load(object sender, EventArgs e)
        {
            textBox1.Text = CompanyStatic.companyTitle;
            textBox2.Text = CompanyStatic.doctors;
            textBox3.Text = CompanyStatic.pharmacist;
            textBox4.Text = CompanyStatic.reviewPerson;
            textBox5.Text = CompanyStatic.paymentMethods;
            textBox6.Text = CompanyStatic.divisions;
            textBox7.Text = CompanyStatic.numbers.ToString();
            //打印机顺序同 PrintConfigDB.updateAll：处方、病历、注射卡、划价单、统计
            List<string> printNames = printConfigDB.findAll();
            ComboBox[] boxes = { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5 };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Items.Clear();
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    boxes[i].Items.Add(printer);
                }
                if (i < printNames.Count)
                {
                    if (!boxes[i].Items.Contains(printNames[i]))
                    {
                        boxes[i].Items.Add(printNames[i]);
                    }
                    boxes[i].SelectedItem = printNames[i];
                }
            }
        }

        //保存诊所信息
        private void Button1_Click(object sender, EventArgs e)
        {
            int.TryParse(textBox7.Text.Trim(), out int numbers);
            Company c = new Company();
            c.id = CompanyStatic.id;
            c.companyTitle = textBox1.Text.Trim();
            c.doctors = textBox2.Text.Trim();
            c.pharmacist = textBox3.Text.Trim();
            c.reviewPerson = textBox4.Text.Trim();
            c.paymentMethods = textBox5.Text.Trim();
            c.divisions = textBox6.Text.Trim();
            c.numbers = numbers;
            companyDB.updateById(c);
            CompanyStatic.companyTitle = c.companyTitle;
            CompanyStatic.doctors = c.doctors;
            CompanyStatic.pharmacist = c.pharmacist;
            CompanyStatic.reviewPerson = c.reviewPerson;
            CompanyStatic.paymentMethods = c.paymentMethods;
            CompanyStatic.divisions = c.divisions;
            CompanyStatic.numbers = numbers;
            index.index1.shezhi();
            MessageBox.Show("保存成功！");
        }

        //保存打印设置
        private void Button2_Click(object sender, EventArgs e)
        {
            List<string> printNames = new List<string>();
            printNames.Add(comboBox1.Text);
            printNames.Add(comboBox2.Text);
            printNames.Add(comboBox3.Text);
            printNames.Add(comboBox4.Text);
            printNames.Add(comboBox5.Text);
            printConfigDB.updateAll(printNames);
            MessageBox.Show("保存成功！");
        }

        //修改密码：服务器修改成功后再改本地
        private void Button3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox9.Text))
            {
                MessageBox.Show("新密码不能为空！");
                return;
            }
            if (textBox9.Text != textBox10.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！");
                return;
            }
            Company c = new Company();
            c.id = CompanyStatic.id;
            c.oldpassword = textBox8.Text;
            c.password = textBox9.Text;
            page.AuthToken<Company> request = new page.AuthToken<Company>();
            request.service_token = "electronicPrescription";
            request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
            request.jsonObject = LitJson.JsonMapper.ToJson(c);
            string responseBody = new RestClient().Post(LitJson.JsonMapper.ToJson(request), "/electronicPrescription/company/updatePassword");
            page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
            if (authToken.errorCode.Equals("00"))
            {
                companyDB.updatePasswordById(c);
                textBox8.Text = string.Empty;
                textBox9.Text = string.Empty;
                textBox10.Text = string.Empty;
                MessageBox.Show("密码修改成功！");
            }
            else
            {
                MessageBox.Show(authToken.errorMsg);
            }
        }
    }
}

/*
 * Drives the settings form, then checks the effects on the main form, the local database, the
 * print configuration and the server sign-in. SaveClinic and ChangePassword each open the form,
 * type into its text boxes, call a click handler by name and close the form. Each test that
 * changes shared state restores it in finally: the clinic fields, the printer list or the
 * password. The other tests depend on "123456" staying the password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class UserSettingTests
    {
        private readonly ClinicFixture clinic;

        public UserSettingTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private static void Type(UserSetting setting, string box, string text)
        {
            ClinicFixture.Field<TextBox>(setting, box).Text = text;
        }

        /// <summary>
        /// Fills in the title, doctor and count boxes and saves them through Button1_Click. A test
        /// calls it once with new values and again to put the old values back.
        /// </summary>
        private void SaveClinic(string title, string doctor, string numbers)
        {
            UserSetting setting = UserSetting.GetUserSt();
            setting.Show();
            Type(setting, "textBox1", title);
            Type(setting, "textBox2", doctor);
            Type(setting, "textBox7", numbers);
            ClinicFixture.Call(setting, "Button1_Click", null, EventArgs.Empty);
            setting.Close();
        }

        /// <summary>
        /// The same new password goes into both textBox9 and textBox10, so the handler always sees
        /// a matching confirmation.
        /// </summary>
        private void ChangePassword(string oldPassword, string password)
        {
            UserSetting setting = UserSetting.GetUserSt();
            setting.Show();
            Type(setting, "textBox8", oldPassword);
            Type(setting, "textBox9", password);
            Type(setting, "textBox10", password);
            ClinicFixture.Call(setting, "Button3_Click", null, EventArgs.Empty);
            setting.Close();
        }

        /// <summary>The server's answer to a sign-in; a new token there is the clinic's token from then on.</summary>
        private static string SignInCode(string password)
        {
            page.AuthToken<Company> request = new page.AuthToken<Company>();
            request.service_token = "electronicPrescription";
            request.jsonObject = LitJson.JsonMapper.ToJson(new Company { companyCode = "clinic01", password = password });
            // The request body is serialised with LitJson and posted to the login path. The answer
            // is read with Newtonsoft into the same AuthToken<Company> shape.
            string body = new RestClient().Post(LitJson.JsonMapper.ToJson(request), "/electronicPrescription/company/login");
            page.AuthToken<Company> answer = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<Company>>(body);
            if (answer.errorCode == "00")
            {
                CompanyStatic.token = answer.sprbody.token;
            }
            return answer.errorCode;
        }

        [Fact]
        public void SavedClinicFieldsShowOnThePrescriptionAtOnceAndAreStored()
        {
            // The current values are captured before the change, so finally can save them back.
            // numbers is kept as text because SaveClinic types strings.
            string title = CompanyStatic.companyTitle, doctor = CompanyStatic.doctors, numbers = CompanyStatic.numbers.ToString();
            string newTitle = "诊所" + Guid.NewGuid().ToString("N").Substring(0, 6);
            try
            {
                clinic.Ui(() => SaveClinic(newTitle, "刘医生", "3"));
                // The main form shows the title with a line break and "处方笺" appended, so the
                // update reaches the open prescription without a reload.
                Assert.Equal(newTitle + "\r\n处方笺", ClinicFixture.Field<TextBox>(clinic.Main, "company_nameTextBox").Text);
                Assert.Equal("刘医生", ClinicFixture.Field<TextBox>(clinic.Main, "doctor").Text);
                Assert.Equal("3", ClinicFixture.Field<TextBox>(clinic.Main, "numbers").Text);
                DataRow row = new UserCategoryDB().ExecuteDataTable("select companyTitle, doctors, numbers from company").Rows[0];
                Assert.Equal(newTitle, row["companyTitle"]);
                Assert.Equal("刘医生", row["doctors"]);
                // Convert.ToInt64 compares the stored count as a long, whatever integer type the
                // row returns.
                Assert.Equal(3L, Convert.ToInt64(row["numbers"]));
            }
            finally
            {
                clinic.Ui(() => SaveClinic(title, doctor, numbers));
            }
        }

        [Fact]
        public void ThePrinterChosenForATemplateIsTheOneItsPrintLooksUp()
        {
            // Snapshot of every printer entry, restored in finally through updateAll.
            List<string> before = new PrintConfigDB().findAll();
            try
            {
                clinic.Ui(() =>
                {
                    UserSetting setting = UserSetting.GetUserSt();
                    setting.Show();
                    ComboBox record = ClinicFixture.Field<ComboBox>(setting, "comboBox2");
                    // 如 PrinterSettings.InstalledPrinters 所列
                    record.Items.Add("病历打印机");
                    record.SelectedItem = "病历打印机";
                    ClinicFixture.Call(setting, "Button2_Click", null, EventArgs.Empty);
                    setting.Close();
                });
                // Only the "seek" template takes the chosen printer. The next assertion expects
                // "prescriptionRecords" to still hold the first entry of the snapshot.
                Assert.Equal("病历打印机", new PrintConfigDB().findByTemplateName("seek"));
                Assert.Equal(before[0], new PrintConfigDB().findByTemplateName("prescriptionRecords"));
            }
            finally
            {
                new PrintConfigDB().updateAll(before);
            }
        }

        [Fact]
        public void AChangedPasswordSignsInAndTheOldOneIsRefused()
        {
            try
            {
                clinic.Ui(() => ChangePassword("123456", "654321"));
                // With the old password the server answers "01". The new password answers "00",
                // and that call also replaces the static token.
                Assert.Equal("01", SignInCode("123456"));
                Assert.Equal("00", SignInCode("654321"));
                Assert.Equal("654321", new UserCategoryDB().ExecuteDataTable("select password from company").Rows[0]["password"]);
            }
            finally
            {
                // The new password now acts as the old one, so this call sets the password back to
                // "123456".
                clinic.Ui(() => ChangePassword("654321", "123456"));
            }
        }

        [Fact]
        public void AWrongOldPasswordShowsTheServersMessageAndChangesNothing()
        {
            clinic.TakeMessages();
            clinic.Ui(() => ChangePassword("not-the-password", "111111"));
            Assert.Contains("原密码错误", clinic.TakeMessages());
            // The refused change left the server password unchanged, so the original still signs
            // in.
            Assert.Equal("00", SignInCode("123456"));
        }
    }
}

/*
 * Opens the user-service form on the UI thread, checks the account lines of label1, and submits a
 * feedback type and a unique text through button1. After the UI work returns, the test checks that
 * exactly one success message was shown and that the server's data file now holds the text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using velvolio.page;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class UserServiceTests
    {
        private readonly ClinicFixture clinic;

        public UserServiceTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        [Fact]
        public void UserServiceShowsTheAccountAndSendsFeedbackTheServerStores()
        {
            // The GUID suffix makes the text unique, so the file check at the end can only match
            // this run's feedback and not feedback left by earlier runs.
            string content = "反馈" + Guid.NewGuid().ToString("N");
            // Drains messages left by earlier tests, so the final assertion sees only what this
            // click produced.
            clinic.TakeMessages();
            clinic.Ui(() =>
            {
                userService form = userService.GetUserSv();
                form.Show();
                try
                {
                    Assert.Contains("单位编码：clinic01", ClinicFixture.Field<Label>(form, "label1").Text);
                    Assert.Contains("服务状态：试用中", ClinicFixture.Field<Label>(form, "label1").Text);
                    ClinicFixture.Field<TextBox>(form, "textBox1").Text = "打印";
                    ClinicFixture.Field<TextBox>(form, "textBox2").Text = content;
                    ClinicFixture.Field<Button>(form, "button1").PerformClick();
                }
                finally
                {
                    // Closing in finally keeps a failed assertion from leaving the form open for
                    // the other tests that share the "clinic" collection.
                    form.Close();
                }
            });
            Assert.Equal(new[] { "提交成功，感谢您的反馈！" }, clinic.TakeMessages());
            Assert.Contains(content, File.ReadAllText(Path.Combine(clinic.ServerData, "feeback.json")));
        }
    }
}

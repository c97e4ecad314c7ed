/*
 * Tests the 病历 side of the main window: searching, applying, modifying and deleting disease
 * templates, inserting common phrases at the caret, and choosing complaint templates. Each test
 * inserts its data directly through the program's DB classes under a unique name. It then types
 * that name into the search box, so the filtered grid's row 0 is the inserted item. Prompts are
 * answered through clinic.Answer, which a test sets before the prompt and resets to OK in finally.
 * OnRecordPage runs its work in a Ui call and resets tabControl4 afterwards, so other test classes
 * find the 处方 page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class RecordTests
    {
        private readonly ClinicFixture clinic;

        public RecordTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        /// <summary>
        /// Shorthand for a named field of the main window.
        /// </summary>
        private T F<T>(string name)
        {
            return ClinicFixture.Field<T>(clinic.Main, name);
        }

        private int RowOf(string grid, string name)
        {
            // Index of the first row whose first cell equals the name; First throws when no row
            // matches.
            return F<DataGridView>(grid).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Index;
        }

        private void ClickCell(string grid, string handler, int row)
        {
            // Passes the grid as sender and column 0 of the given row, as a click on that cell
            // would.
            ClinicFixture.Call(clinic.Main, handler, F<DataGridView>(grid), new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>Runs the action with the 病历 page shown, then shows 处方 again for the other tests.</summary>
        private void OnRecordPage(Action action)
        {
            clinic.Ui(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    // Runs in finally, so page 0 is selected again even when an assertion fails.
                    F<TabControl>("tabControl4").SelectedIndex = 0;
                }
            });
        }

        private static string Unique(string prefix)
        {
            // Eight hex characters from a fresh GUID make names unique across runs and tests.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void TemplatesAreSearchedAppliedModifiedAndDeleted()
        {
            string name = Unique("模板");
            UserDiseaseTemplate template = new UserDiseaseTemplate
            {
                diseaseTemplateName = name, sortIndex = name, recordComplain = "咳嗽3天", recordMedicalHistory = "受凉后咳嗽",
                recordOldMedicalHistory = "体健", recordPersonalHistory = "无", recordHealthCheck = "咽红", recordAccessoryHealthCheck = "无",
                recordRecordDiagnosis = "支气管炎", recordTreat = "止咳", recordAllergicHistory = "无"
            };
            // Drains old messages so the final assertion sees only this test's prompts.
            clinic.TakeMessages();
            OnRecordPage(() =>
            {
                new UserDiseaseTemplateDB().insert(template);
                F<TextBox>("DiseaseTemplatetext").Text = name;
                // The unique name filters the template grid down to the inserted template alone.
                Assert.Equal(1, F<DataGridView>("userDiseaseTemplateView").Rows.Count);

                // Double-clicking applies the template to the record fields.
                ClickCell("userDiseaseTemplateView", "UserDiseaseTemplateView_CellDoubleClick", 0);
                Assert.Equal("咳嗽3天", F<ComboBox>("recordComplain").Text);
                Assert.Equal("止咳", F<TextBox>("recordTreat").Text);

                F<Control>("Rptext").Text = "阿莫西林胶囊 0.25g*24粒";
                // Button16_Click copies the prescription text into the treatment field.
                ClinicFixture.Call(clinic.Main, "Button16_Click", null, EventArgs.Empty);
                Assert.Equal("阿莫西林胶囊 0.25g*24粒", F<TextBox>("recordTreat").Text);

                // Answers Yes to the modify prompt; the finally block resets the answer to OK so a
                // failure here does not affect later prompts.
                clinic.Answer = DialogResult.Yes;
                try
                {
                    ClickCell("userDiseaseTemplateView", "UserDiseaseTemplateView_CellClick", RowOf("userDiseaseTemplateView", name));
                    F<Button>("button13").PerformClick();
                }
                finally
                {
                    clinic.Answer = DialogResult.OK;
                }
                // The change is saved into the selected template, looked up by its id.
                Assert.Equal("阿莫西林胶囊 0.25g*24粒", new UserDiseaseTemplateDB().findByID(template.id).recordTreat);

                // Starting a new template clears the record fields.
                F<Button>("addDiseaseTemplate").PerformClick();
                Assert.Equal("", F<ComboBox>("recordComplain").Text);

                ClickCell("userDiseaseTemplateView", "UserDiseaseTemplateView_CellClick", RowOf("userDiseaseTemplateView", name));
                F<Button>("button14").PerformClick();
                Assert.Equal(0, F<DataGridView>("userDiseaseTemplateView").Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells[0].Value == name));
                // For a deleted template, findByID returns an object with a null id rather than
                // null.
                Assert.Null(new UserDiseaseTemplateDB().findByID(template.id).id);
            });
            // The three prompts in order are modify, success, and delete with the template's name;
            // the delete prompt gets the default OK answer.
            Assert.Equal(new[] { "是否修改当前病历模板？", "修改成功", "确定删除" + name + "吗？" }, clinic.TakeMessages());
        }

        [Fact]
        public void PhraseIsInsertedAtTheCaretOfTheLastRecordField()
        {
            string name = Unique("常用语");
            OnRecordPage(() =>
            {
                new UserOrdinaryLanguageDB().insert(new UserOrdinaryLanguage { name = name, content = "双肺呼吸音清", sortIndex = name, pinYin = "" });
                TextBox field = F<TextBox>("recordMedicalHistory");
                field.Text = "咳嗽。无发热";
                // Focusing the record field first makes it the last record field used; focus then
                // moves to the search box, as it does when a filter is typed.
                clinic.Main.ActiveControl = field;
                // The caret sits after "咳嗽。", three characters in.
                field.SelectionStart = 3;
                clinic.Main.ActiveControl = F<TextBox>("OrdinaryLanguagetext");
                F<TextBox>("OrdinaryLanguagetext").Text = name;
                Assert.Equal(1, F<DataGridView>("userOrdinaryLanguageView").Rows.Count);

                ClickCell("userOrdinaryLanguageView", "UserOrdinaryLanguageView_CellClick", 0);
                // The phrase goes in at the caret: "咳嗽。" + "双肺呼吸音清" + "无发热".
                Assert.Equal("咳嗽。双肺呼吸音清无发热", field.Text);

                field.Text = "since Monday ";
                // With the caret at the end, the phrase is appended after the trailing space.
                field.SelectionStart = field.Text.Length;
                ClickCell("userOrdinaryLanguageView", "UserOrdinaryLanguageView_CellClick", 0);
                Assert.Equal("since Monday 双肺呼吸音清", field.Text);
            });
        }

        [Fact]
        public void PhraseGoesIntoAComboBoxFieldToo()
        {
            string name = Unique("常用语");
            OnRecordPage(() =>
            {
                new UserOrdinaryLanguageDB().insert(new UserOrdinaryLanguage { name = name, content = "青霉素", sortIndex = name, pinYin = "" });
                ComboBox field = F<ComboBox>("recordAllergicHistory");
                field.Text = "对过敏";
                clinic.Main.ActiveControl = field;
                // The caret sits after "对", so "青霉素" lands between "对" and "过敏".
                field.SelectionStart = 1;
                F<TextBox>("OrdinaryLanguagetext").Text = name;

                ClickCell("userOrdinaryLanguageView", "UserOrdinaryLanguageView_CellClick", 0);
                Assert.Equal("对青霉素过敏", field.Text);
            });
        }

        [Fact]
        public void SavingTemplateAnsweredNoLeavesTheSelectedTemplate()
        {
            string name = Unique("模板");
            UserDiseaseTemplate template = new UserDiseaseTemplate { diseaseTemplateName = name, sortIndex = name, recordTreat = "休息" };
            clinic.TakeMessages();
            clinic.Ui(() =>
            {
                new UserDiseaseTemplateDB().insert(template);
                F<TextBox>("DiseaseTemplatetext").Text = name;
                ClickCell("userDiseaseTemplateView", "UserDiseaseTemplateView_CellClick", 0);
                F<TextBox>("recordTreat").Text = "输液";
                // Answers No to the modify prompt; the finally block resets the answer to OK.
                clinic.Answer = DialogResult.No;
                try
                {
                    F<Button>("button13").PerformClick();
                }
                finally
                {
                    clinic.Answer = DialogResult.OK;
                }
            });
            // Answering No leaves the stored treatment unchanged.
            Assert.Equal("休息", new UserDiseaseTemplateDB().findByID(template.id).recordTreat);
            // After the prompt, the next recorded entry is "BLtemplate" rather than a success
            // message.
            Assert.Equal(new[] { "是否修改当前病历模板？", "BLtemplate" }, clinic.TakeMessages());
        }

        [Fact]
        public void ComplaintTemplateIsFilteredAndChosen()
        {
            string name = Unique("主诉");
            clinic.Ui(() =>
            {
                new UserRecordComplainDB().insert(new UserRecordComplain { name = name, content = "头痛2天", sortIndex = name, pinYin = "" });
                ComboBox box = F<ComboBox>("userRecordComplainBox");
                // Typing the unique name filters the items down to that one template.
                box.Text = name;
                Assert.Equal(new object[] { name }, box.Items.Cast<object>().ToArray());

                box.SelectedIndex = 0;
                // Choosing an item puts its content, not its name, into the complaint field.
                Assert.Equal("头痛2天", F<ComboBox>("recordComplain").Text);
                // Closes the drop-down so it is not left open in the shared window.
                box.DroppedDown = false;
            });
        }

        [Fact]
        public void ATemplateWithNoNameStillListsAndLoads()
        {
            UserDiseaseTemplateDB templates = new UserDiseaseTemplateDB();
            // No name is set; only the complaint is unique, so it can be compared after loading.
            UserDiseaseTemplate template = new UserDiseaseTemplate { recordComplain = Unique("无名模板") };
            templates.insert(template);
            // An empty filter lists every template, including the nameless one.
            Assert.Contains(templates.listALL(new UserDiseaseTemplate()), t => t.id == template.id);
            Assert.Equal(template.recordComplain, templates.findByID(template.id).recordComplain);
            // queryid yields an id of 32 characters.
            Assert.Equal(32, UserDiseaseTemplateDB.queryid().Length);
            // Removes the row so the shared database does not keep it.
            templates.deleteById(template.id);
        }
    }
}

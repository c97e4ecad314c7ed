/*
 * Exercises the record template dialog, the recycle bin and sign-out against the main window of
 * the shared ClinicFixture. The tests show each dialog and drive it by clicking buttons found by
 * field name. They check the outcome both in the grids and through the program's DB classes. A
 * deleted visit moves by its id from the main window's visit grid to the recycle bin's grid, and
 * restoring it moves it back. Sign-out is checked by the sync journal ending empty and the
 * server's stored JSON holding the new template.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using velvolio.page;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class RecordDialogTests
    {
        private readonly ClinicFixture clinic;

        public RecordDialogTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private static bool Lists(DataGridView grid, int column, string value)
        {
            // Convert.ToString turns a null cell into "", so empty cells compare as empty text
            // instead of throwing.
            return grid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[column].Value) == value);
        }

        private void SaveTemplateAs(BLtemplate dialog, string name)
        {
            // The complaint is typed after this handler and before the dialog saves, so the saved
            // template is expected to carry 咳嗽三天.
            ClinicFixture.Call(clinic.Main, "AddDiseaseTemplate_Click", null, EventArgs.Empty);
            ClinicFixture.Field<ComboBox>(clinic.Main, "recordComplain").Text = "咳嗽三天";
            dialog.Show();
            ClinicFixture.Field<TextBox>(dialog, "textBox1").Text = name;
            // Clicking button1 submits the typed name.
            ClinicFixture.Field<Button>(dialog, "button1").PerformClick();
        }

        [Fact]
        public void TemplateIsSavedUnderTheTypedName()
        {
            string name = "模板" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                // Earlier messages are drained so the assertion sees only this save's messages.
                clinic.TakeMessages();
                SaveTemplateAs(BLtemplate.GetBltemplate(), name);
                Assert.Contains("新增成功", clinic.TakeMessages());
                Assert.True(Lists(ClinicFixture.Field<DataGridView>(clinic.Main, "userDiseaseTemplateView"), 0, name));
            });
            // The name is unique, so Single finds exactly the record just saved.
            UserDiseaseTemplate saved = new UserDiseaseTemplateDB().listALL(new UserDiseaseTemplate { diseaseTemplateName = name }).Single();
            Assert.Equal("咳嗽三天", saved.recordComplain);
        }

        [Fact]
        public void EmptyTemplateNameSavesNothing()
        {
            clinic.Ui(() =>
            {
                int before = new UserDiseaseTemplateDB().listALL(new UserDiseaseTemplate()).Count;
                clinic.TakeMessages();
                BLtemplate dialog = BLtemplate.GetBltemplate();
                // A name of spaces only, which the dialog treats as empty.
                SaveTemplateAs(dialog, "  ");
                Assert.Equal(new[] { "模板名称不能为空！" }, clinic.TakeMessages());
                // The dialog stays open after the refusal, so the test has to close it itself.
                Assert.True(dialog.Visible);
                Assert.Equal(before, new UserDiseaseTemplateDB().listALL(new UserDiseaseTemplate()).Count);
                dialog.Close();
            });
        }

        [Fact]
        public void DeletedVisitIsListedInTheRecycleBinAndRestored()
        {
            string name = "回收" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                index main = clinic.Main;
                // Starts from a cleared form, then saves a visit and reads back its
                // prescriptionid.
                main.cleartext();
                ClinicFixture.Field<TextBox>(main, "txtPatientName").Text = name;
                ClinicFixture.Field<TextBox>(main, "Rptext").Text = "阿莫西林胶囊 1盒";
                main.saveprescription(false);
                string id = ClinicFixture.Field<string>(main, "prescriptionid");
                DataGridView visits = ClinicFixture.Field<DataGridView>(main, "userDiseaseTemplatetable");
                int row = visits.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == id).Index;
                // Clicking the row selects the visit that Button19_Click then deletes.
                ClinicFixture.Call(main, "UserDiseaseTemplatetable_CellClick", visits, new DataGridViewCellEventArgs(0, row));
                ClinicFixture.Call(main, "Button19_Click", null, EventArgs.Empty);
                Assert.False(Lists(visits, 0, id));

                recycleBin bin = recycleBin.GetRec();
                bin.Show();
                DataGridView deleted = ClinicFixture.Field<DataGridView>(bin, "dataGridView1");
                // In the bin's grid, column 6 holds the prescription id and column 0 holds the
                // patient name.
                DataGridViewRow entry = deleted.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[6].Value == id);
                Assert.Equal(name, entry.Cells[0].Value);
                // The restore button acts on the row of the current cell.
                deleted.CurrentCell = entry.Cells[0];
                ClinicFixture.Field<Button>(bin, "button1").PerformClick();
                Assert.False(Lists(deleted, 6, id));
                // Restoring removes the entry from the bin and lists the visit again in the main
                // window's grid.
                Assert.True(Lists(visits, 0, id));
                bin.Close();
            });
        }

        [Fact]
        public void SignOutUploadsTheJournalAndClearsIt()
        {
            string name = "同步" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                // Inserting a template adds an entry to the sync journal, which sign-out has to
                // upload.
                new UserDiseaseTemplateDB().insert(new UserDiseaseTemplate { diseaseTemplateName = name, recordTreat = "多饮水" });
                Assert.NotEmpty(new SyncRecordingDB().listAll());
                LoginOut form = new LoginOut();
                form.Show();
                ClinicFixture.Field<Button>(form, "button1").PerformClick();
                // Clicking button1 confirms sign-out, and the form reports OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                form.Close();
            });
            Assert.Empty(new SyncRecordingDB().listAll());
            // The server's userDiseaseTemplate.json under ServerData must now contain the new
            // name.
            string stored = File.ReadAllText(Path.Combine(clinic.ServerData, "userDiseaseTemplate.json"));
            Assert.Contains(name, stored);
        }
    }
}

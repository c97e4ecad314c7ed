using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class VisitTests
    {
        private readonly ClinicFixture clinic;

        public VisitTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private T Get<T>(string field)
        {
            return ClinicFixture.Field<T>(clinic.Main, field);
        }

        private void Set(string field, string text)
        {
            Get<Control>(field).Text = text;
        }

        private void Handle(string handler)
        {
            ClinicFixture.Call(clinic.Main, handler, null, EventArgs.Empty);
        }

        private DataGridView Visits
        {
            get { return Get<DataGridView>("userDiseaseTemplatetable"); }
        }

        private List<string> ListedNames()
        {
            return Visits.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();
        }

        /// <summary>A new form with a patient of a unique name and a record, saved with 保存 (OK: a new form).</summary>
        private string SaveVisit(string addressPhone)
        {
            string name = "就诊" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                Handle("Button9_Click");
                Set("txtPatientName", name);
                Set("patientAddressPhonetextBox", addressPhone);
                Set("recordComplain", "头痛两天");
                Handle("Button20_Click");
            });
            return name;
        }

        private void AddMedicine(string name)
        {
            clinic.Ui(() =>
            {
                DataGridView medicines = Get<DataGridView>("userMedicineHouselist");
                int row = medicines.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString().StartsWith(name)).Index;
                ClinicFixture.Call(clinic.Main, "UserMedicineHouselist_CellDoubleClick", medicines, new DataGridViewCellEventArgs(0, row));
            });
            string text = "";
            for (int i = 0; i < 100 && !text.Contains(name); i++)
            {
                System.Threading.Thread.Sleep(50);
                clinic.Ui(() => text = Get<Control>("Rptext").Text);
            }
        }

        private List<string> PriceLines()
        {
            return Get<DataGridView>("calculatePriceView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[4].Value + " " + r.Cells[5].Value).ToList();
        }

        [Fact]
        public void SaveStoresPatientAndVisitAndListsItButNotWithoutAName()
        {
            clinic.TakeMessages();
            string name = SaveVisit("北京路1号");
            clinic.Ui(() =>
            {
                Assert.Contains(name, ListedNames());
                Assert.Equal("", Get<Control>("txtPatientName").Text);
            });
            SickPerson stored = new SickPersonDB().findByCreatedDate(DateTime.Today, DateTime.Today.AddDays(1), name).Single();
            Assert.Equal("北京路1号", stored.patientAddressPhone);
            Assert.Equal("头痛两天", new SickPersonDB().findByCreatedDateid(stored.prescriptionRecordsID).recordComplain);
            Assert.Equal(new[] { "处方和病历已保存，是否创建新的处方和病历？" }, clinic.TakeMessages());

            clinic.Ui(() =>
            {
                Set("recordComplain", "头痛两天");
                Handle("Button20_Click");
            });
            Assert.Equal("姓名不能为空！", clinic.TakeMessages().First());
        }
    }
}

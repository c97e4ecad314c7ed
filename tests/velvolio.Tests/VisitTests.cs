/*
 * Runs the main form's visit workflow end to end: saving a patient and record, resetting, listing,
 * filtering and searching visits, loading and deleting a visit, pricing, and inserting rows
 * directly with missing columns. Control edits and handler calls happen inside clinic.Ui, while
 * database and message checks run after it returns. Handlers are called by name through
 * ClinicFixture.Call with a null or grid sender. clinic.Answer sets the reply to dialogs and is
 * set back to OK in finally. Messages are drained before a test asserts on them, so only its own
 * are counted.
 */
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

        /// <summary>
        /// Reads a main-form field by name as T. This serves controls and also the string
        /// prescriptionid.
        /// </summary>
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
            // Column 1 of each row is the one the tests compare with patient names. An empty cell
            // would throw at ToString.
            return Visits.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();
        }

        /// <summary>A new form with a patient of a unique name and a record, saved with 保存 (OK: a new form).</summary>
        private string SaveVisit(string addressPhone)
        {
            // A six-character suffix keeps the name unique, so findByCreatedDate(...).Single() and
            // the list lookups find exactly this visit.
            string name = "就诊" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                Handle("Button9_Click");
                Set("txtPatientName", name);
                Set("patientAddressPhonetextBox", addressPhone);
                Set("recordComplain", "头痛两天");
                // Button20_Click saves. The default OK answer to its prompt leads to a fresh form,
                // which is why the name box is empty afterwards.
                Handle("Button20_Click");
            });
            return name;
        }

        /// <summary>
        /// Double-clicks the first medicine row whose column 0 starts with the name, then polls
        /// Rptext up to 100 times at 50 ms (about 5 s) until the name appears. If it never appears,
        /// the method returns quietly and a later assertion reports the failure.
        /// </summary>
        private void AddMedicine(string name)
        {
            clinic.Ui(() =>
            {
                DataGridView medicines = Get<DataGridView>("userMedicineHouselist");
                // First throws if no row starts with the name.
                int row = medicines.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString().StartsWith(name)).Index;
                ClinicFixture.Call(clinic.Main, "UserMedicineHouselist_CellDoubleClick", medicines, new DataGridViewCellEventArgs(0, row));
            });
            string text = "";
            for (int i = 0; i < 100 && !text.Contains(name); i++)
            {
                // The sleep runs outside clinic.Ui, so the UI thread is free to update Rptext
                // between reads.
                System.Threading.Thread.Sleep(50);
                clinic.Ui(() => text = Get<Control>("Rptext").Text);
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first, each control before its children. This lets tests find a button by its
            // text anywhere in the form.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        private List<string> PriceLines()
        {
            // Each line is columns 0, 4 and 5 joined by spaces. The tests split on spaces, so
            // index 0 is the name and index 2 is the column-5 value. This holds only while these
            // values contain no spaces.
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
            // The window runs from today to tomorrow and is filtered by name. Single requires
            // exactly one saved patient.
            SickPerson stored = new SickPersonDB().findByCreatedDate(DateTime.Today, DateTime.Today.AddDays(1), name).Single();
            Assert.Equal("北京路1号", stored.patientAddressPhone);
            Assert.Equal("头痛两天", new SickPersonDB().findPrescriptionRecordsByID(stored.prescriptionRecordsID).recordComplain);
            Assert.Equal(new[] { "处方和病历已保存，是否创建新的处方和病历？" }, clinic.TakeMessages());

            // The fresh form has no name, so setting only the complaint makes the save refuse.
            clinic.Ui(() =>
            {
                Set("recordComplain", "头痛两天");
                Handle("Button20_Click");
            });
            Assert.Equal(new[] { "姓名不能为空！" }, clinic.TakeMessages());

            // A prescription emptied before a record-only save stores no medicine ids.
            clinic.Ui(() => Handle("Button9_Click"));
            AddMedicine("阿莫西林胶囊");
            string recordOnly = "病历" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                // Clears the text that AddMedicine just filled in, so this save carries a record
                // without a prescription.
                Set("Rptext", "");
                Set("txtPatientName", recordOnly);
                Set("recordComplain", "咳嗽三天");
                Handle("Button20_Click");
            });
            string visit = new SickPersonDB().findByCreatedDate(DateTime.Today, DateTime.Today.AddDays(1), recordOnly).Single().prescriptionRecordsID;
            // The medicine id list is stored as an empty string, not as the ids of the medicine
            // added earlier.
            Assert.Equal("", new PrescriptionRecordsDB().findByID(visit).userMedicineHouseIDList);
        }

        [Fact]
        public void ResetKeepsThePrescriptionOnCancelOrWhenTheSaveIsRefused()
        {
            // Cancel covers declining the reset. Yes covers a reset whose save is refused because
            // the name is empty.
            foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.Yes })
            {
                clinic.Ui(() =>
                {
                    Handle("Button9_Click");
                    // With Yes, the empty name makes the save refuse.
                    Set("txtPatientName", answer == DialogResult.Cancel ? "留着" : "");
                    Set("Rptext", "阿莫西林胶囊 0.25g×24粒 2盒");
                    // Button8_Click's dialog gets this answer. In both cases Rptext must keep the
                    // prescription.
                    clinic.Answer = answer;
                    try
                    {
                        Handle("Button8_Click");
                    }
                    finally
                    {
                        clinic.Answer = DialogResult.OK;
                    }
                    Assert.Equal("阿莫西林胶囊 0.25g×24粒 2盒", Get<Control>("Rptext").Text);
                });
            }
        }

        [Fact]
        public void VisitListFiltersByDayAndSearchLoadsAVisitAndDeletesIt()
        {
            // Random.Next excludes its upper bound, so the phone is "139" followed by eight digits
            // from 10000000 to 99999998.
            string phone = "139" + new Random().Next(10000000, 99999999);
            string street = "东门" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string name = SaveVisit(street + " " + phone);
            clinic.Ui(() =>
            {
                Handle("Button22_Click");
                Handle("Button23_Click");
                Assert.Contains(name, ListedNames());
                Handle("Button26_Click");
                // Of the filter buttons tried, only Button26_Click leaves out the visit saved
                // today.
                Assert.DoesNotContain(name, ListedNames());
                Handle("Button27_Click");
                Assert.Contains(name, ListedNames());
                Handle("Button24_Click");
                Assert.Contains(name, ListedNames());
                Handle("Button25_Click");
                Assert.Contains(name, ListedNames());
                // Searching by name, by street or by phone each narrows the list to this one
                // patient. Distinct allows several rows for the same name.
                foreach (string search in new[] { name, street, phone })
                {
                    Set("textBox19", search);
                    Assert.Equal(new[] { name }, ListedNames().Distinct());
                }
                Set("textBox19", "无此人" + phone);
                Assert.Empty(ListedNames());
                // The search is set back to the name, so row 0 is this visit for the load and
                // delete below.
                Set("textBox19", name);

                // Double-clicking cell (1, 0) loads the visit into the form. The three assertions
                // check that the patient, the address and phone, and the complaint came back.
                ClinicFixture.Call(clinic.Main, "UserDiseaseTemplatetable_CellDoubleClick", Visits, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(name, Get<Control>("txtPatientName").Text);
                Assert.Equal(street + " " + phone, Get<Control>("patientAddressPhonetextBox").Text);
                Assert.Equal("头痛两天", Get<Control>("recordComplain").Text);

                ClinicFixture.Call(clinic.Main, "UserDiseaseTemplatetable_CellClick", Visits, new DataGridViewCellEventArgs(1, 0));
                // CellClick selects row 0 first, and button19 then deletes that visit. The list is
                // empty because the search still filters to its name.
                Get<Button>("button19").PerformClick();
                Assert.Empty(ListedNames());
                Handle("Button22_Click");
                Assert.DoesNotContain(name, ListedNames());
            });
            // The deleted visit's patient shows up in the recycle bin.
            Assert.Contains(new SickPersonDB().recyclebin(), p => p.patientName == name);
        }

        [Fact]
        public void PricingStoresAndShowsTheFeesSortsByBucketAndRestoresTheLinesOfALoadedVisit()
        {
            clinic.Ui(() =>
            {
                Handle("Button9_Click");
                // The category buttons are found by their text anywhere in the form.
                AllControls(clinic.Main).OfType<Button>().First(b => b.Text == "全部西药").PerformClick();
                Set("txtPatientName", "划价" + Guid.NewGuid().ToString("N").Substring(0, 6));
                Set("Rptext", "");
            });
            AddMedicine("布洛芬缓释胶囊");
            AddMedicine("阿莫西林胶囊");
            string id = null;
            string western = null;
            clinic.Ui(() =>
            {
                // Pricing stores the fees. prescriptionid is then read as a string to look the
                // record up.
                Handle("PricingButton_Click");
                id = Get<string>("prescriptionid");
                // Price lines keep the order in which the medicines were added.
                Assert.Equal(new[] { "布洛芬缓释胶囊", "阿莫西林胶囊" }, PriceLines().Select(l => l.Split(' ')[0]));
            });
            PrescriptionRecords stored = new SickPersonDB().findPrescriptionRecordsByID(id);
            // For this pair the medicine fee is 20.4 and the other fee is 0, so the total is also
            // 20.4.
            Assert.Equal(20.4m, stored.medicineFee);
            Assert.Equal(0m, stored.otherFee);
            Assert.Equal(20.4m, stored.totalFee);
            clinic.Ui(() =>
            {
                Assert.Equal(20.4m, decimal.Parse(Get<Control>("medicineFee").Text));
                Assert.Equal(20.4m, decimal.Parse(Get<Control>("totalFee").Text));
                // label5 shows the total as "20.4" with no trailing zeros.
                Assert.Equal("20.4", Get<Label>("label5").Text);

                Handle("Button11_Click");
                List<string> sorted = PriceLines();
                Handle("Button11_Click");
                // A second Button11_Click gives the reverse of the first sort.
                Assert.Equal(Enumerable.Reverse(sorted), PriceLines());
                // The sort direction is not assumed: the column-5 values are ordered before being
                // compared with "A1-1" and "A2-1".
                Assert.Equal(new[] { "A1-1", "A2-1" }, sorted.Select(l => l.Split(' ')[2]).OrderBy(b => b));
                // The western patient's name is kept so the visit can be searched and reloaded
                // later.
                western = Get<Control>("txtPatientName").Text;

                // A herbal prescription's 代煎费 is stored as its other fee.
                Handle("Button9_Click");
                AllControls(clinic.Main).OfType<Button>().First(b => b.Text == "中药饮片").PerformClick();
                Set("txtPatientName", "草药" + Guid.NewGuid().ToString("N").Substring(0, 6));
                Set("Rptext", "");
            });
            AddMedicine("党参");
            AddMedicine("茯苓");
            // 代煎费 is picked from the 诊疗项目 list, so the category is switched before adding it.
            clinic.Ui(() => AllControls(clinic.Main).OfType<Button>().First(b => b.Text == "诊疗项目").PerformClick());
            AddMedicine("代煎费");
            string herbal = null;
            clinic.Ui(() =>
            {
                Handle("PricingButton_Click");
                herbal = Get<string>("prescriptionid");
            });
            // The herbal record stores 2 as its other fee.
            Assert.Equal(2m, new SickPersonDB().findPrescriptionRecordsByID(herbal).otherFee);
            clinic.Ui(() =>
            {
                // The herbal visit loaded right after the western one is priced as herbal.
                string herbalName = Get<Control>("txtPatientName").Text;
                Handle("Button9_Click");
                // Each name is searched and its row 0 double-clicked. The herbal visit is loaded
                // last.
                foreach (string name in new[] { western, herbalName })
                {
                    Set("textBox19", name);
                    ClinicFixture.Call(clinic.Main, "UserDiseaseTemplatetable_CellDoubleClick", Visits, new DataGridViewCellEventArgs(1, 0));
                }
                Handle("PricingButton_Click");
                // The two herbs plus the 代煎费 line give three price lines.
                Assert.Equal(3, PriceLines().Count);
            });
            // Pricing the reloaded herbal visit again leaves its other fee at 2.
            Assert.Equal(2m, new SickPersonDB().findPrescriptionRecordsByID(herbal).otherFee);
            clinic.Ui(() =>
            {
                // The western visit loaded after the herbal work is priced as western.
                Set("textBox19", western);
                ClinicFixture.Call(clinic.Main, "UserDiseaseTemplatetable_CellDoubleClick", Visits, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(2, PriceLines().Count);
                // Row 0 is selected before pricing again, and Button19_Click then runs on that
                // selection.
                ClinicFixture.Call(clinic.Main, "UserDiseaseTemplatetable_CellClick", Visits, new DataGridViewCellEventArgs(1, 0));
                Handle("PricingButton_Click");
                Assert.Equal(2, PriceLines().Count);
                Handle("Button19_Click");
            });
            // After Button19_Click, the stored price lines for the western visit are gone.
            Assert.Empty(new CalculatePriceDB().listByPrescriptionRecords(id, 1, 0));
            clinic.Ui(() =>
            {
                Handle("Button10_Click");
                // Button10_Click brings back two lines, both in the grid and in the table.
                Assert.Equal(2, PriceLines().Count);
            });
            Assert.Equal(2, new CalculatePriceDB().listByPrescriptionRecords(id, 1, 0).Count);

            // A fee that is not a number leaves the total as it is.
            clinic.Ui(() =>
            {
                string total = Get<Control>("totalFee").Text;
                Set("medicineFee", "abc");
                Set("otherFee", ".");
                // Neither "abc" nor "." parses as a fee, so the total keeps its earlier text.
                Assert.Equal(total, Get<Control>("totalFee").Text);
            });
        }

        [Fact]
        public void VisitsWithEmptyColumnsOrNoPatientStillLoadAndTheirIdsAreText()
        {
            SickPersonDB patients = new SickPersonDB();
            PrescriptionRecordsDB records = new PrescriptionRecordsDB();
            string name = "空列" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string allergy = "过敏" + name;
            // insert returns the new row's id as a string. Only the name, sex and sort index are
            // filled in.
            string patient = patients.insert(new SickPerson { patientName = name, patientSex = "女", sortIndex = name });
            Assert.Equal(name, patients.findByID(patient).patientName);
            // The record fills few columns. It is read back to show that the empty columns still
            // load.
            string visit = records.insert(new PrescriptionRecords { sickPersonID = patient, visitTime = DateTime.Now, allergicHistory = allergy, companyID = CompanyStatic.id });
            Assert.Equal(allergy, records.findByID(visit).allergicHistory);
            // listDiagnosis with the allergy text as its second argument finds nothing for this
            // record.
            Assert.Empty(records.listDiagnosis(null, allergy));
            // Marking the visit with updateisDel(0, visit) puts its patient into the recycle bin.
            records.updateisDel(0, visit);
            Assert.Contains(patients.recyclebin(), p => p.patientName == name);

            // The record names a patient id that does not exist, yet findPrescriptionRecordsByID
            // still loads it.
            string orphan = records.insert(new PrescriptionRecords { sickPersonID = "无此病人", visitTime = DateTime.Now, recordComplain = "头晕", companyID = CompanyStatic.id });
            Assert.Equal("头晕", patients.findPrescriptionRecordsByID(orphan).recordComplain);

            string code = "ID" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string coded = patients.insert(new SickPerson { patientName = name, patientIDCode = code, sortIndex = name });
            // findByPatientIDCode returns the id of the patient that carries that code.
            Assert.Equal(coded, patients.findByPatientIDCode(new SickPerson { patientIDCode = code }));
            Assert.Equal(32, patients.queryid().Length);
            Assert.Equal(32, records.queryid().Length);
            // Only the orphan record is removed afterwards.
            records.deleteByID(orphan);
        }

        [Fact]
        public void EnlargeSexToggleAndClosingAsksFirst()
        {
            clinic.TakeMessages();
            clinic.Ui(() =>
            {
                // Button1_Click resizes panel10 to 508×680 and sets namelabel's font to 15.
                Handle("Button1_Click");
                Assert.Equal(new Size(508, 680), Get<Panel>("panel10").Size);
                Assert.Equal(15f, Get<Label>("namelabel").Font.Size);

                Set("patientSex", "男");
                // PatientSex_Click switches 男 to 女, and a second call switches it back.
                Handle("PatientSex_Click");
                Assert.Equal("女", Get<Control>("patientSex").Text);
                Handle("PatientSex_Click");
                Assert.Equal("男", Get<Control>("patientSex").Text);

                // The close starts with Cancel false. The Cancel answer must make the handler set
                // it to true.
                FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                clinic.Answer = DialogResult.Cancel;
                try
                {
                    ClinicFixture.Call(clinic.Main, "Index_FormClosing", clinic.Main, closing);
                }
                finally
                {
                    clinic.Answer = DialogResult.OK;
                }
                Assert.True(closing.Cancel);
            });
            // Exactly one confirmation was asked before the close was cancelled.
            Assert.Equal(new[] { "确定要退出软件吗？" }, clinic.TakeMessages());
        }
    }
}

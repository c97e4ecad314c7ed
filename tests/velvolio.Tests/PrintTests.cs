/*
 * Drives the main clinic window's print handlers and checks the report files they write into the
 * "printed" folder under the current directory. Each test fills the patient form through named
 * fields, sometimes picks a medicine category or adds priced lines, and then calls PrintPaid.
 * PrintPaid snapshots the folder, swaps in one printer per template, marks the company paid on the
 * fixture's server, runs the handlers and then undoes both changes. New reports are the difference
 * between folder listings taken before and after, so files written earlier never count. All test
 * classes share one ClinicFixture through the xUnit collection "clinic", so each run makes its
 * names unique.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class PrintTests
    {
        /// <summary>
        /// Five distinct printer names, so a report's printer= line shows which configured slot its
        /// template went to; PrintPaid installs them and puts the previous list back afterwards.
        /// </summary>
        private static readonly string[] Printers = { "处方打印机", "病历打印机", "注射卡打印机", "划价单打印机", "统计打印机" };
        private readonly ClinicFixture clinic;

        public PrintTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private static string[] Reports()
        {
            string printed = Path.Combine(Environment.CurrentDirectory, "printed");
            // A missing folder gives an empty array instead of an exception, so the first print of
            // a run still diffs against an empty "before".
            return Directory.Exists(printed) ? Directory.GetFiles(printed) : new string[0];
        }

        private void Set(string field, string text)
        {
            // Looks up the main window's control by its field name through the fixture and sets
            // its text, as typing would.
            ClinicFixture.Field<Control>(clinic.Main, field).Text = text;
        }

        private void Handle(string handler)
        {
            // Calls the named handler with a null sender and empty arguments, so a handler driven
            // this way cannot rely on its sender.
            ClinicFixture.Call(clinic.Main, handler, null, EventArgs.Empty);
        }

        private void Category(string text)
        {
            // Searches the whole control tree for the first button whose caption matches exactly;
            // First throws when no button matches.
            Button button = Descendants(clinic.Main).OfType<Button>().First(b => b.Text == text);
            button.PerformClick();
        }

        /// <summary>
        /// Walks the tree depth first, yielding each control before its own children, so buttons
        /// nested in panels and tab pages are found too.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>
        /// Double-clicks the medicine in the catalogue grid and waits for its line, which the
        /// window appends from a task.
        /// </summary>
        private void AddMedicine(string name)
        {
            clinic.Ui(() =>
            {
                DataGridView medicines = ClinicFixture.Field<DataGridView>(clinic.Main, "userMedicineHouselist");
                // Picks the first catalogue row whose first cell starts with the given name; First
                // throws when no row matches.
                int row = medicines.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString().StartsWith(name)).Index;
                ClinicFixture.Call(clinic.Main, "UserMedicineHouselist_CellDoubleClick", medicines, new DataGridViewCellEventArgs(0, row));
            });
            // Polls the prescription text every 50 ms for up to 100 tries, about five seconds. On
            // timeout it returns without failing, and the caller's own assertions fail instead.
            string text = "";
            for (int i = 0; i < 100 && !text.Contains(name); i++)
            {
                System.Threading.Thread.Sleep(50);
                clinic.Ui(() => text = ClinicFixture.Field<Control>(clinic.Main, "Rptext").Text);
            }
        }

        /// <summary>
        /// Runs the handlers with the clinic marked paid and a printer of its own per template,
        /// then takes both back; returns the reports written, oldest first.
        /// </summary>
        private List<string> PrintPaid(params string[] handlers)
        {
            // Taken before any change, so reports written earlier in the run are left out of the
            // result.
            string[] before = Reports();
            // Keeps the current printer list so the finally block can restore it.
            List<string> printers = new PrintConfigDB().findAll();
            new PrintConfigDB().updateAll(Printers.ToList());
            clinic.Server.MarkPaid(CompanyStatic.id);
            try
            {
                // All handlers run inside one Ui call, in the order given.
                clinic.Ui(() => Array.ForEach(handlers, Handle));
            }
            finally
            {
                // Removing the id from the server's paid set and restoring the printers in finally
                // leaves later tests with an unpaid clinic and the original printers, even when a
                // handler throws.
                ClinicFixture.Field<HashSet<string>>(clinic.Server, "paid").Remove(CompanyStatic.id);
                new PrintConfigDB().updateAll(printers);
            }
            // The new files are sorted by path and read as text.
            return Reports().Except(before).OrderBy(f => f).Select(File.ReadAllText).ToList();
        }

        private string Patient()
        {
            // Six hex characters from a fresh GUID keep the patient name unique, so patientName=
            // assertions match only this test's report.
            string name = "打印" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Set("txtPatientName", name);
            Set("patientAge", "40");
            Set("diagnosisTextBox", "上呼吸道感染");
            return name;
        }

        [Fact]
        public void EveryPrintOfAnUnpaidClinicOffersToBuyAndPrintsNothing()
        {
            string[] before = Reports();
            clinic.TakeMessages();
            clinic.Ui(() =>
            {
                Patient();
                // The prescription, visit, record, price list and injection card print handlers,
                // as the tests below use them.
                foreach (string handler in new[] { "Button28_Click", "Button21_Click", "Button17_Click", "Button12_Click", "Button6_Click" })
                {
                    Handle(handler);
                }
            });
            // Each of the five handlers must record exactly one "payConfirm" message, and the
            // folder listing must not change.
            Assert.Equal(Enumerable.Repeat("payConfirm", 5), clinic.TakeMessages());
            Assert.Equal(before, Reports());
        }

        [Fact]
        public void WesternPrescriptionPrintsOnThePrescriptionRecordsTemplate()
        {
            string name = null;
            clinic.Ui(() =>
            {
                // The western category leads to the prescriptionRecords template and
                // prescriptionType 普通.
                Category("全部西药");
                name = Patient();
                Set("Rptext", "阿莫西林胶囊 0.25g×24粒 2盒\r\n用法：口服，一日三次");
            });
            string report = PrintPaid("Button28_Click").Single();
            Assert.Contains("template=prescriptionRecords.frx", report);
            Assert.Contains("printer=处方打印机", report);
            Assert.Contains("prescriptionType=普通", report);
            Assert.Contains("patientName=" + name, report);
            Assert.Contains("diagnosis=上呼吸道感染", report);
            // The text is printed verbatim, including its CRLF line break.
            Assert.Contains("prescription=阿莫西林胶囊 0.25g×24粒 2盒\r\n用法：口服，一日三次", report);
            Assert.Contains("companyTitle=" + CompanyStatic.companyTitle, report);
        }

        [Fact]
        public void HerbalPrescriptionPrintsFourHerbsARowAndItsUsage()
        {
            clinic.Ui(() =>
            {
                Category("中药饮片");
                Patient();
                // Lines are separated by "\n\r". The last line is the usage, and each earlier line
                // is a herb with an optional bracketed note.
                Set("Rptext", "党参(先煎) 10g  \n\r白术 10g  \n\r水煎服，每日一剂");
            });
            string report = PrintPaid("Button28_Click").Single();
            Assert.Contains("template=prescriptionRecords2.frx", report);
            Assert.Contains("printer=处方打印机", report);
            Assert.Contains("prescriptionType=中医", report);
            // Each herb takes two cells: its name joined to its dose without the space, then its
            // note in brackets. So "党参(先煎) 10g" gives "党参10g | [先煎]", and the unused cells of the
            // four-herb row stay empty.
            Assert.Contains("list: 党参10g | [先煎] | 白术10g |  |  |  |  | ", report);
            Assert.Contains("usageAndCharge=水煎服，每日一剂", report);

            // A bracket left open stays part of the herb's text.
            clinic.Ui(() => Set("Rptext", "党参(先煎 10g  \n\r白术 10g  \n\r水煎服，每日一剂"));
            // Without a closing bracket, "党参(先煎 10g" gives "党参(先煎10g" followed by an empty note
            // cell.
            Assert.Contains("list: 党参(先煎10g |  | 白术10g |  |  |  |  | ", PrintPaid("Button28_Click").Single());
        }

        [Fact]
        public void VisitAndRecordPrintsUseTheSeekTemplate()
        {
            string name = null;
            clinic.Ui(() =>
            {
                name = Patient();
                Set("recordComplain", "咳嗽三天");
                Set("recordTreat", "多饮水");
            });
            // Each handler prints on its own, so two reports come back in path order.
            List<string> reports = PrintPaid("Button21_Click", "Button17_Click");
            Assert.Equal(2, reports.Count);
            Assert.All(reports, r =>
            {
                Assert.Contains("template=seek.frx", r);
                Assert.Contains("printer=病历打印机", r);
                Assert.Contains("patientName=" + name, r);
                Assert.Contains("recordComplain=咳嗽三天", r);
                Assert.Contains("recordTreat=多饮水", r);
            });
        }

        [Fact]
        public void PriceListPrintsThePricedLines()
        {
            clinic.Ui(() =>
            {
                Category("全部西药");
                Patient();
                Set("Rptext", "");
            });
            AddMedicine("阿莫西林胶囊");
            // Pricing has to run after the line is added, because the price list prints the priced
            // lines.
            clinic.Ui(() => Handle("PricingButton_Click"));
            string report = PrintPaid("Button12_Click").Single();
            Assert.Contains("template=prescription.frx", report);
            Assert.Contains("printer=划价单打印机", report);
            // 24 capsules at 0.35 each give 8.4, which is also the jiage total because this is the
            // only line.
            Assert.Contains("prescription: 阿莫西林胶囊 | 24 | 粒 | 0.35 | 8.4 | A1-1", report);
            Assert.Contains("jiage=8.4", report);
        }

        [Fact]
        public void InjectionCardPrintsTheInjectedMedicines()
        {
            clinic.Ui(() =>
            {
                Category("全部西药");
                Patient();
                Set("Rptext", "");
            });
            AddMedicine("0.9%氯化钠注射液");
            // Button5_Click builds the injection card from the added line before Button6_Click
            // prints it.
            clinic.Ui(() => Handle("Button5_Click"));
            string report = PrintPaid("Button6_Click").Single();
            Assert.Contains("template=injection.frx", report);
            Assert.Contains("printer=注射卡打印机", report);
            Assert.Contains("injection: 0.9%氯化钠注射液 250ml×1瓶 静脉滴注 一次250ml 一日1次", report);
        }

        [Fact]
        public void EmptyPriceListAndInjectionCardAskForTheirStepFirst()
        {
            clinic.Ui(() =>
            {
                // Passes a fresh random id that no stored record has, and the injection list is
                // cleared, so both prints have nothing to print.
                clinic.Main.queyrCalculatePrice(Guid.NewGuid().ToString("N"), 0);
                ClinicFixture.Field<List<string>>(clinic.Main, "listInjection").Clear();
            });
            clinic.TakeMessages();
            // Even with the clinic paid, nothing is written; each handler instead records a
            // message naming the step to run first.
            Assert.Empty(PrintPaid("Button12_Click", "Button6_Click"));
            Assert.Equal(new[] { "打印单为空，请先点击'划价'。", "打印单为空，请先点击'生成注射卡'。" }, clinic.TakeMessages());
        }
    }
}

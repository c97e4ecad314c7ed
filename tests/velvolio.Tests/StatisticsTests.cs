/*
 * Tests the takings and medicine statistics windows, their Excel export and the takings print.
 * Each test stores its own visits through the program's conn classes on a random day, then opens
 * the window. It sets startTime and endTime, clicks the query button and reads the grid as rows
 * joined with " | ". Totals come from quantity × unit price per line, summed per visit or per
 * medicine. Printing needs the clinic marked paid on the fixture's server, and the test removes
 * that mark in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class StatisticsTests
    {
        private readonly ClinicFixture clinic;

        public StatisticsTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        /// <summary>A saved and priced visit on the given day, stored through the program's conn classes.</summary>
        private static void Visit(string patient, DateTime day, params CalculatePrice[] lines)
        {
            // The patient is stored first, because the record refers to it by the returned id.
            string sickPersonID = new SickPersonDB().insert(new SickPerson { patientName = patient, patientSex = "男", patientAge = 30, ageUnit = "岁", sortIndex = patient, patientIDCode = "", patientAddressPhone = "" });
            PrescriptionRecords record = new PrescriptionRecords { sickPersonID = sickPersonID, visitTime = day, diagnosis = "感冒", companyID = CompanyStatic.id };
            // The record's total is the sum of its lines; for example, 4 × 2.5 = 10.
            record.totalFee = lines.Sum(l => l.unitPrice * l.quantity);
            string id = new PrescriptionRecordsDB().insert(record);
            foreach (CalculatePrice line in lines)
            {
                // Each line gets its own price and the new record's id before it is stored.
                line.price = line.unitPrice * line.quantity;
                line.prescriptionRecords = id;
                line.companyID = CompanyStatic.id;
                new CalculatePriceDB().insert(line);
            }
        }

        /// <summary>A day of the test's own, so the period holds only the visits it stores.</summary>
        private static DateTime Day()
        {
            // Adds 0 to 64999 days to 1901-01-01, so the day falls between 1901 and about 2078.
            return new DateTime(1901, 1, 1).AddDays(new Random().Next(65000));
        }

        private static CalculatePrice Line(string name, int drugTypeID, int quantity, decimal unitPrice)
        {
            // Every line is priced per 盒 and has an empty bucket.
            return new CalculatePrice { name = name, drugTypeID = drugTypeID, quantity = quantity, unit = "盒", unitPrice = unitPrice, bucket = "" };
        }

        private static void Period(Form form, DateTime start, DateTime end)
        {
            ClinicFixture.Field<DateTimePicker>(form, "startTime").Value = start;
            ClinicFixture.Field<DateTimePicker>(form, "endTime").Value = end;
            // button1 runs the query for the chosen period.
            ClinicFixture.Field<Button>(form, "button1").PerformClick();
        }

        private static List<string> Rows(Form form)
        {
            // string.Join writes null cells as empty text.
            return ClinicFixture.Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
        }

        [Fact]
        public void TakingsOfAPeriodListItsVisitsWithTotals()
        {
            string a = "营业甲" + Guid.NewGuid().ToString("N").Substring(0, 6), b = "营业乙" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // day1 is 09:30 on a random day, and day2 is 16:00 on the next day.
            DateTime day1 = Day().AddHours(9.5), day2 = day1.Date.AddDays(1).AddHours(16);
            Visit(a, day1, Line("统计片", 1, 4, 2.5m));
            Visit(b, day2, Line("统计片", 1, 10, 3m));
            clinic.Ui(() =>
            {
                BusinessStatistics form = new BusinessStatistics();
                form.Show();
                Period(form, day1, day2);
                // Per-visit totals are 4 × 2.5 = 10 and 10 × 3 = 30, and each visit time is shown
                // to the minute.
                Assert.Equal(new[] { a + " | 男 | 30岁 | " + day1.ToString("yyyy-MM-dd") + " 09:30 | 感冒 | 10", b + " | 男 | 30岁 | " + day2.ToString("yyyy-MM-dd") + " 16:00 | 感冒 | 30" }, Rows(form));
                Assert.Equal("人次：2", ClinicFixture.Field<Label>(form, "countLabel").Text);
                // 10 + 30 = 40.
                Assert.Equal("合计金额：40", ClinicFixture.Field<Label>(form, "totalLabel").Text);
                Period(form, day2, day2);
                // A period that starts and ends at day2's visit time still lists that visit.
                Assert.Single(Rows(form));
                Period(form, day1.AddDays(-3), day1.AddDays(-1));
                // The three days before day1 hold no visits, so the total falls back to 0.
                Assert.Empty(Rows(form));
                Assert.Equal("合计金额：0", ClinicFixture.Field<Label>(form, "totalLabel").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void MedicineTotalsOfAPeriodByDrugType()
        {
            string western = "统计西药" + Guid.NewGuid().ToString("N").Substring(0, 6), herb = "统计中药" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DateTime day1 = Day().AddHours(10), day2 = day1.AddDays(1);
            Visit("药统甲", day1, Line(western, 1, 2, 1.5m));
            Visit("药统乙", day2, Line(western, 1, 3, 1.5m), Line(herb, 2, 20, 0.5m));
            // Position of drug type 2 in DrugTypeDB's list plus one, since the test expects one
            // entry ahead of the types in drugTypeBox.
            int herbIndex = new DrugTypeDB().listAll().FindIndex(t => t.id == 2) + 1;
            clinic.Ui(() =>
            {
                DrugStatistics form = new DrugStatistics();
                form.Show();
                Period(form, day1, day2);
                // The western lines add up to 2 + 3 = 5 boxes and 5 × 1.5 = 7.5, and the herb
                // gives 20 × 0.5 = 10. Row order is ignored.
                Assert.Equal(new[] { herb + " | 20 | 盒 | 10", western + " | 5 | 盒 | 7.5" }.OrderBy(r => r), Rows(form).OrderBy(r => r));
                // 7.5 + 10 = 17.5.
                Assert.Equal("合计金额：17.5", ClinicFixture.Field<Label>(form, "totalLabel").Text);
                ClinicFixture.Field<ComboBox>(form, "drugTypeBox").SelectedIndex = herbIndex;
                Period(form, day1, day2);
                // With the herb type chosen, only the herb's row remains.
                Assert.Equal(new[] { herb + " | 20 | 盒 | 10" }, Rows(form));
                Period(form, day2.AddDays(1), day2.AddDays(5));
                Assert.Empty(Rows(form));
                form.Dispose();
            });
        }

        [Fact]
        public void ExportWritesTheGridRowsToAnXlsx()
        {
            string desktop = Path.Combine(Path.GetTempPath(), "velvolio-desktop-" + Guid.NewGuid().ToString("N"));
            string saved = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            // Pointing XDG_DESKTOP_DIR at a fresh temp folder lets the test find the exported file
            // there; the old value is restored in finally.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            DateTime day = Day().AddHours(8);
            string medicine = "导出药" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Visit("导出", day, Line(medicine, 3, 1, 6m));
            List<string> rows = null;
            try
            {
                clinic.TakeMessages();
                clinic.Ui(() =>
                {
                    DrugStatistics form = new DrugStatistics();
                    form.Show();
                    Period(form, day, day);
                    rows = Rows(form);
                    // button2 exports the grid.
                    ClinicFixture.Field<Button>(form, "button2").PerformClick();
                    form.Dispose();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", saved);
            }
            // The fresh folder must hold exactly one xlsx file.
            string file = Directory.GetFiles(desktop, "*.xlsx").Single();
            Assert.Contains("已导出：" + desktop, clinic.TakeMessages().Single());
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // Row 1 holds the four column headers.
                Assert.Equal("药品名称 | 数量 | 单位 | 金额", string.Join(" | ", Enumerable.Range(1, 4).Select(c => sheet.Cells[1, c].Text)));
                // One box at 6 gives 6.
                Assert.Equal(new[] { medicine + " | 1 | 盒 | 6" }, rows);
                Assert.Equal(rows[0], string.Join(" | ", Enumerable.Range(1, 4).Select(c => sheet.Cells[2, c].Text)));
                // Row 3 is empty, so only the one grid row was written.
                Assert.Null(sheet.Cells[3, 1].Value);
            }

            // An empty cell becomes DBNull in the exported table.
            clinic.Ui(() =>
            {
                DataGridView grid = new DataGridView();
                grid.Columns.Add("name", "name");
                grid.Rows.Add(new object[] { null });
                Assert.Equal(DBNull.Value, grid.ToDataTable().Rows[0][0]);
            });
        }

        [Fact]
        public void TakingsPrintAsksToBuyUntilTheClinicPaysThenPrintsTheStatisticalReport()
        {
            string patient = "打印" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DateTime day = Day().AddHours(14);
            Visit(patient, day, Line("打印药", 1, 3, 4m));
            string printed = Path.Combine(Environment.CurrentDirectory, "printed");
            // Only statistical-*.txt files count, so other reports in the same folder are ignored.
            Func<string[]> reports = () => Directory.Exists(printed) ? Directory.GetFiles(printed, "statistical-*.txt") : new string[0];
            string[] before = reports();
            clinic.TakeMessages();
            BusinessStatistics form = null;
            clinic.Ui(() =>
            {
                form = new BusinessStatistics();
                form.Show();
                Period(form, day, day);
                ClinicFixture.Field<Button>(form, "button3").PerformClick();
            });
            // While the clinic is unpaid, the print button records "payConfirm" and writes
            // nothing.
            Assert.Equal(new[] { "payConfirm" }, clinic.TakeMessages());
            Assert.Equal(before, reports());
            clinic.Server.MarkPaid(CompanyStatic.id);
            try
            {
                // The second click happens with the clinic marked paid.
                clinic.Ui(() => ClinicFixture.Field<Button>(form, "button3").PerformClick());
            }
            finally
            {
                // Removes the paid mark and disposes the form even when printing throws.
                ClinicFixture.Field<HashSet<string>>(clinic.Server, "paid").Remove(CompanyStatic.id);
                clinic.Ui(() => form.Dispose());
            }
            string text = File.ReadAllText(reports().Except(before).Single());
            Assert.Contains("template=statistical.frx", text);
            Assert.Contains("count=1", text);
            // The one visit comes to 3 × 4 = 12, which is also the whole total since count=1.
            Assert.Contains("totalMoney=12", text);
            Assert.Contains("statistical: " + patient + " | 男 | 30岁 | " + day.ToString("yyyy-MM-dd") + " 14:00 | 感冒 | 12", text);
        }
    }
}

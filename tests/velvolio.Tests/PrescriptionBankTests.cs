/*
 * Adds, prices, edits and deletes a medicine through the prescription-bank window and checks that
 * the main window follows each change, and that a second medicine of the same name and drug type
 * is refused. Form handlers are called by reflection, as a click would call them, on the fixture's
 * UI thread. Medicine names end in six hex characters of a new GUID, so they meet no row left by
 * an earlier run or test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class PrescriptionBankTests
    {
        private readonly ClinicFixture clinic;

        public PrescriptionBankTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        /// <summary>
        /// Fills the add form; comboBox1 takes 1, the drug type the duplicate test later looks the
        /// name up by.
        /// </summary>
        private static void Fill(PrescriptionBank bank, string name, string price)
        {
            ClinicFixture.Field<ComboBox>(bank, "comboBox1").SelectedValue = 1;
            ClinicFixture.Field<ComboBox>(bank, "comboBox3").SelectedValue = "12";
            ClinicFixture.Field<TextBox>(bank, "textBox2").Text = name;
            ClinicFixture.Field<TextBox>(bank, "textBox3").Text = "0.5g×10片";
            ClinicFixture.Field<TextBox>(bank, "textBox4").Text = "片";
            ClinicFixture.Field<TextBox>(bank, "textBox5").Text = price;
            ClinicFixture.Field<TextBox>(bank, "textBox6").Text = "口服 一次1片";
        }

        private static void Select(PrescriptionBank bank, string name)
        {
            DataGridView grid = ClinicFixture.Field<DataGridView>(bank, "dataGridView1");
            // First throws if no row's column 1 holds the name, so a missing medicine fails the
            // test here.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name).Index;
            ClinicFixture.Call(bank, "DataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, row));
        }

        private static List<string> MainGrid(index main)
        {
            // Column 3 of the main window's medicine grid holds the medicine names.
            return ClinicFixture.Field<DataGridView>(main, "userMedicineHouselist").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).ToList();
        }

        private static string PricedUnitPrice(index main, string name)
        {
            // Prices the current prescription afresh, then reads the unit price text from column 3
            // of the priced row whose column 0 holds the name.
            ClinicFixture.Call(main, "PricingButton_Click", null, EventArgs.Empty);
            return ClinicFixture.Field<DataGridView>(main, "calculatePriceView").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Cells[3].Value.ToString();
        }

        [Fact]
        public void AnAddedMedicineShowsInTheMainGridPricesAtItsEditedPriceAndGoesWhenDeleted()
        {
            string name = "测试片" + Guid.NewGuid().ToString("N").Substring(0, 6);
            PrescriptionBank bank = null;
            index main = clinic.Main;
            clinic.Ui(() =>
            {
                ((Button)ClinicFixture.Field<GroupBox>(main, "groupBox1").Controls["0"]).PerformClick();
                bank = PrescriptionBank.GetPre();
                bank.Show();
                Fill(bank, name, "2.5");
                ClinicFixture.Call(bank, "Button1_Click", null, EventArgs.Empty);
                Assert.Contains(name, MainGrid(main));
                // Clears the prescription and names the patient, so the double-click below adds
                // this medicine's line to an empty prescription text.
                main.cleartext();
                ClinicFixture.Field<TextBox>(main, "Rptext").Text = "";
                ClinicFixture.Field<TextBox>(main, "txtPatientName").Text = "划价" + name;
                DataGridView grid = ClinicFixture.Field<DataGridView>(main, "userMedicineHouselist");
                // The row index comes from the main grid's names, so the double-click hits the new
                // medicine wherever it sits.
                ClinicFixture.Call(main, "UserMedicineHouselist_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, MainGrid(main).IndexOf(name)));
            });
            // the line reaches the prescription text through Invoke, after the handler returned
            Thread.Sleep(500);
            clinic.Ui(() =>
            {
                Assert.Contains(name, ClinicFixture.Field<TextBox>(main, "Rptext").Text);
                // Traced: added at 2.5, edited to 3 through Button2_Click, then deleted through
                // Button3_Click; the second pricing must show the edited 3.
                Assert.Equal("2.5", PricedUnitPrice(main, name));
                Select(bank, name);
                ClinicFixture.Field<TextBox>(bank, "textBox5").Text = "3";
                ClinicFixture.Call(bank, "Button2_Click", null, EventArgs.Empty);
                Assert.Equal("3", PricedUnitPrice(main, name));
                Select(bank, name);
                ClinicFixture.Call(bank, "Button3_Click", null, EventArgs.Empty);
                Assert.DoesNotContain(name, MainGrid(main));
                bank.Close();
            });
        }

        [Fact]
        public void TheSameNameTwiceInADrugTypeIsRefused()
        {
            string name = "重复药" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clinic.Ui(() =>
            {
                PrescriptionBank bank = PrescriptionBank.GetPre();
                bank.Show();
                Fill(bank, name, "1");
                ClinicFixture.Call(bank, "Button1_Click", null, EventArgs.Empty);
                // Drops the messages of the first add, so only what the second add raises remains.
                clinic.TakeMessages();
                Fill(bank, name, "2");
                ClinicFixture.Call(bank, "Button1_Click", null, EventArgs.Empty);
                bank.Close();
            });
            Assert.Contains("该药品已存在！", clinic.TakeMessages());
            List<UserMedicineHouse> stored = new UserMedicineHouseDB().findByName(new UserMedicineHouse { medicine_name = name, drugTypeID = 1 });
            // The second add, priced 2, must not replace the first: one stored row keeps price 1.
            Assert.Equal(1m, Assert.Single(stored).price);
        }
    }
}

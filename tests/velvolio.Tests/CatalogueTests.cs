/*
 * Drives the main window's medicine catalogue through its private controls and handlers. Category
 * buttons and the search box filter the grid or the tree, and double-clicks append medicines or
 * sets to the prescription text in fixed layouts. Suggestion lists fill their boxes, and the
 * injection card keeps only injected, infused or inhaled lines. Add double-clicks grid rows one at
 * a time and polls the prescription text, because the line may arrive after the handler returns. A
 * last test checks that the DB classes' queries pass their parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class CatalogueTests
    {
        private readonly ClinicFixture clinic;

        public CatalogueTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private T Field<T>(string name)
        {
            return ClinicFixture.Field<T>(clinic.Main, name);
        }

        private void Category(string text)
        {
            // Clicks the first button in groupBox1 whose text is the category name; First throws
            // when none matches.
            Field<GroupBox>("groupBox1").Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        private List<string> GridNames()
        {
            // Column 3 is read as the medicine name, the same column Add matches on.
            return Field<DataGridView>("userMedicineHouselist").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToList();
        }

        private string Rp()
        {
            string text = null;
            clinic.Ui(() => text = Field<TextBox>("Rptext").Text);
            return text;
        }

        /// <summary>The prescription text once the window's task has appended what it waits for.</summary>
        private string RpWhen(Func<string, bool> done)
        {
            string text = Rp();
            // Polls up to 100 times at 50 ms, about five seconds, then returns the text as it
            // stands. A slow append therefore fails the caller's assertion instead of hanging.
            for (int i = 0; i < 100 && !done(text); i++)
            {
                System.Threading.Thread.Sleep(50);
                text = Rp();
            }
            return text;
        }

        /// <summary>Double-clicks the medicines in the grid one by one, each after the last one's line.</summary>
        private string Add(params string[] names)
        {
            string text = null;
            foreach (string name in names)
            {
                clinic.Ui(() =>
                {
                    DataGridView grid = Field<DataGridView>("userMedicineHouselist");
                    int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == name).Index;
                    // The handler is called directly with column 0 of the found row, as a
                    // double-click on that row would.
                    ClinicFixture.Call(clinic.Main, "UserMedicineHouselist_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row));
                });
                // Waiting for each name before the next double-click keeps the appended lines in
                // call order.
                text = RpWhen(t => t.Contains(name));
            }
            return text;
        }

        [Fact]
        public void CategoryButtonsAndSearchFilterTheGridAndFindSetsInTheTree()
        {
            clinic.Ui(() =>
            {
                Category("解热镇痛");
                Assert.All(Field<DataGridView>("userMedicineHouselist").Rows.Cast<DataGridViewRow>(), r => Assert.Equal("12", r.Cells[6].Value));
                Assert.Contains("对乙酰氨基酚片", GridNames());
                // The search narrows within the chosen category: "布洛" leaves a single row.
                Field<TextBox>("medicine_nametext").Text = "布洛";
                Assert.Equal(new[] { "布洛芬缓释胶囊" }, GridNames());
                Category("全部西药");
                Assert.Contains("阿莫西林胶囊", GridNames());
                Assert.DoesNotContain("党参", GridNames());

                // The formula and set categories swap the grid for a tree, where the search
                // selects a matching node instead of filtering rows.
                Category("中医方剂");
                Assert.True(Field<TableLayoutPanel>("tableLayoutPanel10").Visible);
                Assert.False(Field<DataGridView>("userMedicineHouselist").Visible);
                Field<TextBox>("medicine_nametext").Text = "四物";
                Assert.Equal("四物汤", Field<TreeView>("treelist").SelectedNode.Text);
                Category("个人组套");
                Field<TextBox>("medicine_nametext").Text = "输液";
                Assert.Equal("支气管炎输液", Field<TreeView>("treelist").SelectedNode.Text);
                Category("全部西药");
                Assert.True(Field<DataGridView>("userMedicineHouselist").Visible);
            });
        }

        [Fact]
        public void DoubleClickedMedicinesMakeThePrescriptionHerbsFourARow()
        {
            clinic.Ui(() =>
            {
                Field<TextBox>("Rptext").Text = "";
                Category("中药饮片");
            });
            string herbs = Add("党参", "白术", "茯苓", "甘草", "当归");
            // Herbs go four to a row: each ends with "  \n\r", and after the fourth an extra
            // "\r\n\r\n" closes the row before 当归 starts the next one.
            Assert.Equal("党参 10 g  \n\r白术 10 g  \n\r茯苓 15 g  \n\r甘草 6 g  \n\r\r\n\r\n当归 10 g  \n\r", herbs);

            clinic.Ui(() => Category("抗感染"));
            // A western medicine takes two lines, name with spec then usage, followed by a blank
            // line.
            Assert.Equal("阿莫西林胶囊 0.25g×24粒\r\n口服 一次2粒 一日3次\r\n\r\n", Add("阿莫西林胶囊"));
            clinic.Ui(() =>
            {
                Field<TextBox>("InfusionInjectionCardtext").Text = "";
                // Label38 and Label43 each append one usage line to the injection card text.
                ClinicFixture.Call(clinic.Main, "Label38_Click", null, EventArgs.Empty);
                ClinicFixture.Call(clinic.Main, "Label43_Click", null, EventArgs.Empty);
                Assert.Equal("用法：静脉滴注 每日一次\r\n用法：雾化吸入 每日一次\r\n", Field<TextBox>("InfusionInjectionCardtext").Text);
            });
        }

        [Fact]
        public void DoubleClickedSetAddsItsMedicinesAndText()
        {
            clinic.Ui(() =>
            {
                Field<TextBox>("Rptext").Text = "";
                Category("中医方剂");
                TreeView tree = Field<TreeView>("treelist");
                // Find with true searches every level for nodes keyed 内容; the one titled 四君子汤 is
                // selected before the double-click.
                tree.SelectedNode = tree.Nodes.Find("内容", true).First(n => n.Text == "四君子汤");
                ClinicFixture.Call(clinic.Main, "Treelist_DoubleClick", tree, EventArgs.Empty);
            });
            // The set's four herbs fill one row like single herbs, and one more "  \n\r" and a
            // closing "\r\n\r\n" follow them.
            Assert.Equal("党参 10 g  \n\r白术 10 g  \n\r茯苓 15 g  \n\r甘草 6 g  \n\r\r\n\r\n  \n\r\r\n\r\n", RpWhen(t => t.Contains("甘草")));
            // yclist must hold the set's medicines in their order.
            clinic.Ui(() => Assert.Equal(new[] { "党参", "白术", "茯苓", "甘草" }, Field<List<UserMedicineHouse>>("yclist").Select(u => u.medicine_name)));
        }

        [Fact]
        public void SuggestionBoxesListStoredMatchesAndAClickFillsTheBox()
        {
            // A unique name keeps this patient apart from rows other tests insert into the shared
            // database.
            string patient = "提示" + Guid.NewGuid().ToString("N").Substring(0, 6);
            new SickPersonDB().insert(new SickPerson { patientName = patient, sortIndex = patient, patientSex = "男", patientIDCode = "", patientAddressPhone = "", ageUnit = "岁" });
            clinic.Ui(() =>
            {
                // Typing the first five characters, "提示" plus three of the suffix, must list the
                // stored patient.
                Pick("txtPatientName", patient.Substring(0, 5), "lvNamelistView", "lvNamelistViewSelectedIndexChanged", patient);
                Pick("patientAddressPhonetextBox", "和平", "lvAddress", "LbAddress_SelectedIndexChanged", "和平里东街");
                Pick("diagnosisTextBox", "支气管", "lvDiagosis", "LvDiagosis_SelectedIndexChanged", "急性支气管炎");
                Pick("ComplaintextBox", "咳", "lvComplainist", "lvComplainistSelectedIndexChanged", "咳嗽");
            });
        }

        /// <summary>
        /// Types into the box and checks that every suggestion contains the typed text and that the
        /// choice appears exactly once. It then selects the choice and calls the list's handler,
        /// after which the box must hold the choice and the list must be hidden.
        /// </summary>
        private void Pick(string box, string typed, string list, string handler, string choice)
        {
            Field<TextBox>(box).Text = typed;
            ListView suggestions = Field<ListView>(list);
            Assert.True(suggestions.Visible, list);
            ListViewItem item = suggestions.Items.Cast<ListViewItem>().Single(i => i.Text == choice);
            Assert.All(suggestions.Items.Cast<ListViewItem>(), i => Assert.Contains(typed, i.Text));
            item.Selected = true;
            ClinicFixture.Call(clinic.Main, handler, suggestions, EventArgs.Empty);
            Assert.Equal(choice, Field<TextBox>(box).Text);
            Assert.False(suggestions.Visible, list);
        }

        [Fact]
        public void InjectionCardTakesOnlyTheInjectedInfusedOrInhaledMedicines()
        {
            clinic.Ui(() =>
            {
                Field<TextBox>("Rptext").Text = "";
                Category("全部西药");
            });
            Add("阿莫西林胶囊", "注射用头孢曲松钠", "吸入用布地奈德混悬液");
            clinic.Ui(() =>
            {
                // Only the injected and inhaled medicines reach the card; the capsule taken by
                // mouth is left out.
                Field<Button>("button5").PerformClick();
                Assert.Equal("注射用头孢曲松钠 1.0g×1支\r\n静脉滴注 一次2.0g 一日1次\r\n\r\n吸入用布地奈德混悬液 2ml:1mg×1支\r\n雾化吸入 一次1mg 一日2次\r\n\r\n",
                    Field<TextBox>("InfusionInjectionCardtext").Text);
            });
        }
        [Fact]
        public void ANewPrescriptionsInjectionCardPrintsOnlyItsOwnLines()
        {
            clinic.Ui(() =>
            {
                Field<TextBox>("Rptext").Text = "";
                Category("全部西药");
            });
            Add("注射用头孢曲松钠");
            clinic.Ui(() =>
            {
                Field<Button>("button5").PerformClick();
                // Clearing Rptext starts a new prescription, so the second card must not carry the
                // first injection's line.
                Field<TextBox>("Rptext").Text = "";
            });
            Add("0.9%氯化钠注射液");
            clinic.Ui(() =>
            {
                Field<Button>("button5").PerformClick();
                // listInjection holds one line per card medicine, with name, spec and usage joined
                // by spaces.
                Assert.Equal(new[] { "0.9%氯化钠注射液 250ml×1瓶 静脉滴注 一次250ml 一日1次" }, Field<List<string>>("listInjection"));
            });
        }

        [Fact]
        public void GranulesAreLaidOutThreeARow()
        {
            clinic.Ui(() =>
            {
                Field<TextBox>("Rptext").Text = "";
                Category("中药颗粒");
            });
            Add("黄芪配方颗粒", "党参配方颗粒", "黄芪配方颗粒");
            // Granules go three to a row, so "\r\n\r\n" closes the row after the third. The
            // repeated 黄芪 appears twice instead of merging.
            Assert.Equal("黄芪配方颗粒 1袋  \n\r党参配方颗粒 1袋  \n\r黄芪配方颗粒 1袋  \n\r\r\n\r\n", RpWhen(t => t.EndsWith("\r\n\r\n")));
        }

        [Fact]
        public void CatalogueQueriesTakeTheirParameters()
        {
            // Each query binds one positional ? from a SQLiteParameter. An unbound parameter is
            // NULL in SQLite and matches no row, so Single, NotEmpty and a nonzero count show the
            // value was passed.
            Assert.Single(new DrugTypeDB().ExecuteDataTable("select * from drugType where id = ?", new SQLiteParameter("1", 1)).Rows);
            Assert.NotEmpty(new UserCategoryDB().ExecuteDataTable("select * from userCategory where drugTypeID = ?", new SQLiteParameter("1", 1)).Rows);
            Assert.NotEmpty(new UserMedicineHouseDB().ExecuteDataTable("select * from userMedicineHouse where drugTypeID = ?", new SQLiteParameter("1", 2)).Rows);
            Assert.NotEmpty(new PrescriptionTreeDB().ExecuteDataTable("select * from prescriptionTree where categoryID = ?", new SQLiteParameter("1", 2)).Rows);
            // count(*) comes back as a long, hence 0L.
            Assert.NotEqual(0L, new PrescriptionTreeDB().ExecuteScalar("select count(*) from prescriptionTree where categoryID = ?", new SQLiteParameter("1", 1)));
        }
    }
}

/*
 * Exercises the prescription-library window against the shared main window: saving a western
 * prescription as a set and bringing it back from the main tree, adding, renaming and deleting
 * folders, formulas and phrases, and moving rows by sort order in the database classes directly.
 * The main window is one object for the whole collection, so Main sets its private tree category
 * by reflection each time, and that setting stays for later tests. Handlers are called by
 * reflection with EventArgs.Empty, UI work runs through the fixture's UI thread, and names end in
 * six hex characters of a GUID so runs do not collide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class PrescriptionLibraryTests
    {
        private readonly ClinicFixture clinic;

        public PrescriptionLibraryTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private static T Get<T>(object owner, string name)
        {
            return ClinicFixture.Field<T>(owner, name);
        }

        private static void Click(object owner, string handler, object sender = null)
        {
            ClinicFixture.Call(owner, handler, sender, EventArgs.Empty);
        }

        /// <summary>
        /// Depth-first over every level of the tree; returns the first node with the text, or null
        /// when none has it.
        /// </summary>
        private static TreeNode Node(TreeView tree, string text)
        {
            return All(tree.Nodes).FirstOrDefault(n => n.Text == text);
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>The main window with its tree on category 1 (personal sets) or 2 (formulas).</summary>
        private index Main(int categoryIDTree)
        {
            typeof(index).GetField("categoryIDTree", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(clinic.Main, categoryIDTree);
            return clinic.Main;
        }

        [Fact]
        public void SaveToLibraryStoresTheWesternPrescriptionAsASetThatTheMainTreeBringsBack()
        {
            string folder = Unique("组套");
            string name = Unique("感冒");
            string content = null;
            UserMedicineHouse medicine = null;
            TextBox rp = null;
            List<UserMedicineHouse> chosen = null;
            clinic.TakeMessages();
            clinic.Ui(() =>
            {
                index main = Main(1);
                // Takes the first stored medicine of drug type 1; the test needs at least one, and
                // builds the prescription line from its name and unit.
                medicine = new UserMedicineHouseDB().findByType(new UserMedicineHouse { drugTypeID = 1 }).First();
                rp = Get<TextBox>(main, "Rptext");
                // yclist is the main window's live list of chosen medicines; the test adds to it
                // directly, matching the line it writes into Rptext.
                chosen = Get<List<UserMedicineHouse>>(main, "yclist");
                typeof(index).GetField("drugTypeID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, 1);
                rp.Text = string.Empty;
                chosen.Add(medicine);
                // Example: a medicine named X with unit 片 gives the line "X 1片" followed by CRLF.
                content = medicine.medicine_name + " 1" + medicine.unit + "\r\n";
                rp.Text = content;

                PrescriptionLibrary library = PrescriptionLibrary.GetPress();
                EventHandler act = null;
                // Runs when the library becomes visible during Button29_Click, and removes itself
                // so a later showing of the window does not repeat these steps.
                act = (s, e) =>
                {
                    // VisibleChanged also fires on hiding; only the showing goes on.
                    if (!library.Visible)
                    {
                        return;
                    }
                    library.VisibleChanged -= act;
                    Get<TextBox>(library, "folderText").Text = folder;
                    Click(library, "Button1_Click");
                    TreeView tree = Get<TreeView>(library, "prescriptionTree");
                    // The folder node is selected so the set saved by Button4_Click goes under it;
                    // the main tree later checks that parent.
                    tree.SelectedNode = Node(tree, folder);
                    Get<TextBox>(library, "nameText").Text = name;
                    Click(library, "Button4_Click");
                    // Posted rather than clicked at once, so button10 runs after this handler
                    // returns, once the window's showing has finished.
                    library.BeginInvoke(new Action(() => Get<Button>(library, "button10").PerformClick()));
                };
                library.VisibleChanged += act;
                Click(main, "Button29_Click");

                TreeView treelist = Get<TreeView>(main, "treelist");
                // Null here means the save did not reach the main tree, and the next line then
                // fails.
                TreeNode saved = Node(treelist, name);
                Assert.Equal(folder, saved.Parent.Text);
                // Rptext is emptied so the polling below can tell when the double-click's text
                // arrives.
                rp.Text = string.Empty;
                treelist.SelectedNode = saved;
                Click(main, "Treelist_DoubleClick", treelist);
            });
            string text = "";
            // Polls up to 100 times at 50 ms, about five seconds, reading Rptext on the UI thread
            // each time.
            for (int i = 0; i < 100 && text == ""; i++)
            {
                Thread.Sleep(50);
                clinic.Ui(() => text = rp.Text);
            }
            Assert.StartsWith(content, text);
            // chosen still holds the one medicine once, with no second copy from bringing the set
            // back.
            clinic.Ui(() => Assert.Equal(new[] { medicine.id }, chosen.Select(m => m.id)));
            // Empty messages mean no modal dialog was left open for the fixture to dismiss.
            Assert.Empty(clinic.TakeMessages());
        }

        [Fact]
        public void FoldersAndFormulasAreAddedRenamedAndDeleted()
        {
            string folder = Unique("方剂");
            clinic.Ui(() =>
            {
                TreeView treelist = Get<TreeView>(Main(2), "treelist");
                PrescriptionLibrary library = PrescriptionLibrary.GetPress();
                // Sets the window's selectedindex to 0 before showing it; the phrase test uses 5
                // instead.
                library.selectedindex = 0;
                library.Show();
                try
                {
                    TreeView tree = Get<TreeView>(library, "prescriptionTree");
                    ListBox list = Get<ListBox>(library, "prescriptionList");
                    TextBox folderText = Get<TextBox>(library, "folderText");
                    TextBox nameText = Get<TextBox>(library, "nameText");

                    folderText.Text = folder;
                    Click(library, "Button1_Click");
                    // Button2_Click renames the selected folder, so the folder node is selected
                    // first; the main tree must then show only the new name.
                    tree.SelectedNode = Node(tree, folder);
                    folderText.Text = folder + "改";
                    Click(library, "Button2_Click");
                    Assert.Null(Node(treelist, folder));
                    Assert.NotNull(Node(treelist, folder + "改"));

                    nameText.Text = "桂枝汤";
                    Get<TextBox>(library, "contentText").Text = "桂枝 9g";
                    Click(library, "Button4_Click");
                    // Button5_Click renames the formula selected in the list; index 0 is the one
                    // formula just added.
                    list.SelectedIndex = 0;
                    nameText.Text = "桂枝加葛根汤";
                    Click(library, "Button5_Click");
                    Assert.Equal("桂枝加葛根汤", Node(treelist, folder + "改").Nodes.Cast<TreeNode>().Single().Text);

                    list.SelectedIndex = 0;
                    Click(library, "Button6_Click");
                    Assert.Empty(list.Items);
                    Assert.Empty(Node(treelist, folder + "改").Nodes);
                    // Button3_Click deletes the folder, now empty, and it must leave both trees.
                    Click(library, "Button3_Click");
                    Assert.Null(Node(tree, folder + "改"));
                    Assert.Null(Node(treelist, folder + "改"));
                }
                finally
                {
                    // Hides instead of closing, so the window object is not disposed.
                    library.Hide();
                }
            });
        }

        [Fact]
        public void PhraseAddedShowsInTheMainPhraseListAndDeletingRemovesIt()
        {
            string name = Unique("常用语");
            clinic.Ui(() =>
            {
                DataGridView phrases = Get<DataGridView>(Main(2), "userOrdinaryLanguageView");
                // A phrase counts as shown when a row holds the name in column 0 and the content
                // in column 2.
                Func<bool> shown = () => phrases.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == name && (string)r.Cells[2].Value == "咽部充血");
                PrescriptionLibrary library = PrescriptionLibrary.GetPress();
                library.selectedindex = 5;
                library.Show();
                try
                {
                    ListBox list = Get<ListBox>(library, "itemList");
                    Get<TextBox>(library, "itemText").Text = name;
                    Get<TextBox>(library, "itemContent").Text = "咽部充血";
                    Click(library, "Button7_Click");
                    Assert.True(shown());

                    // itemList holds UserOrdinaryLanguage items; the new phrase is found by name,
                    // since its position depends on the other phrases.
                    list.SelectedIndex = list.Items.Cast<UserOrdinaryLanguage>().ToList().FindIndex(p => p.name == name);
                    Click(library, "Button9_Click");
                    Assert.False(shown());
                }
                finally
                {
                    library.Hide();
                }
            });
        }

        /// <summary>
        /// Inserts a formula row of category 2 under the given folder id; the test reads id and
        /// sortIndex from the returned object, so insert is relied on to fill them.
        /// </summary>
        private static Prescriptions Formula(int folder)
        {
            Prescriptions p = new Prescriptions { categoryID = 2, templateName = Unique("排序"), pinYin = "PX", content = "", companyID = CompanyStatic.id, parentID = folder, userDataID = "医生甲" };
            PrescriptionDB.insert(p);
            return p;
        }

        [Fact]
        public void RowsMoveWithinTheirFolderAndTheLastRowStaysLast()
        {
            clinic.Ui(() =>
            {
                // A random folder id keeps these rows apart from any folder the clinic already
                // has.
                int folder = new Random().Next(100000, 999999);
                Prescriptions a1 = Formula(folder), a2 = Formula(folder), b1 = Formula(folder + 1);
                Assert.Equal("医生甲", PrescriptionDB.findByParentID(2, new List<int> { folder }).First().userDataID);
                // "2" on the last row of a folder changes nothing: a2 is last in its folder though
                // b1 was inserted after it, and b1 is alone in its own.
                PrescriptionDB.updateSortIndexById(a2.id, "2", a2.sortIndex);
                PrescriptionDB.updateSortIndexById(b1.id, "2", b1.sortIndex);
                Assert.Equal(new[] { a1.sortIndex, a2.sortIndex, b1.sortIndex }, new[] { a1, a2, b1 }.Select(p => PrescriptionDB.findById(p.id).sortIndex));
                // Moving a1 with "2" swaps it with the next row of the same folder: a1 takes a2's
                // sortIndex and a2 takes a1's.
                PrescriptionDB.updateSortIndexById(a1.id, "2", a1.sortIndex);
                Assert.Equal(new[] { a2.sortIndex, a1.sortIndex }, new[] { a1, a2 }.Select(p => PrescriptionDB.findById(p.id).sortIndex));
                foreach (Prescriptions p in new[] { a1, a2, b1 })
                {
                    PrescriptionDB.deleteById(p.id);
                }
            });

            // A row just inserted is expected to be last, so "2" must return and keep its own
            // sortNum in each of these lists.
            UserOrdinaryLanguageDB phrases = new UserOrdinaryLanguageDB();
            UserOrdinaryLanguage phrase = new UserOrdinaryLanguage { name = Unique("末句"), content = "末句" };
            phrases.insert(phrase);
            Assert.Equal(phrase.sortNum, phrases.updateSortIndexById(phrase.id, "2", phrase.sortNum));
            Assert.Equal(phrase.sortNum, phrases.listALL(null).Single(p => p.id == phrase.id).sortNum);
            phrases.deleteById(phrase.id);

            UserDiagnosisDB diagnoses = new UserDiagnosisDB();
            UserDiagnosis diagnosis = new UserDiagnosis { diagnosisName = Unique("末诊断"), companyID = CompanyStatic.id };
            diagnoses.insert(diagnosis);
            Assert.Equal(diagnosis.sortNum, diagnoses.updateSortIndexById(diagnosis.id, "2", diagnosis.sortNum));
            Assert.Equal(diagnosis.sortNum, diagnoses.findAll().Single(d => d.id == diagnosis.id).sortNum);
            diagnoses.deleteById(diagnosis.id);

            UserRecordComplainDB complaints = new UserRecordComplainDB();
            UserRecordComplain complaint = new UserRecordComplain { name = Unique("末主诉"), content = "末主诉" };
            complaints.insert(complaint);
            Assert.Equal(complaint.sortNum, complaints.updateSortIndexById(complaint.id, "2", complaint.sortNum));
            Assert.Equal(complaint.sortNum, complaints.listALL(null).Single(c => c.id == complaint.id).sortNum);
            complaints.deleteById(complaint.id);
        }

        [Fact]
        public void ListsTakeRowsWithEmptyColumnsAndLookupsGiveBackTheirTextIds()
        {
            UserAddressTemplteDB addresses = new UserAddressTemplteDB();
            // Inserted without a pinyin value; findAll and findSortIndex("") must still list the
            // row.
            UserAddressTemplte address = new UserAddressTemplte { address = Unique("无拼音路"), companyID = CompanyStatic.id };
            addresses.insert(address);
            Assert.Contains(addresses.findAll(), a => a.id == address.id);
            Assert.Contains(addresses.findSortIndex(""), a => a.id == address.id);
            // queryid must give a 32-character text id.
            Assert.Equal(32, UserAddressTemplteDB.queryid().Length);
            // Each row is deleted again, since every test of the collection shares this database.
            addresses.deleteById(address.id);

            UserDiagnosisDB diagnoses = new UserDiagnosisDB();
            UserDiagnosis diagnosis = new UserDiagnosis { diagnosisName = Unique("无拼音诊断"), companyID = CompanyStatic.id };
            diagnoses.insert(diagnosis);
            Assert.Contains(diagnoses.findAll(), d => d.id == diagnosis.id);
            Assert.Contains(diagnoses.findSortIndex(""), d => d.id == diagnosis.id);
            Assert.Equal(32, UserDiagnosisDB.queryid().Length);
            diagnoses.deleteById(diagnosis.id);

            UserOrdinaryLanguageDB phrases = new UserOrdinaryLanguageDB();
            UserOrdinaryLanguage phrase = new UserOrdinaryLanguage { name = Unique("查句"), content = "查句" };
            phrases.insert(phrase);
            // findByName gives back the id of the phrase with that name.
            Assert.Equal(phrase.id, phrases.findByName(phrase.name));
            Assert.Equal(32, UserOrdinaryLanguageDB.queryid().Length);
            phrases.deleteById(phrase.id);

            UserRecordComplainDB complaints = new UserRecordComplainDB();
            UserRecordComplain complaint = new UserRecordComplain { name = Unique("查主诉"), content = "查主诉" };
            complaints.insert(complaint);
            Assert.Equal(complaint.id, complaints.findByName(complaint.name));
            Assert.Equal(32, UserRecordComplainDB.queryid().Length);
            complaints.deleteById(complaint.id);
        }
    }
}

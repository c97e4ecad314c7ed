using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using velvolio;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class PrescriptionLibraryTests
    {
        public PrescriptionLibraryTests(ClinicFixture fixture)
        {
        }

        private static FieldInfo FieldOf(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private static T Get<T>(object o, string name)
        {
            return (T)FieldOf(o, name).GetValue(o);
        }

        private static void Click(object o, string handler, object sender = null)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { sender, EventArgs.Empty });
        }

        private static TreeNode Node(TreeView tree, string text)
        {
            return All(tree.Nodes).FirstOrDefault(n => n.Text == text);
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        private static index MainWindow(int categoryIDTree)
        {
            index main = index.getIn();
            FieldOf(main, "categoryIDTree").SetValue(main, categoryIDTree);
            return main;
        }

        [Fact]
        public void SaveToLibraryStoresTheWesternPrescriptionAsASetThatTheMainTreeBringsBack()
        {
            index main = MainWindow(1);
            UserMedicineHouse medicine = new UserMedicineHouseDB().listALL().First(m => m.drugTypeID == 1);
            TextBox rp = Get<TextBox>(main, "Rptext");
            List<UserMedicineHouse> chosen = Get<List<UserMedicineHouse>>(main, "yclist");
            FieldOf(main, "drugTypeID").SetValue(main, 1);
            rp.Text = string.Empty;
            chosen.Add(medicine);
            string content = medicine.medicine_name + " 1" + medicine.unit + "\r\n";
            rp.Text = content;
            string folder = "组套" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string name = "感冒" + Guid.NewGuid().ToString("N").Substring(0, 6);

            PrescriptionLibrary library = PrescriptionLibrary.GetPress();
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (!library.Visible)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    Get<TextBox>(library, "folderText").Text = folder;
                    Click(library, "Button1_Click");
                    TreeView tree = Get<TreeView>(library, "prescriptionTree");
                    tree.SelectedNode = Node(tree, folder);
                    Get<TextBox>(library, "nameText").Text = name;
                    Click(library, "Button4_Click");
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                library.Close();
            };
            timer.Start();
            Click(main, "Button29_Click");
            Assert.Null(failure);

            TreeView treelist = Get<TreeView>(main, "treelist");
            TreeNode saved = Node(treelist, name);
            Assert.Equal(folder, saved.Parent.Text);
            rp.Text = string.Empty;
            IntPtr handle = treelist.Handle;
            treelist.SelectedNode = saved;
            Click(main, "Treelist_DoubleClick", treelist);
            DateTime until = DateTime.Now.AddSeconds(10);
            while (rp.Text == string.Empty && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.StartsWith(content, rp.Text);
            Assert.Equal(new[] { medicine.id }, chosen.Select(m => m.id));
        }

        [Fact]
        public void FoldersAndFormulasAreAddedRenamedAndDeleted()
        {
            index main = MainWindow(2);
            TreeView treelist = Get<TreeView>(main, "treelist");
            PrescriptionLibrary library = PrescriptionLibrary.GetPress();
            library.selectedindex = 0;
            library.Show();
            try
            {
                TreeView tree = Get<TreeView>(library, "prescriptionTree");
                ListBox list = Get<ListBox>(library, "prescriptionList");
                TextBox folderText = Get<TextBox>(library, "folderText");
                TextBox nameText = Get<TextBox>(library, "nameText");
                string folder = "方剂" + Guid.NewGuid().ToString("N").Substring(0, 6);

                folderText.Text = folder;
                Click(library, "Button1_Click");
                tree.SelectedNode = Node(tree, folder);
                folderText.Text = folder + "改";
                Click(library, "Button2_Click");
                Assert.Null(Node(treelist, folder));
                Assert.NotNull(Node(treelist, folder + "改"));

                nameText.Text = "桂枝汤";
                Get<TextBox>(library, "contentText").Text = "桂枝 9g";
                Click(library, "Button4_Click");
                list.SelectedIndex = 0;
                nameText.Text = "桂枝加葛根汤";
                Click(library, "Button5_Click");
                Assert.Equal("桂枝加葛根汤", Node(treelist, folder + "改").Nodes.Cast<TreeNode>().Single().Text);

                list.SelectedIndex = 0;
                Click(library, "Button6_Click");
                Assert.Equal(0, list.Items.Count);
                Click(library, "Button3_Click");
                Assert.Null(Node(tree, folder + "改"));
                Assert.Null(Node(treelist, folder + "改"));
            }
            finally
            {
                library.Hide();
            }
        }

        [Fact]
        public void PhraseAddedShowsInTheMainPhraseListAndDeletingRemovesIt()
        {
            index main = MainWindow(2);
            DataGridView phrases = Get<DataGridView>(main, "userOrdinaryLanguageView");
            PrescriptionLibrary library = PrescriptionLibrary.GetPress();
            library.selectedindex = 5;
            library.Show();
            try
            {
                ListBox list = Get<ListBox>(library, "itemList");
                string name = "常用语" + Guid.NewGuid().ToString("N").Substring(0, 6);
                Func<bool> shown = () => phrases.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == name && (string)r.Cells[2].Value == "咽部充血");

                Get<TextBox>(library, "itemText").Text = name;
                Get<TextBox>(library, "itemContent").Text = "咽部充血";
                Click(library, "Button7_Click");
                Assert.True(shown());

                list.SelectedIndex = list.Items.Cast<UserOrdinaryLanguage>().ToList().FindIndex(p => p.name == name);
                Click(library, "Button9_Click");
                Assert.False(shown());
            }
            finally
            {
                library.Hide();
            }
        }
    }
}

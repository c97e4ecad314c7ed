using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using velvolio.jsonSerialization;
using velvolio.utils;

namespace velvolio
{
    public partial class PrescriptionLibrary : Form
    {
        private static PrescriptionLibrary instance;

        public static PrescriptionLibrary GetPress()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new PrescriptionLibrary();
            }
            return instance;
        }

        public PrescriptionLibrary()
        {
            InitializeComponent();
        }
        //0中医方剂 1个人组套 2诊断 3住址 4主诉 5病历常用语
        public int selectedindex;
        //待保存的中医处方
        public string zycf;
        public List<UserMedicineHouse> yclist = new List<UserMedicineHouse>();
        //待保存的西医处方
        public string xycf;
        public List<UserMedicineHouse> yclist2 = new List<UserMedicineHouse>();

        private PrescriptionTreeDB prescriptionTreeDB = new PrescriptionTreeDB();
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
        private UserDiagnosisDB userDiagnosisDB = new UserDiagnosisDB();
        private UserAddressTemplteDB userAddressTemplteDB = new UserAddressTemplteDB();
        private UserRecordComplainDB userRecordComplainDB = new UserRecordComplainDB();
        private UserOrdinaryLanguageDB userOrdinaryLanguageDB = new UserOrdinaryLanguageDB();

        /// <summary>
        /// 重新加载当前页：0、1页为目录树（保留选中的目录），其余为列表
        /// </summary>
        public void openMessage()
        {
            if (selectedindex < 2)
            {
                treePanel.Parent = tabControl1.TabPages[selectedindex];
                int folderID = prescriptionTree.SelectedNode == null ? 0 : (int)prescriptionTree.SelectedNode.Tag;
                prescriptionList.Items.Clear();
                prescriptionTree.Nodes.Clear();
                index.index1.setTreeView(prescriptionTree, 0, CategoryID());
                prescriptionTree.ExpandAll();
                prescriptionTree.SelectedNode = FindNode(prescriptionTree.Nodes, folderID);
                return;
            }
            listPanel.Parent = tabControl1.TabPages[selectedindex];
            label5.Visible = itemContent.Visible = selectedindex > 3;
            itemList.Items.Clear();
            switch (selectedindex)
            {
                case 2:
                    itemList.DisplayMember = "diagnosisName";
                    itemList.Items.AddRange(userDiagnosisDB.findAll().ToArray());
                    break;
                case 3:
                    itemList.DisplayMember = "address";
                    itemList.Items.AddRange(userAddressTemplteDB.findAll().ToArray());
                    break;
                case 4:
                    itemList.DisplayMember = "name";
                    itemList.Items.AddRange(userRecordComplainDB.listALL(null).ToArray());
                    break;
                default:
                    itemList.DisplayMember = "name";
                    itemList.Items.AddRange(userOrdinaryLanguageDB.listALL(null).ToArray());
                    break;
            }
        }

        //目录树类别：1个人组套 2中医方剂
        private int CategoryID()
        {
            return selectedindex == 0 ? 2 : 1;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, int id)
        {
            foreach (TreeNode node in nodes)
            {
                if ((int)node.Tag == id)
                {
                    return node;
                }
                TreeNode child = FindNode(node.Nodes, id);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        private static void CollectIDs(TreeNode node, List<int> ids)
        {
            ids.Add((int)node.Tag);
            foreach (TreeNode child in node.Nodes)
            {
                CollectIDs(child, ids);
            }
        }

        private void PrescriptionLibrary_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                tabControl1.SelectedIndex = selectedindex;
                TabControl1_SelectedIndexChanged(null, null);
            }
        }

        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedindex = tabControl1.SelectedIndex;
            folderText.Text = string.Empty;
            nameText.Text = string.Empty;
            contentText.Text = selectedindex == 0 ? zycf : xycf;
            itemText.Text = string.Empty;
            itemContent.Text = string.Empty;
            openMessage();
        }

        private void PrescriptionTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            folderText.Text = e.Node.Text;
            prescriptionList.Items.Clear();
            prescriptionList.Items.AddRange(PrescriptionDB.findByParentID(CategoryID(), new List<int> { (int)e.Node.Tag }).ToArray());
        }

        private void PrescriptionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Prescriptions p = prescriptionList.SelectedItem as Prescriptions;
            if (p != null)
            {
                nameText.Text = p.templateName;
                contentText.Text = p.content;
            }
        }

        //新增目录
        private void Button1_Click(object sender, EventArgs e)
        {
            if (folderText.Text.Trim() == "")
            {
                MessageBox.Show("名称不能为空！");
                return;
            }
            PrescriptionTree pt = new PrescriptionTree();
            pt.name = folderText.Text.Trim();
            pt.categoryID = CategoryID();
            pt.companyID = CompanyStatic.id;
            prescriptionTreeDB.insert(pt);
            openMessage();
            index.index1.diaozyfjClick();
        }

        //修改目录名称
        private void Button2_Click(object sender, EventArgs e)
        {
            TreeNode node = prescriptionTree.SelectedNode;
            if (node == null || folderText.Text.Trim() == "")
            {
                return;
            }
            SqliteHelper sh = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            SQLiteCommand cmd = sh.dbConnection.CreateCommand();
            cmd.CommandText = "update prescriptionTree set name=? where id=?";
            cmd.Parameters.AddWithValue("1", folderText.Text.Trim());
            cmd.Parameters.AddWithValue("2", (int)node.Tag);
            cmd.ExecuteNonQuery();
            sh.CloseConnection();

            //同步只带改动的名称，其余字段云端保留
            SyncRecording sr = new SyncRecording();
            sr.syncjson = JsonHelper.json(new { id = (int)node.Tag, name = folderText.Text.Trim(), companyID = CompanyStatic.id });
            sr.operation = 2;
            sr.tableName = "prescriptionTree";
            syncRecordingDB.insert(sr);
            openMessage();
            index.index1.diaozyfjClick();
        }

        //删除目录及其下级目录和处方
        private void Button3_Click(object sender, EventArgs e)
        {
            if (prescriptionTree.SelectedNode == null)
            {
                return;
            }
            List<int> ids = new List<int>();
            CollectIDs(prescriptionTree.SelectedNode, ids);
            prescriptionTreeDB.deleteByIDList(ids, CategoryID());
            PrescriptionDB.deleteByParentIDList(CategoryID(), ids);
            folderText.Text = string.Empty;
            openMessage();
            index.index1.diaozyfjClick();
        }

        //保存处方到选中的目录
        private void Button4_Click(object sender, EventArgs e)
        {
            if (prescriptionTree.SelectedNode == null)
            {
                MessageBox.Show("请选择目录！");
                return;
            }
            if (nameText.Text.Trim() == "")
            {
                MessageBox.Show("名称不能为空！");
                return;
            }
            Prescriptions p = new Prescriptions();
            p.categoryID = CategoryID();
            p.parentID = (int)prescriptionTree.SelectedNode.Tag;
            p.templateName = nameText.Text.Trim();
            p.pinYin = new ChineseConvertPinyin().GetChineseSpell(p.templateName);
            p.content = contentText.Text;
            p.companyID = CompanyStatic.id;
            p.userMedicineHouseID = string.Join(",", (selectedindex == 0 ? yclist : yclist2).Select(u => u.id));
            PrescriptionDB.insert(p);
            index.index1.diaozyfjClick();
        }

        //修改处方名称和内容
        private void Button5_Click(object sender, EventArgs e)
        {
            Prescriptions p = prescriptionList.SelectedItem as Prescriptions;
            if (p == null || nameText.Text.Trim() == "")
            {
                return;
            }
            p.templateName = nameText.Text.Trim();
            p.pinYin = new ChineseConvertPinyin().GetChineseSpell(p.templateName);
            p.content = contentText.Text;
            PrescriptionDB.updateById(p);
            index.index1.diaozyfjClick();
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            Prescriptions p = prescriptionList.SelectedItem as Prescriptions;
            if (p == null)
            {
                return;
            }
            PrescriptionDB.deleteById(p.id);
            openMessage();
            index.index1.diaozyfjClick();
        }

        private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            itemText.Text = itemList.Text;
            object item = itemList.SelectedItem;
            itemContent.Text = item is UserRecordComplain c ? c.content : item is UserOrdinaryLanguage l ? l.content : "";
        }

        //新增
        private void Button7_Click(object sender, EventArgs e)
        {
            SaveItem(null);
        }

        //修改
        private void Button8_Click(object sender, EventArgs e)
        {
            if (itemList.SelectedItem != null)
            {
                SaveItem(itemList.SelectedItem);
            }
        }

        /// <summary>
        /// item 为空时新增，否则修改该项（各 insert 在 id 不为空时修改）
        /// </summary>
        private void SaveItem(object item)
        {
            string name = itemText.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("名称不能为空！");
                return;
            }
            string pinyin = new ChineseConvertPinyin().GetChineseSpell(name);
            switch (selectedindex)
            {
                case 2:
                    UserDiagnosis ud = item as UserDiagnosis ?? new UserDiagnosis();
                    ud.diagnosisName = name;
                    ud.PinYin = pinyin;
                    ud.sortIndex = name + pinyin;
                    ud.companyID = CompanyStatic.id;
                    userDiagnosisDB.insert(ud);
                    break;
                case 3:
                    UserAddressTemplte ua = item as UserAddressTemplte ?? new UserAddressTemplte();
                    ua.address = name;
                    ua.PinYin = pinyin;
                    ua.sortIndex = name + pinyin;
                    ua.companyID = CompanyStatic.id;
                    userAddressTemplteDB.insert(ua);
                    break;
                case 4:
                    UserRecordComplain uc = item as UserRecordComplain ?? new UserRecordComplain();
                    uc.name = name;
                    uc.content = itemContent.Text;
                    uc.pinYin = pinyin;
                    uc.sortIndex = name + pinyin;
                    userRecordComplainDB.insert(uc);
                    index.index1.userRecordComplain();
                    break;
                default:
                    UserOrdinaryLanguage ul = item as UserOrdinaryLanguage ?? new UserOrdinaryLanguage();
                    ul.name = name;
                    ul.content = itemContent.Text;
                    ul.pinYin = pinyin;
                    ul.sortIndex = name + pinyin;
                    userOrdinaryLanguageDB.insert(ul);
                    index.index1.queyruserOrdinaryLanguageView(null);
                    break;
            }
            openMessage();
        }

        //删除
        private void Button9_Click(object sender, EventArgs e)
        {
            object item = itemList.SelectedItem;
            if (item == null)
            {
                return;
            }
            switch (selectedindex)
            {
                case 2:
                    userDiagnosisDB.deleteById(((UserDiagnosis)item).id);
                    break;
                case 3:
                    userAddressTemplteDB.deleteById(((UserAddressTemplte)item).id);
                    break;
                case 4:
                    userRecordComplainDB.deleteById(((UserRecordComplain)item).id);
                    index.index1.userRecordComplain();
                    break;
                default:
                    userOrdinaryLanguageDB.deleteById(((UserOrdinaryLanguage)item).id);
                    index.index1.queyruserOrdinaryLanguageView(null);
                    break;
            }
            itemText.Text = string.Empty;
            itemContent.Text = string.Empty;
            openMessage();
        }
    }
}

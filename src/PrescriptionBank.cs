/*
 * Maintains the medicine list in a hand-filled grid, filtered by drug type (comboBox1), category
 * (comboBox2) and name text (textBox1). Choosing a drug type reloads both category boxes and the
 * grid. Clicking a row copies it into the edit boxes and stores its id in medicineId. Add, edit
 * and delete read the boxes through readText and call UserMedicineHouseDB. They then call refresh,
 * which clears the boxes, re-queries and reloads the list in index.index1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using velvolio.utils;

namespace velvolio
{
    /// <summary>
    /// 药品库维护：按药品类型和分类列出，新增、修改、删除
    /// </summary>
    public partial class PrescriptionBank : Form
    {
        private static PrescriptionBank instance;
        private UserMedicineHouseDB userMedicineHouseDB = new UserMedicineHouseDB();
        private UserCategoryDB userCategoryDB = new UserCategoryDB();
        private DrugTypeDB drugTypeDB = new DrugTypeDB();
        /// <summary>
        /// Empty means no row is selected; CellClick sets it, cleartext resets it, and edit and
        /// delete refuse to run while it is empty.
        /// </summary>
        private string medicineId = "";

        public static PrescriptionBank GetPre()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new PrescriptionBank();
            }
            return instance;
        }

        public PrescriptionBank()
        {
            InitializeComponent();
        }

        private void PrescriptionBank_Load(object sender, EventArgs e)
        {
            DataGridViewCss.dataGridView(dataGridView1);
            // No blank new row is allowed, since its null cells would make the ToString calls in
            // CellClick throw.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowHeadersVisible = false;
            comboBox1.DisplayMember = "drugType";
            // ValueMember is set before DataSource so SelectedValue yields the int id that the
            // handlers cast.
            comboBox1.ValueMember = "id";
            comboBox1.DataSource = drugTypeDB.listAll();
        }

        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the source is being bound, SelectedValue may not yet be an int, so the handler
            // waits for a real selection.
            if (!(comboBox1.SelectedValue is int))
            {
                return;
            }
            UserCategory query = new UserCategory();
            query.drugTypeID = (int)comboBox1.SelectedValue;
            List<UserCategory> list = userCategoryDB.findByDrugType(query);
            comboBox3.DisplayMember = "labelName";
            comboBox3.ValueMember = "userCategoryID";
            comboBox3.DataSource = list;
            // comboBox3, used for editing, gets the plain list, while the filter box gets its own
            // list with a leading 全部 entry whose id is "0", so that entry can never be saved as a
            // category.
            List<UserCategory> all = new List<UserCategory>();
            all.Add(new UserCategory { labelName = "全部", userCategoryID = "0" });
            all.AddRange(list);
            comboBox2.DisplayMember = "labelName";
            comboBox2.ValueMember = "userCategoryID";
            comboBox2.DataSource = all;
            // The previous selection belongs to the old drug type, so the edit boxes and
            // medicineId are reset before the grid reloads.
            cleartext();
            queryMedicine();
        }

        private void ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            queryMedicine();
        }

        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            queryMedicine();
        }

        /// <summary>
        /// 查询当前药品类型、分类下的药品
        /// </summary>
        private void queryMedicine()
        {
            if (!(comboBox1.SelectedValue is int))
            {
                return;
            }
            UserMedicineHouse query = new UserMedicineHouse();
            query.drugTypeID = (int)comboBox1.SelectedValue;
            // The as cast gives null when nothing is selected, and "0" when 全部 is chosen.
            query.userCategoryID = comboBox2.SelectedValue as string;
            query.medicine_name = textBox1.Text.Trim();
            // The grid is unbound, so old rows are cleared and each row is added in
            // Column1..Column9 order; cell 0 holds the id and cell 8 the category id, both hidden.
            dataGridView1.Rows.Clear();
            foreach (UserMedicineHouse medicine in userMedicineHouseDB.findByType(query))
            {
                dataGridView1.Rows.Add(medicine.id, medicine.medicine_name, medicine.standard, medicine.unit, medicine.price, medicine.dosage, medicine.bucket, medicine.category, medicine.userCategoryID);
            }
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            medicineId = row.Cells[0].Value.ToString();
            textBox2.Text = row.Cells[1].Value.ToString();
            textBox3.Text = row.Cells[2].Value.ToString();
            textBox4.Text = row.Cells[3].Value.ToString();
            textBox5.Text = row.Cells[4].Value.ToString();
            textBox6.Text = row.Cells[5].Value.ToString();
            textBox7.Text = row.Cells[6].Value.ToString();
            // Cell 8 holds the category id as text, matching the ValueMember of comboBox3; cell 7,
            // the category name, is not copied.
            comboBox3.SelectedValue = row.Cells[8].Value.ToString();
        }

        /// <summary>
        /// 由输入框组成药品，名称或单价不对时提示并返回 null
        /// </summary>
        private UserMedicineHouse readText()
        {
            // Checks run in the order name, price, category; the first failure shows a message and
            // returns null, which each caller treats as abort.
            if (string.IsNullOrWhiteSpace(textBox2.Text))
            {
                MessageBox.Show("药品名称不能为空！");
                return null;
            }
            // For example "12.5" parses to 12.5 while "" or "abc" fails; parsing follows the
            // current culture.
            if (!decimal.TryParse(textBox5.Text.Trim(), out decimal price))
            {
                MessageBox.Show("单价请输入数字！");
                return null;
            }
            if (comboBox3.SelectedValue == null)
            {
                MessageBox.Show("请选择分类！");
                return null;
            }
            UserMedicineHouse medicine = new UserMedicineHouse();
            medicine.medicine_name = textBox2.Text.Trim();
            medicine.standard = textBox3.Text.Trim();
            medicine.unit = textBox4.Text.Trim();
            medicine.price = price;
            medicine.dosage = textBox6.Text.Trim();
            medicine.bucket = textBox7.Text.Trim();
            medicine.userCategoryID = comboBox3.SelectedValue.ToString();
            // The drug type comes from the filter, so a medicine is saved under the type currently
            // selected.
            medicine.drugTypeID = (int)comboBox1.SelectedValue;
            // The spelling field is recomputed from the trimmed name on every save, so it follows
            // renames.
            medicine.alphabetic = new ChineseConvertPinyin().GetChineseSpell(medicine.medicine_name);
            return medicine;
        }

        //新增
        private void Button1_Click(object sender, EventArgs e)
        {
            UserMedicineHouse medicine = readText();
            if (medicine == null)
            {
                return;
            }
            // Only adding checks for an existing medicine with that name; editing does not.
            if (userMedicineHouseDB.findByName(medicine).Count > 0)
            {
                MessageBox.Show("该药品已存在！");
                return;
            }
            userMedicineHouseDB.insert(medicine);
            refresh();
        }

        //修改
        private void Button2_Click(object sender, EventArgs e)
        {
            if (medicineId == "")
            {
                MessageBox.Show("请先选择药品！");
                return;
            }
            UserMedicineHouse medicine = readText();
            if (medicine == null)
            {
                return;
            }
            // The id comes from the row last clicked, not from any text box.
            medicine.id = medicineId;
            userMedicineHouseDB.updateById(medicine);
            refresh();
        }

        //删除
        private void Button3_Click(object sender, EventArgs e)
        {
            if (medicineId == "")
            {
                MessageBox.Show("请先选择药品！");
                return;
            }
            // Anything but OK cancels the delete.
            if (MessageBox.Show("确定要删除该药品吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            UserMedicineHouse medicine = new UserMedicineHouse();
            medicine.id = medicineId;
            userMedicineHouseDB.deleteId(medicine);
            refresh();
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            cleartext();
        }

        /// <summary>
        /// 重新列出药品，并刷新主界面的药品列表
        /// </summary>
        private void refresh()
        {
            // Clearing first drops medicineId, so the edited or deleted row is no longer targeted;
            // then the grid is re-queried and the main window's list reloaded.
            cleartext();
            queryMedicine();
            index.index1.queryfindByCompanyIDAndCategoryID(index.index1.butid, null, null);
        }

        private void cleartext()
        {
            // Only the edit boxes and medicineId are reset; the filters and comboBox3 keep their
            // values.
            medicineId = "";
            textBox2.Text = string.Empty;
            textBox3.Text = string.Empty;
            textBox4.Text = string.Empty;
            textBox5.Text = string.Empty;
            textBox6.Text = string.Empty;
            textBox7.Text = string.Empty;
        }
    }
}

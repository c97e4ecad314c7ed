/*
 * Handles medicine browsing and pricing on the main prescription form. Category and letter buttons
 * reload the medicine grid through queryfindByCompanyIDAndCategoryID, and the clicked button's
 * Name is kept in butid as the current category for later reloads. Typing in medicine_nametext
 * either searches the category tree, recording found leaves in searchNode, or refilters the grid.
 * Pricing parses the prescription text in Rptext entry by entry. It matches each entry's name
 * against yclist and its last character against the units in unitlistUserMedicineHouse, writes one
 * CalculatePrice per match, updates the fee boxes and the prescription record, then reloads
 * calculatePriceView. Pricing calls saveprescription first and files every price under the
 * prescriptionid that holds afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using velvolio.entity;
using velvolio.conn;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using velvolio.utils;

namespace velvolio
{
    public partial class index : Form
    {
        /// <summary>
        /// Depth-first search below node for the first descendant whose Tag converts to parentId;
        /// node itself is never tested. Returns null for a leaf or when nothing matches.
        /// Convert.ToInt32 turns a null Tag into 0, so with parentId 0 an untagged node matches.
        /// </summary>
        TreeNode FindChildNode(TreeNode node, int parentId)
        {
            if (node.Nodes.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (TreeNode cNode in node.Nodes)
                {
                    // Each child is tested before its own subtree, so a match met earlier in this
                    // order wins over one deeper below it.
                    if (Convert.ToInt32(cNode.Tag) == parentId)
                    {
                        return cNode;
                    }
                    TreeNode tTree = FindChildNode(cNode, parentId);
                    if (tTree != null)
                    {
                        return tTree;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the category tree: treelist is emptied first, then setTreeView runs from parent
        /// id 0 and setTreeViewValueAll runs over the result.
        /// </summary>
        public void diaozyfjClick()
        {
            treelist.Nodes.Clear();
            setTreeView(treelist, 0, categoryIDTree);
            setTreeViewValueAll(treelist, categoryIDTree);
        }

        /// <summary>
        /// Handler for the button that shows every category.
        /// </summary>
        private void qbClick(object sender, EventArgs e) //所有
        {
            userCategoryID = 1;
            granulesFlg = false;
            // userCategoryID was set to 1 just above, so only the prescription type text decides
            // whether the herbal list yclist and Rptext are emptied here.
            if (prescriptionType.Text == "中医" || userCategoryID == 16)
            {
                yclist.Clear();
                Rptext.Text = string.Empty;
            }
            isHideZhusheka(1);
            userMedicineHouselist.Visible = true;
            // Hides the tree panel so the grid is used; Medicine_nametext_TextChanged uses
            // tableLayoutPanel10.Visible to choose between tree search and grid filtering.
            foreach (Control c in tabelTreePanel.Controls)
            {
                if (c.Name == "tableLayoutPanel10")
                {
                    c.Visible = false;
                }
            }
            // If the box held text, this raises Medicine_nametext_TextChanged, and since the text
            // is now empty it takes the grid branch and queries with butid as it stood before the
            // assignment below.
            medicine_nametext.Text = string.Empty;
            Button button = (Button)sender;
            // butid is the current category for Button3_Click, pyquery, the name search and color.
            butid = button.Name;
            userMedicineHouselist.Columns[0].Name = button.Text;
            // The button Name is the category id; no letter or name filter is applied.
            this.queryfindByCompanyIDAndCategoryID(button.Name, null, null);
            // color highlights by butid, which was just set to this button's Name.
            this.color(button.Name);
            ComputerUtils.ClearMemory();
        }

        /// <summary>
        /// Handler for the main category buttons. The button's Name is the category id, and
        /// findDrugTypeIDByUserCategoryID maps it to a drug type.
        /// </summary>
        private void MyClick(object sender, EventArgs e)  //大分类方法
        {
            userMedicineHouselist.Visible = true;
            foreach (Control c in tabelTreePanel.Controls)
            {
                if (c.Name == "tableLayoutPanel10")
                {
                    c.Visible = false;
                }
            }
            Button button = (Button)sender;
            butid = button.Name;
            userMedicineHouselist.Columns[0].Name = button.Text;
            this.queryfindByCompanyIDAndCategoryID(button.Name, null, null);
            this.color(button.Name);
            // cteid stays 0 when the button Name is not an integer.
            int.TryParse(button.Name, out int cteid);
            // myUserCategoryID is the drug type of the clicked category, not a category id.
            int myUserCategoryID = userCategoryDB.findDrugTypeIDByUserCategoryID(button.Name);
            this.isHideZhusheka(myUserCategoryID);

            //判断是否要清空草药药方面板
            int drugID = userCategoryDB.findDrugTypeIDByUserCategoryID(this.userCategoryID.ToString());
            // drugID is the drug type of the previous category, because userCategoryID is only
            // updated further down. The herbal panel is emptied when moving into or out of
            // category 16 and neither the old nor the new drug type is 3 or 4. For example,
            // leaving category 16 for a category of drug type 1 clears it, while moving to one of
            // type 3 keeps it.
            if (((cteid == 16 && this.userCategoryID != 16 && drugID != 3 && drugID != 4)
                || (cteid != 16 && this.userCategoryID == 16 && drugID != 3 && drugID != 4))
                && myUserCategoryID != 3 && myUserCategoryID != 4)
            {
                yclist.Clear();
                Rptext.Text = string.Empty;
            }

          // Updated only after the test above, which needs the old value; doing this earlier would
          // compare the new category with itself.
          userCategoryID = cteid;

            // granulesFlg is set only for category 16; for a category of drug type 3 or 4 it keeps
            // its previous value.
            if (userCategoryID == 16)
            {
                granulesFlg = true;
            }
            else if(userCategoryID!=16 && myUserCategoryID != 3 && myUserCategoryID != 4)
            {
                granulesFlg = false;
            }
            // A second clear when the new drug type differs from the form's drugTypeID, again
            // sparing types 3 and 4; drugTypeID is not changed by this method.
            if (myUserCategoryID != this.drugTypeID && myUserCategoryID != 3 && myUserCategoryID != 4)
            {
                yclist.Clear();
                Rptext.Text = string.Empty;
            }
            // Lets pending window messages, such as repaints of the reloaded grid, run before
            // ClearMemory.
            Application.DoEvents();
            ComputerUtils.ClearMemory();
        }

        private void GroupBox1_Enter_1(object sender, EventArgs e)
        {

        }

        private void GroupBox1_Paint(object sender, PaintEventArgs e)
        {
            // Fills the group box's whole surface with the form's BackColor; the buttons inside
            // are separate controls and draw themselves.
            e.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// Restyles the category buttons so the one whose Name equals butid looks selected: white
        /// background, dark text, bold 9pt font and a 1-pixel border. All other buttons become
        /// transparent with black regular text and no border. Every control in groupBox1 is cast to
        /// Button, so the box must hold only buttons. Each call creates new Font objects for every
        /// button.
        /// </summary>
        public void color(string id)
        {
            foreach (Control c in groupBox1.Controls)
            {
                if (c != null)
                {
                    if (((Button)c).Name.Equals(butid))
                    {
                        ((Button)c).BackColor = Color.FromArgb(255, 255, 255, 255);
                        ((Button)c).ForeColor = Color.FromArgb(255, 50, 68, 89);
                        ((Button)c).Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Bold);
                        ((Button)c).FlatAppearance.BorderSize = 1;
                    }
                    else
                    {
                        c.BackColor = Color.Transparent;
                        ((Button)c).ForeColor = Color.Black;
                        ((Button)c).Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Regular);
                        ((Button)c).FlatAppearance.BorderSize = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The grid is disabled while the load runs and enabled afterwards; the load runs on the
        /// calling thread.
        /// </summary>
        public void queryfindByCompanyIDAndCategoryID(string id, string alphabetic, String medicine_name)
        {
            userMedicineHouselist.Enabled = false;
            Task_queryfindByCompanyIDAndCategoryID(id, alphabetic, medicine_name);
            userMedicineHouselist.Enabled = true;
        }

        /// <summary>
        /// Fills userMedicineHouselist for category id, adding the letter group and name filters
        /// only when they are non-empty. The query result is also kept in listUserMedicineHouse.
        /// Only column 0, the display text, is visible. The six hidden columns hold id, dosage,
        /// name, standard, drugTypeID and userCategoryID in that order, so code reading rows by
        /// index depends on this layout.
        /// </summary>
        public void Task_queryfindByCompanyIDAndCategoryID(string id, string alphabetic, String medicine_name)
        {
            UserMedicineHouse userMedicineHouse = new UserMedicineHouse();
            userMedicineHouse.userCategoryID = id;
            if (!string.IsNullOrEmpty(alphabetic)) //通过字母查询
            {
                userMedicineHouse.alphabetic = alphabetic;
            }
            if (!string.IsNullOrEmpty(medicine_name))  //通过文字查询
            {
                userMedicineHouse.medicine_name = medicine_name;
            }
            listUserMedicineHouse = userMedicineHouseDB.findByCheckAlphabetic(userMedicineHouse);
            userMedicineHouselist.ColumnCount = 7;
            userMedicineHouselist.Columns[1].Visible = false;
            userMedicineHouselist.Columns[2].Visible = false;
            userMedicineHouselist.Columns[3].Visible = false;
            userMedicineHouselist.Columns[4].Visible = false;
            userMedicineHouselist.Columns[5].Visible = false;
            userMedicineHouselist.Columns[6].Visible = false;
            // Old rows are dropped before the refill, so an empty result leaves an empty grid.
            userMedicineHouselist.Rows.Clear();
            foreach (UserMedicineHouse home in listUserMedicineHouse)
            {
                List<object> row = new List<object>();
                // Items of drug type 2 outside category 16 show their unit as well. For example,
                // name A, standard 10g and unit g display as "A 10g g"; in category 16 the same
                // item shows "A 10g".
                if (home.drugTypeID == 2 && home.userCategoryID != 16.ToString())
                {
                    row.Add(home.medicine_name + " " + home.standard + " " + home.unit);
                }
                else
                {
                    row.Add(home.medicine_name + " " + home.standard);
                }
                row.Add(home.id);
                row.Add(home.dosage);
                row.Add(home.medicine_name);
                row.Add(home.standard);
                row.Add(home.drugTypeID);
                row.Add(home.userCategoryID);
                userMedicineHouselist.Rows.Add(row.ToArray());
            }

        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // Emptying the box first means the reload below is for the whole current category.
            medicine_nametext.Text = "";
            queryfindByCompanyIDAndCategoryID(butid, null, null);
        }

        private void Button32_Click(object sender, EventArgs e)
        {
            PrescriptionBank.GetPre().ShowDialog();
        }

        private void Button31_Click(object sender, EventArgs e)
        {
            prescriptionLibrary.ShowDialog();
        }

        private void Button30_Click(object sender, EventArgs e)
        {
            BusinessStatistics.GetBusiness().ShowDialog();
        }

        private void Button35_Click(object sender, EventArgs e)
        {
            DrugStatistics.GetDrug().ShowDialog();
        }

        private void Button36_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GroupBox13_Enter(object sender, EventArgs e)
        {

        }

        private void ABCbut_Click(object sender, EventArgs e)
        {
            // Each letter button passes its fixed letter group as the alphabetic filter for the
            // current category.
            pyquery("abcd");
        }

        /// <summary>
        /// The name box is emptied so the letter filter applies alone. When it held text, its
        /// change handler reloads the unfiltered category once before this query.
        /// </summary>
        public void pyquery(string alphabetic)
        {
            medicine_nametext.Text = "";
            queryfindByCompanyIDAndCategoryID(butid, alphabetic, null);
        }

        private void EFGHbut_Click(object sender, EventArgs e)
        {
            pyquery("efgh");
        }

        private void IJKLbut_Click(object sender, EventArgs e)
        {
            pyquery("ijkl");
        }

        private void MNOPbut_Click(object sender, EventArgs e)
        {
            pyquery("mnop");
        }

        private void QRSTbut_Click(object sender, EventArgs e)
        {
            pyquery("qrst");
        }

        private void UVMbut_Click(object sender, EventArgs e)
        {
            pyquery("uvm");
        }

        private void XYZbut_Click(object sender, EventArgs e)
        {
            pyquery("xyz");
        }

        /// <summary>
        /// Depth-first search under node for the first leaf whose Text contains searchString; nodes
        /// with children are only descended into, never matched. A leaf whose Tag and Text pair is
        /// already in searchNode is passed over. The first new match is recorded, selected through
        /// SetSelectNode, and ends the search by returning true.
        /// </summary>
        private bool FindNode(TreeNode node, string searchString)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                if (childNode.Nodes.Count > 0)//如果有自己节点，递归
                {
                    if (FindNode(childNode, searchString))
                    {
                        return true;
                    }                 
                }
                else//否则直接查找
                {
                    if (childNode.Text.Contains(searchString))
                    {
                        if (searchNode.Exists(o => o.Item1 == childNode.Tag.ToString() && o.Item2 == childNode.Text))
                        {
                            continue;
                        }
                        searchNode.Add(Tuple.Create(childNode.Tag.ToString(), childNode.Text));
                        SetSelectNode(childNode);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Expands node and then each ancestor up to the root.
        /// </summary>
        private void ExpandNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                node.Expand();
                ExpandNode(node.Parent);
            }
            else
            {
                node.Expand();
            }
        }

        private void Medicine_nametext_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text drives the tree search, while the grid query below receives the
            // untrimmed text.
            string searchString = medicine_nametext.Text.Trim();
            // searchNode is emptied on each change, so every new search starts from the first
            // matching leaf.
            searchNode.Clear();
            // When the box holds exactly the fixed prompt string, nothing is searched or reloaded.
            if (searchString != "文字或拼音查询")
            {
                if (tableLayoutPanel10.Visible && !string.IsNullOrWhiteSpace(searchString))
                {
                    // Collapsing first leaves only the path to the new match open once
                    // SetSelectNode expands it.
                    treelist.CollapseAll();
                    SearchTreeNode(searchString);
                }
                else
                {
                    // Empty or whitespace-only text also lands here and reloads the whole current
                    // category.
                    queryfindByCompanyIDAndCategoryID(butid, null, medicine_nametext.Text);
                }
            }
        }

        /// <summary>
        /// Walks top-level nodes in order and stops at the first match. A top-level node with
        /// children is searched through FindNode and is not matched itself. A childless top-level
        /// node is matched directly, with the same searchNode skip as in FindNode.
        /// </summary>
        private void SearchTreeNode(string searchString)
        {
            // Clearing the selection lets SetSelectNode select and color the match it is given.
            treelist.SelectedNode = null;
            foreach (TreeNode node in treelist.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    if (FindNode(node, searchString))
                    {
                        break;
                    }
                }

                else
                {
                    if (node.Text.Contains(searchString))
                    {
                        if (searchNode.Exists(o => o.Item1 == node.Tag.ToString() && o.Item2 == node.Text))
                        {
                            continue;
                        }
                        searchNode.Add(Tuple.Create(node.Tag.ToString(), node.Text));
                        SetSelectNode(node);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the old highlight, expands node and scrolls it into view, since EnsureVisible
        /// also expands its ancestors. The node is selected and colored LightBlue only when nothing
        /// is selected, which SearchTreeNode ensures by clearing the selection first.
        /// </summary>
        private void SetSelectNode(TreeNode node)
        {
            ClearSelectNodeColor();
            node.Expand();
            node.EnsureVisible();
            if (treelist.SelectedNode == null)
            {
                treelist.SelectedNode = node;
                treelist.SelectedNode.BackColor = Color.LightBlue;
            }
        }

        /// <summary>
        /// Resets every LightBlue node in treelist to Transparent, top level here and deeper levels
        /// through ziClearNodeColor; other colors are left as they are.
        /// </summary>
        private void ClearSelectNodeColor()
        {
            foreach (TreeNode node in treelist.Nodes)
            {
                if (node.BackColor == Color.LightBlue)
                {
                    node.BackColor = Color.Transparent;
                }
                if (node.Nodes.Count > 0)
                {
                    ziClearNodeColor(node);
                }
            }
        }

        /// <summary>
        /// Recursive helper for ClearSelectNodeColor that resets LightBlue below node at every
        /// depth.
        /// </summary>
        private void ziClearNodeColor(TreeNode node)
        {
            foreach (TreeNode item in node.Nodes)
            {
                if (item.BackColor == Color.LightBlue)
                {
                    item.BackColor = Color.Transparent;

                }
                if (item.Nodes.Count > 0)
                {
                    ziClearNodeColor(item);
                }
            }
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            cleartext();
        }

        /// <summary>
        /// Copies the company defaults into the prescription header; the title gets a line break
        /// and a fixed suffix. cleartext repeats these six assignments.
        /// </summary>
        public void shezhi()
        {
            department.Text = CompanyStatic.divisions;
            doctor.Text = CompanyStatic.doctors;
            pharmacist.Text = CompanyStatic.pharmacist;
            reviewPerson.Text = CompanyStatic.reviewPerson;
            numbers.Text = CompanyStatic.numbers.ToString();
            company_nameTextBox.Text = CompanyStatic.companyTitle + "\r\n处方笺";
        }

        /// <summary>
        /// Resets the form for a new patient. Patient fields return to fixed defaults, the header
        /// is refilled from CompanyStatic, and the fee, medical record and injection card fields
        /// are emptied. The pricing grid is cleared, but label9 and label5 keep their last values.
        /// </summary>
        public void cleartext()
        {
            comboBox1.Text = string.Empty;
            txtPatientName.Text = string.Empty;
            patientSex.Text = "男";
            patientIDCode.Text = string.Empty;
            patientAddressPhonetextBox.Text = string.Empty;
            patientAge.Text = "29";
            visitTimePicker.Value = System.DateTime.Now;
            diagnosisTextBox.Text = string.Empty;
            allergicHistory.Text = "未发现";
            Rptext.Text = string.Empty;

            department.Text = CompanyStatic.divisions;
            doctor.Text = CompanyStatic.doctors;
            pharmacist.Text = CompanyStatic.pharmacist;
            reviewPerson.Text = CompanyStatic.reviewPerson;
            numbers.Text = CompanyStatic.numbers.ToString();
            company_nameTextBox.Text = CompanyStatic.companyTitle + "\r\n处方笺";

            medicineFee.Text = string.Empty;
            otherFee.Text = string.Empty;
            totalFee.Text = string.Empty;

            recordComplain.Text = string.Empty;
            recordMedicalHistory.Text = string.Empty;
            recordOldMedicalHistory.Text = string.Empty;
            recordPersonalHistory.Text = string.Empty;
            recordAllergicHistory.Text = string.Empty;
            recordHealthCheck.Text = string.Empty;
            recordAccessoryHealthCheck.Text = string.Empty;
            recordRecordDiagnosis.Text = string.Empty;
            recordTreat.Text = string.Empty;

            InfusionInjectionCardtext.Text = string.Empty;
            // An empty prescriptionid is what Button20_Click reads as "nothing saved".
            prescriptionid = "";
            sickPersonID = "";

            lvAddress.Visible = false;
            lvNamelistView.Visible = false;
            lvDiagosis.Visible = false;

            calculatePriceView.Rows.Clear();
        }

        private void GroupBox5_Enter(object sender, EventArgs e)
        {

        }

        private void TabPage5_Click(object sender, EventArgs e)
        {

        }

        private void GroupBox6_Enter(object sender, EventArgs e)
        {

        }
        private void PricingButton_Click(object sender, EventArgs e)
        {
            // Nothing is priced or saved when the prescription text is empty.
            if (string.IsNullOrEmpty(Rptext.Text))
            {
                return;
            }
            saveprescription(true);
            // Checked after saving, so without a patient name the save still runs but no prices
            // are written.
            if (txtPatientName.Text == string.Empty)
            {
                return;
            }

            //判断保存病历和记录
            if (string.IsNullOrEmpty(Rptext.Text)
               && string.IsNullOrEmpty(recordComplain.Text)
               && string.IsNullOrEmpty(recordMedicalHistory.Text)
               && string.IsNullOrEmpty(recordOldMedicalHistory.Text)
               && string.IsNullOrEmpty(recordPersonalHistory.Text)
               && string.IsNullOrEmpty(recordAllergicHistory.Text)
               && string.IsNullOrEmpty(recordHealthCheck.Text)
               && string.IsNullOrEmpty(recordAccessoryHealthCheck.Text)
               && string.IsNullOrEmpty(recordRecordDiagnosis.Text)
               && string.IsNullOrEmpty(recordTreat.Text))
            {
            }
            else
            {
                #region 计价
                //保存药价
                calculatePriceDB.deleteByID(prescriptionid);
                // Non-herbal entries are the text's CRLF-separated lines; herbal entries, on the
                // next line, are split on two spaces followed by LF and CR.
                string[] tabcontrol = Rptext.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                string[] tabcontrol2 = Rptext.Text.Split(new string[] { "  \n\r" }, StringSplitOptions.None);

                // Items of drug type 3 or 4 add to otherFeeSum, and all others add to
                // medicineFeeSum.
                decimal medicineFeeSum = 0;
                decimal otherFeeSum = 0;

                if (drugTypeID == 2)//草药
                {
                    foreach (string tabcontrol2String in tabcontrol2)
                    {
                        if (tabcontrol2String != string.Empty)
                        {
                            // Leftover blank-line pairs are stripped so the entry's last character
                            // is its unit.
                            string tabcontrol2Str = tabcontrol2String.Replace("\r\n\r\n", "");
                            tabcontrol2Str = tabcontrol2Str.Replace("\n\r", "");

                            //去重
                            var userHome = unitlistUserMedicineHouse.GroupBy(c => c.unit).Select(c => c.First());
                            // Grouping by unit leaves one item per distinct unit, so at most one
                            // group matches an entry's last character and each entry is parsed
                            // once.
                            foreach (UserMedicineHouse home in userHome)
                            {
                                string unit = home.unit;
                                if (string.IsNullOrEmpty(tabcontrol2Str))
                                {
                                    continue;
                                }
                                // Only a one-character unit can equal this last character, so an
                                // entry whose unit is longer is never priced.
                                string substring = tabcontrol2Str.Substring(tabcontrol2Str.Length - 1, 1);
                                if (unit.Equals(substring))
                                {
                                    // An entry must be a name, one space, then the quantity with
                                    // its unit: "A 12g" gives name A and token 12g.
                                    string str = tabcontrol2Str.Split(new string[] { " " }, StringSplitOptions.None)[1];
                                    string name = tabcontrol2Str.Split(new string[] { " " }, StringSplitOptions.None)[0];
                                   
                                    // The token is reversed and scanned for its first run of
                                    // characters matching the pattern, a digit or a lone sign.
                                    // Collection stops where the run ends. For "12g": reversed
                                    // "g21", g is skipped, then 2 and 1 are collected into "21",
                                    // which is reversed back to 12. For "1g5" only 5 is taken.
                                    str = new string(str.ToCharArray().Reverse().ToArray());

                                    bool flg = true;
                                    string quantityStr = "";
                                    for(int i=0;i< str.Length; i++)
                                    {
                                        bool isNumber = Regex.IsMatch(str[i].ToString(), @"^[+-]?\d*$");
                                        if (isNumber)
                                        {
                                            quantityStr = quantityStr + str[i].ToString();
                                            if (i + 1 < str.Length)
                                            {
                                                bool isNumber2 = Regex.IsMatch(str[i + 1].ToString(), @"^[+-]?\d*$");
                                                if (!isNumber2)
                                                {
                                                    flg = false;
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }                    
                                        }
                                        if (!flg)
                                        {
                                            break;
                                        }
                                    }
                                    quantityStr = new string(quantityStr.ToCharArray().Reverse().ToArray());

                                    string currentName = "";

                                    // After a match, a later yclist item with the same name ends
                                    // the scan, so a medicine listed twice is priced once. A null
                                    // item or name also ends the scan for this entry.
                                    foreach (UserMedicineHouse house in yclist) //查找selectlist中有没有对应的数据
                                    {
                                        if (house==null|| house.medicine_name==null)
                                        {
                                            break;
                                        }
                                        string medicineName = house.medicine_name;

                                        if (!string.IsNullOrEmpty(currentName)&&currentName.Equals(medicineName))
                                        {
                                            break;
                                        }
                                        if (house.medicine_name.Equals(name))
                                        {
                                            currentName = name;
                                            // Price, unit and bucket are read fresh by id rather
                                            // than taken from the yclist item.
                                            UserMedicineHouse ummyHouse = userMedicineHouseDB.findByID(house.id);

                                            CalculatePrice calcul = new CalculatePrice();
                                            calcul.name = ummyHouse.medicine_name;

                                            // The herbal quantity is multiplied by the number of
                                            // doses in numbers.Text, except for type 3 and 4
                                            // items. For example, 12 per dose times 7 doses gives
                                            // a quantity of 84. A dose count that is not an
                                            // integer is not applied, as an empty one.
                                            int.TryParse(quantityStr, out int charge);
                                            if (int.TryParse(numbers.Text, out int nms) && house.drugTypeID!=3 && house.drugTypeID!=4)
                                            {
                                                charge *= nms;
                                            }
                                            calcul.quantity = charge;                                            
                                            calcul.unit = ummyHouse.unit;
                                            // Line price is unit price times quantity, for example
                                            // 0.5 × 84 = 42.
                                            calcul.price = ummyHouse.price * charge;
                                            calcul.unitPrice = ummyHouse.price;
                                            calcul.bucket = ummyHouse.bucket;
                                            calcul.prescriptionRecords = prescriptionid;
                                            calcul.companyID = CompanyStatic.id;
                                            // The stored drugTypeID is the form's, while the fee
                                            // split below uses the item's own type.
                                            calcul.drugTypeID = drugTypeID;
                                            calcul.userMedicineHouseID = ummyHouse.id;

                                            if(house.drugTypeID==3 || house.drugTypeID == 4)
                                            {
                                                otherFeeSum += ummyHouse.price * charge;
                                            }
                                            else
                                            {
                                                medicineFeeSum += ummyHouse.price * charge;
                                            }
                                            calculatePriceDB.insert(calcul);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else//西药
                {
                    // Each non-empty line is priced like a herbal entry, but its quantity is never
                    // multiplied by the dose count.
                    foreach (string tabcontrolString in tabcontrol)
                    {
                        if (tabcontrolString != string.Empty)
                        {
                            //去重
                            var group = unitlistUserMedicineHouse.GroupBy(c => c.unit).Select(c => c.First());
                            foreach (UserMedicineHouse home in group)
                            {
                                string unit = home.unit;
                                string substring = tabcontrolString.Substring(tabcontrolString.Length - 1, 1);
                                if (unit.Equals(substring))
                                {
                                    // A line without a space has no quantity token and is skipped.
                                    if (tabcontrolString.Split(new string[] { " " }, StringSplitOptions.None).Length == 1)
                                    {
                                        continue;
                                    }
                                    string str = tabcontrolString.Split(new string[] { " " }, StringSplitOptions.None)[1];
                                    string name = tabcontrolString.Split(new string[] { " " }, StringSplitOptions.None)[0];
                                    str = new string(str.ToCharArray().Reverse().ToArray());
                                    bool flg = true;
                                    string quantityStr = "";
                                    for (int i = 0; i < str.Length; i++)
                                    {
                                        bool isNumber = Regex.IsMatch(str[i].ToString(), @"^[+-]?\d*$");
                                        if (isNumber)
                                        {
                                            quantityStr = quantityStr + str[i].ToString();
                                            if (i + 1 < str.Length)
                                            {
                                                bool isNumber2 = Regex.IsMatch(str[i + 1].ToString(), @"^[+-]?\d*$");
                                                if (!isNumber2)
                                                {
                                                    flg = false;
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        if (!flg)
                                        {
                                            break;
                                        }
                                    }
                                    quantityStr = new string(quantityStr.ToCharArray().Reverse().ToArray());

                                    string currentName = "";

                                    foreach (UserMedicineHouse house in yclist) //查找selectlist中有没有对应的数据
                                    {
                                        if (house == null || house.medicine_name == null)
                                        {
                                            break;
                                        }
                                        string medicineName = house.medicine_name;

                                        if (!string.IsNullOrEmpty(currentName) && currentName.Equals(medicineName))
                                        {
                                            break;
                                        }
                                        if (house.medicine_name.Equals(name))
                                        {
                                            currentName = name;
                                            UserMedicineHouse ummyHouse = userMedicineHouseDB.findByID(house.id);

                                            CalculatePrice calcul = new CalculatePrice();
                                            calcul.name = ummyHouse.medicine_name;

                                            int.TryParse(quantityStr, out int charge);
                                            calcul.quantity = charge;
                                            calcul.unit = ummyHouse.unit;
                                            calcul.price = ummyHouse.price * charge;
                                            calcul.unitPrice = ummyHouse.price;
                                            calcul.bucket = ummyHouse.bucket;
                                            calcul.prescriptionRecords = prescriptionid;
                                            calcul.companyID = CompanyStatic.id;
                                            calcul.drugTypeID = drugTypeID;
                                            calcul.userMedicineHouseID = ummyHouse.id;
                                            //计算
                                            if(house.drugTypeID==3 || house.drugTypeID == 4)
                                            {
                                                otherFeeSum += ummyHouse.price *charge;
                                            }
                                            else
                                            {
                                                medicineFeeSum += ummyHouse.price * charge;
                                            }
                                            //保存数据
                                            calculatePriceDB.insert(calcul);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // decimal.ToString always yields a number here, so totalFee becomes the sum of
                // both fees.
                medicineFee.Text = medicineFeeSum.ToString();
                otherFee.Text = otherFeeSum.ToString();
                if (!string.IsNullOrEmpty(otherFee.Text))
                {
                    totalFee.Text = (Convert.ToDecimal(otherFee.Text) + Convert.ToDecimal(medicineFee.Text)).ToString();
                }
                else
                {
                    totalFee.Text = medicineFee.Text;
                }

                PrescriptionRecords prescriptionRecords = new PrescriptionRecords();
                // The dose count is stored as 0 when numbers.Text is not an integer.
                int.TryParse(numbers.Text, out int resultnumbers);
                prescriptionRecords.numbers = resultnumbers;
                if (!string.IsNullOrEmpty(medicineFee.Text))
                {
                    prescriptionRecords.medicineFee = Convert.ToDecimal(medicineFee.Text);
                }
                if (!string.IsNullOrEmpty(otherFee.Text))
                {
                    prescriptionRecords.otherFee = Convert.ToDecimal(otherFee.Text);
                }
                // Total is recomputed from the two parsed fees rather than read from totalFee.
                prescriptionRecords.totalFee = prescriptionRecords.medicineFee + prescriptionRecords.otherFee;
                prescriptionRecords.id = prescriptionid;
                prescriptionRecordsDB.updateMedicineFee(prescriptionRecords);
                // Reloads the stored rows for this prescription so the grid and totals show what
                // was saved.
                queyrCalculatePrice(prescriptionid, 0);
                #endregion
            }
        }

        /// <summary>
        /// Loads the CalculatePrice rows for prescription id, passing 1 and bucketCal to the query,
        /// and keeps the list in listPrint. The grid columns are name, quantity, unit, unit price,
        /// line price, bucket and id. label9 shows the row count and label5 the summed line prices,
        /// computed in double; an empty list shows 0 and 0.
        /// </summary>
        public void queyrCalculatePrice(string id, int bucketCal)
        {
            List<CalculatePrice> list = calculatePriceDB.listByPrescriptionRecords(id, 1, bucketCal);
            listPrint = list;
            calculatePriceView.Rows.Clear();
            double sums = 0;
            foreach (CalculatePrice o in list)
            {
                List<Object> row = new List<object>();
                row.Add(o.name);
                row.Add(o.quantity);
                row.Add(o.unit);
                row.Add(o.unitPrice);
                row.Add(o.price);
                row.Add(o.bucket);
                row.Add(o.id);
                calculatePriceView.Rows.Add(row.ToArray());
                sums += Convert.ToDouble(o.price);
            }
            label9.Text = list.Count.ToString();
            label5.Text = sums.ToString();
        }

        private void Button20_Click(object sender, EventArgs e)
        {
            saveprescription(false);
            // A save that its checks refuse asks nothing and keeps the form.
            if (prescriptionid == "")
            {
                return;
            }
            // The default button is Cancel, so pressing Enter keeps the current prescription; OK
            // clears the form through Button9_Click.
            DialogResult result = MessageBox.Show("处方和病历已保存，是否创建新的处方和病历？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                Button9_Click(sender, e);
            }
        }
    }
}

/*
 * Handles the prescription and medical-record side of the main form: saving a patient and a
 * prescription to the databases, building prescription text from double-clicked medicine rows,
 * keeping the fee total in step, and running the common-phrase and record-template grids. A
 * double-click adds a medicine to yclist and sets drugTypeID, then appends formatted text to
 * Rptext on the UI thread. Each change to Rptext re-parses the text and rebuilds textyclist, the
 * medicine ids that saveprescription stores as a comma list. prescriptionid and
 * userDiseaseTemplateid hold the record being edited, with an empty string meaning a new one to
 * insert, and textchange marks unsaved edits for Button8_Click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Collections;
using velvolio.entity;
using velvolio.page;
using velvolio.utils;
using FastReport;
using System.Data.SQLite;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using ThoughtWorks.QRCode.Codec;
using LitJson;
using Newtonsoft.Json;
using System.Management;
using System.Net.Security;

namespace velvolio
{
    public partial class index : Form
    {
        /// <summary>
        /// Checks the form, inserts or updates the patient, then inserts or updates the
        /// prescription, and finally reloads the visit table. pdisPay becomes isPay 1 when true and
        /// 0 when false. When a check fails it returns before writing anything, so prescriptionid
        /// keeps its old value; Button8_Click relies on this by testing prescriptionid after the
        /// call.
        /// </summary>
        public void saveprescription(bool pdisPay)
        {
            // The name test uses an exact comparison with the empty string, so a name made only of
            // spaces passes.
            if (this.txtPatientName.Text == string.Empty)
            {
                MessageBox.Show("姓名不能为空！");
                return;
            }
            // Saving needs text in Rptext or in at least one of the nine record fields.
            // IsNullOrEmpty counts whitespace as content.
            if (string.IsNullOrEmpty(Rptext.Text) && string.IsNullOrEmpty(this.recordComplain.Text) && string.IsNullOrEmpty(this.recordMedicalHistory.Text) && string.IsNullOrEmpty(this.recordOldMedicalHistory.Text) && string.IsNullOrEmpty(this.recordPersonalHistory.Text)
                && string.IsNullOrEmpty(this.recordAllergicHistory.Text) && string.IsNullOrEmpty(this.recordHealthCheck.Text) && string.IsNullOrEmpty(this.recordAccessoryHealthCheck.Text)
                && string.IsNullOrEmpty(this.recordRecordDiagnosis.Text) && string.IsNullOrEmpty(this.recordTreat.Text))
            {
                MessageBox.Show("内容不能为空！");
                return;
            }
            SickPerson sickPerson = new SickPerson();
            sickPerson.patientName = this.txtPatientName.Text;
            sickPerson.patientSex = this.patientSex.Text;
            sickPerson.patientIDCode = this.patientIDCode.Text;
            sickPerson.patientAddressPhone = this.patientAddressPhonetextBox.Text;
            sickPerson.ageUnit = this.comboBox1.Text;
            // sortIndex is the pinyin spelling from GetChineseSpell followed by the name itself.
            sickPerson.sortIndex = new ChineseConvertPinyin().GetChineseSpell(this.txtPatientName.Text) + this.txtPatientName.Text;
            int patientAge;
            // TryParse sets the age to 0 when the box is blank or not a whole number.
            Int32.TryParse(this.patientAge.Text, out patientAge);
            sickPerson.patientAge = patientAge;

            // The patient is matched by name and ID code together. An empty result means a new
            // patient, who is inserted, and the returned id is kept in sickPersonID. Otherwise the
            // stored row is overwritten with the current form values under the found id.
            String existingSickPersonID = sickPersonDB.findByNameandIDCode(sickPerson);
            if (string.IsNullOrEmpty(existingSickPersonID))
            {
                String sickPersonid = sickPersonDB.insert(sickPerson);
                this.sickPersonID = sickPersonid;
            }
            else
            {
                this.sickPersonID = existingSickPersonID;
                sickPerson.id = this.sickPersonID;
                sickPersonDB.update(sickPerson);
            }

            PrescriptionRecords prescriptionRecords = new PrescriptionRecords();
            if (pdisPay)
            {
                prescriptionRecords.isPay = 1;
            }
            else
            {
                prescriptionRecords.isPay = 0;
            }
            // Only the exact text "中医" gives type 2. Any other text, including an empty box, gives
            // type 1.
            if (this.prescriptionType.Text.Equals("中医"))
            {
                prescriptionRecords.prescriptionType = 2;
            }
            else
            {
                prescriptionRecords.prescriptionType = 1;
            }
            prescriptionRecords.sickPersonID = this.sickPersonID;
            prescriptionRecords.department = this.department.Text;
            prescriptionRecords.visitTime = this.visitTimePicker.Value;
            prescriptionRecords.diagnosis = this.diagnosisTextBox.Text;
            prescriptionRecords.allergicHistory = this.allergicHistory.Text;
            prescriptionRecords.prescription = this.Rptext.Text;
            prescriptionRecords.doctor = this.doctor.Text;
            prescriptionRecords.pharmacist = this.pharmacist.Text;
            prescriptionRecords.reviewPerson = this.reviewPerson.Text;
            // Fee boxes are only taken when they hold a number, so blank fees keep the entity's
            // default.
            decimal fee;
            if (decimal.TryParse(this.medicineFee.Text, out fee))
            {
                prescriptionRecords.medicineFee = fee;
            }
            if (decimal.TryParse(this.totalFee.Text, out fee))
            {
                prescriptionRecords.totalFee = fee;
            }
            int numbers;
            // A blank or non-numeric count is stored as 0, unlike the fee boxes above, which are
            // skipped.
            Int32.TryParse(this.numbers.Text, out numbers);
            prescriptionRecords.numbers = numbers;
            if (decimal.TryParse(this.otherFee.Text, out fee))
            {
                prescriptionRecords.otherFee = fee;
            }
            // The prescription is tagged with the company id held in CompanyStatic.
            prescriptionRecords.companyID = CompanyStatic.id;
            //病历
            prescriptionRecords.recordComplain = this.recordComplain.Text;
            prescriptionRecords.recordMedicalHistory = this.recordMedicalHistory.Text;
            prescriptionRecords.recordOldMedicalHistory = this.recordOldMedicalHistory.Text;
            prescriptionRecords.recordPersonalHistory = this.recordPersonalHistory.Text;
            prescriptionRecords.recordAllergicHistory = this.recordAllergicHistory.Text;
            prescriptionRecords.recordHealthCheck = this.recordHealthCheck.Text;
            prescriptionRecords.recordAccessoryHealthCheck = this.recordAccessoryHealthCheck.Text;
            prescriptionRecords.recordRecordDiagnosis = this.recordRecordDiagnosis.Text;
            prescriptionRecords.recordTreat = this.recordTreat.Text;
            prescriptionRecords.injection = this.InfusionInjectionCardtext.Text;

            // Builds the id list from the ids matched by Rptext_TextChanged, not from every
            // medicine picked. For ids "a" and "b" the loop gives "a,b," and TrimEnd then leaves
            // "a,b". If the field starts as null, C# concatenation treats it as empty. With no
            // matches the field keeps the entity's default.
            if (textyclist.Count > 0)
            {
                foreach (UserMedicineHouse usetmedicine in textyclist)
                {
                    prescriptionRecords.userMedicineHouseIDList += usetmedicine.id + ",";
                }
                prescriptionRecords.userMedicineHouseIDList = prescriptionRecords.userMedicineHouseIDList.TrimEnd(Convert.ToChar(","));
            }
            // An empty prescriptionid inserts a new record and stores the returned id, so the next
            // save of the same prescription takes the update branch and replaces every column with
            // updateALL.
            if (this.prescriptionid == "")
            {
                String prescriptionRecordsid = prescriptionRecordsDB.insert(prescriptionRecords);
                this.prescriptionid = prescriptionRecordsid;
            }
            else
            {
                prescriptionRecords.id = this.prescriptionid;
                prescriptionRecordsDB.updateALL(prescriptionRecords);
            }
            // Reloads the visit table over whole days, from 00:00:00 on the start date to 23:59:59
            // on the end date, so the saved visit can show there.
            queyruserDiseaseTemplatetable(this.startTime.Value.ToString("yyyy-MM-dd 00:00:00"), this.endTime.Value.ToString("yyyy-MM-dd 23:59:59"), null);
        }




        private void PatientAddressPhone_TextUpdate(object sender, EventArgs e)
        {

        }

        private void Diagnosis_TextUpdate(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each of these label handlers appends one fixed usage line and a line break to the
        /// injection card text. Repeated clicks add repeated lines; nothing already there is
        /// replaced.
        /// </summary>
        private void Label38_Click(object sender, EventArgs e)
        {
            InfusionInjectionCardtext.Text += "用法：静脉滴注 每日一次" + "\r\n";
        }

        private void Label39_Click(object sender, EventArgs e)
        {
            InfusionInjectionCardtext.Text += "用法：肌肉注射 每日一次" + "\r\n";
        }

        private void Label40_Click(object sender, EventArgs e)
        {
            InfusionInjectionCardtext.Text += "用法：皮试 每日一次" + "\r\n";
        }

        private void Label41_Click(object sender, EventArgs e)
        {
            InfusionInjectionCardtext.Text += "用法：静脉推注 每日一次" + "\r\n";
        }

        private void Label43_Click(object sender, EventArgs e)
        {
            InfusionInjectionCardtext.Text += "用法：雾化吸入 每日一次" + "\r\n";
        }

        private void Label42_Click(object sender, EventArgs e)
        {
            InfusionInjectionCardtext.Text += "用法：入小壶 每日一次" + "\r\n";
        }

        /// <summary>
        /// Adds the double-clicked medicine row to yclist and appends its text to Rptext. The
        /// column layout read here is: 1 id, 2 dosage shown in the text, 3 name, 4 stored dosage, 5
        /// drug type. A click on the header row (index -1) is ignored.
        /// </summary>
        private void UserMedicineHouselist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            int drugtype = 0;
            DataGridViewRow rows = userMedicineHouselist.Rows[e.RowIndex];
            // Rows whose type cell reads "3" or "4" borrow the type of the first medicine already
            // in yclist. Such a row therefore cannot be the first pick: with an empty list the
            // user is told to choose a medicine first. Other rows parse their own type, and
            // non-numeric text gives 0.
            if (rows.Cells[5].Value.ToString() == "3" || rows.Cells[5].Value.ToString() == "4")
            {
                if (this.yclist.Count > 0)
                {
                    drugtype = this.yclist.ElementAt(0).drugTypeID;
                }
                else
                {
                    MessageBox.Show("请先选择药品!");
                    return;
                }
            }
            else
            {
                Int32.TryParse(rows.Cells[5].Value.ToString(), out drugtype);
            }
            // Picking a row of a different type, other than 3 or 4, drops every earlier pick and
            // the prescription text, so the list holds one type at a time. Clearing Rptext also
            // fires Rptext_TextChanged, which empties yclist and textyclist.
            if (drugtype != this.drugTypeID && drugtype != 3 && drugtype != 4)
            {
                this.yclist.Clear();
                this.Rptext.Clear();
            }
            UserMedicineHouse use = new UserMedicineHouse();
            use.id = rows.Cells[1].Value.ToString();
            use.medicine_name = rows.Cells[3].Value.ToString();
            use.dosage = rows.Cells[4].Value.ToString();
            // drugTypeID is set before the text is appended, because Rptext_TextChanged reads it
            // to choose how to split the text.
            this.drugTypeID = drugtype;
            int id;
            // id is the row's own type cell, such as 3, whereas drugtype may have been borrowed
            // from the first pick. InvokeRpttextContentAppend receives both values.
            Int32.TryParse(rows.Cells[5].Value.ToString(), out id);
            use.drugTypeID = id;
            yclist.Add(use);
            //显示药品信息
            string medicineText = rows.Cells[e.ColumnIndex].Value.ToString();
            string dosage = rows.Cells[2].Value.ToString();
            // The append runs in a background task that marshals back to the UI thread with
            // Invoke. It therefore happens after this handler returns, and the task waits until
            // the append finishes.
            Task.Factory.StartNew(() =>
            {
                this.Rptext.Invoke(new RpttextContentAppend(InvokeRpttextContentAppend), drugtype, id, medicineText, dosage);
            });
            ComputerUtils.ClearMemory();
        }
        /// <summary>
        /// Appends one medicine to Rptext in one of three layouts: type 2 with row type 3 or 4,
        /// other type 2 rows, and every other type. Entries in the type 2 layouts end with the two
        /// spaces and "\n\r" that Rptext_TextChanged splits on.
        /// </summary>
        private void InvokeRpttextContentAppend(int drugtype, int id, string medicineText, string dosage)
        {
            // Puts a blank-line break in front of the entry, so it starts a new group. A later
            // regroup strips that break again.
            if (drugtype == 2 && (id == 3 || id == 4))
            {
                this.Rptext.TextAlign = HorizontalAlignment.Left;
                this.Rptext.AppendText("  \n\r\r\n\r\n");
                this.Rptext.AppendText(medicineText);
                this.Rptext.AppendText("  \n\r");
            }
            else
            {
                if (drugtype == 2)
                {
                    this.Rptext.TextAlign = HorizontalAlignment.Left;
                    this.Rptext.AppendText(medicineText);
                    this.Rptext.AppendText("  \n\r");

                    // After appending, the whole text is split on the entry terminator and
                    // rebuilt. Old "\r\n\r\n" breaks are removed from each piece, and empty
                    // pieces, such as the one after the final terminator, are skipped. The
                    // grouping is therefore recomputed from scratch on every add.
                    string[] text = this.Rptext.Text.Split(new string[] { "  \n\r" }, StringSplitOptions.None);
                    int length = this.Rptext.Text.Split(new string[] { "  \n\r" }, StringSplitOptions.None).Length;
                    int count = 1;
                    StringBuilder builder = new StringBuilder();
                    // Groups of 3 entries are used when userCategoryID is 16; any other value
                    // gives groups of 4.
                    if (this.userCategoryID == 16)
                    {
                        for (var i = 0; i < length; i++)
                        {
                            if (string.IsNullOrEmpty(text[i]))
                                continue;
                            string until = "\r\n\r\n";
                            text[i] = text[i].Replace(until, "");
                            // With groups of 4, entries A to E rebuild as A, B, C and D each
                            // ending in the terminator, with D also followed by "\r\n\r\n", then
                            // E. Adding a sixth entry keeps this layout because the old break is
                            // stripped first.
                            if (count % 3 != 0)
                            {
                                builder.Append(text[i]).Append("  \n\r");
                            }
                            else
                            {
                                builder.Append(text[i]).Append("  \n\r\r\n\r\n");
                            }
                            count++;
                        }

                    }
                    else
                    {
                        for (var i = 0; i < length; i++)
                        {
                            if (string.IsNullOrEmpty(text[i]))
                                continue;
                            string until = "\r\n\r\n";
                            text[i] = text[i].Replace(until, "");
                            if (count % 4 != 0)
                            {
                                builder.Append(text[i]).Append("  \n\r");
                            }
                            else
                            {
                                builder.Append(text[i]).Append("  \n\r\r\n\r\n");
                            }
                            count++;
                        }
                    }
                    // Replacing the text fires Rptext_TextChanged once more, so textyclist is
                    // rebuilt from the regrouped text.
                    this.Rptext.Text = builder.ToString();
                }
                else
                {
                    // Other types add the clicked text on one line, the dosage on the next, and
                    // then a blank line. Rptext_TextChanged splits these entries on "\r\n".
                    StringBuilder s = new StringBuilder();
                    s.Append(medicineText).Append("\r\n").Append(dosage);
                    s.Append("\r\n\r\n");
                    this.Rptext.AppendText(s.ToString());
                }
            }
        }





        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a decimal point. Every other
        /// punctuation mark is rejected.
        /// </summary>
        private void OtherFee_KeyPress(object sender, KeyPressEventArgs e)
        {

            //是否是数字
            if ((!char.IsNumber(e.KeyChar)) && (!char.IsPunctuation(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                //判断是否重复输入小数点
                if (e.KeyChar == '.')
                {
                    // A second point is refused whenever the box already contains one anywhere,
                    // even if the current selection covers it.
                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }

                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Marks the form as edited and recomputes the total fee from the other fee plus the
        /// medicine fee.
        /// </summary>
        private void OtherFee_TextChanged(object sender, EventArgs e)
        {
            this.textchange = true;
            if (string.IsNullOrEmpty(this.otherFee.Text))
            {
                // An empty box is set to "0". That assignment raises this event again, and the
                // nested call computes the total, so the other fee is never left empty.
                this.otherFee.Text = "0";
            }
            // A fee that is not a number, such as a lone "." while typing, leaves the total as it
            // is.
            decimal fee;
            if ((otherFee.Text != "" && !decimal.TryParse(otherFee.Text, out fee)) || (medicineFee.Text != "" && !decimal.TryParse(medicineFee.Text, out fee)))
            {
                return;
            }
            // Convert.ToDecimal keeps the scale of its inputs, so "5" and "12.50" give a total of
            // "17.50".
            if (!string.IsNullOrEmpty(otherFee.Text) && !string.IsNullOrEmpty(medicineFee.Text))
            {
                this.totalFee.Text = (Convert.ToDecimal(otherFee.Text) + Convert.ToDecimal(medicineFee.Text)).ToString();
            }
            else if (!string.IsNullOrEmpty(otherFee.Text))
            {
                this.totalFee.Text = Convert.ToDecimal(otherFee.Text).ToString();
            }
            else if (!string.IsNullOrEmpty(medicineFee.Text))
            {
                this.totalFee.Text = Convert.ToDecimal(medicineFee.Text).ToString();
            }
        }

        /// <summary>
        /// Rebuilds textyclist from the current prescription text. An entry counts as a medicine
        /// when its last character equals a known unit and its first space-separated word equals
        /// the name of a medicine in yclist. The ids found are what saveprescription stores.
        /// </summary>
        private void Rptext_TextChanged(object sender, EventArgs e)
        {
            // An empty prescription clears the chosen medicines and their matched ids, so the next
            // double-click starts a new list. The textchange flag is not set in that case.
            if (string.IsNullOrEmpty(Rptext.Text))
            {
                this.yclist.Clear();
                this.textyclist.Clear();
            }
            else
            {
                this.textchange = true;
                this.textyclist.Clear();
                // Only one of these splits is used: entries cut at the two spaces and "\n\r" for
                // type 2, and lines cut at "\r\n" for other types, matching the two layouts of
                // InvokeRpttextContentAppend.
                string[] lines = Rptext.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                string[] entries = Rptext.Text.Split(new string[] { "  \n\r" }, StringSplitOptions.None);
                if (this.drugTypeID == 2)
                {
                    foreach (string t in entries)
                    {
                        if (t != string.Empty)
                        {
                            string tempstr = t.Replace("\r\n\r\n", "");
                            tempstr = tempstr.Replace("\n\r", "");

                            // GroupBy keeps one medicine per distinct unit, so each entry can
                            // match at most one unit and is counted once.
                            IEnumerable<UserMedicineHouse> enus = this.unitlistUserMedicineHouse.GroupBy(c => c.unit).Select(c => c.First());
                            foreach (UserMedicineHouse us in enus)
                            {
                                string unit = us.unit;
                                if (string.IsNullOrEmpty(tempstr))
                                {
                                    continue;
                                }
                                // Only the final character is compared, so only a unit whose whole
                                // text is that one character can match.
                                string s = tempstr.Substring(tempstr.Length - 1, 1);
                                if (unit.Equals(s))
                                {
                                    // An entry with no space has no name part to take and is
                                    // skipped.
                                    if (tempstr.Split(new string[] { " " }, StringSplitOptions.None).Length == 1)
                                    {
                                        continue;
                                    }
                                    string name = tempstr.Split(new string[] { " " }, StringSplitOptions.None)[0];

                                    // Adds the first medicine in yclist with this name. The loop
                                    // stops when it reaches another item with the same name, so a
                                    // name listed twice is counted once per entry. Example: yclist
                                    // A(id1), B(id2), A(id3) and the entry "A 10g", with "g" a
                                    // unit, adds only id1.
                                    string pretemp = "";
                                    foreach (UserMedicineHouse u in this.yclist)
                                    {
                                        string medicineName = u.medicine_name;
                                        if (!string.IsNullOrEmpty(pretemp))
                                        {
                                            if (pretemp.Equals(medicineName))
                                            {
                                                break;
                                            }
                                        }
                                        if (u.medicine_name.Equals(name))
                                        {
                                            pretemp = name;
                                            UserMedicineHouse use = new UserMedicineHouse();
                                            use.id = u.id;
                                            this.textyclist.Add(use);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Same matching as the branch above, but on whole lines. These lines are not
                    // stripped of breaks, and names are checked for null before comparing.
                    foreach (string t in lines)
                    {
                        if (t != string.Empty)
                        {
                            IEnumerable<UserMedicineHouse> enus = this.unitlistUserMedicineHouse.GroupBy(c => c.unit).Select(c => c.First());
                            foreach (UserMedicineHouse us in enus)
                            {
                                string unit = us.unit;
                                string s = t.Substring(t.Length - 1, 1);
                                if (unit.Equals(s))
                                {
                                    if (t.Split(new string[] { " " }, StringSplitOptions.None).Length == 1)
                                    {
                                        continue;
                                    }
                                    string name = t.Split(new string[] { " " }, StringSplitOptions.None)[0];
                                    string pretemp = "";
                                    foreach (UserMedicineHouse u in this.yclist)
                                    {
                                        string medicineName = u.medicine_name;
                                        if (!string.IsNullOrEmpty(pretemp))
                                        {
                                            if (pretemp.Equals(medicineName))
                                            {
                                                break;
                                            }
                                        }
                                        if (u.medicine_name != null && u.medicine_name.Equals(name))
                                        {
                                            pretemp = name;
                                            UserMedicineHouse use = new UserMedicineHouse();
                                            use.id = u.id;
                                            this.textyclist.Add(use);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// selectedindex is set before ShowDialog, so the library dialog opens with that value
        /// already in place.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            prescriptionLibrary.selectedindex = 5;
            prescriptionLibrary.ShowDialog();
        }
        /***
        * 病历常用语搜索据显示
        ***/
        public void queyruserOrdinaryLanguageView(String name)
        {

            // Rebuilds the phrase grid from listALL for the search text. Only the first column,
            // the phrase name, is visible. The hidden columns hold id, content, sortIndex and
            // pinYin, in the order the values are added below, and column 2 is the text that
            // UserOrdinaryLanguageView_CellClick inserts.
            var list = userOrdinaryLanguageDB.listALL(name);

            this.userOrdinaryLanguageView.ColumnCount = 5;
            this.userOrdinaryLanguageView.Columns[0].Name = "常用语";

            this.userOrdinaryLanguageView.Columns[1].Visible = false;
            this.userOrdinaryLanguageView.Columns[2].Visible = false;
            this.userOrdinaryLanguageView.Columns[3].Visible = false;
            this.userOrdinaryLanguageView.Columns[4].Visible = false;
            this.userOrdinaryLanguageView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.userOrdinaryLanguageView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.userOrdinaryLanguageView.RowHeadersVisible = false;
            this.userOrdinaryLanguageView.AllowUserToAddRows = false;
            this.userOrdinaryLanguageView.ReadOnly = true;
            // The rows are cleared first, so each search replaces the list instead of adding to
            // it.
            this.userOrdinaryLanguageView.Rows.Clear();
            foreach (UserOrdinaryLanguage userOrdinaryLanguage in list)
            {
                List<Object> rowvalue = new List<Object>();
                rowvalue.Add(userOrdinaryLanguage.name);
                rowvalue.Add(userOrdinaryLanguage.id);
                rowvalue.Add(userOrdinaryLanguage.content);
                rowvalue.Add(userOrdinaryLanguage.sortIndex);
                rowvalue.Add(userOrdinaryLanguage.pinYin);

                this.userOrdinaryLanguageView.Rows.Add(rowvalue.ToArray());
            }

        }

        /***
        * 病历模板搜索据显示
        ***/
        public void queyruserDiseaseTemplateView(String diseaseTemplateName)
        {
            //查询数据库
            UserDiseaseTemplate udt = new UserDiseaseTemplate();
            // The search text goes in as the template name on a query entity. The grid shows the
            // name and keeps the id in hidden column 1, which UserDiseaseTemplateView_CellClick
            // reads.
            udt.diseaseTemplateName = diseaseTemplateName;
            var list = userDiseaseTemplateDB.listALL(udt);

            this.userDiseaseTemplateView.ColumnCount = 2;
            this.userDiseaseTemplateView.Columns[0].Name = "病历模板";

            this.userDiseaseTemplateView.Columns[1].Visible = false;
            this.userDiseaseTemplateView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.userDiseaseTemplateView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.userDiseaseTemplateView.RowHeadersVisible = false;
            this.userDiseaseTemplateView.AllowUserToAddRows = false;
            this.userDiseaseTemplateView.ReadOnly = true;
            this.userDiseaseTemplateView.Rows.Clear();
            foreach (UserDiseaseTemplate udtc in list)
            {
                List<Object> rowvalue = new List<Object>();
                rowvalue.Add(udtc.diseaseTemplateName);
                rowvalue.Add(udtc.id);

                this.userDiseaseTemplateView.Rows.Add(rowvalue.ToArray());
            }

        }
        /// <summary>
        /// No search runs while the box holds its prompt text, so showing the prompt does not
        /// reload the grid.
        /// </summary>
        private void TextBox4_TextChanged(object sender, EventArgs e)
        {
            if (this.OrdinaryLanguagetext.Text != "搜索病历常用语")
            {
                queyruserOrdinaryLanguageView(this.OrdinaryLanguagetext.Text);
            }
        }

        /// <summary>
        /// Inserts the clicked phrase's content, hidden column 2, at the caret of boxName, the
        /// chosen target box. Text, ComboBox and TextBox are handled the same way; other control
        /// types are left unchanged. Selected text is kept, not replaced.
        /// </summary>
        private void UserOrdinaryLanguageView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            //光标所在位置插入常用语
            if (boxName == null)
            {
                MessageBox.Show("请先选择要插入的文本框！");
                return;
            }
            if (boxName is ComboBox)
            {
                ComboBox combox = (ComboBox)boxName;
                string textvalue = combox.Text;
                // The text is cut at SelectionStart. With "abcd", the caret at 2 and the phrase
                // "XY", the result is "abXYcd" with the caret moved to 4. Focus is set before the
                // caret is placed.
                string oldvalue1 = textvalue.Substring(0, combox.SelectionStart);
                string oldvalue2 = textvalue.Substring(combox.SelectionStart, textvalue.Length - combox.SelectionStart);
                combox.Text = oldvalue1 + this.userOrdinaryLanguageView.Rows[e.RowIndex].Cells[2].Value.ToString() + oldvalue2;
                combox.Focus();
                combox.SelectionStart = oldvalue1.Length + this.userOrdinaryLanguageView.Rows[e.RowIndex].Cells[2].Value.ToString().Length;
            }
            if (boxName is TextBox)
            {
                TextBox combox = (TextBox)boxName;
                string textvalue = combox.Text;
                string oldvalue1 = textvalue.Substring(0, combox.SelectionStart);
                string oldvalue2 = textvalue.Substring(combox.SelectionStart, textvalue.Length - combox.SelectionStart);
                combox.Text = oldvalue1 + this.userOrdinaryLanguageView.Rows[e.RowIndex].Cells[2].Value.ToString() + oldvalue2;
                combox.Focus();
                combox.SelectionStart = oldvalue1.Length + this.userOrdinaryLanguageView.Rows[e.RowIndex].Cells[2].Value.ToString().Length;
            }

        }

        private void RecordComplain_Click(object sender, EventArgs e)
        {
            Control c = this.ActiveControl;
        }
        /// <summary>
        /// Same prompt-text check as the phrase search, here for the template search box.
        /// </summary>
        private void DiseaseTemplatetext_TextChanged(object sender, EventArgs e)
        {
            if (this.DiseaseTemplatetext.Text != "搜索病历模板")
            {
                queyruserDiseaseTemplateView(this.DiseaseTemplatetext.Text);
            }
        }

        /// <summary>
        /// With no template selected, the template dialog opens. With one selected, Yes saves the
        /// current record fields over it, and No clears the selection before opening the dialog, so
        /// what is saved there is a new template.
        /// </summary>
        private void Button13_Click(object sender, EventArgs e)
        {

            if (this.userDiseaseTemplateid == "")
            {
                BLtemplate.GetBltemplate().ShowDialog();

            }
            else
            {
                // Yes passes null, so no name, pinyin or sortIndex is set on the entity that is
                // saved.
                DialogResult dr = MessageBox.Show("是否修改当前病历模板？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    returnDiseaseTemplateName(null);
                }
                else
                {
                    if (dr == DialogResult.No)
                    {
                        this.userDiseaseTemplateid = "";
                        BLtemplate.GetBltemplate().ShowDialog();
                    }
                }
            }

        }
        /// <summary>
        /// Saves the nine record fields as a template: an insert when userDiseaseTemplateid is
        /// empty, otherwise an update of the selected one. Afterwards it reloads the template list
        /// with no filter.
        /// </summary>
        public void returnDiseaseTemplateName(String name)
        {


            UserDiseaseTemplate udt = new UserDiseaseTemplate();
            // sortIndex here is the name followed by its pinyin, which is the reverse of the
            // patient sortIndex built in saveprescription.
            if (!string.IsNullOrEmpty(name))
            {
                udt.diseaseTemplateName = name;
                string pinyin = new ChineseConvertPinyin().GetChineseSpell(name);
                udt.pinYin = pinyin;
                udt.sortIndex = name + pinyin;
            }

            udt.recordComplain = this.recordComplain.Text;
            udt.recordMedicalHistory = this.recordMedicalHistory.Text;
            udt.recordOldMedicalHistory = this.recordOldMedicalHistory.Text;
            udt.recordPersonalHistory = this.recordPersonalHistory.Text;
            udt.recordHealthCheck = this.recordHealthCheck.Text;
            udt.recordAccessoryHealthCheck = this.recordAccessoryHealthCheck.Text;
            udt.recordRecordDiagnosis = this.recordRecordDiagnosis.Text;
            udt.recordTreat = this.recordTreat.Text;
            udt.recordAllergicHistory = this.recordAllergicHistory.Text;
            if (this.userDiseaseTemplateid == "")
            {
                userDiseaseTemplateDB.insert(udt);
                MessageBox.Show("新增成功");
            }
            else
            {
                udt.id = userDiseaseTemplateid;
                userDiseaseTemplateDB.update(udt);
                MessageBox.Show("修改成功");
            }
            // The list reloads with a null filter, so any search text typed before does not apply
            // to it.
            queyruserDiseaseTemplateView(null);
        }

        private void Button34_Click(object sender, EventArgs e)
        {
            UserSetting.GetUserSt().ShowDialog();
        }

        private void Button42_Click(object sender, EventArgs e)
        {
            Pay.GetPay().isTitle(2);
        }

        /// <summary>
        /// Remembers the clicked template's id and name for Button13_Click and Button14_Click. The
        /// record boxes are not filled from the template here.
        /// </summary>
        private void UserDiseaseTemplateView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            string userDiseaseTemplateid = this.userDiseaseTemplateView.Rows[e.RowIndex].Cells[1].Value.ToString();
            this.userDiseaseTemplateid = userDiseaseTemplateid;
            UserDiseaseTemplate userDiseaseTemplate = userDiseaseTemplateDB.findByID(userDiseaseTemplateid);
            this.diseaseTemplateName = userDiseaseTemplate.diseaseTemplateName;
        }

        /// <summary>
        /// Copies the prescription text into the treatment field, replacing what was there.
        /// </summary>
        private void Button16_Click(object sender, EventArgs e)
        {
            this.recordTreat.Text = Rptext.Text;
        }

        /// <summary>
        /// Clears the template selection and the nine record fields, so the next template save
        /// inserts. Each assignment raises its TextChanged handler, which sets textchange.
        /// </summary>
        private void AddDiseaseTemplate_Click(object sender, EventArgs e)
        {
            this.userDiseaseTemplateid = "";
            this.recordComplain.Text = string.Empty;
            this.recordMedicalHistory.Text = string.Empty;
            this.recordOldMedicalHistory.Text = string.Empty;
            this.recordPersonalHistory.Text = string.Empty;
            this.recordHealthCheck.Text = string.Empty;
            this.recordAccessoryHealthCheck.Text = string.Empty;
            this.recordRecordDiagnosis.Text = string.Empty;
            this.recordTreat.Text = string.Empty;
            this.recordAllergicHistory.Text = string.Empty;
        }

        /// <summary>
        /// Deletion needs a selected template. The confirmation box has OK and Cancel, with Cancel
        /// as the default button.
        /// </summary>
        private void Button14_Click(object sender, EventArgs e)
        {
            if (this.userDiseaseTemplateid != "")
            {
                DialogResult dr = MessageBox.Show("确定删除" + this.diseaseTemplateName + "吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.OK)
                {
                    this.userDiseaseTemplateDB.deleteById(this.userDiseaseTemplateid);
                    this.userDiseaseTemplateid = "";
                }
                // The list reloads whether the user confirmed or cancelled.
                queyruserDiseaseTemplateView(null);
            }
        }

        /// <summary>
        /// Reloads the visit table from the date pickers, covering whole days, with no name filter.
        /// </summary>
        public void diaoyongqueyruserDiseaseTemplatetable()
        {
            queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), null);
        }
        /// <summary>
        /// Fills the visit table with patients whose records fall in the date range, optionally
        /// filtered by name.
        /// </summary>
        public void queyruserDiseaseTemplatetable(string startDate, string endDate, string name)
        {

            // The range check reads the two pickers, not the string parameters. It runs before the
            // rows are cleared, so a start after the end leaves the old rows on screen.
            if (this.startTime.Value > this.endTime.Value)
            {
                return;
            }
            userDiseaseTemplatetable.Rows.Clear();
            DateTime dateStart = Convert.ToDateTime(startDate);
            DateTime dateEnd = Convert.ToDateTime(endDate);
            // Each returned entry supplies both patient and prescription fields; its prescription
            // id fills the first and the last column.
            List<SickPerson> list = sickPersonDB.findByCreatedDate(dateStart, dateEnd, name);
            double totalmoney = 0;
            if (list.Count > 0)
            {
                foreach (SickPerson sickPerson in list)
                {
                    List<Object> rowvalue = new List<Object>();
                    rowvalue.Add(sickPerson.prescriptionRecordsID);
                    rowvalue.Add(sickPerson.patientName);
                    rowvalue.Add(sickPerson.patientSex);
                    // The age is shown joined to its unit text, so 30 with unit "Y" shows as
                    // "30Y".
                    rowvalue.Add(sickPerson.patientAge + sickPerson.ageUnit);

                    rowvalue.Add(sickPerson.visitTime);
                    // An isPay of 0 shows unpaid; any other value shows paid.
                    if (sickPerson.isPay == 0)
                    {
                        rowvalue.Add("未付款");
                    }
                    else
                    {
                        rowvalue.Add("已付款");
                    }
                    rowvalue.Add(sickPerson.prescriptionRecordsID);
                    this.userDiseaseTemplatetable.Rows.Add(rowvalue.ToArray());
                    totalmoney += System.Convert.ToDouble(sickPerson.totalFee);
                }
            }
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            // The save prompt only appears for a prescription that has never been saved and has
            // been edited. Cancel, or a save that its checks refuse, keeps the prescription;
            // otherwise the prescription id, text and price grid are reset below, also for
            // prescriptions that were already saved.
            if (string.IsNullOrEmpty(prescriptionid))
            {
                if (textchange)
                {
                    DialogResult dr = MessageBox.Show("处方或病历的内容已被修改，是否要保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (dr == DialogResult.Yes)
                    {
                        // saveprescription leaves prescriptionid empty when its checks refuse the
                        // save, and the test below uses that to stop here.
                        saveprescription(false);
                        if (string.IsNullOrEmpty(this.prescriptionid))
                        {
                            return;
                        }
                        this.prescriptionid = "";
                        this.Rptext.Text = string.Empty;
                        this.calculatePriceView.Rows.Clear();
                    }
                    if (dr == DialogResult.No)
                    {
                        this.prescriptionid = "";
                        this.Rptext.Text = string.Empty;
                        this.calculatePriceView.Rows.Clear();
                    }
                }
            }
            // Clearing Rptext also fires Rptext_TextChanged, which empties yclist and textyclist.
            // textchange keeps its value.
            this.prescriptionid = "";
            this.Rptext.Text = string.Empty;
            this.calculatePriceView.Rows.Clear();
        }

        /// <summary>
        /// Each handler from here on only sets textchange, which Button8_Click reads to decide
        /// whether to ask about saving. Changes made in code set it as well.
        /// </summary>
        private void PatientNameBox_TextChanged(object sender, EventArgs e)
        {
            this.textchange = true;
        }

        private void PatientSex_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void PatientAge_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void Department_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void PatientIDCode_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void VisitTimePicker_ValueChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void PatientAddressPhone_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void Diagnosis_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void AllergicHistory_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void Doctor_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void Pharmacist_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void ReviewPerson_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void Numbers_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        /// <summary>
        /// The record-field handlers mark the form as edited too. Inserting a phrase through
        /// UserOrdinaryLanguageView_CellClick changes Text, so it also sets the flag.
        /// </summary>
        private void RecordComplain_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordMedicalHistory_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordOldMedicalHistory_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordPersonalHistory_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordAllergicHistory_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordHealthCheck_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordAccessoryHealthCheck_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordRecordDiagnosis_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

        private void RecordTreat_TextChanged(object sender, EventArgs e)
        {
            textchange = true;
        }

    }
}

/*
 * Handles the main form's visit-history tab, database backup and restore, and several small
 * editing helpers. Every date-range button, the date pickers and the search box call
 * queyruserDiseaseTemplatetable with a whole-day range and the search text; the placeholder prompt
 * is cleared or skipped so it is never searched for. A single click on a history row stores an id
 * that the delete button uses. A double click loads that visit into the prescription form,
 * rebuilds yclist and switches the layout through isHideZhusheka. Shared fields tie the handlers
 * together: prescriptionid marks a loaded record, textchange gates the save prompt, and boxName
 * tracks the last focused record field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using velvolio.conn;
using velvolio.entity;
using velvolio.utils;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using Newtonsoft.Json;
using velvolio.page;
using FastReport;

namespace velvolio
{
    public partial class index : System.Windows.Forms.Form
    {
        private void Button7_Click(object sender, EventArgs e)
        {
            // The save prompt appears only for an unsaved new record (prescriptionid empty) that
            // has edits; a record loaded from history is cleared without asking. Cancel, or a save
            // that its checks refuse, keeps the form as it is.
            if (prescriptionid == "" && textchange)
            {
                DialogResult result = MessageBox.Show("处方或病历的内容已被修改，是否要保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    saveprescription(false);
                    if (prescriptionid == "")
                    {
                        return;
                    }
                    prescriptionid = "";
                    txtPatientName.Text=string.Empty; 
                    patientIDCode.Text=string.Empty;
                    patientAddressPhonetextBox.Text = string.Empty;
                }
                if (result == DialogResult.No)
                {
                    prescriptionid = "";
                    txtPatientName.Text = string.Empty;
                    patientIDCode.Text = string.Empty;
                    patientAddressPhonetextBox.Text = string.Empty;
                }

            }
            // These lines run on every path but Cancel; the clearing inside the Yes and No
            // branches repeats this.
            prescriptionid = "";
            // Only the patient name, ID code and address/phone fields are cleared here; the
            // diagnosis, prescription text, fees, record fields and yclist keep their values.
            txtPatientName.Text = string.Empty;
            patientIDCode.Text = string.Empty;
            patientAddressPhonetextBox.Text = string.Empty;
        }

        /// <summary>
        /// Passes the current prescription text and medicine list to prescriptionLibrary before
        /// showing it modally. Drug type 2 selects index 0 and fills zycf and yclist, and type 1
        /// selects index 1 and fills xycf and yclist2. Any other type opens it with whatever it
        /// held before. The list reference itself is assigned, so the dialog and this form share
        /// one List object.
        /// </summary>
        private void Button29_Click(object sender, EventArgs e)
        {
            if (drugTypeID == 2)
            {
                prescriptionLibrary.selectedindex = 0;
                prescriptionLibrary.zycf = Rptext.Text;
                prescriptionLibrary.yclist = yclist;
            }
            else if (drugTypeID == 1)
            {
                prescriptionLibrary.selectedindex = 1;
                prescriptionLibrary.xycf = Rptext.Text;
                prescriptionLibrary.yclist2 = yclist;
            }

            prescriptionLibrary.ShowDialog();

        }

        /// <summary>
        /// Shows the form returned by page.userService.GetUserSv() modally; its dialog result is
        /// not read.
        /// </summary>
        private void Button33_Click(object sender, EventArgs e)

        {
            page.userService.GetUserSv().ShowDialog();
        }


        private void Button38_Click(object sender, EventArgs e)
        {
        }

        private void Button39_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the live database file with a chosen .db file, but only after the user
        /// confirms. The confirmation defaults to Cancel (Button2), so pressing Enter does not
        /// start a restore.
        /// </summary>
        private void Button41_Click(object sender, EventArgs e)
        {

            DialogResult result = MessageBox.Show("恢复数据库后，当前数据库将被完全覆盖，确定要恢复吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = false;
                dialog.Title = "请选择备份文件";
                // The filter has an empty description part and lists only files ending in .db.
                dialog.Filter = "|*.db";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var sourcePath = dialog.FileName;

                    // The database path is built the same way in Button40_Click: common
                    // application data, then the product name, then CompanyStatic.id, then
                    // Startup.dbName. A change to the layout has to be made in both places.
                    string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.ProductName);
                    path = path +"\\"+ CompanyStatic.id;
                    var targetPath = System.IO.Path.Combine(path, Startup.dbName);
                    // Overwrite is true, so the current database file is replaced in place with no
                    // copy kept.
                    File.Copy(sourcePath, targetPath, true);
                    // pdRecovery is set before Button36_Click runs. That call passes a null sender
                    // and null args, so that handler must not read them.
                    pdRecovery = true;
                    Button36_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Copies the live database into a folder the user picks, under a timestamped file name.
        /// Cancelling the folder dialog does nothing.
        /// </summary>
        private void Button40_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog.SelectedPath = "C:";
            folderBrowserDialog.ShowNewFolderButton = true;
            folderBrowserDialog.Description = "请选择输出目录";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {

                var outputPath = folderBrowserDialog.SelectedPath;

                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.ProductName);
                path = path + "\\" + CompanyStatic.id;
                var databasePath = System.IO.Path.Combine(path, Startup.dbName);
                // The name comes from the local time to the second, so a backup taken at 14:05:09
                // gets a name ending in 140509.db.
                var backupPath = System.IO.Path.Combine(outputPath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".db");
                // File.Copy is called without the overwrite flag, so it throws if a file with that
                // name already exists in the folder. That happens when two backups land in the
                // same second.
                File.Copy(databasePath, backupPath);
            }
        }

        /// <summary>
        /// Runs the history query on every edit of the search box, but skips it while the box shows
        /// the placeholder prompt. This keeps the prompt from being used as search text.
        /// </summary>
        private void TextBox19_TextChanged(object sender, EventArgs e)
        {
            if (textBox19.Text != "姓名、地址或电话")
            {
                // The pickers supply dates only: the start is formatted at 00:00:00 and the end at
                // 23:59:59. If both pickers show the same day, the query covers that whole day.
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
        }

        /// <summary>
        /// Sets both pickers to today and reloads the history for today only.
        /// </summary>
        private void Button23_Click(object sender, EventArgs e)
        {
            // Setting a picker's Text changes its Value and can raise ValueChanged, which runs its
            // own query before this handler's query.
            startTime.Text = DateTime.Now.ToString();
            endTime.Text = DateTime.Now.ToString();
            if (textBox19.Text == "姓名、地址或电话")
            {
                // Clearing the box raises TextChanged, and since "" is not the placeholder that
                // handler queries too; the explicit call below repeats the same query.
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }

            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// While the search box shows the placeholder, the query runs only if startTime has text,
        /// and the placeholder is cleared first. Otherwise the query runs with the typed search
        /// text.
        /// </summary>
        private void StartTime_ValueChanged(object sender, EventArgs e)
        {
            if (textBox19.Text == "姓名、地址或电话")
            {
                if (!string.IsNullOrEmpty(startTime.Text))
                {
                    textBox19.Text = "";
                    queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
                }

            }
            else
            {
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
        }

        /// <summary>
        /// Mirrors StartTime_ValueChanged, including its check of startTime.Text, so either picker
        /// reloads the same whole-day range.
        /// </summary>
        private void EndTime_ValueChanged(object sender, EventArgs e)
        {
            if (textBox19.Text == "姓名、地址或电话")
            {
                if (!string.IsNullOrEmpty(startTime.Text))
                {
                    textBox19.Text = "";
                    queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
                }
            }
            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// AddDays(-7) combined with the day-start and day-end formatting covers eight calendar
        /// days: the seventh day back through the end of today.
        /// </summary>
        private void Button24_Click(object sender, EventArgs e)
        {
            startTime.Text = DateTime.Now.AddDays(-7).ToString();
            endTime.Text = DateTime.Now.ToString();
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// Same as Button24_Click but 31 days back, so 32 calendar days are covered, ending with
        /// today.
        /// </summary>
        private void Button25_Click(object sender, EventArgs e)
        {
            startTime.Text = DateTime.Now.AddDays(-31).ToString();
            endTime.Text = DateTime.Now.ToString();
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// Moves both ends of the range one day earlier and keeps its length. A range of the 5th
        /// through the 8th becomes the 4th through the 7th.
        /// </summary>
        private void Button26_Click(object sender, EventArgs e)
        {
            startTime.Text = startTime.Value.AddDays(-1).ToString();
            endTime.Text = endTime.Value.AddDays(-1).ToString();
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// Moves both ends of the range one day later and keeps its length.
        /// </summary>
        private void Button27_Click(object sender, EventArgs e)
        {
            startTime.Text = startTime.Value.AddDays(1).ToString();
            endTime.Text = endTime.Value.AddDays(1).ToString();
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// Reruns the history query with the current range and search text, clearing the
        /// placeholder first if it is showing.
        /// </summary>
        private void Button18_Click(object sender, EventArgs e)
        {
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }
            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }


        /// <summary>
        /// Clicks on the header row (RowIndex -1) are ignored, so the stored id changes only when a
        /// data row is clicked.
        /// </summary>
        private void UserDiseaseTemplatetable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Column 0 supplies the id used by Button19_Click. The double-click handler reads
                // its prescription id from column 6 instead.
                UserDiseaseTemplatetableid = userDiseaseTemplatetable.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Acts on the id stored by the last row click, not on the current grid selection. Without
        /// a prior click it uses whatever value UserDiseaseTemplatetableid held. It then reloads
        /// the history with the current filter.
        /// </summary>
        private void Button19_Click(object sender, EventArgs e)
        {
            // Both calls pass 0 with the same id; Button10_Click passes 1 to
            // updateByPrescriptionRecords for the loaded record.
            prescriptionRecordsDB.updateisDel(0, UserDiseaseTemplatetableid);
            calculatePriceDB.updateByPrescriptionRecords(0, UserDiseaseTemplatetableid);
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
            }

            else
                queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);

        }


        /// <summary>
        /// Loads a history visit into the prescription form, asking first to save an unsaved edited
        /// new record. Unlike Button7_Click, No here goes straight to loading, so the unsaved edits
        /// are overwritten.
        /// </summary>
        private void UserDiseaseTemplatetable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            else
            {
                if (prescriptionid == "" && textchange)
                {
                    DialogResult result = MessageBox.Show("处方或病历的内容已被修改，是否要保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        saveprescription(false);
                        // A save that its checks refuse keeps the current form.
                        if (prescriptionid == "")
                        {
                            return;
                        }
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Column 6 holds the prescription id. The price grid is refreshed for that id
                // through bucketCal before prescriptionid is updated, so the call is given the id
                // directly.
                string prescriptionID = userDiseaseTemplatetable.Rows[e.RowIndex].Cells[6].Value.ToString();
                queyrCalculatePrice(prescriptionID, bucketCal);
                prescriptionid = prescriptionID;
                PrescriptionRecords record = sickPersonDB.findPrescriptionRecordsByID(prescriptionID);
                // A prescriptionType other than 1 or 2 leaves the type label, the layout and
                // drugTypeID as they were before the load.
                if (record.prescriptionType == 1)
                {
                    prescriptionType.Text = "普通";
                    isHideZhusheka(1);
                    drugTypeID = 1;
                }
                else if (record.prescriptionType == 2)
                {
                    prescriptionType.Text = "中医";
                    isHideZhusheka(2);
                    drugTypeID = 2;
                }
                comboBox1.Text = record.sickPerson.ageUnit;
                txtPatientName.Text = record.sickPerson.patientName;
                patientSex.Text = record.sickPerson.patientSex;
                patientIDCode.Text = record.sickPerson.patientIDCode;
                patientAddressPhonetextBox.Text = record.sickPerson.patientAddressPhone;
                patientAge.Text = record.sickPerson.patientAge.ToString();
                department.Text = record.department;
                visitTimePicker.Value = (DateTime)record.visitTime;
                diagnosisTextBox.Text = record.diagnosis;
                allergicHistory.Text = record.allergicHistory;
                Rptext.Text = record.prescription;
                doctor.Text = record.doctor;
                pharmacist.Text = record.pharmacist;
                reviewPerson.Text = record.reviewPerson;
                otherFee.Text = record.otherFee.ToString();
                totalFee.Text = record.totalFee.ToString();
                recordComplain.Text = record.recordComplain;
                recordMedicalHistory.Text = record.recordMedicalHistory;
                recordOldMedicalHistory.Text = record.recordOldMedicalHistory;
                recordPersonalHistory.Text = record.recordPersonalHistory;
                recordAllergicHistory.Text = record.recordAllergicHistory;
                recordHealthCheck.Text = record.recordHealthCheck;
                recordAccessoryHealthCheck.Text = record.recordAccessoryHealthCheck;
                recordRecordDiagnosis.Text = record.recordRecordDiagnosis;
                recordTreat.Text = record.recordTreat;
                InfusionInjectionCardtext.Text = record.injection;
                numbers.Text = record.numbers.ToString();
                medicineFee.Text = record.medicineFee.ToString();
                lvAddress.Visible = false;
                lvNamelistView.Visible = false;
                lvDiagosis.Visible = false;
                // The stored medicine ids are comma separated; items are appended to yclist, which
                // is cleared first, so it holds this visit's medicines only.
                yclist.Clear();
                // Each id is looked up in its stored order, so "a,b,c" gives three findByID calls
                // and yclist keeps that order. The drug-type rule below depends on this order.
                string[] userMedicineHouseIDList = record.userMedicineHouseIDList.Split(new string[] { "," }, StringSplitOptions.None);
                for (int i = 0; i < userMedicineHouseIDList.Length; i++)
                {
                    UserMedicineHouse umh = userMedicineHouseDB.findByID(userMedicineHouseIDList[i]);
                    // For drug types 3 and 4 the current type is taken from the first entry
                    // already in yclist, this visit's first medicine, which has to come before it.
                    if (umh.drugTypeID == 3 || umh.drugTypeID == 4)
                    {
                        drugTypeID = yclist[0].drugTypeID;
                    }
                    yclist.Add(umh);
                }
            }

        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single '.'. Any other punctuation
        /// and any other character are rejected. Symbols such as '+' are not punctuation, so the
        /// first branch blocks them.
        /// </summary>
        private void Numbers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    // The check reads the whole current text. With "12.5" in the box a second '.'
                    // is rejected, while "125" accepts one.
                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                        e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Acts only when a history record is loaded. It updates that record's price rows with 1
        /// and then redraws the price grid from bucketCal.
        /// </summary>
        private void Button10_Click(object sender, EventArgs e)
        {
            if (prescriptionid != "")
            {
                calculatePriceDB.updateByPrescriptionRecords(1, prescriptionid);
                queyrCalculatePrice(prescriptionid, bucketCal);
            }
        }

        /// <summary>
        /// Acts as a Backspace key for the medicine search box. Focus is moved there first so that
        /// SendKeys delivers the key to that box rather than to the button.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {

            medicine_nametext.Focus();
            SendKeys.Send("{BACKSPACE}");
        }

        private void TabPage7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the infusion/injection card from textyclist. It keeps only the medicines whose
        /// stored dosage text contains one of the six route phrases above.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            string dosage1 = "静脉滴注";
            string dosage2 = "肌肉注射";
            string dosage3 = "皮试";
            string dosage4 = "静脉推注";
            string dosage5 = "雾化吸入";
            string dosage6 = "入小壶";
            // The card text and its print lines are cleared only when yclist has items, but the
            // loop reads textyclist.
            if (yclist.Count != 0)
            {
                InfusionInjectionCardtext.Text = string.Empty;
                listInjection.Clear();
            }
            foreach (UserMedicineHouse uh in textyclist)
            {
                // Each medicine is fetched again by id, so the dosage text matched is the stored
                // one, not the copy held in textyclist.
                UserMedicineHouse umh = userMedicineHouseDB.findByID(uh.id);
                if (umh.dosage.Contains(dosage1) || umh.dosage.Contains(dosage2) || umh.dosage.Contains(dosage3) || umh.dosage.Contains(dosage4)
                    || umh.dosage.Contains(dosage5) || umh.dosage.Contains(dosage6))
                {
                    // A matching medicine adds its name and standard on one line, the dosage on
                    // the next, and a blank line after. listInjection gets the same three parts on
                    // a single line, separated by spaces, for each card entry.
                    string nameStandardAndDosage = umh.medicine_name + " " + umh.standard + "\r\n" + umh.dosage;
                    InfusionInjectionCardtext.Text += nameStandardAndDosage + "\r\n\r\n";
                    string item = umh.medicine_name + " " + umh.standard + " " + umh.dosage;
                    listInjection.Add(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds the chief-complaint suggestions on each edit from userRecordComplainDB.listALL,
        /// filtered by the typed text. Entries with a null name are skipped.
        /// </summary>
        private void UserRecordComplainBox_TextChanged(object sender, EventArgs e)
        {
            userRecordComplainBox.Items.Clear();
            PatientNamelistNew.Clear();

            List<UserRecordComplain> complains = userRecordComplainDB.listALL(userRecordComplainBox.Text);
            foreach (UserRecordComplain utc in complains)
            {
                if (utc.name != null)
                {
                    userRecordComplainBox.Items.Add(utc.name);
                }
            }
            //设置光标的位置到文本尾  
            this.userRecordComplainBox.SelectionStart = this.userRecordComplainBox.Text.Length;
            //保持鼠标指针原来状态  
            this.Cursor = Cursors.Default;
            // The dropdown opens whenever the query returned rows. The count includes null-named
            // rows that were not added, so it can open with fewer items than the count.
            if (complains.Count > 0)
            {
                userRecordComplainBox.DroppedDown = true;
            }
        }

        /// <summary>
        /// Looks the complaint up by the text now in the box and copies its content into both
        /// textBox2 and recordComplain.
        /// </summary>
        private void UserRecordComplainBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lookup is by displayed name, so two complaints with the same name resolve to
            // whichever findByNameobj returns.
            UserRecordComplain user = userRecordComplainDB.findByNameobj(userRecordComplainBox.Text);

            textBox2.Text = user.content;

            recordComplain.Text = user.content;
        }

        /// <summary>
        /// Shows the form returned by page.recycleBin.GetRec() modally.
        /// </summary>
        private void Button37_Click(object sender, EventArgs e)
        {
            page.recycleBin.GetRec().ShowDialog();
        }
        /// <summary>
        /// Starts the Windows on-screen keyboard. It tries the sysnative path, then system32, and
        /// finally the bare file name. The first check always runs because the variable starts as
        /// null.
        /// </summary>
        private static void StartOSK()
        {
            string pathToOnScreenKeyboard = null;

            // 64-bit
            if (pathToOnScreenKeyboard == null)
            {
                pathToOnScreenKeyboard =
                    Path.Combine(
                        Path.Combine(
                            Environment.GetEnvironmentVariable("WINDIR"),           // C:\Windows
                            "sysnative"                                             // sysnative (virtual folder to access 64-bit system files
                        ),
                        "osk.exe"                                                   // C:\Windows\sysnative\osk.exe
                    );

                if (!File.Exists(pathToOnScreenKeyboard))
                    pathToOnScreenKeyboard = null;
            }

            // 32-bit Windows or 32-bit application on 64-bit Windows
            if (pathToOnScreenKeyboard == null)
            {
                pathToOnScreenKeyboard =
                    Path.Combine(
                        Path.Combine(
                            Environment.GetEnvironmentVariable("WINDIR"),       // C:\Windows
                            "system32"                                          // system32
                        ),
                        "osk.exe"                                               // C:\Windows\system32\osk.exe
                    );

                if (!File.Exists(pathToOnScreenKeyboard))
                {
                    pathToOnScreenKeyboard = null;
                }
            }

            // default
            if (pathToOnScreenKeyboard == null)
                pathToOnScreenKeyboard = "osk.exe";

            // If no path resolves, Process.Start throws, and this method does not catch the
            // exception.
            System.Diagnostics.Process.Start(pathToOnScreenKeyboard);
        }
        private void Xjpbut_Click(object sender, EventArgs e)
        {
            StartOSK();
        }
        /// <summary>
        /// The Enter and Leave pairs below emulate hint text: entering clears the exact prompt, and
        /// leaving an empty box puts it back. Other handlers compare against the same literal
        /// strings, so a prompt change must be made everywhere it appears.
        /// </summary>
        private void Medicine_nametext_Enter(object sender, EventArgs e)
        {
            if (medicine_nametext.Text == "文字或拼音查询")
            {
                medicine_nametext.Text = "";
            }
        }

        private void Medicine_nametext_Leave(object sender, EventArgs e)
        {
            if (medicine_nametext.Text.Length == 0)
            {
                medicine_nametext.Text = "文字或拼音查询";
            }
        }
        private void PrescriptionType_Click(object sender, EventArgs e)
        {

        }
        private void DiseaseTemplatetext_Enter(object sender, EventArgs e)
        {
            if (DiseaseTemplatetext.Text == "搜索病历模板")
            {
                DiseaseTemplatetext.Text = "";
            }
        }
        private void DiseaseTemplatetext_Leave(object sender, EventArgs e)
        {
            if (DiseaseTemplatetext.Text.Length == 0)
            {
                DiseaseTemplatetext.Text = "搜索病历模板";
            }
        }
        private void OrdinaryLanguagetext_Leave(object sender, EventArgs e)
        {
            if (OrdinaryLanguagetext.Text.Length == 0)
            {
                OrdinaryLanguagetext.Text = "搜索病历常用语";
            }
        }
        private void OrdinaryLanguagetext_Enter(object sender, EventArgs e)
        {
            if (OrdinaryLanguagetext.Text == "搜索病历常用语")
            {
                OrdinaryLanguagetext.Text = "";
            }
        }

        /// <summary>
        /// The search prompt restored here is the same string that the history handlers test before
        /// querying.
        /// </summary>
        private void TextBox19_Leave(object sender, EventArgs e)
        {
            if (textBox19.Text.Length == 0)
            {
                textBox19.Text = "姓名、地址或电话";
            }
        }

        private void TextBox19_Enter(object sender, EventArgs e)
        {
            if (textBox19.Text == "姓名、地址或电话")
            {
                textBox19.Text = "";
            }
        }

        /// <summary>
        /// Clearing the box raises TextChanged, which already queries with empty text; the explicit
        /// call repeats that query.
        /// </summary>
        private void Button22_Click(object sender, EventArgs e)
        {
            textBox19.Text = "";
            queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), textBox19.Text);
        }

        /// <summary>
        /// boxName holds whichever record field last got focus. Each cast requires its handler to
        /// be wired to a control of the matching type, ComboBox or TextBox, or entering the field
        /// throws InvalidCastException.
        /// </summary>
        private void RecordComplain_Enter(object sender, EventArgs e)
        {
            boxName = (ComboBox)sender;
        }

        private void RecordMedicalHistory_Enter(object sender, EventArgs e)
        {
            boxName = (TextBox)sender;
        }

        private void RecordOldMedicalHistory_Enter(object sender, EventArgs e)
        {
            boxName = (ComboBox)sender;
        }

        private void RecordPersonalHistory_Enter(object sender, EventArgs e)
        {
            boxName = (ComboBox)sender;
        }

        private void RecordAllergicHistory_Enter(object sender, EventArgs e)
        {
            boxName = (ComboBox)sender;
        }

        private void RecordHealthCheck_Enter(object sender, EventArgs e)
        {
            boxName = (TextBox)sender;
        }

        private void RecordAccessoryHealthCheck_Enter(object sender, EventArgs e)
        {
            boxName = (ComboBox)sender;
        }

        private void RecordRecordDiagnosis_Enter(object sender, EventArgs e)
        {
            boxName = (ComboBox)sender;
        }

        private void RecordTreat_Enter(object sender, EventArgs e)
        {
            boxName = (TextBox)sender;
        }

        private void Panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TableLayoutPanel13_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Panel15_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Panel9_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Re-centres the tab contents whenever the form is resized, because the positions depend
        /// on the tab page sizes.
        /// </summary>
        private void Index_SizeChanged(object sender, EventArgs e)
        {
            UpdatePoint();
        }

        /// <summary>
        /// Tab switches also re-run the layout, so a page shows centred contents even if the form
        /// was resized while the page was not selected.
        /// </summary>
        private void TabControl4_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePoint();
        }

        /// <summary>
        /// Centres tableLayoutPanel7 in tabPage8, raised by 6 pixels, and centres panel10 in
        /// tabPage7. It also pins button1 and button15 80 pixels in from tabPage7's right edge, at
        /// 10 and 45 pixels from the top. With tabPage8 800 wide and the table 600 wide, x is (800
        /// - 600) / 2 = 100.
        /// </summary>
        private void UpdatePoint()
        {
            tableLayoutPanel7.Location = new Point((tabPage8.Width - tableLayoutPanel7.Width) / 2, (tabPage8.Height - tableLayoutPanel7.Height) / 2 - 6);
            panel10.Location = new Point((tabPage7.Width - panel10.Width) / 2, (tabPage7.Height - panel10.Height) / 2);
            button1.Location = new Point(tabPage7.Width - 80, 10);
            button15.Location = new Point(tabPage7.Width - 80, 45);
        }
        private void Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Toggles between the two sex values on each click; any other text is left unchanged.
        /// </summary>
        private void PatientSex_Click(object sender, EventArgs e)
        {
            if (patientSex.Text == "男")
            {
                patientSex.Text = "女";
            }
            else if (patientSex.Text == "女")
            {
                patientSex.Text = "男";
            }
        }

        /// <summary>
        /// Runs the layout switch through Invoke, so it executes on the form's UI thread and the
        /// caller waits until it finishes. The form's handle must exist when this is called.
        /// </summary>
        private void isHideZhusheka(int i)
        {
            this.Invoke(new DeleIsHideZhuSheKa(InvokeIsHideZhuSheKa), new object[] { i });
        }

        /// <summary>
        /// Swaps which of panel3 and groupBox26 fills the area. Mode 1 shows panel3 docked to fill
        /// at (3,7), and mode 2 shows groupBox26 there. The hidden one is undocked and parked at
        /// (6,157). Mode 2 also shows the numbers field with its label and panel32, and shortens
        /// Rptext from 324 to 295. Any other value changes nothing.
        /// </summary>
        private void InvokeIsHideZhuSheKa(int i)
        {
            if (i == 1)
            {
                prescriptionType.Text = "普通";
                panel3.Visible = true;
                panel3.Location = new Point(3, 7);
                panel3.Dock = DockStyle.Fill;
                groupBox26.Visible = false;
                groupBox26.Location = new Point(6, 157);
                groupBox26.Dock = DockStyle.None;
                Rptext.Height = 324;
                label26.Visible = false;
                numbers.Visible = false;
                panel32.Visible = false;
            }
            if (i == 2)
            {
                prescriptionType.Text = "中医";
                panel3.Visible = false;
                panel3.Location = new Point(6, 157);
                panel3.Dock = DockStyle.None;
                groupBox26.Visible = true;
                groupBox26.Location = new Point(3, 7);
                groupBox26.Dock = DockStyle.Fill;
                Rptext.Height = 295;
                label26.Visible = true;
                numbers.Visible = true;
                panel32.Visible = true;
            }
        }

        /// <summary>
        /// Applies a medical-record template to the record fields only; patient details,
        /// prescription text and yclist are left alone. It overwrites the current record fields
        /// without any save prompt.
        /// </summary>
        private void UserDiseaseTemplateView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            else
            {

                // Column 1 holds the template id. The id and the template's name are kept in
                // userDiseaseTemplateid and diseaseTemplateName.
                string templateID = userDiseaseTemplateView.Rows[e.RowIndex].Cells[1].Value.ToString();
                userDiseaseTemplateid = templateID;
                UserDiseaseTemplate template = userDiseaseTemplateDB.findByID(templateID);
                diseaseTemplateName = template.diseaseTemplateName;
                recordComplain.Text = template.recordComplain;
                recordMedicalHistory.Text = template.recordMedicalHistory;
                recordOldMedicalHistory.Text = template.recordOldMedicalHistory;
                recordPersonalHistory.Text = template.recordPersonalHistory;
                recordHealthCheck.Text = template.recordHealthCheck;
                recordAccessoryHealthCheck.Text = template.recordAccessoryHealthCheck;
                recordRecordDiagnosis.Text = template.recordRecordDiagnosis;
                recordTreat.Text = template.recordTreat;
                recordAllergicHistory.Text = template.recordAllergicHistory;
            }
        }
    }
}

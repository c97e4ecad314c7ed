/*
 * Runs the main form's print buttons, the drop-down suggestion lists under four patient text
 * boxes, the fee total, the exit and logout prompts and Enter-to-Tab moves between fields. Each
 * print handler first asks RestClient.beforePrint for a status code and prints only on "00". It
 * then fills a FastReport template from the form's controls and sends it to the printer that
 * PrintConfigDB stores under that template's name. Each suggestion list follows one cycle: Enter
 * places the list under its box, typing or focus runs a database search, and a click copies the
 * chosen item back into the box. InitControl sets up the lists and wires these events.
 */
using FastReport;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using velvolio.page;
using System.Text;

namespace velvolio
{
    /// <summary>
    /// Description of index.
    /// </summary>
    public partial class index : Form
    {
        #region 划价
        /// <summary>
        /// Prints the prescription record. The template, and how Rptext.Text reaches the report,
        /// depend on prescriptionType.Text and on granulesFlg.
        /// </summary>
        private void Button28_Click(object sender, EventArgs e)
        {
            RestClient restClient = new RestClient();
            // The status code decides everything below: "00" prints, "18" asks for a new login,
            // "701" opens the payment dialog. Any other non-empty code does nothing.
            String flg = restClient.beforePrint();
            // An empty code ends the click with no message.
            if ("".Equals(flg))
            {
                return;
            }
            //验证是否为"VIP1会员"，是否可以执行打印操作
            if ("00".Equals(flg))
            {   //进行打印操作
                Report report1 = new Report();
                string templateStorage = "";
                // "普通" without granules and any granules case both use prescriptionRecords.frx.
                // Every other type uses prescriptionRecords2.frx. The last branch catches every
                // case the first two miss, so templateStorage is never left empty.
                if ("普通".Equals(prescriptionType.Text) && !granulesFlg)
                {
                    templateStorage = Environment.CurrentDirectory + "\\report\\prescriptionRecords.frx";
                }
                else if (!granulesFlg)
                {
                    templateStorage = Environment.CurrentDirectory + "\\report\\prescriptionRecords2.frx";
                }
                else if (granulesFlg)
                {
                    templateStorage = Environment.CurrentDirectory + "\\report\\prescriptionRecords.frx";
                }
                // Parameters are set by name after Load, so each name must exist in the loaded
                // .frx template.
                report1.Load(templateStorage);
                report1.SetParameterValue("companyTitle", CompanyStatic.companyTitle);
                report1.SetParameterValue("prescriptionType", prescriptionType.Text);
                report1.SetParameterValue("patientName", txtPatientName.Text);
                report1.SetParameterValue("patientSex", patientSex.Text);
                // The age digits and comboBox1's text are joined with no separator.
                report1.SetParameterValue("patientAge", patientAge.Text + comboBox1.Text);
                report1.SetParameterValue("divisions", department.Text);
                report1.SetParameterValue("patientIDCode", patientIDCode.Text);
                report1.SetParameterValue("visitTime", visitTimePicker.Value);
                report1.SetParameterValue("patientAddressPhone", patientAddressPhonetextBox.Text);
                report1.SetParameterValue("diagnosis", diagnosisTextBox.Text);
                report1.SetParameterValue("allergicHistory", allergicHistory.Text);
                // "普通" is tested before granulesFlg, so a "普通" prescription always gets the raw
                // text, even with granules. Only other types reach the table or joined-text
                // branches.
                if ("普通".Equals(prescriptionType.Text))
                {
                    report1.SetParameterValue("prescription", Rptext.Text);
                }
                else if (!granulesFlg)
                {
                    // Each table row holds four drug entries. Each entry takes two columns, the
                    // drug text and its bracketed note, so str1..str8 are text, note, text, note
                    // and so on.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("str1", typeof(string)));
                    dt.Columns.Add(new DataColumn("str2", typeof(string)));
                    dt.Columns.Add(new DataColumn("str3", typeof(string)));
                    dt.Columns.Add(new DataColumn("str4", typeof(string)));
                    dt.Columns.Add(new DataColumn("str5", typeof(string)));
                    dt.Columns.Add(new DataColumn("str6", typeof(string)));
                    dt.Columns.Add(new DataColumn("str7", typeof(string)));
                    dt.Columns.Add(new DataColumn("str8", typeof(string)));
                    List<List<String>> liststr = new List<List<string>>();
                    List<String> liststr2 = new List<string>();
                    // Pieces are split on two spaces, LF, CR. Every piece except the last is one
                    // drug entry, and the last piece is the usage and dose count. Text with no
                    // separator gives one piece, which then counts only as usage.
                    string[] str = Rptext.Text.Split(new string[] { "  \n\r" }, StringSplitOptions.None);
                    int a = 0;
                    // The loop stops before the last piece. With a single piece it never runs, so
                    // the table stays empty.
                    for (int i = 0; i < str.Length - 1; i++)
                    {

                        // IndexOf > 0 requires a "(" after at least one character, closed by a
                        // later ")"; a "(" at position 0, or an unclosed bracket, falls to the else
                        // branch and stays inside the drug text.
                        if (str[i].IndexOf("(") > 0 && str[i].IndexOf(")") > str[i].IndexOf("("))
                        {
                            //第一行下面的用法
                            string s1 = str[i].Substring(0, str[i].IndexOf("(")) + str[i].Substring(str[i].IndexOf(")") + 1, str[i].Length - 1 - str[i].IndexOf(")"));
                            // Only a "(" after the first character, closed by a later ")", counts
                            // as a note. For "Herb(boil)10g", "(" is at 4 and ")" at 9. The line
                            // above joins "Herb" and "10g" into "Herb10g", and this line yields
                            // "[boil]".
                            string s2 = "[" + str[i].Substring(str[i].IndexOf("(") + 1, str[i].IndexOf(")") - str[i].IndexOf("(") - 1) + "]";
                            // Every space, LF and CR is stripped, including spaces inside the drug
                            // text itself.
                            liststr2.Add(s1.Replace("\n", "").Replace("\r", "").Replace(" ", ""));
                            liststr2.Add(s2.Replace("\n", "").Replace("\r", "").Replace(" ", ""));
                        }
                        else
                        {
                            // An entry with no note still adds two strings, so each entry always
                            // fills exactly two columns.
                            liststr2.Add(str[i].Replace("\n", "").Replace("\r", "").Replace(" ", ""));
                            liststr2.Add("");
                        }
                        // a counts the entries in the row being built, from 0 to 4.
                        a++;
                        if (a == 4)
                        {
                            // Four entries make eight strings, one full row. A new list is started
                            // for the next row.
                            liststr.Add(liststr2);
                            liststr2 = new List<string>();
                            a = 0;
                        }
                        // After the last drug entry, a partial row is padded with empty strings to
                        // eight. If a is 0, the row was already added when it reached four.
                        if (i == str.Length - 2)
                        {
                            if (a == 0)
                            {
                                break;
                            }
                            else if (a == 1)
                            {
                                // One entry holds 2 strings, so 6 blanks make 8. The a == 2 branch
                                // adds 4 blanks and the a == 3 branch adds 2.
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr.Add(liststr2);
                                break;
                            }
                            else if (a == 2)
                            {
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr.Add(liststr2);
                                break;
                            }
                            else if (a == 3)
                            {
                                liststr2.Add("");
                                liststr2.Add("");
                                liststr.Add(liststr2);
                                break;
                            }
                        }
                    }

                    // Every list here has exactly eight strings, so li[0]..li[7] are always in
                    // range. Six drug entries give two rows, the second ending in four blanks.
                    foreach (List<String> li in liststr)
                    {
                        dt.Rows.Add(li[0], li[1], li[2], li[3], li[4], li[5], li[6], li[7]);
                    }
                    report1.RegisterData(dt, "list");
                    //设置用法和付数
                    string yongfa = "";
                    // The final piece loses that exact break sequence, and then runs of spaces are
                    // removed. Pairs are replaced first, so a run of three spaces leaves one space
                    // behind.
                    yongfa = str[str.Length - 1].Replace("\n\r\r\n\r\n", "").Replace("  ", "").Replace("   ", "").Replace("    ", "");
                    report1.SetParameterValue("usageAndCharge", yongfa);
                }
                else if (granulesFlg)
                {
                    // For granules, every piece, including the usage piece, is joined into one
                    // string. Each piece is followed by a space, so the result ends with a space.
                    // For example, "A", "B" becomes "A B ".
                    string[] str = Rptext.Text.Split(new string[] { "  \n\r" }, StringSplitOptions.None);
                    StringBuilder value = new StringBuilder();
                    foreach (string s in str)
                    {
                        value.Append(s).Append(" ");
                    }
                    report1.SetParameterValue("prescription", value.ToString());
                }

                // From here to the end of the branch, the steps are shared by all prescription
                // types.
                report1.SetParameterValue("doctor", doctor.Text);
                report1.SetParameterValue("pharmacist", pharmacist.Text);
                report1.SetParameterValue("reviewPerson", reviewPerson.Text);
                report1.SetParameterValue("numbers", numbers.Text);
                report1.SetParameterValue("medicineFee", medicineFee.Text);
                report1.SetParameterValue("otherFee", otherFee.Text);
                report1.SetParameterValue("totalFee", totalFee.Text);
                //不显示打印界面
                report1.PrintSettings.ShowDialog = false;
                // 打印PrintPrepared
                report1.PrintPrepared();
                // The report is prepared here, after the PrintPrepared call above, and before the
                // printer is chosen.
                report1.Report.Prepare();
                PrintConfigDB printConfigDB = new PrintConfigDB();
                // The printer name comes from PrintConfigDB under the key "prescriptionRecords".
                // Any printer setting that Load or PrintPrepared applied is replaced here.
                String printer = printConfigDB.findByTemplateName("prescriptionRecords");
                report1.PrintSettings.Printer = printer;
                // Only Print is guarded. An exception from Load, Prepare or the printer lookup is
                // not caught here.
                try
                {
                    report1.Print();
                }
                catch (Exception)
                {
                    MessageBox.Show("无法连接打印机，请检查打印机驱动或更换默认打印机。");
                }
            }
            else if ("18".Equals(flg))
            {   //登录信息过期，请重新登录
                // Code "18" only shows the message. It does not open a login form.
                MessageBox.Show("请重新登录！");
            }
            else if ("701".Equals(flg))
            {   //您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！
                // Code "701" opens payConfirm modally with the membership text as its title.
                // Nothing is printed.
                payConfirm payConfirm = new payConfirm();
                payConfirm.title = "您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！";
                payConfirm.ShowDialog();
            }
        }

        /// <summary>
        /// 就诊信息打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button21_Click(object sender, EventArgs e)
        {
            // Same status-code gate as the prescription record. Here it prints the visit record
            // from seek.frx.
            RestClient restClient = new RestClient();
            String flg = restClient.beforePrint();
            if ("".Equals(flg))
            {
                return;
            }
            //验证是否为"VIP1会员"，是否可以执行打印操作
            if ("00".Equals(flg))
            {   //进行打印操作
                Report report1 = new Report();
                // The path is built from Environment.CurrentDirectory, so it depends on the
                // working directory at run time, not on where the program file lives.
                string templateStorage = Environment.CurrentDirectory + "\\report\\seek.frx";
                report1.Load(templateStorage);
                report1.SetParameterValue("companyTitle", CompanyStatic.companyTitle);
                report1.SetParameterValue("patientName", txtPatientName.Text);
                report1.SetParameterValue("patientSex", patientSex.Text);
                // Unlike the prescription prints, the age here is sent without comboBox1's text.
                report1.SetParameterValue("patientAge", patientAge.Text);
                report1.SetParameterValue("divisions", department.Text);
                report1.SetParameterValue("patientIDCode", patientIDCode.Text);
                report1.SetParameterValue("visitTime", visitTimePicker.Value);
                report1.SetParameterValue("patientAddressPhone", patientAddressPhonetextBox.Text);
                //就诊情况
                report1.SetParameterValue("recordComplain", recordComplain.Text);
                report1.SetParameterValue("recordMedicalHistory", recordMedicalHistory.Text);
                report1.SetParameterValue("recordOldMedicalHistory", recordOldMedicalHistory.Text);
                report1.SetParameterValue("recordPersonalHistory", recordPersonalHistory.Text);
                report1.SetParameterValue("recordAllergicHistory", recordAllergicHistory.Text);
                report1.SetParameterValue("recordHealthCheck", recordHealthCheck.Text);
                report1.SetParameterValue("recordAccessoryHealthCheck", recordAccessoryHealthCheck.Text);
                report1.SetParameterValue("recordRecordDiagnosis", recordRecordDiagnosis.Text);
                report1.SetParameterValue("recordTreat", recordTreat.Text);
                report1.SetParameterValue("doctor", doctor.Text);
                //不显示打印界面
                report1.PrintSettings.ShowDialog = false;
                // 打印PrintPrepared
                report1.PrintPrepared();
                report1.Report.Prepare();
                PrintConfigDB printConfigDB = new PrintConfigDB();
                // The printer is stored under the key "seek", matching the template file name.
                String printer = printConfigDB.findByTemplateName("seek");
                report1.PrintSettings.Printer = printer;
                try
                {
                    report1.Print();
                }
                catch (Exception)
                {
                    MessageBox.Show("无法连接打印机，请检查打印机驱动或更换默认打印机。");
                }
            }
            else if ("18".Equals(flg))
            {   //登录信息过期，请重新登录
                MessageBox.Show("请重新登录！");
            }
            else if ("701".Equals(flg))
            {   //您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！
                payConfirm payConfirm = new payConfirm();
                payConfirm.title = "您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！";
                payConfirm.ShowDialog();
            }

        }

        /// <summary>
        /// 处方划价单打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button12_Click(object sender, EventArgs e)
        {
            RestClient restClient = new RestClient();
            String flg = restClient.beforePrint();
            if ("".Equals(flg))
            {
                return;
            }
            //验证是否为"VIP1会员"，是否可以执行打印操作
            if ("00".Equals(flg))
            {   //进行打印操作
                // listPrint must already hold the priced items. The message tells the user to run
                // pricing first. An empty list stops here, before any template is loaded.
                if (listPrint.Count == 0)
                {
                    MessageBox.Show("打印单为空，请先点击'划价'。");
                    return;
                }
                Report report1 = new Report();
                string templateStorage = Environment.CurrentDirectory + "\\report\\prescription.frx";
                report1.Load(templateStorage);
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("name", typeof(string)));
                dt.Columns.Add(new DataColumn("quantity", typeof(string)));
                dt.Columns.Add(new DataColumn("unit", typeof(string)));
                dt.Columns.Add(new DataColumn("unitPrice", typeof(string)));
                dt.Columns.Add(new DataColumn("price", typeof(string)));
                dt.Columns.Add(new DataColumn("bucket", typeof(string)));
                // jiage sums each item's price. It is passed to the report as text, in the current
                // culture's format.
                double jiage = 0.0;//总价
                foreach (CalculatePrice l in listPrint)
                {
                    dt.Rows.Add(l.name, l.quantity.ToString(), l.unit, l.unitPrice.ToString(), l.price.ToString(), l.bucket);
                    jiage += Convert.ToDouble(l.price);
                }
                report1.RegisterData(dt, "prescription");
                report1.SetParameterValue("patientName", txtPatientName.Text);
                report1.SetParameterValue("patientSex", patientSex.Text);
                report1.SetParameterValue("patientAge", patientAge.Text + comboBox1.Text);
                report1.SetParameterValue("visitTime", visitTimePicker.Value);
                // The other columns come through as ToString text. The total is computed here
                // rather than inside the template.
                report1.SetParameterValue("jiage", jiage.ToString());
                //不显示打印界面
                report1.PrintSettings.ShowDialog = false;
                // 打印PrintPrepared
                report1.PrintPrepared();
                report1.Report.Prepare();
                PrintConfigDB printConfigDB = new PrintConfigDB();
                String printer = printConfigDB.findByTemplateName("prescription");
                report1.PrintSettings.Printer = printer;
                try
                {
                    report1.Print();
                }
                catch (Exception)
                {
                    MessageBox.Show("无法连接打印机，请检查打印机驱动或更换默认打印机。");
                }
            }
            else if ("18".Equals(flg))
            {   //登录信息过期，请重新登录
                MessageBox.Show("请重新登录！");
            }
            else if ("701".Equals(flg))
            {   //您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！
                payConfirm payConfirm = new payConfirm();
                payConfirm.title = "您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！";
                payConfirm.ShowDialog();
            }
        }
        /// <summary>
        /// 注射卡打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button6_Click(object sender, EventArgs e)
        {
            RestClient restClient = new RestClient();
            String flg = restClient.beforePrint();
            if ("".Equals(flg))
            {
                return;
            }
            //验证是否为"VIP1会员"，是否可以执行打印操作
            if ("00".Equals(flg))
            {   //进行打印操作
                // listInjection must be filled first. The message names the card-building step as
                // the one to run.
                if (listInjection.Count == 0)
                {
                    MessageBox.Show("打印单为空，请先点击'生成注射卡'。");
                    return;
                }
                Report report1 = new Report();
                string templateStorage = Environment.CurrentDirectory + "\\report\\injection.frx";
                report1.Load(templateStorage);
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("drugAndDosage", typeof(string)));
                // Each string in listInjection becomes one row in the single drugAndDosage column.
                foreach (string s in listInjection)
                {
                    dt.Rows.Add(s);
                }
                report1.RegisterData(dt, "injection");
                report1.SetParameterValue("patientName", txtPatientName.Text);
                report1.SetParameterValue("patientSex", patientSex.Text);
                report1.SetParameterValue("patientAge", patientAge.Text);
                report1.SetParameterValue("visitTime", visitTimePicker.Value);
                report1.SetParameterValue("diagnosis", diagnosisTextBox.Text);
                //不显示打印界面
                report1.PrintSettings.ShowDialog = false;
                // 打印PrintPrepared
                report1.PrintPrepared();
                report1.Report.Prepare();
                PrintConfigDB printConfigDB = new PrintConfigDB();
                String printer = printConfigDB.findByTemplateName("injection");
                report1.PrintSettings.Printer = printer;
                try
                {
                    report1.Print();
                }
                catch (Exception)
                {
                    MessageBox.Show("无法连接打印机，请检查打印机驱动或更换默认打印机。");
                }
            }
            else if ("18".Equals(flg))
            {   //登录信息过期，请重新登录
                MessageBox.Show("请重新登录！");
            }
            else if ("701".Equals(flg))
            {   //您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！
                payConfirm payConfirm = new payConfirm();
                payConfirm.title = "您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！";
                payConfirm.ShowDialog();
            }
        }
        #endregion
        #region 退出软件
        /// <summary>
        /// Asks before closing. Choosing OK ends the whole process, not only this form.
        /// </summary>
        private void Index_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The default button is Button2, Cancel, so pressing Enter without choosing keeps the
            // program open.
            System.Windows.Forms.DialogResult result = MessageBox.Show("确定要退出软件吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                e.Cancel = false;
                // When pdRecovery is set, a restart notice is shown first and the flag is cleared.
                if (pdRecovery == true)
                {
                    MessageBox.Show("数据已恢复，请重新启动软件！");
                    pdRecovery = false;
                }
                // Environment.Exit ends the process at once with code 0.
                Environment.Exit(0);
            }
            else
            {
                // Cancel keeps the form open and leaves all its state as it was.
                e.Cancel = true;
            }
        }

        #endregion
        #region 常用整理
        #region 智能搜索
        //常用整理内各项都关联智能搜索
        private void ComplaintextBox_Enter(object sender, EventArgs e)
        {
            // The list is placed directly under the text box and made the same width, so it opens
            // as a drop-down.
            lvComplainist.Location = new System.Drawing.Point(ComplaintextBox.Location.X, ComplaintextBox.Location.Y + ComplaintextBox.Height);
            lvComplainist.Width = ComplaintextBox.Width;
        }
        private void ComplaintextBox_GotFocus(object sender, EventArgs e)
        {
            // Focus runs the same search as typing, so an unchanged box still shows its matches.
            ComplaintextBox_TextChanged(null, null);
        }
        /// <summary>
        /// 主诉文本框失焦，主诉搜索结果列表框隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComplaintextBox_Leave(object sender, EventArgs e)
        {
            // If focus has moved into the list itself, as after a click on it, the list stays
            // visible so its Click can pick the item.
            if (!lvComplainist.Focused)
            {
                lvComplainist.Visible = false;
            }
        }
        /// <summary>
        /// 鼠标及键盘切换主诉后自动 将主诉结果赋值给 文本框
        /// </summary> 
        private void lvComplainistSelectedIndexChanged(object sender, EventArgs e)
        {
            // The TextChanged handler is removed while the chosen text is written. Otherwise,
            // writing the text would search again and reopen the list that is being closed.
            ComplaintextBox.TextChanged -= this.ComplaintextBox_TextChanged;
            // With no selected item, the box is cleared.
            ComplaintextBox.Text = (lvComplainist.SelectedItems.Count > 0) ? lvComplainist.SelectedItems[0].Text : "";
            lvComplainist.Visible = false;
            ComplaintextBox.TextChanged += this.ComplaintextBox_TextChanged;
        }
        /// <summary>
        /// 主诉文本框事件处理
        /// </summary> 
        private void ComplaintextBox_TextChanged(object sender, EventArgs e)
        {
            // The search runs even on empty text. What an empty value returns depends on listALL.
            string value = ComplaintextBox.Text.Trim();
            List<UserRecordComplain> data = userRecordComplainDB.listALL(value);
            //搜索之前显示此列表框
            lvComplainist.Visible = true;
            lvComplainist.Items.Clear();
            //填充列表框
            foreach (var item in data)
            {
                lvComplainist.Items.Add(item.name);
            }
            // Each item is given 10 pixels, capped at 90. For example, 4 results give 40 and 12
            // results give 90.
            int len = data.Count * 10;
            //长度大于90时固定为90 因为定义了上部控件显示最大条数为9条
            lvComplainist.Height = (len > 90) ? 90 : len;
            // The column is 30 pixels narrower than the list, which leaves room inside the list's
            // width.
            lvComplainist.Columns[0].Width = lvComplainist.Width - 30;
            // The list is shown during filling and then hidden again when the search found
            // nothing.
            lvComplainist.Visible = (lvComplainist.Items.Count > 0);
        }

        //姓名
        private void txtPatientName_Enter(object sender, EventArgs e)
        {
            lvNamelistView.Location = new System.Drawing.Point(txtPatientName.Location.X, txtPatientName.Location.Y + txtPatientName.Height);
            // The name list is 40 pixels wider than its box, unlike the other three lists.
            lvNamelistView.Width = txtPatientName.Width + 40;
        }

        /// <summary>
        /// This handler is empty, so focusing the name box does not search. Suggestions appear only
        /// after typing.
        /// </summary>
        private void txtPatientName_GotFocus(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 姓名文本框失焦，列表框隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPatientName_Leave(object sender, EventArgs e)
        {
            // Same rule as the complaint box: the list stays open only while the list itself has
            // focus.
            if (!lvNamelistView.Focused)
            {
                lvNamelistView.Visible = false;
            }
        }

        private void lvNamelistViewSelectedIndexChanged(object sender, EventArgs e)
        {
            // TextChanged is unhooked during the write, for the same reason as in the complaint
            // list.
            txtPatientName.TextChanged -= this.TxtPatientName_TextChanged;
            this.txtPatientName.Text = (lvNamelistView.SelectedItems.Count > 0) ? lvNamelistView.SelectedItems[0].Text : "";
            lvNamelistView.Visible = false;
            txtPatientName.TextChanged += this.TxtPatientName_TextChanged;
        }

        /// <summary>
        /// 回车时搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Medicine_nametext_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a search. Other keys pass through.
            if (e.KeyChar == (char)13)//回车的ASCII是13
            {
                string item = ((TextBox)sender).Text.Trim();
                if (String.IsNullOrEmpty(item))
                {
                    return;
                }
                // A blank or all-space entry never reaches SearchTreeNode, because the trimmed
                // text is checked first.
                SearchTreeNode(item);
            }
        }

        /// <summary>
        /// 处方名文本输入框事件处理
        /// </summary> 
        private void Medicine_nametext_Validated(object sender, EventArgs e)
        {
        }
        //住址
        private void PatientAddressPhonetextBox_Enter_1(object sender, EventArgs e)
        {
            // This handler places the address list under its box. InitControl does not wire it.
            lvAddress.Location = new System.Drawing.Point(patientAddressPhonetextBox.Location.X, patientAddressPhonetextBox.Location.Y + patientAddressPhonetextBox.Height);
            lvAddress.Width = patientAddressPhonetextBox.Width;
        }

        private void PatientAddressPhonetextBox_GotFocus(object sender, EventArgs e)
        {
            // Focus reruns the address search on the current text.
            PatientAddressPhonetextBox_TextChanged(null, null);
        }

        /// <summary>
        /// 住址文本框失焦，住址搜索结果列表框隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatientAddressPhonetextBox_Leave(object sender, EventArgs e)
        {
            // The address list stays open only when focus has moved into it.
            if (!lvAddress.Focused)
            {
                lvAddress.Visible = false;
            }
        }

        /// <summary>
        /// 鼠标及键盘切换住址后自动 将住址结果赋值给 文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TextChanged is unhooked during the write so the chosen address does not trigger a
            // new search.
            patientAddressPhonetextBox.TextChanged -= this.PatientAddressPhonetextBox_TextChanged;
            patientAddressPhonetextBox.Text = (lvAddress.SelectedItems.Count > 0) ? lvAddress.SelectedItems[0].Text : "";
            lvAddress.Visible = false;
            patientAddressPhonetextBox.TextChanged += this.PatientAddressPhonetextBox_TextChanged;
        }

        /// <summary>
        /// 住址文本框事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatientAddressPhonetextBox_TextChanged(object sender, EventArgs e)
        {
            // The list is shown and cleared before the query. Its final visibility is set after
            // filling.
            lvAddress.Visible = true;
            lvAddress.Items.Clear();
            string value = patientAddressPhonetextBox.Text.Trim();
            List<UserAddressTemplte> data = new List<UserAddressTemplte>();
            data.AddRange(userAddressTemplteDB.findSortIndex(value));
            //填充列表框
            foreach (var item in data)
            {
                lvAddress.Items.Add(item.address);
            }
            lvAddress.Columns[0].Width = lvAddress.Width - 30;
            // Each item is given 30 pixels, capped at 180. For example, 4 addresses give 120 and 8
            // give 180.
            int len = data.Count * 30;
            //长度大于180时固定为180 因为定义了上部控件显示最大条数为6条
            lvAddress.Height = (len > 180) ? 180 : len;
            // No matches hide the list.
            lvAddress.Visible = (lvAddress.Items.Count > 0);
        }


        /// <summary>
        /// 回车时切换焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPatientName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)//回车的ASCII是13
            {
                // Enter is turned into Tab, so focus moves to the next control in tab order.
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// 姓名文本输入框事件处理
        /// </summary> 
        private void TxtPatientName_TextChanged(object sender, EventArgs e)
        {
            //搜索之前显示此列表框
            lvNamelistView.Visible = true;
            // The list is cleared first, so stale names disappear even when the search is skipped.
            lvNamelistView.Items.Clear();
            string value = this.txtPatientName.Text.Trim();
            // Blank or all-space text hides the list and skips the database query.
            if (string.IsNullOrWhiteSpace(value))
            {
                lvNamelistView.Visible = false;
                return;
            }
            List<SickPerson> data = new List<SickPerson>();
            // Matches come from sickPersonDB.listPatientName and are shown by patientName.
            data.AddRange(sickPersonDB.listPatientName(value));
            //填充列表框
            foreach (var item in data)
            {
                lvNamelistView.Items.Add(item.patientName);
            }
            lvNamelistView.Columns[0].Width = lvNamelistView.Width - 30;
            // The same 30-pixel rule applies, capped at 180: 7 names give 210, which is capped to
            // 180.
            int len = data.Count * 30;
            //长度大于180时固定为180 因为定义了上部控件显示最大条数为6条
            lvNamelistView.Height = (len > 180) ? 180 : len;
            lvNamelistView.Visible = (lvNamelistView.Items.Count > 0);
        }
        /// <summary>
        /// 诊断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagnosisTextBox_Enter(object sender, EventArgs e)
        {
            // The diagnosis list is placed under its box at the same width.
            lvDiagosis.Location = new System.Drawing.Point(diagnosisTextBox.Location.X, diagnosisTextBox.Location.Y + diagnosisTextBox.Height);
            lvDiagosis.Width = diagnosisTextBox.Width;
        }

        private void DiagnosisTextBox_GotFocus(object sender, EventArgs e)
        {
            // Focus reruns the diagnosis search on the current text.
            DiagnosisTextBox_TextChanged(null, null);
        }

        private void DiagnosisTextBox_Leave(object sender, EventArgs e)
        {
            // The diagnosis list stays open only if it holds focus.
            if (!lvDiagosis.Focused)
            {
                lvDiagosis.Visible = false;
            }
        }

        private void LvDiagosis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A click that selects nothing leaves both the text and the list as they are. The
            // other lists clear their box in this case instead.
            if (lvDiagosis.SelectedItems.Count == 0) return;
            // TextChanged is unhooked so the chosen diagnosis does not reopen the list.
            diagnosisTextBox.TextChanged -= this.DiagnosisTextBox_TextChanged;
            diagnosisTextBox.Text = lvDiagosis.SelectedItems[0].Text;
            diagnosisTextBox.TextChanged += this.DiagnosisTextBox_TextChanged;
            lvDiagosis.Visible = false;
        }

        private void DiagnosisTextBox_TextChanged(object sender, EventArgs e)
        {
            string value = this.diagnosisTextBox.Text.Trim();
            // The search runs on the trimmed text, even when it is empty.
            List<UserDiagnosis> data = userDiagnosisDB.findSortIndex(value);
            lvDiagosis.Visible = true;
            lvDiagosis.Items.Clear();
            //填充列表框
            foreach (var item in data)
            {
                lvDiagosis.Items.Add(item.diagnosisName);
            }
            // Each item is given 30 pixels, capped at 180.
            int len = data.Count * 30;
            //长度大于180时固定为180 因为定义了上部控件显示最大条数为6条
            lvDiagosis.Height = (len > 180) ? 180 : len;
            lvDiagosis.Columns[0].Width = lvDiagosis.Width - 30;
            lvDiagosis.Visible = (lvDiagosis.Items.Count > 0);
        }


        /// <summary>
        /// Hides and clears all four suggestion lists, makes them single-select, and then
        /// subscribes their events. Every call adds the handlers again, so a second call would make
        /// each one fire twice.
        /// </summary>
        private void InitControl()
        {
            //住址
            lvAddress.Items.Clear();
            lvAddress.Visible = false;
            lvAddress.MultiSelect = false;
            lvAddress.Columns[0].Width = lvAddress.Width - 30;
            //诊断
            lvDiagosis.Items.Clear();
            lvDiagosis.Visible = false;
            lvDiagosis.MultiSelect = false;
            lvDiagosis.Columns[0].Width = lvDiagosis.Width - 30;
            //主诉
            lvComplainist.Items.Clear();
            lvComplainist.Visible = false;
            lvComplainist.MultiSelect = false;
            lvComplainist.Columns[0].Width = lvComplainist.Width - 30;
            //姓名
            lvNamelistView.Items.Clear();
            lvNamelistView.Visible = false;
            lvNamelistView.MultiSelect = false;
            lvNamelistView.Columns[0].Width = lvNamelistView.Width - 30;

            //住址文本框及lvAddress控件注册事件
            this.lvAddress.Click += new System.EventHandler(this.LbAddress_SelectedIndexChanged);
            // The address box gets GotFocus and Leave here. Its Enter handler is not added in this
            // method.
            this.patientAddressPhonetextBox.GotFocus += new System.EventHandler(this.PatientAddressPhonetextBox_GotFocus);
            this.patientAddressPhonetextBox.Leave += new System.EventHandler(this.PatientAddressPhonetextBox_Leave);
            //诊断文本框及lvDiagosis控件注册事件
            this.lvDiagosis.Click += new System.EventHandler(this.LvDiagosis_SelectedIndexChanged);
            // Selection for all four lists is wired to Click, so picking an item means clicking
            // it.
            this.diagnosisTextBox.GotFocus += new System.EventHandler(this.DiagnosisTextBox_GotFocus);
            this.diagnosisTextBox.Leave += new System.EventHandler(this.DiagnosisTextBox_Leave);
            this.diagnosisTextBox.Enter += new System.EventHandler(this.DiagnosisTextBox_Enter);
            //主诉文本框及lvComplainist控件注册事件
            this.lvComplainist.Click += new System.EventHandler(this.lvComplainistSelectedIndexChanged);
            // The complaint box gets focus, leave and enter handlers in the same pattern as
            // diagnosis.
            this.ComplaintextBox.GotFocus += new System.EventHandler(this.ComplaintextBox_GotFocus);
            this.ComplaintextBox.Leave += new System.EventHandler(this.ComplaintextBox_Leave);
            this.ComplaintextBox.Enter += new System.EventHandler(this.ComplaintextBox_Enter);
            //姓名文本框及lvNamelistView控件注册事件
            this.lvNamelistView.Click += new System.EventHandler(this.lvNamelistViewSelectedIndexChanged);
            // The name box's GotFocus handler is empty, so only Leave and Enter do anything here.
            this.txtPatientName.GotFocus += new System.EventHandler(this.txtPatientName_GotFocus);
            this.txtPatientName.Leave += new System.EventHandler(this.txtPatientName_Leave);
            this.txtPatientName.Enter += new System.EventHandler(this.txtPatientName_Enter);
            //搜索文本框回车事件
            this.medicine_nametext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Medicine_nametext_KeyPress);
        }
        #endregion


        /// <summary>
        /// 药费变化时重新计算合计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MedicineFee_TextChanged(object sender, EventArgs e)
        {
            // textchange is raised on every edit, even when the total is left unchanged.
            textchange = true;
            if (string.IsNullOrEmpty(medicineFee.Text))
            {
                // Setting Text to "0" raises this handler again. The nested call then sees "0" and
                // computes the total itself.
                medicineFee.Text = "0";
            }
            // A fee that is not a number, such as a letter or a lone "-", leaves the total as it is.
            decimal fee;
            if ((otherFee.Text != "" && !decimal.TryParse(otherFee.Text, out fee)) || (medicineFee.Text != "" && !decimal.TryParse(medicineFee.Text, out fee)))
            {
                return;
            }
            // The box values are summed as decimals, so "12.5" and "30" give "42.5". After the "0"
            // fill, medicineFee is never empty here.
            if (!string.IsNullOrEmpty(otherFee.Text) && !string.IsNullOrEmpty(medicineFee.Text))
            {
                totalFee.Text = (Convert.ToDecimal(otherFee.Text) + Convert.ToDecimal(medicineFee.Text)).ToString();
            }
            else if (!string.IsNullOrEmpty(otherFee.Text))
            {
                totalFee.Text = Convert.ToDecimal(otherFee.Text).ToString();
            }
            else if (!string.IsNullOrEmpty(medicineFee.Text))
            {
                totalFee.Text = Convert.ToDecimal(medicineFee.Text).ToString();
            }
        }

        /// <summary>
        /// Cycles bucketCal and re-queries prices with the new value. 0 and 2 both go to 1, and 1
        /// goes to 2. Any other value is left as is.
        /// </summary>
        private void Button11_Click(object sender, EventArgs e)
        {

            if (bucketCal == 1)
            {
                bucketCal = 2;
            }
            else if (bucketCal == 0)
            {
                bucketCal = 1;
            }
            else if (bucketCal == 2)
            {
                bucketCal = 1;
            }
            // queyrCalculatePrice receives the stored prescriptionid and the updated bucketCal.
            queyrCalculatePrice(prescriptionid, bucketCal);
        }

        #endregion


        #region 登陆
        /// <summary>
        /// Shows LoginOut modally. Only an OK result ends the process. Any other result leaves the
        /// form running.
        /// </summary>
        private void Button43_Click(object sender, EventArgs e)
        {
            LoginOut loginOut = new LoginOut();
            
            if (loginOut.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Environment.Exit(0);//退出退出

            }
        }
        /// <summary>
        /// These handlers each turn Enter into Tab, so the patient fields can be filled in tab
        /// order without the mouse.
        /// </summary>
        private void PatientNameBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void PatientSex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void PatientAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void Department_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void PatientIDCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void VisitTimePicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void PatientAddressPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void Diagnosis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void AllergicHistory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        #endregion


        /// <summary>
        /// 就诊信息输入框放大功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button1_Click(object sender, EventArgs e)
        {
            // maxfrequency counts clicks: at 0 the panel is enlarged, at 1 only the count moves
            // on, and at 2 the click does nothing.
            if (maxfrequency == 2)
            {
                return;
            }
            // Only the first click applies the stored sizes, fonts and locations. Later clicks
            // never repeat or undo them.
            if (maxfrequency == 0)
            {
                this.panel10.Size = new Size(panel10Width1, panel10Height1);
                this.namelabel.Font = new Font("微软雅黑", fontstyle1);
                this.txtPatientName.Location = txtPatientNameLocation1;
                this.panel21.Location = panel21Location1;
                this.sexlabel.Font = new Font("微软雅黑", fontstyle1);
                this.patientSex.Location = patientSexLocation1;
                this.panel26.Location = panel26Location1;
            }
            // The count increases after layout is applied, so the sequence is 0, then 1, then 2,
            // and it stays at 2.
            maxfrequency++;
        }
    }
}

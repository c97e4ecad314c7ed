/*
 * Lists visits recorded between two chosen dates with their fees, and lets the user export or
 * print that result. The query button fills the grid and stores the visit count and fee total in
 * fields. Export and print both read the grid's current rows, and print also reads those two
 * fields, so both reflect the last query, or an empty grid and zeros before any query. Printing
 * first asks RestClient.beforePrint for a flag, and only the "00" flag prints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FastReport;
using velvolio.conn;
using velvolio.entity;
using velvolio.page;

namespace velvolio
{
    public partial class BusinessStatistics : Form
    {
        private static BusinessStatistics instance;

        /// <summary>
        /// Reuses the open form and builds a new one only when none exists or the last one was
        /// disposed.
        /// </summary>
        public static BusinessStatistics GetBusiness()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new BusinessStatistics();
            }
            return instance;
        }

        public BusinessStatistics()
        {
            InitializeComponent();
        }

        SickPersonDB sickPersonDB = new SickPersonDB();
        int count = 0;
        decimal totalMoney = 0;

        /// <summary>
        /// 查询：起止日期之间的就诊及收入
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            // The start date is widened to 00:00:00 and the end date to 23:59:59, so picking the
            // same day for both covers that whole day.
            List<SickPerson> list = sickPersonDB.findByCreatedDate(Convert.ToDateTime(startTime.Value.ToString("yyyy-MM-dd 00:00:00")), Convert.ToDateTime(endTime.Value.ToString("yyyy-MM-dd 23:59:59")), null);
            // The total is reset here and count is overwritten below, so repeated queries never
            // add onto earlier results.
            totalMoney = 0;
            foreach (SickPerson sickPerson in list)
            {
                // Age is shown as the number followed by its unit text, and the visit time is cast
                // to DateTime and cut to minutes.
                dataGridView1.Rows.Add(sickPerson.patientName, sickPerson.patientSex, sickPerson.patientAge + sickPerson.ageUnit, ((DateTime)sickPerson.visitTime).ToString("yyyy-MM-dd HH:mm"), sickPerson.diagnosis, sickPerson.totalFee.ToString());
                totalMoney += sickPerson.totalFee;
            }
            count = list.Count;
            countLabel.Text = "人次：" + count;
            totalLabel.Text = "合计金额：" + totalMoney;
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            string fileName = Utils.ExportExcel(dataGridView1.ToDataTable());
            MessageBox.Show("已导出：" + fileName);
        }

        /// <summary>
        /// 打印营业统计
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            RestClient restClient = new RestClient();
            String flg = restClient.beforePrint();
            // An empty flag ends printing with no message; any flag other than the three checked
            // below also does nothing.
            if ("".Equals(flg))
            {
                return;
            }
            //验证是否为"VIP1会员"，是否可以执行打印操作
            if ("00".Equals(flg))
            {
                Report report1 = new Report();
                report1.Load(Environment.CurrentDirectory + "\\report\\statistical.frx");
                report1.RegisterData(dataGridView1.ToDataTable(), "statistical");
                report1.SetParameterValue("companyTitle", CompanyStatic.companyTitle);
                report1.SetParameterValue("startTime", startTime.Value.ToString("yyyy-MM-dd"));
                report1.SetParameterValue("endTime", endTime.Value.ToString("yyyy-MM-dd"));
                report1.SetParameterValue("count", count.ToString());
                report1.SetParameterValue("totalMoney", totalMoney.ToString());
                //不显示打印界面
                report1.PrintSettings.ShowDialog = false;
                report1.PrintPrepared();
                report1.Report.Prepare();
                PrintConfigDB printConfigDB = new PrintConfigDB();
                // The printer name comes from the stored print settings for the "statistical"
                // template and is set after the report is prepared, just before Print.
                report1.PrintSettings.Printer = printConfigDB.findByTemplateName("statistical");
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
    }
}

/*
 * Sums the quantity and money of drugs dispensed between two dates, optionally limited to one drug
 * type, and can export the grid to Excel. The constructor fills the type combo box with "全部"
 * first, then each loaded drug type in list order, so a selected index minus one points into
 * drugTypeList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;

namespace velvolio
{
    public partial class DrugStatistics : Form
    {
        private static DrugStatistics instance;

        public static DrugStatistics GetDrug()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new DrugStatistics();
            }
            return instance;
        }

        public DrugStatistics()
        {
            InitializeComponent();
            // Field initializers run before this constructor body, so drugTypeDB already exists
            // here even though it is declared below.
            drugTypeList = drugTypeDB.listAll();
            drugTypeBox.Items.Add("全部");
            foreach (DrugType drugType in drugTypeList)
            {
                drugTypeBox.Items.Add(drugType.drugType);
            }
            drugTypeBox.SelectedIndex = 0;
        }

        CalculatePriceDB calculatePriceDB = new CalculatePriceDB();
        DrugTypeDB drugTypeDB = new DrugTypeDB();
        List<DrugType> drugTypeList;

        /// <summary>
        /// 查询：起止日期之间各药品的数量和金额，"全部"为0
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            // Index 0 (全部) becomes ID 0; index 2, for example, maps to drugTypeList[1].id.
            int drugTypeID = drugTypeBox.SelectedIndex > 0 ? drugTypeList[drugTypeBox.SelectedIndex - 1].id : 0;
            List<CalculatePrice> list = calculatePriceDB.findByVisitTime(drugTypeID, Convert.ToDateTime(startTime.Value.ToString("yyyy-MM-dd 00:00:00")), Convert.ToDateTime(endTime.Value.ToString("yyyy-MM-dd 23:59:59")));
            // The total is local to each query, so the label shows only the current result.
            decimal totalMoney = 0;
            foreach (CalculatePrice calculatePrice in list)
            {
                dataGridView1.Rows.Add(calculatePrice.name, calculatePrice.quantity.ToString(), calculatePrice.unit, calculatePrice.price.ToString());
                totalMoney += calculatePrice.price;
            }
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
    }
}

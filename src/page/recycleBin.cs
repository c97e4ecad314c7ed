/*
 * Lists the patients that sickPersonDB.recyclebin returns and restores the selected one. The
 * shared instance from GetRec reloads the grid each time it becomes visible. A restore updates the
 * prescription record and its price rows for the hidden id, then refreshes this grid and the index
 * form's table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;

namespace velvolio.page
{
    public partial class recycleBin : Form
    {
        private static recycleBin instance;
        private SickPersonDB sickPersonDB = new SickPersonDB();
        private PrescriptionRecordsDB prescriptionRecordsDB = new PrescriptionRecordsDB();
        private CalculatePriceDB calculatePriceDB = new CalculatePriceDB();

        public static recycleBin GetRec()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new recycleBin();
            }
            return instance;
        }

        public recycleBin()
        {
            InitializeComponent();
        }

        private void RecycleBin_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                queryRecycleBin();
            }
        }

        private void queryRecycleBin()
        {
            // Clearing first keeps repeated showings from adding the same rows again.
            dataGridView1.Rows.Clear();
            foreach (SickPerson sickPerson in sickPersonDB.recyclebin())
            {
                dataGridView1.Rows.Add(sickPerson.patientName, sickPerson.patientSex, sickPerson.patientAge, sickPerson.diagnosis, sickPerson.visitTime, sickPerson.totalFee, sickPerson.prescriptionRecordsID);
            }
        }

        //还原：删除时处方记录 isDel 置 0，还原置回 1（1 为正常）
        private void Button1_Click(object sender, EventArgs e)
        {
            // With no row selected, the click does nothing.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // Index 6 is the hidden id column, the seventh one added, so reordering the columns
            // changes which value is read here.
            string id = dataGridView1.CurrentRow.Cells[6].Value.ToString();
            prescriptionRecordsDB.updateisDel(1, id);
            calculatePriceDB.updateByPrescriptionRecords(1, id);
            queryRecycleBin();
            index.index1.diaoyongqueyruserDiseaseTemplatetable();
        }
    }
}

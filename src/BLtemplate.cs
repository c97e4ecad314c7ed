/*
 * Dialog that takes a template name, rejects a blank one, and passes the trimmed name to
 * index.index1.returnDiseaseTemplateName before closing; GetBltemplate hands out one shared
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class BLtemplate : Form
    {
        private static BLtemplate instance;

        /// <summary>
        /// Returns the cached form, building a new one only when none exists or the previous one
        /// has been disposed.
        /// </summary>
        public static BLtemplate GetBltemplate()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new BLtemplate();
            }
            return instance;
        }

        public BLtemplate()
        {
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            string name = textBox1.Text.Trim();
            // Whitespace-only input counts as empty, and the dialog stays open.
            if (name == "")
            {
                MessageBox.Show("模板名称不能为空！");
                return;
            }
            index.index1.returnDiseaseTemplateName(name);
            textBox1.Text = "";
            this.Close();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

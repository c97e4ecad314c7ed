/*
 * Shows the text in the public title field, which must be set before the form loads. Its button
 * closes the form and calls Pay.GetPay().isTitle(2).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio.page
{
    public partial class payConfirm : Form
    {
        public payConfirm()
        {
            InitializeComponent();
        }
        public string title;

        private void PayConfirm_Load(object sender, EventArgs e)
        {
            label1.Text = title;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            this.Close();
            Pay.GetPay().isTitle(2);
        }
    }
}

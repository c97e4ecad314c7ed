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
    }
}

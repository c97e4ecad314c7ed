using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class LoginOut : Form
    {
        public LoginOut()
        {
            InitializeComponent();
        }
    }
}

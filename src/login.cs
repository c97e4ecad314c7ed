using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class login : Form
    {
        private static login instance;

        public static login GetLog()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new login();
            }
            return instance;
        }

        public login()
        {
            InitializeComponent();
        }
    }
}

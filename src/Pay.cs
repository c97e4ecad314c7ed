using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class Pay : Form
    {
        private static Pay instance;

        public static Pay GetPay()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new Pay();
            }
            return instance;
        }

        public Pay()
        {
            InitializeComponent();
        }
        public void isTitle(int type)
        {
        }
    }
}

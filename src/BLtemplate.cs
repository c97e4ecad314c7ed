using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class BLtemplate : Form
    {
        private static BLtemplate instance;

        public static BLtemplate GetBltemlate()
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
    }
}

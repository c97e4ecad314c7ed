using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio.page
{
    public partial class recycleBin : Form
    {
        private static recycleBin instance;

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
    }
}

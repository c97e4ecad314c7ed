using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class BusinessStatistics : Form
    {
        private static BusinessStatistics instance;

        public static BusinessStatistics GetBusiness()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new BusinessStatistics();
            }
            return instance;
        }

        public BusinessStatistics()
        {
            InitializeComponent();
        }
    }
}

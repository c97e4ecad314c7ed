using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class DrugStatistics : Form
    {
        private static DrugStatistics instance;

        public static DrugStatistics GetDrug()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new DrugStatistics();
            }
            return instance;
        }

        public DrugStatistics()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class PrescriptionBank : Form
    {
        private static PrescriptionBank instance;

        public static PrescriptionBank GetPre()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new PrescriptionBank();
            }
            return instance;
        }

        public PrescriptionBank()
        {
            InitializeComponent();
        }
    }
}

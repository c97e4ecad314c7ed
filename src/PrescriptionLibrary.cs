using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class PrescriptionLibrary : Form
    {
        private static PrescriptionLibrary instance;

        public static PrescriptionLibrary GetPress()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new PrescriptionLibrary();
            }
            return instance;
        }

        public PrescriptionLibrary()
        {
            InitializeComponent();
        }
        public int selectedindex;
        public string zycf;
        public List<UserMedicineHouse> yclist;
        public string xycf;
        public List<UserMedicineHouse> yclist2;

        public void openMessage()
        {
        }
    }
}

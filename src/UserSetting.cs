using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class UserSetting : Form
    {
        private static UserSetting instance;

        public static UserSetting GetUserSt()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new UserSetting();
            }
            return instance;
        }

        public UserSetting()
        {
            InitializeComponent();
        }
    }
}
